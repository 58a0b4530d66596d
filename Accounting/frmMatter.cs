/*
 * Collects a new goods item's code, name, unit, kind and three prices, checks that the code is not
 * already in tMatter, and then inserts the item through dbo.spMatter_Insert. The constructor
 * builds a fixed right-to-left dialog with one labelled input per row. FillAction binds the unit
 * list from tUnit and selects the kind entry matching xMatterKind, so xMatterKind has to be set
 * before FillAction runs. The kinds array links the kind combo's index to the stored enum value,
 * both when FillAction selects an entry and when Save reads it. Save runs from the save button or
 * from Enter.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace Accounting
{
    /// <summary>
    /// Adds a goods item: code, name, unit, kind (xMatterKind on opening) and its prices, saved by
    /// dbo.spMatter_Insert. Closes with OK once saved.
    /// </summary>
    public class frmMatter : Lib.frmBase
    {
        /// <summary>The goods kinds (tMatter.xMatterKind_); the numbers are stored.</summary>
        public enum MatterKind
        {
            Matter = 1,
            Products = 3,
            MergedMatterPnl = 6
        }

        /// <summary>The kind a new item starts with.</summary>
        public MatterKind xMatterKind = MatterKind.Matter;

        readonly TextBox tbCode = new TextBox(), tbName = new TextBox();
        readonly ComboBox cmxUnit = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "xUnit_Name", ValueMember = "x_" };
        readonly ComboBox cmxKind = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        readonly Components.CalvezaPrice tbBuyPrice = new Components.CalvezaPrice(), tbFixPrice = new Components.CalvezaPrice(),
            tbSellPrice1 = new Components.CalvezaPrice();
        /// <summary>
        /// Maps the kind combo's index to its kind, in the same order as the captions added in the
        /// constructor. The enum values 1, 3 and 6 are not consecutive, so index 1 stands for
        /// Products (3), not for the value 2. Changing either list without the other makes Save
        /// store the wrong kind.
        /// </summary>
        readonly MatterKind[] kinds = { MatterKind.Matter, MatterKind.Products, MatterKind.MergedMatterPnl };

        public frmMatter()
        {
            Text = "تعريف كالا";
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(360, 290);
            // These captions must stay in the order of kinds: entry i is shown for kinds[i].
            cmxKind.Items.AddRange(new object[] { "كالا", "محصول", "كالاي تركيبي" });
            Control[] inputs = { tbCode, tbName, cmxUnit, cmxKind, tbBuyPrice, tbFixPrice, tbSellPrice1 };
            string[] captions = { "كد كالا", "نام كالا", "واحد", "نوع", "قيمت خريد", "قيمت ثابت", "قيمت فروش" };
            // Row i puts its label at y = 14 + 32i and its input at y = 10 + 32i. For example, the
            // unit combo (i = 2) sits at 74, and the last row (i = 6) at 202, above the save
            // button at 250.
            for (int i = 0; i < inputs.Length; i++)
            {
                Controls.Add(new Label { Text = captions[i], Location = new Point(250, 14 + i * 32), AutoSize = true });
                inputs[i].Location = new Point(20, 10 + i * 32);
                inputs[i].Width = 220;
                Controls.Add(inputs[i]);
            }
            Button btnSave = new Button { Text = "ذخيره", Location = new Point(20, 250) };
            btnSave.Click += (s, e) => Save();
            Controls.Add(btnSave);
            // Pressing Enter in any input runs Save through this button.
            AcceptButton = btnSave;
            ControlArray.AddRange(inputs);
        }

        public override bool FillAction()
        {
            // The units are bound with x_ as the value member and xUnit_Name as the display
            // member, so SelectedValue in Save is the chosen unit's x_.
            DataTable units = Lib.DataTier.GetTableData("select x_, xUnit_Name from dbo.tUnit order by x_", CommandType.Text);
            cmxUnit.DataSource = units;
            // An xMatterKind that is not in kinds, such as (MatterKind)2, gives IndexOf -1;
            // Math.Max turns that into index 0, which is Matter.
            cmxKind.SelectedIndex = Math.Max(0, Array.IndexOf(kinds, xMatterKind));
            return true;
        }

        void Save()
        {
            // A code or name that is empty or only whitespace stops here with a message, and
            // nothing is written.
            if (tbCode.Text.Trim() == "" || tbName.Text.Trim() == "")
            {
                Lib.MsgLib.Alarm("كد و نام كالا را وارد كنيد.");
                return;
            }
            using (SqlConnection cnn = new SqlConnection(Lib.Datum.Organ.ConnectionStr))
            {
                cnn.Open();
                // The trimmed code is checked here, the same value that is inserted below. A count
                // above zero means the code is taken, and the dialog stays open.
                SqlCommand exists = new SqlCommand("select count(*) from dbo.tMatter where xMatterCode = @xMatterCode", cnn);
                exists.Parameters.AddWithValue("@xMatterCode", tbCode.Text.Trim());
                if (Convert.ToInt32(exists.ExecuteScalar()) > 0)
                {
                    Lib.MsgLib.Alarm("اين كد كالا قبلا تعريف شده است.");
                    return;
                }
                SqlCommand cmd = new SqlCommand("dbo.spMatter_Insert", cnn) { CommandType = CommandType.StoredProcedure };
                cmd.Parameters.AddWithValue("@xMatterCode", tbCode.Text.Trim());
                cmd.Parameters.AddWithValue("@xMatterName", tbName.Text.Trim());
                // With no unit selected, for example when tUnit is empty, SelectedValue is null
                // and DBNull is passed instead.
                cmd.Parameters.AddWithValue("@xUnit_", cmxUnit.SelectedValue ?? DBNull.Value);
                // An index of -1 (nothing selected) falls back to kinds[0].
                cmd.Parameters.AddWithValue("@xMatterKind_", (int)kinds[Math.Max(0, cmxKind.SelectedIndex)]);
                cmd.Parameters.AddWithValue("@xBuyPrice", Price(tbBuyPrice));
                cmd.Parameters.AddWithValue("@xFixPrice", Price(tbFixPrice));
                cmd.Parameters.AddWithValue("@xSellPrice1", Price(tbSellPrice1));
                // The procedure's returned value is not used. DialogResult is set only when this
                // call returns without throwing.
                cmd.ExecuteScalar();
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Price text that is not a plain integer, such as an empty box or "1,200" with a
        /// separator, fails to parse and is stored as 0.
        /// </summary>
        static long Price(Components.CalvezaPrice tb)
        {
            long p;
            return long.TryParse(tb.Price, out p) ? p : 0;
        }
    }
}
