using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Security.Permissions;
using Components;

namespace Components
{
    [Serializable]
    public class obneniaDataGridViewColumn : DataGridViewColumn
    {
        public obneniaDataGridViewColumn()
        {
        }

        [Browsable(false)]
        [DefaultValue(CMP.CellKeyPress.AllKeys)]
        private CMP.CellKeyPress cellKeyPress;
        public CMP.CellKeyPress CellKeyPress
        {
            get { return this.cellKeyPress; }
            set { this.cellKeyPress = value; }
        }

        /// <summary>
        /// Stored in this field and passed on to the base column, so the grid edits no cell of a
        /// read-only column.
        /// </summary>
        private bool readOnly;
        [DefaultValue(false)]
        public override bool ReadOnly
        {
            get { return this.readOnly; }
            set { this.readOnly = value; base.ReadOnly = value; }
        }

    }
}
