using System;
using System.IO;

namespace DatabaseManager
{
    /// <summary>
    /// Log file of the database manager, in the temporary folder.
    /// </summary>
    public static class LogHelper
    {
        static string logFile = Path.Combine(Path.GetTempPath(), "DatabaseManager.log");

        public static void LogMe(string logText)
        {
            try
            {
                File.AppendAllText(logFile, string.Format("{0:yyyy-MM-dd HH:mm:ss} {1}\r\n", DateTime.Now, logText));
            }
            catch (IOException)
            {
            }
        }
    }
}
