/*
 * Shows a list of appointments in a dialog and offers actions on the whole list: export in several
 * formats, printing reminders, deleting the appointments, or handing them to a billing handler.
 * The constructor stores the list and the ScheduleControl, and every button handler works from
 * those two fields. It fills the AppointmentListControl and subscribes to its SelectionOK and
 * SelectionCancelled events, which close the dialog by setting DialogResult. When forceSelection
 * is set, the Cancel button and the control box are removed. The delete button only appears while
 * Ctrl is held down, because KeyPreview lets the form see key events first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Printing;
using Brividor.GenericDatabaseLibrary;
using System.Drawing;
using Brividor.AppointmentClassLibrary;
using Brividor.ClientClassLibrary;
using Brividor.VelriTra.Office;
using Scheduling;
using Scheduling;

namespace Brividor.WeeklyScheduleControl
{
    /// <summary>
    /// A simple Dialog to show a list of appointments.
    /// </summary>
    public class AppointmentsFoundDialog : Form
    {
        /// <summary>
        /// Set once in the constructor. The export, print, delete and bill actions all use this
        /// whole list, not the selected item.
        /// </summary>
        private List<Appointment> appointmentList;
        private ScheduleControl scheduleControl;

        private IContainer components;
        private AppointmentListControl appointmentListCtrl;
        private Button btnBillAppointments;
        private Button btnExport;
        private Button btnCreateLetter;
        private Button btnCancel;
        private Button btnOK;
        private Button btnCopy;
        private Label lbInfo;

        /// <summary>
        /// Replaces or adds a function to bill appointments.
        /// </summary>
        public event AppointmentRangeHandler BillAppointmentList;

        /// <summary>
        /// Gets the appointment selected in the list.
        /// </summary>
        public Appointment SelectedAppointment 
        {
            // Reads straight through to the list control, so it returns whatever that control
            // currently has selected.
            get { return appointmentListCtrl.SelectedAppointment; }
        }

        /// <summary>
        /// Create a new instance.
        /// </summary>
        /// <param name="appointmentList">The appointments to show.</param>
        /// <param name="scheduleControl">The scheduleControl associated with the Dialog.</param>
        /// <param name="forceSelection">If true, the dialog need to be closed with a selected appointment.</param>
        public AppointmentsFoundDialog(List<Appointment> appointmentList, ScheduleControl scheduleControl, bool forceSelection)
        {
            // Must run first: the lines after it set properties on buttons and on
            // appointmentListCtrl, which are only created here.
            InitializeComponent();

            this.scheduleControl = scheduleControl;
            this.appointmentList = appointmentList;
            btnExport.Enabled = scheduleControl.GenericExportPermission;

            // With forceSelection the Cancel button is hidden here and disabled below, and the
            // control box is removed. The user then has to leave through OK or a list selection.
            if (forceSelection){
                btnCancel.Visible = false;
            }

            // The list is handed to the control before the event handlers are attached, and before
            // Info is read further down.
            appointmentListCtrl.Initialize(appointmentList, scheduleControl);
            appointmentListCtrl.SelectionOK += new EventHandler(appointmentListCtrl_SelectionOK);
            appointmentListCtrl.SelectionCancelled += new EventHandler(appointmentListCtrl_SelectionCancelled);

            // The billing button is hidden if a handler is already subscribed when this line runs.
            if (BillAppointmentList != null)
            {
                btnBillAppointments.Visible = false;
            }

            btnExport.Enabled = scheduleControl.GenericExportPermission;
            // The appointment count is put in front of a localized string and the title loaded
            // from resources.
            Text = appointmentList.Count.ToString() + LocalizedStrings.GetString(2627) + Text;
            if (forceSelection)
            {
                btnCancel.Enabled = false;
                ControlBox = false;
            }

            // The letter button shows only when every appointment has the same ClientID as the
            // first. IDs 7,7,7 show it; 7,7,9 hide it; an empty list hides it.
            if (appointmentList != null)
            {
                bool sameClient = true;
                int clientID = 0;
                if (appointmentList.Count == 0)
                {
                    sameClient = false;
                }
                else
                {
                    clientID = appointmentList[0].ClientID;
                }

                foreach (Appointment appointment in appointmentList)
                {
                    if (appointment.ClientID != clientID)
                    {
                        sameClient = false;
                    }
                }

                btnCreateLetter.Visible = sameClient;

                // Read after Initialize so the label reflects the list just loaded.
                lbInfo.Text = appointmentListCtrl.Info;
            }
        }

        /// <summary>
        /// Invokes the event with the full list. If several handlers are attached, the bool
        /// returned is the last handler's.
        /// </summary>
        private bool OnBillAppointmentList(List<Appointment> appointmentList)
        {
            return BillAppointmentList.Invoke(appointmentList);
        }

        /// <summary>
        /// Setting DialogResult on a modal form closes it, so cancelling in the list control closes
        /// the dialog.
        /// </summary>
        private void appointmentListCtrl_SelectionCancelled(object sender, EventArgs args)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Confirming a selection in the list control closes the dialog with OK, and the caller
        /// then reads SelectedAppointment.
        /// </summary>
        private void appointmentListCtrl_SelectionOK(object sender, EventArgs args)
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Produces the same output as the plain-text export option.
        /// </summary>
        private void btnCreateLetter_Click(object sender, EventArgs args)
        {
            SchedulePrinter.BuildSearchResultsText(appointmentList);
        }

        private void btnPrintPreview_Click(object sender, EventArgs args)
        {

        }

        /// <summary>
        /// Wired to the create-letter button in InitializeComponent. It prints reminders in groups
        /// of three and pads the last group with nulls. With 7 appointments the loop prints 0–2 and
        /// 3–5 and stops at i=6; then i+1=7 is not below 7, so index 6 is printed alone. With 5,
        /// one triple is printed, then 3 and 4 as a pair.
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            int i = 0;
            for (; i + 2 < appointmentList.Count; i+=3)
            {
                scheduleControl.PrintAppointmentReminder(appointmentList[i], appointmentList[i+1], appointmentList[i+2]);
            }
            if (i + 1 < appointmentList.Count)
            {
                scheduleControl.PrintAppointmentReminder(appointmentList[i], appointmentList[i + 1], null);
            }
            else if (i < appointmentList.Count)
            {
                scheduleControl.PrintAppointmentReminder(appointmentList[i], null, null);
            }
        }

        // Export as Excel option in export button was selected
        private void btnExcelExport_Click(object sender, EventArgs e)
        {
            ExportAsExcel(ImportExportMode.Excel);
        }

        // Export as CSV option in export button was selected
        private void exportAsCsvStripMenuItemClick(object sender, EventArgs e)
        {
            ExportAsExcel(ImportExportMode.CSV);
        }

        /// <summary>
        /// Builds one row per appointment and one column per header, then hands both to
        /// ExcelExporter. The header list and the cell fill order must stay in step: 10 standard
        /// headers plus 11 patient fields give 21 columns, or 22 in overview mode with the doctor
        /// column.
        /// </summary>
        private void ExportAsExcel(ImportExportMode importExportMode)
        {
            // create export arrays
            List<string> exportColumns = new List<string>();

            // precompute all exportable columns
            // standard
            exportColumns.Add(Appointment.GetFieldName(Appointment.AppointmentField.Date));
            exportColumns.Add(Appointment.GetFieldName(Appointment.AppointmentField.Time));
            exportColumns.Add(Patient.GetFieldName(Patient.PatientField.Surname));
            exportColumns.Add(Patient.GetFieldName(Patient.PatientField.Name));
            exportColumns.Add(Appointment.GetFieldName(Appointment.AppointmentField.Duration));
            exportColumns.Add(Appointment.GetFieldName(Appointment.AppointmentField.End));
            exportColumns.Add(Appointment.GetFieldName(Appointment.AppointmentField.Description));
            exportColumns.Add(Appointment.GetFieldName(Appointment.AppointmentField.Tasks));
            exportColumns.Add(Appointment.GetFieldName(Appointment.AppointmentField.LocationString));
            exportColumns.Add(Appointment.GetFieldName(Appointment.AppointmentField.LocationGroupString));

            // Patient's fields
            Patient.PatientField[] patientFields = { 
                        Patient.PatientField.PostalCode, 
                        Patient.PatientField.City, 
                        Patient.PatientField.Address, 
                        Patient.PatientField.PhoneNumber,
                        Patient.PatientField.SSNumber,
                        Patient.PatientField.InsuranceName,
                        Patient.PatientField.InsuranceType,
                        Patient.PatientField.Birthdate,
                        Patient.PatientField.Gender,
                        Patient.PatientField.Nationality,
                        Patient.PatientField.Referral
                    };

            foreach (Patient.PatientField field in patientFields){
                exportColumns.Add(Patient.GetFieldName(field));
            }

            // Overview mode
            if (scheduleControl.OverviewMode)
            {
                exportColumns.Add(SchedulerResources.DoctorString);
            }


            // fill export array
            object[,] data = new object[appointmentList.Count, exportColumns.Count];
            // k is the row for the current appointment. j is the column cursor, reset for each row
            // and moved in the same order as the headers.
            int j = 0, k = 0;
            foreach (Appointment appointment in appointmentList){
                j = 0;
                // The date column holds a DateTime value. The time and end columns are strings
                // formatted with a localized pattern.
                data[k, j++] = appointment.DateTime.Date;
                data[k, j++] = String.Format(LocalizedStrings.GetString(1076), appointment.DateTime);
                data[k, j++] = appointment.ClientSurname;
                data[k, j++] = appointment.ClientFirstName;
                // Stored as a double number of minutes, so 45 minutes exports as 45.
                data[k, j++] = appointment.Duration.TotalMinutes;
                data[k, j++] = String.Format(LocalizedStrings.GetString(1076), appointment.End);
                data[k, j++] = appointment.Description;
                // Without a prestations supplier the cell stays null, but j still advances so the
                // later columns stay aligned with their headers.
                if (scheduleControl.PrestationsSupplier != null)
                    data[k, j] = scheduleControl.PrestationsSupplier.GetPrestationsString(appointment.Prestations, false);
                j++;
                string locationName = "";
#pragma warning disable CS0618
                if (scheduleControl.Options.Locations.Count > 0)
                {
                    try
                    {
                        locationName = scheduleControl.Options.Locations[(int)appointment.LocationID].Name;
                    }
                    catch
                    {
                        locationName = LocalizedStrings.GetString(1141);
                    }
                    data[k, j] = locationName;
                }
#pragma warning restore CS0618
                j++;
                // Group
                string locationGroupName = "";
#pragma warning disable CS0618
                // Same pattern for the location group: any failure in the lookup writes the
                // fallback text, and with no locations the cell is left empty.
                if (scheduleControl.Options.Locations.Count > 0)
                {
                    try
                    {
                        locationGroupName = scheduleControl.Options.GetLocationGroupForLocation(appointment.LocationID).Name;
                    }
                    catch
                    {
                        locationGroupName = LocalizedStrings.GetString(1141);
                    }
                    data[k, j] = locationGroupName;
                }
                j++;
#pragma warning restore CS0618

                //PatientInfo
                Patient c = scheduleControl.ScheduleDB.ClientSupplier.GetPatient(appointment.ClientID, false);
                if (c != null)
                {
                    appointment.Client = c;

                    foreach (Patient.PatientField pPf in patientFields)
                    {
                        data[k, j] = c.GetField(pPf);
                        j++;
                    }
                }
                else
                {
                    j += patientFields.Length;
                }

                // Overview
                if (scheduleControl.OverviewMode)
                {
                    // Written last, which matches the doctor header added last in overview mode.
                    data[k, j] = Doctor.GetByDoctorIndex(appointment.DoctorIndex).Surname;
                    j++;
                }

                k++;
            }
            // The options returned by the exporter are saved back into scheduleControl.Options, so
            // the next export starts from them. Excel and CSV each keep their own options object.
            if (importExportMode == ImportExportMode.Excel)
            {
                scheduleControl.Options.ExportToExcelOptions = ExcelExporter.Export(data, exportColumns.ToArray(), scheduleControl.Options.ExportToExcelOptions);
            }
            else  if (importExportMode == ImportExportMode.CSV)
            {
                scheduleControl.Options.ExportToCSVOptions = ExcelExporter.Export(data, exportColumns.ToArray(), scheduleControl.Options.ExportToCSVOptions);
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // Five formats are offered as flags. The switch maps Excel1 to the Excel export,
            // Excel2 to CSV, RichText to NotifyAppointments and PlainText to the search-results
            // text.
            using (ExportFormatDialog efd = new ExportFormatDialog((TargetExportFormat.Excel1 | TargetExportFormat.Excel2 | TargetExportFormat.PlainText | TargetExportFormat.RichText | TargetExportFormat.Pdf))) 
            {
                if (efd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    switch (efd.TargetExportFormat)
                    {
                        case TargetExportFormat.PlainText:
                            SchedulePrinter.BuildSearchResultsText(appointmentList);
                            break;
                        case TargetExportFormat.Excel1:
                            ExportAsExcel(ImportExportMode.Excel);
                            break;
                        case TargetExportFormat.Excel2:
                            ExportAsExcel(ImportExportMode.CSV);
                            break;
                        case TargetExportFormat.RichText:
                            scheduleControl.NotifyAppointments(appointmentList);
                            break;
                        case TargetExportFormat.Pdf:
                            ExportAppointmentsAsPdf(appointmentList);
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Shows the report dialog modally and disposes it when it closes.
        /// </summary>
        void ExportAppointmentsAsPdf(List<Appointment> appointmentList)
        {
            using (AppointmentsReportDialog ard = new AppointmentsReportDialog(appointmentList)) 
            {
                ard.ShowDialog();
            }
        }

        private void btnBillAppointments_Click(object sender, EventArgs e)
        {
            // A Yes/No confirmation is asked only for more than 30 appointments. Thirty or fewer
            // are billed without asking. The count is formatted into the message.
            if (appointmentList.Count > 30)
            {
                if (MessageBox.Show(String.Format(SchedulerResources.SureToBillAppointmentsString, appointmentList.Count), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
            }

            // DialogResult is set before the handler runs. The form closes once this click handler
            // returns, and the handler's bool result is not used.
            DialogResult = DialogResult.Cancel;
            OnBillAppointmentList(appointmentList);
        }

        private void AppointmentsFoundDialog_KeyDown(object sender, KeyEventArgs e)
        {
            // Checks both ControlKey and the Control value so pressing Ctrl shows the delete
            // button, and KeyUp hides it again.
            if (e.KeyCode == Keys.ControlKey || e.KeyCode == Keys.Control)
            {
                btnCopy.Visible = true;
            }
        }

        private void AppointmentsFoundDialog_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ControlKey || e.KeyCode == Keys.Control)
            {
                btnCopy.Visible = false;
            }
        }

        /// <summary>
        /// Wired to btnCopy, the Ctrl-only button. It deletes every appointment in the list through
        /// the ScheduleControl and then closes the dialog with Cancel.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            bool result = scheduleControl.DeleteAppointments(appointmentList);
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when it was created and this is a managed dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Control names and resource keys come from LocalizedStrings lookups. The create-letter
        /// button runs btnCopy_Click and btnCopy runs btnEdit_Click. OK and Cancel have no click
        /// handlers; their DialogResult property closes the modal dialog.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AppointmentsFoundDialog));
            this.btnBillAppointments = new Button();
            this.btnExport = new Button();
            this.btnCreateLetter = new Button();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.btnCopy = new Button();
            this.appointmentListCtrl = new AppointmentListControl();
            this.lbInfo = new Label();
            this.SuspendLayout();
            // 
            // btnBillAppointments
            // 
            resources.ApplyResources(this.btnBillAppointments, LocalizedStrings.GetString(13178));
            this.btnBillAppointments.Image = SchedulerResources.currency_euro1;
            this.btnBillAppointments.Name = LocalizedStrings.GetString(13178);
            this.btnBillAppointments.UseVisualStyleBackColor = true;
            this.btnBillAppointments.Click += new EventHandler(this.btnBillAppointments_Click);
            // 
            // btnExport
            // 
            resources.ApplyResources(this.btnExport, LocalizedStrings.GetString(13201));
            this.btnExport.Image = SchedulerResources.printer2;
            this.btnExport.Name = LocalizedStrings.GetString(13201);
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new EventHandler(this.btnExport_Click);
            // 
            // btnCreateLetter
            // 
            resources.ApplyResources(this.btnCreateLetter, LocalizedStrings.GetString(13226));
            this.btnCreateLetter.Image = SchedulerResources.note;
            this.btnCreateLetter.Name = LocalizedStrings.GetString(13226);
            this.btnCreateLetter.UseVisualStyleBackColor = true;
            this.btnCreateLetter.Click += new EventHandler(this.btnCopy_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, LocalizedStrings.GetString(1458));
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Name = LocalizedStrings.GetString(1458);
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, LocalizedStrings.GetString(326));
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Image = SchedulerResources.date_time32;
            this.btnOK.Name = LocalizedStrings.GetString(326);
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCopy
            // 
            resources.ApplyResources(this.btnCopy, LocalizedStrings.GetString(13247));
            this.btnCopy.Image = SchedulerResources.delete;
            this.btnCopy.Name = LocalizedStrings.GetString(13247);
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new EventHandler(this.btnEdit_Click);
            // 
            // appointmentListCtrl
            // 
            resources.ApplyResources(this.appointmentListCtrl, LocalizedStrings.GetString(13272));
            this.appointmentListCtrl.InvalidateListViewOnce = true;
            this.appointmentListCtrl.Name = LocalizedStrings.GetString(13272);
            // 
            // lbInfo
            // 
            resources.ApplyResources(this.lbInfo, LocalizedStrings.GetString(13319));
            this.lbInfo.Name = LocalizedStrings.GetString(13319);
            // 
            // AppointmentsFoundDialog
            // 
            resources.ApplyResources(this, LocalizedStrings.GetString(662));
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lbInfo);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.btnBillAppointments);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnCreateLetter);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.appointmentListCtrl);
            this.KeyPreview = true;
            this.Name = LocalizedStrings.GetString(13338);
            this.KeyDown += new KeyEventHandler(this.AppointmentsFoundDialog_KeyDown);
            this.KeyUp += new KeyEventHandler(this.AppointmentsFoundDialog_KeyUp);
            this.ResumeLayout(false);
        }
    }
}
