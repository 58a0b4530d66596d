/*
 * Drives frmLogin the way the application starts it. The test creates a database from the
 * template, saves its connection and default user to the registry, and then submits the form three
 * times: with a wrong password, with the right password while a dongle is required, and with the
 * right password and no dongle. Util.xCurUser_ reset to -1 is the sign that no login happened. The
 * finally block removes the registry key the test wrote.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Lib;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    public class LoginTests
    {
        /// <summary>
        /// The login as Loan.exe does it: a company database made from the template, its
        /// connection and default user saved as the setup wizard saves them, then frmLogin.
        /// </summary>
        [Fact]
        public void FrmLogin_DefaultUserLogsIn_WrongPasswordAndMissingDongleRefused()
        {
            // This credential uses an SQL login (Integrity false), unlike the master credential in
            // the Loan tests.
            Credential crd = new Credential { Server = "(local)", Integrity = false, SQLUID = "sa", SQLPWD = "sa" };
            string bak = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin", "Data", "Empty", "accBak.bak");
            // error starts non-null, so error.ToString() in the assertion message cannot throw
            // when CreateNewDb leaves it unchanged.
            Exception error = new Exception();
            Assert.True(DataTier.CreateNewDb("_LoginTest", Path.GetFullPath(bak), Path.GetTempPath(), crd.ConnectionString, "Loan", "1395", ref error), error.ToString());
            crd.Database = "_LoginTest$1395";
            Regedit.SaveRegistry(crd);
            Regedit.SaveDefault("مدير", "", false, crd);
            Login.ArgApp = crd.FullPath;
            Info.UseDongle = false;
            Util.xCurUser_ = -1;
            // The current date is cleared, so the last assertion proves that the successful login
            // set it.
            Components.CMP.xCurrentDate = "";
            try
            {
                using (frmLogin f = new frmLogin())
                using (Timer closeMessages = new Timer { Interval = 300 })
                {
                    f.Show();
                    Control password = f.Controls.Find("tbPassword", true)[0];
                    password.Text = "wrong";
                    // Every 300 ms any form other than the login form is closed, so a message box
                    // shown after a refused login does not block PerformClick.
                    closeMessages.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(m => m != f).ToList().ForEach(m => m.Close());
                    closeMessages.Start();
                    f.AcceptButton.PerformClick();
                    Assert.Equal(-1, Util.xCurUser_);
                    Assert.True(f.Visible);

                    // The right password: refused while the dongle is asked for (no key here).
                    password.Text = "123";
                    Info.UseDongle = true;
                    f.AcceptButton.PerformClick();
                    Assert.Equal(-1, Util.xCurUser_);

                    Info.UseDongle = false;
                    f.AcceptButton.PerformClick();
                    Assert.Equal(DialogResult.OK, f.DialogResult);
                    Assert.NotEqual(-1, Util.xCurUser_);
                    Assert.Equal("_LoginTest$1395", Login.CrdBase.Database);
                    Assert.Equal(Util.xCurDate, Components.CMP.xCurrentDate);
                }
            }
            finally
            {
                // The subkey is found by stripping the CurrentUser root name and one separator
                // from crd.FullPath. The false argument means a missing key throws nothing.
                Registry.CurrentUser.DeleteSubKeyTree(crd.FullPath.Substring(Registry.CurrentUser.Name.Length + 1), false);
            }
        }
    }
}
