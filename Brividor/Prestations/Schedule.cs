/*
 * Builds and walks a tree of ScheduleTask nodes for one schedule. RebuildSchedule, or the static
 * RebuildSchedules, links a flat task list into that tree by matching each task's
 * PreviousScheduleTaskID to a parent's ID, and sets every reached node's NextScheduleTasks.
 * ScheduleTasks and Unroll read those lists, so the lists must be set first, as the rebuild
 * methods do. ScheduleTasks flattens the tree again in pre-order. Unroll walks the same tree to
 * place prestations on visit numbers; each visit number is an offset summed from parent to child,
 * with repeats added, and the result is keyed in ascending order.
 */
using System.Collections.Generic;
using Brividor.VelriTra;

namespace Brividor.Prestations
{
    public class Schedule
    {
        private int _id;
        private string _name;
        private string _description;
        /// <summary>
        /// Root of the task tree; null when no task of this schedule has PreviousScheduleTaskID 0.
        /// </summary>
        private ScheduleTask _scheduleTaskTreeRoot;
        private DatabaseAction _databaseAction;

        public Schedule()
        {
        }

        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public ScheduleTask ScheduleTaskTreeRoot
        {
            get { return _scheduleTaskTreeRoot; }
            set { _scheduleTaskTreeRoot = value; }
        }

        public DatabaseAction DatabaseAction
        {
            get { return _databaseAction; }
            set { _databaseAction = value; }
        }

        public override string ToString()
        {
            return Name;
        }

        //a flat list of tasks
        //caution; these have to be created through tree traversal of the treeRoot
        public List<ScheduleTask> ScheduleTasks
        {
            // Rebuilt on every read, so each call returns a fresh list that matches the tree at
            // that moment, and an empty list when the root is null.
            get { return CreateScheduleTaskList(ScheduleTaskTreeRoot); }
        }

        //creates a flat list out of a tree (root node) ; tree traversal
        public static List<ScheduleTask> CreateScheduleTaskList(ScheduleTask root)
        {
            List<ScheduleTask> scheduleTasks = new List<ScheduleTask>();
            if (root == null) return scheduleTasks;

            TraverseFlat(scheduleTasks, root);
            return scheduleTasks;
        }

        //pre-order traversal
        private static void TraverseFlat(List<ScheduleTask> scheduleTasks, ScheduleTask scheduleTask)
        {
            // Each node is added before its children, so the root comes first and each branch
            // stays contiguous; every node's NextScheduleTasks must be non-null, since a foreach
            // over null throws.
            scheduleTasks.Add(scheduleTask);
            foreach (ScheduleTask next in scheduleTask.NextScheduleTasks)
            {
                TraverseFlat(scheduleTasks, next);
            }
        }

        public void RebuildSchedule(List<ScheduleTask> scheduleTasks)
        {
            // Root candidates are this schedule's tasks with PreviousScheduleTaskID 0; only the
            // first in list order becomes the root, and any other candidate is left out of the
            // tree.
            List<ScheduleTask> treeRoot = FindLinkedTasks(scheduleTasks, ID, 0); //tasks that should be a root
            if (treeRoot.Count == 0)
            {
                ScheduleTaskTreeRoot = null;
                return;
            }
            ScheduleTask root = treeRoot[0];

            ScheduleTaskTreeRoot = root;

            //recursive contatenation
            Traverse(scheduleTasks, root);
        }

        //methods that work on a list of schedules
        public static void RebuildSchedules(List<Schedule> schedules, List<ScheduleTask> scheduleTasks)
        {
            // Applies the same steps as RebuildSchedule to each schedule; all schedules share one
            // task list, and each takes only the tasks whose ScheduleID equals its own ID.
            foreach (Schedule scheduleAndTasks in schedules)
            {
                List<ScheduleTask> matchingTasks = FindLinkedTasks(scheduleTasks, scheduleAndTasks.ID, 0); //tasks that should be a root
                if (matchingTasks.Count > 0)
                {
                    scheduleAndTasks.ScheduleTaskTreeRoot = matchingTasks[0];
                    //recursive contatenation
                    Traverse(scheduleTasks, scheduleAndTasks.ScheduleTaskTreeRoot);
                }
                else
                {
                    scheduleAndTasks.ScheduleTaskTreeRoot = null;
                }
            }
        }

        private static void Traverse(List<ScheduleTask> scheduleTasks, ScheduleTask scheduleTask)
        {
            // Children are tasks of the same schedule whose PreviousScheduleTaskID equals this
            // task's ID; an empty list is still assigned, so every reached node ends with a
            // non-null NextScheduleTasks that the flatten and unroll walks rely on.
            List<ScheduleTask> nextTasksList = FindLinkedTasks(scheduleTasks, scheduleTask.ScheduleID, scheduleTask.ID);
            scheduleTask.NextScheduleTasks = nextTasksList;
            foreach (ScheduleTask next in nextTasksList)
            {
                Traverse(scheduleTasks, next);
            }
        }

