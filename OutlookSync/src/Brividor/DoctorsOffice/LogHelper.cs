/*
 * Keeps the application's text logs under a LogFiles folder in local application data. There are
 * three logs: a main log held open for the run, a start-up log and an error log, each named with
 * the launch timestamp. Initialize must run before any other member, because it sets the folder
 * and file names. When the LogMainApp setting is "yes" it also opens the main stream that LogMe,
 * GetLog and CloseLog reuse. Only the error log is written whatever that setting is. CopyLogs
 * closes the logs, copies the whole folder to the desktop and reopens them, and SendStats reports
 * usage figures to a web service.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Reflection;
using System.Windows.Forms;

using Conn = OutlookSync.ResourceStrings;
using OutlookSync;
using Brividor.VelriTra;

namespace Brividor.DoctorsOffice
{
    public static class LogHelper
    {
        static string startLogFileName;
        static string logFileName;
        static string errorLogFileName;
        /// <summary>
        /// Opened by Initialize with File.Create, which shares it with no other handle, so GetLog
        /// and CopyLogs close it before the file is read or copied.
        /// </summary>
        static FileStream logStream;
        static bool isDebugging;
        static string logDirectory;

        public static void Initialize()
        {
            // Any value other than exactly "yes", including a missing key, leaves debugging off.
            isDebugging = System.Configuration.ConfigurationManager.AppSettings["LogMainApp"] == "yes";

            logDirectory = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) +
                "\\MedSoft Dev\\DoctorsOffice\\LogFiles";
            // CreateDirectory does nothing if the folder already exists, so later runs reuse it.
            Directory.CreateDirectory(logDirectory);
            Directory.CreateDirectory(logDirectory + "\\ApplicationStarting");            
            Directory.CreateDirectory(logDirectory + "\\Errors");

            if (isDebugging)
            {
                logFileName = logDirectory + "\\application_log_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".txt";
                logStream = File.Create(logFileName);
                LogHelper.LogMe("Application started - " + DateTime.Now.ToString("dd-MM-yyyy HH-mm-ss"));

                startLogFileName = logDirectory + "\\ApplicationStarting\\starting_log_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".txt";
                // Created empty and closed at once, because LogApplicationStarting opens and
                // closes it again for every entry.
                File.Create(startLogFileName).Close();
            }

            // Only the path is set here, and LogError creates the file on first use, so a run with
            // no errors leaves no error log.
            errorLogFileName = logDirectory + "\\Errors\\error_log_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".txt";
        }

        public static void LogMe(string logText)
        {
            if (isDebugging)
            {
                try
                {
                    // Text is ASCII-encoded, so characters outside ASCII are written as '?'. Any
                    // failure is swallowed so logging never interrupts the caller.
                    logText += "\r\n";
                    byte[] logBytes = (new System.Text.ASCIIEncoding()).GetBytes(logText.ToCharArray());
                    logStream.Write(logBytes, 0, logBytes.Length);
                    logStream.Flush();
                }
                catch { }
            }
        }

        public static void CloseLog()
        {
            // Without debugging the stream was never opened, hence the guard. A LogMe call after
            // closing fails inside its try and is ignored.
            if(isDebugging)
                logStream.Close();
        }

        public static void LogApplicationStarting(string text)
        {
            if (isDebugging)
            {
                FileStream writeStream = null;
                try
                {
                    text = string.Format("{0}: {1}\r\n", DateTime.Now.TimeOfDay, text);
                    byte[] toWrite = new System.Text.ASCIIEncoding().GetBytes(text.ToCharArray());
                    writeStream = File.OpenWrite(startLogFileName);
                    // OpenWrite does not truncate, so moving to the end appends the new line after
                    // earlier entries.
                    writeStream.Position = writeStream.Length;
                    writeStream.Write(toWrite, 0, toWrite.Length);
                    writeStream.Flush();
                    writeStream.Close();
                }
                catch { if (writeStream != null) writeStream.Close(); }
            }
        }

        /// <summary>
        /// Appends the formatted exception to the run's error log regardless of the debug setting.
        /// Unlike the other writers, an I/O failure here reaches the caller.
        /// </summary>
        internal static void LogError(Exception dataException)
        {
            if (!File.Exists(errorLogFileName))
                File.Create(errorLogFileName).Close();
            FileStream errorStream = File.OpenWrite(errorLogFileName);
            errorStream.Position = errorStream.Length;

            string errorToLog = LogHelper.FormatTextualException(dataException);

            byte[] errorBytes = ( new System.Text.ASCIIEncoding()).GetBytes( errorToLog.ToCharArray() );
            errorStream.Write(errorBytes, 0, errorBytes.Length);
            errorStream.Flush();
            errorStream.Close();
        }

        public static string FormatTextualException(Exception dataException)
        {
            // Recurses into InnerException, so an exception wrapping another prints its block with
            // the inner block embedded as the Inner Exception field, and the innermost shows NULL
            // there.
            return string.Format("Date and Time: {0}\r\n ------- Type and Message {1}-{2}\r\n ------- At: {3}\r\n ------- Stack Trace:{4}\r\n ------- Inner Exception: {5}\r\n ------- ------- -------\r\n\r\n", DateTime.Now, dataException.GetType().Name, dataException.Message, dataException.TargetSite, dataException.StackTrace, dataException.InnerException == null ? "NULL" : LogHelper.FormatTextualException(dataException.InnerException));
        }

        /// <summary>
        /// Writes the string as given, with no timestamp or trailing line break added.
        /// </summary>
        internal static void LogError(string errorString)
        {
            if (!File.Exists(errorLogFileName))
                File.Create(errorLogFileName).Close();
            FileStream errorStream = File.OpenWrite(errorLogFileName);
            errorStream.Position = errorStream.Length;

            byte[] errorBytes = (new System.Text.ASCIIEncoding()).GetBytes(errorString.ToCharArray());
            errorStream.Write(errorBytes, 0, errorBytes.Length);
            errorStream.Flush();
            errorStream.Close();
        }

        internal static string GetErrorLog()
        {
            try
            {
                // Returns null when the file cannot be read, including when LogError has not yet
                // created it.
                return File.ReadAllText(errorLogFileName);
            }
            catch
            {
                return null;
            }
        }

        internal static string GetLog()
        {
            try
            {
                // The main log is held unshared, so it is closed to be read and then reopened at
                // its end for further LogMe calls. With debugging off the stream is null and null
                // is returned.
                logStream.Close();
                string toRet = File.ReadAllText(logFileName);
                logStream = File.OpenWrite(logFileName);

                logStream.Position = logStream.Length;
                return toRet;
            }
            catch
            {
                return null;
            }
        }

        internal static void CopyLogs()
        {
            if (isDebugging)
            {
                // Other libraries' loggers are closed here and reopened after the copy, together
                // with this class's main log.
                WeeklyScheduleControl.LogHelper.CloseLog();
                VisitsDatabaseLibrary.LogHelper.CloseLog();
                MedicalCabinetDatabase.LogHelper.CloseLog();
                PatientDatabaseLibrary.LogHelper.CloseLog();
                try
                {
                    logStream.Close();
                }
                catch { }
            }

            // Each copy goes to a new timestamped desktop folder, so copies made in different
            // seconds do not overwrite each other.
            string toSaveFolder = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory),
                "LogFiles_"+DateTime.Now.ToString("yyyyMMdd_HHmmss"));

            DirectoryHelper.CopyDirectory(new DirectoryInfo(logDirectory), new DirectoryInfo(toSaveFolder));

            if (isDebugging)
            {
                WeeklyScheduleControl.LogHelper.ReopenLog();
                VisitsDatabaseLibrary.LogHelper.ReopenLog();
                MedicalCabinetDatabase.LogHelper.ReopenLog();
                PatientDatabaseLibrary.LogHelper.ReopenLog();
                try
                {
                    // Reopened with OpenWrite and positioned at the end, so existing content is
                    // kept and new entries are appended.
                    logStream = File.OpenWrite(logFileName);
                    logStream.Position = logStream.Length;
                }
                catch { }
            }

            MessageBox.Show(Conn.LogCopiedString, "");
        }

        delegate void SendStatsDelegate(string userName, string stats);
        /// <summary>
        /// BeginInvoke runs SendStats on a thread-pool thread and returns at once, and nothing
        /// waits for or observes the outcome.
        /// </summary>
        public static void SendStatsAsync(string userName, string stats)
        {
            (new SendStatsDelegate(SendStats)).BeginInvoke(userName, stats, null, null);
        }

        public static void SendStats(string userName, string stats)
        {
            it.doctorsoffice.www.SurveyService genSb = null;
            try
            {
                genSb = new it.doctorsoffice.www.SurveyService();
                // The current time is sent with Unspecified kind so it is not shifted to another
                // time zone when serialized. Any failure, such as an unreachable service, is
                // swallowed, and the proxy is disposed either way.
                genSb.LogWebServicev2("STATS", "STATS FOR: " + userName, "", stats,
                                             AppEnvironment.OwnerName, AppEnvironment.InstallDate,
                                             AppEnvironment.IsEnabled, AppEnvironment.RoundedDoctorCount,
                                             AppEnvironment.ActivationKey, AppEnvironment.AssemblyVersion.ToString(4),
                                             DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Unspecified),
                                             "SURVEY_SERVICE_CODE");
            }
            catch {
            }
            finally
            {
                if (genSb != null) genSb.Dispose();
            }
        }
    }
}
