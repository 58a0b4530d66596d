/*
 * Starts the application. It reads the optional command-line arguments, then sets the shared
 * Lib.Info values: program name, default database, data file paths, single-station mode, no dongle
 * and a record limit of 10. It then shows the login dialog as a modal window. The main form opens
 * only if a user is set after that dialog closes. All of these settings are assigned before the
 * login form is created.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using Microsoft.Win32;
using System.Reflection;
using Lib;
namespace Loan
{
    static class Program
    {
        /// <summary>
        /// نقطه‌ی شروع برنامه
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // The first argument, when present, is passed on through Login.ArgApp.
            if (args.Length > 0)
            {
                Login.ArgApp = args[0];
            }
            // The second argument must be exactly "Backup" after trimming, and the match is
            // case-sensitive. It switches the edition mode to Test.
            if (args.Length > 1)
                if (args[1].Trim() == "Backup")
                {
                    Lib.Info.DongleEdition = Lib.Info.EditionMode.Test;
                }


            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            string ApplicationCaption = "" + "Loan" + "";
            Lib.Info.ApplicationName4Dongle = ApplicationCaption;
            Info.ApplicationName = ApplicationCaption;
            Lib.Info.DongleVersion = "01.00";
            Lib.Info.IsSingleStation = true;
            Lib.Info.UseDongle = false;
            Lib.Info.MaxRecordLimit = 10;
            Lib.Info.AutoAttach = false;
            Lib.Info.CurrentProgram = Info.Programs.Loan;
            Lib.Info.DefaultDatabaseName = "_FamilyLoan";
            // The database files are expected in a data folder next to the executable.
            Lib.Info.MDFFilePath = Application.StartupPath + @"\data\FamilyLoan_Data.MDF";
            Lib.Info.LDFFilePath = Application.StartupPath + @"\data\FamilyLoan_Log.LDF";
            Login.SetCpuId();
            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.FileName = Application.StartupPath + @"\RegDongle.bat";
            startInfo.WindowStyle = ProcessWindowStyle.Hidden;



            string AssV = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            frmLogin f = new frmLogin();
            f.ShowDialog();
            f.axTiny1.EndInit();
            // A current user of -1 after the dialog closes means no one signed in. The program
            // then ends without opening the main form.
            if (Util.xCurUser_ == -1)
            {
                Application.Exit();
                return;
            }
            // The keyboard input language is switched to Persian (fa-IR) before the main form
            // starts.
            InputLanguage.CurrentInputLanguage = InputLanguage.FromCulture(new System.Globalization.CultureInfo("fa-IR"));
            Application.Run(new frmMain());
        }


    }
}
