using System.Diagnostics;
using System.Runtime.InteropServices;

namespace Brividor.CommonElleliaHelpers.Security
{
    /// <summary>
    /// Set of functions to determine terminal server sesions
    /// </summary>
    public static class TerminalServicesHelper
    {
        // ---------- DLL Imports for native API calls ----------

        [DllImport("kernel32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        extern static bool ProcessIdToSessionId(uint ProcessId, out uint pSessionId);

        [DllImport("user32.dll")]
        static extern int GetSystemMetrics(int smIndex);

        // ---------- Methods   ----------

        /// <summary>
        /// Returns the Session ID of the Current Process
        /// </summary>
        public static uint GetSessionID()
        {
            Process currentProcess = Process.GetCurrentProcess();
            // Process.Id is an int. The native call takes an unsigned DWORD.
            uint dwCurrentProcess = (uint)currentProcess.Id;
            uint dwSessionId;
            // The session ID comes from the current process ID through the native call.
            bool resultOK = ProcessIdToSessionId(dwCurrentProcess, out dwSessionId);

            return dwSessionId;
        }

        // The GetSystemMetrics() function can return the following values: https://msdn.microsoft.com/en-us/library/windows/desktop/ms724385(v=vs.85).aspx
        const int SM_REMOTESESSION = 0x1000; // 4096: This system metric is used in a Terminal Services environment. If the calling process is associated with a Terminal Services client session, the return value is nonzero. If the calling process is associated with the Terminal Services console session, the return value is zero.

        /// <summary>
        /// Returns if a process is executed in a remote session
        /// </summary>
        public static bool CheckRemoteSession()
        {
            // Any nonzero metric counts as remote, not just 1.
            bool bReturn = false;
            int result = GetSystemMetrics(SM_REMOTESESSION); /*4096*/ // If the calling process is associated with a Terminal Services client session, the return value is nonzero. If the calling process is associated with the Terminal Services console session, the return value is zero.
            bReturn = result != 0;

            return bReturn;
        }
    }
}
