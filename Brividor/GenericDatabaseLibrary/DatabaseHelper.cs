using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace Brividor.GenericDatabaseLibrary
{
    /// <summary>
    /// Shared details of the database the program logs into: the users that can log in, the number
    /// of doctors and the licence, read once by Init; plus small helpers used by all the panels.
    /// </summary>
    public static class DatabaseHelper
    {
        /// <summary>
        /// Sections of the manual that the panels' help buttons open.
        /// </summary>
        public enum ManualSections
        {
            GettingStarted,
            Schedule,
            StickyNotesPanel,
            NewMultimediaVisit,
            Bottoni,
            MEDICAL_OFFICE,
            ConfigurationOptions_AccountTab
        }

        static string connectionString;
        static string[] users = new string[0];
        static string activationKey = string.Empty;

        /// <summary>
        /// Reads the login names and counts the doctor users. InitSuccess stays false when the
        /// database cannot be read, and Users is then empty.
        /// </summary>
        public static void Init(string connectionString)
        {
            DatabaseHelper.connectionString = connectionString;
            InitSuccess = false;

            List<string> loginNames = new List<string>();
            int doctorCount = 0;
            SqlConnection connection = CreateUsersReaderConnection();
            SqlCommand command = new SqlCommand("SELECT LoginName, UserType FROM Users ORDER BY DoctorIndex, UserType", connection);
            try
            {
                connection.Open();
                SqlDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    loginNames.Add((string)reader["LoginName"]);
                    if ((UserType)(int)reader["UserType"] == UserType.Doctor)
                        doctorCount++;
                }
                reader.Close();
                InitSuccess = true;
            }
            catch (Exception)
            {
                InitSuccess = false;
            }
            finally
            {
                command.Dispose();
                connection.Close();
                connection.Dispose();
            }

            users = loginNames.ToArray();
            DoctorCount = doctorCount;
        }

        public static bool InitSuccess { get; private set; }

        public static string[] Users
        {
            get { return users; }
        }

        /// <summary>
        /// Number of doctor users in the database.
        /// </summary>
        public static int DoctorCount { get; private set; }

        /// <summary>
        /// No licence is read here, so this stays None and the licence checks decide.
        /// </summary>
        public static LicenseType LicenseType { get; private set; }

        /// <summary>
        /// Empty until an activation is recorded; no key is made here.
        /// </summary>
        public static string ActivationKey
        {
            get { return activationKey; }
        }

        /// <summary>
        /// Folder of the running program.
        /// </summary>
        public static string InstallationDirectory
        {
            get { return AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/'); }
        }

        /// <summary>
        /// A new connection on the database given to Init, to be opened and closed by the caller.
        /// </summary>
        public static SqlConnection CreateUsersReaderConnection()
        {
            return new SqlConnection(connectionString);
        }

        /// <summary>
        /// Computer part of the data source, e.g. "SRV01" for "SRV01,2301" or "SRV01\SQLEXPRESS".
        /// </summary>
        public static string GetDatabaseComputer()
        {
            if (string.IsNullOrEmpty(connectionString))
                return null;

            string computerName = new SqlConnectionStringBuilder(connectionString).DataSource;
            int x = computerName.IndexOf(',');
            if (x != -1) computerName = computerName.Remove(x);
            x = computerName.IndexOf('\\');
            if (x != -1) computerName = computerName.Remove(x);
            return computerName;
        }

        /// <summary>
        /// True when the database server runs on this computer.
        /// </summary>
        public static bool IsConnectedToLocalServer
        {
            get
            {
                string computerName = GetDatabaseComputer();
                return computerName == "127.0.0.1" || computerName == "." || string.Equals(computerName, "localhost", StringComparison.OrdinalIgnoreCase)
                    || string.Equals(computerName, Environment.MachineName, StringComparison.OrdinalIgnoreCase);
            }
        }

        /// <summary>
        /// Doubles the single quotes, so the text can stand inside a quoted SQL string.
        /// </summary>
        public static string EscapeSQLString(string originalString)
        {
            if (!string.IsNullOrEmpty(originalString)) return originalString.Replace("'", "''");
            else return originalString;
        }

        /// <summary>
        /// Opens the manual (Italian or English, after the UI culture) from the Help folder. The
        /// manual is one file, so every section opens it at its start.
        /// </summary>
        public static void OpenManual(ManualSections section)
        {
            string manualFile = Path.Combine(InstallationDirectory, "Help");
            if (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "it")
                manualFile = Path.Combine(manualFile, "Manuale DoctorsOffice2021.pdf");
            else
                manualFile = Path.Combine(manualFile, "Manuale DoctorsOffice2021-en.pdf");
            try
            {
                Process.Start(manualFile);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n" + manualFile, section.ToString());
            }
        }
    }
}
