/*
 * Extends the list-item measuring event data with a sub-item index, so a handler gets the graphics
 * surface, the item index, an optional item height and which sub-item is being measured.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Components
{    
    public partial class MeasureSubItemEventArgs : MeasureItemEventArgs
    {
        protected int subIndex ;

	    /// <summary>
	    /// Settable after construction, so a handler can change the index it reports.
	    /// </summary>
	    public virtual int SubIndex 
        {
            get 
            {
                return this.subIndex;
            }
            set 
            {
                this.subIndex = value;
            }
        }

        public MeasureSubItemEventArgs( Graphics g, int index, int subIndex ) : base(g, index)
        {
            this.subIndex = subIndex;
        }

        public MeasureSubItemEventArgs( Graphics g, int index, int subIndex, int itemHeight ) : base(g, index, itemHeight)
        {
            this.subIndex = subIndex;
        }
    }
}
