/*
 * Models a scheduled appointment on top of ScheduleTimeSpan, whose start, duration, location and
 * doctor index fields the constructors, copy routines and ID properties read and write. Each
 * appointment holds a patient Client reference, a description, custom colour and icon IDs, a
 * prestation list, and billing and booking fields. The copy constructor, CopyFromAppointment and
 * Clone all reuse the same Client object rather than duplicating it. IDs can carry a doctor index
 * scaled by doctorMultiplier, which RealAppointmentID strips and MultiDoctorAppointmentID
 * rebuilds.
 */
using System;
using System.Text;
using System.Drawing;
using Brividor.ClientClassLibrary;
using Brividor.Prestations;
using System.Collections.Generic;

namespace Brividor.AppointmentClassLibrary
{
    /// <summary>
    /// BRIVIDOR Appointment
    /// </summary>
    [Serializable()]
    public class Appointment : ScheduleTimeSpan, ICloneable
    {
        /// <summary>
        /// GetFieldName returns a label for each value here; any other integer cast to this type
        /// yields null there.
        /// </summary>
        public enum AppointmentField
        {
            ID, DoctorIndex, Date, Time, DateTime, Duration, End, Patient, PatientFullName, LocationString, Description, Tasks, LocationGroupString
        };

        #region Attributes

        /// <summary>
        /// Appointment ID
        /// </summary>
        protected int id;

        /// <summary>
        /// Patient
        /// </summary>
        protected Client client;

        /// <summary>
        /// Appointment description
        /// </summary>
        protected string description;

        /// <summary>
        /// Custom colour
        /// </summary>
        protected int customColourID;

        /// <summary>
        /// Custom icon
        /// </summary>
        protected int customIconID;

        /// <summary>
        /// Activities in the app
        /// </summary>
        protected List<PrestationInApp> prestations;

        /// <summary>
        /// SMS to confirm appo sent or not
        /// </summary>
        protected bool smsScheduled;

        /// <summary>
        /// Bill ID
        /// </summary>
        protected int billID;

        /// <summary>
        /// When the appointment was first scheduled
        /// </summary>
        protected DateTime creationDateTime = DateTime.MinValue;

        #endregion

        #region Constructors

        /// <summary>
        /// Serialize constructor
        /// </summary>
        [Obsolete("Only use with Webservices")]
        public Appointment() { }

        /// <summary>
        /// Builds a new Client from the separate patient values, so this appointment gets a Client
        /// object of its own; it uses the base constructor that takes no location ID.
        /// </summary>
        public Appointment(
            int id,
            DateTime appDateTime,
            TimeSpan duration,
            int clientID,
            string clientSurname, string clientName, DateTime clientBirthDate, DateTime clientCreationDate,
            Color clientColour,
            string description,
            int doctorIndex)
            : base(appDateTime, duration,doctorIndex)
        {
            this.id = id;
            this.description = description;
            this.client = new Client(clientID, clientSurname, clientName, clientBirthDate, clientCreationDate, clientColour);
        }

        /// <summary>
        /// Keeps the passed Client reference as is, so later changes to that object show through
        /// the client properties. A null client makes ClientFullName return an empty string and
        /// ClientID return 0.
        /// </summary>
        public Appointment(
            int id,
            DateTime appDateTime,
            TimeSpan duration,
            Client client,
            string description,
            int doctorIndex)
            : base(appDateTime, duration, doctorIndex)
        {
            this.id = id;
            this.description = description;
            this.client = client;
        }

        /// <summary>
        /// Copies the timing fields through the four-argument base constructor and the appointment
        /// fields one by one. Client is shared by reference, while prestations and smsScheduled are
        /// not copied and keep their defaults (null and false).
        /// </summary>
        public Appointment(Appointment appointment)
            : base(appointment.dateTime, appointment.duration, appointment.locationID, appointment.doctorIndex)
        {
            this.id = appointment.ID;
            this.client = appointment.Client;
            this.description = appointment.Description;
            this.customColourID = appointment.CustomColourID;
            this.customIconID = appointment.CustomIconID;
            this.creationDateTime = appointment.CreationDateTime;
            this.billID = appointment.BillID;
            this.BillToClientID = appointment.BillToClientID;
            this.InternetBooking = appointment.InternetBooking;
        }

        #endregion

        #region Get & Set

