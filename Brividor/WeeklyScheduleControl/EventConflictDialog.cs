/*
 * Shows clashing bookings side by side and records which one the user picked. The list setter
 * reads the appointment list two at a time and builds one row per pair. Each button click turns
 * the selected row back into an index into that flat list, read through SelectedIndex, where -1
 * means override or no row selected.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Brividor.AppointmentClassLibrary;
using System.Collections.Generic;

namespace Brividor.WeeklyScheduleControl
{
	/// <summary>
	/// Summary description for EventConflictDialog.
	/// </summary>
	public partial class EventConflictDialog : System.Windows.Forms.Form
	{
		private ScheduleControl scheduleControl;
		private int selectedIndex = -1;

		public EventConflictDialog(ScheduleControl scheduleControl)
		{
			this.scheduleControl = scheduleControl;
			InitializeComponent();
		}

		public List<Appointment> ConflictingAppointmentList
		{
			set
			{
				List<ListViewItem> items = new List<ListViewItem>();
				// The Count-1 bound skips a trailing unpaired appointment; five entries give rows
				// for (0,1) and (2,3) only.
				for(int i=0; i<value.Count-1; i+=2)
				{
					Appointment appointment1 = value[i];
					Appointment appointment2 = value[i+1];
					// Create the row
					ListViewItem item = new ListViewItem();
					// Columns run time, first date, first description, second date, second
					// description; the time comes only from the first appointment.
					item.Text = appointment1.DateTime.ToString("HH:mm");
					item.Tag = appointment1;
					// Without this the per-subitem colours below would be replaced by the row's
					// own style.
					item.UseItemStyleForSubItems = false;
					item.SubItems.Add(appointment1.DateTime.ToString("d MMM, yyyy"));

					// Unavailable time is shown red on grey, with its own description or, when
					// that is empty, the localized unavailable label; bookings are shown blue on
					// cyan.
					if(appointment1 is UnavailableTime)
					{
						if(appointment1.Description != "")
							item.SubItems.Add(appointment1.Description,
								Color.Red, Color.Gainsboro, this.listView1.Font);
						else
							item.SubItems.Add(Scheduling.LocalizedStrings.GetString(1126) + Scheduling.SchedulerResources.UnavailableTimeString + Scheduling.LocalizedStrings.GetString(1129),
								Color.Red, Color.Gainsboro, this.listView1.Font);
					}
					else
					{
						string description = appointment1.ClientFullName;
						// The location goes on a new line only when locations are configured.
						if(scheduleControl.Options.Locations.Count > 0)
							description += "\n" + scheduleControl.Options.GetLocationString(appointment1.LocationID);
						item.SubItems.Add(description,
							Color.Blue, Color.LightCyan, this.listView1.Font);
					}
					item.SubItems.Add(appointment2.DateTime.ToString("d MMM, yyyy"));
					if(appointment2 is UnavailableTime)
					{
						if(appointment2.Description != "")
							item.SubItems.Add(appointment2.Description,
								Color.Red, Color.Gainsboro, this.listView1.Font);
						else
							item.SubItems.Add(Scheduling.LocalizedStrings.GetString(1126) + Scheduling.SchedulerResources.UnavailableTimeString + Scheduling.LocalizedStrings.GetString(1129),
								Color.Red, Color.Gainsboro, this.listView1.Font);
					}
					else
					{
						string description = appointment2.ClientFullName;
						if(scheduleControl.Options.Locations.Count > 0)
							description += "\n" + scheduleControl.Options.GetLocationString(appointment2.LocationID);
						item.SubItems.Add(description,
							Color.Blue, Color.LightCyan, this.listView1.Font);
					}
					items.Add(item);
				}

				if(items.Count > 0)
				{
					this.listView1.Items.AddRange(items.ToArray());
					// Preselecting the first row lets the buttons work without a click in the
					// list.
					this.listView1.Items[0].Selected = true;
				}
			}
		}

		public int SelectedIndex
		{
			get { return selectedIndex; }
		}

		private void btnFirst_Click(object sender, System.EventArgs e)
		{
			// An even index picks the row's first booking, so row 3 gives 6. With no row selected
			// the indexer throws and the result falls back to -1.
			try
			{selectedIndex = listView1.SelectedIndices[0]*2;}
			catch
			{selectedIndex = -1;}
		}

		private void btnSecond_Click(object sender, System.EventArgs e)
		{
			// Row 3 with the second booking selected gives 2*3+1 = 7.
			try
			{selectedIndex = listView1.SelectedIndices[0]*2+1;}
			catch
			{selectedIndex = -1;}
		}

		private void btnOverride_Click(object sender, System.EventArgs e)
		{
			selectedIndex = -1;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
