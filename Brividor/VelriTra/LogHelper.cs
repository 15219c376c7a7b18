using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace Brividor.VelriTra
{
    /// <summary>
    /// Writes trace lines to the listeners of System.Diagnostics.Trace.
    /// </summary>
    public static class LogHelper
    {
        /// <summary>
        /// Traces the name of the calling method.
        /// </summary>
        public static void TraceInMethod([CallerMemberName] string methodName = "")
        {
            Trace.WriteLine(String.Format("{0}  :   {1}", DateTime.Now.TimeOfDay, methodName));
        }

        /// <summary>
        /// Traces a message.
        /// </summary>
        public static void TraceMessage(string message)
        {
            Trace.WriteLine(String.Format("{0}  :   {1}", DateTime.Now.TimeOfDay, message));
        }
    }
}
