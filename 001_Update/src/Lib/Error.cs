using System;
using System.IO;

namespace Lib
{
    /// <summary>
    /// Shows an error to the user and appends it to ErrorLog.txt in the program folder.
    /// </summary>
    public static class Error
    {
        public static void Handle(string Context, Exception ex)
        {
            try
            {
                File.AppendAllText(Path.Combine(Util.AppPath, "ErrorLog.txt"), DateTime.Now + " " + Context + Environment.NewLine + ex + Environment.NewLine);
            }
            catch (Exception) { }
            MsgLib.Alarm((Context == "" ? "" : Context + "\n") + ex.Message);
        }
    }
}
