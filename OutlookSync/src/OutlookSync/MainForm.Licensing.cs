/*
 * Checks the product's activation and the system clock in the background, and reports to a remote
 * survey service when either check fails. SubmitLogLoop sleeps a random multiple of baseDelay,
 * then calls ValidateLicense and ValidateClockStamp. On failure it gathers registry values, a
 * rounded doctor count and a SHA-1 hash of a hardware identity built by the nested ChatEventArgs
 * class, sends them, closes the form through Invoke and rechecks the license. ValidateClockStamp
 * keeps a position-shifted copy of the last seen UTC time in the registry, so a clock moved back
 * by more than an hour is noticed. ChatEventArgs assembles identity strings from WMI queries and
 * registry values, with a registry setting choosing the mix.
 */
using Brividor.VelriTra;
using Brividor.VelriTra.FileSystem;
using Brividor.DoctorsOffice.Configuration;
using Brividor.GenericDatabaseLibrary;
using Brividor.LabInterfaceLibrary;
using System;
using System.Management;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Threading;
using Microsoft.Win32;
using Brividor.CommonElleliaHelpers;

namespace OutlookSync
{
    public partial class MainForm : Form
    {

        /// <summary>
        /// 2 means activated; without a valid activation the check refuses and gives 0.
        /// </summary>
        private int ValidateLicense(bool showMessages, bool silent) {
            // Neither flag is read; the result depends only on LicenseChecker.CheckLicense, and
            // SubmitLogLoop compares it with 2.
            return LicenseChecker.CheckLicense() ? 2 : 0;
        }

        /// <summary>
        /// Tells the survey service of repeated wrong serial codes; a failed call is ignored.
        /// </summary>
        internal static void ReportFailedAttempts(string who, string licenseDate, string code, string serialNumber, string subject, string shortMessage, int tryNumber) {
            // Declared outside the try so the finally block can dispose whatever instance was
            // created, even when construction or the call throws.
            Brividor.DoctorsOffice.it.doctorsoffice.www.SurveyService sv = null;
            try {
                sv = new Brividor.DoctorsOffice.it.doctorsoffice.www.SurveyService();
                // The attempt number is appended as text, so a shortMessage of "Attempt " with
                // tryNumber 3 is sent as "Attempt 3". The local time is sent with its kind set to
                // Unspecified, so it carries no local or UTC marker.
                sv.LogWebServicev2(subject, shortMessage + tryNumber, code, serialNumber, who, licenseDate,
                    AppEnvironment.IsEnabled, AppEnvironment.RoundedDoctorCount, AppEnvironment.ActivationKey,
                    AppEnvironment.AssemblyVersion.ToString(4), DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Unspecified),
                    "SURVEY_SERVICE_CODE");
            } catch {
            } finally {
                // Runs on success and on the swallowed failure alike; sv stays null only if the
                // constructor itself threw.
                if (sv != null) sv.Dispose();
            }
        }

