using System;
using Lib;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace _Update
{
    /// <summary>
    /// Startup class.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length > 0 && args[0] != "OnlineUpdateMgr")
                Info.CurrentProgram = (Info.Programs)Enum.Parse(typeof(Info.Programs), args[0].ToString());
            else
            {
                // The search uses the folder of this executable, where the product's files are.
                List<string> executable = Directory.GetFiles(System.Windows.Forms.Application.StartupPath, "*.exe").ToList();
                // The order matters. Avid wins over Simazar, and "SimazarEN.exe" does not end with
                // "Simazar.exe", so the two Gold checks cannot mistake one for the other.
                if (executable.Any(x => x.EndsWith("Avid.exe")))
                    Info.CurrentProgram = Info.Programs.AccountingPro;
                else if (executable.Any(x => x.EndsWith("Simazar.exe")))
                    Info.CurrentProgram = Info.Programs.AccountingGold;
                else if (executable.Any(x => x.EndsWith("SimazarEN.exe")))
                    Info.CurrentProgram = Info.Programs.AccountingGoldEN;
                else
                    Info.CurrentProgram = Info.Programs.Accounting;
            }
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
            // "Update.exe [Program] OnlineUpdateMgr" opens the publisher's form instead of the updater.
            System.Windows.Forms.Application.Run(args.Contains("OnlineUpdateMgr") ? (System.Windows.Forms.Form)new OnlineUpdateMgr() : new OnlineUpdate());
        }
    }
}
