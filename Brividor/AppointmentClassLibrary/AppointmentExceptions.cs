using System;

namespace Brividor.AppointmentClassLibrary
{
    /// <summary>
    /// Date of an appointment is outside a range
    /// </summary>
    public class AppointmentOutOfRangeException : Exception
    {
        /// <summary>
        /// Signals an appointment date outside an allowed range.
        /// </summary>
        public AppointmentOutOfRangeException(string message)
            : base(message)
        {
        }
        
    }

    /// <summary>
    /// A brividor appointment has a null client
    /// </summary>
    [Serializable]
    public class NullClientException : NullReferenceException
    {
        private int appointmentID;

        public NullClientException() { }
        public NullClientException(string message)
            : base(message) { }
        public NullClientException(string message, Exception inner)
            : base(message, inner) { }
        /// <summary>
        /// Keeps the ID of the appointment whose client was null so that callers can report it.
        /// </summary>
        public NullClientException(string message, int appointmentID)
            : base(message)
        {
            this.appointmentID = appointmentID;
        }

        /// <summary>
        /// Deserialisation constructor. The appointment ID is not restored from the serialised
        /// data, so after a round trip it reads 0.
        /// </summary>
        protected NullClientException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }

        /// <summary>
        /// ID of the appointment with null client
        /// </summary>
        public int AppointmentID
        {
            get { return appointmentID; }
        }

    }
}
