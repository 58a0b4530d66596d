using System.Windows.Forms;

namespace Lib
{
    /// <summary>
    /// A frmBase shown as a fixed modal dialog.
    /// </summary>
    public class frmBaseModal : frmBase
    {
        public frmBaseModal()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
