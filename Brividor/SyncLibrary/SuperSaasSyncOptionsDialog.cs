/*
 * Shows a SuperSaasSyncOptions in a property grid and its calendar map as flat rows, one per
 * doctor-calendar pair, with the doctor picked from a combo column bound to the doctor list.
 * Property grid and login edits go straight into options. The rows reach options only on OK, which
 * groups the valid rows by doctor index and replaces the whole map, each row becoming one
 * CalendarSyncConfig.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Brividor.GenericDatabaseLibrary;

namespace Brividor.SyncLibrary
{
    /// <summary>
    /// Edits the SuperSaaS sync options in place: the login (through
    /// SuperSaasSyncLoginOptionsDialog), the settings in a property grid, and one row per
    /// calendar a doctor's appointments go to, with its duration bounds. OK writes the calendar
    /// rows back; Cancel leaves them as they were.
    /// </summary>
    public class SuperSaasSyncOptionsDialog : Form
    {
        SuperSaasSyncOptions options;
        DoctorList doctors;

        PropertyGrid optionsGrid = new PropertyGrid();
        DataGridView calendarsGrid = new DataGridView();
        DataGridViewComboBoxColumn doctorColumn = new DataGridViewComboBoxColumn();
        Button okButton = new Button();
        Button cancelButton = new Button();
        Button loginButton = new Button();

        public SuperSaasSyncOptionsDialog(DoctorList doctors, SuperSaasSyncOptions options)
        {
            this.doctors = doctors;
            this.options = options;

            Text = "SuperSaas Sync";
            Width = 600;
            Height = 600;
            StartPosition = FormStartPosition.CenterParent;

            optionsGrid.SelectedObject = options;
            optionsGrid.Dock = DockStyle.Top;
            optionsGrid.Height = 300;

            calendarsGrid.Dock = DockStyle.Fill;
            doctorColumn.HeaderText = "Doctor";
            // The doctor cell's value is the doctor's DoctorIndex and its text the FullName, so
            // rows hold indexes, the same keys the map uses.
            doctorColumn.DataSource = doctors;
            doctorColumn.ValueMember = "DoctorIndex";
            doctorColumn.DisplayMember = "FullName";
            doctorColumn.ValueType = typeof(int);
            calendarsGrid.Columns.Add(doctorColumn);
            calendarsGrid.Columns.Add("CalendarId", "SuperSaas Calendar ID");
            calendarsGrid.Columns.Add("MinDuration", "Min (min)");
            calendarsGrid.Columns.Add("MaxDuration", "Max (min)");
            // A saved doctor index absent from the list raises DataError in its combo cell; this
            // stops that from surfacing as an exception.
            calendarsGrid.DataError += (s, e) => e.ThrowException = false;

            // The map property is settable and may be null; a doctor with a null array adds no
            // rows.
            if (options.CalendarConfigsForDoctorIndexes != null)
            {
                foreach (var item in options.CalendarConfigsForDoctorIndexes)
                {
                    if (item.Value == null) continue;
                    foreach (CalendarSyncConfig config in item.Value)
                    {
                        // A doctor with two calendars gives two rows holding the same index.
                        calendarsGrid.Rows.Add(item.Key, config.CalendarId, config.MinDuration, config.MaxDuration);
                    }
                }
            }

            Panel buttonsPanel = new Panel();
            buttonsPanel.Dock = DockStyle.Bottom;
            buttonsPanel.Height = 40;
            loginButton.Text = "Accesso...";
            loginButton.Left = 8;
            loginButton.Top = 8;
            loginButton.Click += LoginButton_Click;
            okButton.Text = "OK";
            okButton.Left = 400;
            okButton.Top = 8;
            okButton.Click += OkButton_Click;
            cancelButton.Text = "Annulla";
            cancelButton.Left = 490;
            cancelButton.Top = 8;
            cancelButton.DialogResult = DialogResult.Cancel;
            buttonsPanel.Controls.AddRange(new Control[] { loginButton, okButton, cancelButton });

            Controls.Add(calendarsGrid);
            Controls.Add(optionsGrid);
            Controls.Add(buttonsPanel);
            AcceptButton = okButton;
            CancelButton = cancelButton;
        }

        private void LoginButton_Click(object sender, EventArgs e)
        {
            // The login dialog edits the same options object. A form shown with ShowDialog is not
            // disposed on close, hence Dispose, and the refresh shows the changed login in the
            // grid.
            SuperSaasSyncLoginOptionsDialog loginDialog = new SuperSaasSyncLoginOptionsDialog(options);
            loginDialog.ShowDialog(this);
            loginDialog.Dispose();
            optionsGrid.Refresh();
        }

        /// <summary>
        /// Rows without a doctor or with a calendar id that is not a positive number are left out.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            Dictionary<int, List<CalendarSyncConfig>> configs = new Dictionary<int, List<CalendarSyncConfig>>();
            foreach (DataGridViewRow row in calendarsGrid.Rows)
            {
                // Users can add rows here, so the trailing new row is skipped, as is any row whose
                // doctor was never chosen.
                if (row.IsNewRow || row.Cells[0].Value == null) continue;

                int doctorIndex = Convert.ToInt32(row.Cells[0].Value);
                int calendarId, minDuration, maxDuration;
                // Convert.ToString turns an empty cell into an empty string, which fails parsing;
                // such rows are dropped, as are rows with text or a zero or negative id.
                if (!int.TryParse(Convert.ToString(row.Cells[1].Value), out calendarId) || calendarId <= 0) continue;
                // A failed parse leaves 0, which turns that bound off: doctor 3, calendar 12,
                // empty min and 90 max give {12, 0, 90} under key 3.
                int.TryParse(Convert.ToString(row.Cells[2].Value), out minDuration);
                int.TryParse(Convert.ToString(row.Cells[3].Value), out maxDuration);

                if (!configs.ContainsKey(doctorIndex))
                    configs.Add(doctorIndex, new List<CalendarSyncConfig>());
                // Rows of one doctor are collected into one list in grid order.
                configs[doctorIndex].Add(new CalendarSyncConfig() { CalendarId = calendarId, MinDuration = minDuration, MaxDuration = maxDuration });
            }

            // A new dictionary replaces the old map, so doctors left with no valid row drop out.
            options.CalendarConfigsForDoctorIndexes = new Dictionary<int, CalendarSyncConfig[]>();
            foreach (var item in configs)
            {
                options.CalendarConfigsForDoctorIndexes.Add(item.Key, item.Value.ToArray());
            }
            DialogResult = DialogResult.OK;
        }
    }
}
