using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Brividor.Prestations.PanelLibrary
{
    /// <summary>
    /// Shows the task tree of one schedule, each task by its prestation, and lets the user choose
    /// a task. With editing enabled the schedule's name and description are edited, and written
    /// to the schedule when the dialog is confirmed, and tasks are added to it.
    /// </summary>
    public class ScheduleDialog : Form
    {
        private TreeView tasksTreeView;
        private TextBox nameTextBox;
        private TextBox descriptionTextBox;
        private Button addTaskButton;
        /// <summary>
        /// Negative IDs mark tasks not yet stored; saving the tasks hands their real IDs on.
        /// </summary>
        private static int nextTemporaryTaskID = -1;

        public ScheduleDialog(Schedule schedule, IPrestationsDatabase prestationsDB, bool editEnabled)
        {
            Text = schedule.Name;
            tasksTreeView = new TreeView();
            tasksTreeView.Dock = DockStyle.Fill;
            tasksTreeView.HideSelection = false;
            if (schedule.ScheduleTaskTreeRoot != null)
            {
                tasksTreeView.Nodes.Add(CreateNode(schedule.ScheduleTaskTreeRoot, prestationsDB));
            }
            tasksTreeView.ExpandAll();
            tasksTreeView.NodeMouseDoubleClick += delegate
            {
                if (SelectedScheduleTask != null)
                {
                    DialogResult = DialogResult.OK;
                }
            };

            Button okButton = new Button();
            okButton.DialogResult = DialogResult.OK;
            okButton.Dock = DockStyle.Bottom;
            if (editEnabled)
            {
                nameTextBox = new TextBox { Name = "nameTextBox", Dock = DockStyle.Top, Text = schedule.Name };
                descriptionTextBox = new TextBox { Name = "descriptionTextBox", Dock = DockStyle.Top, Text = schedule.Description };
                okButton.Click += delegate
                {
                    schedule.Name = nameTextBox.Text;
                    schedule.Description = descriptionTextBox.Text;
                };
                addTaskButton = new Button { Name = "addTaskButton", Dock = DockStyle.Top };
                addTaskButton.Click += delegate { AddTask(schedule, prestationsDB); };
            }
            Button cancelButton = new Button();
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Dock = DockStyle.Bottom;

            Controls.Add(tasksTreeView);
            if (editEnabled)
            {
                Controls.Add(addTaskButton);
                Controls.Add(descriptionTextBox);
                Controls.Add(nameTextBox);
            }
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            AcceptButton = okButton;
            CancelButton = cancelButton;
        }

        /// <summary>
        /// The first task is the schedule's first visit; a later one follows a task chosen in the
        /// task dialog.
        /// </summary>
        private void AddTask(Schedule schedule, IPrestationsDatabase prestationsDB)
        {
            List<ScheduleTask> scheduleTasks = schedule.ScheduleTasks;
            ScheduleTask scheduleTask = new ScheduleTask { ID = nextTemporaryTaskID--, ScheduleID = schedule.ID, DatabaseAction = DatabaseAction.INSERT };
            using (ScheduleTaskDialog dialog = new ScheduleTaskDialog(scheduleTask, scheduleTasks, prestationsDB, scheduleTasks.Count == 0))
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                    return;
            }
            scheduleTasks.Add(scheduleTask);
            schedule.RebuildSchedule(scheduleTasks);
            tasksTreeView.Nodes.Clear();
            tasksTreeView.Nodes.Add(CreateNode(schedule.ScheduleTaskTreeRoot, prestationsDB));
            tasksTreeView.ExpandAll();
        }

        private static TreeNode CreateNode(ScheduleTask scheduleTask, IPrestationsDatabase prestationsDB)
        {
            Prestation prestation = prestationsDB.FindPrestation(scheduleTask.PrestationID);
            TreeNode node = new TreeNode(prestation == null ? scheduleTask.Notes : prestation.NameDoctorCodeString);
            node.Tag = scheduleTask;
            if (scheduleTask.NextScheduleTasks != null)
            {
                foreach (ScheduleTask next in scheduleTask.NextScheduleTasks)
                {
                    node.Nodes.Add(CreateNode(next, prestationsDB));
                }
            }
            return node;
        }

        /// <summary>
        /// Null when no task is selected.
        /// </summary>
        public ScheduleTask SelectedScheduleTask
        {
            get
            {
                if (tasksTreeView.SelectedNode == null)
                {
                    return null;
                }
                return tasksTreeView.SelectedNode.Tag as ScheduleTask;
            }
        }
    }
}
