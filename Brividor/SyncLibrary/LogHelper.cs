/*
 * Appends timestamped lines to one log file per process run under the local application data
 * folder. The static constructor creates the folders and an empty file named from the current time
 * in yyyyMMdd_HHmmss form. LogMe reopens the file for each line, moves to its end and writes, so
 * earlier lines are kept.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace Brividor.SyncLibrary
{
    internal static class LogHelper
    {
        static string logFileName = null;
        static LogHelper()
        {
            string localAppDataPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

            string logFolder = localAppDataPath + @"\Example Author\DoctorsOffice\LogFiles";
            Directory.CreateDirectory(logFolder);

            string mySyncLogFolder = logFolder + @"\Sync" ;
            Directory.CreateDirectory(mySyncLogFolder);

            logFileName = mySyncLogFolder + "\\sync_log_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".txt";

            var f = File.Create(logFileName);
            f.Close();
        }

        public static void ShowLog()
        {
            Process.Start(logFileName);
        }

        public static void LogMe(string text)
        {
            FileStream fs = null;
            try
            {

                // ASCII encoding turns non-ASCII characters into '?'. Write errors are caught and
                // the line is dropped.
                byte[] encodedText = new System.Text.ASCIIEncoding().GetBytes(string.Format("{0:HH:mm:ss} - {1}\r\n", DateTime.Now, text).ToCharArray());
                fs = File.OpenWrite(logFileName);
                fs.Position = fs.Length;
                fs.Write(encodedText, 0, encodedText.Length);

                fs.Flush();
                fs.Close();

            }
            catch
            {
                if (fs != null) fs.Close();
            }

        }
    }
}
