/*
 * Keeps the daemon's user settings as one serialized Options object in DOAutomations.dat under the
 * local app-data folder. LoadOptions restores it or falls back to the constructor defaults, and
 * SaveOptions writes the whole object back. The admin database password is held only as a
 * DPAPI-protected byte array. SaveCurrentPassword fills it from DatabaseHelpers.AdminPassword, and
 * GetSavedPassword turns it back into text for a background start.
 */
using System;
using System.Text;
using Brividor.VelriTra.Serialization;
using Brividor.SmsProviderGateway;
using Brividor.ClickATellProviderGateway;
using System.Windows.Forms;
using System.IO;

namespace AutomationDaemon
{
    [Serializable]
    public class Options
    {
        public string EmailAccount { get; internal set; }
        public string EmailPassword { get; internal set; }
        public string EmailSmtpServer { get; internal set; }
        public string EmailSmtpPort { get; internal set; }
        public Brividor.ClickATellProviderGateway.Options SmsHostingOptions { get; set; }
        public static string DataFileName { get; internal set; }
        public string OfficeName { get; internal set; }
        public bool SmsOnlyLog { get; internal set; }
        public bool EmailOnlyLog { get; internal set; }
        public int RulesThreadTimeout { get; set; }
        public int ScheduleThreadTimeout { get; set; }
        public int MinutesBetweenRulesCheck { get; set; }
        public bool SavePassword { get; internal set; }
        /// <summary>
        /// Ciphertext produced by SaveCurrentPassword; it stays null until a password is saved.
        /// </summary>
        public byte[] SavedPassword { get; internal set; }
        public bool AutomaticLoginAndActivateRules { get; internal set; }
        public static DateTime StartTime { get; internal set; }
        public int ProcessLastNDays { get; internal set; }

        /// <summary>
        /// Reading Helpers.LocalAppsFolder here runs the Helpers static constructor first if it has
        /// not run yet.
        /// </summary>
        static Options()
        {
            DataFileName = Helpers.LocalAppsFolder + @"\DOAutomations.dat";
        }

        /// <summary>
        /// Defaults for a fresh install or an unreadable data file. Both timeouts are in minutes,
        /// and both log-only flags start true.
        /// </summary>
        public Options()
        {
            SmsHostingOptions = new Brividor.ClickATellProviderGateway.Options();
            EmailSmtpPort = "587";
            EmailOnlyLog = SmsOnlyLog = true;
            MinutesBetweenRulesCheck = 60;
            ScheduleThreadTimeout = 30;
            RulesThreadTimeout = 30;
            ProcessLastNDays = 7;
        }

        /// <summary>
        /// Protects the current admin password with LocalMachine scope plus fixed extra entropy.
        /// GetSavedPassword must use the same entropy bytes and scope to read it back.
        /// </summary>
        internal void SaveCurrentPassword()
        {
            byte[] additionalEntropyBytes = System.Text.Encoding.UTF8.GetBytes("<ENTROPY_PLACEHOLDER>");
            byte[] passwordBytes = Encoding.UTF8.GetBytes(DatabaseHelpers.AdminPassword);
            byte[] encryptedBytes = System.Security.Cryptography.ProtectedData.Protect(passwordBytes, additionalEntropyBytes, System.Security.Cryptography.DataProtectionScope.LocalMachine);
            SavedPassword = encryptedBytes;
        }

        /// <summary>
        /// Any failure, including nothing saved yet, gives null instead of an exception. Main hands
        /// that null to DatabaseHelpers as the password.
        /// </summary>
        internal string GetSavedPassword()
        {
            byte[] additionalEntropyBytes = System.Text.Encoding.UTF8.GetBytes("<ENTROPY_PLACEHOLDER>");
            try
            {
                byte[] unencryptedBytes = System.Security.Cryptography.ProtectedData.Unprotect( SavedPassword, additionalEntropyBytes, System.Security.Cryptography.DataProtectionScope.LocalMachine);
                return Encoding.UTF8.GetString(unencryptedBytes);
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// A missing, unreadable or undeserializable file quietly yields a fresh Options with
        /// defaults.
        /// </summary>
        public static Options LoadOptions()
        {
            Options o = null;
            try
            {
                byte[] everything = File.ReadAllBytes(DataFileName);
                o = (Options)SerializationHelper.Deserialize(everything, typeof(Options));
                // Zero values, such as fields absent from an older saved file, are replaced. A
                // zero MinutesBetweenRulesCheck becomes 30 here, while a new Options starts at 60.
                if (o.ScheduleThreadTimeout == 0) o.ScheduleThreadTimeout = 30;
                if (o.MinutesBetweenRulesCheck == 0) o.MinutesBetweenRulesCheck = 30;
                if (o.RulesThreadTimeout == 0) o.RulesThreadTimeout = 30;
                if (o.ProcessLastNDays == 0) o.ProcessLastNDays = 7;
            }
            catch
            {
                o = new Options();
            }
            return o;
        }

        /// <summary>
        /// Overwrites the whole file. WriteAllBytes does not create LocalAppsFolder, so that folder
        /// must already exist.
        /// </summary>
        public void SaveOptions()
        {
            byte[] everything = SerializationHelper.SerializeToBinary(this);
            File.WriteAllBytes(DataFileName, everything);
        }
    }
}
