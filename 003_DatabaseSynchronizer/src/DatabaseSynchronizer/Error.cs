/*
 * Appends an error's position label and message to ErrorLog.txt in the application's startup
 * folder, but only while AccountingExePath is empty; once that path is set, errors are not logged.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace DatabaseSynchronizer
{
    public class Error
    {
      public static string AccountingExePath = "";
      public static void Handle(string Position, Exception x)
        {
          
          if(AccountingExePath=="")
          File.AppendAllText(Application.StartupPath + "\\ErrorLog.txt", Position + "\r\n\r\n" + x.Message);
        }
    }
}
