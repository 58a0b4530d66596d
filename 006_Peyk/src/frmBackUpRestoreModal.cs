/*
 * A modal form built on Lib.frmBaseModal; its constructor only builds the designer-made controls.
 */
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Peyk
{
    public partial class frmBackUpRestoreModal : Lib.frmBaseModal
    {
        public frmBackUpRestoreModal()
        {
            InitializeComponent();
        }
    }
}
