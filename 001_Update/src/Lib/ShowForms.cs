using System;
using System.Drawing;
using System.Windows.Forms;

namespace Lib
{
    /// <summary>
    /// Opening forms. (Only the wait window here; the rest of ShowForms belongs to Lib's forms
    /// framework.)
    /// </summary>
    public static partial class ShowForms
    {
        /// <summary>
        /// Runs Work to its end on the calling (UI) thread behind a small window that shows Caption;
        /// the window closes when Work returns or throws.
        /// </summary>
        public static void ShowFrmLoading(Action Work, object Owner, string Caption)
        {
            using (Form f = new Form { FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.CenterScreen, Size = new Size(320, 60), ShowInTaskbar = false, TopMost = true })
            {
                f.Controls.Add(new Label { Text = Caption, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, RightToLeft = RightToLeft.Yes, BorderStyle = BorderStyle.FixedSingle });
                f.Show();
                Application.DoEvents();
                Work();
            }
        }
    }
}
