/*
 * One person in a queue, with an optional start time, a duration and notes. A static comparison
 * orders people by start time.
 */
using System;

namespace Brividor.Prestations
{
    [Serializable()]
    public class PrestationQueuePerson
    {
        private string fullName;
        /// <summary>
        /// Null means that no start time has been assigned.
        /// </summary>
        private DateTime? startTime;
        private TimeSpan duration = TimeSpan.Zero;
        private string notes;

        public PrestationQueuePerson(string fullName)
        {
            this.fullName = fullName;
        }

        public string FullName
        {
            get { return fullName; }
            set { fullName = value; }
        }

        public DateTime? StartTime
        {
            get { return startTime; }
            set { startTime = value; }
        }

        public TimeSpan Duration
        {
            get { return duration; }
            set { duration = value; }
        }

        public string Notes
        {
            get { return notes; }
            set { notes = value; }
        }

        /// <summary>
        /// Has the shape of a Comparison&lt;T&gt;, so it can be passed to List.Sort. People without
        /// a start time come before those with one, and two missing times count as equal. For
        /// example, [null, 9:00, 8:00] sorts to null, 8:00, 9:00. A null person throws.
        /// </summary>
        public static int CompareByDateTime(PrestationQueuePerson p1, PrestationQueuePerson p2)
        {
            if (p1.StartTime != null && p2.StartTime != null)
            {
                return p1.StartTime.Value.CompareTo(p2.StartTime.Value);
            }
            else if (p1.StartTime != null)
            {
                return 1;
            }
            else if (p2.StartTime != null)
            {
                return -1;
            }
            return 0;
        }
    }
}
