/*
 * Formats an exception's message, stack trace, target site and source as multi-line text. It
 * recurses into each inner exception, nesting the chain inside the Inner Exception field, and
 * writes '-' where the chain ends.
 */
using System;

namespace Brividor.VelriTra
{
    public static class ExceptionHelper
    {
        public static string MakeExceptionTextual(Exception exception)
        {
            string ret = String.Format("Exception details:\n" +
                "Message: '{0}'\n" +
                "StackTrace: '{1}'\n" +
                "TargetSite: '{2}'\n" +
                "Source: '{3}'\n" +
                "Inner Exception: {4}",
                exception.Message,
                exception.StackTrace,
                exception.TargetSite,
                exception.Source,
                exception.InnerException != null ? MakeExceptionTextual(exception.InnerException) : "-");
            return ret;
        }
    }
}
