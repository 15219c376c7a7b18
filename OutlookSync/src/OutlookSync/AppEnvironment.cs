/*
 * Gathers static helpers used across the application. Many members read values under one
 * machine-wide registry key, whose path is set in the static constructor. Registry.GetValue
 * returns null when that key is absent and the supplied default only when the value name is
 * missing. Other members cover process shutdown, thread culture, native theme and memory calls,
 * config flags, formatting SOAP fault details, hashing a hardware identifier, and a usage report
 * sent to a web service. SendUsageLog combines several of the registry properties, the cached
 * version and the hash helper into a single call.
 */
namespace OutlookSync
{
    using Microsoft.Win32;
    using Brividor.VelriTra;
    using Brividor.ImageToolsLibrary;
    using System;
    using System.Configuration;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Security.Cryptography;
    using System.Text;
    using System.Threading;
    using System.Web;
    using System.Web.Services.Protocols;
    using System.Windows.Forms;
    using System.Xml;
    using Brividor.CommonElleliaHelpers;

    public static class AppEnvironment
    {
        /// <summary>
        /// Every registry property and GetKeyPath build on this field, so reassigning it redirects
        /// later reads. IsEnabled is read only once, in the static constructor, and does not follow
        /// such a change.
        /// </summary>
        public static string RegistryPath;
        public static bool IsEnabled;
        private static Version assemblyVersion;
        private static string activationKey;
        [DllImport("user32.dll", ExactSpelling=true)]
        public static extern int SetForegroundWindow(IntPtr handle);
        [DllImport("UxTheme.dll", CharSet=CharSet.Auto)]
        public static extern int SetWindowTheme(IntPtr handle, string subAppName, string subIdList);
        [DllImport("msvcrt.dll", EntryPoint="memcmp")]
        private static extern int CompareMemory(byte[] first, byte[] second, long count);
        static AppEnvironment()
        {
            RegistryPath = "HKEY_LOCAL_MACHINE\\SOFTWARE\\NorroTra\\Desktop";
            assemblyVersion = null;
            // The cast throws if the value exists but is not a DWORD, which would fail the type
            // initializer; a missing key makes GetValue return null, which leaves the flag
            // false.
            IsEnabled = (int?)Registry.GetValue(RegistryPath, "DirectMultipleAccess", 0) == 1;
        }

        /// <summary>
        /// Appends a numbered subkey to RegistryPath without checking that it exists. For example,
        /// index 3 yields the base path followed by "\language_3".
        /// </summary>
        public static string GetKeyPath(int index)
        {
            return (RegistryPath + "\\language_" + index.ToString());
        }

        public static int StoredCount
        {
            [DebuggerNonUserCode]
            get
            {
                // The unboxing cast throws if the key is absent, because GetValue then returns
                // null, or if the value is not a DWORD. A missing value name gives 0.
                return (int)Registry.GetValue(RegistryPath, "DisclaimerAccepted2", 0);
            }
        }

        /// <summary>
        /// Its result is used as a raw prefix by GetDataFolder and GetCacheFolder. When the value
        /// name is missing it is empty.
        /// </summary>
        [DebuggerNonUserCode]
        internal static string ReadStoredText()
        {
            return (string)Registry.GetValue(RegistryPath, "DataFolder", "");
        }

        public static int RoundedDoctorCount
        {
            [DebuggerNonUserCode]
            get
            {
                int doctorCount = Brividor.GenericDatabaseLibrary.DatabaseHelper.DoctorCount;
                // The count is rounded up to the next multiple of ten, except that exactly 1 stays
                // 1. The cast truncates the sum before multiplying. For 15: 14/10.0+1 = 2.4,
                // truncated to 2, giving 20. For 10: 1.9 becomes 1, giving 10. For 11: 2.0 gives
                // 20. For 0: 0.9 becomes 0, giving 0.
                int rounded = (doctorCount == 1) ? 1 : ((int)(((doctorCount - 1) / 10.0) + 1.0) * 10);
                return rounded;
            }
        }

        [DebuggerNonUserCode]
        internal static void KillOtherInstances(bool skipCurrent)
        {
            Process[] processes;
            int currentId = Process.GetCurrentProcess().Id;
            processes = Process.GetProcesses();
            for (int i = 0; i < processes.Length; i++)
            {
                Process process = processes[i];
                // With skipCurrent false, the running process is also killed if its name matches.
                // An exception thrown by Kill propagates and ends the loop, leaving later matches
                // running.
                if ((process.ProcessName == "DoctorsOffice") && ((process.Id != currentId) || !skipCurrent))
                {
                    process.Kill();
                }
            }
        }

        public static Version AssemblyVersion
        {
            [DebuggerNonUserCode]
            get
            {
                if (assemblyVersion == null)
                {
                    // Computed on first access and then cached. The Version constructor throws if
                    // the file's version string is null or is not in dotted numeric form.
                    assemblyVersion = new Version(FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion);
                }
                return assemblyVersion;
            }
        }

