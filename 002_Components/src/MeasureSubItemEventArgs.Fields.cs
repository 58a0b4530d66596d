/*
 * Event data for measuring a sub-item, with a Graphics, an index and a size in public writable
 * fields, plus its handler delegate.
 */
using System;
using System.Drawing;

namespace Components
{
    public partial class MeasureSubItemEventArgs
    {
        public Graphics DrawingObject;
        public uint Index;
        public uint Size;
    }

    public delegate void MeasureSubItemEventHandler(object sender, MeasureSubItemEventArgs e);
}
