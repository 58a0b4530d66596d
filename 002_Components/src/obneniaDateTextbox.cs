/*
 * Edits a date as three borderless boxes for year, month and day, separated by slash labels and
 * hosted inside a TextBox. The Text and Date properties read and write the parts as one
 * slash-separated string. Handlers shared by the three boxes filter keys, move focus between
 * boxes, and pad or fill empty parts from CMP.xCurrentDate. Validation widens short years, checks
 * month and day ranges under either calendar branch, and cancels the focus change with a message
 * when the date fails. Edits in the boxes set DateHasChange, and TextChanged is raised once after
 * validation succeeds.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;
using System.Drawing;

namespace Components
{
    public class obneniaDateTextbox : TextBox
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox tbYear;
        public System.Windows.Forms.TextBox tbMonth;
        public System.Windows.Forms.TextBox tbDay;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.ComponentModel.IContainer components;

        #region Props

        private string stDate = CMP.xCurrentDate;
        /// <summary>
        /// Set by a part-box text change while a box has focus. OnValidated clears it after raising
        /// TextChanged once for the whole edit.
        /// </summary>
        private bool DateHasChange = false;
        #region Original

        public override string Text
        {
            get
            {
                return Date;
            }
            set
            {
                // TextChanged is raised only when the padded Date string changes, so assigning the
                // same date raises nothing.
                bool hasChange = false;
                if (Date != value)
                    hasChange = true;
                Date = value;
                if (hasChange)
                    base.OnTextChanged(null);
            }

        }

        [Bindable(true),
        DefaultValue("0001/01/01"),
        Category("obnenia")]
        public string Date
        {
            get
            {
                // Leading zeros and slashes are stripped from the year, and anything after a slash
                // is dropped, before the length check.
                string x = tbYear.Text.TrimStart(new char[]{'0' ,'/'});
                if (x.Contains("/"))
                    x = x.Substring(0, x.IndexOf('/'));
                // A year shorter than four characters takes its missing leading digits from
                // CMP.xCurrentDate and is written back to the box. Example: "5" becomes "1405" and
                // "403" becomes "1403" when xCurrentDate starts with "14".
                if (x.Length < 4) { tbYear.Text = CMP.xCurrentDate.Substring(0, 4 - Math.Max(2, x.Length)) + (x).PadLeft(2, '0'); }
                // Each part passes through Val. Example: year 1402, month "7" and an empty day
                // give "1402/07/01".
                return Val(tbYear.Text) + "/" + Val(tbMonth.Text) + "/" + Val(tbDay.Text); 
            }
            set
            {
                try
                {
                    // Splits by fixed position: characters 0–3, 5–6 and 8 onward, so "1402/07/15"
                    // fills 1402, 07 and 15. Null or empty input becomes a pattern of spaces and
                    // slashes. A string too short for these positions throws inside Substring, and
                    // the catch leaves the boxes already set as they are.
                    string val = (value ?? "");
                    val = val == "" ? "    /  /  " : val;
                    tbYear.Text = val.Substring(0, 4);
                    tbMonth.Text = val.Substring(5, 2);
                    tbDay.Text = val.Substring(8);
                }
                catch { }
            }
        }
        /// <summary>
        /// Pads one part to two characters: empty becomes "01", a single character gets a leading
        /// "0", and longer text is returned unchanged.
        /// </summary>
        public string Val(string day)
        {
            switch(day.Length)
            {
                case 0:
                    return "01";
                case 1:
                    return "0" + day;
                default:
                    return day;
            }
        }

        /// <summary>
        /// The year box keeps its own back color while read-only.
        /// </summary>
        // Under Mono the TextBox constructor sets BackColor before the part boxes exist.
        public override Color BackColor { get { return base.BackColor; } set { base.BackColor = value; if (tbDay == null) return; tbDay.BackColor = tbMonth.BackColor = label1.BackColor = label2.BackColor = value; if (!tbYear.ReadOnly) tbYear.BackColor = value; } }
        #endregion
        protected override void OnSizeChanged(EventArgs e)
        {
            // Box widths follow the current font: the year box fits four digits, and the month and
            // day boxes fit two.
            tbYear.Width = (int)tbDay.CreateGraphics().MeasureString("1888", Font).Width;
            tbMonth.Width = tbDay.Width = (int)tbDay.CreateGraphics().MeasureString("88", Font).Width;

            // Lays out year, slash, month, slash and day from left to right. Example: Width 100, a
            // day width of 14 and a label width of 5 give a start of 50 − 28 − 5 = 17.
            int i = this.Width / 2 - 2 * tbDay.Width - label1.Width;
            tbYear.Left = i;
            label2.Left = tbYear.Right ;
            tbMonth.Left = label2.Right;
            label1.Left = tbMonth.Right ;
            tbDay.Left = label1.Right;
            base.OnSizeChanged(e);
        }
        protected override void OnReadOnlyChanged(EventArgs e)
        {
            base.OnReadOnlyChanged(e);
            tbYear.ReadOnly = tbDay.ReadOnly = tbMonth.ReadOnly = this.ReadOnly;
            label1.BackColor = label2.BackColor = this.BackColor;
            // Keeps the host's own text the same color as its background, so only the part boxes
            // show readable text.
            this.ForeColor = this.BackColor;

            TextAlign = HorizontalAlignment.Center;
        }
        protected override void OnBindingContextChanged(EventArgs e)
        {
            // Only the first binding survives. Its data source and field are rebound to the Date
            // property with formatting enabled, and every other binding is cleared.
            if (this.DataBindings.Count > 0)
            {
                object DataSource = this.DataBindings[0].DataSource;
                string DataMember = this.DataBindings[0].BindingMemberInfo.BindingField;
                this.DataBindings.Clear();
                Binding bind = new Binding("Date", DataSource, DataMember);
                this.DataBindings.Add(bind);
                bind.FormattingEnabled = true;

            }
        }
        #endregion Originla

        public obneniaDateTextbox()
        {
            InitializeComponent();
            // All three boxes share one handler per event. The handlers tell the boxes apart by
            // the Name values set in InitializeComponent, so those names must stay as they are.
            this.TabStopChanged += new EventHandler(obneniaDateTextbox_TabStopChanged);
            tbYear.TextChanged += new EventHandler(tbYear_TextChanged);
            tbMonth.TextChanged += new EventHandler(tbYear_TextChanged);
            tbDay.TextChanged += new EventHandler(tbYear_TextChanged);
            tbYear.KeyDown += new KeyEventHandler(tbYear_KeyPress);
            tbMonth.KeyDown += new KeyEventHandler(tbYear_KeyPress);
            tbDay.KeyDown += new KeyEventHandler(tbYear_KeyPress);
            tbYear.MouseClick += new MouseEventHandler(tbYear_MouseClick);
            tbMonth.MouseClick += new MouseEventHandler(tbYear_MouseClick);
            tbDay.MouseClick += new MouseEventHandler(tbYear_MouseClick);
            tbYear.Enter += tbYear_Enter;
            tbMonth.Enter += tbYear_Enter;
            tbDay.Enter += tbYear_Enter;
            tbYear.Leave += new EventHandler(tbYear_Leave);
            tbMonth.Leave += new EventHandler(tbYear_Leave);
            tbDay.Leave += new EventHandler(tbYear_Leave);
            KeyDown += new KeyEventHandler(DateTextbox_KeyPress);
            GotFocus += new EventHandler(DateTextbox_GotFocus);
            this.ForeColor = Color.White;
            if (DesignMode) return;
            Tag = 9999;
            tbYear.Tag = tbMonth.Tag = tbDay.Tag = 9999;
        }

        void tbYear_MouseClick(object sender, MouseEventArgs e)
        {   if (((TextBox)sender).SelectedText == "") ((TextBox)sender).SelectAll();
        }
        void tbYear_TextChanged(object sender, EventArgs e)
        {
            // Nothing happens unless a part box has focus, so changes made while focus is
            // elsewhere neither advance focus nor set DateHasChange. A parse failure leaves the
            // number at 0.
            if (!Focused) return;
            int day = 1, month = 1, year = 1;
            int.TryParse(tbDay.Text, out day);
            int.TryParse(tbMonth.Text, out month);
            int.TryParse(tbYear.Text, out year);

            switch ((sender as TextBox).Name)
            {
                case "tbDay":
                    // The day moves focus to the month once it has two characters or exceeds 3,
                    // since a day starting with 4–9 cannot take a second digit. Example: "5"
                    // advances at once, while "2" waits for another digit.
                    if (tbDay.Text.Length == 2 || day > 3)
                        if (tbDay.Focused) tbMonth.Select();
                    break;
                case "tbMonth":
                    // The month advances to the year at two characters or at any value from 2 to
                    // 12. "1" waits because it may start 10–12, and "13" stays put.
                    if ((tbMonth.Text.Length == 2 || month > 1) && month < 13)
                        if (tbMonth.Focused) tbYear.Select();
                    break;
                default:
                    break;
            }
            DateHasChange = true;
        }

        void obneniaDateTextbox_TabStopChanged(object sender, EventArgs e)
        {
            tbYear.TabStop = tbDay.TabStop = tbMonth.TabStop = this.TabStop;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Components Creation
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tbYear = new System.Windows.Forms.TextBox();
            this.tbMonth = new System.Windows.Forms.TextBox();
            this.tbDay = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // tbYear
            // 
            this.tbYear.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbYear.Location = new System.Drawing.Point(7, 2);
            this.tbYear.MaxLength = 4;
            this.tbYear.Name = "tbYear";
            this.tbYear.Size = new System.Drawing.Size(15, 17);
            this.tbYear.TabIndex = 2;
            this.tbYear.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbMonth
            // 
            this.tbMonth.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbMonth.Location = new System.Drawing.Point(39, 2);
            this.tbMonth.MaxLength = 2;
            this.tbMonth.Name = "tbMonth";
            this.tbMonth.Size = new System.Drawing.Size(15, 17);
            this.tbMonth.TabIndex = 1;
            this.tbMonth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbDay
            // 
            this.tbDay.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbDay.Location = new System.Drawing.Point(71, 2);
            this.tbDay.MaxLength = 2;
            this.tbDay.Name = "tbDay";
            this.tbDay.Size = new System.Drawing.Size(15, 17);
            this.tbDay.TabIndex = 0;
            this.tbDay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.Window;
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label1.ForeColor = System.Drawing.SystemColors.InactiveCaption;
            this.label1.Location = new System.Drawing.Point(63, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(5, 16);
            this.label1.TabIndex = 3;
            this.label1.Text = "/";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label1.MouseHover += new System.EventHandler(this.label1_MouseHover);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.SystemColors.Window;
            this.label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label2.ForeColor = System.Drawing.SystemColors.InactiveCaption;
            this.label2.Location = new System.Drawing.Point(31, 2);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(5, 16);
            this.label2.TabIndex = 4;
            this.label2.Text = "/";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label2.MouseHover += new System.EventHandler(this.label1_MouseHover);
            // 
            // DateTextbox
            // 
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbDay);
            this.Controls.Add(this.tbMonth);
            this.Controls.Add(this.tbYear);
            this.ForeColor = System.Drawing.SystemColors.Window;
            this.Name = "DateTextbox";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            TextAlign = HorizontalAlignment.Center;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Events Functions

        private void tbYear_KeyPress(object sender, KeyEventArgs e)
        {
            // Raises the host's KeyDown for keys typed in any part box, before any filtering.
            base.OnKeyDown(e);
            // With Control, Shift or Alt held, the key is neither filtered nor used for
            // navigation.
            if (e.Control == true || e.Shift == true || e.Alt == true) return;

            // Keys outside the two accepted key-value ranges are suppressed, except Back, Enter,
            // Left and Right.
            if ((e.KeyValue < 48 || e.KeyValue > 57) && (e.KeyValue < 96 || e.KeyValue > 105) &&
                e.KeyCode != Keys.Back &&
                e.KeyCode != Keys.Enter && e.KeyCode != Keys.Left && e.KeyCode != Keys.Right)
            {
                e.SuppressKeyPress = true;
            }
            // Right moves focus year → month → day and Left does the reverse. An end box ignores
            // the arrow that points past it.
            if (e.KeyCode == Keys.Right)
            {
                switch ((sender as TextBox).Name)
                {
                    case "tbYear":
                        tbMonth.Select();
                        break;
                    case "tbMonth":
                        tbDay.Select();
                        break;
                }
            }
            if (e.KeyCode == Keys.Left)
            {
                switch ((sender as TextBox).Name)
                {
                    case "tbMonth":
                        tbYear.Select();
                        break;
                    case "tbDay":
                        tbMonth.Select();
                        break;
                }
            }
            // KeyDown fires before the character is removed, so a zero length means Backspace was
            // pressed on a box that was already empty. An empty month or year then becomes "01",
            // and focus moves one box toward the day.
            if (e.KeyCode == Keys.Back)
            {
                switch ((sender as TextBox).Name)
                {
                    case "tbMonth":
                        if (tbMonth.Text.Length <= 0) { tbMonth.Text = "01"; tbDay.Select(); } break;
                    case "tbYear":
                        if (tbYear.Text.Length <= 0) { tbYear.Text = "01"; tbMonth.Select(); } break;
                }

            }
        }
        private void tbYear_Enter(object sender, EventArgs e)
        {
            (sender as TextBox).SelectAll();
        }
        private void tbYear_Leave(object sender, EventArgs e)
        {
            TextBox tb = (sender as TextBox);
            // On leaving, an empty part takes the matching slice of CMP.xCurrentDate, and a single
            // character gets a leading zero. Example: month "7" becomes "07" and year "5" becomes
            // "05"; the Date getter later widens "05" to four characters.
            switch (tb.Text.Length)
            {
                case 0:
                    switch ((sender as TextBox).Name)
                    {
                        case "tbDay":
                            if (tbDay.Text.Length <= 0) { tbDay.Text = CMP.xCurrentDate.Substring(8); } break;
                        case "tbMonth":
                            if (tbMonth.Text.Length <= 0) { tbMonth.Text = CMP.xCurrentDate.Substring(5, 2); } break;
                        case "tbYear":
                            if (tbYear.Text.Length <= 0) { tbYear.Text = CMP.xCurrentDate.Substring(0, 4); } break;
                    }
                    break;
                case 1:
                    tb.Text = "0" + tb.Text;
                    break;
            }
        }

        private void label1_MouseHover(object sender, EventArgs e)
        {
            // Both labels call this, but the tooltip is set on label1 only. Reading Date here may
            // also rewrite the year box.
            toolTip1.SetToolTip(label1, Date);
        }
        private void DateTextbox_KeyPress(object sender, KeyEventArgs e)
        {

        }
        private void DateTextbox_GotFocus(object sender, EventArgs e)
        {
            // Setting the host's TabStop to false fires the TabStopChanged handler, which turns
            // the boxes' tab stops off; the next statement turns them back on, so this order must
            // stay. Focus then goes to the day box.
            if (TabStop)
            {TabStop = false; tbYear.TabStop = tbMonth.TabStop = tbDay.TabStop = true;}
            tbDay.Select();
        }
        /// <summary>
        /// Reports focus for the part boxes rather than the host, so tbYear_TextChanged sees the
        /// control as focused while the user types.
        /// </summary>
        public override bool Focused
        {
            get
            {
                return tbDay.Focused || tbYear.Focused || tbMonth.Focused;
            }
        }
        #endregion
        private bool DateValidation()
        {
            int day = 1, month = 1, year = 1;
            bool R = false, R2 = false;
            // Any blank part, or a date whose parts are all zero, counts as valid.
            if (tbYear.Text.Trim() == "" || tbMonth.Text.Trim() == "" || tbDay.Text.Trim() == "")
                return true;
            int.TryParse(tbMonth.Text, out month);
            int.TryParse(tbDay.Text, out day);
            int.TryParse(tbYear.Text, out year);
            if (month + day + year == 0) return true;
            // A short year is widened with leading characters of CMP.xCurrentDate. Example: year 3
            // becomes its first two characters plus "03", and year 403 becomes its first character
            // plus "403".
            if (tbYear.Text.Length < 4)
                tbYear.Text = CMP.xCurrentDate.Substring(0, 4 - Math.Max(2, year.ToString("00").Length)) + year.ToString("00");
            if (month > 0 && month < 13) R2 = true;
            // When IsGregorianDate is false, months 1–6 allow days 1–31 and months 7–12 allow days
            // 1–30.
            if (!CMP.IsGregorianDate)
            {
                if (month > 0 && month < 7)
                    if (day > 0 && day < 32) R = true;
                if (month > 6 && month < 13)
                    if (day > 0 && day < 31) R = true;
            }
            else
            {
                // The Gregorian branch allows 31 or 30 days by month, and 28 or 29 for February. A
                // year outside 1–9999 is treated as non-leap. Example: 29 February passes in 2024
                // and fails in 2023.
                if (new int[] { 1, 3, 5, 7, 8, 10, 12 }.Any(x => x == month))
                { if (day > 0 && day < 32) R = true; }
                else if (month == 2 && day > 0 && day < (year > 0 && year < 10000 && DateTime.IsLeapYear(year) ? 30 : 29)) R = true;
                else if (new int[] { 4, 6, 9, 11 }.Any(x => x == month) && day > 0 && day < 31) R = true;
            }
            // The date is valid only when both the day check and the 1–12 month check pass.
            return R == false ? false : R2;
        }
        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            if (ReadOnly) return;
            // Normalizes the year before validating: leading zeros and slashes are removed, and a
            // year under four characters is padded to two. Example: "0005" becomes "05", which
            // DateValidation then widens.
            string x = tbYear.Text.TrimStart(new char[] { '0', '/' });
            if (x.Contains("/"))
                x = x.Substring(0, x.IndexOf('/'));
            if (x.Length < 4) { tbYear.Text = (x).PadLeft(2, '0'); }
            // Cancelling Validating keeps focus in the control until the date passes. The message
            // box uses right-to-left reading.
            e.Cancel = !(DateValidation());
            if (e.Cancel) MessageBox.Show("تاریخ وارده صحیح نمی‌باشد.", "خطا", MessageBoxButtons.OK, MessageBoxIcon.Stop,
                MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading);

            base.OnValidating(e);
        }
        protected override void OnValidated(EventArgs e)
        {
            // Raises TextChanged once after a successful validation if any part box was edited,
            // then resets the flag.
            if (DateHasChange)
                base.OnTextChanged(e);
            DateHasChange = false;
            base.OnValidated(e);
        }
    }
}
