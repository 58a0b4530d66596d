using System;
using System.Windows.Forms;

namespace Loan
{
    /// <summary>
    /// The main window: one menu per part (Loan, Peyk, Product, Salary), an item per form.
    /// </summary>
    public class frmMain : Form
    {
        public frmMain()
        {
            MenuStrip menu = new MenuStrip();
            menu.Items.Add(Part("وام"));
            menu.Items.Add(Part("پيك"));
            menu.Items.Add(Part("كالا"));
            menu.Items.Add(Part("حقوق و دستمزد",
                Item("ساعت كاركرد", () => new Salary.frmDuty()),
                Item("فهرست كاركرد اشخاص", () => new Salary.frmDutyList()),
                Item("آمار كاركرد اشخاص", () => new Salary.frmDutyListStatistics()),
                Item("انتخاب ماه جاري", () => new Salary.frmCurrentMonth()),
                Item("درج كاركرد ماهانه", () => new Salary.frmSalary())));
            Controls.Add(menu);
            MainMenuStrip = menu;
            RightToLeft = RightToLeft.Yes;
            WindowState = FormWindowState.Maximized;
            Text = Lib.Info.ApplicationName + " - " + Lib.Login.CrdBase.CompanyName;
        }

        static ToolStripMenuItem Part(string text, params ToolStripMenuItem[] items)
        {
            ToolStripMenuItem part = new ToolStripMenuItem(text);
            part.DropDownItems.AddRange(items);
            return part;
        }

        /// <summary>
        /// An item that opens a new form of make.
        /// </summary>
        ToolStripMenuItem Item(string text, Func<Form> make)
        {
            return new ToolStripMenuItem(text, null, (s, e) => make().Show(this));
        }
    }
}
