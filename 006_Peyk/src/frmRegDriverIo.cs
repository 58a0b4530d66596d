using System;
using System.Drawing;
using System.Windows.Forms;
using Lib;

namespace Peyk
{
    /// <summary>
    /// A driver's check-in (F2 on the order form): the driver is picked from the order form's
    /// driver list (or typed by his code); xDriver is "" when the dialog closes without one.
    /// </summary>
    public class frmRegDriverIo : frmBaseDialog
    {
        readonly ComboBox cmbDriver;

        public object xDriver { get; private set; } = "";

        public frmRegDriverIo(BindingSource drivers)
        {
            Text = "ورود راننده";
            Name = Tag as string ?? "frmRegDriverIo";
            RightToLeft = RightToLeft.Yes;
            ClientSize = new Size(320, 90);
            cmbDriver = new ComboBox { Location = new Point(10, 12), Width = 300, DropDownStyle = ComboBoxStyle.DropDown };
            cmbDriver.DataSource = new BindingSource(drivers.DataSource, drivers.DataMember);
            cmbDriver.DisplayMember = "xName";
            cmbDriver.ValueMember = "Id";
            cmbDriver.SelectedIndex = -1;
            Controls.Add(cmbDriver);
            btnOk.Location = new Point(ClientSize.Width - 176, ClientSize.Height - 34);
            btnCancel.Location = new Point(ClientSize.Width - 90, ClientSize.Height - 34);
            btnOk.Click += (s, e) => xDriver = cmbDriver.SelectedValue ?? cmbDriver.Text.Trim();
        }
    }
}
