/*
 * Holds the criteria for a search for free appointment slots: work-day bounds, an allowed
 * time-of-day window, a minimum length, candidate locations and weekdays, start and end dates
 * given as presets or custom dates, and a result cap. Clone gives a copy whose two lists can be
 * edited without touching the original.
 */
using System;
using System.Collections.Generic;

namespace Brividor.AppointmentClassLibrary
{
    using System.Xml.Serialization;
    [Serializable()]
    public class FindAvailableTimeSpanData : ICloneable
    {
        
        public TimeSpan workDayStart;
        public TimeSpan workDayEnd;
        public TimeSpan earliestTimeOfDay;
        public TimeSpan latestTimeOfDay;
        public int minimumDurationMinutes;
        public List<byte> possibleLocationIDs;
        public List<DayOfWeek> possibleDaysOfWeek;
        public FindDatePreset startDatePreset;
        public FindDatePreset endDatePreset;
        public DateTime startCustomDate;
        public DateTime endCustomDate;
        public int maximumResults;
        public bool preferredTimeSpansSearch;

        /// <summary>
        /// Defaults are a 30-minute minimum, at most 100 results, end preset SixMonths, and a
        /// custom range from today's date to two months later. startDatePreset and all time-of-day
        /// fields keep their zero defaults.
        /// </summary>
        public FindAvailableTimeSpanData()
        {
            minimumDurationMinutes = 30;
            possibleLocationIDs = new List<byte>();
            possibleDaysOfWeek = new List<DayOfWeek>();
            endDatePreset = FindDatePreset.SixMonths;
            startCustomDate = System.DateTime.Now.Date;
            endCustomDate = System.DateTime.Now.Date.AddMonths(2);
            maximumResults = 100;
        }
        public FindAvailableTimeSpanData(TimeSpan workDayStart, TimeSpan workDayEnd)
        : this()
        {
            // The search window starts equal to the work day, so 08:00 to 17:00 gives earliest
            // 08:00 and latest 17:00.
            earliestTimeOfDay = this.workDayStart = workDayStart;
            latestTimeOfDay = this.workDayEnd = workDayEnd;
        }
        public object Clone()
        {
            // MemberwiseClone copies the value fields; the two lists are then rebuilt so the copy
            // does not share them.
            FindAvailableTimeSpanData other = (FindAvailableTimeSpanData)MemberwiseClone();
            other.possibleDaysOfWeek = new List<DayOfWeek>(possibleDaysOfWeek.ToArray());
            other.possibleLocationIDs = new List<byte>(possibleLocationIDs.ToArray());
            return other;
        }
    }
}
