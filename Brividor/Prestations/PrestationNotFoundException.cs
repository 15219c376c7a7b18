/*
 * An exception that carries the ID of an appointment and of a prestation. The serialization
 * constructor restores only the base Exception data, so these two fields are filled only by the
 * constructors that take them.
 */
using System;
using System.Runtime.Serialization;

namespace Brividor.Prestations
{
    [Serializable]
    public class PrestationNotFoundException : Exception
    {
        public int prestationID;
        public int appointmentID;

        public PrestationNotFoundException(string message, Exception inner)
            : base(message, inner)
        {
        }

        protected PrestationNotFoundException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Calls the parameterless base constructor, so Message is the default Exception text.
        /// </summary>
        public PrestationNotFoundException(int appointmentID, int prestationID)
        {
            this.appointmentID = appointmentID;
            this.prestationID = prestationID;
        }

        public PrestationNotFoundException(string message, int appointmentID, int prestationID)
            : base(message)
        {
            this.appointmentID = appointmentID;
            this.prestationID = prestationID;
        }
    }
}
