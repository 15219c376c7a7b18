using System;
using System.Diagnostics;

namespace Brividor.VelriTra
{
    /// <summary>
    /// Trace output of the database libraries: the calling method on entry, then messages.
    /// </summary>
    public static class LogHelper
    {
        /// <summary>
        /// Traces the name of the calling method.
        /// </summary>
        public static void TraceInMethod()
        {
            StackFrame frame = new StackFrame(1);
            System.Reflection.MethodBase method = frame.GetMethod();
            Trace.WriteLine(String.Format("{0:HH:mm:ss.fff} In {1}.{2}", DateTime.Now,
                method != null && method.DeclaringType != null ? method.DeclaringType.Name : "?",
                method != null ? method.Name : "?"));
        }

        /// <summary>
        /// Traces a message.
        /// </summary>
        public static void TraceMessage(string message)
        {
            Trace.WriteLine(String.Format("{0:HH:mm:ss.fff} {1}", DateTime.Now, message));
        }
    }
}