        /// <summary>
        /// Runs as a blocking loop that never returns while activation and clock both pass, and it
        /// calls this.Invoke to close the form, so it must run on a background thread while the
        /// form's handle exists.
        /// </summary>
        public void SubmitLogLoop() {
            // random.Next(20) yields 0 to 19, so the first wait is 10 to 29 times baseDelay.
            var delay = baseDelay * (10 + random.Next(20));
            while (true) {
                System.Threading.Thread.Sleep(delay);
                int activated = 0;
                try {
                    // An InvalidLicenseException counts as not activated instead of ending the
                    // loop; any other exception still escapes the loop.
                    activated = ValidateLicense(false, true);
                } catch (Brividor.DoctorsOffice.InvalidLicenseException) {
                    activated = 0;
                }
                // Called on every pass, so each successful check also refreshes the stored
                // timestamp.
                bool clockValid = ValidateClockStamp();
                // Either an activation result other than 2 or a rejected clock leads to the single
                // report below, after which the method returns.
                if (activated != 2 || !clockValid) {
                    Brividor.DoctorsOffice.it.doctorsoffice.www.SurveyService sv = null;
                    try {
                        // The splash screen is shown while the report is prepared and is closed in
                        // the finally block whatever happens.
                        SplashScreen.StatusText = ResourceStrings2.GetString(24220);
                        SplashScreen.StartSplashScreen(false, true, true);
                        sv = new Brividor.DoctorsOffice.it.doctorsoffice.www.SurveyService();
                        string path = ResourceStrings2.GetString(25388);
                        // The three registry strings are read from one key path; the empty-string
                        // default applies only when the value is missing.
                        string vend = (string)Microsoft.Win32.Registry.GetValue(path, ResourceStrings2.GetString(495), "");
                        string customer_reg = (string)Microsoft.Win32.Registry.GetValue(path, ResourceStrings2.GetString(23302), "");
                        string key_reg = (string)Microsoft.Win32.Registry.GetValue(path, ResourceStrings2.GetString(23327), "");
                        // The count is rounded up to the next multiple of ten, except exactly one
                        // doctor stays 1. For example 7 becomes (int)(0.6 + 1) * 10 = 10, 11
                        // becomes 20, and 0 becomes (int)0.9 * 10 = 0.
                        int doctors = DatabaseHelper.DoctorCount;
                        int doctor_count = 0;
                        if (doctors == 1) doctor_count = 1;
                        else doctor_count = (int)((doctors - 1) / 10.0 + 1) * 10;
                        // When the customer value ends with this suffix, the rounded count is
                        // snapped to a tier instead: 0 or 1 become 4, 10 stays 10, 30 becomes 50,
                        // 60 becomes 75, and anything above 75 becomes 1000.
                        if(customer_reg.EndsWith(ResourceStrings2.GetString(23350))) {
                            if (doctor_count <= 4) doctor_count = 4;
                            else if (doctor_count <= 10) doctor_count = 10;
                            else if (doctor_count <= 20) doctor_count = 20;
                            else if (doctor_count <= 50) doctor_count = 50;
                            else if (doctor_count <= 75) doctor_count = 75;
                            else doctor_count = 1000;
                        }
                        // The registry value is cast straight to int, and only a value of 1 is
                        // sent as true in the report.
                        int nottrian = (int)Microsoft.Win32.Registry.GetValue(path, ResourceStrings2.GetString(23359), 0);
                        var version = AppEnvironment.AssemblyVersion;
                        // chatEventArgs is created lazily and kept in the field for later reports.
                        if (chatEventArgs == null) {
                            chatEventArgs = new ChatEventArgs();
                        }
                        // Only a SHA-1 hash of the identity string is sent, not the raw hardware
                        // values.
                        var customerHash = HashToken(chatEventArgs.PrimaryHardwareId);
                        // The subject combines a fixed prefix with one of two resource strings
                        // chosen by clockValid, so the report shows which check failed.
                        string rtn = sv.LogWebServicev2(ResourceStrings2.GetString(25503) + (clockValid ? ResourceStrings2.GetString(25611) : ResourceStrings2.GetString(25596)), ResourceStrings2.GetString(24405) + vend, "", "",
                            customer_reg, key_reg, nottrian == 1, doctor_count, customerHash, version.ToString(4), System.DateTime.SpecifyKind(System.DateTime.Now, System.DateTimeKind.Unspecified), ResourceStrings2.GetString(5732));
                    } catch {
                        // Any failure while gathering or sending is swallowed after a two-second
                        // pause, and the method still goes on to close the form.
                        Thread.Sleep(2000);
                    } finally {
                        if (sv != null) sv.Dispose();
                        // CloseForm runs after sv is disposed, pairing with the StartSplashScreen
                        // call above even when the report failed.
                        SplashScreen.CloseForm(true);
                    }
                    // isSubmitting is cleared before the form is closed; Invoke runs Close on the
                    // UI thread and waits for it.
                    isSubmitting = false;
                    this.Invoke(new ThreadStart(this.Close));
                    // The license is checked again after the form has closed, and the loop then
                    // ends for good.
                    LicenseChecker.CheckLicense();
                    return;
                }
                // A fresh random multiplier is drawn for each pass, so successive checks are not
                // evenly spaced.
                delay = baseDelay * (10 + random.Next(20));
            }           
        }
        /// <summary>
        /// Returns false only when the current UTC time is more than one hour before the stored
        /// time. For example, stored 10:00 and now 08:30 gives a difference of minus 1.5 hours, so
        /// false is returned and the stored value is left as it is.
        /// </summary>
        private bool ValidateClockStamp() {
            long now = System.DateTime.Now.ToUniversalTime().Ticks;
            try {
                string stored = (string)Microsoft.Win32.Registry.GetValue(AppEnvironment.RegistryPath, ResourceStrings2.GetString(25638), "");
                // A missing or unparseable value makes DecodeTimestamp throw; the empty catch then
                // treats it like a passing check and a new stamp is written.
                long last = DecodeTimestamp(stored);
                if (now - last < -TimeSpan.FromHours(1).Ticks) {
                    return false;
                }
            } catch {
            }
            // Reached on every passing check, so the stored time moves forward each time the check
            // runs.
            string encoded = EncodeTimestamp(now);
            Microsoft.Win32.Registry.SetValue(AppEnvironment.RegistryPath, ResourceStrings2.GetString(25638), encoded);
            return true;
        }
        /// <summary>
        /// Reverses EncodeTimestamp by subtracting each character's position from it, then parses
        /// the result as ticks; long.Parse throws on an empty or non-numeric result.
        /// </summary>
        private long DecodeTimestamp(string longString) {
            System.Text.StringBuilder retval = new System.Text.StringBuilder(longString.Length);
            int count = 0;
            foreach (var item in longString)
            {
                retval = retval.Append((char)(item - count++));
            }
            return long.Parse(retval.ToString());
        }
        /// <summary>
        /// Shifts each digit character up by its zero-based position. For example "123" becomes
        /// '1'+0, '2'+1, '3'+2, which is "135".
        /// </summary>
        private string EncodeTimestamp(long serverDate) {
            string tmpstr = serverDate.ToString();
            System.Text.StringBuilder sb = new System.Text.StringBuilder(tmpstr.Length);
            int count = 0;
            foreach(var item in tmpstr) {
                sb = sb.Append((char)(item + count++));
            }
            return sb.ToString();
        }
        /// <summary>
        /// Polls asyncResult. Once it has completed, the form is closed on the UI thread and the
        /// license is rechecked, as in SubmitLogLoop. Otherwise the next tick is rescheduled 60,000
        /// to 174,000 milliseconds later, since random.Next(20) gives 0 to 19.
        /// </summary>
        private void OnRetryTick(object sender, EventArgs e) {
            if(this.asyncResult.IsCompleted) {
                isSubmitting = false;
                this.Invoke(new ThreadStart(this.Close));
                LicenseChecker.CheckLicense();
            } else {
                pollTimer.Interval = 6000 * (10 + random.Next(20));
            }
        }
        /// <summary>
        /// ASCIIEncoding turns characters outside ASCII into '?', so such identities share bytes
        /// before hashing. The Base64 text is URL-encoded, escaping its '+', '/' and '='
        /// characters.
        /// </summary>
        internal string HashToken(string value) {
            System.Text.ASCIIEncoding asciiEncoding = new System.Text.ASCIIEncoding();
            SHA1Managed sha1 = new SHA1Managed();
            return System.Web.HttpUtility.UrlEncode(Convert.ToBase64String(sha1.ComputeHash(asciiEncoding.GetBytes(value))));
        }
        /// <summary>
        /// Concatenates the decimal byte values with no separator, so "AB" becomes "6566".
        /// </summary>
        internal string BytesToDigits(string value) {
            System.Text.ASCIIEncoding asciiEncoding = new System.Text.ASCIIEncoding();
            string str = "";
            byte[] bytes = asciiEncoding.GetBytes(value);
            foreach (var item in bytes) {
                str += item.ToString();
            }
            return str;
        }
        private void ShowWarningIcon() {
            communicationsButton.Image = ResourceStrings.warning;
        }

