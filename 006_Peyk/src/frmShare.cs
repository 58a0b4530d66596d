/*
 * Lists and edits share records in a grid bound through bdsShare to the spShare_FindByShareCode
 * table of dsShare. The constructor hands the navigator two data organs and defines the value
 * checks (DVCs). The Load handler then sets grid headers, widths and tab order. Those checks go
 * through Lib.Datum.SetDVC before a save and when an edited row is left. After an insert, the
 * cursor moves to the share code cell.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Peyk.Forms.ds;

namespace Peyk
{
    public partial class frmShare : Lib.frmBase
    {
        public frmShare()
        {
            InitializeComponent();

            this.Navigator = obneniaNavigator;
            // ta fills spShare_Select through spShare_List. ta2 fills spShare_FindByShareCode and
            // carries the insert, update and delete commands, so grid edits go back through ta2.
            this.pdats = new Lib.Datum.Organs { new Lib.Datum.Organ(dsShare, "spShare_Select", ta, true),
                                                new Lib.Datum.Organ(dsShare, "spShare_FindByShareCode", ta2, true) };
            this.Navigator.pdats = pdats;
            // Both paging parameters of spShare_List are given zero once here, before the
            // navigator fills anything; no other shown code changes them.
            this.ta.SelectCommand.Parameters["@PageSize"].Value = "0";
            this.ta.SelectCommand.Parameters["@PageIndex"].Value = 0;
            // Two checks bound to bdsShare: the share code column, with extra settings false, true
            // and an empty string, and the name column with defaults.
            this.DVCs = new Lib.Datum.DVCs { new Lib.Datum.DVC(bdsShare, "شماره سهام", this.dsShare.spShare_FindByShareCode.xShareCodeColumn, false, true, ""),
                                             new Lib.Datum.DVC(bdsShare, "نام", this.dsShare.spShare_FindByShareCode.xShareNameColumn) };
        }

        private void frmShare_Load(object sender, EventArgs e)
        {
            Lib.GUI.SetHidenColumn(clPayLedgerID);
            Lib.GUI.SetCustomizeColumn(clShareCode, false, "شماره سهام", Lib.GUI.W075);
            Lib.GUI.SetCustomizeColumn(clShareName, false, "نام", Lib.GUI.W075);
            Lib.GUI.SetCustomizeColumn(clShareBrife, false, "علت کار اضافه", Lib.GUI.W150);
            Lib.GUI.SetCustomizeColumn(clShareAdmin, false, "مسئول کنترل", 350);
            Lib.GUI.SetCustomizeColumn(clSharePoint, false, "تعداد سهم", Lib.GUI.W050, Components.CMP.CellKeyPress.Number);
            Lib.GUI.SetCustomizeColumn(clShareDate1, false, "تاریخ مصوبه", Lib.GUI.W100);
            Lib.GUI.SetCustomizeColumn(clShareSerial, false, "شماره مصوبه", Lib.GUI.W075);
            Lib.GUI.SetCustomizeColumn(clShareDate2, false, "تاریخ سهام", Lib.GUI.W075);
            Lib.GUI.SetCustomizeColumn(clShareName, false, "نام", Lib.GUI.W075);
            Lib.GUI.SetCustomizeColumn(clShareBrife2, false, "علت ضریب مبالغ", Lib.GUI.W075);
            Lib.GUI.SetBoolColomn(clIsPercent, false, "ضریب مبالغ", Lib.GUI.W050);
            Lib.GUI.SetDataGridView(obneniaDataGridView, false, System.Drawing.Color.WhiteSmoke);
            // Columns are listed in this order for the grid; clPayLedgerID is left out because it
            // was hidden above.
            obneniaDataGridView.OrderColomns = new List<DataGridViewColumn>();
            obneniaDataGridView.OrderColomns.Add(this.clShareCode);
            obneniaDataGridView.OrderColomns.Add(this.clShareBrife);
            obneniaDataGridView.OrderColomns.Add(this.clShareAdmin);
            obneniaDataGridView.OrderColomns.Add(this.clShareName);
            obneniaDataGridView.OrderColomns.Add(this.clShareDate2);
            obneniaDataGridView.OrderColomns.Add(this.clShareSerial);
            obneniaDataGridView.OrderColomns.Add(this.clShareDate1);
            obneniaDataGridView.OrderColomns.Add(this.clSharePoint);
            obneniaDataGridView.OrderColomns.Add(this.clShareBrife2);
            obneniaDataGridView.OrderColomns.Add(this.clIsPercent);
            obneniaFilterView.Navigator = obneniaNavigator;
            // The filter box matches against xShareBrife, the column headed as the reason for
            // extra work.
            obneniaFilterView.FilterColoumn = clShareBrife.DataPropertyName;
        }
        #region Navigator
        private void obneniaNavigator_BeforeSave(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Lib.Datum.SetDVC(this.DVCs, bdsShare, e);
        }
        #endregion
        #region DataGridView

        private void obneniaDataGridView_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Checks run only while the navigator is in edit state. Clearing Editable afterwards
            // makes later row changes skip the checks until editing starts again.
            if (!obneniaNavigator.Editable)
                return;
            Lib.Datum.SetDVC(this.DVCs, bdsShare, e);
            obneniaNavigator.Editable = false;
        }
        #endregion

        private void obneniaNavigator_AfterInsert(object sender, EventArgs e)
        {
            // Relies on the newly inserted row being current; CurrentRow null here would throw.
            obneniaDataGridView.CurrentCell = obneniaDataGridView.CurrentRow.Cells[clShareCode.Index];
        }
    }
}
