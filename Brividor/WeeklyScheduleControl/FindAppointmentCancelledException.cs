/*
 * Exception type that signals a cancelled appointment search. Each constructor only passes its
 * arguments to System.Exception, and the protected serialization constructor lets the exception be
 * rebuilt from serialized data.
 */
using System.Runtime.Serialization;

namespace Brividor.WeeklyScheduleControl
{
    [System.Serializable]
    public class FindAppointmentCancelledException : System.Exception
    {
        public FindAppointmentCancelledException() { }
        public FindAppointmentCancelledException(string message) : base(message) { }
        public FindAppointmentCancelledException(string message, System.Exception inner) : base(message, inner) { }
        protected FindAppointmentCancelledException(
            SerializationInfo info,
            StreamingContext context)
            : base(info, context) { }
    }
}
