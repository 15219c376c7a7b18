/*
 * Dialog that asks how to handle an import entry whose name replaces PLACEHOLDER_1 in the label
 * text. The checked radio button is read back through ActionTaken, and the cancel button asks for
 * confirmation before it closes the form.
 */
using System;
using System.Windows.Forms;

namespace Brividor.Prestations
{
    public partial class ImportConflictDialog : Form
    {
        public ImportConflictDialog(string name)
        {
            InitializeComponent();

            // Set the label message for the conflicting entry
            message.Text = message.Text.Replace("PLACEHOLDER_1", name);
        }

        public bool SaveAction { get { return saveActionCheckBox.Checked; } }

        internal Action ActionTaken
        {
            get
            {
                if (cancelImport.Checked)
                    return Action.Cancel;
                if (usePrestationDetails.Checked)
                    return Action.Prestation;
                if (useScheduleDetails.Checked)
                    return Action.Schedule;
                // Fallback for when none of the three radio buttons is checked.
                return Action.Location;
            }
        }

        /// <summary>
        /// Location is 0, so a default Action value equals Location, the fallback above.
        /// </summary>
        internal enum Action { Cancel = 1, Prestation = 2, Schedule = 3, Location = 0};

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // The button's own DialogResult is Cancel. Resetting it to None on "No" keeps the form
            // open.
            if (MessageBox.Show("This will cancel the entire import\r\nProceed?", "Are you sure?", MessageBoxButtons.YesNo) == DialogResult.No)
                // Keep the dialog open
                this.DialogResult = DialogResult.None;
            else
                // User chose yes
                this.DialogResult = DialogResult.Cancel;
        }
    }
}
