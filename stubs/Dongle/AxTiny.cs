// Stand-in for the "Tiny" hardware-key (dongle) ActiveX control that Lib.frmLogin holds as
// axTiny1 (not the real control): a device, so a plain invisible control that never finds a key.
using System.ComponentModel;
using System.Windows.Forms;

namespace AxTINYLib
{
    public class AxTiny : Control, ISupportInitialize
    {
        public AxTiny()
        {
            Visible = false;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// Number of keys attached to this computer: none, there is no device here.
        /// </summary>
        public int FindKeys()
        {
            return 0;
        }
    }
}
