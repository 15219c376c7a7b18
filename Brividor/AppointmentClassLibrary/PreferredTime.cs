using System;
using System.Xml.Serialization;
using Brividor.ClientClassLibrary;
namespace Brividor.AppointmentClassLibrary
{
    /// <summary>
    /// Specifies a time span which should not be used for prestations.
    /// </summary>
    [Serializable()]
    public class PreferredTime : MarkedTimeSpan
    {
        #region Constructors
        /// <summary>
        /// Deserialization only.
        /// </summary>
        [Obsolete("only for Webservices")]
        public PreferredTime() { }

        public PreferredTime(int id, DateTime lockDateTime, TimeSpan duration, string description,int doctorIndex)
            : base(id, lockDateTime, duration, description,doctorIndex)
        {
        }

        /// <summary>
        /// Copy constructor; copying is handled by the base chain.
        /// </summary>
        public PreferredTime(PreferredTime time)
            : base(time)
        {
        }
        #endregion // Constructors
    }
}
