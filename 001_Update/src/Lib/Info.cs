using System;
using Lib;

namespace Lib
{
    /// <summary>
    /// Store general informations of the software
    /// </summary>
    public class Info
    {
        #region Variable
        /// <summary>
        /// Indicates Software Running Mode
        /// </summary>
        public enum EditionMode
        {
            /// <summary>
            /// Negative values place these modes below Demo, so they fail every "&gt;= Simple"
            /// check in the Enable properties.
            /// </summary>
            OpenDemo = -2,
            Backup = -1,
            Demo,
            Simple,
            Medium,
            Professional,
            Full,
            /// <summary>
            /// The "Backup" command-line mode (shows a backup file): the same mode as Backup.
            /// </summary>
            Test = Backup,
            /// <summary>
            /// Licence kind saved with a connection made by the setup wizard (no dongle read).
            /// Negative like the modes above, so it fails every licence check.
            /// </summary>
            NoDongle = -3,
            /// <summary>
            /// Form modes given to frmBase.ShowEditionMode (view, new, period), not licence
            /// levels: negative so the licence thresholds stay as they are.
            /// </summary>
            View = -4,
            New = -5,
            Peroid = -6
        }

        /// <summary>
        /// Indicates Execute type of Software
        /// </summary>
        public enum Programs
        {
            /// <summary>
            /// Numbering starts at 1, so a default-valued Programs (0) matches no case in the
            /// switches below.
            /// </summary>
            Accounting = 1,
            Duty = 2,
            Loan = 3,
            AccountingPro = 4,
            Peyk = 5,
            AccountingGold = 6,
            AccountingGoldEN = 7,
            LorretroContract = 8,
            LoanZalmetro = 9,
            Resturant = 10,
        }
        /// <summary>
        /// Software data logic name
        /// </summary>
        public static string DataLogicName = "Accounting";

        /// <summary>
        /// Software static product name information
        /// </summary>
        public static string ProductName;

        /// <summary>
        /// This default is set directly and bypasses the CurrentProgram setter, so ProductName
        /// stays null until the setter is first called.
        /// </summary>
        private static Programs CurProgram = Programs.Accounting;

        private static string cpm = "";//Current Program Name

        /// <summary>
        /// Software recent installed license
        /// </summary>
        private static EditionMode re = EditionMode.Demo;

        /// <summary>
        /// Indicates software license
        /// </summary>
        public static EditionMode d;
        /// <summary>
        /// Indicates if the software is activated.
        /// </summary>
        public static bool IsActivated = false;

        /// <summary>
        /// Dongle software version
        /// </summary>
        public static string DongleVersion;

        /// <summary>
        /// Indicates if the software is running in single station mode or it is in network mode.
        /// </summary>
        public static bool IsSingleStation = true;

        /// <summary>
        /// Dongle port address
        /// </summary>
        public static string DonglePort = "11111";

        /// <summary>
        /// Dongle execute file name
        /// </summary>
        public static string ExecFileName;

        /// <summary>
        /// Computer cup unique code
        /// </summary>
        public static string CPUCode = "";

        /// <summary>
        /// Software product name
        /// </summary>
        public static string ApplicationName;

        /// <summary>
        /// Software product name in dongle
        /// </summary>
        public static string ApplicationName4Dongle;

        /// <summary>
        /// Default name of database
        /// </summary>
        public static string DefaultDatabaseName;

        /// <summary>
        /// Path of MDF file
        /// </summary>
        public static string MDFFilePath;

        /// <summary>
        /// Path of LDF file
        /// </summary>
        public static string LDFFilePath;

        /// <summary>
        /// Indicates if software use dongle for active or not.
        /// </summary>
        public static bool UseDongle = true;

        /// <summary>
        /// Indicates number of dongles attached to computer
        /// </summary>
        public static int HadDongle = 0;

        /// <summary>
        /// Maximum number of tuples which can be in database
        /// </summary>
        public static int MaxRecordLimit = 100;
        #endregion