        /// <summary>
        /// Disposes labInterface and clears the field so nothing later reuses the disposed
        /// instance.
        /// </summary>
        private void OnFormClosed(object sender, FormClosedEventArgs e) {
            labInterface.Dispose();
            labInterface = null;
        }
        private void OnDisableHintsClick(object sender, EventArgs e) {
            options.AutoShowHintsStickyNotes = false;
        }

        private void OnSurveyButtonClick(object sender, EventArgs e) {
            clientsButton.PerformClick();
        }

        private void OnHelpMenuClick(object sender, EventArgs e) {
            RebuildUsersMenuSafely(sender, e);
        }

        /// <summary>
        /// Builds identity strings from WMI and the registry on every property read; nothing is
        /// cached, so each read queries the system again.
        /// </summary>
        internal class ChatEventArgs
        {
            /// <summary>
            /// The registry number picks one of three compositions: 71 selects CompactHardwareId, 2
            /// selects ExtendedHardwareId, and any other value, including the default 0, selects
            /// FullHardwareId.
            /// </summary>
            public string PrimaryHardwareId {
                get {
                    int hashVersion = (int)Microsoft.Win32.Registry.GetValue(AppEnvironment.RegistryPath, ResourceStrings2.GetString(1393), 0);
                    if (hashVersion == 71) return CompactHardwareId;
                    else if (hashVersion == 2) return ExtendedHardwareId;
                    else return FullHardwareId;
                }
            }

