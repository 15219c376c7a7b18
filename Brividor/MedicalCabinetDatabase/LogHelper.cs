/*
 * Writes timestamped ASCII lines to a per-day file under the user's local application data folder,
 * only when the IsLogEnabled app setting equals "true", ignoring case. The static constructor
 * decides this and opens the file once. LogMe and LogException write through that shared stream,
 * and CloseLog then ReopenLog release and reacquire it. Every write, close or reopen failure is
 * swallowed.
 */
using System;
using System.IO;
using System.Configuration;
using System.Text;

namespace Brividor.MedicalCabinetDatabase
{
    public static class LogHelper
    {
        static LogHelper()
        {
            // A missing setting makes Compare return nonzero, so logging stays off; the stream is
            // then never created, and each method returns before touching it.
            m_bIsLogEnabled = String.Compare(
                ConfigurationManager.AppSettings["IsLogEnabled"],
                "true",
                true) == 0;

            if (!m_bIsLogEnabled)
            {
                return;
            }

            string BrividorLogDirectory = System.Environment.GetFolderPath(
                System.Environment.SpecialFolder.LocalApplicationData
            ) + @"\Brividor\MedicalCabinet";

            DirectoryInfo Directory = System.IO.Directory.CreateDirectory(BrividorLogDirectory);
            m_sLogFullFilename = BrividorLogDirectory + @"\medical_cabinet_error_log_" + DateTime.Now.ToString("yyyy-MM-dd") + @".txt";

            // File.Create truncates, so a second start on the same day replaces that day's earlier
            // log.
            m_LogFile = File.Create(m_sLogFullFilename);

            LogMe("File log opened " + DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss tt"));
        }

        public static void LogMe(string logText)
        {
            if (!m_bIsLogEnabled)
            {
                return;
            }

            try
            {
                logText = logText + "\n";
                Byte[] temp;
                // ASCII encoding turns non-ASCII characters into '?', and flushing after each
                // write keeps every line on disk if the process ends.
                temp = new ASCIIEncoding().GetBytes(String.Format("{0}  :   {1}",System.DateTime.Now.TimeOfDay,logText).ToCharArray());
                m_LogFile.Write(temp, 0, temp.Length);
                m_LogFile.Flush();
            }
            catch
            {
                //fail silently
            }
        }

        public static void CloseLog()
        {
            if (!m_bIsLogEnabled)
            {
                return;
            }

            try
            {
                m_LogFile.Close();
            }
            catch
            {
                //fail silently
            }
        }

        public static void ReopenLog()
        {
            if (!m_bIsLogEnabled)
            {
                return;
            }

            try
            {
                m_LogFile = System.IO.File.OpenWrite(m_sLogFullFilename);
                // Without moving to the end, OpenWrite would overwrite the existing log from its
                // start.
                m_LogFile.Position = m_LogFile.Length;
            }
            catch
            {
                //fail silently
            }
        }

        public static string FormatTextualException(Exception dataException)
        {
            // Inner exceptions are formatted recursively, so each nested level adds its own
            // timestamp, type, message and stack trace.
            return String.Format(
		"{0} - {1} - {2} {3} {4} {5}", 
                DateTime.Now, 
                dataException.GetType().Name,
                dataException.Message, 
		dataException.TargetSite, 
		dataException.StackTrace,
		dataException.InnerException != null ? FormatTextualException(dataException.InnerException) : ""
		);
        }

        /// <summary>
        /// Opens the log: the static constructor does the work, calling this only makes it run.
        /// </summary>
        public static void Initialize()
        {
        }

        public static void LogException(string text, Exception exception)
        {
            LogMe(text + " " + FormatTextualException(exception));
        }

        private static FileStream m_LogFile;
        private static bool m_bIsLogEnabled;
        private static string m_sLogFullFilename;
    }
}
