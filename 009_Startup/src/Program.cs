using System;
using System.Windows.Forms;
using Microsoft.Win32;
using Lib;

namespace Startup
{
    static class Program
    {
        /// <summary>
        /// The setup wizard of the main program (Loan.exe): it prepares the company database and
        /// then starts Info.ExecFileName.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Info.CurrentProgram = Info.Programs.Loan;
            Info.ExecFileName = "Loan";
            // The installer's flag, cleared by Regedit.DelIsNewInstallVal when the wizard finishes.
            Application.Run(new frmStart(Registry.CurrentUser.OpenSubKey(@"Software\Lib")?.GetValue("IsNewInstall") != null));
        }
    }
}

// frmStart.cs imports this namespace of Lib's and uses nothing from it.
namespace Lib.Globalization { }
