/*
 * Picks the x64 or x86 subfolder under the given root to match the running process's bitness, then
 * loads two native DLLs from it through LoadLibrary, throwing with the Win32 error code if a load
 * fails.
 */
namespace SqlServerTypes
{
    using System;
    using System.IO;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Fetches native assemblies
    /// </summary>
    public class Utilities
    {
        /// <summary>
        /// SetLastError = true is what lets Marshal.GetLastWin32Error below report why a load
        /// failed.
        /// </summary>
        [
        DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)
        ]
        static extern IntPtr LoadLibrary(string libraryName);
        /// <summary>
        /// Loads the 32 or 64 bit native libraries for spatial types
        /// </summary>
        /// <param name="rootApplicationPath">
        /// The root location of the executing application
        /// </param>
        public static void LoadNativeAssemblies(string rootApplicationPath)
        {
            // The folder must match the process bitness, because a 64-bit process cannot load a
            // 32-bit DLL and vice versa.
            var subfolder = Environment.Is64BitProcess ? "x64\\" : "x86\\";
            var nativeBinaryPath = Path.Combine(rootApplicationPath, subfolder);
            LoadNativeAssembly(nativeBinaryPath, "msvcr120.dll");
            LoadNativeAssembly(nativeBinaryPath, "SqlServerSpatial120.dll");
        }
    
        private static void LoadNativeAssembly(string nativeBinaryPath, string assemblyName)
        {
            var path = Path.Combine(nativeBinaryPath, assemblyName);
            var ptr = LoadLibrary(path);
            // LoadLibrary returns IntPtr.Zero on failure; a successful handle is not kept or freed
            // here.
            if (ptr == IntPtr.Zero)
            {
                throw new Exception(
                    string.Format("Error loading {0} (ErrorCode: {1})", 
                        assemblyName, 
                        Marshal.GetLastWin32Error()
                    )
                );
            }
        }

    }
}
