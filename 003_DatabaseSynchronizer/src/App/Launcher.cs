/*
 * Starts the application: it picks the product to work on from the first command-line argument and
 * sets the auto-update mode. It then terminates running instances of the product and related
 * helper processes, loads the product list and shows the main form. RegistryFlag reads and writes
 * a boolean under a per-product HKLM key and picks one of two key roots by whether the OS is
 * 64-bit.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace App {
    static class Launcher {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // args[0] must exactly match a Programs member name, or Enum.Parse throws and startup
            // stops; any argument at all also switches auto-update on.
            if (args.Length > 0)
            {
                DatabaseSynchronizer.Lib.CurrentProgram = (DatabaseSynchronizer.Lib.Programs)Enum.Parse(typeof(DatabaseSynchronizer.Lib.Programs), args[0].ToString());
                DatabaseSynchronizer.Lib.IsAutoUpdate = true;
            }
            else
            {
                DatabaseSynchronizer.Lib.CurrentProgram = DatabaseSynchronizer.Lib.Programs.AccountingPro;
            }
            bool refresh = false;
            // A second argument overrides auto-update: "true" or "false" in any case is parsed,
            // and any other text gives false; for example "AccountingPro false" leaves
            // IsAutoUpdate false.
            if (args.Length > 1)
                DatabaseSynchronizer.Lib.IsAutoUpdate = bool.TryParse(args[1].ToString(), out refresh) ? refresh : false;

            // Reading MainModule throws for processes this one cannot inspect, such as system
            // processes or processes of another bitness; the outer catch skips them.
            foreach (System.Diagnostics.Process process in System.Diagnostics.Process.GetProcesses())
            {
                try
                {
                    // Both sides are upper-cased so the match ignores path casing.
                    if (process.MainModule.FileName.ToUpper().EndsWith("AccountingPro.exe".ToUpper()))
                    {
                        process.Kill();
                        continue;
                    }
                    else if (process.ProcessName.ToUpper() == StringTable.GetString(372471) ||
                       process.ProcessName.ToUpper() == StringTable.GetString(372482) ||
                       process.MainModule.FileName.ToUpper().EndsWith(DatabaseSynchronizer.Lib.ExeFileName))
                    {
                        // A failed Kill, for example from access denied or a process that already
                        // exited, is ignored so the loop goes on to the rest.
                        try
                        {
                            process.Kill();
                        }
                        catch
                        {

                        }
                    }
                }
                catch { }
            }

            // A second pass over a fresh process list stops the two updater processes by name
            // only, without touching MainModule.
            foreach (System.Diagnostics.Process process in System.Diagnostics.Process.GetProcesses())
            {
                try
                {
                    // A process that has exited since the list was taken throws on ProcessName.
                    if (process.ProcessName.ToUpper() == "BRIMEMEXUPDATER" || process.ProcessName.ToUpper() == "GARLAREXUPDATER")
                        process.Kill();
                }
                catch { }

            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The product list is loaded before the main form is constructed.
            DatabaseSynchronizer.frmMain.ReadTeltevelLibProducts();
            Application.Run(new DatabaseSynchronizer.frmMain(true));
        }
        public static bool RegistryFlag
        {
            get
            {
                // Despite its name, this holds the parsed registry flag; it stays false when the
                // stored text is not "true" or "false".
                bool os64Bit = false;
                // If the key or the value is missing, OpenSubKey or GetValue returns null and the
                // ToString call throws NullReferenceException.
                bool.TryParse(DatabaseSynchronizer.Lib.isCurrentOs64Bit() ?
                              Registry.LocalMachine.OpenSubKey(StringTable.GetString(9277) + DatabaseSynchronizer.Lib.CurrentProgram).GetValue(StringTable.GetString(9484)).ToString() :
                              Registry.LocalMachine.OpenSubKey(StringTable.GetString(9385) + DatabaseSynchronizer.Lib.CurrentProgram).GetValue(StringTable.GetString(9484)).ToString(), out os64Bit);


                return os64Bit;
            }
            set
            {
                // The key is opened writable, which under HKLM needs administrator rights; a bool
                // passed to SetValue is stored as its string form, "True" or "False".
                if (DatabaseSynchronizer.Lib.isCurrentOs64Bit())
                    Registry.LocalMachine.OpenSubKey(StringTable.GetString(9277) + DatabaseSynchronizer.Lib.CurrentProgram, true).SetValue(StringTable.GetString(9461), (object)value);
                else
                    Registry.LocalMachine.OpenSubKey(StringTable.GetString(9385) + DatabaseSynchronizer.Lib.CurrentProgram, true).SetValue(StringTable.GetString(9461), (object)value);

            }
        }
    }
}
