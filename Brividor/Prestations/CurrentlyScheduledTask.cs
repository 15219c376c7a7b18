using System;
using Brividor.ClientClassLibrary;

namespace Brividor.Prestations
{
    /// <summary>
    /// A schedule task already done in an appointment (a prestation in that appointment linked to the task);
    /// the schedule database checks from it whether the next tasks are pending.
    /// </summary>
    public class CurrentlyScheduledTask
    {
        private int _InternalID;
        private int _PinAppID;
        private int _AppointmentID;
        private Patient _Patient;
        private Prestation _Prestation;
        private Schedule _Schedule;
        private ScheduleTask _ScheduleTask;
        private DateTime _Date;

        public CurrentlyScheduledTask() { }

        #region Properties

        public int InternalID { get { return _InternalID; } set { _InternalID = value; } }
        /// <summary>
        /// ID of the prestation-in-appointment row that carries the task.
        /// </summary>
        public int PinAppID { get { return _PinAppID; } set { _PinAppID = value; } }
        public int AppointmentID { get { return _AppointmentID; } set { _AppointmentID = value; } }
        public Patient Patient { get { return _Patient; } set { _Patient = value; } }
        public Prestation Prestation { get { return _Prestation; } set { _Prestation = value; } }
        public Schedule Schedule { get { return _Schedule; } set { _Schedule = value; } }
        public ScheduleTask ScheduleTask { get { return _ScheduleTask; } set { _ScheduleTask = value; } }
        /// <summary>
        /// Day of the appointment in which the task was done.
        /// </summary>
        public DateTime Date { get { return _Date; } set { _Date = value; } }
        #endregion
    }
}
