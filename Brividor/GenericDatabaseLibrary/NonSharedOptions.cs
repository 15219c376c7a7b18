using System;
using System.Collections.Generic;
using Brividor.AppointmentClassLibrary;
using Brividor.Billing;

namespace Brividor.GenericDatabaseLibrary
{
    /// <summary>
    /// Options kept per user and not shared with the other users: saved searches and the last
    /// location shown for each doctor. Stored serialized in the users table.
    /// </summary>
    [Serializable()]
    public class NonSharedOptions
    {
        Dictionary<int, byte> lastLocations = new Dictionary<int, byte>();
        Dictionary<int, List<int>> lastMultiLocations = new Dictionary<int, List<int>>();

        public List<BillFindData> BillingSavedSearches { get; set; }
        public List<FindAppointmentData> ScheduleSavedSearches { get; set; }

        /// <summary>
        /// A doctor with no location saved gets 0.
        /// </summary>
        public byte GetLastLocation(int doctorIndex)
        {
            byte location;
            if (lastLocations.TryGetValue(doctorIndex, out location))
                return location;
            return 0;
        }

        public void SetLastLocation(int doctorIndex, byte location)
        {
            lastLocations[doctorIndex] = location;
        }

        /// <summary>
        /// A doctor with no locations saved gets an empty list; the list returned is a copy.
        /// </summary>
        public List<int> GetLastMultiLocation(int doctorIndex)
        {
            List<int> locations;
            if (lastMultiLocations.TryGetValue(doctorIndex, out locations))
                return new List<int>(locations);
            return new List<int>();
        }

        public void SetLastMultiLocation(int doctorIndex, List<int> locations)
        {
            lastMultiLocations[doctorIndex] = locations == null ? new List<int>() : new List<int>(locations);
        }
    }
}
