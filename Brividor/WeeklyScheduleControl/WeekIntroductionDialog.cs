/*
 * Shows a fixed-size introduction window for the weekly schedule, with buttons that open the
 * schedule section of the manual or a tutorial page. The dialog result tells the caller whether to
 * show it again: OK normally, or Cancel when the opt-out box is ticked.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using Brividor.GenericDatabaseLibrary;

namespace Brividor.WeeklyScheduleControl
{
    public partial class WeekIntroductionDialog : Form
    {
        public WeekIntroductionDialog()
        {
            InitializeComponent();
            btnOk.DialogResult = DialogResult.OK;
            this.AcceptButton = btnOk;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = this.MinimizeBox = false;
        }

        private void btnManual_Click(object sender, EventArgs e)
        {
            DatabaseHelper.OpenManual(DatabaseHelper.ManualSections.Schedule);        
        }

        private void lnkAMCTutorial_Click(object sender, EventArgs e)
        {
            Process.Start("https://www.tutorials.example/weekly-schedule");
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Here Cancel means the user opted out, not that the dialog was dismissed.
            if (chkDontShowAgain.Checked)
                DialogResult = DialogResult.Cancel;
            else
                DialogResult = DialogResult.OK;

        }

    }
}
