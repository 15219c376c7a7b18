/*
 * Shows a list of schedules and lets the user add, edit or remove them, or just pick one when
 * editing is disabled. Nothing is written to the database here: each Schedule is marked with a
 * DatabaseAction, and new ones are appended to the caller's list, which the dialog holds by
 * reference, so whoever owns that list sees every pending change. Each row's Tag holds its
 * Schedule, and the handlers act on the first selected row. SelectedSchedule follows the selection
 * and is what a caller reads in pick-only mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Brividor.VelriTra;

namespace Brividor.Prestations.PanelLibrary
{
    // ================================================================================
    public partial class SchedulesDialog : Form
    {
        //============================================================================
        private List<Schedule> m_schedules;
        private IPrestationsDatabase m_prestationsDatabase;
        private bool m_editingEnabled = true;
        /// <summary>
        /// Static, so it is shared by every instance of this dialog. Successive new schedules get
        /// IDs -1, -2, -3 and so on, even across separate dialogs.
        /// </summary>
        private static int m_idNext = -1;
        //============================================================================
        public Schedule SelectedSchedule { get; private set; }
        //============================================================================
        public SchedulesDialog(List<Schedule> schedules, IPrestationsDatabase prestationsDB, bool editEnabled = true)
        {
            InitializeComponent();
            // When this is false, the toolbar is hidden and a double-click selects a schedule and
            // closes the dialog instead of editing it.
            m_editingEnabled = editEnabled;

            m_prestationsDatabase = prestationsDB;
            // The caller's list is kept, not copied. Schedules added here are appended to it, and
            // removed ones stay in it marked DELETE.
            m_schedules = schedules;
            foreach (Schedule schedule in schedules)
            {
                Add(schedule);
            }

            if (editEnabled == false)
            {          
                m_Toolbar.Visible = false;
            }
        }

        //============================================================================
        private void m_addSchedule_Click(object sender, EventArgs e)
        {
            Schedule newSchedule = new Schedule();
            newSchedule.Name = "New Schedule";
            newSchedule.Description = "";
            newSchedule.DatabaseAction = DatabaseAction.INSERT;
            // This is a post-decrement: the first new schedule gets -1 and the counter moves on to
            // -2.
            newSchedule.ID = m_idNext--;

            ScheduleDialog dialog = new ScheduleDialog(newSchedule, m_prestationsDatabase, true);

            // The schedule joins the list and the view only when the user confirms with OK; on
            // cancel it is dropped.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                m_schedules.Add(newSchedule);
                Add(newSchedule);
            }
            dialog.Dispose();
        }
        //============================================================================
        private void Add(Schedule schedule)
        {
            // The Name goes in the first column and the Description in the second subitem, which
            // Update reaches as SubItems[1].
            ListViewItem newItem = m_lv_SchedulesList.Items.Add(schedule.Name);
            newItem.SubItems.Add(schedule.Description);
            newItem.Tag = schedule;
        }
        //============================================================================
        private void m_editSchedule_Click(object sender, EventArgs e)
        {
            EditSchedule();
        }
        //============================================================================
        private void EditSchedule()
        {
            if (m_lv_SchedulesList.SelectedItems.Count > 0)
            {
                // The Tag was set in Add, so it gives back the same Schedule object that is held
                // in m_schedules.
                Schedule schedule = m_lv_SchedulesList.SelectedItems[0].Tag as Schedule;

                ScheduleDialog dialog = new ScheduleDialog(schedule, m_prestationsDatabase, true);

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // After OK, the row is refreshed from the same schedule object that was passed
                    // to ScheduleDialog.
                    Update(m_lv_SchedulesList.SelectedItems[0], schedule);
                }

                dialog.Dispose();
            }
        }
        //============================================================================
        private void Update(ListViewItem listViewItem, Schedule schedule)
        {
            listViewItem.Text = schedule.Name;
            listViewItem.SubItems[1].Text = schedule.Description;
            // A schedule added in this session and then edited keeps its Insert action.
            if (schedule.DatabaseAction != DatabaseAction.INSERT)
                schedule.DatabaseAction = DatabaseAction.UPDATE;
        }
        //============================================================================
        private void m_removeSchedule_Click(object sender, EventArgs e)
        {
            if (m_lv_SchedulesList.SelectedItems.Count > 0)
            {
                Schedule schedule = m_lv_SchedulesList.SelectedItems[0].Tag as Schedule;
                if (MessageBox.Show(string.Format("Are you sure you wish to permanently delete the\nschedule '{0}'", schedule.Name), "", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    // Only the row is removed. The schedule stays in m_schedules carrying DELETE,
                    // so the removal can still be seen through the shared list.
                    schedule.DatabaseAction = DatabaseAction.DELETE;
                    m_lv_SchedulesList.Items.Remove(m_lv_SchedulesList.SelectedItems[0]);
                }
            }
        }
        //============================================================================
        private void SchedulesDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        //============================================================================
        private void m_lv_SchedulesList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // When editing is enabled, a double-click is a shortcut for the edit button.
            if (m_editingEnabled)
            {
                EditSchedule();
            }
            else
            {
                // if user is only allowed to select a schedule then close
                // the dialog and return OK
                if (m_lv_SchedulesList.SelectedItems.Count > 0)
                {
                    SelectedSchedule = m_lv_SchedulesList.SelectedItems[0].Tag as Schedule;
                }
                else
                {
                    SelectedSchedule = null;
                }

                // Setting DialogResult on a modal form closes it. If nothing is selected, the
                // dialog still returns OK, with SelectedSchedule set to null.
                this.DialogResult = DialogResult.OK;
            }
        }

        private void m_lv_SchedulesList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps SelectedSchedule in step with the first selected row, and sets it to null when
            // the selection is cleared.
            if (m_lv_SchedulesList.SelectedItems.Count > 0)
            {
                SelectedSchedule = m_lv_SchedulesList.SelectedItems[0].Tag as Schedule;
                return;
            }

            SelectedSchedule = null;
        }
    }
}
