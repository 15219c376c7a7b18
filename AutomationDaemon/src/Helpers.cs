/*
 * Holds shared start-up state and small utilities for the daemon. The static constructor picks
 * this run's log file paths in a desktop folder and the local app-data folder. It also reads the
 * database server name from the installed DoctorsOffice configuration file, and the logging, text
 * and autostart helpers below rely on those values. All three log files share one timestamp taken
 * when the type is first used, so each run writes its own LOG, EMAIL and SMS files. Any failure
 * during initialization only shows a message box, so members assigned after the failing step stay
 * null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Reflection;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using Brividor.ClientClassLibrary;
using Brividor.VelriTra;
using Brividor.Prestations;
using Brividor.SmsProviderGateway;
using System.Security.Cryptography;

namespace AutomationDaemon
{
    public static class Helpers
    {
        /// <summary>
        /// Registry key read once in the static constructor to find the DoctorsOffice installation
        /// directory.
        /// </summary>
        public static string baseRegistryKey = @"HKEY_LOCAL_MACHINE\SOFTWARE\ZalvazoDordalin\DoctorsOffice";
        private static string emailLogFile;
        private static string smsLogFile;
        private static string logsFolder;
        private static string logFile;

        public static string DatabaseComputer { get; private set; }
        public static string LocalAppsFolder { get; internal set; }

        /// <summary>
        /// Shared Prestation built once with first argument -1 and an "any service" label, usable
        /// wherever a catch-all entry is needed.
        /// </summary>
        public static Prestation AnyTask { get; internal set; }

        static Helpers()
        {
            AnyTask = new Prestation(-1, 0, " -QUALSIASI PRESTAZIONE- ", 0, 0, " -QUALSIASI PRESTAZIONE- ", "", "  -QUALSIASI PRESTAZIONE- ", "", 0, 0, 0, 0, 0, false, 0, false, false);
            try
            {
                // Set first, so Options can still build its data file path if a later step here
                // throws.
                LocalAppsFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Andrea Dordalin\DoctorsOffice";
                logsFolder = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) + @"\DoctorsOfficeLogs";
                // The stamp has second resolution, so every file name built from it is unique per
                // run unless two runs start within the same second.
                string timestamp = DateTime.Now.ToString("yyyy_MM_dd - HH_mm_ss");
                logFile = string.Format(@"{0}\{1}_LOG.txt", logsFolder, timestamp);
                // The folder is created before any log write, and the EMAIL and SMS files live in
                // the same folder.
                if (!Directory.Exists(logsFolder)) Directory.CreateDirectory(logsFolder);
                emailLogFile = logsFolder + string.Format(@"\{0}_EMAIL.txt", timestamp);
                smsLogFile = logsFolder + string.Format(@"\{0}_SMS.txt", timestamp);

                // GetValue returns the given default only when the key exists but lacks the value.
                string installationDirectory = (string)Registry.GetValue(baseRegistryKey, "InstallationDirectory", @"C:\Program Files\Zalvazo Dordalin\DoctorsOffice2021");
                string configFile = installationDirectory + @"\DoctorsOffice.exe.config";
                string configFileText = File.ReadAllText(configFile);
                // Keeps the text after the first Data Source= up to the next comma, backslash,
                // semicolon or quote, so "Data Source=SRV01,1433;..." yields "SRV01". Remove throws
                // when none of these follows, and DatabaseComputer then stays null.
                int pos1 = configFileText.IndexOf(@"=""Data Source=") + @"=""Data Source=".Length;
                string configDataSource = configFileText.Substring(pos1);
                int pos2 = configDataSource.IndexOfAny(new[] { ',', '\\', ';', '"' });
                DatabaseComputer = configDataSource.Remove(pos2);
            }
            catch (Exception ex)
            {
                // The exception is swallowed after the message, so the type still initializes and
                // later calls see whatever was assigned before the failure.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Writes lines such as "14:05:09 text" to this run's LOG file. On failure it waits 100 ms
        /// and retries once, and a second failure writes the line to a fresh timestamped LOGEXTRA
        /// file. An exception from that last write is not caught.
        /// </summary>
        public static void LogMe(string text)
        {
            try
            {
                File.AppendAllText(logFile, string.Format("{0:HH}:{0:mm}:{0:ss} {1}\r\n", DateTime.Now, text));
            }
            catch
            {
                try
                {
                    System.Threading.Thread.Sleep(100);
                    File.AppendAllText(logFile, string.Format("{0:HH}:{0:mm}:{0:ss} {1}\r\n", DateTime.Now, text));
                }
                catch
                {
                    string timestamp = DateTime.Now.ToString("yyyy_MM_dd - HH_mm_ss");
                    string extraLogFile = string.Format(@"{0}\{1}_LOGEXTRA.txt", logsFolder, timestamp);
                    File.WriteAllText(extraLogFile, string.Format("{0:HH}:{0:mm}:{0:ss} {1}\r\n", DateTime.Now, text));
                }
            }
        }

        /// <summary>
        /// Appends the text exactly as given, with no timestamp or line break, to this run's SMS
        /// file.
        /// </summary>
        internal static void LogFakeSms(string text)
        {
            File.AppendAllText(smsLogFile, text);
        }

        /// <summary>
        /// Appends the text exactly as given, with no timestamp or line break, to this run's EMAIL
        /// file.
        /// </summary>
        internal static void LogFakeEmail(string text)
        {
            File.AppendAllText(emailLogFile, text);
        }

        /// <summary>
        /// Turns each tag into a space and then decodes entities, so
        /// "&lt;b&gt;A&amp;amp;B&lt;/b&gt;" becomes " A&amp;B ". Whitespace is not trimmed or
        /// collapsed.
        /// </summary>
        public static string ExtractText(string html)
        {
            Regex regex = new Regex("<[^>]+>", RegexOptions.IgnoreCase);
            string simple = regex.Replace(html, " ");
            simple = HttpUtility.HtmlDecode(simple);
            return simple;
        }

        /// <summary>
        /// Words split on single spaces are handled recursively. Each word keeps its leading
        /// non-letters, uppercases its first letter and lowercases the rest, so "(mario ROSSI"
        /// gives "(Mario Rossi". Empty words from double spaces, and words with no letter, come
        /// back unchanged.
        /// </summary>
        internal static string Capitalize(string word)
        {
            if (word.Contains(' '))
            {
                string[] split = word.Split(' ');
                for (int j = 0; j < split.Length; j++)
                {
                    split[j] = Capitalize(split[j]);
                }
                return string.Join(" ", split);
            }
            if (word.Length == 0) return word;
            int i = 0;
            while (!char.IsLetter(word[i]))
            {
                i++;
                if (i >= word.Length) return word;
            }
            return word.Substring(0, i) + word.Substring(i, 1).ToUpper() + word.Substring(i + 1).ToLower();
        }

        /// <summary>
        /// Adds or removes the current user's Run entry. It starts this executable with
        /// -Background, the argument Main treats as a headless start. Removing a missing entry does
        /// not throw because DeleteValue gets false.
        /// </summary>
        internal static void EnableAtWindowsStart(bool enable)
        {
            string value = Assembly.GetExecutingAssembly().Location + " -Background";
            RegistryKey rk = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);

            if (enable)
                rk.SetValue("AutomationDaemon", value);
            else
                rk.DeleteValue("AutomationDaemon", false);
        }
    }
}
