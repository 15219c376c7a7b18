/*
 * Turns a Windows path into its short form by calling the kernel32 GetShortPathName function with
 * a string buffer. It also looks up a file's MIME type from the "Content Type" value stored under
 * the extension's key in HKEY_CLASSES_ROOT, and returns a fixed default when no such value exists.
 */
using System;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace Brividor.VelriTra.FileSystem
{
    public static class Filenames
    {
        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern uint GetShortPathName([MarshalAs(UnmanagedType.LPTStr)] string longPath, [MarshalAs(UnmanagedType.LPTStr)] StringBuilder shortPath, uint bufferSize);

        //Get the short path for a file/dir
        public static string GetShortPathName(string longName)
        {
            // Capacity is the long path's length plus one for the terminating null, and the same
            // capacity is passed to the native call as the buffer size.
            var shortName = new StringBuilder(longName.Length + 1);
            var shortNameLength = Convert.ToUInt16(shortName.Capacity);

            GetShortPathName(longName, shortName, shortNameLength);

            return shortName.ToString();
        }

        public static string GetMimeType(string fileName)
        {
            var mimeType = "application/octetstream";
            // The extension is lowercased and keeps its dot, so "Report.PDF" looks up the subkey
            // ".pdf".
            var ext = Path.GetExtension(fileName).ToLower();
            var regKey = Registry.ClassesRoot.OpenSubKey(ext);

            if (regKey != null && regKey.GetValue("Content Type") != null)
                mimeType = regKey.GetValue("Content Type").ToString();

            return mimeType;
        }
    }
}
