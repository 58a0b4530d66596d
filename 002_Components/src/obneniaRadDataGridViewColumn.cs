/*
 * A Telerik GridViewDataColumn that adds a CMP.CellKeyPress setting and overrides ReadOnly to read
 * and write its own field, so that flag does not go through the base column's ReadOnly; it
 * defaults to false.
 */
using System;
using Telerik.WinControls.UI;


namespace Components
{
    [Serializable]
    public class obneniaRadDataGridViewColumn : GridViewDataColumn
    {

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue(CMP.CellKeyPress.AllKeys)]

        CMP.CellKeyPress cellKeyPress;
        bool readOnly = false;


        public obneniaRadDataGridViewColumn()
            : base()
        {

        }

        public CMP.CellKeyPress CellKeyPress
        {
            get { return cellKeyPress; }
            set { cellKeyPress = value; }
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; }
        }


    }
}
