/*
 * Writes optional diagnostic text to a timestamped log file, and only when the LogActive app
 * setting is exactly "true". Initialize reads that setting and creates the file. While logging is
 * off, the other methods write nothing to the file; while it is on, they rely on Initialize having
 * opened the shared stream. CloseLog releases the stream and ReopenLog reopens the same path for
 * appending, so the two calls let the file be released and then resumed.
 */
using System;
using System.Text;
using System.Configuration;
using System.IO;
using System.Windows.Forms;

namespace Brividor.WeeklyScheduleControl
{
    public static class LogHelper
    {
        static FileStream _logStream;
        static bool _enabled;
        static string _logFilePath;

        internal static void Initialize()
        {
            _enabled = ConfigurationManager.AppSettings["LogActive"] == "true";
            if (!_enabled)
                return;

            string logDirectory = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\\SabFiere\\Log";
            
            Directory.CreateDirectory(logDirectory);

            // A timestamp down to the second gives each run its own file name.
            _logFilePath = logDirectory + @"\LogSchedule" + DateTime.Now.ToString(@"yyyyMMddHHmmss");
            _logStream = File.Create(_logFilePath);
        }



        internal static void WriteLine(string message)
        {
            if (!_enabled)
                return;

            // Each entry ends with a bare line feed rather than Environment.NewLine.
            message += "\n";

            byte[] bytes = Encoding.Default.GetBytes(message);
            _logStream.Write(bytes, 0, bytes.Length);
        }


        internal static void LogException(Exception ex)
        {
            WriteLine(string.Format("Errore {0}\n" +
                                       "{1}\n" +
                                       "{2}\n" +
                                       "{3}", DateTime.Now, ex.Message, ex.TargetSite, ex.StackTrace));
        }



        internal static void LogErrorAndShow(string message, Exception ex)
        {
            message += "\n";

            if (_enabled)
            {
                byte[] bytes = Encoding.Default.GetBytes(message);
                _logStream.Write(bytes, 0, bytes.Length);
            }

            // The box appears even when logging is off, and it adds the exception message, which
            // the file entry leaves out.
            MessageBox.Show(message + "\n" + ex.Message, "Errore nello schedule");
        }

        public static void CloseLog()
        {
            if (!_enabled)
                return;

            try
            {
                _logStream.Close();
            }
            catch
            { 
            }
        }

        public static void ReopenLog()
        {
            if (!_enabled)
                return;

            try
            {
                _logStream = File.OpenWrite(_logFilePath);
                // Moving to the end makes later writes append rather than overwrite from the start
                // of the file.
                _logStream.Position = _logStream.Length;
            }
            catch
            {
            }

        }

    }
}
