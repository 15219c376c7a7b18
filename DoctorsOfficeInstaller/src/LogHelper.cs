using System;
using Brividor.VelriTra;
using System.IO;

namespace DoctorsOfficeInstaller
{
    /// <summary>
    /// Installation log, in the temporary folder.
    /// </summary>
    public static class LogHelper
    {
        static string logFile = Path.Combine(Path.GetTempPath(), "DoctorsOfficeInstaller.log");

        /// <summary>
        /// The log's path; the wizard sends the log's text with the installation report.
        /// </summary>
        public static string LogFile { get { return logFile; } }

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

        public static void LogException(Exception exception, string text = null)
        {
            if (text != null) LogMe(text);
            LogMe(ExceptionHelper.MakeExceptionTextual(exception));
        }
    }
}
