/*
 * Lists pending schedule tasks, one row each, and returns the row the user double-clicks. Each row
 * shows days from now, the resulting date, patient, prestation name, code and doctor, the previous
 * prestation with its date, and the schedule name. The task object rides in the row's Tag and
 * becomes SelectedPendingScheduleTask.
 */
using System;
using System.Windows.Forms;
using Brividor.ClientClassLibrary;
using Brividor.Prestations;
using Scheduling;

namespace Brividor.WeeklyScheduleControl
{
  public class PendingScheduleTasksDialog:Form
  {
    public PendingScheduleTask SelectedPendingScheduleTask { get; private set; }

    public PendingScheduleTasksDialog(System.Collections.Generic.List<PendingScheduleTask> list)
    {
      InitializeComponent();
      foreach (PendingScheduleTask item in list)
      {
        ListViewItem lvi = lvPendingScheduleTasks.Items.Add(item.DaysFromNow.ToString());
        // Computed from the current time at construction, so the time of day is included; 3 days
        // on a Monday at 10:15 shows Thursday at 10:15.
        lvi.SubItems.Add(string.Format("{0}", DateTime.Now.AddDays(item.DaysFromNow)));
        // Patient must be a Client for this cast.
        lvi.SubItems.Add(((Client)item.Patient).FullName);
        lvi.SubItems.Add(item.Prestation.Name);
        lvi.SubItems.Add(item.Prestation.Code);
        lvi.SubItems.Add(item.Prestation.DoctorName);
        // Argument 1, the previous prestation text, comes first, then the previous date as
        // day.month.year.
        lvi.SubItems.Add(string.Format("{1} {0:dd.MM.yyyy}", item.PreviousScheduleTaskDate, item.PreviousPrestation.NameDoctorCodeString));
        lvi.SubItems.Add(item.Schedule.Name);
        lvi.Tag = item;
      }
    }

    /// <summary>
    /// With no selected row the property is cleared and the dialog stays open.
    /// </summary>
    void lvPendingScheduleTasks_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      if (lvPendingScheduleTasks.SelectedItems.Count > 0)
      {
        SelectedPendingScheduleTask = lvPendingScheduleTasks.SelectedItems[0].Tag as PendingScheduleTask;
        DialogResult = System.Windows.Forms.DialogResult.OK;
      }
      else
        SelectedPendingScheduleTask = null;
    }

    #region Clean-up
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
          components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion

    #region Windows Form Designer generated code

    System.ComponentModel.IContainer components = null;
    ListView lvPendingScheduleTasks;
    ColumnHeader daysColumnHeader;
    ColumnHeader patientColumnHeader;
    ColumnHeader prestationColumnHeader;
    ColumnHeader previousColumnHeader;
    ColumnHeader scheduleColumnHeader;
    ColumnHeader dateColumnHeader;
    ColumnHeader codeColumnHeader;
    ColumnHeader doctorColumnHeader;

    void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PendingScheduleTasksDialog));
      this.lvPendingScheduleTasks = new ListView();
      this.daysColumnHeader = new ColumnHeader();
      this.dateColumnHeader = new ColumnHeader();
      this.patientColumnHeader = new ColumnHeader();
      this.prestationColumnHeader = new ColumnHeader();
      this.codeColumnHeader = new ColumnHeader();
      this.doctorColumnHeader = new ColumnHeader();
      this.previousColumnHeader = new ColumnHeader();
      this.scheduleColumnHeader = new ColumnHeader();
      this.SuspendLayout();
      // 
      // lvPendingScheduleTasks
      // 
      resources.ApplyResources(this.lvPendingScheduleTasks, ResourceStrings.GetString(1148));
      this.lvPendingScheduleTasks.Columns.AddRange(new ColumnHeader[] {
        this.daysColumnHeader,
        this.dateColumnHeader,
        this.patientColumnHeader,
        this.prestationColumnHeader,
        this.codeColumnHeader,
        this.doctorColumnHeader,
        this.previousColumnHeader,
        this.scheduleColumnHeader});
      this.lvPendingScheduleTasks.FullRowSelect = true;
      this.lvPendingScheduleTasks.GridLines = true;
      this.lvPendingScheduleTasks.HideSelection = false;
      this.lvPendingScheduleTasks.Name = ResourceStrings.GetString(1148);
      this.lvPendingScheduleTasks.UseCompatibleStateImageBehavior = false;
      this.lvPendingScheduleTasks.View = View.Details;
      this.lvPendingScheduleTasks.MouseDoubleClick += new MouseEventHandler(this.lvPendingScheduleTasks_MouseDoubleClick);
      // 
      // columns
      // 
      resources.ApplyResources(this.daysColumnHeader, ResourceStrings.GetString(5278));
      resources.ApplyResources(this.dateColumnHeader, ResourceStrings.GetString(5359));
      resources.ApplyResources(this.patientColumnHeader, ResourceStrings.GetString(5305));
      resources.ApplyResources(this.prestationColumnHeader, ResourceStrings.GetString(5332));
      resources.ApplyResources(this.codeColumnHeader, ResourceStrings.GetString(7364));
      resources.ApplyResources(this.doctorColumnHeader, ResourceStrings.GetString(5440));
      resources.ApplyResources(this.previousColumnHeader, ResourceStrings.GetString(5386));
      resources.ApplyResources(this.scheduleColumnHeader, ResourceStrings.GetString(5413));
      // 
      // PendingScheduleTasksDialog
      // 
      resources.ApplyResources(this, ResourceStrings.GetString(662));
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this.lvPendingScheduleTasks);
      this.Name = ResourceStrings.GetString(9290);
      this.ResumeLayout(false);
    }

    #endregion
  }
}
