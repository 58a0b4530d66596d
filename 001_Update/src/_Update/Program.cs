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
            if (args.Length > 0)
                Info.CurrentProgram = (Info.Programs)Enum.Parse(typeof(Info.Programs), args[0].ToString());
            else
            {
                // The search uses the working directory, not the folder of this executable, so
                // launching from elsewhere changes which product is detected.
                List<string> executable = Directory.GetFiles(Environment.CurrentDirectory, "*.exe").ToList();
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
            System.Windows.Forms.Application.Run(new OnlineUpdate());
        }
    }
}
