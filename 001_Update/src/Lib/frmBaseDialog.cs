using System.Drawing;
using System.Windows.Forms;

namespace Lib
{
    /// <summary>
    /// A frmBase dialog with OK and Cancel buttons at the bottom (they close the form with
    /// their DialogResult unless the form handles their Click itself).
    /// </summary>
    public class frmBaseDialog : frmBase
    {
        protected Button btnOk;
        protected Button btnCancel;

        public frmBaseDialog()
        {
            btnOk = new Button { Text = "تاييد", Size = new Size(80, 26), Anchor = AnchorStyles.Bottom | AnchorStyles.Right, DialogResult = DialogResult.OK };
            btnCancel = new Button { Text = "انصراف", Size = new Size(80, 26), Anchor = AnchorStyles.Bottom | AnchorStyles.Right, DialogResult = DialogResult.Cancel };
            btnOk.Location = new Point(ClientSize.Width - 176, ClientSize.Height - 34);
            btnCancel.Location = new Point(ClientSize.Width - 90, ClientSize.Height - 34);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
