using System.Collections.Generic;
using System.Windows.Forms;

namespace Lib
{
    /// <summary>
    /// Makes a grid form from columns and a FormParam: a subclass's Show() fills GUIColumns and
    /// fp (and may hook frm's navigator and grid); ShowDialog builds frm from them and shows it.
    /// </summary>
    public class AutoForm
    {
        public List<GUIColumn> GUIColumns = new List<GUIColumn>();
        public FormParam fp;
        /// <summary>The form made (exists from the start, built by ShowDialog).</summary>
        public frmAuto frm = new frmAuto();
        public frmBase.OpenState xState;

        /// <summary>Sets GUIColumns and fp.</summary>
        protected virtual void Show()
        {
        }

        public DialogResult ShowDialog()
        {
            Show();
            frm.xOpenState = xState;
            frm.Build(fp);
            return frm.ShowDialog();
        }
    }
}
