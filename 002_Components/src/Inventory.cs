/*
 * Provides WinForms price-entry controls. CalvezaPrice is a TextBox that filters keystrokes,
 * regroups digits with separators as the user types while keeping the caret in place, turns empty
 * text into "0" on validate and on leave, and can show the whole-number amount as words in a
 * tooltip. Its static KeyPress, Validating and Leave helpers are shared with any TextBox passed to
 * SetTextBox, while the TextChanged formatting reads the instance's PriceFormat.
 * CalvezaDataGridViewPriceTextBoxEditingControl uses the same behaviour as a DataGridView editing
 * control: it takes WithDecimal from the current column and writes the comma-free text into the
 * current cell before ending the edit. TextAndButtonControl pairs a borderless TextBox with a
 * button that reports the text and a row index, and obneniaDataGridViewTextAndButtonColumn is a
 * grid column that stores button settings and a click callback.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Telerik.WinControls.UI;

namespace Components
{
    public class CalvezaPrice : TextBox
    {
        private bool isBuyPrice;
        private bool isBenefitPrice;
        private CurrencyRate tooltipCurrency;
        public bool IsBuyPrice
        {
            get
            {
                return isBuyPrice;
            }

            set
            {
                isBuyPrice = value;
            }
        }
        public bool IsBenefitPrice
        {
            get
            {
                return isBenefitPrice;
            }

            set
            {
                isBenefitPrice = value;
            }
        }
        /// <summary>
        /// WithMinus lets '-' be typed, but only while the box is empty or "0". WithDecimal
        /// switches PriceFormat to the decimal pattern and stops '.' from being expanded into "00".
        /// </summary>
        public bool WithMinus = false;
        public bool WithDecimal = false;
        private bool showTooltip = false;
        private ToolTip toolTip1;

        /// <summary>Raised when Price changes, so a binding of Price can write it at once (OnPropertyChanged).</summary>
        public event EventHandler PriceChanged;

        /// <summary>
        /// Each handler is removed before it is added, so it runs once per event. MaxLength 23 caps
        /// the text, and that length includes group separators and the sign.
        /// </summary>
        public CalvezaPrice() : base()
        {
            if (DesignMode)
            {
                return;
            }
            toolTip1 = new ToolTip();
            TextChanged -= CalvezaPrice_TextChanged;
            TextChanged += CalvezaPrice_TextChanged;
            Validating -= CalvezaPrice_Validating;
            Validating += CalvezaPrice_Validating;
            KeyPress -= CalvezaPrice_KeyPress;
            KeyPress += CalvezaPrice_KeyPress;
            Leave -= CalvezaPrice_Leave;
            Leave += CalvezaPrice_Leave;
            Enter += CalvezaPrice_Enter;
            MaxLength = 23;
            Tag = "B";
        }

        /// <summary>
        /// Selecting everything on entry means the first digit typed replaces the whole amount.
        /// </summary>
        private void CalvezaPrice_Enter(object sender, EventArgs e)
        {
            SelectAll();
        }
        /// <summary>
        /// Gives another TextBox the same key filtering, empty-to-"0" handling and live regrouping.
        /// Its handlers are added without first being removed, so calling this twice for one box
        /// doubles them.
        /// </summary>
        public void SetTextBox(TextBox tb)
        {
            tb.TextChanged += new EventHandler(tb_TextChanged);
            tb.Validating += new System.ComponentModel.CancelEventHandler(tb_Validating);
            tb.KeyPress += new KeyPressEventHandler(tb_KeyPress);
            tb.Leave += new EventHandler(tb_Leave);
            tb.MaxLength = 23;
        }

        /// <summary>
        /// These static tb_ handlers pass a foreign box's events to the shared helpers. KeyPress
        /// goes through the two-argument overload, so such a box never accepts a minus, and '.' can
        /// still expand to "00".
        /// </summary>
        private static void tb_Leave(object sender, EventArgs e)
        {
            var tb = sender as TextBox;
            LeavingControl(tb);
        }

        private static void tb_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox tb = sender as TextBox;
            KeyPressControl(tb, e);
        }

        private static void tb_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextBox tb = sender as TextBox;
            ValidatingControl(tb);
        }

        /// <summary>
        /// This handler is an instance method because TextChangedControl reads this control's
        /// PriceFormat. A box wired by SetTextBox is therefore formatted with this instance's
        /// WithDecimal setting.
        /// </summary>
        void tb_TextChanged(object sender, EventArgs e)
        {
            TextBox tb = sender as TextBox;
            TextChangedControl(tb);
        }

        void CalvezaPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox tb = sender as TextBox;
            KeyPressControl(tb, e, WithDecimal, WithMinus);
        }
        static void KeyPressControl(TextBox tb, KeyPressEventArgs e)
        {
            KeyPressControl(tb, e, false, false);
        }

        /// <summary>
        /// The decimal pattern keeps up to ten fractional digits, writes negatives with a trailing
        /// minus (for example "1,234-"), and writes zero as "0". Without WithDecimal, the format
        /// comes from CMP.
        /// </summary>
        private string PriceFormat
        {
            get
            {
                if (!WithDecimal)
                {
                    return CMP.CurPriceFormat;
                }
                else
                {
                    return "#,##0.##########;#,##0.##########-;0";
                }
            }
        }

        /// <summary>
        /// This static field is shared by every instance. The digit stripping and the caret
        /// arithmetic assume the formatted text groups digits with this character.
        /// </summary>
        private static char Separator = ',';
        /// <summary>
        /// Key handling for every box. Special keys are handled first. Then a final filter blocks
        /// anything that is not a digit or '.', but only when no modifier key is held.
        /// </summary>
        static void KeyPressControl(TextBox tb, KeyPressEventArgs e, bool WithDecimal, bool WithMinus)
        {
            // Backspace and character 22, which Ctrl+V produces, pass through untouched so
            // deleting and pasting still work.
            if (e.KeyChar == '\b' || e.KeyChar == 22)
            {
                return;
            }

            // The '+' and '.' shortcuts only apply once the box holds a real amount. While it is
            // empty or "0", only the minus branch can act.
            if (tb.Text != "0" && tb.Text != "")
            {
                if (e.KeyChar == '+')
                {
                    e.Handled = true;
                    // Worked example: text "12" with the caret at 2 becomes "12000". The
                    // TextChanged formatting regroups it to "12,000", and the caret is then moved
                    // to the end. TrimEnd keeps the caret in front of the trailing minus that the
                    // negative format adds.
                    tb.Text = tb.Text.Insert(tb.SelectionStart, "000");
                    tb.SelectionStart = tb.Text.TrimEnd('-').Length;
                }
                else if (e.KeyChar == '.')
                {
                    if (!WithDecimal)
                    {
                        // When prices have no decimal places, '.' becomes a shortcut that appends
                        // "00". In every other case '.' falls through and is typed normally.
                        if (CMP.CurPriceDecimalPoint == 0)
                        {
                            if (tb.Text != "0" && tb.Text != "")
                            {
                                e.Handled = true;
                                tb.Text = tb.Text.Insert(tb.SelectionStart, "00");
                                tb.SelectionStart = tb.Text.Length;
                            }
                        }
                    }
                }
            }
            else if (e.KeyChar == '-' && WithMinus)
            {
                // Worked example: "0" becomes "-0". TextChangedControl then sees a negative zero
                // and leaves just "-", so the user can type digits after it.
                e.Handled = true;
                tb.Text = "-" + tb.Text.TrimStart('-');
            }
            // '+' was already marked handled above, and Backspace returned early. Holding Shift,
            // Ctrl or Alt skips this filter entirely.
            if (Control.ModifierKeys == Keys.None)
            {
                if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '.')
                    e.Handled = true;
            }
        }

        void CalvezaPrice_Leave(object sender, EventArgs e)
        {
            TextBox tb = sender as TextBox;
            LeavingControl(tb);
        }

        void CalvezaPrice_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextBox tb = sender as TextBox;
            ValidatingControl(tb);
        }

        /// <summary>
        /// Validating and Leave both refill an empty box with "0". The text is then "0", which
        /// TextChangedControl leaves unchanged.
        /// </summary>
        private static void ValidatingControl(TextBox tb)
        {
            if (tb.Text == "")
                tb.Text = "0";
        }

        private static void LeavingControl(TextBox tb)
        {
            if (tb.Text == "")
                tb.Text = "0";
        }

        void CalvezaPrice_TextChanged(object sender, EventArgs e)
        {
            TextBox tb = sender as TextBox;
            TextChangedControl(tb);
        }

        /// <summary>
        /// Reformats the text after each change and restores the caret. It strips separators and
        /// minus signs, parses the digits as a decimal, rewrites the value in PriceFormat, and
        /// shifts the caret by the separators gained or lost in front of it.
        /// </summary>
        void TextChangedControl(TextBox tb)
        {
            if (tb.Text == "")
                return;
            // A minus anywhere in the text counts as negative, whether it was typed at the front
            // or written at the end by the negative format section.
            bool Negetive = tb.Text.Contains("-");
            int RemovePoint = 0;
            // RemovePoint counts the separators and minus signs before the caret in the old text.
            // Those characters disappear when the text is parsed.
            for (int i = 0; i < tb.SelectionStart; i++)
            {
                if (tb.Text[i] == Separator || tb.Text[i] == '-')
                    RemovePoint++;
            }
            int start = tb.SelectionStart;
            // Any parse failure leaves value at 0.
            decimal value = 0;
            try
            {
                value = decimal.Parse(tb.Text.Replace(Separator + "", "").Replace("-", ""));
            }
            catch (Exception ex)
            {
                if (ex.Message == "Value was either too large or too small for an Int64.")
                {
                    tb.Text = Int64.MaxValue + "";
                }
            }
            // A non-negative zero such as "0." or "0.0" is left as typed, so the user can keep
            // typing decimals.
            if (value == 0 && !Negetive)
                return;
            string newtext = value.ToString(PriceFormat);
            int AddPoint = 0;
            // AddPoint counts the separators the new text has before the old caret position. The
            // bound check stops the loop when the new text is shorter.
            for (int i = 0; i < tb.SelectionStart - 1; i++)
            {
                if (newtext.Length <= i)
                {
                    break;
                }
                if (newtext[i] == Separator)
                    AddPoint++;
            }

            // Text ending in '.' is not rewritten, so a decimal point being typed is not dropped.
            // With WithDecimal, text ending in a 0 after a point is also kept, because the '#'
            // pattern would remove trailing zeros. TrimStart('0') turns "0.5" into ".5".
            if (value == 0 && Negetive)
                tb.Text = "-";
            else if (!tb.Text.EndsWith(".") && !(WithDecimal && tb.Text.Contains(".") && tb.Text.TrimEnd('-').EndsWith("0")))
                tb.Text = ((Negetive ? -1 : 1) * value).ToString(PriceFormat).TrimStart('0');
            // Worked example, assuming comma grouping: old text "1,2345" with the caret at 6 gives
            // RemovePoint 1. The new text "12,345" has one separator in its first five characters,
            // so AddPoint is 1, and the caret returns to 6, after the 5.
            tb.SelectionStart = start + AddPoint - RemovePoint;
        }
        /// <summary>
        /// Exposes the text without group separators. PadLeft(1, '0') turns empty text into "0",
        /// and "12,345" reads as "12345". Setting Price assigns Text directly, which triggers the
        /// usual regrouping.
        /// </summary>
        [System.ComponentModel.Bindable(true),
        System.ComponentModel.Category("obnenia")]
        [System.ComponentModel.DefaultValue(0)]
        public string Price
        {
            get
            {
                return Text.PadLeft(1, '0').Replace(Separator + "", "");
            }

            set
            {
                Text = value;
            }
        }

        /// <summary>
        /// Spells out a whole number in words, grouped by thousands. Each group of three digits is
        /// spelled out by threedig and followed by a scale word. The groups are then joined with
        /// the conjunction "و ". Zero returns a fixed word, and text that fails the range check
        /// returns an empty string.
        /// </summary>
        public static string Num2Farsi(string Numberst)
        {
            string NumberToFarsi = "";
            // The bounds are compared as strings, not as numbers. Only text that sorts between
            // them is parsed with long.Parse.
            if (Numberst.CompareTo("000000000000000000") > 0 && Numberst.CompareTo("9999999999999999999") < 0)
            {
                long number = long.Parse(Numberst);
                string[] persition = new string[] { "", "", "", "", "", "" };
                long numberbuf = number;

                // persition[0] holds the lowest three digits. Each following slot divides by
                // another 1000 and adds its scale word, but only when that group is non-zero.
                persition[0] = threedig(numberbuf);

                numberbuf = numberbuf / 1000;
                if (numberbuf % 1000 != 0)
                    persition[1] = threedig(numberbuf) + "هزار ";
                numberbuf = numberbuf / 1000;
                if (numberbuf % 1000 != 0 && persition[1] != "هزار ")
                    persition[2] = threedig(numberbuf) + "میلیون ";
                numberbuf = numberbuf / 1000;
                if (numberbuf % 1000 != 0 && persition[2] != "میلیون ")
                    persition[3] = threedig(numberbuf) + "میلیارد ";
                numberbuf = numberbuf / 1000;
                if (numberbuf % 1000 != 0 && persition[3] != "میلیارد ")
                    persition[4] = threedig(numberbuf) + "تیریلیارد ";
                numberbuf = numberbuf / 1000;
                if (numberbuf % 1000 != 0 && persition[4] != "تیریلیارد ")
                    persition[5] = threedig(numberbuf) + "بیلیون ";
                // Each higher slot gets a trailing "و " when the slot below it is non-empty. The
                // final loop skips slots that are empty or hold only "و ", and it prepends, so the
                // highest group ends up first.
                if (persition[0] != "")
                    persition[1] = persition[1] + "و ";
                if (persition[1] != "")
                    persition[2] = persition[2] + "و ";
                if (persition[2] != "")
                    persition[3] = persition[3] + "و ";
                if (persition[3] != "")
                    persition[4] = persition[4] + "و ";
                if (persition[4] != "")
                    persition[5] = persition[5] + "و ";

                if (number == 0)
                    NumberToFarsi = "صفر";
                else
                    for (int i = 0; i <= 5; i++)
                        if (persition[i] != "" && persition[i] != "و ")
                            NumberToFarsi = persition[i] + NumberToFarsi;
            }
            return NumberToFarsi;
        }
        /// <summary>
        /// Spells out 0 to 999 from the digits taken by % 10 and / 10. Worked example: 215 gives
        /// strin[0] = word(5). Its tens digit is 1, so strin[0] is cleared and strin[1] = word(15).
        /// Then strin[2] = word(200) + "و ", giving word(200) و word(15).
        /// </summary>
        static string threedig(long Number)
        {
            long intpart = 0;
            long val100 = 0;
            long val10 = 0;
            long val1 = 0;
            string returnstr = "";

            string[] strin = new string[] { "", "", "" };

            intpart = Number % 1000;
            val1 = intpart % 10;
            val10 = val1;
            strin[0] = Valno(val1);

            intpart = intpart / 10;
            val1 = intpart % 10;
            // A tens digit of 1 means a teen. The whole 10–19 word replaces the separate tens and
            // units words.
            if (val1 == 1)
            {
                strin[0] = "";
                strin[1] = Valno(10 + val10);
            }
            else
            {
                strin[1] = Valno(val1 * 10);

                // Worked example: 305 gives strin[1] = "" + "و ", because the tens digit is 0 and
                // the units digit is not. The loop below skips a bare "و ", so the result is
                // word(300) و word(5).
                if (strin[0] != "")
                    strin[1] = strin[1] + "و ";
            }

            intpart = intpart / 10;
            val100 = intpart % 10;
            strin[2] = Valno(val100 * 100);
            if (strin[0] != "" || strin[1] != "")
                strin[2] = strin[2] + "و ";

            // Parts are appended from hundreds down to units. Empty parts and bare conjunctions
            // are left out.
            for (int i = 2; i >= 0; i--)
                if (strin[i] != "" && strin[i] != "و ")
                    returnstr += strin[i];
            return returnstr;
        }

        /// <summary>
        /// Maps 0–19, whole tens and whole hundreds to words with a trailing space. Any other
        /// number, and 0, gives an empty string.
        /// </summary>
        static string Valno(long Number)
        {
            string returnstr = "";
            switch (Number)
            {
                case 0: returnstr = ""; ; break;
                case 1: returnstr = "یک "; ; break;
                case 2: returnstr = "دو "; ; break;
                case 3: returnstr = "سه "; ; break;
                case 4: returnstr = "چهار "; ; break;
                case 5: returnstr = "پنج "; ; break;
                case 6: returnstr = "شش "; ; break;
                case 7: returnstr = "هفت "; ; break;
                case 8: returnstr = "هشت "; ; break;
                case 9: returnstr = "نه "; ; break;
                case 10: returnstr = "ده "; ; break;
                case 11: returnstr = "یازده "; ; break;
                case 12: returnstr = "دوازده "; ; break;
                case 13: returnstr = "سیزده "; ; break;
                case 14: returnstr = "چهارده "; ; break;
                case 15: returnstr = "پانزده "; ; break;
                case 16: returnstr = "شانزده "; ; break;
                case 17: returnstr = "هفده "; ; break;
                case 18: returnstr = "هجده "; ; break;
                case 19: returnstr = "نوزده "; ; break;
                case 20: returnstr = "بیست "; ; break;
                case 30: returnstr = "سی "; ; break;
                case 40: returnstr = "چهل "; ; break;
                case 50: returnstr = "پنجاه "; ; break;
                case 60: returnstr = "شصت "; ; break;
                case 70: returnstr = "هفتاد "; ; break;
                case 80: returnstr = "هشتاد "; ; break;
                case 90: returnstr = "نود "; ; break;
                case 100: returnstr = "صد "; ; break;
                case 200: returnstr = "دویست "; ; break;
                case 300: returnstr = "سیصد "; ; break;
                case 400: returnstr = "چهارصد "; ; break;
                case 500: returnstr = "پانصد "; ; break;
                case 600: returnstr = "ششصد "; ; break;
                case 700: returnstr = "هفتصد "; ; break;
                case 800: returnstr = "هشتصد "; ; break;
                case 900: returnstr = "نهصد "; ; break;

            }
            return returnstr;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // PriceChanged is raised before the DesignMode check, so a binding of Price updates in
            // the designer too.
            PriceChanged?.Invoke(this, e);
            if (DesignMode)
            {
                return;
            }
            if (ShowTooltip)
            {
                if (Focused && !ReadOnly)
                {
                    // Price must parse as a whole number, so no tooltip is shown for decimal or
                    // negative text. When the currency is Toman the displayed amount is divided by
                    // ten before it is converted to words.
                    long parsed;
                    if (!long.TryParse(Price, out parsed))
                    {
                        toolTip1.Hide(this);
                        return;
                    }
                    // Worked example: in Toman, Price "12345" becomes 1234.5, truncated to 1234
                    // and spelled out. The tooltip is placed just below the control.
                    long value = (int)TooltipCurrency == 0 ? (int)(parsed * .1) : parsed;
                    toolTip1.Show(Num2Farsi(value + ""), this, 0, Height);
                }
            }
        }

        /// <summary>
        /// Hides any amount tooltip when focus moves away.
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            toolTip1.Hide(this);
        }
        private System.ComponentModel.IContainer components;
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(components);
            this.SuspendLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Toman has the value 0, and OnTextChanged tests for that value to divide by ten. It is
        /// also the default for TooltipCurrency.
        /// </summary>
        public enum CurrencyRate
        {
            Toman, Rial
        }

        [System.ComponentModel.DefaultValue(false)]
        public bool ShowTooltip
        {
            get
            {
                return showTooltip;
            }

            set
            {
                showTooltip = value;
            }
        }
        [System.ComponentModel.DefaultValue(CurrencyRate.Toman)]
        public CurrencyRate TooltipCurrency
        {
            get
            {
                return tooltipCurrency;
            }

            set
            {
                tooltipCurrency = value;
            }
        }
        public override bool AutoSize
        {
            get
            {
                return base.AutoSize;
            }

            set
            {
                base.AutoSize = value;
            }
        }
    }
    /// <summary>
    /// Hosts CalvezaPrice inside a DataGridView cell. The host grid must be an obneniaDataGridView,
    /// and the current column must be a CalvezaDataGridViewPriceTextBoxColumn, because the handlers
    /// below cast to those types.
    /// </summary>
    public class CalvezaDataGridViewPriceTextBoxEditingControl : CalvezaPrice, IDataGridViewEditingControl
    {
        private DataGridView dataGridView;
        private int rowIndex;
        private bool valueChanged = false;
        public CalvezaDataGridViewPriceTextBoxEditingControl()
        {
            RightToLeft = RightToLeft.Yes;
        }
        /// <summary>
        /// The grid reads the value without commas, so "12,345" is committed as "12345". A null
        /// value sets empty text.
        /// </summary>
        public object EditingControlFormattedValue
        {
            get
            {
                return Text.Replace(",", "");
            }

            set
            {
                Text = (value ?? "").ToString();
            }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        /// <summary>
        /// Takes on the cell's font and colours, and drops the border so the box fits inside the
        /// cell.
        /// </summary>
        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            Font = dataGridViewCellStyle.Font;
            ForeColor = dataGridViewCellStyle.ForeColor;
            BackColor = dataGridViewCellStyle.BackColor;
            BorderStyle = BorderStyle.None;
            BorderStyle = BorderStyle.None;
            RightToLeft = RightToLeft.Inherit;
            FontHeight = CMP.RowTemplateHeight;
        }

        public int EditingControlRowIndex
        {
            get
            {
                return rowIndex;
            }
            set
            {
                rowIndex = value;
            }
        }

        /// <summary>
        /// Returning true keeps these keys in the text box, such as Home and End moving the caret
        /// and the decimal keys typing a point. Every other key, such as an arrow, is left for the
        /// grid to handle.
        /// </summary>
        public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
        {
            switch (key & Keys.KeyCode)
            {
                case Keys.ControlKey:
                case Keys.PageUp:
                case Keys.PageDown:
                case Keys.End:
                case Keys.Home:
                case Keys.Decimal:
                case Keys.OemPeriod:
                    return true;
                default:
                    return false;
            }
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
        }

        public bool RepositionEditingControlOnValueChange
        {
            get
            {
                return false;
            }
        }

        public DataGridView EditingControlDataGridView
        {
            get
            {
                return dataGridView;
            }
            set
            {
                dataGridView = value;
            }
        }

        public bool EditingControlValueChanged
        {
            get
            {
                return valueChanged;
            }
            set
            {
                valueChanged = value;
            }
        }

        public Cursor EditingPanelCursor
        {
            get
            {
                return Cursor;
            }
        }
        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            base.OnPreviewKeyDown(e);
        }
        /// <summary>
        /// Top-row digits and the period with no modifiers are marked handled and return early.
        /// KeyPress still follows them, so they are typed. All other keys, including numpad digits,
        /// go to the grid's CellKeyPress, which is created on first use from
        /// DataGrid_OnCellKeyPress.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (Control.ModifierKeys == Keys.None)
            {
                if ((e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9) ||
                    e.KeyCode == Keys.OemPeriod)
                { e.Handled = true; return; }
            }
            base.OnKeyDown(e);
            obneniaDataGridView grid = EditingControlDataGridView as obneniaDataGridView;
            if (grid.CellKeyPress == null)
                grid.CellKeyPress = new KeyPressEventHandler(grid.DataGrid_OnCellKeyPress);
            grid.CellKeyPress(this, new KeyPressEventArgs((char)e.KeyCode));
        }
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
        }

        /// <summary>
        /// WithDecimal is read from the current column before base.OnTextChanged runs the
        /// formatting, so each price column formats with its own setting.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            WithDecimal = (EditingControlDataGridView.Columns[EditingControlDataGridView.CurrentCell.ColumnIndex] as CalvezaDataGridViewPriceTextBoxColumn).WithDecimal;
            base.OnTextChanged(e);
        }

        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            // When the editing control's row is not the grid's current row, the method returns
            // before writing, before base validation and before EndEdit.
            if (EditingControlRowIndex != (EditingControlDataGridView as obneniaDataGridView).CurrentCell.RowIndex)
                return;
            if (valueChanged)
            {
                if ((EditingControlDataGridView as obneniaDataGridView).CurrentCell.Value + "" != Text.Replace(",", "").Trim())
                {
                    // One leading "0" is dropped. The cell then receives the comma-free text, or
                    // "0" when that text is empty. Any exception thrown while writing the cell is
                    // ignored, so validation still reaches EndEdit.
                    if (Text.StartsWith("0")) Text = Text.Substring(1);
                    string Value = Text.Replace(",", "").Trim();
                    try
                    {
                        if ((EditingControlDataGridView as obneniaDataGridView).CurrentCell.Value != (object)(Value != "" ? Value : "0"))
                            (EditingControlDataGridView as obneniaDataGridView).CurrentCell.Value = (Value != "" ? Value : "0");
                    }
                    catch { }
                }
            }
            // base.OnValidating raises Validating, which refills empty text with "0", and then the
            // edit is committed.
            base.OnValidating(e);
            dataGridView.EndEdit();
        }

        protected override void OnValidated(EventArgs e)
        {
            base.OnValidated(e);
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
        }

        /// <summary>
        /// base.OnLeave is not called, so the Leave handler and the tooltip hiding in CalvezaPrice
        /// do not run for this control.
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
            if ((EditingControlDataGridView as obneniaDataGridView).CurrentCell.Value + "" != Text.Replace(",", "").Trim())
            {
                // When the text differs from the cell, the value is written through OnValidating,
                // and the grid is told the cell is dirty. The edit is then ended and the flag is
                // reset for the next edit.
                valueChanged = true; OnValidating(new System.ComponentModel.CancelEventArgs());
                EditingControlDataGridView.NotifyCurrentCellDirty(valueChanged);
            }
            if (valueChanged)
            {
                EditingControlDataGridView.EndEdit();
                valueChanged = false;
            }
        }
    }
    /// <summary>
    /// A composite control with a TextBox and an obneniaRadButton docked to the left. Pressing the
    /// button or a plus key reports the current text and RowIndex through OnButtonClick.
    /// </summary>
    public class TextAndButtonControl : System.Windows.Forms.UserControl
    {
        private System.EventHandler textChangeHandler;
        public TextBox textbox1;
        public obneniaRadButton button1;
        public EnableMode Enability = EnableMode.EnableTextAndButton;


        public bool AllowLeftEmpty = false;
        private string txt = "";

        public int RowIndex;
        public delegate void ButtonClick(object value, int RowIndex);
        public ButtonClick OnButtonClick;
        public TextAndButtonControl()
        {
            textbox1 = new TextBox();
            this.Controls.Add(textbox1);
            button1 = new obneniaRadButton();
            button1.ImageAlignment = ContentAlignment.MiddleCenter;
            button1.Image = Properties.Resources.btnInsert_Image;
            button1.Dock = DockStyle.Left;
            this.Controls.Add(button1);
            renderControl();
            this.button1.Click += new System.EventHandler(this.button1_Click);
        }
        /// <summary>
        /// The callback receives the text and RowIndex. Focus then returns to the text box so
        /// typing can continue.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (OnButtonClick != null)
                OnButtonClick(Text, RowIndex);
            textbox1.Select();
        }
        /// <summary>
        /// 107 and 187 are the virtual-key codes of the numpad plus key and the main-keyboard
        /// plus/equals key. Either one clicks the button while it is enabled and is consumed. Other
        /// keys take the normal path.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            IntPtr wparam = msg.WParam;
            switch (wparam.ToInt32())
            {
                case 107: //+
                case 187:
                    if (button1.Enabled)
                    {
                        button1.PerformClick();
                        return true;
                    }
                    break;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Hides the control's own Text and reads and writes the inner text box, which is what the
        /// button callback reports.
        /// </summary>
        [System.ComponentModel.Bindable(true)]
        public string Text
        {
            get
            {
                return textbox1.Text;
            }

            set
            {
                textbox1.Text = value;
            }
        }
        /// <summary>
        /// Add and remove swap the delegate with CompareExchange and retry until no other change
        /// came in between, so a concurrent add or remove is not overwritten.
        /// </summary>
        public event EventHandler TextChange
        {
            add
            {
                EventHandler TextChangeEvent = textChangeHandler;
                EventHandler TextChangeEvent2;
                do
                {
                    TextChangeEvent2 = TextChangeEvent;
                    EventHandler TextChangeEvent3 = (EventHandler)System.Delegate.Combine(TextChangeEvent2, value);
                    TextChangeEvent = System.Threading.Interlocked.CompareExchange(ref textChangeHandler, TextChangeEvent3, TextChangeEvent2);
                }
                while ((TextChangeEvent != TextChangeEvent2));
            }

            remove
            {
                EventHandler TextChangeEvent = textChangeHandler;
                EventHandler TextChangeEvent2;
                do
                {
                    TextChangeEvent2 = TextChangeEvent;
                    EventHandler TextChangeEvent3 = (EventHandler)System.Delegate.Remove(TextChangeEvent2, value);
                    TextChangeEvent = System.Threading.Interlocked.CompareExchange(ref textChangeHandler, TextChangeEvent3, TextChangeEvent2);
                }
                while ((TextChangeEvent != TextChangeEvent2));
            }
        }

        public string ButtonText
        {
            get
            {
                return button1.Text;
            }

            set
            {
                button1.Text = value;
            }
        }

        [System.ComponentModel.DefaultValue(50)]
        public int ButtonWidth
        {
            get
            {
                return button1.Width;
            }

            set
            {
                button1.Width = value;
            }
        }

        /// <summary>
        /// Normal and Enable share a value with EnableTextAndButton, and OnleEditting shares one
        /// with ReadOnlyButton, so comparisons treat them as the same mode.
        /// </summary>
        public enum EnableMode
        {
            EnableTextAndButton,
            ReadOnlyText,
            ReadOnlyButton,
            ReadOnlyTextAndButton,
            // Names used by the grid cell and the modules for the modes above.
            Normal = EnableTextAndButton,
            Enable = EnableTextAndButton,
            OnleEditting = ReadOnlyButton,
        }

        /// <summary>
        /// Lays out the button at 5/6 of the text box's height and places the text box to its
        /// right, centred vertically, with a 5-pixel margin. The TextChanged handler is removed
        /// before it is added, so calling this again does not attach it twice.
        /// </summary>
        public void renderControl()
        {
            button1.Height = textbox1.Height * 5 / 6;
            textbox1.BorderStyle = BorderStyle.None;
            textbox1.Location = new System.Drawing.Point(ButtonWidth, this.Height / 2 - textbox1.Height / 2);
            button1.Location = new System.Drawing.Point(0, textbox1.Top + textbox1.Height / 6);
            button1.ImageAlignment = ContentAlignment.MiddleCenter;
            button1.Image = Properties.Resources.btnInsert_Image;
            button1.Dock = DockStyle.Left;
            button1.Width = ButtonWidth;
            textbox1.Width = this.Width - ButtonWidth - 5;
            textbox1.WordWrap = true;
            textbox1.TextChanged -= new EventHandler(textbox1_TextChanged);
            textbox1.TextChanged += new EventHandler(textbox1_TextChanged);

        }

        /// <summary>
        /// Forwards the inner box's TextChanged to TextChange subscribers, with the inner text box
        /// as the sender.
        /// </summary>
        private void textbox1_TextChanged(object sender, EventArgs e)
        {
            if (textChangeHandler != null)
                textChangeHandler(sender, e);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TextAndButtonControl
            // 
            this.Name = "TextAndButtonControl";
            this.ResumeLayout(false);

        }
    }
    public class obneniaDataGridViewTextAndButtonColumn : obneniaDataGridViewColumn
    {
        private bool allowLeftEmpty;
        private int btnWidth = 0;
        private string btntext = "";

        public TextAndButtonControl.EnableMode Enability = TextAndButtonControl.EnableMode.EnableTextAndButton;
        public TextAndButtonControl.ButtonClick OnButtonClick;
        public obneniaDataGridViewTextAndButtonColumn()
        {
        }
        /// <summary>
        /// Every read returns a new obneniaDataGridViewTextAndButtonCell instance.
        /// </summary>
        public override DataGridViewCell CellTemplate
        {
            get
            {
                return new obneniaDataGridViewTextAndButtonCell();
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("obnenia")]
        public int ButtonWidth
        {
            get
            {
                return btnWidth;
            }

            set
            {
                btnWidth = value;
            }
        }

        public string ButtonText
        {
            get
            {
                return btntext;
            }

            set
            {
                btntext = value;
            }
        }

        public bool AllowLeftEmpty
        {
            get
            {
                return allowLeftEmpty;
            }

            set
            {
                allowLeftEmpty = value;
            }
        }
    }
}
