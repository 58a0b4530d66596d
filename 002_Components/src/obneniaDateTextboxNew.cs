/*
 * A date entry box built from a host TextBox holding borderless year, month and day boxes
 * separated by two slash labels. The host Text holds the date in a fixed layout: characters 0-3
 * are the year, 5-6 the month, and 8 onward the day. A change to Text is split into the parts.
 * Once a key sets DateHasChange, the next part TextChanged rebuilds Text from the zero-padded
 * parts. Focus advances as parts fill, empty parts take CMP.xCurrentDate on leave, and Validating
 * checks day ranges and an optional period.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Components
{
    public class obneniaDateTextboxNew : TextBox
    {
        private Label label1;
        private Label label2;
        public TextBox tbYear;
        public TextBox tbMonth;
        public TextBox tbDay;
        private ToolTip toolTip1;
        private System.ComponentModel.IContainer components;

        string stDate = CMP.xCurrentDate;
        private bool ce = false;
        /// <summary>
        /// This flag is set by editing keys and by leaving an empty part. While it is set, host
        /// TextChanged does not re-split Text, so a rebuild cannot loop back into the parts.
        /// </summary>
        bool DateHasChange = false;
        public string Date
        {
            // Val pads each part, so year 1234, month 7 and an empty day give 1234/07/01. The
            // fixed width lets OnValidating compare dates as strings.
            get { return Val(tbYear.Text) + "/" + Val(tbMonth.Text) + "/" + Val(tbDay.Text); }
            set 
            {
                try 
                {
                     string mvalue =value??"";
                    // An empty value becomes a blank template of the same layout, keeping the
                    // substrings in range. An exception from a shorter string is swallowed,
                    // leaving the earlier parts already set.
                    mvalue = mvalue == ""? "    /  /  " : mvalue;
                    tbYear.Text =mvalue.Substring(0,4);
                    tbMonth.Text= mvalue.Substring(5,2);
                    tbDay.Text =mvalue.Substring(8);
                }
                catch { }; 
            }
        }
        /// <summary>
        /// Empty text gives 01, one character gets a leading zero, and longer text is returned
        /// unchanged.
        /// </summary>
        public string Val(string day)
        {
            switch (day.Length)
            {
                case 0:
                    return "01";
                case 1:
                    return "0" + day;
                default:
                    return day;
            }
            
        }
        public override System.Drawing.Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
                if (tbDay == null) return; // under Mono the TextBox constructor sets BackColor before the part boxes exist
                tbDay.BackColor = tbMonth.BackColor = label1.BackColor = label2.BackColor = value;
                if (!tbYear.ReadOnly) tbYear.BackColor = value;
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // Widths come from measuring four and two digits in the current font. The row year,
            // slash, month, slash, day is then chained left to right.
            tbYear.Width = (int)tbDay.CreateGraphics().MeasureString("1888", Font).Width;
            tbMonth.Width = tbDay.Width = (int)tbDay.CreateGraphics().MeasureString("88", Font).Width;
            // For example, Width 100, day width 14 and label width 5 give left = 50 - 28 - 5 = 17.
            int left = Width / 2 - 2 * tbDay.Width - label1.Width;
            tbYear.Left = left;
            label2.Left = tbYear.Right;
            tbMonth.Left = label2.Right;
            label1.Left = tbMonth.Right;
            tbDay.Left = label1.Right;
            base.OnSizeChanged(e);
        }
        protected override void OnReadOnlyChanged(EventArgs e)
        {
            base.OnReadOnlyChanged(e);
            // In read-only mode the parts and labels are hidden and the host is the tab stop. In
            // edit mode focus moves to the day box if the host has focus.
            bool RO = tbYear.ReadOnly = tbDay.ReadOnly = tbMonth.ReadOnly = ReadOnly;
            tbDay.Visible = tbYear.Visible = tbMonth.Visible = label1.Visible = label2.Visible = !ReadOnly;
            if (!ReadOnly && Focused) tbDay.Select();
            TabStop =ReadOnly ;
            label1.BackColor = label2.BackColor = BackColor;
            ForeColor = BackColor;
            TextAlign = HorizontalAlignment.Center;
        }
        protected override void OnBindingContextChanged(EventArgs e)
        {
            
            // Every binding is cleared, and only the first is re-created as a Text binding to the
            // same source and field with formatting enabled.
            if (this.DataBindings.Count > 0)
            {
                    object source = this.DataBindings[0].DataSource;
                    string mydata = this.DataBindings[0].BindingMemberInfo.BindingField;

                    this.DataBindings.Clear();
                    Binding b = new Binding("Text", source, mydata);
                    this.DataBindings.Add(b);
                    b.FormattingEnabled = true;
            }
        }
        public obneniaDateTextboxNew()
        {
            InitializeComponent();
            // The parts share one handler per event, and the handlers tell them apart by the Name
            // set in InitializeComponent.
            this.TextChanged += new EventHandler(obneniaDateTextboxNew_TextChanged);
            tbYear.TextChanged += new EventHandler(tbYear_TextChanged);
            tbMonth.TextChanged += new EventHandler(tbYear_TextChanged);
            tbDay.TextChanged += new EventHandler(tbYear_TextChanged);
            tbYear.KeyDown += new KeyEventHandler(tbYear_KeyPress);
            tbMonth.KeyDown += new KeyEventHandler(tbYear_KeyPress);
            tbDay.KeyDown += new KeyEventHandler(tbYear_KeyPress);
            tbYear.Enter += new EventHandler(tbYear_Enter);
            tbMonth.Enter += new EventHandler(tbYear_Enter);
            tbDay.Enter += new EventHandler(tbYear_Enter);
            tbYear.MouseClick += new MouseEventHandler(tbYear_MouseClick);
            tbMonth.MouseClick += new MouseEventHandler(tbYear_MouseClick);
            tbDay.MouseClick += new MouseEventHandler(tbYear_MouseClick);
            tbYear.Leave += new EventHandler(tbYear_Leave);
            tbMonth.Leave += new EventHandler(tbYear_Leave);
            tbDay.Leave += new EventHandler(tbYear_Leave);
            Enter += new EventHandler(obneniaDateTextboxNew_Enter);
            GotFocus +=new EventHandler(obneniaDateTextboxNew_GotFocus );
            ForeColor = System.Drawing.Color.White ;
            if (DesignMode) return;
            Tag = 9999;
            tbDay.Tag = tbMonth.Tag = tbYear.Tag = 9999;
        }

        void tbYear_MouseClick(object sender, MouseEventArgs e)
        {
            if (((TextBox)sender).SelectedText == "") ((TextBox)sender).SelectAll();
        }

        void obneniaDateTextboxNew_GotFocus(object sender, EventArgs e)
        {
            // When editable, focus reaching the host is passed to the day box, which is first in
            // tab order.
            if (!ReadOnly) tbDay.Select();
        }

        void obneniaDateTextboxNew_Enter(object sender, EventArgs e)
        {
            if (!ReadOnly) tbDay.Select();
        }

        void obneniaDateTextboxNew_TextChanged(object sender, EventArgs e)
        {
            // The handler is skipped while the flag is set, because then the change comes from
            // rebuilding Text out of the parts.
            if (DateHasChange == true) return;
            string mvalue = Text ?? "";
            mvalue = mvalue == "" ? "    /  /  " : mvalue;
            tbYear.Text = mvalue.Substring(0, 4);
            tbMonth.Text = mvalue.Substring(5, 2);
            tbDay.Text = mvalue.Substring(8);
        }
        void tbYear_TextChanged(object sender, EventArgs e)
        {
            if (DateHasChange == true)
            {
                // Setting Text raises host TextChanged while the flag is still set, so the parts
                // are not re-split. The flag is cleared afterwards.
                Text = Val(tbYear.Text) + "/" + Val(tbMonth.Text) + "/" + Val(tbDay.Text);
                DateHasChange = false;
            }
            if (IsFocused == false) return;
            
            int day=1;int month=1; int year=1;
            // A failed parse sets the out value to 0, so the initial 1s are always overwritten.
            int.TryParse(tbDay.Text, out day);
            int.TryParse(tbMonth.Text, out month);
            int.TryParse(tbYear.Text, out year);
            switch ((sender as TextBox).Name)
            {
                case "tbDay":
                    // No day starts above 3, so typing 4 to 9 moves on at once, as does a second
                    // digit.
                    if (tbDay.Text.Length == 2 || day > 3)
                    {
                        if (tbDay.Focused) tbMonth.Select();
                    }
                    break;
                case "tbMonth":
                    // Month 0 or 1 waits for a second digit and 2 to 9 move on at once. A
                    // two-digit value from 13 up never moves focus.
                    if (month < 13 && (tbMonth.Text.Length == 2 || month > 1))
                    {
                        if (tbMonth.Focused) tbYear.Select();
                    }
                    break;
                default:
                    break;
            }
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
        /// <summary>
        /// The parts are borderless with MaxLength 4, 2 and 2 and tab order day, month, year. The
        /// host is right-to-left.
        /// </summary>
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
            this.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        void tbYear_KeyPress(object sender, KeyEventArgs e)
        {
            // This raises the host's KeyDown with the part's key, so handlers on the host see keys
            // typed in any part.
            base.OnKeyDown(e);
            if (e.Control|| e.Shift|| e.Alt) return;
            // Allowed keys are top-row digits (48-57), keypad digits (96-105), Backspace, Enter,
            // Left, Right and Delete. Any other key has its KeyPress suppressed.
            if ((e.KeyValue<48 || e.KeyValue>57) 
                && (e.KeyValue<96 || e.KeyValue>105) 
                && e.KeyCode!=Keys.Back && e.KeyCode!=Keys.Return 
                && e.KeyCode!=Keys.Left && e.KeyCode!=Keys.Right 
                && e.KeyCode!=Keys.Delete)
            {
                e.SuppressKeyPress = true;
            }
            if ((e.KeyValue>= 48 && e.KeyValue<=57)||(e.KeyValue>=96 && e.KeyValue<=105) || e.KeyCode==Keys.Back || e.KeyCode==Keys.Delete) DateHasChange = true;
            if (e.KeyCode == Keys.Right)
            {
                switch ((sender as TextBox).Name)
                {
                    case "tbMonth":tbDay.Select();
                        break;
                    case "tbYear":tbMonth.Select();
                        break;
                }
            }
            if (e.KeyCode == Keys.Left)
            {
                switch ((sender as TextBox).Name)
                {
                    case "tbDay": tbMonth.Select();
                        break;
                    case "tbMonth": tbYear.Select();
                        break;
                }
            }
        }
        void tbYear_Enter(object sender, EventArgs e)
        {
            ((TextBox)sender).SelectAll();
        }
        void tbYear_Leave(object sender, EventArgs e)
        {
            TextBox dr = (sender as TextBox);
            // Leaving an empty part fills it from CMP.xCurrentDate at the offsets used for Text,
            // after setting the flag so the fill rebuilds Text. Padding a single digit does not
            // set the flag itself.
            switch (dr.Text.Length)
            {
                case 0:
                    DateHasChange = true;
                    switch ((sender as TextBox).Name)
                    {
                        case "tbDay":
                            if (tbDay.Text.Length == 0)
                            {
                                tbDay.Text = CMP.xCurrentDate.Substring(8);
                            }
                            break;
                        case "tbMonth":
                            if (tbMonth.Text.Length == 0) { tbMonth.Text = CMP.xCurrentDate.Substring(5,2); }
                            break;
                        case "tbYear":
                            if (tbYear.Text.Length == 0) { tbYear.Text = CMP.xCurrentDate.Substring(0,4); }
                            break;
                    }
                    
                    break;
                case 1:
                    dr.Text = "0" + dr.Text;
                    break;
            }
        }
        private void label1_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(label1,Text);
        }
        /// <summary>
        /// This is true while any part has focus; focus on the host alone does not count.
        /// </summary>
        public bool IsFocused { get { return tbDay.Focused | tbYear.Focused | tbMonth.Focused; } }
       
        public bool DateValidation()
        {
            int day=1; int month=1; int year=1;bool DayValidation = false; bool MonthValidation = false;
            int.TryParse(tbMonth.Text, out month);
            int.TryParse(tbDay.Text, out day);
            int.TryParse(tbYear.Text, out year);
            
            // A short year is rebuilt as the first two characters of CMP.xCurrentDate plus the
            // parsed year as two digits, so 5 becomes that prefix plus 05. The local year keeps
            // its old value, which is why February parses the box again.
            if (tbYear.Text.Length<4 ) tbYear.Text=CMP.xCurrentDate.Substring(0,2)+year.ToString("00");
            // A sum of zero, as when every part is empty or unparsable, is accepted as no date.
            if (month+day+year==0) return true;
            if (month>0 && month<13) MonthValidation = true;
            // Without the Gregorian rule, months 1-6 allow days 1-31 and months 7-12 allow days
            // 1-30.
            if (!CMP.IsGregorianDate)
            {
                if (month > 0 && month < 7)
                    if (day > 0 && day < 32) DayValidation = true;
                if (month > 6 && month < 13)
                    if (day > 0 && day < 31) DayValidation = true;
            }
            else
            {
                // Gregorian rule: February allows 1-28, and 29 in a leap year.
                if (new int[] { 1, 3, 5, 7, 8, 10, 12 }.Any(x => x == month ))
                {
                    if (day > 0 && day < 32) DayValidation = true;
                }
                else if (month == 2)
                {
                    int fullYear; int.TryParse(tbYear.Text, out fullYear);
                    // The bound is 30 in a leap year and 29 otherwise; for example, 2000 is a leap
                    // year, so day 29 passes. The 1-9999 guard keeps the year within what
                    // DateTime.IsLeapYear accepts, and other years count as non-leap.
                    if (day > 0 && day < (fullYear > 0 && fullYear < 10000 && DateTime.IsLeapYear(fullYear) ? 30 : 29)) DayValidation = true;
                }
                else if (new int[] { 4, 6, 9, 11 }.Any(x => x == month))
                {
                    if (day > 0 && day < 31) DayValidation = true;
                }
            }
            // Both checks must pass, and a month outside 1-12 also leaves DayValidation false in
            // every branch.
            if (DayValidation==false) return false;
            return MonthValidation;
        }
        public bool CheckPeriodValidation {get{return ce;} set{ce=value;}}
        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            // Read-only boxes skip validation, including base.OnValidating.
            if (ReadOnly) return;
            if (tbYear.Text.Length < 4) tbYear.Text = tbYear.Text ;
            e.Cancel = !DateValidation();
            if (e.Cancel) MessageBox.Show("تاریخ وارده صحیح نمی‌باشد.", "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading);
            // Date and the period bounds are compared as strings, which orders correctly only when
            // both sides use the same zero-padded layout. An earlier cancel stays in force, so
            // both messages can appear.
            if (CheckPeriodValidation && (Date.CompareTo (CMP.xStartPeriod)<0 || Date.CompareTo (CMP.xEndPeriod)>0) && !tbYear.ReadOnly)
            {
                e.Cancel = true;
                MessageBox.Show("تاریخ درج شده در محدوده دوره مالی جاری نمی‌باشد.", "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading);
                base.OnValidating(e);
            }
            else
                base.OnValidating(e);

            
        }
        protected override void OnValidated(EventArgs e)
        {
            // A pending edit raises TextChanged to subscribers once more without changing Text.
            if (DateHasChange) base.OnTextChanged(e);
            DateHasChange = false;
            base.OnValidated(e);
        }

    }
}
