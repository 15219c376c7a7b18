using System;
using System.Windows.Forms;

namespace Brividor.WeeklyScheduleControl
{
    /// <summary>
    /// Shows the log of the automatic SMS sender; while open it follows the log as it grows.
    /// </summary>
    public class SmsLogDialog : Form
    {
        private TextBox logTextBox;

        public SmsLogDialog()
        {
            this.logTextBox = new TextBox();
            this.logTextBox.Multiline = true;
            this.logTextBox.ReadOnly = true;
            this.logTextBox.ScrollBars = ScrollBars.Both;
            this.logTextBox.WordWrap = false;
            this.logTextBox.Dock = DockStyle.Fill;
            this.Controls.Add(this.logTextBox);
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
        }

        public string Log
        {
            get { return logTextBox.Text; }
            set
            {
                logTextBox.Text = value;
                logTextBox.SelectionStart = logTextBox.TextLength;
                logTextBox.ScrollToCaret();
            }
        }

        /// <summary>
        /// The manager passes its whole log each time; the sender may run on a worker thread.
        /// </summary>
        internal void smsAppointmentManagement_LogChanged(string log)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new LogHandler(smsAppointmentManagement_LogChanged), log);
                return;
            }
            this.Log = log;
        }
    }
}