        #region Function
        /// <summary>
        /// Indicates the type of software executed. It's Peyk, Loan or Duty.
        /// </summary>
        public static Programs CurrentProgram
        {
            get
            {
                return CurProgram;
            }
            set
            {
                CurProgram = value;
                // Only the cases listed below change the names. LorretroContract and LoanZalmetro
                // keep DataLogicName and ProductName from the previous program, so switching to
                // them leaves stale values.
                switch (CurProgram)
                {
                    case Programs.Loan:
                        DataLogicName = "Loan";
                        CurProductName = "Loan";
                        break;
                    case Programs.Accounting:
                        DataLogicName = "Accounting";
                        CurProductName = "Chaharbagh";
                        break;
                    case Programs.AccountingPro:
                        DataLogicName = "AccountingPro";
                        CurProductName = "Avid";
                        break;
                    case Programs.Duty:
                        DataLogicName = "Duty";
                        CurProductName = "Duty";
                        break;
                    case Programs.Peyk:
                        DataLogicName = "Peyk";
                        CurProductName = "Peyk";
                        break;
                    case Programs.AccountingGold:
                        DataLogicName = "AccountingGold";
                        CurProductName = "Simazar";
                        break;
                    case Programs.AccountingGoldEN:
                        DataLogicName = "AccountingGoldEN";
                        CurProductName = "SimazarEN";
                        break;
                    case Programs.Resturant:
                        DataLogicName = "Resturant";
                        CurProductName = "Resturant";
                        break;
                }
            }
        }

        /// <summary>
        /// Current product name
        /// </summary>
        public static string CurProductName
        {
            get
            {
                return ProductName;
            }
            set
            {
                ProductName = value;
            }
        }
        /// <summary>
        /// Current program name
        /// </summary>
        public static string CurrentProgramName
        {
            get
            {
                // The name is cached in cpm once it has been computed, so changing CurrentProgram
                // afterwards does not change it. The only exception is AccountingGoldEN, which is
                // recomputed on every read. A value assigned through the setter is also kept
                // unless the program is AccountingGoldEN.
                if (cpm == "" || CurrentProgram == Programs.AccountingGoldEN)
                    switch (CurrentProgram)
                    {
                        case Programs.Loan:
                            cpm = "سامانه ثبت صندوق قرض‌الحسنه ";
                            break;
                        case Programs.Accounting:
                            cpm = "حسابداری چهارباغ";
                            break;
                        case Programs.AccountingPro:
                            cpm = "سامانه یکپارچه مالی-اداری آوید";
                            break;
                        case Programs.LorretroContract:
                            cpm = "سامانه ثبت قرارداد";
                            break;
                        case Programs.Duty:
                            cpm = "سامانه ثبت وجوهات شرعی";
                            break;
                        case Programs.Peyk:
                            cpm = "آژانس";
                            break;
                        case Programs.AccountingGold:
                            cpm = "نرم‌افزار حسابداری طلا سیمازر";
                            break;
                        case Programs.AccountingGoldEN:
                            cpm = "Simazar Gold Accounting Software";
                            break;
                        case Programs.Resturant:
                            cpm = "نرم‌افزار آنالیز سرآشپز";
                            break;
                    }
                return cpm;
            }
            set
            {
                cpm = value;
            }
        }

        /// <summary>
        /// Current program short name
        /// </summary>
        public static string CurrentProgramShortName
        {
            get
            {
                string s = "";
                // s was just set to empty, so this test is always true and the switch always runs.
                if (s == "")
                    switch (CurrentProgram)
                    {
                        case Programs.Loan:
                            s = "قرض‌الحسنه جهارباغ";
                            break;
                        case Programs.Accounting:
                            s = "حسابداری چهارباغ";
                            break;
                        case Programs.AccountingPro:
                            s = "حسابداری آوید";
                            break;
                        case Programs.Duty:
                            s = "نرم‌افزار وجوهات";
                            break;
                        case Programs.Peyk:
                            s = "آژانس";
                            break;
                        case Programs.AccountingGold:
                            s = "حسابداری سیمازر";
                            break;
                        case Programs.AccountingGoldEN:
                            s = "Simazar Gold Accounting Software";
                            break;
                        case Programs.Resturant:
                            s = "نرم‌افزار سرآشپز";
                            break;
                        // Any program without its own case, such as LorretroContract or
                        // LoanZalmetro, falls back to the Accounting short name.
                        default: s = "حسابداری چهارباغ";
                            break;
                    }
                return s;
            }
        }