        /// <summary>
        /// The comparison is exact and case-sensitive. Any code other than the two handled here
        /// yields null, so callers must check for null.
        /// </summary>
        internal static string MapCodeToLabel(string code)
        {
            if (code == "LEGACY")
            {
                return "Brividor\\Doctors\\";
            }
            if (code == "dental")
            {
                return "Brividor\\Dentists\\";
            }
            return null;
        }

        internal static string GetDataFolder()
        {
            // No separator is inserted, so the stored folder must end with a backslash for the
            // subfolder to sit inside it.
            return (ReadStoredText() + "Archives\\");
        }

        internal static string GetCacheFolder()
        {
            return (ReadStoredText() + "Doctors\\");
        }

        public static string OwnerName
        {
            [DebuggerNonUserCode]
            get
            {
                return (string)Registry.GetValue(RegistryPath, "CompanyName", "");
            }
        }

        public static string InstallDate
        {
            [DebuggerNonUserCode]
            get
            {
                // When only the value name is missing, today's date formatted day/month/year is
                // returned. An absent key gives null.
                return (string)Registry.GetValue(RegistryPath, "LicenseDate", DateTime.Now.ToString("dd/MM/yyyy"));
            }
        }

        public static string SerialNumber
        {
            [DebuggerNonUserCode]
            get
            {
                // An empty value name reads the key's default, unnamed value.
                return (string)Registry.GetValue(RegistryPath, "", "");
            }
        }

        public static string ActivationKey
        {
            [DebuggerNonUserCode]
            get
            {
                return activationKey;
            }
            set
            {
                activationKey = value;
            }
        }

        public static void SetCulture(string cultureName)
        {
            SetCulture(Thread.CurrentThread, cultureName);
        }

        /// <summary>
        /// Sets both the formatting culture and the UI culture. An unknown or null name is
        /// swallowed, which leaves the thread's cultures unchanged.
        /// </summary>
        public static void SetCulture(Thread thread, string cultureName)
        {
            try
            {
                CultureInfo cultureInfo = CultureInfo.GetCultureInfo(cultureName);
                thread.CurrentCulture = cultureInfo;
                thread.CurrentUICulture = cultureInfo;
            }
            catch (Exception)
            {
            }
        }

        [DebuggerNonUserCode]
        internal static void ClearTabTheme(TabControl tabControl)
        {
            try
            {
                // Reading Handle creates the control's window if it does not exist yet. Passing
                // empty strings to SetWindowTheme turns off visual styles for that one control.
                // Only a missing UxTheme library is tolerated here.
                int result = SetWindowTheme(tabControl.Handle, "", "");
            }
            catch (DllNotFoundException)
            {
            }
        }

        public static bool BytesEqual(byte[] first, byte[] second)
        {
            // The length check must come first, because memcmp reads count bytes from both arrays.
            // A null array throws before any comparison.
            if (first.Length != second.Length)
            {
                return false;
            }
            return (CompareMemory(first, second, (long)first.Length) == 0);
        }

        internal static void CheckDpiScaling(Form form)
        {
            Graphics graphics = form.CreateGraphics();
            float dpiX = graphics.DpiX;
            float dpiY = graphics.DpiY;
            // Only the horizontal DPI is compared with 96, and the message appears on each call
            // while the DPI differs.
            if (dpiX != 96f)
            {
                DialogResult result = MessageBox.Show(ResourceStrings2.GetString(32838));
            }
            graphics.Dispose();
        }

        internal static bool IsAppSettingTrue(string key)
        {
            // The comparison ignores case, so "TRUE" or "True" counts as true. A missing key gives
            // null, which is not equal to "true", so the result is false.
            return (string.Compare(ConfigurationManager.AppSettings[key], "true", true) == 0);
        }

        internal static bool HasLegacyFlag
        {
            [DebuggerNonUserCode]
            get
            {
                object objectValue = Registry.GetValue(RegistryPath, "DisplayWeeklySchedule", 0);
                // The result depends only on whether the value is stored as a DWORD, not on its
                // number. A stored 0 still returns true. A missing key gives null, and a string
                // value is not an int, so both return false.
                if ((objectValue != null) && (objectValue is int))
                {
                    return true;
                }
                return false;
            }
        }

        public static string RegisteredMachine
        {
            [DebuggerNonUserCode]
            get
            {
                // When only the value name is missing, it falls back to the local machine name.
                return (string)Registry.GetValue(RegistryPath, "_ID", Environment.MachineName);
            }
        }

