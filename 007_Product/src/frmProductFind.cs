/*
 * Shows a product table in a grid and lets the user narrow it by typing text that is matched
 * against either the name or the code column. Typing rebuilds a LIKE filter on the binding source,
 * and changing the search column reapplies the same text to the new column. Arrow keys, Enter,
 * Escape and F2 are intercepted so the user can search and move through rows without leaving the
 * keyboard. On OK the current row's x_ value is stored in xMatter_ for the caller before the form
 * closes.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.Text;

namespace Product
{
    public partial class frmProductFind : Lib.frmBaseDialog
    {
        public frmProductFind(DataTable dt)
        {
            InitializeComponent();
            // The grid shows the rows of dt through bsTellBook, so filtering and row position both
            // act on this binding source.
            bsTellBook.DataSource = dt;
            ControlArray = new List<Control>() { tbAccountNo, calvezaDatagrid1 };

            Lib.GUI.SetCustomizeColumn(xMatterNameDataGridViewTextBoxColumn, false, "نام کالا", Lib.GUI.SZ(32, false), Components.CMP.CellKeyPress.None);
            Lib.GUI.SetCustomizeColumn(xMatterCodeDataGridViewTextBoxColumn, false, "کد کالا", Lib.GUI.SZ(13, true), Components.CMP.CellKeyPress.TextWithNumber);
            Lib.GUI.SetCustomizeColumn(xUnitNameDataGridViewTextBoxColumn, true, "واحد", Lib.GUI.W050, Components.CMP.CellKeyPress.None);


            Lib.GUI.SetPriceColumn(xBuyPriceDataGridViewTextBoxColumn, false, "فی", Lib.GUI.W075);

            Lib.GUI.SetDataGridView(calvezaDatagrid1, true, Color.AliceBlue);
        }

        private string ColumnBasedOn = "xTitle";
        private string FilterAddon = "";
        private string EditKey = "";
        private string InsertKey = "";

        private Keys modifier1 = Keys.None;
        private Keys modifier2 = Keys.None;

        /// <summary>
        /// These are static, so any value held here is shared by every instance of this dialog.
        /// </summary>
        static private int TBasedOn = 0;
        static private int TPosition = 0;
        static private bool TShowZero = true;
        public int xMatter_ = 0;


        private void frmPersonList_Load(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Normal;

            cmxBasedOn.SelectedIndex = TBasedOn;
            bsTellBook.Position =  TBasedOn;
        }

        private void cmxBasedOn_SelectedIndexChanged(object sender, EventArgs e)
        {
            int i = cmxBasedOn.SelectedIndex;

            // Index 0 searches by name, and every other index searches by code.
            ColumnBasedOn = i == 0 ? "xMatterName" : "xMatterCode";

            lblName.Text = cmxBasedOn.SelectedText;

            // Reapplies the current search text so the filter follows the newly chosen column.
            this.tbAccountNo_TextChanged(sender, e);
        }

        private void tbAccountNo_TextChanged(object sender, EventArgs e)
        {
            try
            {

                if (tbAccountNo.Text == "")
                    bsTellBook.Filter = "";
                else
                {
                    // Escapes the text for the DataView LIKE syntax. Wildcard and bracket
                    // characters are wrapped in brackets and quotes are doubled, so "a%b'" becomes
                    // the filter "… LIKE '%a[%]b''%'".
                    StringBuilder sb = new StringBuilder();
                    foreach (char c in tbAccountNo.Text)
                    {
                        if (c == '*' || c == '%' || c == '[' || c == ']')
                            sb.Append('[').Append(c).Append(']');
                        else if (c == '\'')
                            sb.Append("''");
                        else
                            sb.Append(c);
                    }
                    bsTellBook.Filter = ColumnBasedOn + " LIKE '%" + sb.ToString() + "%'";
                }

            }
            catch
            {
            }

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void cmxBasedOn_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                tbAccountNo.Select();
        }

        private void calvezaDatagrid1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // When the grid is read-only, a typed character is resent to the search box so typing
            // keeps extending the search.
            if (!Navigator.Editable)
            {
                tbAccountNo.Select();
                SendKeys.Send(e.KeyChar.ToString());
                e.Handled = true;
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
           string ss ="";
            ss = msg.WParam.ToString();

            // WParam holds the Windows virtual-key code. Escape (27) in the grid returns focus to
            // the search box.
            if (msg.WParam == (IntPtr)27 && calvezaDatagrid1.Focused)
            {
                tbAccountNo.Select();
                return true;
            }

            switch (msg.WParam.ToInt32())
            {
                // With Enter, the combo box passes focus to the search box, and any other control
                // confirms the selection.
                case 13:
                    if (cmxBasedOn.Focused)
                        tbAccountNo.Select();
                    else
                        btnOk.PerformClick();
                    return true;
                // The Down (40) and Up (38) arrows move the record unless the combo box has focus,
                // where they fall through so it can change its own selection.
                case 40:
                    if (!cmxBasedOn.Focused)
                    {    
                        obneniaNavigator1.btnNext_Click(null, null);  //Go To Next Record
                        return true;
                    }

                    break;
                case 38:
                    if (!cmxBasedOn.Focused)
                    {
                        obneniaNavigator1.btnPrevious_Click(null, null);//Go To Previous Record
                        return true;
                    }

                    break;
                case 113://F2
                    cmxBasedOn.DroppedDown = true;
                    cmxBasedOn.Select();
                    return true;
                case 39:
                    break;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Reads x_ from the current row before closing, so the caller can take xMatter_ after
            // the dialog returns.
            xMatter_ = (int)Navigator["x_"];
            this.Close();
        }

        private void btnCancel_Click_1(object sender, EventArgs e)
        {

        }


    }

}
