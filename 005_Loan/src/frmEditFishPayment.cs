/*
 * Loads one deposit row by x_ into dtRow and the registration kinds into dtKind when the form
 * loads, then fills the member, kind and amount fields from that row. Save writes the fields back
 * with spFishPaymentDetails_Update once they pass its checks. Every way out sets DialogResult:
 * Cancel when the row is missing or already has an article, OK after the update. The adapter and
 * row table stay in fields because Save reuses both.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Loan.Input.ds;
using Loan.Input.ds.dsFishPayamentTableAdapters;

namespace Loan
{
    /// <summary>
    /// Edits one deposit row of a bank statement (frmImportBankPayament's edit column): its member,
    /// kind and amount, saved as a certain match. A row whose voucher is posted is not edited.
    /// </summary>
    public class frmEditFishPayment : Form
    {
        readonly int x_;
        readonly spFishPaymentDetails_SelectTableAdapter adapter = new spFishPaymentDetails_SelectTableAdapter();
        readonly dsFishPayament.spFishPaymentDetails_SelectDataTable dtRow = new dsFishPayament.spFishPaymentDetails_SelectDataTable();
        readonly DataTable dtKind = new DataTable();
        readonly Accounting.SelectCodeNew cmxCode = new Accounting.SelectCodeNew { lbCodeNameText = "طرف حساب:", Dock = DockStyle.Top, Height = 34 };
        readonly ComboBox cmxRegKind = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
        readonly Components.CalvezaPrice tbPrice = new Components.CalvezaPrice { Width = 200 };
        readonly Label lbComments = new Label { AutoSize = true, Dock = DockStyle.Top, Padding = new Padding(4) };

        public frmEditFishPayment(int x_)
        {
            this.x_ = x_;
            Text = "ويرايش واريز";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            Size = new Size(520, 230);
            TableLayoutPanel fields = new TableLayoutPanel { Dock = DockStyle.Top, ColumnCount = 2, AutoSize = true };
            fields.Controls.Add(new Label { Text = "نوع ثبت:", AutoSize = true }, 0, 0);
            fields.Controls.Add(cmxRegKind, 1, 0);
            fields.Controls.Add(new Label { Text = "مبلغ خالص:", AutoSize = true }, 0, 1);
            fields.Controls.Add(tbPrice, 1, 1);
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34 };
            Button ok = new Button { Text = "تاييد" };
            Button cancel = new Button { Text = "انصراف", DialogResult = DialogResult.Cancel };
            ok.Click += (s, e) => Save();
            buttons.Controls.AddRange(new Control[] { ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            // Docked controls are laid out from the end of the collection. So lbComments sits at
            // the very top, then cmxCode, then the fields, with the buttons at the bottom.
            Controls.AddRange(new Control[] { buttons, fields, cmxCode, lbComments });
        }

        protected override void OnLoad(EventArgs e)
        {
            // The adapter's connection string is set from Organ.GetConnectionStr before its first
            // fill; the kinds query uses the same string.
            adapter.Connection.ConnectionString = Lib.Datum.Organ.GetConnectionStr();
            adapter.Fill(dtRow, -1, x_);
            using (SqlDataAdapter da = new SqlDataAdapter("dbo.spRegKind_Combo", Lib.Datum.Organ.GetConnectionStr()))
            {
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                da.Fill(dtKind);
            }
            // DisplayMember and ValueMember are set before DataSource, so the list binds once with
            // the right members.
            cmxRegKind.DisplayMember = "xRegKindName";
            cmxRegKind.ValueMember = "x_";
            cmxRegKind.DataSource = dtKind;
            // base.OnLoad runs after both tables are filled, so Load handlers see the data. It
            // runs before the empty check, so Load fires even for a missing row.
            base.OnLoad(e);
            // On a form shown with ShowDialog, setting DialogResult closes it; Cancel here ends
            // the edit of a row that was not found.
            if (dtRow.Rows.Count == 0)
            {
                DialogResult = DialogResult.Cancel;
                return;
            }
            DataRow r = dtRow.Rows[0];
            lbComments.Text = r["xComments"] + "  " + r["xName"] + "  " + r["xBankAccount"];
            cmxCode.SelectedValue = r["xCode_"];
            // A DBNull kind leaves no selection, which Save rejects until a kind is chosen.
            if (r["xRegKind"] == DBNull.Value)
                cmxRegKind.SelectedIndex = -1;
            else
                cmxRegKind.SelectedValue = r["xRegKind"];
            tbPrice.Price = r["xPrice"].ToString();
            // The fields are filled before this check, but a row with an article closes with
            // Cancel right after the alarm, so it is never edited.
            if (r["xArticle_"] != DBNull.Value)
            {
                Lib.MsgLib.Alarm("سند اين واريز ثبت شده است؛ ابتدا سند را حذف كنيد.");
                DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// TryParse leaves 0 for text that is not a number, so such text fails the price &gt; 0
        /// check just like an empty box. Returning without setting DialogResult keeps the form
        /// open, since the OK button has no DialogResult of its own. The update gets the member,
        /// kind, price, the constant 100, the row's bank account unchanged, and x_.
        /// </summary>
        void Save()
        {
            long price;
            long.TryParse(tbPrice.Price, out price);
            if (cmxCode.SelectedValue == DBNull.Value || cmxRegKind.SelectedIndex < 0 || price <= 0)
            {
                Lib.MsgLib.Alarm("طرف حساب، نوع ثبت و مبلغ را وارد كنيد.");
                return;
            }
            adapter.spFishPaymentDetails_Update((int)cmxCode.SelectedValue, (int)cmxRegKind.SelectedValue, price, 100,
                dtRow.Rows[0]["xBankAccount"].ToString(), x_);
            DialogResult = DialogResult.OK;
        }
    }
}
