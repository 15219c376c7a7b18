/*
 * Holds one step of a schedule: the prestation it refers to, its parent task by ID, its day
 * offset, its repeat settings and its child tasks. Schedule links these nodes into a tree by
 * matching PreviousScheduleTaskID to a parent's ID, fills NextScheduleTasks, and then reads the
 * offset and repeat values while unrolling visits. Clone copies a node together with its whole
 * subtree.
 */
using System;
using System.Collections.Generic;
using Brividor.VelriTra;

namespace Brividor.Prestations
{
    public class ScheduleTask : ICloneable
    {
        private int _id;
        private int _scheduleID;
        private int _prestationID;
        /// <summary>
        /// ID of the parent task; 0 marks a root candidate in Schedule's rebuild.
        /// </summary>
        private int _previousScheduleTaskID;
        /// <summary>
        /// Offset in days from the parent's visit, or from 0 for the task where unrolling starts.
        /// </summary>
        private int _dayInterval;
        private int _repeatsInDays;
        /// <summary>
        /// Number of repeats after the first occurrence; Schedule treats 0 as 10.
        /// </summary>
        private int _repeatCount;
        private bool _doNotBill;
        private string _notes;
        private DatabaseAction _databaseAction;

        /// <summary>
        /// Child tasks; null until set, for example by Schedule's rebuild.
        /// </summary>
        private List<ScheduleTask> _scheduleTasks;


        public ScheduleTask()
        {
            
        }

        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public int ScheduleID
        {
            get { return _scheduleID; }
            set { _scheduleID = value; }
        }

        public int PrestationID
        {
            get { return _prestationID; }
            set { _prestationID = value; }
        }

        public int PreviousScheduleTaskID
        {
            get { return _previousScheduleTaskID; }
            set { _previousScheduleTaskID = value; }
        }

        public int IntervalDays
        {
            get { return _dayInterval; }
            set { _dayInterval = value; }
        }

        public int RepeatsInDays
        {
            get { return _repeatsInDays; }
            set { _repeatsInDays = value; }
        }

        public int RepeatCount
        {
            get { return _repeatCount; }
            set { _repeatCount = value; }
        }

        public bool DoNotBill
        {
            get { return _doNotBill; }
            set { _doNotBill = value; }
        }

        public string Notes
        {
            get { return _notes; }
            set { _notes = value; }
        }

        public DatabaseAction DatabaseAction
        {
            get { return _databaseAction; }
            set { _databaseAction = value; }
        }

        public List<ScheduleTask> NextScheduleTasks
        {
            get { return _scheduleTasks; }
            set { _scheduleTasks = value; }
        }

        public object Clone()
        {
            // MemberwiseClone is shallow, so the child list is replaced with recursive clones to
            // give an independent subtree; NextScheduleTasks must be non-null on this node and on
            // every descendant.
            ScheduleTask scheduleTask = (ScheduleTask)this.MemberwiseClone();
            scheduleTask.NextScheduleTasks = new List<ScheduleTask>();
            foreach (ScheduleTask scheduleTask1 in this.NextScheduleTasks)
            {
                scheduleTask.NextScheduleTasks.Add((ScheduleTask)scheduleTask1.Clone());
            }
            return scheduleTask;
        }
    }
}
