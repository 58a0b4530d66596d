/*
 * Stores saved connections as one registry subkey each under the current user, named from the data
 * source and database. SaveRegistry and SaveDefault write to the same subkey, so the default login
 * sits beside the connection it belongs to. LoadCredential reads a subkey back from the full path
 * that PathOf builds, and LoadCredentials walks every subkey. All values are kept as strings.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;

namespace Lib
{
    /// <summary>
    /// The saved connections, their default login and the install flag, in the current user's
    /// registry (HKEY_CURRENT_USER\Software\Lib).
    /// </summary>
    public static class Regedit
    {
        const string Root = @"Software\Lib";
        const string Connections = Root + @"\Connections";

        static string KeyName(Credential crd)
        {
            // Traced: data source "srv\SQL" and database "Acc" give the key "srv!SQL|Acc". Two
            // credentials with the same pair share one key, and the later save overwrites the
            // earlier.
            return (crd.DataSource + "|" + crd.Database).Replace('\\', '!'); // not '/': Mono's registry nests keys at it
        }

        internal static string PathOf(Credential crd)
        {
            // This is the full path including the hive name (HKEY_CURRENT_USER\...), which is the
            // form LoadCredential expects.
            return Registry.CurrentUser.Name + "\\" + Connections + "\\" + KeyName(crd);
        }

        /// <summary>
        /// Saves crd under its FullPath.
        /// </summary>
        public static void SaveRegistry(Credential crd)
        {
            // CreateSubKey opens the key if it exists, so saving again overwrites each value in
            // place. Null fields are stored as "".
            using (RegistryKey k = Registry.CurrentUser.CreateSubKey(Connections + "\\" + KeyName(crd)))
            {
                k.SetValue("Server", crd.Server ?? "");
                k.SetValue("Instance", crd.Instance ?? "");
                k.SetValue("Port", crd.Port ?? "");
                // The flag is stored as "1" or "0"; LoadCredential treats only "1" as true.
                k.SetValue("Integrity", crd.Integrity ? "1" : "0");
                k.SetValue("SQLUID", crd.SQLUID ?? "");
                k.SetValue("SQLPWD", crd.SQLPWD ?? "");
                k.SetValue("Database", crd.Database ?? "");
                k.SetValue("FilePath", crd.FilePath ?? "");
                k.SetValue("CompanyName", crd.CompanyName ?? "");
                k.SetValue("CommonName", crd.CommonName ?? "");
                k.SetValue("Period", crd.Period ?? "");
                k.SetValue("DatabaseVersion", crd.DatabaseVersion ?? "");
                k.SetValue("DongleKindFarsi", crd.DongleKindFarsi ?? "");
                // The enum is stored by member name, and LoadCredential parses it back with
                // Enum.TryParse.
                k.SetValue("DongleKind", crd.DongleKind.ToString());
            }
        }

        /// <summary>
        /// Saves the login that the login form offers for crd.
        /// </summary>
        public static void SaveDefault(string User, string Password, bool AutoLogin, Credential crd)
        {
            using (RegistryKey k = Registry.CurrentUser.CreateSubKey(Connections + "\\" + KeyName(crd)))
            {
                k.SetValue("DefaultUser", User ?? "");
                k.SetValue("DefaultPassword", Password ?? "");
                k.SetValue("AutoLogin", AutoLogin ? "1" : "0");
            }
        }

        /// <summary>
        /// The default login saved for crd ("" when none).
        /// </summary>
        public static void LoadDefault(Credential crd, out string User, out string Password)
        {
            using (RegistryKey k = Registry.CurrentUser.OpenSubKey(Connections + "\\" + KeyName(crd)))
            {
                // If the connection key does not exist, both outputs are "" and nothing is
                // created.
                User = k == null ? "" : (string)k.GetValue("DefaultUser", "");
                Password = k == null ? "" : (string)k.GetValue("DefaultPassword", "");
            }
        }

        /// <summary>
        /// The connection saved under fullPath (a Credential.FullPath), null when there is none.
        /// </summary>
        public static Credential LoadCredential(string fullPath)
        {
            string prefix = Registry.CurrentUser.Name + "\\";
            // A null path, or one not under the current user's hive (compared ignoring case),
            // gives null.
            if (fullPath == null || !fullPath.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
                return null;
            // Removing the hive prefix leaves the subkey path relative to Registry.CurrentUser.
            using (RegistryKey k = Registry.CurrentUser.OpenSubKey(fullPath.Substring(prefix.Length)))
            {
                if (k == null)
                    return null;
                // Missing values read as "", so a partly written key still loads.
                Func<string, string> v = n => (string)k.GetValue(n, "");
                Credential crd = new Credential
                {
                    Server = v("Server"), Instance = v("Instance"), Port = v("Port"), Integrity = v("Integrity") == "1",
                    SQLUID = v("SQLUID"), SQLPWD = v("SQLPWD"), Database = v("Database"), FilePath = v("FilePath"),
                    CompanyName = v("CompanyName"), CommonName = v("CommonName"), Period = v("Period"),
                    DatabaseVersion = v("DatabaseVersion"), DongleKindFarsi = v("DongleKindFarsi")
                };
                Info.EditionMode m;
                // If the stored name does not parse, DongleKind keeps its default value.
                if (Enum.TryParse(v("DongleKind"), out m))
                    crd.DongleKind = m;
                return crd;
            }
        }

        /// <summary>
        /// Every saved connection.
        /// </summary>
        public static List<Credential> LoadCredentials()
        {
            List<Credential> list = new List<Credential>();
            using (RegistryKey k = Registry.CurrentUser.OpenSubKey(Connections))
                if (k != null)
                    foreach (string name in k.GetSubKeyNames())
                        list.Add(LoadCredential(Registry.CurrentUser.Name + "\\" + Connections + "\\" + name));
            return list;
        }

        /// <summary>
        /// Clears the "new install" flag that the installer sets.
        /// </summary>
        public static void DelIsNewInstallVal()
        {
            // CreateSubKey makes sure the root key exists. With false, DeleteValue does nothing
            // when the flag is already gone.
            using (RegistryKey k = Registry.CurrentUser.CreateSubKey(Root))
                k.DeleteValue("IsNewInstall", false);
        }
    }
}
