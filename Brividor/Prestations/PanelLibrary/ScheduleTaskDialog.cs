/*
 * Edits one ScheduleTask in a dialog. The constructor copies the task's prestation, interval,
 * repeat settings, billing flag and notes into the controls and lists the other previous tasks,
 * and saveData copies the controls back when OK is pressed. The chosen prestation's ID is kept in
 * the Tag of the read-only text box, and each previous-task row keeps its ScheduleTask in its Tag.
 * Repetition is stored as two numbers: RepeatsInDays 0 means no repeat, and RepeatCount 0 means
 * the "until" option instead of a fixed count.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Brividor.ClientClassLibrary;
using Brividor.GenericDatabaseLibrary;

namespace Brividor.Prestations.PanelLibrary
{
    /// <summary>
    /// Dialog waarin een prestatie en herhaling kan worden opgegeven
    /// </summary>
    public partial class ScheduleTaskDialog : Form
    {
        private IPrestationsDatabase pPrestationsDatabase;
        private ScheduleTask pScheduleTask;
        /// <summary>
        /// When true, the interval, repetition and previous-task controls are disabled, and
        /// saveData stores PreviousScheduleTaskID 0 without needing a selection.
        /// </summary>
        private bool pFirstVisit;

        /// <summary>
        /// Constructor
        /// </summary>
        public ScheduleTaskDialog(ScheduleTask scheduleTask, List<ScheduleTask> previousScheduleTasks, IPrestationsDatabase prestationDB, bool firstVisit=false)
        {
            InitializeComponent();
            pFirstVisit = firstVisit;
            pScheduleTask = scheduleTask;
            pPrestationsDatabase = prestationDB;
            // A PrestationID of 0 means no prestation yet, so the Tag stays null and the selector
            // is opened further down.
            if (scheduleTask.PrestationID!=0)
            {
                Prestation prestation = prestationDB.FindPrestation(scheduleTask.PrestationID);
                m_tbSelectedPrestation.Text = prestation.NameDoctorCodeString;
                m_tbSelectedPrestation.Tag = prestation.ID;
            }

            // NumericUpDown throws if Value is outside its Minimum..Maximum, so the stored values
            // must fit; the first two controls allow at most 10000.
            m_nudInterval.Value = scheduleTask.IntervalDays;
            m_nudThoroughExamination.Value = scheduleTask.RepeatsInDays;
            m_nudMultiple.Value = scheduleTask.RepeatCount;

            // Example: RepeatsInDays 7 with RepeatCount 3 checks Repeat and Many and shows 3; with
            // RepeatCount 0 it checks Until instead.
            if (scheduleTask.RepeatsInDays>0)
            {
                m_rbNoRepeat.Checked = false;
                m_rbRepeat.Checked = true;
                if (scheduleTask.RepeatCount==0)
                {
                    m_rbUntil.Checked = true;
                }
                else
                {
                    m_rbMany.Checked = true;
                }

                m_nudMultiple.Value = scheduleTask.RepeatCount;
            }
            else
            {
                m_rbNoRepeat.Checked = true;
                m_rbUntil.Checked = true;
                m_nudMultiple.Value = 0;
            }

            m_cbDoNotBill.Checked = scheduleTask.DoNotBill;
            if (firstVisit)
            {
                // With these controls disabled, saveData skips the previous-task check.
                m_grpInterval.Enabled = m_grpGebieden.Enabled = m_lvVorigePrestaties.Enabled = false;
            }
            else
            {
                foreach (ScheduleTask st in previousScheduleTasks)
                {
                    // Reference comparison, so only the task being edited is left out of the list.
                    if (st != scheduleTask)
                    {
                        Prestation prestation = prestationDB.FindPrestation(st.PrestationID);
                        ListViewItem li = m_lvVorigePrestaties.Items.Add(prestation.NameDoctorCodeString);
                        ListViewItem.ListViewSubItem sub = li.SubItems.Add(prestation.DoctorName);
                        sub = li.SubItems.Add(prestation.Code);
                        sub = li.SubItems.Add(prestation.TimeMinutes.ToString());
                        sub = li.SubItems.Add(prestation.CostString);
                        li.Tag = prestation;

                        // Preselects the row of the stored predecessor so that OK works without a
                        // new choice.
                        if (scheduleTask.PreviousScheduleTaskID == st.ID)
                        {
                            li.Selected = true;
                        }
                        // saveData reads this Tag back as a ScheduleTask to get the predecessor's
                        // ID.
                        li.Tag = st;
                    }
                }                
            }

            // indien geen prestatie geselecteerd is dan bestaat prestation selector dialoog
            // nog niet, daarom nu pas een prestatie instelbaar.
            if (m_tbSelectedPrestation.Tag==null)
            {
                // Opens the prestation selector at once; if it returns null the Tag stays null and
                // OK is refused.
                PrestationInApp PrestApp = prestationDB.SelectPrestationInOverview(Doctor.AllDoctorsValue,null);
                if (PrestApp!=null)
                {
                    m_tbSelectedPrestation.Text = PrestApp.ToString();
                    m_tbSelectedPrestation.Tag = PrestApp.PrestationID;
                }
            }


            m_tbNotes.Text = scheduleTask.Notes;
        }


        private void panelRepeatUntilPeriod_VisibleChanged(object sender, EventArgs e)
        {
            // Wired to both the Repeat and NoRepeat buttons, so the panel follows whichever
            // changed.
            m_PnlRepeatInterval.Visible = m_rbRepeat.Checked;
        }

        private void radioButtonRepeatMany_CheckedChanged(object sender, EventArgs e)
        {
            // Wired to both Many and Until; the count box is only shown for a fixed number of
            // repeats.
            m_nudMultiple.Visible = m_rbMany.Checked;
        }

        private void buttonSelectPrestation_Click(object sender, EventArgs e)
        {
            PrestationInApp PrestApp=pPrestationsDatabase.SelectPrestationInOverview(Doctor.AllDoctorsValue,null);
            if (PrestApp!=null)
            {
                m_tbSelectedPrestation.Text = PrestApp.NameDoctorCodeString;
                m_tbSelectedPrestation.Tag = PrestApp.PrestationID;
            }
        }



        /// <summary>
        /// kopieert alle ingevulde waardes naar
        /// de pScheduleTask
        /// </summary>
        private bool saveData()
        {
            // Returns false before any field is written, so a refused OK leaves pScheduleTask
            // unchanged.
            if (m_tbSelectedPrestation.Tag==null)
            {
                return false;
            }
            if (m_lvVorigePrestaties.SelectedItems.Count==0 && !pFirstVisit)
            {
                return false;
            }
            pScheduleTask.PrestationID = (int)m_tbSelectedPrestation.Tag;

            if (!pFirstVisit)
            {
                // Index 0 is present here because an empty selection already returned false above.
                pScheduleTask.PreviousScheduleTaskID = (m_lvVorigePrestaties.SelectedItems[0].Tag as ScheduleTask).ID;
            }
            else
            {
                pScheduleTask.PreviousScheduleTaskID = 0;
            }

            pScheduleTask.IntervalDays = (int)m_nudInterval.Value;

            // Example: NoRepeat checked stores 0 whatever the box shows; Repeat with 14 stores 14.
            pScheduleTask.RepeatsInDays = m_rbNoRepeat.Checked ? 0 : (int)m_nudThoroughExamination.Value;

            pScheduleTask.RepeatCount = m_rbUntil.Checked ? 0 : (int)m_nudMultiple.Value;

            pScheduleTask.DoNotBill = m_cbDoNotBill.Checked;
            pScheduleTask.Notes = m_tbNotes.Text;

            return true;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (saveData() == false)
            {
                // The same message is shown whether the prestation or the previous task is
                // missing.
                MessageBox.Show(Prestations.PanelLibrary.Properties.Resources.SelectPreviousScheduleTask);
            }
            else
            {
                // Setting DialogResult closes a modal dialog and hands the result to the caller.
                DialogResult = DialogResult.OK;
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
