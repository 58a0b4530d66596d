/*
 * Preconfigures a Telerik multi-column combo box. The grid inside its drop-down is read-only and
 * has no add-new row, grouping, filtering row or column chooser. On load the grid fills the
 * control's width, its columns are aligned bottom-right, and a Contains filter is put on the
 * display member. InitializeComponent runs in both constructors. Only the container constructor
 * also turns off auto filter and best-fit sizing, hides column headers and ties the grid's font to
 * the control's.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Telerik.WinControls.UI;
using Telerik.WinControls;
using Telerik.WinControls.Data;
namespace Components
{
    public class obneniaMultiColumnComboBox : RadMultiColumnComboBox
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The BeginInit/EndInit pairs wrap the editor grid settings so the grid takes them as one
        /// batch, and they close in the reverse order of opening.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditorControl)).BeginInit(); 
            ((System.ComponentModel.ISupportInitialize)(this.EditorControl.MasterTemplate)).BeginInit();  
            this.SuspendLayout();
            this.EditorControl.BackColor = System.Drawing.SystemColors.Window;
            this.EditorControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.EditorControl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.EditorControl.Location = new System.Drawing.Point(0, 0);

            this.EditorControl.MasterTemplate.AllowAddNewRow = false;
            this.EditorControl.MasterTemplate.AllowCellContextMenu = false;
            this.EditorControl.MasterTemplate.AllowColumnChooser = false;
            this.EditorControl.MasterTemplate.EnableGrouping = false;
            this.EditorControl.MasterTemplate.ShowFilteringRow = false;           

            this.EditorControl.Name = "";

            this.EditorControl.ReadOnly = true;
            this.EditorControl.ShowGroupPanel = false;

            this.EditorControl.TabIndex = 0;

            ((System.ComponentModel.ISupportInitialize)(this.EditorControl.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditorControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components = null;

        public obneniaMultiColumnComboBox()
            : base()
        {
            InitializeComponent();
        }

        public obneniaMultiColumnComboBox(System.ComponentModel.IContainer container)
        {
            // Registering with the container lets it dispose this control together with its other
            // components.
            container.Add(this);

            InitializeComponent();

            this.AutoFilter = false;
            this.AutoSizeDropDownToBestFit = false;

            this.MultiColumnComboBoxElement.DropDownSizingMode = Telerik.WinControls.UI.SizingMode.None;
            this.MultiColumnComboBoxElement.AutoCompleteMode = AutoCompleteMode.SuggestAppend;

            this.MultiColumnComboBoxElement.EditorControl.ShowColumnHeaders = false;

            this.MultiColumnComboBoxElement.EditorControl.FontChanged += new EventHandler(EditorControl_FontChanged);

        }

        /// <summary>
        /// Any font change on the drop-down grid is replaced with the combo box's own font, which
        /// keeps the two in step.
        /// </summary>
        void EditorControl_FontChanged(object sender, EventArgs e)
        {
            this.MultiColumnComboBoxElement.EditorControl.Font = this.Font;
        }

        protected override void OnLoad(System.Drawing.Size desiredSize)
        {
            // This is turned off before the base load so no columns are generated from the data
            // source, and columns must be added explicitly.
            this.MultiColumnComboBoxElement.EditorControl.MasterTemplate.AutoGenerateColumns = false;

            base.OnLoad(desiredSize);

            // Matching the control's width and using Fill sizing makes the columns share the
            // drop-down width instead of keeping their own widths.
            this.EditorControl.Width = this.Width;
            this.EditorControl.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
            //Align the text in the editor control to the bottom right
            foreach (var column in this.MultiColumnComboBoxElement.EditorControl.Columns)
            {
                column.TextAlignment = ContentAlignment.BottomRight;
            }

            //filter by using the filter descriptor object
            FilterDescriptor fd = new FilterDescriptor(DisplayMember, FilterOperator.Contains, string.Empty);

            // The descriptor is added with an empty search value on the DisplayMember column.
            this.EditorControl.FilterDescriptors.Add(fd);

            // This is set last, after the columns and filter exist, so the text part takes no free
            // typing and a value comes only from choosing a list entry.
            DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
        }
    }
}
