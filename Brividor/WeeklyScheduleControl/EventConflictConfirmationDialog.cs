/*
 * A Windows Forms dialog that shows conflicting appointments in pairs, one row per pair, and asks
 * the user to confirm or cancel. It also offers a checkbox for erasing the overlapping time slot.
 * The caller passes a flat list to ConflictingAppointmentList, in which each pair of neighbouring
 * items is one conflict. After the dialog closes, the caller reads EraseOverlappingTimeSlot. The
 * checkbox takes its starting state from the shared ScheduleControl.StaticOptions, and every
 * change to it is written back there.
 */
using Scheduling;
using Brividor.AppointmentClassLibrary;
using Brividor.GenericDatabaseLibrary;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Brividor.WeeklyScheduleControl
{
	public class EventConflictConfirmationDialog : Form
	{
		private IContainer components;
		private ListView conflitingEventsList;
		private ColumnHeader clientNameColumn;
		private ColumnHeader nurseColumn;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
		private ColumnHeader columnHeader3;
		private Button okButton;
		private Button cancelButton;
		private Label eraseOverlappingWarning;
		private ColumnHeader columnHeader4;
		private ColumnHeader columnHeader5;
		private CheckBox eraseOverlap;
		/// <summary>
		/// Set by the constructor. EraseOverlappingTimeSlot combines it with the checkbox, so a
		/// checkbox that is hidden but checked never reports true.
		/// </summary>
		private bool erasingEnabled = true;

		public EventConflictConfirmationDialog(bool enableErasingTimeSlot)
		{
			this.InitializeComponent();
			this.erasingEnabled = enableErasingTimeSlot;
			this.eraseOverlap.Visible = enableErasingTimeSlot;
			this.eraseOverlap.Checked = ScheduleControl.StaticOptions.EraseOverlappingAppointments;
		}

		public bool EraseOverlappingTimeSlot
		{
			get
			{
				return this.eraseOverlap.Checked && this.erasingEnabled;
			}
			set
			{
				// Changing Checked raises CheckedChanged, so this setter also updates the warning
				// label and the shared option.
				this.eraseOverlap.Checked = value;
			}
		}

		public List<Appointment> ConflictingAppointmentList
		{
			set
			{
				this.conflitingEventsList.Items.Clear();
				// Items are read in pairs: (0,1), (2,3), and so on. With 5 items, two rows are
				// built and item 4 is ignored. With 0 or 1 items, no rows are built.
				for (int i = 0; i < value.Count - 1; i += 2)
				{
					Appointment appointment = value[i];
					Appointment appointment2 = value[i + 1];
					ListViewItem listViewItem = new ListViewItem();
					listViewItem.Text = appointment.DateTime.ToString(ResourceStrings.GetString(4655));
					listViewItem.Tag = appointment;
					// Without this, the ListView would ignore the colours set on individual
					// subitems below.
					listViewItem.UseItemStyleForSubItems = false;
					listViewItem.SubItems.Add(appointment.DateTime.ToString(ResourceStrings.GetString(4672)));
					// Preferred times are shown in yellow and unavailable times in red, each on a
					// gainsboro background. When the description is empty, a formatted generic
					// label is shown instead. Any other appointment shows the client name in blue
					// on light cyan.
					if (appointment is PreferredTime)
					{
						if (appointment.Description != "")
						{
							listViewItem.SubItems.Add(appointment.Description, Color.Yellow, Color.Gainsboro, this.conflitingEventsList.Font);
						}
						else
						{
							listViewItem.SubItems.Add(string.Format(ResourceStrings.GetString(4683), SchedulerResources.PreferredTimeString), Color.Yellow, Color.Gainsboro, this.conflitingEventsList.Font);
						}
					}
					else if (appointment is Brividor.AppointmentClassLibrary.UnavailableTime)
					{
						if (appointment.Description != "")
						{
							listViewItem.SubItems.Add(appointment.Description, Color.Red, Color.Gainsboro, this.conflitingEventsList.Font);
						}
						else
						{
							listViewItem.SubItems.Add(string.Format(ResourceStrings.GetString(4683), SchedulerResources.UnavailableTimeString), Color.Red, Color.Gainsboro, this.conflitingEventsList.Font);
						}
					}
					else
					{
						listViewItem.SubItems.Add(appointment.ClientFullName, Color.Blue, Color.LightCyan, this.conflitingEventsList.Font);
					}
					listViewItem.SubItems.Add(Doctor.GetByDoctorIndex(appointment.DoctorIndex).Surname);
					// The first appointment fills the row text and the first three subitems. The
					// second appointment fills the last three subitems, for seven cells in all,
					// one per column.
					listViewItem.SubItems.Add(appointment2.DateTime.ToString(ResourceStrings.GetString(4672)));
					if (appointment2 is PreferredTime)
					{
						if (appointment2.Description != "")
						{
							listViewItem.SubItems.Add(appointment2.Description, Color.Yellow, Color.Gainsboro, this.conflitingEventsList.Font);
						}
						else
						{
							listViewItem.SubItems.Add(string.Format(ResourceStrings.GetString(4683), SchedulerResources.PreferredTimeString), Color.Yellow, Color.Gainsboro, this.conflitingEventsList.Font);
						}
					}
					else if (appointment2 is Brividor.AppointmentClassLibrary.UnavailableTime)
					{
						if (appointment2.Description != "")
						{
							listViewItem.SubItems.Add(appointment2.Description, Color.Red, Color.Gainsboro, this.conflitingEventsList.Font);
						}
						else
						{
							listViewItem.SubItems.Add(string.Format(ResourceStrings.GetString(4683), SchedulerResources.UnavailableTimeString), Color.Red, Color.Gainsboro, this.conflitingEventsList.Font);
						}
					}
					else
					{
						listViewItem.SubItems.Add(appointment2.ClientFullName, Color.Blue, Color.LightCyan, this.conflitingEventsList.Font);
					}
					listViewItem.SubItems.Add(Doctor.GetByDoctorIndex(appointment2.DoctorIndex).Surname);
					this.conflitingEventsList.Items.Add(listViewItem);
				}
			}
		}

		/// <summary>
		/// Runs on every CheckedChanged. When the box is checked, the warning label shows the
		/// resource text 4694.
		/// </summary>
		private void showEraseOverlappingWarning(object sender, EventArgs e)
		{
			if (this.eraseOverlap.Checked)
			{
				this.eraseOverlappingWarning.Text = ResourceStrings.GetString(4694);
			}
			else
			{
				ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(EventConflictConfirmationDialog));
				// Reapplies the designer resources to the label, which restores its original text.
				componentResourceManager.ApplyResources(this.eraseOverlappingWarning, ResourceStrings.GetString(483));
			}
			// Stores the choice globally, so the next dialog starts with the same setting.
			ScheduleControl.StaticOptions.EraseOverlappingAppointments = this.eraseOverlap.Checked;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the seven-column details list, the OK and Cancel buttons that set DialogResult,
		/// the warning label and the checkbox. Layout and texts come from the form's resources.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(EventConflictConfirmationDialog));
			this.conflitingEventsList = new ListView();
			this.clientNameColumn = new ColumnHeader();
			this.nurseColumn = new ColumnHeader();
			this.columnHeader1 = new ColumnHeader();
			this.columnHeader4 = new ColumnHeader();
			this.columnHeader2 = new ColumnHeader();
			this.columnHeader3 = new ColumnHeader();
			this.columnHeader5 = new ColumnHeader();
			this.okButton = new Button();
			this.cancelButton = new Button();
			this.eraseOverlappingWarning = new Label();
			this.eraseOverlap = new CheckBox();
			base.SuspendLayout();
			this.conflitingEventsList.Columns.AddRange(new ColumnHeader[]
			{
				this.clientNameColumn,
				this.nurseColumn,
				this.columnHeader1,
				this.columnHeader4,
				this.columnHeader2,
				this.columnHeader3,
				this.columnHeader5
			});
			this.conflitingEventsList.FullRowSelect = true;
			this.conflitingEventsList.GridLines = true;
			this.conflitingEventsList.HideSelection = false;
			componentResourceManager.ApplyResources(this.conflitingEventsList, ResourceStrings.GetString(1148));
			this.conflitingEventsList.Name = ResourceStrings.GetString(1148);
			this.conflitingEventsList.UseCompatibleStateImageBehavior = false;
			this.conflitingEventsList.View = View.Details;
			componentResourceManager.ApplyResources(this.clientNameColumn, ResourceStrings.GetString(5278));
			componentResourceManager.ApplyResources(this.nurseColumn, ResourceStrings.GetString(5305));
			componentResourceManager.ApplyResources(this.columnHeader1, ResourceStrings.GetString(5332));
			componentResourceManager.ApplyResources(this.columnHeader4, ResourceStrings.GetString(5359));
			componentResourceManager.ApplyResources(this.columnHeader2, ResourceStrings.GetString(5386));
			componentResourceManager.ApplyResources(this.columnHeader3, ResourceStrings.GetString(5413));
			componentResourceManager.ApplyResources(this.columnHeader5, ResourceStrings.GetString(5440));
			this.okButton.DialogResult = DialogResult.OK;
			componentResourceManager.ApplyResources(this.okButton, ResourceStrings.GetString(326));
			this.okButton.Name = ResourceStrings.GetString(326);
			this.okButton.UseVisualStyleBackColor = true;
			this.cancelButton.DialogResult = DialogResult.Cancel;
			componentResourceManager.ApplyResources(this.cancelButton, ResourceStrings.GetString(341));
			this.cancelButton.Name = ResourceStrings.GetString(341);
			this.cancelButton.UseVisualStyleBackColor = true;
			this.eraseOverlappingWarning.BackColor = Color.Gainsboro;
			this.eraseOverlappingWarning.BorderStyle = BorderStyle.FixedSingle;
			componentResourceManager.ApplyResources(this.eraseOverlappingWarning, ResourceStrings.GetString(483));
			this.eraseOverlappingWarning.ForeColor = Color.DarkRed;
			this.eraseOverlappingWarning.Name = ResourceStrings.GetString(483);
			componentResourceManager.ApplyResources(this.eraseOverlap, ResourceStrings.GetString(5467));
			this.eraseOverlap.Name = ResourceStrings.GetString(5467);
			this.eraseOverlap.UseVisualStyleBackColor = true;
			this.eraseOverlap.CheckedChanged += new EventHandler(this.showEraseOverlappingWarning);
			base.AcceptButton = this.okButton;
			componentResourceManager.ApplyResources(this, ResourceStrings.GetString(662));
			base.AutoScaleMode = AutoScaleMode.Font;
			base.CancelButton = this.cancelButton;
			base.Controls.Add(this.eraseOverlap);
			base.Controls.Add(this.eraseOverlappingWarning);
			base.Controls.Add(this.cancelButton);
			base.Controls.Add(this.okButton);
			base.Controls.Add(this.conflitingEventsList);
			base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			base.Name = ResourceStrings.GetString(5516);
			base.ResumeLayout(false);
		}
	}
}
