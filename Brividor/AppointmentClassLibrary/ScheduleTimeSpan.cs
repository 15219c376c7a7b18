/*
 * Base for schedulable time spans: a start time, a duration, a location byte and a doctor index.
 * Every constructor and the DateTime setter clamp the start into the range from 1 January 1900 to
 * 1 January 2078, while durations are stored as given. Location names come from a static string
 * table shared by all instances, which client code must set before LocationString can return
 * names. Static helpers find the Monday of a week and compare spans by start time.
 */
using System;
using ResourceDecoding;
using Brividor.Prestations;

namespace Brividor.AppointmentClassLibrary
{
    /// <summary>
    /// Base class for MarkedTimeSpan
    /// </summary>
    [Serializable]
    public class ScheduleTimeSpan
    {      
	    protected DateTime dateTime;
	    protected TimeSpan duration;
	    protected byte locationID;
	    protected int doctorIndex;

        private static string[] locationStrings;
		/// <summary>
		/// Clamping bounds: a start in 1850 becomes 1900-01-01 00:00, and one in 2100 becomes
		/// 2078-01-01 00:00.
		/// </summary>
		private static DateTime smallestDateTime =new DateTime(1900,1,1);
		private static DateTime biggestDateTime  =new DateTime(2078,1,1);
    
        /// <summary>
        /// Deserialization only.
        /// </summary>
        [Obsolete("Only use with Webservices")]
        public ScheduleTimeSpan(){}

        /// <summary>
        /// Constructor with duration
        /// </summary>
        public ScheduleTimeSpan(DateTime appDateTime, TimeSpan duration, byte locationID, int doctorIndex)
        {
            // Out-of-range starts are moved to the nearest bound instead of being rejected.
            if (appDateTime > biggestDateTime)  { this.dateTime = biggestDateTime;  }
            else if (appDateTime < smallestDateTime) { this.dateTime = smallestDateTime; }
            else { this.dateTime = appDateTime; }  
            this.duration = duration;
            this.locationID = locationID;
            this.doctorIndex = doctorIndex;
        }
		/// <summary>
		/// Constructor with durationMinutes.
		/// </summary>
		public ScheduleTimeSpan(DateTime appDateTime,int durationMinutes,byte locationID,int doctorIndex)
		{
		    if (appDateTime > biggestDateTime)  { this.dateTime = biggestDateTime;  }
            else if (appDateTime < smallestDateTime) { this.dateTime = smallestDateTime; }
            else { this.dateTime = appDateTime; }			
		    // The count is read as minutes only, so 90 gives 1 h 30 min, and a negative count
		    // gives a negative duration.
		    this.duration = new TimeSpan(0,durationMinutes,0);
		    this.locationID=locationID;
		    this.doctorIndex=doctorIndex;
		}
        /// <summary>
        /// Constructor with duration.
        /// </summary>
        public ScheduleTimeSpan(DateTime appDateTime, TimeSpan duration,int doctorIndex)
        {
            if (appDateTime > biggestDateTime)  { this.dateTime = biggestDateTime;  }
            else if (appDateTime < smallestDateTime) { this.dateTime = smallestDateTime; }
            else { this.dateTime = appDateTime; }
            this.duration = duration;
            // These overloads have no location parameter and store location 0.
            this.locationID = 0;
            this.doctorIndex = doctorIndex;
        }
        /// <summary>
        /// Constructor with durationMinutes.
        /// </summary>
        public ScheduleTimeSpan(DateTime appDateTime, int durationMinutes,int doctorIndex)
        {
            if (appDateTime > biggestDateTime)  { this.dateTime = biggestDateTime;  }
            else if (appDateTime < smallestDateTime) { this.dateTime = smallestDateTime; }
            else { this.dateTime = appDateTime; }
            this.duration = new TimeSpan(0,durationMinutes,0);
            this.locationID=0;
            this.doctorIndex=doctorIndex;
        }
        public DateTime DateTime
        {
            get { return dateTime; }
            set 
            {
                if (value > biggestDateTime) { dateTime = biggestDateTime; }
                else if (value < smallestDateTime) { dateTime = smallestDateTime; }
                else { dateTime = value; }
            }
        }
        public TimeSpan Duration
        {
            get { return duration; }
            // Durations are not clamped, so End can fall past the upper date bound.
            set { duration = value;}
        }
        public int DurationMinutes
        {
            // Truncates toward zero: a span of 90.5 minutes reads as 90.
            get { return (int)duration.TotalMinutes; }
            set { duration = new TimeSpan(0, value, 0); }
        }
        /// <summary>
        /// Gets the end of the time span.
        /// </summary>
        public DateTime End
        {
            // Start plus duration; a zero duration makes End equal the start.
            get { return dateTime.Add(duration); } 
        }

        /// <summary>
        /// Scheduled in which Location
        /// </summary>
        public byte LocationID
        {
            get { return locationID; }
            set { locationID = value; }
        }


        public int DoctorIndex
        {
            get { return doctorIndex; }
            set { doctorIndex = value; }
        }

        public string LocationString
        {
            get
            {
                try
                {
                    // A null table or an ID beyond its length throws, and the catch then returns a
                    // fixed string from StringResources instead.
                    return LocationStrings[locationID];
                }
                catch
                {
                    return StringResources.ReadEncodedString(511);
                }
            }
        }
        /// <summary>
        /// Client Software has to set the Strings in correct language
        /// static (safe)
        /// </summary>
        public static string[] LocationStrings
        {
            get { return locationStrings; }
            set { locationStrings = value; }
        }

        /// <summary>
        /// Public, static and writable, so one assignment changes it for every caller.
        /// </summary>
        public static byte anyLocationValue =255;
        /// <summary>
        /// Returns the Monday of dateTime's week, keeping the time of day. The weekday is shifted
        /// so Monday counts as 0 and Sunday as 6. A Wednesday steps back 2 days, a Monday stays,
        /// and a Sunday steps back 6 days to the previous Monday.
        /// </summary>
        public static DateTime GetFirstDayOfWeek(DateTime dateTime)
        {
            DayOfWeek dow = dateTime.DayOfWeek;
            if (dow != DayOfWeek.Sunday)
                dow = dow-1;//Monday -> Sunday
            else
                dow = DayOfWeek.Saturday;

            return dateTime - new TimeSpan((int)dow, 0, 0, 0);
        }

        /// <summary>
        /// sorts def starting from smallest appDateTime
        /// </summary>
        public static int CompareByDate(ScheduleTimeSpan appt1, ScheduleTimeSpan appt2)
        {
            // Orders by start time only, so spans starting together compare equal whatever their
            // duration; suitable for List.Sort.
            if (appt1.DateTime > appt2.DateTime)
                return 1;
            if (appt1.DateTime < appt2.DateTime)
                return -1;
            return 0;
        }
    }//class	
}
