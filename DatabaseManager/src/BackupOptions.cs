/*
 * Holds the scheduled-backup settings (folder, schedule index, media and encryption flags) and
 * persists them. Load tries the registry first, then a binary config file, then defaults. Save
 * writes only to the registry, so once it has run, later loads take the registry path.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Microsoft.Win32;

namespace DatabaseManager
{
    [Serializable]
    public class BackupOptions
    {
        public string scheduleBackupDir = "";
        public int selectedScheduleIndex = 0;
        public bool scheduleMedia = true;
        public bool scheduleEncrypt = false;

        public BackupOptions()
        {
            scheduleBackupDir = BackupOptions.DefaultBackupDirectory;
            scheduleMedia = true;
            scheduleEncrypt = false;

        }

        /// <summary>
        /// Shared by every Load call; its binder makes any serialized type other than BackupOptions
        /// throw, which Load turns into defaults.
        /// </summary>
        private static BinaryFormatter formatter = new BinaryFormatter { Binder = new BackupOptionsBinder() };

        public static BackupOptions Load()
        {
            string dataDir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + "\\Example Author\\DoctorsOffice";
            FileStream stream = null;
            try
            {
                BackupOptions bo = new BackupOptions();
                // The encrypt value acts as the marker for the registry path: if it is missing,
                // the remaining values are skipped and the config file is tried instead.
                object val = Microsoft.Win32.Registry.GetValue(Helpers.baseRegistryKey, "ScheduledBackupEncrypt", null);
                if (val == null )
                    throw new Exception("no registry backup options");
                // Save stores flags as DWords, so true reads back as 1 and any other number as
                // false; a non-integer value fails the cast and falls through to the file.
                bo.scheduleEncrypt = ((int)val == 1);
                bo.scheduleBackupDir = (string)Microsoft.Win32.Registry.GetValue(Helpers.baseRegistryKey, "ScheduledBackupPath", DefaultBackupDirectory);
                // Unlike the constructor, a missing media value reads as false here.
                val = Microsoft.Win32.Registry.GetValue(Helpers.baseRegistryKey, "ScheduledBackupMedia", 0);
                bo.scheduleMedia = ((int)val == 1);
                bo.selectedScheduleIndex = (int)Microsoft.Win32.Registry.GetValue(Helpers.baseRegistryKey, "ScheduledBackupScheduleIndex", 0);
                return bo;
            }
            catch {
            }
            try
            {
                stream = File.OpenRead(dataDir+@"\DOBackup.cfg");
                BackupOptions bo = (BackupOptions)formatter.Deserialize(stream);
                return bo;
            }
            catch
            {
                // A missing file, a bad format or a rejected type all yield a backup folder under
                // Documents with media on and encryption off.
                return new BackupOptions();

            }
            finally
            {
                // Runs on both the successful return and the failed one, so the file handle is
                // released either way.
                if (stream != null)
                    stream.Close();
            }
        }

        /// <summary>
        /// Returns true whenever it finishes; registry errors surface as exceptions, not as false.
        /// </summary>
        public bool Save()
        {
            Microsoft.Win32.Registry.SetValue(Helpers.baseRegistryKey, "ScheduledBackupPath", scheduleBackupDir);
            Microsoft.Win32.Registry.SetValue(Helpers.baseRegistryKey, "ScheduledBackupEncrypt", scheduleEncrypt, RegistryValueKind.DWord);
            Microsoft.Win32.Registry.SetValue(Helpers.baseRegistryKey, "ScheduledBackupMedia", scheduleMedia, RegistryValueKind.DWord);
            Microsoft.Win32.Registry.SetValue(Helpers.baseRegistryKey, "ScheduledBackupScheduleIndex", selectedScheduleIndex, RegistryValueKind.DWord);
            return true;
        }

       

        public static string DefaultBackupDirectory
        {
            get
            {
                    return System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\Backup_DoctorsOffice";
                
            }

        }

        private sealed class BackupOptionsBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Matches on the type's full name alone and ignores the assembly name.
                if (typeName == typeof(BackupOptions).FullName)
                    return typeof(BackupOptions);
                throw new SerializationException("Unexpected type in backup options file");
            }
        }
    }
}
