/*
 * Edits one queue person. The constructor fills the date, time and duration fields from the
 * current time and the queue's standard duration. The PrestationQueuePerson setter loads an
 * existing person into the controls, and the getter writes the controls back into that same
 * object, or into a new one if none was set. The two check boxes enable or disable the pickers to
 * match how the getter will read them.
 */
using System;
using System.Windows.Forms;

namespace Brividor.Prestations
{
	/// <summary>
	/// Dialog used to add and edit prestation queue persons.
	/// </summary>
	public partial class PrestationQueuePersonDialog : Form
	{
		PrestationQueuePerson pqPerson;

		public PrestationQueuePersonDialog(PrestationQueue prestationQueue)
		{
			InitializeComponent();

			this.dtpEntryDate.Value = DateTime.Now;
			this.timePicker.Value = DateTime.Now;
			this.txtDays.Text = prestationQueue.StandardDuration.Days.ToString();
			this.txtHours.Text = prestationQueue.StandardDuration.Hours.ToString();
			this.txtMinutes.Text = prestationQueue.StandardDuration.Minutes.ToString();
		}

		/// <summary>
		/// Gets or sets this queue person.
		/// </summary>
		public PrestationQueuePerson PrestationQueuePerson
		{
			get
			{
				if (this.pqPerson == null)
				{
					this.pqPerson = new PrestationQueuePerson(txtFullName.Text);
				}
				else
				{
					this.pqPerson.FullName = txtFullName.Text;
				}
				this.pqPerson.Notes = txtNotes.Text;

				int days;
				int hours;
				int minutes;
				// If a box does not parse, TryParse leaves its value at 0, so text such as "abc"
				// in the hours box gives zero hours.
				bool parsedDays = int.TryParse(this.txtDays.Text, out days);
				bool parsedHours = int.TryParse(this.txtHours.Text, out hours);
				bool parsedMinutes = int.TryParse(this.txtMinutes.Text, out minutes);

				// The door-step box takes precedence over the AM box: a door-step person gets no
				// start time and zero duration, whatever the other fields hold.
				if (this.ckDoorStep.Checked)
				{
					this.pqPerson.StartTime = null;
					this.pqPerson.Duration = TimeSpan.Zero;
				}
				else if (this.ckBookAM.Checked)
				{
					// Booking AM keeps only the date and whole days, so 2 days 3 hours becomes 2
					// days.
					this.pqPerson.StartTime = this.dtpEntryDate.Value.Date;
					this.pqPerson.Duration = new TimeSpan(days, 0, 0, 0);
				}
				else
				{
					// Seconds from the picked time are dropped, so a picked time of 14:30:45 gives
					// the entry date at 14:30.
					this.pqPerson.StartTime = this.dtpEntryDate.Value.Date + new TimeSpan(timePicker.Value.Hour, timePicker.Value.Minute, 0);
					this.pqPerson.Duration = new TimeSpan(days, hours, minutes, 0);
				}
				return this.pqPerson;
			}
			set
			{
				this.pqPerson = value;
				txtFullName.Text = pqPerson.FullName;
				// Checking door-step fires ckDoorStep_CheckedChanged only when the box actually
				// changes, so the pickers are also disabled here directly.
				if (!this.pqPerson.StartTime.HasValue)
				{
					this.ckDoorStep.Checked = true;
					this.dtpEntryDate.Enabled = this.timePicker.Enabled = false;
				}
				else
				{
					this.dtpEntryDate.Value = this.pqPerson.StartTime.Value;
					this.timePicker.Value = this.pqPerson.StartTime.Value;
				}
				this.txtDays.Text = this.pqPerson.Duration.Days.ToString();
				this.txtHours.Text = this.pqPerson.Duration.Hours.ToString();
				this.txtMinutes.Text = this.pqPerson.Duration.Minutes.ToString();

				txtNotes.Text = this.pqPerson.Notes;
			}
		}

		private void ckDoorStep_CheckedChanged(object sender, EventArgs e)
		{
			this.dtpEntryDate.Enabled = this.timePicker.Enabled = !this.ckDoorStep.Checked;
		}
		private void ckBookAM_CheckedChanged(object sender, EventArgs e)
		{
			this.timePicker.Enabled = !this.ckBookAM.Checked;
		}
		/// <summary>
		/// Shared by the days, hours and minutes boxes, so entering one selects its text and a
		/// typed number replaces it.
		/// </summary>
		private void TextBox_Enter(object sender, EventArgs e)
		{
			(sender as TextBox).SelectAll();
		}
	}
}
