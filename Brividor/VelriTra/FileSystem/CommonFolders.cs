/*
 * Exposes machine-wide shell folder paths. The all-users Start Menu, its Programs folder and the
 * public desktop are each looked up once in the static constructor through SHGetSpecialFolderPath
 * and cached in static fields, which the read-only properties return. The common application data
 * folder is instead looked up through Environment.GetFolderPath on each access. GetOSDriveLetter
 * derives the system drive from the System folder path.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace Brividor.VelriTra.FileSystem
{
    public static class CommonFolders
    {
        /// <summary>
        /// These GUIDs are parsed from string-table entries when the type initializes. An entry
        /// that is not a valid GUID makes the Guid constructor throw, which fails initialization of
        /// the whole class.
        /// </summary>
        static Guid FOLDERID_CommonStartMenu = new Guid(App.Resources.StringTable.Get(13452));
        static Guid FOLDERID_CommonPrograms = new Guid(App.Resources.StringTable.Get(13529));
        static Guid FOLDERID_PublicDesktop = new Guid(App.Resources.StringTable.Get(13606));

        /// <summary>
        /// Only the static constructor writes these, so they keep the paths found when the class
        /// was first used.
        /// </summary>
        static string _CommonStartMenuForAllUsers;
        static string _CommonStartMenuProgramsForAllUsers;
        static string _CommonDesktopForAllUsers;

        /// <summary>
        /// This shell call takes a CSIDL value rather than a GUID. With fCreate false it only
        /// reports the path and does not create a missing folder. The buffer must hold at least
        /// MAX_PATH (260) characters.
        /// </summary>
        [DllImport("shell32.dll")]
        static extern bool SHGetSpecialFolderPath(IntPtr hwndOwner, [Out] StringBuilder lpszPath, int nFolder, bool fCreate);

        [DllImport("ole32.dll")]
        static extern void CoTaskMemFree(IntPtr ptr);

        /// <summary>
        /// These are CSIDL folder identifiers of the Windows shell. Of these, the static
        /// constructor uses only the first three.
        /// </summary>
        const int CSIDL_COMMON_STARTMENU = 0x0016;
        const int CSIDL_COMMON_PROGRAMS = 0x0017;
        const int CSIDL_COMMON_DESKTOPDIRECTORY = 0x0019;
        const int CSIDL_LOCAL_APPDATA = 0x001c;
        const int CSIDL_COMMON_APPDATA = 0x0023;
        const int CSIDL_COMPUTERSNEARME = 0x003D;
        const int CSIDL_COMMON_DOCUMENTS = 0x002e;
        const int CSIDL_COMMON_MUSIC = 0x0035;
        const int CSIDL_COMMON_PICTURES = 0x0036;
        const int CSIDL_COMMON_VIDEO = 0x0037;
        const int CSIDL_COMMON_TEMPLATES = 0x002d;
        const int CSIDL_COMMON_ADMINTOOLS = 0x002f;

        const int CSIDL_COMMON_OEM_LINKS = 0x003a;

        const int CSIDL_RESOURCES = 0x0038;
        const int CSIDL_RESOURCES_LOCALIZED = 0x0039;

        const int CSIDL_WINDOWS = 0x0024;
        const int CSIDL_PROGRAM_FILES = 0x0026;
        const int CSIDL_PROGRAM_FILESX86 = 0x002A;
        const int CSIDL_PROGRAM_FILE_COMMON = 0x002B;
        const int CSIDL_PROGRAM_FILE_COMMONX86 = 0x002C;
        const int CSIDL_SYSTEM = 0x0025;
        const int CSIDL_SYSTEM_X86 = 0x0029;

        const int CSIDL_COMMON_QUICKLAUNCH = 0x001e;
        const int CSIDL_COMMON_FAVORITES = 0x001f;
        /// <summary>
        /// The flag bits sit above the folder-ID range and are combined with an ID by bitwise OR.
        /// For example, CSIDL_COMMON_APPDATA | CSIDL_FLAG_CREATE gives 0x0023 | 0x8000 = 0x8023.
        /// </summary>
        const int CSIDL_FLAG_NO_ALIAS = 0x1000;
        const int CSIDL_FLAG_DONT_VERIFY = 0x4000;
        const int CSIDL_FLAG_DONT_UNEXPAND = 0x2000;
        const int CSIDL_FLAG_CREATE = 0x8000;

        const int CSIDL_DESKTOP = 0x0000;
        const int CSIDL_INTERNET = 0x0001;
        const int CSIDL_PROGRAMS = 0x0002;
        const int CSIDL_CONTROLS = 0x0003;
        const int CSIDL_PRINTERS = 0x0004;
        const int CSIDL_PERSONAL = 0x0005;
        const int CSIDL_FAVORITES = 0x0006;
        const int CSIDL_STARTUP = 0x0007;
        const int CSIDL_RECENT = 0x0008;
        const int CSIDL_SENDTO = 0x0009;
        const int CSIDL_BITBUCKET = 0x000a;
        const int CSIDL_STARTMENU = 0x000b;
        /// <summary>
        /// This has the same value, 0x0005, as CSIDL_PERSONAL, so both name the same folder.
        /// </summary>
        const int CSIDL_MYDOCUMENTS = 0x0005;
        const int CSIDL_MYMUSIC = 0x000d;
        const int CSIDL_MYVIDEO = 0x000e;
        const int CSIDL_DESKTOPDIRECTORY = 0x0010;
        const int CSIDL_DRIVES = 0x0011;
        const int CSIDL_NETWORK = 0x0012;
        const int CSIDL_NETHOOD = 0x0013;
        const int CSIDL_FONTS = 0x0014;
        const int CSIDL_TEMPLATES = 0x0015;
        const int CSIDL_COMMON_STARTUP = 0x0018;
        const int CSIDL_APPDATA = 0x001a;
        const int CSIDL_PRINTHOOD = 0x001b;
        const int CSIDL_ALTSTARTUP = 0x001d;
        const int CSIDL_INTERNET_CACHE = 0x0020;
        const int CSIDL_COOKIES = 0x0021;
        const int CSIDL_HISTORY = 0x0022;
        const int CSIDL_MYPICTURES = 0x0027;
        const int CSIDL_PROFILE = 0x0028;
        const int CSIDL_ADMINTOOLS = 0x0030;
        const int CSIDL_CONNECTIONS = 0x0031;
        const int CSIDL_CDBURN_AREA = 0x003b;
        const int CSIDL_FLAG_PER_USER_INIT = 0x0800;

        static CommonFolders()
        {
            // The capacity of 260 matches MAX_PATH. One builder is reused for all three lookups,
            // so each path is read with ToString before the next call writes into the buffer.
            StringBuilder sb = new StringBuilder(260);
            bool ret = SHGetSpecialFolderPath(IntPtr.Zero, sb, CSIDL_COMMON_STARTMENU, false);
            _CommonStartMenuForAllUsers = sb.ToString();
            ret = SHGetSpecialFolderPath(IntPtr.Zero, sb, CSIDL_COMMON_PROGRAMS, false);
            _CommonStartMenuProgramsForAllUsers = sb.ToString();
            ret = SHGetSpecialFolderPath(IntPtr.Zero, sb, CSIDL_COMMON_DESKTOPDIRECTORY, false);
            _CommonDesktopForAllUsers = sb.ToString();
        }
        public static string CommonStartMenuForAllUsers
        {
            get { return _CommonStartMenuForAllUsers; }
        }
        public static string CommonStartMenuProgramsForAllUsers
        {
            get { return _CommonStartMenuProgramsForAllUsers; }
        }

        public static string CommonDesktopForAllUsers
        {
            get { return _CommonDesktopForAllUsers; }
        }
        /// <summary>
        /// Unlike the three cached paths, this is queried again on every access.
        /// </summary>
        public static string CommonDataFolder
        {
            get
            {
                return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            }
        }
        /// <summary>
        /// Takes the first character of the System folder path and upper-cases it. For example,
        /// "c:\windows\system32" gives "C", the letter only, with no colon.
        /// </summary>
        public static string GetOSDriveLetter()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.System)[0].ToString().ToUpper();
        }
    }
}
