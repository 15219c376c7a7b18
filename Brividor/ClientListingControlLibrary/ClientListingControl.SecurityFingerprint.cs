/*
 * Partial part of the client listing user control. Its main job is checking a licence fingerprint
 * stored in the registry. It rebuilds candidate strings from registry values, database helper
 * values, a user-count tier and the entry assembly's version. Each candidate is interleaved with
 * its own reverse, hashed by ComputeEncodedSha1 and compared with the stored value. The rest wraps
 * the find-client dialog, declares handler delegates, refreshes the smart card reader, handles
 * report menu clicks and toggles the info panel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Cryptware.NSCAPI;
using Brividor.ClientClassLibrary;
using Brividor.VelriTra;
using Brividor.GenericDatabaseLibrary;
using System.Data.Odbc;
using System.Diagnostics;
using Brividor.ExtendedElleliaControls;
using Brividor.ClientListingControlLibrary;
namespace Brividor.ClientListingControlLibrary {
  public partial class ClientListingControl : UserControl {
    /// <summary>
    /// Decides design mode purely from the current process name being "devenv"; as a new member
    /// with the same name it hides the inherited property inside this class.
    /// </summary>
    public bool DesignMode {
      get {
        return System.Diagnostics.Process.GetCurrentProcess().ProcessName == "devenv";
      }
    }
    /// <summary>
    /// Returns true in design mode, or when any of three candidate families hashes to the stored
    /// fingerprint; returns false only after the dated family fails for all 100 days.
    /// </summary>
    public bool CheckSecurityFingerprint() {
      if (DesignMode) {
        return true;
      }
      const string base_path = @"HKEY_LOCAL_MACHINE\Software";
      string finger_print = (string)Microsoft.Win32.Registry.GetValue(base_path, "FingerPrint", "");
      string software_key = (string)Microsoft.Win32.Registry.GetValue(base_path, "SecondKey", "");
      string dbase_key = (string)Microsoft.Win32.Registry.GetValue(base_path, "ThirdKey", "");
      int doc_count = Brividor.GenericDatabaseLibrary.DatabaseHelper.DoctorCount;
      int concurrent_users;
      if (doc_count == 1) {
        concurrent_users = 1;
      } else {
        // Rounds the doctor count up to a multiple of ten: 7 gives (0.6+1) truncated to 1, so 10;
        // 11 gives 20; 10 gives 10; a count of 0 gives 0.
        concurrent_users = (int)((doc_count - 1) / 10.0 + 1) * 10;
      }
      // Key values ending in "Cur" snap the count to the next fixed tier, e.g. 1 becomes 4 and 30
      // becomes 50; anything above 75 becomes 1000.
      if (software_key.EndsWith("Cur")) {
        if (concurrent_users <= 4) {
          concurrent_users = 4;
        } else if (concurrent_users <= 10) {
          concurrent_users = 10;
        } else if (concurrent_users <= 20) {
          concurrent_users = 20;
        } else if (concurrent_users <= 50) {
          concurrent_users = 50;
        } else if (concurrent_users <= 75) {
          concurrent_users = 75;
        } else {
          concurrent_users = 1000;
        }
      }
      // The cast expects a DWORD registry value; only 1 selects the first literal below.
      int lease = (int)Microsoft.Win32.Registry.GetValue(base_path, "FIF", 0);
      // ToString(2) later keeps just major.minor, so builds differing only in later parts give the
      // same string.
      System.Version resource_version = new System.Version(System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetEntryAssembly().Location).FileVersion);
      // Every part and its order feed the hash, so changing any part changes the digest and stops
      // matching fingerprints created with the existing sequence.
      string t1 = Brividor.GenericDatabaseLibrary.DatabaseHelper.ActivationKey + Type.EmptyTypes.ToString() + dbase_key + System.Configuration.ConfigurationPropertyOptions.IsDefaultCollection.ToString() + software_key + System.Text.ASCIIEncoding.ASCII.ToString() + (lease == 1 ? "EquationIs" : "SabbValue") + concurrent_users.ToString() + System.Configuration.ConfigurationSaveMode.Full.ToString() + "StateMo" + 1471.ToString() + "TwoElva" + 1471.ToString() + Type.Missing.ToString() + resource_version.ToString(2);
      // Interleaves each character with its mirror: "abc" becomes "acbbca", doubling the length.
      char[] t4 = new char[t1.Length * 2];
      for (int x = 0; x < t1.Length; x++) {
        t4[x * 2] = t1[x];
        t4[x * 2 + 1] = t1[t1.Length - 1 - x];
      }
      string t3 = ComputeEncodedSha1(new string(t4));
      if (t3 != finger_print) {
        // Second candidate differs from the first only in the literal in the middle; a match
        // returns at once.
        string t1b = Brividor.GenericDatabaseLibrary.DatabaseHelper.ActivationKey + Type.EmptyTypes.ToString() + dbase_key + System.Configuration.ConfigurationPropertyOptions.IsDefaultCollection.ToString() + software_key + System.Text.ASCIIEncoding.ASCII.ToString() + (lease == 1 ? "EquationIs" : "SabbValue") + concurrent_users.ToString() + System.Configuration.ConfigurationSaveMode.Full.ToString() + "DoverGlendale" + 1471.ToString() + "TwoElva" + 1471.ToString() + Type.Missing.ToString() + resource_version.ToString(2);
        char[] t4b = new char[t1b.Length * 2];
        for (int x = 0; x < t1b.Length; x++) {
          t4b[x * 2] = t1b[x];
          t4b[x * 2 + 1] = t1b[t1b.Length - 1 - x];
        }
        string t3b = ComputeEncodedSha1(new string(t4b));
        if (t3b == finger_print) {
          return true;
        }
      }
      // Reached only when neither undated candidate matched.
      if (t3 != finger_print) {
        DateTime start_from = DateTime.Now;
        string date_format, current_users;
        start_from = start_from.Date;
        current_users = concurrent_users.ToString();
        // From version 4.3 on, the user count is left out of the dated candidate.
        if (resource_version >= new Version(4, 3, 0, 0)) {
          current_users = "";
        }
        // Tries today and the next 99 days, formatted without zero padding, hashing one candidate
        // per day.
        for (int x = 0; x < 100; x++) {
          date_format = start_from.AddDays(x).ToString("d-M-yyyy");
          string t1c = Brividor.GenericDatabaseLibrary.DatabaseHelper.ActivationKey + Type.EmptyTypes.ToString() + dbase_key + System.Configuration.ConfigurationPropertyOptions.IsDefaultCollection.ToString() + software_key + System.Text.ASCIIEncoding.ASCII.ToString() + (lease == 1 ? "EquationIs" : "SabbValue") + current_users + date_format + System.Configuration.ConfigurationSaveMode.Full.ToString() + "AlexsMate" + 1471.ToString() + "TwoElva" + 1471.ToString() + Type.Missing.ToString() + resource_version.ToString(2);
          char[] t4c = new char[t1c.Length * 2];
          for (int y = 0; y < t1c.Length; y++) {
            t4c[y * 2] = t1c[y];
            t4c[y * 2 + 1] = t1c[t1c.Length - 1 - y];
          }
          string t3c = ComputeEncodedSha1(new string(t4c));
          if (t3c == finger_print) {
            return true;
          }
        }
        return false;
      }
      return true;
    }
    /// <summary>
    /// Shows the dialog modally and returns its filter string on OK, or null on any other result;
    /// the dialog is disposed either way.
    /// </summary>
    public string GetFindPatientParameters() {
      FindClientDialog fpd = new FindClientDialog(false, this); // Find Patient Dialog
      string retVal = null;
      if (fpd.ShowDialog() == DialogResult.OK) {
        retVal = fpd.FindClientData.CreateFilterString();
      }
      fpd.Dispose();
      return retVal;
    }
    #region Delegates
    public delegate bool ClientInfoHandler(Brividor.ClientClassLibrary.Client currentClientInfo);
    public delegate bool PatientInfoHandler(Brividor.ClientClassLibrary.Patient patient);
    public delegate void MultiPatientHandler(System.Collections.Generic.List<Brividor.ClientClassLibrary.Patient> patientList);
    public delegate byte[] LoadMediaHandler(string fileName);
    public delegate bool SaveMediaHandler(byte[] data, string fileName);
    public delegate System.Collections.Generic.List<int> ClientIDListHandler(object sender);
    public delegate System.Collections.Generic.List<Brividor.ClientClassLibrary.Client> ClientListHandler();
    #endregion
    #region Methods
    /// <summary>
    /// Asks the hide handler to act first when the control is hidden, then reimports from the card
    /// reader.
    /// </summary>
    private void RefreshReader() {
      if (!this.Visible) {
        hideRequestHandler.Invoke(this, null);
      }
      ImportSmartCard(cardReader);
    }
    #endregion
    /// <summary>
    /// The menu item's Tag must hold an int report id. A plain click opens "Report_{id}", and a
    /// Ctrl-click asks for confirmation before deleting.
    /// </summary>
    private void DeleteLetterMenuClick(object sender, EventArgs e) {
      int reportID = (int)(sender as System.Windows.Forms.ToolStripMenuItem).Tag;
      string reportName = (sender as System.Windows.Forms.ToolStripMenuItem).Name;
      if (!Brividor.VelriTra.KeyboardHelper.IsControlKeyPressed) {
        OpenFile(string.Format("Report_{0}", reportID));
      } else if (System.Windows.Forms.MessageBox.Show("Are you sure you wish to delete this report?", "", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes) {
        clientDatabase.DeleteExtraLetter(reportID);
      }
    }
    /// <summary>
    /// Hashes the ASCII bytes, where non-ASCII characters become '?'. It then Base64-encodes and
    /// URL-encodes the digest, so '+', '/' and '=' come out escaped, and stored fingerprints must
    /// use the same escaped form.
    /// </summary>
    private string ComputeEncodedSha1(string macAddresses) {
      System.Text.ASCIIEncoding enc = new System.Text.ASCIIEncoding();
      System.Security.Cryptography.SHA1Managed sha1 = new System.Security.Cryptography.SHA1Managed();
      string FingerPrint = System.Web.HttpUtility.UrlEncode(Convert.ToBase64String(sha1.ComputeHash(enc.GetBytes(macAddresses))));
      return FingerPrint;
    }
    #region Show / Hide Controls
    /// <summary>
    /// Hides the ClientInfoControl.
    /// </summary>
    public void HidePanel() {
      clientInfoPanel.Visible = false;
    }
    /// <summary>
    /// Shows the ClientInfoControl.
    /// </summary>
    public void ShowPanel() {
      clientInfoPanel.Visible = true;
    }
    #endregion
  }
}
