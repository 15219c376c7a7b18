/*
 * Small static helpers for running an external process with its output logged, protecting bytes
 * and strings with Windows DPAPI for the current user, reading settings from the registry and app
 * config, asking for an admin password, escaping SQL text and deciding non-working days.
 */
using System;
using System.Text;
using System.Diagnostics;
using System.Data.SqlClient;
using System.Security.Cryptography;
using Brividor.VelriTra;
using Microsoft.Win32;

namespace Brividor.MedicalCabinetDatabase {
    public static class Helpers {
        public static string baseRegistryKey = @"HKEY_LOCAL_MACHINE\Software\Prilevex\MedicalCabinet";
        /// <summary>
        /// The handlers are attached before Start, and the async reads begin after it, because
        /// BeginOutputReadLine needs a started process. Every non-empty line of standard output or
        /// error is logged. The call blocks until the process exits, and without waitForInputIdle
        /// no window is created.
        /// </summary>
        public static void ExecuteProcessWithLoggedOutput(string command, string args, bool waitForInputIdle) {
            Process process = new Process();
            process.StartInfo.FileName = command;
            process.StartInfo.Arguments = args;
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.RedirectStandardOutput = true;
            process.StartInfo.RedirectStandardError = true;
            if(!waitForInputIdle) {
                process.StartInfo.CreateNoWindow = true;
            }
            process.OutputDataReceived += (sender, e) => {
                if(!string.IsNullOrEmpty(e.Data)) {
                    LogHelper.LogMe(e.Data);
                }
            };
            process.ErrorDataReceived += (sender, e) => {
                if(!string.IsNullOrEmpty(e.Data)) {
                    LogHelper.LogMe(e.Data);
                }
            };
            bool retCode = process.Start();
            process.BeginErrorReadLine();
            process.BeginOutputReadLine();
            if(waitForInputIdle) {
                bool retValCode = process.WaitForInputIdle();
            }
            process.WaitForExit();
            process.Dispose();
        }
    
        /// <summary>
        /// Returns null on any failure, such as data protected under another user account; Encrypt
        /// throws instead.
        /// </summary>
        public static byte[] Decrypt(byte[] encrypted) {

            try {
                return ProtectedData.Unprotect(encrypted, null, DataProtectionScope.CurrentUser);
            } catch {
                return null;
            }
        }
        public static byte[] Encrypt(byte[] data) {
            return ProtectedData.Protect(data, null, DataProtectionScope.CurrentUser);
        }
        /// <summary>
        /// Decodes as UTF-16 to match EncryptString, and returns null when unprotecting fails.
        /// </summary>
        public static string DecryptString(byte[] encrypted) {
            try {
                return Encoding.Unicode.GetString(ProtectedData.Unprotect(encrypted, null, DataProtectionScope.CurrentUser));
            } catch {
                return null;
            }
        }
        public static byte[] EncryptString(string decrypted) {
            return ProtectedData.Protect(Encoding.Unicode.GetBytes(decrypted), null, DataProtectionScope.CurrentUser);
        }
        /// <summary>
        /// The cast throws InvalidCastException when the stored value is not a DWORD, such as a
        /// string value.
        /// </summary>
        public static int DoctorCount {
            get {
                // Defaults to 1 when the value is missing. A key that does not exist gives null,
                // which also defaults to 1.
                return (int)(Microsoft.Win32.Registry.GetValue(baseRegistryKey, @"DoctorCount", 1) ?? 1);
            }
        }
        /// <summary>
        /// Returns the entered password only when the dialog closes with OK, otherwise null; the
        /// dialog is shown topmost and disposed either way.
        /// </summary>
        internal static string ShowAdminPasswordDialog() {
            string tempAdminPassword = null;
            AdminPasswordDialog askDlg = new AdminPasswordDialog();
            askDlg.TopMost = true;

            if(askDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                tempAdminPassword = askDlg.AdminPassword;
            }
            askDlg.Dispose();
            return tempAdminPassword;
        }
        /// <summary>
        /// Doubles each single quote for use inside a SQL string literal, so it's becomes it''s;
        /// null passes through.
        /// </summary>
        public static string EscapeSQLString(string originalString) {
            if(originalString == null) {
                return null;
            }
            return originalString.Replace(@"'", @"''");
        }

        /// <summary>
        /// The setting's value must equal True, ignoring case. A missing key gives null, which
        /// compares unequal, so the result is false.
        /// </summary>
        internal static bool IsAppSettingTrue(string testString) {
            return string.Compare(System.Configuration.ConfigurationManager.AppSettings[testString], @"True", true) == 0;
        }

        /// <summary>
        /// Saturdays and Sundays count as non-working without a lookup; other days defer to
        /// DatesHelper.IsHoliday.
        /// </summary>
        internal static bool IsNonWorkingDay(DateTime date) {
            if(date.DayOfWeek == DayOfWeek.Sunday || date.DayOfWeek == DayOfWeek.Saturday) {
                return true;
            }
            return DatesHelper.IsHoliday(date);
        }
    }
}
