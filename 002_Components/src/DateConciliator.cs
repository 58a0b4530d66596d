/*
 * Writes date ranges into two linked date boxes: tb1 holds the start and tb2 the end, and callers
 * must assign them through Datetb1 and Datetb2. The year, month and day buttons each set one field
 * in both boxes to its widest span. The menu items replace the whole text with today, the current
 * month, the current year, the CMP period or the full range. Dates are strings laid out as
 * yyyy/MM/dd and are cut by position from CMP.xCurrentDate.
 */
using System;
using System.Windows.Forms;

namespace Components
{
    public partial class DateConciliator : UserControl
    {
        #region Attributes
        private Button btnYear;
        private Button btnMonth;
        private Button btnDay;
        private System.Windows.Forms.Button btnMenu;
        private Button btnTemp;
        protected ContextMenuStrip cmnDateSetter;
        private ToolStripMenuItem cmnCurPeriod;
        private ToolStripMenuItem cmnAllDate;
        private obneniaDateTextbox tb1 = null;
        private obneniaDateTextbox tb2 = null;
        #endregion

        #region Access Methods
        public obneniaDateTextbox Datetb1
        {
            get { return this.tb1; }
            set { this.tb1 = value; }
        }
        public obneniaDateTextbox Datetb2
        {
            get { return this.tb2; }
            set { this.tb2 = value; }
        }


        #endregion

        #region Constructor
        public DateConciliator()
        {
            this.InitializeComponent();
        }

        #endregion

        private void btnYear_Click(object sender, EventArgs e)
        {
            // Spans every year, as the "century" item does, keeping the months and days.
            if (Datetb1 != null && Datetb2 != null)
            {
                Datetb1.tbYear.Text = "0001";
                Datetb2.tbYear.Text = "1499";
            }
        }

        private void btnMonth_Click(object sender, EventArgs e)
        {
            if (Datetb1 != null && Datetb2 != null)
            {
                Datetb1.tbMonth.Text = "01";
                Datetb2.tbMonth.Text = "12";
            }
        }

        private void btnDay_Click(object sender, EventArgs e)
        {
            if (Datetb1 != null && Datetb2 != null)
            {
                // The days are fixed at 01 to 29 for any month, whatever the month field holds.
                Datetb1.tbDay.Text = "01";
                Datetb2.tbDay.Text = "29";
            }
        }
        private void obneniaDateTextbox_SizeChanged(object sender, EventArgs e)
        {
            int width = 0;
            if (tb1 != null)
                width = tb1.Width;
            else
                width = 0;
            // The menu button gets whatever width tb1 leaves, and the three field buttons split
            // tb1's width. For example, a control 295 wide with tb1 213 wide gives the menu 82 and
            // each field button 71, placed left to right. With tb1 null, the menu fills the
            // control and the field buttons shrink to zero width.
            btnMenu.Width = this.Width - width;
            btnMenu.Location = new System.Drawing.Point(0, 0);
            btnYear.Width = (width) / 3;
            btnYear.Left = btnMenu.Right;
            btnMonth.Width = (width) / 3;
            btnDay.Width = (width) / 3;
            btnMonth.Left = btnYear.Right;
            btnDay.Left = btnMonth.Right;


        }

        private void DateConciliator_Load(object sender, EventArgs e)
        {
            // Applies the layout at load, using whichever tb1 is assigned by then.
            obneniaDateTextbox_SizeChanged(sender, e);

        }

        private void btnMenu_Enter(object sender, EventArgs e)
        {
            // Entering any of the four buttons passes focus on to the 10-pixel btnTemp, so those
            // buttons never keep focus.
            btnTemp.Focus();
        }

        private void btnMenu_Click(object sender, EventArgs e)
        {
            // The point is relative to the clicked button. Its x is btnYear.Left, which equals the
            // menu button's right edge once layout has run.
            cmnDateSetter.Show((Button)sender, new System.Drawing.Point(btnYear.Left , ((Button)sender).Location.Y));
        }

        private void cmnCurPeriod_Click(object sender, EventArgs e)
        {
            tb1.Text = CMP.xStartPeriod;
            tb2.Text = CMP.xEndPeriod;
        }

        private void cmnAllDate_Click(object sender, EventArgs e)
        {
            tb1.Text = "0001/01/01";
            tb2.Text = "1499/12/29";
        }
        private string xCurYear
        {
            // Characters 0–3, 5–6 and 8–9 of the current date are taken as year, month and day.
            get { return CMP.xCurrentDate.Substring(0, 4); }
        }
        private string xCurMonth
        {
            get { return CMP.xCurrentDate.Substring(5, 2); }
        }
        private string xCurDay
        {
            get { return CMP.xCurrentDate.Substring(8, 2); }
        }
        private ToolStripMenuItem cmnCurDate;
        private ToolStripMenuItem cmnCurMonth;
        private ToolStripMenuItem cmnCurYear;
        private ToolStripSeparator toolStripSeparator1;

        private void cmnCurDate_Click(object sender, EventArgs e)
        {
            tb1.Text = CMP.xCurrentDate;
            tb2.Text = CMP.xCurrentDate;
        }

        private void cmnCurMonth_Click(object sender, EventArgs e)
        {
            tb1.Text = xCurYear + "/" + xCurMonth + "/01";
            // The month ends on its last day in the Persian calendar: 31, 30, or 29/30 for Esfand.
            tb2.Text = xCurYear + "/" + xCurMonth + "/" + new System.Globalization.PersianCalendar().GetDaysInMonth(int.Parse(xCurYear), int.Parse(xCurMonth));
        }

        private void cmnCurYear_Click(object sender, EventArgs e)
        {
            // The year always ends on 12/29, unlike the current-month item, which asks the
            // calendar for the month's length.
            tb1.Text = xCurYear + "/" + "01/01";
            tb2.Text = xCurYear + "/" + "12/29";
        }



      


    }

}
