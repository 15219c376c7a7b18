/*
 * Shows a GoogleSyncOptions in a property grid and lists each doctor in a second grid, whose combo
 * column offers Google calendar ids. The ids on offer start as the saved ones and grow when the
 * user reads the account's calendars. Property grid edits go straight into options, so Cancel
 * keeps them. Only the calendar ids wait for OK, which rebuilds the map from the rows, matched to
 * doctors by position.
 */
using System;
using System.Windows.Forms;
using Brividor.GenericDatabaseLibrary;

namespace Brividor.SyncLibrary
{
    /// <summary>
    /// Edits the Google sync options in place: the settings in a property grid and, for each
    /// doctor, the id of the Google calendar the doctor's appointments go to. OK writes the
    /// calendar ids back; Cancel leaves the ids as they were.
    /// </summary>
    public class GoogleSyncOptionsDialog : Form
    {
        GoogleSyncOptions options;
        DoctorList doctors;

        PropertyGrid optionsGrid = new PropertyGrid();
        DataGridView calendarsGrid = new DataGridView();
        Button okButton = new Button();
        Button cancelButton = new Button();
        Button loadCalendarsButton = new Button();
        DataGridViewComboBoxColumn calendarColumn = new DataGridViewComboBoxColumn();

        public GoogleSyncOptionsDialog(DoctorList doctors, GoogleSyncOptions options)
        {
            this.doctors = doctors;
            this.options = options;

            Text = "Google Calendar Sync";
            Width = 600;
            Height = 560;
            StartPosition = FormStartPosition.CenterParent;

            optionsGrid.SelectedObject = options;
            optionsGrid.Dock = DockStyle.Top;
            optionsGrid.Height = 260;

            calendarsGrid.Dock = DockStyle.Fill;
            calendarsGrid.AllowUserToAddRows = false;
            calendarsGrid.Columns.Add("Doctor", "Doctor");
            calendarsGrid.Columns[0].ReadOnly = true;
            calendarColumn.HeaderText = "Google Calendar";
            calendarColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            calendarsGrid.Columns.Add(calendarColumn);
            // A combo cell whose value is not among the column's items raises DataError; setting
            // ThrowException to false keeps that from surfacing as an exception.
            calendarsGrid.DataError += (s, e) => e.ThrowException = false;

            foreach (Doctor doctor in doctors)
            {
                string calendarId = null;
                // TryGetValue leaves calendarId null for a doctor with no saved entry, so that
                // row's calendar cell starts empty.
                options.CalendarIdsForDoctorIndexes.TryGetValue(doctor.DoctorIndex, out calendarId);
                // The saved id goes into the items before the row is added, so the combo cell can
                // show it; an id shared by several doctors is added once.
                if (calendarId != null && !calendarColumn.Items.Contains(calendarId))
                    calendarColumn.Items.Add(calendarId);
                calendarsGrid.Rows.Add(doctor.ToString(), calendarId);
            }

            Panel buttonsPanel = new Panel();
            buttonsPanel.Dock = DockStyle.Bottom;
            buttonsPanel.Height = 40;
            loadCalendarsButton.Text = "Calendari Google...";
            loadCalendarsButton.Width = 140;
            loadCalendarsButton.Left = 8;
            loadCalendarsButton.Top = 8;
            loadCalendarsButton.Click += LoadCalendarsButton_Click;
            okButton.Text = "OK";
            okButton.Left = 400;
            okButton.Top = 8;
            okButton.Click += OkButton_Click;
            cancelButton.Text = "Annulla";
            cancelButton.Left = 490;
            cancelButton.Top = 8;
            cancelButton.DialogResult = DialogResult.Cancel;
            buttonsPanel.Controls.AddRange(new Control[] { loadCalendarsButton, okButton, cancelButton });

            // Docking works from the last added control back, so the grid added first takes the
            // space left between the top property grid and the bottom buttons.
            Controls.Add(calendarsGrid);
            Controls.Add(optionsGrid);
            Controls.Add(buttonsPanel);
            AcceptButton = okButton;
            CancelButton = cancelButton;
        }

        /// <summary>
        /// Reads the account's calendars (this signs in to Google) and offers their ids.
        /// </summary>
        private void LoadCalendarsButton_Click(object sender, EventArgs e)
        {
            try
            {
                var calendarList = GoogleSyncHelper.GetCalendars();
                // Items can be null, and then the ids on offer stay as they were.
                if (calendarList.Items != null)
                {
                    foreach (var calendar in calendarList.Items)
                    {
                        // Ids already on offer, such as saved ones, are not added again.
                        if (!calendarColumn.Items.Contains(calendar.Id))
                            calendarColumn.Items.Add(calendar.Id);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, the sign-in included, is shown, and the dialog stays open with its
                // current ids.
                MessageBox.Show(ex.Message, "Google Calendar Sync");
            }
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // The map is emptied and rebuilt, so a doctor whose cell is left empty loses its
            // calendar.
            options.CalendarIdsForDoctorIndexes.Clear();
            for (int i = 0; i < doctors.Count; i++)
            {
                // Row i is read as doctors[i], because the constructor added one row per doctor in
                // the list's order and users cannot add rows.
                string calendarId = calendarsGrid.Rows[i].Cells[1].Value as string;
                if (!string.IsNullOrEmpty(calendarId))
                    options.CalendarIdsForDoctorIndexes.Add(doctors[i].DoctorIndex, calendarId);
            }
            // The OK button has no DialogResult of its own; setting it here, after the ids are
            // written, closes the modal dialog.
            DialogResult = DialogResult.OK;
        }
    }
}