        public static string DescribeSoapError(SoapException exception)
        {
            string result = "";
            string errorCode = "";
            string errorMessage = errorCode;
            string errorSource = errorCode;
            try
            {
                // The splash screen is closed before parsing begins, whatever the outcome.
                SplashScreen.CloseForm(true);
                XmlDocument document = new XmlDocument();
                document.LoadXml(exception.Detail.OuterXml);
                XmlNamespaceManager nsmgr = new XmlNamespaceManager(document.NameTable);
                nsmgr.AddNamespace("ns", ResourceStrings2.GetString(6129));
                XmlNode node = document.DocumentElement.SelectSingleNode("/ns:Detail", nsmgr);
                // The fields are read in order, so a missing element stops at that point and keeps
                // what was already read. For example, if ErrorMsg is absent, ErrorCode is filled
                // and the message and source stay empty. If the Detail node is not found, all
                // three stay empty.
                try
                {
                    errorCode = node.SelectSingleNode("ns:ErrorCode", nsmgr).InnerText;
                    errorMessage = node.SelectSingleNode("ns:ErrorMsg", nsmgr).InnerText;
                    errorSource = node.SelectSingleNode("ns:ErrorSource", nsmgr).InnerText;
                }
                catch (Exception)
                {
                }
                // The six arguments alternate between a label and its value: message, code and
                // source.
                result = string.Format(ResourceStrings2.GetString(6334), new object[] { ResourceStrings.ErrorMsgString, errorMessage, ResourceStrings.ErrorCodeString, errorCode, ResourceStrings.ErrorSourceString, errorSource });
            }
            catch (Exception ex)
            {
                // Reached when the fault has no Detail, when its XML fails to load, or when
                // formatting fails.
                result = ResourceStrings.TanErrorString + ": " + ex.Message;
            }
            return result;
        }

        [DebuggerNonUserCode]
        internal static void ShowSplashWait()
        {
            // The status text is set before the splash starts, so the first frame already shows
            // it.
            SplashScreen.StatusText = ResourceStrings.PleaseWaitString;
            SplashScreen.StartSplashScreen(false, false, false);
        }

        public static string GetHashedIdentifier()
        {
            MainForm.ChatEventArgs eventArgs = new MainForm.ChatEventArgs();
            string uniqueIdentifier = HashAndEncode(eventArgs.PrimaryHardwareId);
            // The hash is compared against a fixed literal, and on a match a resource string is
            // returned in its place.
            if (uniqueIdentifier == "SController")
            {
                uniqueIdentifier = ResourceStrings2.GetString(23856);
            }
            return uniqueIdentifier;
        }

        internal static string HashAndEncode(string input)
        {
            ASCIIEncoding encoding = new ASCIIEncoding();
            SHA1Managed managed = new SHA1Managed();
            // ASCII encoding turns non-ASCII characters into '?' before hashing. SHA-1 gives 20
            // bytes, which Base64 renders as 28 characters. URL encoding then escapes '+', '/' and
            // '='. A null input throws in GetBytes.
            return HttpUtility.UrlEncode(Convert.ToBase64String(managed.ComputeHash(encoding.GetBytes(input))));
        }

        public static void SendUsageLog(bool showActivationMessage)
        {
            MainForm.ChatEventArgs eventArgs = new MainForm.ChatEventArgs();
            Brividor.DoctorsOffice.it.doctorsoffice.www.SurveyService service = new Brividor.DoctorsOffice.it.doctorsoffice.www.SurveyService();
            string ownerName = OwnerName;
            string installDate = InstallDate;
            bool enabled = IsEnabled;
            string uniqueIdentifier = HashAndEncode(eventArgs.PrimaryHardwareId);
            // Only the major and minor parts are sent, for example "3.7".
            string version = AssemblyVersion.ToString(2);
            // The kind is set to Unspecified, so the local wall-clock time is not marked as local
            // time.
            DateTime date = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Unspecified);
            int doctorCount = Brividor.GenericDatabaseLibrary.DatabaseHelper.DoctorCount;
            string language = eventArgs.BuildSummary();
            try
            {
                // A failure here is shown to the user rather than rethrown, so the method always
                // continues to the pauses below.
                string response = service.LogWebServicev2(ResourceStrings2.GetString(33233), ResourceStrings2.GetString(33276), ResourceStrings2.GetString(33303), language, ownerName, installDate, enabled, doctorCount, uniqueIdentifier, version, date, "");
            }
            catch (Exception ex)
            {
                DialogResult result = MessageBox.Show(ex.Message);
            }
            // The one-second pause always runs. The activation message adds another 1.5 seconds
            // and a message box, and the service is disposed only after both.
            Thread.Sleep(1000);
            if (showActivationMessage)
            {
                Thread.Sleep(1500);
                DialogResult result2 = MessageBox.Show(ResourceStrings2.GetString(33330));
            }
            service.Dispose();
        }

        public static void OpenHelpWebsite()
        {
            try
            {
                // The Italian page opens when the current culture's language is Italian, and the
                // default page opens for every other language. A failure to start the browser is
                // shown as a message instead of being thrown.
                if (Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName == "it")
                {
                    Process.Start("http://www.vendor.example/IT/DoctorsApp/DoctorsOffice.php");
                }
                else
                {
                    Process process = Process.Start("http://www.vendor.example/DoctorsApp/DoctorsOffice.php");
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show(ResourceStrings.CantOpenWebsiteString);
            }
        }
    }
}
