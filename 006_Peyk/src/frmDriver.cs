/*
 * Shows driver rows from the dsDriver data set in a grid that the navigator controls. The
 * constructor links the navigator, the data set with its adapter, and two checked columns. Load
 * then formats the grid columns and the filter view. Navigator events switch the grid between
 * read-only and editable. They also run Lib.Datum.SetDVC with DVCs before a save and when a row is
 * left during editing.
 */
using System;
using System.Windows.Forms;
using Lib;
using A;

namespace Peyk
{
    public partial class frmDriver : frmBase
    {
        #region IContainer
        /// <summary>
        /// Holds the components created in InitializeComponent, such as bindingSource, so Dispose
        /// can release them together.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        public frmDriver()
        {
            // Must run first, because every designer field used below is null until it returns.
            InitializeComponent();
            base.Navigator = this.obneniaNavigator;
            // A single Organ pairs dsDriver with sqlDataAdapter1, whose commands call the spDriver
            // stored procedures. The navigator is given the same list.
            this.pdats = new Lib.Datum.Organs
            { 
                new Lib.Datum.Organ(this.dsDriver, F.S(66315), this.sqlDataAdapter1) 
            };
            base.Navigator.pdats = pdats;
            // DVCs names the actor and name columns of spDriver_Select through bindingSource, and
            // both SetDVC calls below use this list.
            DVCs = new Lib.Datum.DVCs 
            { 
                new Lib.Datum.DVC(this.bindingSource, F.S(39112), this.dsDriver.spDriver_Select.xDriverActorColumn, false, true, "", ""), 
                new Lib.Datum.DVC(this.bindingSource, F.S(39166), this.dsDriver.spDriver_Select.xDriverNameColumn, false, false, "", "")
            };
        }

        #region Methods
        private void frmDriver_Load(object sender, EventArgs e)
        {
            GUI.SetHidenColumn(this.gvcCode);
            GUI.SetCustomizeColumn(this.gvcActor, false, F.S(39112), GUI.W060);
            GUI.SetCustomizeColumn(this.gvcName, false, F.S(39166), GUI.W150);
            GUI.SetBoolColomn(this.gvcxIsActive, false, F.S(49617), GUI.W050);
            GUI.SetCustomizeColumn(this.gvcxSmsTime, false, F.S(41249), GUI.W200);
            GUI.SetCustomizeColumn(this.gvcxAsnRow, false, F.S(65273), GUI.W050, Components.CMP.CellKeyPress.Enter2Click);
            GUI.SetCustomizeColumn(this.gvcLock, false, F.S(49540), GUI.W050, Components.CMP.CellKeyPress.Enter2Shift);
            GUI.SetCustomizeColumn(this.gvcGisName, false, F.S(66597), GUI.W100);
            GUI.SetCustomizeColumn(this.gvcAddress, false, F.S(66622), GUI.W150);
            GUI.SetCustomizeColumn(this.gvcTell, false, F.S(66649), GUI.W075);
            GUI.SetCustomizeColumn(this.gvcxSmsDate, false, F.S(49589), GUI.W075);
            GUI.SetCustomizeColumn(this.gvcxSmsType, false, F.S(41271), GUI.W075);
            GUI.SetCustomizeColumn(this.gvcActorMBL, false, F.S(49610), GUI.W075);
            GUI.SetDataGridView(this.gvDriver, false, System.Drawing.Color.Azure);

            // Replaces the null list set in InitializeComponent. Columns go in the order added
            // here, which differs from the grid's own column order.
            this.gvDriver.OrderColomns = new System.Collections.Generic.List<DataGridViewColumn>(); 
            this.gvDriver.OrderColomns.Add(this.gvcActor);
            this.gvDriver.OrderColomns.Add(this.gvcName);
            this.gvDriver.OrderColomns.Add(this.gvcTell);
            this.gvDriver.OrderColomns.Add(this.gvcxAsnRow);
            this.gvDriver.OrderColomns.Add(this.gvcGisName);
            this.gvDriver.OrderColomns.Add(this.gvcActorMBL);
            this.gvDriver.OrderColomns.Add(this.gvcAddress);
            this.gvDriver.OrderColomns.Add(this.gvcxSmsType);
            this.gvDriver.OrderColomns.Add(this.gvcxSmsDate);
            this.gvDriver.OrderColomns.Add(this.gvcxSmsTime);
            this.gvDriver.OrderColomns.Add(this.gvcLock);
            this.gvDriver.OrderColomns.Add(this.gvcxIsActive);
            obneniaFilterView.Navigator = this.obneniaNavigator;
            obneniaFilterView.FilterColoumn = F.S(3035);
        }
        private void bindingSource_BeforeSave(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Hands DVCs and the save's cancel arguments to SetDVC.
            Lib.Datum.SetDVC(DVCs, bindingSource, e);
        }
        private void obneniaNavigator_AfterInsert(object sender, EventArgs e)
        {
            // Moves the current cell to the actor column of the row that is now current.
            this.gvDriver.CurrentCell = this.gvDriver.CurrentRow.Cells[this.gvcActor.Index];
        }
        private void obneniaNavigator_AfterEditableChange(object sender, EventArgs e)
        {
            // Mirrors the navigator's Editable flag, so the grid is read-only whenever editing is
            // off. Both start out that way.
            this.gvDriver.ReadOnly = !this.obneniaNavigator.Editable;
        }
        private void gvDriver_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Rows left while not editing skip SetDVC and keep the current mode.
            if (!base.Navigator.Editable)
                return;
            Datum.SetDVC(DVCs, this.bindingSource, e);
            // Cleared whatever SetDVC did with e, so leaving an edited row always ends edit mode.
            base.Navigator.Editable = false;
        }
        #endregion
    }
}
