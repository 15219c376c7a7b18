/*
 * Writes plain-text log lines for the library when the "logging" app setting is "on". Initialize
 * creates a log file under the local application data folder. WriteEntry appends lines to it, and
 * CloseLog and ReopenLog let callers release the file and later resume writing at its end. Every
 * method shares the static stream, path and on/off flag, so Initialize must run first.
 */
using System;
using System.Text;
using System.IO;
using System.Configuration;

namespace VisitsDatabaseLibrary
{
    public static class LogHelper
    {

        static FileStream LogFile;
        static bool LogOn;
        static string LogPath;
        internal static void Initialize()
        {

            // Any value other than exactly "on", including a missing key, leaves logging off.
            LogOn = ConfigurationManager.AppSettings["logging"] == "on";
            if (LogOn == false)
                return;

            try
            {
                string s = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Services Response\";

                Directory.CreateDirectory(s);
                // The name uses a 12-hour clock with an AM/PM marker.
                LogPath = s + @"\VisitsLog_" + DateTime.Now.ToString("dd_MM_yyyy [hh.mm.ss tt]") + ".txt";
                LogFile = File.Create(LogPath); // open it again with: File.OpenWrite(LogPath);   and seek at the end !!!


            }
            catch
            {
                // Any failure turns logging off, so later calls return at once.
                LogOn = false;
            }
        }
        internal static void WriteEntry(string sz)
        {
            if (LogOn == false)
                return;

            sz = sz + "\r\n";
            // Text is encoded with the platform default encoding.
            byte[] t = System.Text.Encoding.Default.GetBytes(sz);
            LogFile.Write(t, 0, t.Length);


        }
        public static void CloseLog()
        {
            if (LogOn == false)
                return;

            try
            {
                LogFile.Close();
            }
            catch
            {

            }
        }

        public static void ReopenLog()
        {
            if (LogOn == false)
                return;
            try
            {
                LogFile = File.OpenWrite(LogPath);
                LogFile.Position = LogFile.Length;
            }
            catch
            {
            }
        }

    }
}
