/*
 * Lets the user pick a saved connection, a user of that database and a password, then passes them
 * to Login.LogIn. Load fills cmxConnection from Regedit.LoadCredentials and sets its index, which
 * raises SelectedIndexChanged. That handler loads the user list for the chosen credential and
 * prefills the default user and password from Regedit.LoadDefault. OK checks the choices, checks
 * the hardware key when Info.UseDongle is set, and closes with DialogResult.OK only after LogIn
 * returns true.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Lib
{
    /// <summary>
    /// The login: a saved connection (Regedit), a user of its company database and the password.
    /// On success the session is set (Login.CrdBase, Util, Registery) and the form closes with OK.
    /// </summary>
    public partial class frmLogin : Form
    {
        /// <summary>
        /// Index-aligned with cmxConnection.Items: item i was built from crds[i], so every handler
        /// indexes crds by SelectedIndex.
        /// </summary>
        List<Credential> crds;

        public frmLogin()
        {
            InitializeComponent();
        }

        private void frmLogin_Load(object sender, EventArgs e)
        {
            crds = Regedit.LoadCredentials();
            // With no saved credential the form closes before any item is added, so the selection
            // handler never runs and the caller gets no OK result.
            if (crds.Count == 0)
            {
                MsgLib.Alarm("هيچ اتصالي به بانك اطلاعاتي ذخيره نشده است. ابتدا با برنامه راه‌اندازي، بانك اطلاعاتي را بسازيد يا انتخاب كنيد.");
                Close();
                return;
            }
            int sel = 0;
            for (int i = 0; i < crds.Count; i++)
            {
                // Example: CompanyName "X" and Database "Db1" show as "X (Db1)"; an empty
                // CompanyName shows just "Db1".
                cmxConnection.Items.Add(crds[i].CompanyName != "" ? crds[i].CompanyName + " (" + crds[i].Database + ")" : crds[i].Database);
                // The stored path is matched against Login.ArgApp ignoring case; if several match,
                // the last one wins, and with no match the first connection is chosen.
                if (string.Equals(crds[i].FullPath, Login.ArgApp, StringComparison.OrdinalIgnoreCase))
                    sel = i;
            }
            // Setting the index raises SelectedIndexChanged, which loads the users for this
            // connection.
            cmxConnection.SelectedIndex = sel;
        }

        /// <summary>
        /// The users of the chosen company database (dbo.SecUser_Combo), its default user chosen.
        /// </summary>
        private void cmxConnection_SelectedIndexChanged(object sender, EventArgs e)
        {
            Credential crd = crds[cmxConnection.SelectedIndex];
            DataTable dt = new DataTable();
            try
            {
                using (SqlDataAdapter da = new SqlDataAdapter("dbo.SecUser_Combo", crd.ConnectionString))
                {
                    da.SelectCommand.CommandType = CommandType.StoredProcedure;
                    da.SelectCommand.Parameters.AddWithValue("@xWithAll", 0);
                    da.Fill(dt);
                }
            }
            catch (SqlException ex)
            {
                // On failure dt stays empty, so the user list is cleared and the default user
                // cannot be found.
                MsgLib.Alarm("اتصال به بانك اطلاعاتي برقرار نشد.\n" + ex.Message);
            }
            // Unbinding first lets DisplayMember and ValueMember be set without being checked
            // against the previous table.
            cmxUser.DataSource = null;
            cmxUser.DisplayMember = "xUserName";
            cmxUser.ValueMember = "x_";
            cmxUser.DataSource = dt;
            string user, password;
            Regedit.LoadDefault(crd, out user, out password);
            // FindStringExact gives -1 when the saved user is not in the list, which leaves no
            // user selected and makes OK refuse until one is picked.
            cmxUser.SelectedIndex = Math.Max(-1, cmxUser.FindStringExact(user));
            tbPassword.Text = password;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (cmxConnection.SelectedIndex < 0 || cmxUser.SelectedIndex < 0 || cmxUser.Text == "")
            {
                MsgLib.Alarm("كاربر را انتخاب كنيد.");
                return;
            }
            // The result of FindKeys is kept in Info.HadDongle; 0 means no key was found and the
            // login stops here.
            if (Info.UseDongle)
            {
                Info.HadDongle = axTiny1.FindKeys();
                if (Info.HadDongle == 0)
                {
                    MsgLib.Alarm("قفل سخت‌افزاري برنامه پيدا نشد.");
                    return;
                }
            }
            bool ok;
            try
            {
                ok = Login.LogIn(crds[cmxConnection.SelectedIndex], cmxUser.Text, tbPassword.Text);
            }
            catch (SqlException ex)
            {
                MsgLib.Alarm("اتصال به بانك اطلاعاتي برقرار نشد.\n" + ex.Message);
                return;
            }
            // A false result is taken as a wrong password; selecting the text lets the next typing
            // replace it.
            if (!ok)
            {
                MsgLib.Alarm("رمز عبور نادرست است.");
                tbPassword.Focus();
                tbPassword.SelectAll();
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
