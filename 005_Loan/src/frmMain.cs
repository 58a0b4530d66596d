/*
 * Builds the main window's menu bar from four groups, each a Part holding items that create a form
 * when clicked. Item makes a fresh form on every click and shows it modeless with the main window
 * as owner, so several copies can be open at once. The few items built directly with ShowDialog
 * open modal instead. The title joins Info.ApplicationName and the company name from
 * Login.CrdBase.
 */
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
            menu.Items.Add(Part("وام",
                Item("سرفصل جزء", () => new frmCode3()),
                Item("دريافت اقساط", () => new frmLoanReturn()),
                Item("اقساط مانده", () => new frmLoanRemain()),
                Item("درج واريز بانكي", () => new frmImportBankPayament())));
            menu.Items.Add(Part("پيك",
                Item("سفارش", () => new Peyk.frmOrder()),
                Item("رانندگان", () => new Peyk.frmDriver()),
                Item("سهام", () => new Peyk.frmShare()),
                new ToolStripMenuItem("مسيرها", null, (s, e) => new Peyk.frmPath().ShowDialog()),
                Item("استفاده رانندگان", () => new Peyk.frmDriverIo()),
                Item("آمار خدمات", () => new Peyk.frmServiceStatistics()),
                new ToolStripMenuItem("پشتيبان گيري و بازيابي", null, (s, e) => new Peyk.frmBackUpRestoreModal().ShowDialog(this))));
            menu.Items.Add(Part("كالا",
                Item("فرمول تولید", () => new Product.frmProduct(Product.frmProduct.ProductKind.Product, -1)),
                Item("فرمول کالاهای ترکیبی", () => new Product.frmProduct(Product.frmProduct.ProductKind.MergedMatter, -1)),
                Item("فاکتور تولید", () => new Product.frmProductFactor())));
            menu.Items.Add(Part("حقوق و دستمزد",
                Item("ساعت كاركرد", () => new Salary.frmDuty()),
                Item("فهرست كاركرد اشخاص", () => new Salary.frmDutyList()),
                Item("آمار كاركرد اشخاص", () => new Salary.frmDutyListStatistics()),
                new ToolStripMenuItem("انتخاب ماه جاري", null, (s, e) => new Salary.frmCurrentMonth().ShowDialog(this)),
                Item("درج كاركرد ماهانه", () => new Salary.frmSalary()),
                Item("محاسبه حقوق پرسنل", () => new Salary.frmSalaryCredit())));
            // The menu is added to Controls so it appears on the form, and is also set as
            // MainMenuStrip, the form's main menu for its menu keys.
            Controls.Add(menu);
            MainMenuStrip = menu;
            RightToLeft = RightToLeft.Yes;
            WindowState = FormWindowState.Maximized;
            Text = Lib.Info.ApplicationName + " - " + Lib.Login.CrdBase.CompanyName;
        }

        /// <summary>
        /// The items are added in the order given, which is the order they appear in the drop-down.
        /// </summary>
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
            // The lambda calls make on every click, so no form instance is shared between clicks.
            // Show(this) makes the main window the owner, so the form stays above it and closes
            // with it.
            return new ToolStripMenuItem(text, null, (s, e) => make().Show(this));
        }
    }
}
