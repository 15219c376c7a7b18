using System;
using System.Xml.Serialization;
using Brividor.ClientClassLibrary;
namespace Brividor.AppointmentClassLibrary
{
    /// <summary>
    /// Reprisents an unavailable time span in which other doctors can't make appointments.
    /// </summary>
    [Serializable()]
    public class UnavailableTime : MarkedTimeSpan
    {
        #region Constructors

        /// <summary>
        /// Deserialization only.
        /// </summary>
        [Obsolete("Only use with Webservices")]
        public UnavailableTime() { }
      

        /// <summary>
        /// Constructor
        /// </summary>
        public UnavailableTime(int id, DateTime lockDateTime, TimeSpan duration, string description,int doctorIndex)
            : base(id, lockDateTime, duration, description,doctorIndex)
        {
        }

        /// <summary>
        /// Copy constructor; copying is handled by the base chain.
        /// </summary>
        public UnavailableTime(UnavailableTime unavailableTime)
            : base(unavailableTime)
        {
        }
        #endregion // Constructors
    }
}
