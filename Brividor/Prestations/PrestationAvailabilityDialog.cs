/*
 * The constructor fills the weekday, location and duration controls from the prestation and the
 * location list. The radio button handler enables either the weekday list or the date picker. The
 * PrestationAvailability getter builds a new slot from the current control values on every read.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Brividor.Prestations
{
    /// <summary>
    /// Asks for one availability slot of a prestation: every given weekday or one given date, the
    /// start time, the duration in minutes (the prestation's own time to start with), the
    /// appointment location and notes. On OK, PrestationAvailability holds the new slot (ID 0).
    /// </summary>
    public class PrestationAvailabilityDialog : Form
    {
        private Prestation prestation;
        private RadioButton weekdayRadioButton;
        private RadioButton dateRadioButton;
        private ComboBox weekdayComboBox;
        private DateTimePicker datePicker;
        private DateTimePicker timePicker;
        private NumericUpDown durationNumericUpDown;
        private ComboBox locationComboBox;
        private TextBox notesTextBox;
        private Button okButton;
        private Button cancelButton;

        public PrestationAvailabilityDialog(Prestation prestation, List<string> locations)
        {
            InitializeComponent();
            this.prestation = prestation;
            foreach (DayOfWeek day in Enum.GetValues(typeof(DayOfWeek)))
                weekdayComboBox.Items.Add(day);
            // Enum.GetValues lists DayOfWeek in value order, Sunday 0 to Saturday 6, so the index
            // equals the enum value: a Wednesday selects index 3.
            weekdayComboBox.SelectedIndex = (int)DateTime.Today.DayOfWeek;
            if (locations != null)
                locationComboBox.Items.AddRange(locations.ToArray());
            // With no locations SelectedIndex stays -1, so the getter stores -1 as
            // LocationIndexBaseZero and empty text.
            if (locationComboBox.Items.Count > 0)
                locationComboBox.SelectedIndex = 0;
            // The duration is clamped to the spinner's range of 1 to 1440 because an out-of-range
            // Value would throw: TimeMinutes 0 gives 1, and 2000 gives 1440.
            durationNumericUpDown.Value = Math.Min(durationNumericUpDown.Maximum, Math.Max(durationNumericUpDown.Minimum, prestation.TimeMinutes));
        }

        /// <summary>
        /// The slot entered. A weekday slot keeps the chosen time on today's date.
        /// </summary>
        public PrestationAvailability PrestationAvailability
        {
            get
            {
                PrestationAvailability availability = new PrestationAvailability();
                availability.PrestationID = prestation.ID;
                DateTime day = weekdayRadioButton.Checked ? DateTime.Today : datePicker.Value.Date;
                // DayOfTheWeek is left unset for a date slot.
                if (weekdayRadioButton.Checked)
                    availability.DayOfTheWeek = (DayOfWeek)weekdayComboBox.SelectedItem;
                // Only the time part of the picker is used, so a picked 09:30 is added to the
                // chosen day.
                availability.DateAndTime = day.Add(timePicker.Value.TimeOfDay);
                availability.Duration = (int)durationNumericUpDown.Value;
                availability.LocationIndexBaseZero = locationComboBox.SelectedIndex;
                availability.LocationString = locationComboBox.Text;
                availability.Notes = notesTextBox.Text;
                return availability;
            }
        }

        /// <summary>
        /// Both radio buttons sit in the same container and so exclude each other. This handler
        /// therefore also runs when the date button is checked.
        /// </summary>
        private void weekdayRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            weekdayComboBox.Enabled = weekdayRadioButton.Checked;
            datePicker.Enabled = !weekdayRadioButton.Checked;
        }

        private static Label MakeLabel(string text, int y)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new Point(12, y + 3);
            label.Text = text;
            return label;
        }

        private void InitializeComponent()
        {
            this.weekdayRadioButton = new RadioButton();
            this.dateRadioButton = new RadioButton();
            this.weekdayComboBox = new ComboBox();
            this.datePicker = new DateTimePicker();
            this.timePicker = new DateTimePicker();
            this.durationNumericUpDown = new NumericUpDown();
            this.locationComboBox = new ComboBox();
            this.notesTextBox = new TextBox();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.SuspendLayout();
            this.weekdayRadioButton.Location = new Point(12, 12);
            this.weekdayRadioButton.Width = 100;
            this.weekdayRadioButton.Text = "Weekday";
            this.weekdayRadioButton.Checked = true;
            this.weekdayRadioButton.CheckedChanged += new EventHandler(this.weekdayRadioButton_CheckedChanged);
            this.weekdayComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.weekdayComboBox.Location = new Point(120, 12);
            this.weekdayComboBox.Width = 160;
            this.dateRadioButton.Location = new Point(12, 40);
            this.dateRadioButton.Width = 100;
            this.dateRadioButton.Text = "Date";
            this.datePicker.Format = DateTimePickerFormat.Short;
            this.datePicker.Location = new Point(120, 40);
            this.datePicker.Width = 160;
            this.datePicker.Enabled = false;
            this.timePicker.Format = DateTimePickerFormat.Time;
            this.timePicker.ShowUpDown = true;
            this.timePicker.Location = new Point(120, 68);
            this.timePicker.Width = 100;
            this.durationNumericUpDown.Location = new Point(120, 96);
            this.durationNumericUpDown.Minimum = 1;
            this.durationNumericUpDown.Maximum = 1440;
            this.durationNumericUpDown.Width = 100;
            this.locationComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.locationComboBox.Location = new Point(120, 124);
            this.locationComboBox.Width = 160;
            this.notesTextBox.Location = new Point(120, 152);
            this.notesTextBox.Width = 160;
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new Point(124, 186);
            this.okButton.Text = "OK";
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(205, 186);
            this.cancelButton.Text = "Cancel";
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(294, 222);
            this.Controls.AddRange(new Control[] { MakeLabel("Time", 68), MakeLabel("Minutes", 96), MakeLabel("Location", 124), MakeLabel("Notes", 152) });
            this.Controls.AddRange(new Control[] { this.weekdayRadioButton, this.weekdayComboBox, this.dateRadioButton, this.datePicker,
                this.timePicker, this.durationNumericUpDown, this.locationComboBox, this.notesTextBox, this.okButton, this.cancelButton });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrestationAvailabilityDialog";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
