/*
 * Writes optional diagnostic logging to a per-run file under the local application data folder.
 * CreateLog must run first: it reads the LogToFile and DebuggingExtra app settings and, when
 * logging is on, creates the timestamped file that LogIt appends time-of-day entries to. CloseLog
 * and ReopenLog release the file and later resume appending at its end.
 */
using System;
using System.IO;
using System.Text;
using System.Configuration;               
               
namespace PatientDatabaseLibrary
{
	public static class LogHelper
	{
        #region members
        static string logFilePath;
        static FileStream logFileStream;
        static bool LogToFile;
        #endregion


        public static bool isDebuggingExtra;
		
		
        #region supporting methods
        internal static void CreateLog()
        {
            //check level of logging
            LogToFile = ConfigurationManager.AppSettings["LogToFile"] == "true";
            // Missing keys read as null, so only the exact string "true" enables a flag.
            isDebuggingExtra = ConfigurationManager.AppSettings["DebuggingExtra"] == "true";
            if (!LogToFile)
                return;

            //create the folder
            try
            {
                string folder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Brividor\Logs";

                DirectoryInfo folderInfo = Directory.CreateDirectory(folder);

                //create the file
                logFilePath = folder + @"\CommonSabHelpersLibrary_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + @".log";
                logFileStream = File.Create(logFilePath);
            }
            catch
            {
                // Any failure creating the folder or file switches logging off, so LogIt calls
                // become no-ops.
                LogToFile = false;
            }
        }


		
		/// <summary>
		/// Logs the name of the calling method.
		/// </summary>
		internal static void LogIt()
        {
            // Frame 1 is the method that called this overload, so its name is what gets logged.
            LogIt(new System.Diagnostics.StackFrame(1).GetMethod().Name);
        }


		internal static void LogIt(string statement)
        {

            if (!LogToFile)
                return;

            string tempStatement = string.Format("{0}:{1}\r\n\r\n", DateTime.Now.TimeOfDay, statement);

            //convert to bytedata
            byte[] info = Encoding.Default.GetBytes(tempStatement);

            //write to stream
            logFileStream.Write(info, 0, info.Length);
        }
		
		
		
		
		public static void CloseLog()
		{
		    if (!LogToFile)
		        return;

		    try
		    {
		        logFileStream.Close();
		    }
		    catch
		    {
		    }
		}
		
		
		public static void ReopenLog()
		{
		    if (!LogToFile)
		        return;

		    try
		    {
		        logFileStream = File.OpenWrite(logFilePath);
		        // OpenWrite starts at offset 0; moving to the end appends instead of overwriting
		        // earlier entries.
		        logFileStream.Position = logFileStream.Length;
		    }
		    catch
		    {
		    }
		}
		#endregion
	}
}
