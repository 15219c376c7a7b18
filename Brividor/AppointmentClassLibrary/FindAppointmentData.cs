/*
 * Holds the criteria for an appointment search as public fields, with nullable types for dates and
 * flags that may be left unset. It can be cloned so that a copy can be edited apart from the
 * original.
 */
using System;
using System.Collections.Generic;

namespace Brividor.AppointmentClassLibrary
{
    /// <summary>
    /// Data for schedule appointments searching
    /// </summary>
    [Serializable]
    public class FindAppointmentData : ICloneable
    {
        public string surname;
        public string name;
        public DateTime? birthDate;

        public DateTime? rangeStart;
        public DateTime? rangeEnd;
        public DateRangePreset rangePreset;
        /// <summary>
        /// Starts at 255, the value of AppointmentLocation.MultiLocationValue.
        /// </summary>
        public byte locationID = 255;

        public string descriptionContains;

        public int customColourID = int.MaxValue;
        public int customIconID;
        public List<int> prestationIDList;

        public int minDurationMinutes;
        public int maxDurationMinutes = int.MaxValue;

        public DateTime? creationRangeStart;
        public DateTime? creationRangeEnd;
        public int minWaitingDays;
        public int maxWaitingDays;

        public bool? billed;
        public bool? manualBillingOnly;
        public int billID;
        public BookingState? internetBookingState;

        public FindAppointmentData() { }
        public string SavedPresetName { get; set; }
        public System.Object Clone()
        {
            FindAppointmentData fad = (FindAppointmentData)MemberwiseClone();
            // Copies the prestation ID list, so adding or removing IDs on the clone leaves this
            // object's list unchanged. A null list stays null.
            if (prestationIDList != null)
                fad.prestationIDList = new List<int>(prestationIDList.ToArray());
            return fad;
        }
    }
}
