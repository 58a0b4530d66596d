/*
 * Shows one article read-only: a header line with its number, date and comments, above a grid of
 * its lines. The constructor builds the six grid columns. OnLoad runs two queries through one
 * adapter and one parameter: first the tArticle row, then the tArticleDetails lines joined to
 * tCode for the code and name. When the article is not found, the header shows a message and the
 * grid stays empty.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace Accounting
{
    /// <summary>
    /// Shows an article (voucher): its number, date and description, and its lines with the
    /// code, name, debit and credit, read only.
    /// </summary>
    public class frmArticle2 : Form
    {
        /// <summary>
        /// Kept as text and parsed in OnLoad; text that is not a number makes int.Parse throw
        /// there.
        /// </summary>
        readonly string xArticle_;
        readonly Label lblHeader = new Label { Dock = DockStyle.Top, Height = 28, TextAlign = ContentAlignment.MiddleRight };
        /// <summary>
        /// AutoGenerateColumns is false, so only the columns added below appear, each bound through
        /// its DataPropertyName.
        /// </summary>
        readonly DataGridView dgvLines = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AutoGenerateColumns = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect
        };
        /// <summary>The article's lines.</summary>
        public readonly DataTable dtLines = new DataTable();

        public frmArticle2(string xArticle_)
        {
            this.xArticle_ = xArticle_;
            Text = "سند حسابداري";
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            StartPosition = FormStartPosition.CenterParent;
            Size = new Size(760, 420);
            dgvLines.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "xRow", HeaderText = "رديف", Width = 50 });
            dgvLines.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "xCode", HeaderText = "كد", Width = 90 });
            dgvLines.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "xCode_Name", HeaderText = "نام حساب", Width = 160 });
            dgvLines.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "xComments", HeaderText = "شرح", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            // "#,0" groups thousands and drops decimals; for example, 1234567.8 is shown as
            // "1,234,568".
            dgvLines.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "xDebit", HeaderText = "بدهكار", Width = 110, DefaultCellStyle = { Format = "#,0" } });
            dgvLines.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "xCredit", HeaderText = "بستانكار", Width = 110, DefaultCellStyle = { Format = "#,0" } });
            // The header is added after the grid, so it docks to the top first and the grid fills
            // the rest.
            Controls.Add(dgvLines);
            Controls.Add(lblHeader);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (DesignMode)
                return;
            using (SqlConnection cn = new SqlConnection(Lib.Datum.Organ.ConnectionStr))
            {
                // The connection is never opened explicitly, so each Fill opens and closes it
                // itself.
                SqlDataAdapter da = new SqlDataAdapter("select a.xNo, a.xDate, a.xComments from dbo.tArticle a where a.x_ = @xArticle_", cn);
                da.SelectCommand.Parameters.AddWithValue("@xArticle_", int.Parse(xArticle_));
                DataTable header = new DataTable();
                da.Fill(header);
                if (header.Rows.Count == 0)
                {
                    lblHeader.Text = "سند يافت نشد.";
                    return;
                }
                DataRow h = header.Rows[0];
                // The values are joined using their default text, so the date appears as the
                // database value's ToString.
                lblHeader.Text = "سند شماره " + h["xNo"] + "    تاريخ " + h["xDate"] + "    " + h["xComments"];
                // The left join keeps lines whose code has no tCode row, showing them with a blank
                // code and name. Lines are ordered by row, with ties broken by id.
                da.SelectCommand.CommandText = "select d.xRow, c.xCode, c.xCode_Name, d.xComments, d.xDebit, d.xCredit from dbo.tArticleDetails d " +
                    "left join dbo.tCode c on c.x_ = d.xCode_ where d.xArticle_ = @xArticle_ order by d.xRow, d.x_";
                // dtLines is public, so a caller can read the lines once the form has loaded.
                da.Fill(dtLines);
                dgvLines.DataSource = dtLines; // bound once the table has its columns (Mono links the columns' fields only when bound)
            }
        }
    }
}
