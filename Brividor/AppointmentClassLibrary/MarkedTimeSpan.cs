/*
 * Models a blocked stretch of a doctor's schedule as an Appointment that carries no client. Every
 * client member is overridden to return an empty value, and the Client setter discards its input.
 * PreferredTime and UnavailableTime inherit this behaviour and only add constructors.
 */
using System;
using System.Xml.Serialization;
using Brividor.ClientClassLibrary;
namespace Brividor.AppointmentClassLibrary
{
    /// <summary>
    /// Reprisents a marked time span in which no appointments can be held. For example an operation etc.
    /// </summary>
    [Serializable]
    public class MarkedTimeSpan : Appointment
    {	
        [Obsolete("only for Webservices")]
        public MarkedTimeSpan() {}
        /// <summary>
        /// The cast makes the null bind to the base constructor's Client parameter, so the span
        /// starts without a client.
        /// </summary>
        public MarkedTimeSpan(int id, DateTime lockDateTime, TimeSpan duration, string description,int doctorIndex) : base(id, lockDateTime,  duration, null as Client, description,doctorIndex)
        {
        
        }

        public MarkedTimeSpan(MarkedTimeSpan time) : base(time)
        {
        }


        #region Unwanted properties

        /// <summary>
        /// Returns 0 whatever the base holds; the name properties below give null and the birth
        /// date gives DateTime.MinValue.
        /// </summary>
        public override int ClientID
        {
            get
            {
                return 0;
            }
        }

        public override string ClientFirstName
        {
            get
            {
                return null;
            }
        }

        public override string ClientSurname
        {
            get
            {
                return null;
            }
        }

        public override string ClientFullName
        {
            get
            {
                return null;
            }
        }

        public override DateTime ClientBirthDate
        {
            get
            {
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Assignments are ignored, so the getter returns null even after a client is set.
        /// </summary>
        public override Client Client
        {
            get
            {
                return null;
            }
            set
            {
            }
        }
        #endregion
    }
}
