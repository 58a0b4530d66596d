/*
 * Lets the user choose a report layout file whose name starts with a kind prefix, a printer, a
 * copy count, and preview or direct printing. The constructor fills both lists and lays out the
 * controls. The read-only properties read those controls back, so the caller reads them after
 * ShowDialog returns and before the dialog is disposed. The OK button closes the dialog only when
 * a report is chosen. The owner is taken from OwnerForm when the form loads.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Lib;

namespace AccountingGold
{
    /// <summary>
    /// The print dialog of a kind of report (e.g. "SalaryFish", the payslip): the report file
    /// (Reports\&lt;kind&gt;*.frx), the printer, the number of copies and whether to print at once or
    /// preview. The caller loads xReportPath (under Util.FReportPath) and prints or shows it.
    /// </summary>
    public class frmPayIOPrintDialog : Form
    {
        /// <summary>The form the dialog prints for (its owner).</summary>
        public Form OwnerForm { get; set; }
        /// <summary>The navigator of the rows printed.</summary>
        public obneniaNavigator frmnvgtr { get; set; }

        readonly ComboBox cmxReport = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 260 };
        readonly ComboBox cmxPrinter = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 260 };
        readonly NumericUpDown nudCopy = new NumericUpDown { Minimum = 1, Maximum = 99, Value = 1, Width = 60 };
        readonly RadioButton rbPreview = new RadioButton { Text = "پيش نمايش", Checked = true, AutoSize = true };
        readonly RadioButton rbDirect = new RadioButton { Text = "چاپ مستقيم", AutoSize = true };

        public frmPayIOPrintDialog(string xKind = "SalaryFish")
        {
            Text = "چاپ";
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(400, 200);
            // A missing folder leaves the list empty. The pattern is the kind followed by
            // anything, so "SalaryFish" matches both "SalaryFish.frx" and "SalaryFish2.frx". Only
            // file names are kept, sorted, which is why xReportPath is relative to
            // Util.FReportPath.
            if (Directory.Exists(Util.FReportPath))
                cmxReport.Items.AddRange(Directory.GetFiles(Util.FReportPath, xKind + "*.frx").Select(Path.GetFileName).OrderBy(x => x).ToArray());
            // With no files nothing is selected, so xReportPath is "" and the OK handler refuses
            // to close.
            if (cmxReport.Items.Count > 0)
                cmxReport.SelectedIndex = 0;
            foreach (string p in PrinterSettings.InstalledPrinters)
                cmxPrinter.Items.Add(p);
            // A fresh PrinterSettings carries the system default printer's name. It is preselected
            // when installed; otherwise the first printer is used, and with no printers nothing is
            // selected and SelectedPrinter is "".
            string printer = new PrinterSettings().PrinterName;
            if (cmxPrinter.Items.Contains(printer))
                cmxPrinter.SelectedItem = printer;
            else if (cmxPrinter.Items.Count > 0)
                cmxPrinter.SelectedIndex = 0;
            // Labels go in column 0 and fields in column 1. Row 3 puts both radio buttons in one
            // FlowLayoutPanel, which makes them one exclusive group.
            TableLayoutPanel t = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(8) };
            t.Controls.Add(new Label { Text = "گزارش", AutoSize = true }, 0, 0);
            t.Controls.Add(cmxReport, 1, 0);
            t.Controls.Add(new Label { Text = "چاپگر", AutoSize = true }, 0, 1);
            t.Controls.Add(cmxPrinter, 1, 1);
            t.Controls.Add(new Label { Text = "تعداد نسخه", AutoSize = true }, 0, 2);
            t.Controls.Add(nudCopy, 1, 2);
            FlowLayoutPanel kind = new FlowLayoutPanel { AutoSize = true };
            kind.Controls.Add(rbPreview);
            kind.Controls.Add(rbDirect);
            t.Controls.Add(kind, 1, 3);
            // The buttons panel is added after the table, so it docks to the bottom first and the
            // Fill table takes the remaining space.
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34 };
            Button ok = new Button { Text = "تاييد" };
            // Cancel closes the dialog by its own DialogResult. OK has none, so btnOk_Click
            // decides whether to close.
            Button cancel = new Button { Text = "انصراف", DialogResult = DialogResult.Cancel };
            ok.Click += btnOk_Click;
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);
            // Enter runs the same OK handler, with its check, and Escape cancels.
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.Add(t);
            Controls.Add(buttons);
        }

        /// <summary>The number of copies (at least 1 in the dialog).</summary>
        public int CopyCount
        {
            get { return (int)nudCopy.Value; }
            // Clamps the value into 1..99 before assigning, because NumericUpDown throws outside
            // its range; for example, 0 becomes 1 and 150 becomes 99.
            set { nudCopy.Value = Math.Max(nudCopy.Minimum, Math.Min(nudCopy.Maximum, value)); }
        }

        /// <summary>The printer chosen ("" for the default).</summary>
        public string SelectedPrinter
        {
            get { return cmxPrinter.SelectedItem as string ?? ""; }
        }

        /// <summary>The report file chosen, relative to Util.FReportPath.</summary>
        public string xReportPath
        {
            get { return cmxReport.SelectedItem as string ?? ""; }
        }

        public PrintKind PrintViewKind
        {
            // Preview is the default, because rbPreview starts checked.
            get { return rbDirect.Checked ? PrintKind.Direct : PrintKind.Preview; }
        }

        protected override void OnLoad(EventArgs e)
        {
            // Owner is set only when none is set yet and never to the form itself, which WinForms
            // rejects. It is set before base.OnLoad so Load handlers already see it.
            if (OwnerForm != null && Owner == null && OwnerForm != this)
                Owner = OwnerForm;
            base.OnLoad(e);
        }

        void btnOk_Click(object sender, EventArgs e)
        {
            // With no report, the dialog alarms and stays open. Setting DialogResult ends the
            // modal loop with OK.
            if (xReportPath == "")
            {
                MsgLib.Alarm("گزارشي براي چاپ يافت نشد.");
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
