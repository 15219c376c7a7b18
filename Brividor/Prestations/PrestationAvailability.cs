/*
 * Mutable record of one availability entry for a prestation. It holds its own ID, the prestation
 * ID, an optional weekday, a start time, a duration, the location as a zero-based index and as
 * text, notes and a ToDelete flag. End is derived from the start and duration.
 */
using System;

namespace Brividor.Prestations
{
    /// <summary>
    /// Use this class to locally hold and update data for entries inside the schedule entries
    /// </summary>
    public class PrestationAvailability
    {
        #region Private members
        private int _ID;
        private int _PrestationID;
        /// <summary>
        /// Nullable, so an entry can have no weekday; null is the default.
        /// </summary>
        private DayOfWeek? _DayOfTheWeek;
        private DateTime _DateAndTime;
        private int _Duration;
        private int _LocationIndexBaseZero;
        private string _LocationString;
        private string _Notes;
        /// <summary>
        /// Only a marker; nothing in this class removes the entry.
        /// </summary>
        private bool _ToDelete;
        #endregion

        #region Properties
        public int ID { get { return _ID; } set { _ID = value; } }
        public int PrestationID { get { return _PrestationID; } set { _PrestationID = value; } }
        public DayOfWeek? DayOfTheWeek { get { return _DayOfTheWeek; } set { _DayOfTheWeek = value; } }
        public DateTime DateAndTime { get { return _DateAndTime; } set { _DateAndTime = value; } }
        public Int32 Duration { get { return _Duration; } set { _Duration = value; } }
        public Int32 LocationIndexBaseZero { get { return _LocationIndexBaseZero; } set { _LocationIndexBaseZero = value; } }
        public String LocationString { get { return _LocationString; } set { _LocationString = value; } }
        public String Notes { get { return _Notes; } set { _Notes = value; } }
        /// <summary>
        /// Duration is counted in minutes, so a 9:00 start with Duration 45 ends at 9:45.
        /// </summary>
        public DateTime End { get { return DateAndTime.AddMinutes(Duration); } }
        public bool ToDelete { get { return _ToDelete; } set { _ToDelete = value; } }
        #endregion
    }
}