		static DateTime kDateTime1900 = new DateTime(1900, 1, 1);
		static DateTime kDateTime2078 = new DateTime(2078, 1, 1);

        /// <summary>
        /// Where unit number (ex. 1) is multiplied to make different set of ID
        /// </summary>
        public static int doctorMultiplier = 10000000;

        /// <summary>
        /// Filled during type initialization from seven fixed offsets of the embedded table read by
        /// StringResources.ReadEncodedString, in the order listed.
        /// </summary>
        public static string[] ItalianDayOfTheWeek = new string[] {
            ResourceDecoding.StringResources.ReadEncodedString(352),
            ResourceDecoding.StringResources.ReadEncodedString(369),
            ResourceDecoding.StringResources.ReadEncodedString(382),
            ResourceDecoding.StringResources.ReadEncodedString(397),
            ResourceDecoding.StringResources.ReadEncodedString(416),
            ResourceDecoding.StringResources.ReadEncodedString(431),
            ResourceDecoding.StringResources.ReadEncodedString(446)
        };

        /// <summary>
        /// Appointment ID
        /// </summary>
        public int ID
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// Appointment description
        /// </summary>
        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        /// <summary>
        /// Client first name. Try to use ClientFullName to get full name
        /// </summary>
        public virtual string ClientFirstName
        {
            get { return client.Name; }
        }

        /// <summary>
        /// Client surname
        /// </summary>
        public virtual string ClientSurname
        {
            get { return client.Surname; }
        }

        /// <summary>
        /// Full client name (surname and first name)
        /// </summary>
        public virtual string ClientFullName
        {
            get
            {
                // Surname A and first name B give "A, B".
                if (client != null)
                    return client.Surname + ", " + client.Name;
                return "";
            }
        }

        /// <summary>
        /// ClientID. If client is null, return zero
        /// </summary>
        public virtual int ClientID
        {
            get
            {
                // Any exception from reading client.ID, including the one raised when client is
                // null, becomes 0.
                try
                {
                    return client.ID;
                }
                catch
                {
                    return 0;
                }
            }
        }

        public virtual DateTime ClientBirthDate
        {
            get { return client.BirthDate; }
        }

        /// <summary>
        /// Patient
        /// </summary>
        public virtual Client Client
        {
            get { return client; }
            set { client = value; }
        }

        public int CustomColourID
        {
            get { return customColourID; }
            set { customColourID = value; }
        }

        public int CustomIconID
        {
            get { return customIconID; }
            set { customIconID = value; }
        }

        /// <summary>
        /// Activities in app that the client wants to do (updatable by app)
        /// </summary>
        public List<PrestationInApp> Prestations
        {
            get { return prestations; }
            set { prestations = value; }
        }

        public bool SmsScheduled
        {
            get { return smsScheduled; }
            set { smsScheduled = value; }
        }

        public int BillID
        {
            get { return billID; }
            set { billID = value; }
        }

        public int BillToClientID
        {
            get;
            set;
        }

        public DateTime CreationDateTime
        {
            get { return creationDateTime; }
            set { creationDateTime = value; }
        }

        public BookingState InternetBooking
        {
            get;
            set;
        }

        /// <summary>
        /// Overwrites this instance in place, so every holder of this reference sees the new
        /// values. doctorIndex and the prestation list keep this instance's values.
        /// </summary>
        public void CopyFromAppointment(Appointment appointment)
        {
            this.id = appointment.ID;
            this.dateTime = appointment.DateTime;
            this.duration = appointment.Duration;
            this.client = appointment.Client;
            this.description = appointment.Description;
            this.customColourID = appointment.CustomColourID;
            this.customIconID = appointment.CustomIconID;
            this.locationID = appointment.LocationID;
            this.smsScheduled = appointment.SmsScheduled;
            this.BillID = appointment.BillID;
            this.BillToClientID = appointment.BillToClientID;
            this.creationDateTime = appointment.CreationDateTime;
            this.InternetBooking = appointment.InternetBooking;
        }

        #endregion

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            // Reads client.ID directly, so client must be non-null here, unlike in
            // ToStringOneLine.
            return sb
                .AppendFormat("ID: {0}", this.id).AppendLine()
                .AppendFormat("Inizio: {0}", this.dateTime).AppendLine()
                .AppendFormat("Durata: {0}", this.duration).AppendLine()
                .AppendFormat("Note: {0}", this.description).AppendLine()
                .AppendFormat("Paziente {0}", this.client.ID).AppendLine()
                .ToString();
        }

