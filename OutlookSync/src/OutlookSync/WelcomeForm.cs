/*
 * A dialog whose manual button opens the GettingStarted section of the manual and whose OK button
 * reports the "don't show again" checkbox through DialogResult.
 */
using System;
using System.Windows.Forms;
using Brividor.GenericDatabaseLibrary;

namespace OutlookSync
{
    public partial class WelcomeForm : Form
    {
        public WelcomeForm()
        {
            InitializeComponent();
        }

        private void manualButton_Click(object sender, EventArgs e)
        {
            DatabaseHelper.OpenManual(DatabaseHelper.ManualSections.GettingStarted);
        }

        /// <summary>
        /// A ticked checkbox gives Cancel instead of OK, so the caller learns the checkbox state
        /// only from this result.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            if (dontShowAgainCheckBox.Checked)
            {
                DialogResult = DialogResult.Cancel;
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
