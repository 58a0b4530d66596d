/*
 * Loads the form with the program version, a Persian-calendar update date, a default destination
 * SQL instance and option choices taken from registry checks, and can start the update at once
 * when auto-update applies. The helpers test the kernel file version and a SQL Server 2005
 * install, and set a checkbox on the UI thread.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;

namespace DatabaseSynchronizer
{
    public partial class frmMain : Form
    {
        private void HandleFormLoad(object sender, EventArgs e)
        {
            // If reading the version or date throws, the exception is swallowed and the title is
            // still built from whatever SetupLib already holds.
            try
            {
                SetupLib.DBVersion = FileVersionInfo.GetVersionInfo(Application.StartupPath + @"\" + Lib.ExeFileName).FileVersion;
                DateTime date = DateTime.Now;
                PersianCalendar pc = new PersianCalendar();
                // Month and day are not zero-padded, so single-digit values appear as one
                // character.
                SetupLib.DBUpdateDate = pc.GetYear(date) + @"/" + pc.GetMonth(date) + @"/" + pc.GetDayOfMonth(date);
            }
            catch
            {
            }
            this.Text = @"Backup and Sync " + Lib.CurrentProgramName + @". Version " + SetupLib.DBVersion + @" " + @"";

            sourcePath = LocateStagingExplorerDirOfMaster();

            var installCurEngine = LocateInstalledSQlEngineInRegisty();
            // With no engine found in the registry, the default becomes this machine's SQLExpress
            // instance.
            comboBoxDestination.Text = installCurEngine == "" ? (Environment.MachineName + @"\SQLExpress") : installCurEngine;
            radioHasSavedPath.Checked = (installCurEngine != "");
            radioFirstOption.Checked = !CheckToInstallNewSQlEngine();
            bool b = !CheckToInstallSQlEngineBestDeployInSetupFolder();
            if (b) radioSecondOption.Checked = true;
            else radioThirdOption.Checked = true;
            textBoxDatabaseName.Text = LanUsernameThatInstallOnThisPc();
            textBoxServerName.Text = LanPasswordThatInstallOnThisPc();
            // TryForAutoSetup runs only when Lib.IsAutoUpdate is true, and PerformClick runs the
            // update button's click handler directly.
            b = Lib.IsAutoUpdate && TryForAutoSetup(installCurEngine);
            if (b) updateButton.PerformClick();
        }

        private void GoToPreviousTab(object sender, EventArgs e)
        {
            mainTabControl.SelectedIndex--;
        }

        private bool IsSystemDllNewEnough()
        {
            String ntPath = Environment.GetFolderPath(Environment.SpecialFolder.System) + @"\ntoskrnl.exe";
            FileVersionInfo fv = FileVersionInfo.GetVersionInfo(ntPath);
            // True for version 3.1 or higher: 3.0 gives false, 3.1 and 4.0 give true.
            return (fv.FileMajorPart > 3 || (fv.FileMajorPart == 3 && fv.FileMinorPart >= 1));
        }

        private bool HasRequiredSoftware()
        {
            RegistryKey regKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Microsoft SQL Server");
            if (regKey == null) return false;
            String[] subKeys = regKey.GetSubKeyNames();
            // The key must have a subkey named 90, that subkey must have its own 90 subkey, and
            // the installed-software list must name SQL Server 2005.
            if (!Lib.Contains(subKeys, @"90")) return false;
            regKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Microsoft SQL Server\90");
            if (regKey == null) return false;
            subKeys = regKey.GetSubKeyNames();
            if (!Lib.Contains(subKeys, @"90")) return false;
            var Softwares = SetupLib.GetInstalledSoftwares(@"SQL Server 20");
            return Softwares.Contains("Microsoft SQL Server 2005");
        }

        private void SetCheckBoxChecked(CheckBox x2)
        {
            // From a worker thread, Invoke reruns this method on the UI thread and waits for it to
            // finish.
            if (InvokeRequired) Invoke(new SetCheckBoxCheckedDelegate(SetCheckBoxChecked), new object[] { x2 });
            else
                x2.Checked = true;
        }
    }
}