        public string ToStringOneLine()
        {
            // Joins the five values with single spaces and puts a fixed text in place of the
            // client ID when client is null.
            return string.Format(
                    "{0} {1} {2} {3} {4}",
                    id, dateTime, duration, description,
                    (client == null ?
                        "SENZA PAZIENTE" : client.ID.ToString())
                    );
        }

        /// <summary>
        /// With doctorMultiplier 10000000, ID 30000042 gives 42. A negative ID keeps its sign under
        /// C#'s % operator. doctorMultiplier is a public static that is not readonly, so changing
        /// it changes how every ID is split.
        /// </summary>
        public int RealAppointmentID
        {
            get
            {
                return this.ID % doctorMultiplier;
            }
        }

        /// <summary>
        /// ID 20000042 with DoctorIndex 3 gives 42 + 30000000 = 30000042. For any remainder up to
        /// 9999999, the sum fits in an int only while DoctorIndex is at most 213.
        /// </summary>
        public int MultiDoctorAppointmentID
        {
            get
            {
                return (this.ID % doctorMultiplier) + (this.DoctorIndex * doctorMultiplier);
            }
        }

        public static Appointment MarkedTimeSpanToAppointmentConverter(MarkedTimeSpan time)
        {
            return time;
        }

        /// <summary>
        /// This is a shallow copy: the clone shares this appointment's Client object and
        /// prestations list.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone() as Appointment;
        }

        /// <summary>
        /// You want to add this custom icon? (if it's there, remove it)
        /// </summary>
        public void ToggleCustomIconInAppointment(int customIconIndex)
        {
            // Convert.ToBoolean is true when the icon's bit is set. With CustomIconID 5 (bits 0
            // and 2), index 2 gives 1 and index 1 gives 7.
            if (Convert.ToBoolean(this.CustomIconID & (1 << customIconIndex)))
                RemoveCustomIconToAppointment(customIconIndex);
            else
                AddCustomIconToAppointment(customIconIndex);
        }

		/// <summary>
		/// You want to add this custom icon?
		/// </summary>
		public void AddCustomIconToAppointment(int customIconIndex)
        {
            // An int holds only 32 bits, so indices of 32 or more are ignored. Index 31 sets the
            // sign bit and makes CustomIconID negative.
            if (customIconIndex < 32)
                this.CustomIconID |= (1 << customIconIndex);
        }

        /// <summary>
        /// You want to remove this custom icon?
        /// </summary>
        public void RemoveCustomIconToAppointment(int customIconIndex)
        {
            // 7 with index 1 gives 5. Clearing a bit that is not set changes nothing.
            if (customIconIndex < 32)
                this.CustomIconID &= ~(1 << customIconIndex);
        }

        public static String GetFieldName(AppointmentField field)
        {
            // ID returns a fixed literal, while every other listed field reads a label from
            // ResourceDecoding.ResourceStrings.
            switch (field)
            {
                case AppointmentField.ID:
                    return "ID";
                case AppointmentField.DoctorIndex:
                    return ResourceDecoding.ResourceStrings.DoctorIndexString;
                case AppointmentField.Date:
                    return ResourceDecoding.ResourceStrings.DateString;
                case AppointmentField.Time:
                    return ResourceDecoding.ResourceStrings.TimeString;
                case AppointmentField.DateTime:
                    return ResourceDecoding.ResourceStrings.DateTimeString;
                case AppointmentField.Duration:
                    return ResourceDecoding.ResourceStrings.DurationString;
                case AppointmentField.End:
                    return ResourceDecoding.ResourceStrings.EndString;
                case AppointmentField.Patient:
                    return ResourceDecoding.ResourceStrings.PatientString;
                case AppointmentField.PatientFullName:
                    return ResourceDecoding.ResourceStrings.PatientFullNameString;
                case AppointmentField.LocationString:
                    return ResourceDecoding.ResourceStrings.LocationString;
                case AppointmentField.Description:
                    return ResourceDecoding.ResourceStrings.DescriptionString;
                case AppointmentField.Tasks:
                    return ResourceDecoding.ResourceStrings.TasksString;
                case AppointmentField.LocationGroupString:
                    return ResourceDecoding.ResourceStrings.LocationGroupString;
                default:
                    return null;
            }
        }

    }
}