        /// <summary>
        /// Current program prefix key
        /// </summary>
        public static string CurrentProgramKey
        {
            get
            {
                // Gold and GoldEN share the prefix "AG". Resturant, LoanZalmetro and unknown values
                // get an empty key.
                switch (CurrentProgram)
                {
                    case Programs.Loan:
                        return "LO";
                    case Programs.Accounting:
                        return "AC";
                    case Programs.AccountingPro:
                        return "AP";
                    case Programs.LorretroContract:
                        return "GC";
                    case Programs.Duty:
                        return "DU";
                    case Programs.Peyk:
                        return "PY";
                    case Programs.AccountingGold:
                    case Programs.AccountingGoldEN:
                        return "AG";
                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// Phone number for sales and support
        /// </summary>
        public static string TelForSupport
        {
            get
            {
                // Every program currently returns the same support text.
                switch (CurrentProgram)
                {
                    case Programs.Accounting:
                    default:
                        return "فروش و پشتیبانی: 09000000000-09000000001";
                }
            }
        }

        /// <summary>
        /// Software license
        /// </summary>
        public static EditionMode DongleEdition
        {
            get
            {
                // Demo, Backup and OpenDemo are zero or negative, so they are returned unchanged.
                // Only a positive licence is remapped per program. For example, d = Simple under
                // AccountingPro gives Full, and under Accounting it stays Simple.
                if (d > 0)
                    switch (CurrentProgram)
                    {
                        case Programs.Accounting:
                            return d;
                        case Programs.AccountingPro:
                            return EditionMode.Full;
                        case Programs.AccountingGold:
                        case Programs.AccountingGoldEN:
                            return EditionMode.Full;
                        case Programs.Duty:
                            return EditionMode.Medium;
                        case Programs.Resturant:
                            return EditionMode.Medium;
                        // Programs without a case, Loan and Peyk included, are capped at Simple
                        // whatever licence level the dongle reports.
                        default:
                            return EditionMode.Simple;
                    }
                return d;
            }
            set
            {
                d = value;
            }
        }

        /// <summary>
        /// Software recent installed license
        /// </summary>
        public static EditionMode RecentDongleEdition
        {
            get
            {
                return re;
            }
            set
            {
                re = value;
            }
        }

        /// <summary>
        /// Get installed license
        /// </summary>
        /// <param name="edition">license</param>
        /// <returns></returns>
        public static string DongleEditionFarsi(EditionMode edition)
        {
            switch (edition)
            {
                case EditionMode.Backup:
                    return "نمایش فایل پشتیبان";
                case EditionMode.Demo:
                    return "نمایشی";
                case EditionMode.Simple:
                    return "ساده";
                case EditionMode.Medium:
                    return "فروشگاهی";
                case EditionMode.Professional:
                    return "تولیدی";
                case EditionMode.Full:
                    return "شرکتی";
                // OpenDemo has no case and is shown with the Demo label.
                default:
                    return "نمایشی";
            }
        }

        /// <summary>
        /// Indicates if demo license of software is activated.
        /// </summary>
        public static bool EnableDemo
        {
            get
            {
                // Demo needs both the current and the recent licence to be Demo. Any non-Demo
                // value in either one turns it off.
                if ((DongleEdition == EditionMode.Demo) && (RecentDongleEdition == EditionMode.Demo))
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Indicates if software temporary disabled.
        /// for example in trade software when license is single some features is disabled but we can enable it for a test.
        /// </summary>
        public static bool EnableSingle
        {
            get
            {
                // The comparison relies on the enum order: Demo 0, Simple 1, Medium 2,
                // Professional 3, Full 4. Inserting a member in between shifts every threshold.
                // Backup and OpenDemo are negative and always fail it.
                if ((DongleEdition >= EditionMode.Simple) || EnableDemo)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Indicates if software temporary disabled.
        /// for example in trade software when license is single some features is disabled but we can enable it for a test.
        /// </summary>
        public static bool EnableSpecial
        {
            get
            {
                // Duty and Resturant map to Medium, so they pass this check but not Professional.
                if ((DongleEdition >= EditionMode.Medium) || EnableDemo)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Indicates if software temporary disabled.
        /// for example in trade software when license is single some features is disabled but we can enable it for a test.
        /// </summary>
        public static bool EnableProfessional
        {
            get
            {
                if ((DongleEdition >= EditionMode.Professional) || EnableDemo)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Indicates if software temporary disabled.
        /// for example in trade software when license is single some features is disabled but we can enable it for a test.
        /// </summary>
        public static bool EnableFull
        {
            get
            {
                // An equality check rather than >=. Full is the highest member, so the result is
                // the same.
                if (DongleEdition == EditionMode.Full || EnableDemo)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// True if object of depot is activated.
        /// </summary>
        public static bool EnableMatterAndDepot
        {
            get
            {
                // Loan, Duty, Peyk, LorretroContract, LoanZalmetro and Resturant have no
                // matter/depot feature.
                if (CurrentProgram == Programs.Accounting || CurrentProgram == Programs.AccountingPro || CurrentProgram == Programs.AccountingPro || CurrentProgram == Programs.AccountingGold || CurrentProgram == Programs.AccountingGoldEN)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Indicates if software use automatic attach to sql server or not
        /// </summary>
        public static bool AutoAttach = true;
        #endregion
    }
}
