/*
 * Adds a person as two rows. The first insert creates a tCode row; its identity becomes the key of
 * the tPerson row that holds the name, phone, address, _Kind and xNature. The constructor lays out
 * three labelled text boxes, places the inherited OK and Cancel buttons, and runs Save when OK is
 * clicked. Callers set _Kind and xNature before showing the form and read x_Person afterwards.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Lib;

namespace Accounting
{
    /// <summary>
    /// A new person of a kind (_Kind, Peyk's person kinds) and nature (xNature): name, phone and
    /// address saved to tPerson (with its accounting code in tCode); x_Person is the saved person's code (0 when none was saved).
    /// </summary>
    public class frmPerson : frmBaseDialog
    {
        readonly TextBox tbName = new TextBox(), tbTel = new TextBox(), tbAddress = new TextBox();

        /// <summary>
        /// Both values are written as they are; a caller that never sets them stores 0.
        /// </summary>
        public int xNature { get; set; }
        public int _Kind { get; set; }
        public int x_Person { get; private set; }

        public frmPerson()
        {
            Name = "frmPerson";
            Text = "اشخاص";
            RightToLeft = RightToLeft.Yes;
            ClientSize = new Size(360, 150);
            string[] captions = { "نام", "تلفن", "آدرس" };
            TextBox[] boxes = { tbName, tbTel, tbAddress };
            for (int i = 0; i < boxes.Length; i++)
            {
                Controls.Add(new Label { Text = captions[i], Location = new Point(290, 12 + i * 32), Width = 60 });
                boxes[i].Location = new Point(10, 10 + i * 32);
                boxes[i].Width = 270;
                Controls.Add(boxes[i]);
            }
            // The buttons are placed from the bottom-right corner. With the 360 by 150 client
            // area, OK starts at (184, 116) and Cancel at (270, 116).
            btnOk.Location = new Point(ClientSize.Width - 176, ClientSize.Height - 34);
            btnCancel.Location = new Point(ClientSize.Width - 90, ClientSize.Height - 34);
            btnOk.Click += (s, e) => Save();
        }

        void Save()
        {
            // A blank name returns before any insert, so x_Person is left unchanged.
            if (tbName.Text.Trim() == "")
                return;
            using (var cn = new SqlConnection(Datum.Organ.GetConnectionStr()))
            using (var code = new SqlCommand("insert into dbo.tCode(xCode, xCode_Name, xLevel_, xIsPerson) values (@xCode, @xName, 3, 1); select SCOPE_IDENTITY()", cn))
            using (var cmd = new SqlCommand("insert into dbo.tPerson(x_, xPerson_Name, xTel, xAddress, xKind, xNature) values (@x_, @xName, @xTel, @xAddress, @xKind, @xNature)", cn))
            {
                // A person is an accounting code (level 3) of its own.
                code.Parameters.AddWithValue("@xCode", "P" + DateTime.Now.Ticks);
                code.Parameters.AddWithValue("@xName", tbName.Text.Trim());
                cn.Open();
                // SCOPE_IDENTITY returns the identity of the tCode row just inserted on this
                // connection, converted here to int. That value is reused as tPerson.x_, so both
                // rows share one key.
                int x_ = Convert.ToInt32(code.ExecuteScalar());
                cmd.Parameters.AddWithValue("@x_", x_);
                cmd.Parameters.AddWithValue("@xName", tbName.Text.Trim());
                cmd.Parameters.AddWithValue("@xTel", tbTel.Text.Trim());
                cmd.Parameters.AddWithValue("@xAddress", tbAddress.Text.Trim());
                cmd.Parameters.AddWithValue("@xKind", _Kind);
                cmd.Parameters.AddWithValue("@xNature", xNature);
                cmd.ExecuteNonQuery();
                // This is set last, so an exception from either insert leaves x_Person at its
                // previous value.
                x_Person = x_;
            }
        }
    }
}
