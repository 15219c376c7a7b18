/*
 * Asks the user to confirm deleting one or more appointments, showing client, date and description
 * text in three labelled group boxes. OK and Cancel return DialogResult.OK or Cancel, and Escape
 * maps to Cancel. One constructor fills the labels from a single appointment, and the other
 * summarizes a list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

using Brividor.AppointmentClassLibrary;

namespace Brividor.WeeklyScheduleControl
{
    public class ConfirmDeleteAppointmentDialog : Form
    {
        private System.ComponentModel.IContainer components;
        private Button okButton;
        private Button cancelButton;
        private PictureBox clientPictureBox;
        private GroupBox clientGroupBox;
        private Label clientLabel;
        private GroupBox dateGroupBox;
        private Label dateLabel;
        private PictureBox datePictureBox;
        private GroupBox descriptionGroupBox;
        private Label descriptionLabel;
        private PictureBox descriptionPictureBox;

        public ConfirmDeleteAppointmentDialog(Appointment appointment)
        {
            InitializeComponent();

            clientLabel.Text = appointment.ClientFullName;
            // "ddd" gives the current culture's abbreviated day name and "H" a 24-hour hour
            // without a leading zero.
            dateLabel.Text = appointment.DateTime.ToString("ddd dd/MM/yyyy H:mm");
            descriptionLabel.Text = appointment.Description;
        }

        public ConfirmDeleteAppointmentDialog(List<Appointment> appointments)
        {
            InitializeComponent();

            String clientsString = "";
            String datesString = "";

            List<String> clients = new List<string>();
            List<String> dates = new List<string>();
            // Only the first three appointments are read. Contains drops repeats, so three
            // appointments for one client at two times list one name and two dates. An empty list
            // leaves both labels empty.
            for (Int32 i = 0; i < appointments.Count && i < 3; i++)
			{
                if (!clients.Contains(appointments[i].ClientFullName))
                    clients.Add(appointments[i].ClientFullName);

                // Duplicates are found by the formatted text, so times differing only in seconds
                // count as one date.
                if (!dates.Contains(appointments[i].DateTime.ToString("ddd dd/MM/yyyy H:mm")))
                    dates.Add(appointments[i].DateTime.ToString("ddd dd/MM/yyyy H:mm"));
            }
            // With five appointments, three are read and the same resource string is appended to
            // both lists.
            if (appointments.Count > 3)
            {
                clients.Add(global::Scheduling.ResourceStrings.GetString(1807));
                dates.Add(global::Scheduling.ResourceStrings.GetString(1807));
            }
            clientsString = String.Join(", ", clients.ToArray());
            datesString = String.Join(", ", dates.ToArray());

            clientLabel.Text = clientsString;
            dateLabel.Text = datesString;
            // Uses the full count, not just the three appointments shown above.
            descriptionLabel.Text = String.Format("Se están eliminando {0} {1}", appointments.Count, global::Scheduling.SchedulerResources.AppointmentsString);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfirmDeleteAppointmentDialog));
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.clientPictureBox = new System.Windows.Forms.PictureBox();
            this.clientGroupBox = new System.Windows.Forms.GroupBox();
            this.clientLabel = new System.Windows.Forms.Label();
            this.dateGroupBox = new System.Windows.Forms.GroupBox();
            this.dateLabel = new System.Windows.Forms.Label();
            this.datePictureBox = new System.Windows.Forms.PictureBox();
            this.descriptionGroupBox = new System.Windows.Forms.GroupBox();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.descriptionPictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.clientPictureBox)).BeginInit();
            this.clientGroupBox.SuspendLayout();
            this.dateGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.datePictureBox)).BeginInit();
            this.descriptionGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.descriptionPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.okButton, "c61ff86c7183cc0867e59c489723da7fa");
            this.okButton.Name = "c61ff86c7183cc0867e59c489723da7fa";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.cancelButton, "cde2e381da5b8d5396a5e207b3c65702f");
            this.cancelButton.Name = "cde2e381da5b8d5396a5e207b3c65702f";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // clientPictureBox
            // 
            this.clientPictureBox.Image = global::Scheduling.SchedulerResources.UserIcon;
            resources.ApplyResources(this.clientPictureBox, "c9e656f281bcdba483df835ed14529cb9");
            this.clientPictureBox.Name = "c9e656f281bcdba483df835ed14529cb9";
            this.clientPictureBox.TabStop = false;
            // 
            // clientGroupBox
            // 
            this.clientGroupBox.Controls.Add(this.clientLabel);
            this.clientGroupBox.Controls.Add(this.clientPictureBox);
            resources.ApplyResources(this.clientGroupBox, "c392904d85e3b5421c90aa8323f7807a4");
            this.clientGroupBox.Name = "c392904d85e3b5421c90aa8323f7807a4";
            this.clientGroupBox.TabStop = false;
            // 
            // clientLabel
            // 
            resources.ApplyResources(this.clientLabel, "c921ebcdef4605065c8e2ed041de48fe0");
            this.clientLabel.Name = "c921ebcdef4605065c8e2ed041de48fe0";
            // 
            // dateGroupBox
            // 
            this.dateGroupBox.Controls.Add(this.dateLabel);
            this.dateGroupBox.Controls.Add(this.datePictureBox);
            resources.ApplyResources(this.dateGroupBox, "c8f693ce4a696699415d8eb74496c8f72");
            this.dateGroupBox.Name = "c8f693ce4a696699415d8eb74496c8f72";
            this.dateGroupBox.TabStop = false;
            // 
            // dateLabel
            // 
            resources.ApplyResources(this.dateLabel, "c4d3c2fd7436a83c08254567d2acc1e1d");
            this.dateLabel.Name = "c4d3c2fd7436a83c08254567d2acc1e1d";
            // 
            // datePictureBox
            // 
            this.datePictureBox.Image = global::Scheduling.SchedulerResources.date_time32;
            resources.ApplyResources(this.datePictureBox, "cedb36eed246183867980334d05c9a389");
            this.datePictureBox.Name = "cedb36eed246183867980334d05c9a389";
            this.datePictureBox.TabStop = false;
            // 
            // descriptionGroupBox
            // 
            this.descriptionGroupBox.Controls.Add(this.descriptionLabel);
            this.descriptionGroupBox.Controls.Add(this.descriptionPictureBox);
            resources.ApplyResources(this.descriptionGroupBox, "c93e9d6d3f4597171422974b488d2cd34");
            this.descriptionGroupBox.Name = "c93e9d6d3f4597171422974b488d2cd34";
            this.descriptionGroupBox.TabStop = false;
            // 
            // descriptionLabel
            // 
            resources.ApplyResources(this.descriptionLabel, "cb2a9c0c3736bf5cdd65c49fca5113d40");
            this.descriptionLabel.Name = "cb2a9c0c3736bf5cdd65c49fca5113d40";
            // 
            // descriptionPictureBox
            // 
            this.descriptionPictureBox.Image = global::Scheduling.SchedulerResources.note_edit;
            resources.ApplyResources(this.descriptionPictureBox, "c803e654c8c58da2a0f0190f1bc21eb36");
            this.descriptionPictureBox.Name = "c803e654c8c58da2a0f0190f1bc21eb36";
            this.descriptionPictureBox.TabStop = false;

            // 
            // ConfirmDeleteAppointmentDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.descriptionGroupBox);
            this.Controls.Add(this.dateGroupBox);
            this.Controls.Add(this.clientGroupBox);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfirmDeleteAppointmentDialog";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.clientPictureBox)).EndInit();
            this.clientGroupBox.ResumeLayout(false);
            this.dateGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.datePictureBox)).EndInit();
            this.descriptionGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.descriptionPictureBox)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
