/*
 * Defines a grid column whose cells are obneniaDataGridViewDoubleTextAndButtonAndLableCell
 * instances. It holds per-column settings that have the same names and types as
 * DoubleTextAndButtonAndLableControl's, along with row-indexed callbacks for label colors, button
 * clicks and the second button set. Each setting is only stored here; the column applies none of
 * them itself.
 */
using System;
using System.Windows.Forms;

namespace Components
{
    public class obneniaDataGridViewDoubleTextAndButtonAndLableColumn : obneniaDataGridViewColumn
    {
        #region Events
        /// <summary>
        /// Each takes a row index and a DataGridViewCellStyle; null means no callback is set.
        /// </summary>
        public Action<int/*RowIndex*/, DataGridViewCellStyle> SetLabelForColor = null;
        public Action<int/*RowIndex*/, DataGridViewCellStyle> SetLabel2ForColor = null;
        public DoubleTextAndButtonAndLableControl.ButtonClick OnButtonClick;
        public DoubleTextAndButtonAndLableControl.ButtonClick OnButton2Click;
        /// <summary>
        /// Takes a row index and a string, and is null by default.
        /// </summary>
        public Action<int, string> SetWith2LableButton = null;
        #endregion

        public obneniaDataGridViewDoubleTextAndButtonAndLableColumn()
        {

        }

        /// <summary>
        /// The getter builds a new cell on every read, so no template instance is shared, and there
        /// is no setter.
        /// </summary>
        public override DataGridViewCell CellTemplate
        {
            get
            {
                return new obneniaDataGridViewDoubleTextAndButtonAndLableCell();
            }
        }

        /// <summary>
        /// Starts at 0, unlike the control's ButtonWidth, which reports button1's actual width.
        /// </summary>
        int btnWidth = 0;
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("obnenia")]
        public int ButtonWidth
        {
            get { return btnWidth; }
            set { btnWidth = value; }
        }

        string btntext = "";
        public string ButtonText
        {
            get { return btntext; }
            set { btntext = value; }
        }

        /// <summary>
        /// Defaults to 100 pixels, while the control's TextBoxWidth is whatever textbox1 currently
        /// measures.
        /// </summary>
        int tbWidth = 100;
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("obnenia")]
        public int TextBoxWidth
        {
            get { return tbWidth; }
            set { tbWidth = value; }
        }

        public System.Drawing.Font LabelFont { get; set; }

        public System.Drawing.Color LabelColor { get; set; }

        public bool DisableTextBox1 = false;

        TextAndButtonAndLabelControl.CSStyle cs = TextAndButtonAndLabelControl.CSStyle.Vertical;
        public TextAndButtonAndLabelControl.CSStyle SideStyle
        {
            get { return this.cs; }
            set { this.cs = value; }
        }

        public TextAndButtonAndLabelControl.EnableMode Enability = TextAndButtonAndLabelControl.EnableMode.EnableTextAndButtonAndLabel;

        private bool _allowLeftEmpty = false;

        public bool AllowLeftEmpty
        {
            get { return _allowLeftEmpty; }
            set { _allowLeftEmpty = value; }
        }

    }
}
