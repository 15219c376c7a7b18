/*
 * Mutable holder for a schedule task that is not finished yet. Its properties carry the task,
 * schedule, patient, an internal ID, and the current and previous prestations.
 * PreviousScheduleTaskDate derives a date from DaysFromNow and the task's interval.
 */
using System;
using System.Windows.Forms;
using Brividor.CommonElleliaHelpers;
using Brividor.ClientClassLibrary;

namespace Brividor.Prestations
{
    /// <summary>
    /// <para>Contains data for a ScheduleTask that isn't quite finished yet.</para> 
    /// <para>Gets filled out after a prestation is created later on</para>
    /// </summary>
    public class PendingScheduleTask
    {
        private int _InternalID;
        private ScheduleTask _ScheduleTask;
        private Schedule _Schedule;
        
        private Prestation _Prestation;
        private Prestation _PreviousPrestation;
        
        private int _DaysFromNow;
        private Patient _Patient;

        public PendingScheduleTask() { }

        #region Properties

        public int InternalID { get { return _InternalID; } set { _InternalID = value; } }
        public ScheduleTask ScheduleTask    { get { return _ScheduleTask; } set { _ScheduleTask = value; } }
        public Schedule Schedule    { get { return _Schedule; } set { _Schedule = value; } }

        public Prestation Prestation    { get { return _Prestation; } set { _Prestation = value; } }
        public Prestation PreviousPrestation    { get { return _PreviousPrestation; } set { _PreviousPrestation = value; } }
        
        public int DaysFromNow  { get { return _DaysFromNow ; } set { _DaysFromNow = value; } }

        public Patient Patient { get { return _Patient; } set { _Patient = value; } }

        /// <summary>
        /// Computes now plus DaysFromNow minus ScheduleTask.IntervalDays, keeping the current time
        /// of day. For example, DaysFromNow 10 and IntervalDays 7 give three days from now. This
        /// throws if ScheduleTask is null.
        /// </summary>
        public DateTime PreviousScheduleTaskDate { get { DateTime x = DateTime.Now; x = x.AddDays(DaysFromNow); return x.AddDays(-ScheduleTask.IntervalDays); } }
        #endregion
    }
}
