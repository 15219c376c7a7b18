/*
 * Keeps per-machine login settings and saved passwords, and stores them in options.bin under the
 * local app data folder using BinaryFormatter. Load reads the whole object back through a binder
 * that admits only the types in optionsTypes, and returns null on any failure. Save writes every
 * serializable field and reports success as a bool. Saved passwords are kept only as the bytes
 * returned by Configuration.Options.Encrypt, while the current password stays in memory.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using System.Management;

using Outlook = Microsoft.Office.Interop.Outlook;
using Brividor.GenericDatabaseLibrary;
using OutlookSync;

namespace Brividor.DoctorsOffice {
/// <summary>
/// Save does not write NonSerialized fields. Deserialization runs neither the constructor nor field
/// initializers, so after Load those fields hold their type defaults, and DoctorIndex comes back as
/// 0 rather than 1.
/// </summary>
[Serializable]
public class SharedLoginOptions {

    private bool useMultiDoctorForDoctors = false;

    private string currentUserID;
    
    bool showAutoHints;

    [NonSerialized]
    private string currentUserPassword;
    
    private string overriddenComputerName;

    [NonSerialized]
    private UserType userType;

    bool useMultiDoctor = true;

    /// <summary>
    /// Maps a user ID to its encrypted password. The dictionary serializes its entries as a
    /// KeyValuePair array along with its string comparer, which is why those types appear in
    /// optionsTypes.
    /// </summary>
    Dictionary<string, byte[]> savedUserPasswords = new Dictionary<string, byte[]>();

    string language = "en-EN";

    [NonSerialized]
    private int doctorIndex = 1;

    private int defaultCommunicationsPort = 5488;

    public SharedLoginOptions() {
        // Only a newly built instance takes the thread's culture name in place of the "en-EN"
        // initializer. A loaded instance keeps the language that was saved.
        language = System.Threading.Thread.CurrentThread.CurrentCulture.Name;
    }

    /// <summary>
    /// Read once, when the type is first used; as a static field it is not part of the saved data.
    /// </summary>
    static string OptionsFilePath = string.Format(@"{0}\options.bin", MainForm.LocalAppDataPath);

    public bool HideLoginHelp {
        get;
        set;
    }

    public bool HideWebDOHelp {
        get;
        set;
    }

    public string CurrentUserID {
        get { return currentUserID; }
        set { currentUserID = value; }
    }
    public string CurrentUserPassword {
        get { return currentUserPassword; }
        set { currentUserPassword = value; }
    }
    public string Language {
        get { return language; }
        set { language = value; }
    }
    
    public bool ShowAutoHints {
        get { return showAutoHints; }
        set { showAutoHints = value; }
    }
    public UserType UserType {
        get { return userType; }
        set { userType = value; }
    }

    public int DoctorIndex {
        get { return doctorIndex; }
        set { doctorIndex = value; }
    }

    public bool UseMultiDoctor {
        get { return useMultiDoctor; }
        set { useMultiDoctor = value; }
    }
    public bool UseMultiDoctorForDoctors {
        get { return useMultiDoctorForDoctors; }
        set { useMultiDoctorForDoctors = value; }
    }

    /// <summary>
    /// Returns null both for an unknown user ID and for an entry stored as null; otherwise the
    /// stored bytes are decrypted.
    /// </summary>
    public string GetSavedPassword(string userID) {
        if (!savedUserPasswords.ContainsKey(userID)) {
            return null;
        }
        if (savedUserPasswords[userID] == null) {
            return null;
        }

        return Configuration.Options.Decrypt(savedUserPasswords[userID]);
    }

    /// <summary>
    /// Adds or replaces the entry, so two calls for one user keep only the last password.
    /// </summary>
    public void SetSavedPassword(string userID, string password) {
        if (savedUserPasswords.ContainsKey(userID)) {
            savedUserPasswords[userID] = Configuration.Options.Encrypt(password);
        } else {
            savedUserPasswords.Add(userID, Configuration.Options.Encrypt(password));
        }
    }

    public void RemoveSavedPassword(string userID) {
        if (savedUserPasswords.ContainsKey(userID)) {
            bool removed = savedUserPasswords.Remove(userID);
        }
    }

    public int DefaultCommunicationsPort {
        // A stored 0 reads back as 5488, and the getter writes that default into the field, so the
        // next Save stores 5488.
        get { if (defaultCommunicationsPort == 0) { defaultCommunicationsPort = 5488; }  return defaultCommunicationsPort; }
        set { defaultCommunicationsPort = value; }
    }

    public string OverriddenComputerName {
        get { return overriddenComputerName; }
        set { overriddenComputerName = value; }
    } 

    public static SharedLoginOptions Load() {
        FileStream stream = null;
        try {
            stream = File.OpenRead(OptionsFilePath);
            BinaryFormatter formatter = new BinaryFormatter();
            // The binder limits deserialization to the types in optionsTypes. Adding a field of a
            // new type means adding that type there, or else every saved file fails to load.
            formatter.Binder = new Brividor.VelriTra.Serialization.AllowedTypesBinder(optionsTypes);
            // A missing file, a type the binder rejects or a payload of another type all end in
            // the catch and yield null, so callers must handle getting no options.
            return (SharedLoginOptions)formatter.Deserialize(stream);
        } catch {
            return null;
        } finally {
            if(stream != null)
                stream.Dispose();
        }
    }


    public bool Save() {
        FileStream stream = null;
        try {
            // Create the directory if not exist
            if (!Directory.Exists(MainForm.LocalAppDataPath)) {
                DirectoryInfo di = Directory.CreateDirectory(MainForm.LocalAppDataPath);
            }
            
            // File.Create truncates an existing options file before the new data is written.
            stream = File.Create(OptionsFilePath);
            BinaryFormatter formatter = new BinaryFormatter();
            formatter.Serialize(stream, this);
            return true;
        } catch {
            return false;
        } finally {
            if (stream != null)
                stream.Dispose();
        }
    }

    // The types an options file holds.
    private static readonly Type[] optionsTypes = new Type[] {
        typeof(SharedLoginOptions),
        typeof(UserType),
        typeof(Dictionary<string, byte[]>),
        typeof(KeyValuePair<string, byte[]>),
        typeof(KeyValuePair<string, byte[]>[]),
        EqualityComparer<string>.Default.GetType()
    };
}

}