        private static List<ScheduleTask> FindLinkedTasks(List<ScheduleTask> scheduleTasks, int scheduleID, int parentScheduleTaskID)
        {
            List<ScheduleTask> matching = new List<ScheduleTask>();

            foreach (ScheduleTask scheduleTask in scheduleTasks)
            {
                // Linear scan that keeps list order, so children appear in NextScheduleTasks in
                // input order; a task whose parent ID matches no reached task is never attached to
                // the tree.
                if (scheduleTask.ScheduleID == scheduleID
                    && scheduleTask.PreviousScheduleTaskID == parentScheduleTaskID)
                {
                    matching.Add(scheduleTask);
                }
            }
            return matching;
        }

        #region Schedule Unrolling

        public SortedDictionary<int, List<Prestation>> UnrollFromHere(List<Prestation> prestationList, ScheduleTask fromHere)
        {
            SortedDictionary<int, List<Prestation>> visitsToPrestations = new SortedDictionary<int, List<Prestation>>();
            // A null start gives an empty map, not null.
            if (fromHere == null) return visitsToPrestations;
            
            // The start task counts from visit 0, so its own IntervalDays becomes its visit
            // number; for example, IntervalDays 5 lands it on visit 5.
            Unroll(visitsToPrestations, fromHere, prestationList, 0);

            return visitsToPrestations;
        }

        public SortedDictionary<int, List<Prestation>> Unroll(List<Prestation> prestationList)
        {
            // Unrolls the whole tree; the result is empty when there is no root.
            return UnrollFromHere(prestationList, ScheduleTaskTreeRoot);
        }

        private void Unroll(SortedDictionary<int, List<Prestation>> visitsToPrestations, 
                            ScheduleTask scheduleTask, 
                            List<Prestation> prestations, 
                            int currentVisit)
        {
            // Visit numbers accumulate down the tree: a root with IntervalDays 7 lands on visit 7,
            // and a child with IntervalDays 3 under it lands on visit 10.
            int visit = currentVisit + scheduleTask.IntervalDays;//work out the visit number take the interval based on the parent visit

            //create the execution in the result set
            Prestation prestationAtVisit = prestations.Find(p => p.ID == scheduleTask.PrestationID);
            // List.Find returns null when no prestation has the task's PrestationID; nothing is
            // then recorded at this visit, yet repeats and children are still unrolled.
            if (prestationAtVisit != null)
            {
                // Several tasks can share a visit, so each key holds a list, and the same
                // prestation may appear in it more than once.
                if (!visitsToPrestations.ContainsKey(visit))
                {
                    visitsToPrestations.Add(visit, new List<Prestation>());
                }
                visitsToPrestations[visit].Add(prestationAtVisit);
            }

            //For RepeatsInDays
            if (scheduleTask.RepeatsInDays > 0)
            {
                int repeatCount = scheduleTask.RepeatCount;
                if (repeatCount == 0)
                {
                    // Here a RepeatCount of 0 means 10 repeats, not none.
                    repeatCount = 10;//default just in case - prevent infinite loops
                }
                // Repeat i lands RepeatsInDays*(i+1) after this visit: with visit 7, RepeatsInDays
                // 14 and RepeatCount 2, the repeats fall on visits 21 and 35.
                for (int i = 0; i < repeatCount; i++)
                {
                    UnrollRepeat(visitsToPrestations, 
                                scheduleTask,
                                prestations,
                                visit + (scheduleTask.RepeatsInDays * (i + 1)));
                }
            }

            //add the subsequent ScheduleTask(s)
            foreach (ScheduleTask next in scheduleTask.NextScheduleTasks)
            {
                // Children count their IntervalDays from this first occurrence's visit;
                // UnrollRepeat walks them again from each repeat.
                Unroll(visitsToPrestations, next, prestations, visit);
            }
        }

        /// <summary>
        /// Records one repeat occurrence at exactly the given visit, without adding IntervalDays
        /// and without starting further repeats of this task.
        /// </summary>
        private void UnrollRepeat(SortedDictionary<int, List<Prestation>> visitsToPrestations,
                                ScheduleTask scheduleTask,
                                List<Prestation> prestations,
                                int currentVisit)
        {
            int visit = currentVisit;

            //create the execution in the result set
            Prestation prestationAtVisit = prestations.Find(p => p.ID == scheduleTask.PrestationID);
            if (prestationAtVisit != null)
            {
                if (!visitsToPrestations.ContainsKey(visit))
                {
                    visitsToPrestations.Add(visit, new List<Prestation>());
                }
                visitsToPrestations[visit].Add(prestationAtVisit);
            }

            //add the subsequent ScheduleTask(s)
            foreach (ScheduleTask next in scheduleTask.NextScheduleTasks)
            {
                // Children of a repeat start from the repeat's visit; in the example above, a
                // child with IntervalDays 3 gets visits 10, 24 and 38, and any repeats of its own
                // are unrolled by Unroll.
                Unroll(visitsToPrestations, next, prestations, visit);
            }
        }

        #endregion
    }
}