            public string FullHardwareId {
                get {
                    return GetSystemInfo() + GetAdapterInfo() + GetOsDriveSerial() + GetNetworkAdapters() + GetPrimaryMac();
                }
            }
            public string ExtendedHardwareId {
                get {
                    return GetSystemInfo() + GetAdapterInfo() + GetOsDriveSerial() + GetBaseboardInfo() + GetProductKey();
                }
            }
            public string CompactHardwareId {
                get {
                    // Same as ExtendedHardwareId without the GetSystemInfo part.
                    return GetAdapterInfo() + GetOsDriveSerial() + GetBaseboardInfo() + GetProductKey();
                }
            }

            /// <summary>
            /// The only place GetDiskInfo is used; its value enters this summary but no identity
            /// string.
            /// </summary>
            internal string BuildSummary() {
                return string.Format(ResourceStrings2.GetString(67730), GetSystemInfo(), GetAdapterInfo(), GetDiskInfo(), GetOsDriveSerial(),
                    GetNetworkAdapters(), GetPrimaryMac(), GetBaseboardInfo(), GetProductKey());
            }

            /// <summary>
            /// An exception's message is returned in place of the key, so it becomes part of any
            /// identity built from it.
            /// </summary>
            private string GetProductKey() {
                try {
                    string key = (string)Microsoft.Win32.Registry.GetValue(ResourceStrings2.GetString(67942), ResourceStrings2.GetString(68043), "");
                    if (string.IsNullOrEmpty(key)) {
                        // Falls back to RegistryWOW6432.GetRegKey64 with a different key path but
                        // the same value name when the first read gives nothing.
                        key = Brividor.CommonElleliaHelpers.Registry.RegistryWOW6432.GetRegKey64(Brividor.CommonElleliaHelpers.Registry.RegHive.HKEY_LOCAL_MACHINE,
                            ResourceStrings2.GetString(68066), ResourceStrings2.GetString(68043));
                    }
                    return key;
                } catch (Exception e) {
                    return e.Message;
                }
            }

