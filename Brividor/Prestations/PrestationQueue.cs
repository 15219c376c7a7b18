/*
 * Describes a doctor's named queue: the standard duration per person, the number of available
 * places and the people waiting. All members are plain properties over fields. AutoSortByDate only
 * stores a flag, and the class itself never sorts QueuePeopleList.
 */
using System;
using System.Collections.Generic;

namespace Brividor.Prestations
{
    [Serializable()]
    public class PrestationQueue
    {
        private int id = 0;
        private string name = "";
        private TimeSpan standardDuration = TimeSpan.Zero;
        /// <summary>
        /// A new queue starts with one place.
        /// </summary>
        private int availablePlaces = 1;
        /// <summary>
        /// Starts empty rather than null, although the setter can replace it with null.
        /// </summary>
        private List<PrestationQueuePerson> queuePeopleList = new List<PrestationQueuePerson>();
        private bool autoSortByDate;

        public PrestationQueue(int doctorIndex)
        {
            DoctorIndex = doctorIndex;
        }

        public int DoctorIndex { get; set; }

        public int ID
        {
            get { return id; }
            set { id = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public TimeSpan StandardDuration
        {
            get { return standardDuration; }
            set { standardDuration = value; }
        }

        public int AvailablePlaces
        {
            get { return availablePlaces; }
            set { availablePlaces = value; }
        }

        public List<PrestationQueuePerson> QueuePeopleList
        {
            get { return queuePeopleList; }
            // Stores the given list reference, so the caller and the queue share the same list.
            set { queuePeopleList = value; }
        }

        public bool AutoSortByDate
        {
            get { return autoSortByDate; }
            set { autoSortByDate = value; }
        }
    }
}
