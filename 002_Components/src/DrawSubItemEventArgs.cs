/*
 * Carries what is needed to draw one sub-item of a list item. It adds the sub-item's index and the
 * property it is bound to on top of the standard DrawItemEventArgs drawing context. Both added
 * values are set once in the constructor and are read-only afterwards.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Components
{
    public class DrawSubItemEventArgs : DrawItemEventArgs
    {
        #region "Fields"
        /// <summary>
        /// Index of the sub-item within its item. It is stored as given, with no range check.
        /// </summary>
        int subIndex;
        PropertyDescriptor boundProperty;
        #endregion
        #region "Properties"
        public int SubIndex
        {
            get { return this.subIndex; }
        }
        public PropertyDescriptor BoundProperty
        {
            get { return this.boundProperty; }
        }
        #endregion
        #region "Constructors"
        public DrawSubItemEventArgs(
                    Graphics graphics,
                    Font font,
                    Rectangle rect,
                    int index,
                    int subIndex,
                    PropertyDescriptor boundProperty,
                    DrawItemState state
                    )
            : base(graphics, font, rect, index, state)
        {
            this.subIndex = subIndex;
            this.boundProperty = boundProperty;
        }
        #endregion
    }
}