            /// <summary>
            /// Returns the target property of the first instance whose ToString succeeds. A null
            /// property throws inside the try and the next instance is tried; if none succeeds the
            /// result is "". Errors from ManagementClass or GetInstances are not caught.
            /// </summary>
            private string QueryWmiValue(string managementObject, string target, string filterProperty) {
                string retval = "";
                ManagementClass managementClass = new ManagementClass(managementObject);
                foreach (ManagementObject mgmtObject in managementClass.GetInstances()) {
                    if (filterProperty != null) {
                        // The filter comparison sits outside the try, so a null filter property
                        // throws to the caller; every caller here passes null.
                        if (mgmtObject[filterProperty].ToString() != ResourceStrings2.GetString(68129)) continue;
                    }
                    if (retval == "") {
                        try {
                            retval = mgmtObject[target].ToString();
                            break;
                        } catch {
                        }
                    }
                }
                return retval;
            }
            /// <summary>
            /// Returns the smallest value by String.Compare over all instances. An empty value is
            /// replaced by the next one, so it wins only when every value is empty; for example
            /// "B2" and "A7" give "A7".
            /// </summary>
            private string QueryWmiMinValue(string managementObject, string target, string filterProperty) {
                string retval = "";
                ManagementClass managementClass = new ManagementClass(managementObject);
                foreach (ManagementObject mgmtObject in managementClass.GetInstances()) {
                    if (filterProperty != null) {
                        if (mgmtObject[filterProperty].ToString() != ResourceStrings2.GetString(68129)) continue;
                    }
                    try {
                        string val = mgmtObject[target].ToString();
                        if (string.IsNullOrEmpty(retval) || String.Compare(val, retval) < 0) {
                            retval = val;
                        }
                    } catch {
                    }
                }
                return retval;
            }

