using System;
using System.IO;
using System.Reflection;
using System.Security.AccessControl;
using System.Security.Principal;
using Brividor.VelriTra;

namespace DatabaseManager
{
    /// <summary>
    /// Registry key, application folder, folder permissions and festive days of the database
    /// manager.
    /// </summary>
    public static class Helpers
    {
        public static string baseRegistryKey = @"HKEY_LOCAL_MACHINE\SOFTWARE\ZalvazoDordalin\DoctorsOffice";

        /// <summary>
        /// Folder of the running program.
        /// </summary>
        public static string ApplicationDirectory
        {
            get { return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location); }
        }

        /// <summary>
        /// Gives the local users full control of the folder and what it holds, so that the SQL
        /// Server service and every user can read and write the database and media files.
        /// </summary>
        public static void SetFolderPermissions(string folder)
        {
            try
            {
                DirectoryInfo directoryInfo = new DirectoryInfo(folder);
                DirectorySecurity security = directoryInfo.GetAccessControl();
                SecurityIdentifier users = new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null);
                security.AddAccessRule(new FileSystemAccessRule(users, FileSystemRights.FullControl,
                    InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
                    PropagationFlags.None, AccessControlType.Allow));
                directoryInfo.SetAccessControl(security);
            }
            catch (Exception ex)
            {
                LogHelper.LogMe("Can't set folder permissions on " + folder + ": " + ex.Message);
            }
        }

        /// <summary>
        /// Sundays and holidays, on which the festive surcharge applies.
        /// </summary>
        public static bool IsFestive(DateTime date)
        {
            return date.DayOfWeek == DayOfWeek.Sunday || DatesHelper.IsHoliday(date);
        }
    }
}
