/*
 * Checks a license fingerprint and holds small helpers for the visit control.
 * CheckSecurityFingerprint builds a text string from registry values, database values, a seat
 * count and the entry assembly's major.minor version. It mixes that string, hashes it with
 * ComputeEncodedHash, and compares the result with the code stored in the registry. Up to three
 * forms of the string are tried, the last once for each of 100 days starting today. The nested
 * classes carry an owner control and a tab page or id into event handlers and predicates, and they
 * change the owner's tabs, options and unsaved flag.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Text;
using System.Security.Cryptography;
using System.Windows.Forms;
using App.Appointments;
using Brividor.ClientClassLibrary;
using Brividor.AppointmentClassLibrary;
using Brividor.ImageToolsLibrary;
using Brividor.GenericDatabaseLibrary;
using Brividor.VisitCustomFormsLibrary;
using Microsoft.Win32;
using App;

namespace Brividor.MedicalVisitControl
{

    public partial class MedicalVisitControl : UserControl, IMediaSupplier
    {
        /// <summary>
        /// Returns true when the current process name equals a name read from the string table.
        /// CheckSecurityFingerprint then passes without reading the registry.
        /// </summary>
        public bool DesignMode { get { return Process.GetCurrentProcess().ProcessName == EncodedStringTable.ReadString(40056); } }
    
        /// <summary>
        /// Returns true as soon as any variant's hash equals the stored registry code, and false
        /// only after every variant has failed.
        /// </summary>
        public bool CheckSecurityFingerprint()
        {
            if (DesignMode) return true;

            string regFoldername = EncodedStringTable.ReadString(266);

            string regSecurityCode = (string)Registry.GetValue(regFoldername, EncodedStringTable.ReadString(40069), string.Empty);
            string myClientID = (string)Registry.GetValue(regFoldername, EncodedStringTable.ReadString(40090), string.Empty);
            string mySerialKey = (string)Registry.GetValue(regFoldername, EncodedStringTable.ReadString(40115), string.Empty);
            // The seat count is rounded up to the next multiple of ten, except that a single
            // doctor stays at 1. For example, 2 to 10 doctors give 10, and 11 doctors give
            // (int)(10/10d + 1) * 10 = 20. Zero doctors give (int)0.9 * 10 = 0.
            int doctorCount = DatabaseHelper.DoctorCount;
            int allowedLicenses;
            if (doctorCount == 1) allowedLicenses = 1;
            else allowedLicenses = (int)(((doctorCount - 1) / 10d) + 1d) * 10;
            // For client IDs with this suffix the count is snapped up to the next tier. For
            // example, 1 becomes 4, 30 becomes 50, and 80 becomes 1000.
            if (myClientID.EndsWith(EncodedStringTable.ReadString(40138)))
            {
                if (allowedLicenses <= 4) allowedLicenses = 4;
                else if (allowedLicenses <= 10) allowedLicenses = 10;
                else if (allowedLicenses <= 20) allowedLicenses = 20;
                else if (allowedLicenses <= 50) allowedLicenses = 50;
                else if (allowedLicenses <= 75) allowedLicenses = 75;
                else allowedLicenses = 1000;
            }
            int readOnlyStatus = (int)Registry.GetValue(regFoldername, EncodedStringTable.ReadString(40147), 0);
            // Only Major.Minor of the entry assembly's file version goes into the string, through
            // ToString(2). The FileVersion text must parse as a Version.
            Version versionNumber = new Version(FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetEntryAssembly().Location).FileVersion);
            string activationKey = DatabaseHelper.ActivationKey;
            // The .NET type and enum ToString calls add fixed text. Only the registry values,
            // activation key, read-only flag, seat count and version vary between machines.
            string str = activationKey + Type.EmptyTypes.ToString() + mySerialKey + (ConfigurationPropertyOptions.IsDefaultCollection).ToString() +
                                              myClientID + Encoding.ASCII.ToString() + (readOnlyStatus == 1 ? EncodedStringTable.ReadString(40191) : EncodedStringTable.ReadString(40164)) +
                                              allowedLicenses.ToString() +
                                              ConfigurationSaveMode.Full.ToString() +
                                              EncodedStringTable.ReadString(40218) +
                                              1471.ToString() +
                                              EncodedStringTable.ReadString(40243) +
                                              1471.ToString() +
                                              Type.Missing.ToString() +
                                              versionNumber.ToString(2);

            // Each character is followed by its mirror from the end. For example, "abc" becomes
            // a,c,b,b,c,a, giving "acbbca" at twice the length.
            char[] c = new char[str.Length * 2];
            string output;
            for (int i = 0; i < str.Length; i++)
            {
                c[i * 2] = str[i];
                c[(i * 2) + 1] = str[(str.Length - 1) - i];
            }
            output = this.ComputeEncodedHash(new string(c));
            // The second variant is identical to the first except that table entry 40252 replaces
            // 40218.
            if (output != regSecurityCode)
            {
                str = activationKey + Type.EmptyTypes.ToString() + mySerialKey + (ConfigurationPropertyOptions.IsDefaultCollection).ToString() +
                                                  myClientID + Encoding.ASCII.ToString() + (readOnlyStatus == 1 ? EncodedStringTable.ReadString(40191) : EncodedStringTable.ReadString(40164)) +
                                                  allowedLicenses.ToString() +
                                                  ConfigurationSaveMode.Full.ToString() +
                                                  EncodedStringTable.ReadString(40252) +
                                                  1471.ToString() +
                                                  EncodedStringTable.ReadString(40243) +
                                                  1471.ToString() +
                                                  Type.Missing.ToString() +
                                                  versionNumber.ToString(2);
                c = new char[str.Length * 2];
                for (int i = 0; i < str.Length; i++)
                {
                    c[i * 2] = str[i];
                    c[(i * 2) + 1] = str[(str.Length - 1) - i];
                }
                output = this.ComputeEncodedHash(new string(c));
                if (output == regSecurityCode) return true;
            }
            // This is reached only when both fixed variants failed. If the first variant matched,
            // output equals the stored code and control falls to the final return true.
            if (output != regSecurityCode)
            {
                DateTime now = DateTime.Now;
                DateTime date = now.Date;
                string allowedLicenceString = allowedLicenses.ToString();
                if (versionNumber >= new Version(4, 3, 0, 0)) allowedLicenceString = "";  
                // A code dated today or up to 99 days ahead is accepted. Each day's date,
                // formatted with a table pattern, is put into the string in place of the seat
                // count position.
                for (int j = 0; j < 100; j++)
                {
                    now = date.AddDays(j);
                    string byteConverter = now.ToString(EncodedStringTable.ReadString(22675));
                    str = activationKey + Type.EmptyTypes.ToString() + mySerialKey + (ConfigurationPropertyOptions.IsDefaultCollection).ToString() +
                                                      myClientID + Encoding.ASCII.ToString() + (readOnlyStatus == 1 ? EncodedStringTable.ReadString(40191) : EncodedStringTable.ReadString(40164)) +
                                                      allowedLicenceString + byteConverter +
                                                      ConfigurationSaveMode.Full.ToString() +
                                                      EncodedStringTable.ReadString(40285) +
                                                      1471.ToString() +
                                                      EncodedStringTable.ReadString(40243) +
                                                      1471.ToString() +
                                                      Type.Missing.ToString() +
                                                      versionNumber.ToString(2);
                    c = new char[str.Length * 2];
                    for (int i = 0; i < str.Length; i++)
                    {
                        c[i * 2] = str[i];
                        c[(i * 2) + 1] = str[(str.Length - 1) - i];
                    }
                    output = this.ComputeEncodedHash(new string(c));
                    if (output == regSecurityCode) return true;
                } 
                return false;
            }
            return true;
        }  

        /// <summary>
        /// Hashes the ASCII bytes of the text with SHA-1, so characters outside ASCII are replaced
        /// before hashing. The 20-byte digest becomes 28 Base64 characters, then is URL-encoded so
        /// '+', '/' and '=' appear as escapes, matching the stored form.
        /// </summary>
        string ComputeEncodedHash(string cookie)
        {  
            ASCIIEncoding encoding = new ASCIIEncoding();
            SHA1Managed sha = new SHA1Managed();
            string output = System.Web.HttpUtility.UrlEncode(Convert.ToBase64String(sha.ComputeHash(encoding.GetBytes(cookie))));
            return output;
        }

        /// <summary>
        /// Event handler that only sets the unsaved flag. It can be attached to any
        /// EventHandler-typed event.
        /// </summary>
        void MarkUnsaved(object sender, EventArgs e)
        {
            hasUnsavedChanges = true;
        }

        /// <summary>
        /// Orders custom-form tab pages by the TabIndex of the VisitCustomFormBaseControl held in
        /// each page's Tag, smallest first. Both tags must hold that control type.
        /// </summary>
        public class VisitCustomFormTabPageComparer : IComparer<TabPage>
        {
            public VisitCustomFormTabPageComparer() { }
            public int Compare(TabPage x, TabPage y)
            {
                VisitCustomFormBaseControl x1 = x.Tag as VisitCustomFormBaseControl;
                VisitCustomFormBaseControl y1 = y.Tag as VisitCustomFormBaseControl;
                return x1.TabIndex - y1.TabIndex;
            }
        }

        private sealed class ComponentsTabContext
        {
            public MedicalVisitControl owner;
            public TabPage tabPage;

            /// <summary>
            /// Sets the option first so the components tab stays hidden, then removes this page
            /// from the main tabs and shows a notice.
            /// </summary>
            internal void HideComponentsInfoTab(object sender, EventArgs e)
            {
                owner.options.HideComponentsInfoTab = true;
                owner.mainTabs.TabPages.Remove(tabPage);
                MessageBox.Show(LocalizedResources.ComponentsInfoString3);
            }
        }

        private sealed class VisitMediaIdMatcher
        {
            public int visitId;

            /// <summary>
            /// Predicate for list searches; it matches media whose ID equals the captured visitId.
            /// </summary>
            internal bool MatchesVisitId(VisitMedia media)
            {
                return media.ID == visitId;
            }
        }

        private sealed class ConfirmTabRemovalState
        {
            public MedicalVisitControl owner;
            public TabPage tabPage;

            /// <summary>
            /// Removes the page and marks the visit unsaved only when the user answers Yes. Any
            /// other answer leaves the tabs and flag unchanged.
            /// </summary>
            internal void ConfirmRemoveTab(object sender, MouseEventArgs e)
            {
                if (MessageBox.Show(EncodedStringTable.ReadString(47911), "", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                {
                    owner.mainTabs.TabPages.Remove(tabPage);
                    owner.hasUnsavedChanges = true;
                }
            }
        }

        public delegate void ClientHandler(Client client);
        public delegate bool SaveCustomFormHandler();
        /// <summary>
        /// Receives the visit ID whose custom form is to be deleted, and returns a bool.
        /// </summary>
        public delegate bool DeleteCustomFormHandler(int visitID);
    }
}
