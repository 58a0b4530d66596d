/*
 * Shows two linked combo boxes over dsCode3's spCode1_Combo and spCode2_Combo, both loaded by the
 * pdats entries, and returns the chosen pair in _xCode1 and _xCode2. Choosing a general heading
 * filters the second list to the rows whose xCode1_ is its x_. SetPositionWithKey starts both
 * lists on _xCode2 when that code is found. OK closes the dialog only while a subsidiary heading
 * is current.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Lib;
using Loan.def.ds;

namespace Loan._Code._01_عمليات
{
    /// <summary>
    /// Picks a subsidiary heading (level 2) under a general heading (level 1) for a new detail
    /// code; _xCode2 on opening is the one to start on.
    /// </summary>
    public class frmCode2Dialog : frmBaseDialog
    {
        /// <summary>
        /// -1 means nothing chosen. Only the OK handler writes these fields, so a cancelled dialog
        /// leaves them as they were.
        /// </summary>
        public int _xCode1 = -1;
        public int _xCode2 = -1;
        readonly dsCode3 ds = new dsCode3();
        readonly BindingSource bsCode1 = new BindingSource();
        readonly BindingSource bsCode2 = new BindingSource();
        readonly Components.obneniaComboBox cmxCode1 = new Components.obneniaComboBox();
        readonly Components.obneniaComboBox cmxCode2 = new Components.obneniaComboBox();

        public frmCode2Dialog()
        {
            Text = "انتخاب سرفصل معين";
            RightToLeft = RightToLeft.Yes;
            ClientSize = new Size(420, 120);
            CheckSecurity = false;
            bsCode1.DataSource = ds;
            bsCode1.DataMember = "spCode1_Combo";
            bsCode2.DataSource = ds;
            bsCode2.DataMember = "spCode2_Combo";
            Combo(cmxCode1, bsCode1, "xCode1_Name", "سرفصل كل:", 12);
            Combo(cmxCode2, bsCode2, "xCode2_Name", "سرفصل معين:", 44);
            // The subsidiary headings follow the general heading chosen.
            cmxCode1.SelectedIndexChanged += (s, e) => bsCode2.Filter = "xCode1_ = " + ((bsCode1.Current as System.Data.DataRowView)?["x_"] ?? -1);
            // When no subsidiary row is current, as when the filter leaves none, DialogResult None
            // keeps the dialog open. Otherwise both ids are read from the current rows, with a
            // cast that expects x_ to be an int.
            btnOk.Click += (s, e) =>
            {
                if (bsCode2.Current == null)
                {
                    MsgLib.Alarm("سرفصل معين مشخص نشده است.");
                    DialogResult = DialogResult.None;
                    return;
                }
                _xCode1 = (int)((System.Data.DataRowView)bsCode1.Current)["x_"];
                _xCode2 = (int)((System.Data.DataRowView)bsCode2.Current)["x_"];
            };
            // Both commands take no parameters, so the subsidiary list is narrowed only by
            // bsCode2's filter.
            pdats.AddRange(new[] {
                new Datum.Organ(ds, "spCode1_Combo", new SqlDataAdapter(new SqlCommand("dbo.spCode1_Combo") { CommandType = System.Data.CommandType.StoredProcedure }), false),
                new Datum.Organ(ds, "spCode2_Combo", new SqlDataAdapter(new SqlCommand("dbo.spCode2_Combo") { CommandType = System.Data.CommandType.StoredProcedure }), false)
            });
            ControlArray = new System.Collections.Generic.List<Control> { cmxCode1, cmxCode2, btnOk };
        }

        /// <summary>
        /// Puts the caption label 100 px in from the right edge and stretches the combo from x 12
        /// to just left of it. With the client width of 420, the label starts at 320 and the combo
        /// is 302 wide. top places the row; the two rows sit at 12 and 44.
        /// </summary>
        void Combo(Components.obneniaComboBox cmx, BindingSource bs, string display, string caption, int top)
        {
            Controls.Add(new Label { Text = caption, Location = new Point(ClientSize.Width - 100, top + 3), Size = new Size(90, 22), Anchor = AnchorStyles.Top | AnchorStyles.Right });
            cmx.DataSource = bs;
            cmx.DisplayMember = display;
            cmx.ValueMember = "x_";
            cmx.Location = new Point(12, top);
            cmx.Size = new Size(ClientSize.Width - 118, 24);
            cmx.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            Controls.Add(cmx);
        }

        /// <summary>
        /// Looks up _xCode2 in the whole table, since DataTable.Select ignores the binding source's
        /// filter, and takes its parent from xCode1_. When _xCode2 is absent, it falls back to the
        /// current general heading, or -1 with none. The second list is then filtered to that
        /// parent, and positioned on _xCode2 only when it was found.
        /// </summary>
        protected override void SetPositionWithKey()
        {
            System.Data.DataRow[] rows = ds.spCode2_Combo.Select("x_ = " + _xCode2);
            object code1 = rows.Length > 0 ? rows[0]["xCode1_"] : (bsCode1.Current as System.Data.DataRowView)?["x_"] ?? -1;
            bsCode1.Position = bsCode1.Find("x_", code1);
            bsCode2.Filter = "xCode1_ = " + code1;
            if (rows.Length > 0)
                bsCode2.Position = bsCode2.Find("x_", _xCode2);
        }
    }
}