            /// <summary>
            /// Uses only the first instance. A null first property throws, and the message is
            /// returned; the last two properties become empty text when null. With no instances the
            /// result is null, which concatenation treats as empty.
            /// </summary>
            private string GetBaseboardInfo() {
                try {
                    ManagementClass boardClass = new ManagementClass(ResourceStrings2.GetString(68138));
                    foreach (ManagementObject item in boardClass.GetInstances()) {
                        string first = item[ResourceStrings2.GetString(68169)].ToString();
                        object second = item[ResourceStrings2.GetString(68192)];
                        string secondText;
                        if (second == null) secondText = null;
                        else secondText = second.ToString();
                        return first + secondText + item[ResourceStrings2.GetString(68215)]?.ToString() + item[ResourceStrings2.GetString(68232)]?.ToString();
                    }
                } catch (Exception e) {
                    return e.Message;
                }
                return null;
            }
            private string GetSystemInfo() {
                string wmiClass = ResourceStrings2.GetString(68316);
                // Each of the six properties runs its own enumeration of the same WMI class.
                return QueryWmiValue(wmiClass, ResourceStrings2.GetString(68264), null) + QueryWmiValue(wmiClass, ResourceStrings2.GetString(68337), null) +
                    QueryWmiValue(wmiClass, ResourceStrings2.GetString(68372), null) + QueryWmiValue(wmiClass, ResourceStrings2.GetString(68409), null) +
                    QueryWmiValue(wmiClass, ResourceStrings2.GetString(68434), null) + QueryWmiValue(wmiClass, ResourceStrings2.GetString(15801), null);
            }
            private string GetDiskInfo() {
                string wmiClass = ResourceStrings2.GetString(68457);
                return QueryWmiValue(wmiClass, ResourceStrings2.GetString(68488), null) + QueryWmiValue(wmiClass, ResourceStrings2.GetString(68264), null) +
                    QueryWmiValue(wmiClass, ResourceStrings2.GetString(68499), null) + QueryWmiValue(wmiClass, ResourceStrings2.GetString(68522), null);
            }
            private string GetOsDriveSerial() {
                // The OS drive letter plus a resource suffix forms the text that a logical disk's
                // property must equal exactly.
                string osDrive = CommonFolders.GetOSDriveLetter() + ResourceStrings2.GetString(68543);
                ManagementClass driveClass = new ManagementClass(ResourceStrings2.GetString(68457));
                foreach (ManagementObject drive in driveClass.GetInstances()) {
                    // Walks from each drive instance to its related objects and then to their
                    // related objects, returning four properties of the outer drive for the first
                    // inner object that matches.
                    foreach (ManagementObject partition in drive.GetRelated(ResourceStrings2.GetString(68546))) {
                        foreach (ManagementBaseObject logicalDisk in partition.GetRelated(ResourceStrings2.GetString(68585))) {
                            try {
                                // Exceptions from this comparison are swallowed per object, but
                                // errors from the enumerations themselves propagate to the caller.
                                if (logicalDisk[ResourceStrings2.GetString(68255)].ToString() == osDrive) {
                                    return string.Format(ResourceStrings2.GetString(68620), drive[ResourceStrings2.GetString(68488)], drive[ResourceStrings2.GetString(68264)],
                                        drive[ResourceStrings2.GetString(68499)], drive[ResourceStrings2.GetString(68522)]);
                                }
                            } catch (Exception) { }
                        }
                    }
                }

                // Fallback when no WMI object matched: scans two levels of subkeys under this HKLM
                // path for a value equal to a resource string.
                string mountedDevicesPath = ResourceStrings2.GetString(68645);
                RegistryKey devicesKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(mountedDevicesPath);
                foreach (string keyname in devicesKey.GetSubKeyNames()) {
                    RegistryKey key = null;
                    try {
                        key = devicesKey.OpenSubKey(keyname);
                        foreach (string keyname1 in key.GetSubKeyNames()) {
                            string fullRegPath = string.Format(ResourceStrings2.GetString(68704), mountedDevicesPath, keyname, keyname1);
                            if ((string)Microsoft.Win32.Registry.GetValue(fullRegPath, ResourceStrings2.GetString(68765), "") == ResourceStrings2.GetString(68780)) {
                                // Formats with the same pattern as the WMI branch, filling the
                                // third slot from the upper-cased subkey names and the fourth from
                                // a separate WMI query.
                                return string.Format(ResourceStrings2.GetString(68620),
                                    Microsoft.Win32.Registry.GetValue(fullRegPath, ResourceStrings2.GetString(68789), ""),
                                    Microsoft.Win32.Registry.GetValue(fullRegPath, ResourceStrings2.GetString(68814), ""),
                                    ResourceStrings2.GetString(68821) + keyname.ToUpper() + ResourceStrings2.GetString(12947) + keyname1.ToUpper(),
                                    QueryWmiValue(ResourceStrings2.GetString(68457), ResourceStrings2.GetString(68522), null));
                            }
                        }
                    } catch {
                    } finally {
                        // Closes each opened subkey whether or not it matched; a match returns
                        // from inside the try, so this still runs.
                        if (key != null) {
                            key.Close();
                        }
                    }
                }
                devicesKey.Close();
                // An empty result adds nothing to the identity strings built from it.
                return "";
            }
            private string GetAdapterInfo() {
                string wmiClass = ResourceStrings2.GetString(68830);
                return QueryWmiValue(wmiClass, ResourceStrings2.GetString(68488), null) + QueryWmiValue(wmiClass, ResourceStrings2.GetString(68264), null) +
                    QueryWmiValue(wmiClass, ResourceStrings2.GetString(68255), null) + QueryWmiValue(wmiClass, ResourceStrings2.GetString(68409), null);
            }
            private string GetPrimaryMac() {
                int useLowest = 0;
                try {
                    // A failed registry read leaves the flag at 0, which selects the
                    // first-instance query.
                    useLowest = (int)Microsoft.Win32.Registry.GetValue(AppEnvironment.RegistryPath, ResourceStrings2.GetString(69019), 0);
                } catch {
                }
                if (useLowest == 1) {
                    // A flag value of 1 makes the choice independent of enumeration order by
                    // taking the smallest value across all instances.
                    return QueryWmiMinValue(ResourceStrings2.GetString(69060), ResourceStrings2.GetString(68499), null);
                }
                return QueryWmiValue(ResourceStrings2.GetString(69060), ResourceStrings2.GetString(68499), null);
            }
            private string GetNetworkAdapters() {
                return QueryWmiValue(ResourceStrings2.GetString(69099), ResourceStrings2.GetString(68499), null);
            }
        }
    }
}
