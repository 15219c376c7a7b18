using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Brividor.Prestations.PanelLibrary
{
    /// <summary>
    /// Shows the task tree of one schedule, each task by its prestation, and lets the user choose
    /// a task. The tasks are shown read-only.
    /// </summary>
    public class ScheduleDialog : Form
    {
        private TreeView tasksTreeView;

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
            Button cancelButton = new Button();
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Dock = DockStyle.Bottom;

            Controls.Add(tasksTreeView);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            AcceptButton = okButton;
            CancelButton = cancelButton;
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
