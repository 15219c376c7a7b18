/*
 * Shows a list of internet-booked appointments so the user can mark each one Confirmed, Rejected
 * or Unknown, with the chosen appointment's patient and booking details shown beside the list. The
 * constructor loads one row per appointment, looks up each patient and stores it on the
 * appointment. It then calls UpdateUI to select the first row. Selecting a row raises
 * SelectedIndexChanged, which calls SelectAppointment to fill the detail list and set the radio
 * buttons. Checking a radio button writes the new state into the appointment and its row icon,
 * then UpdateUI moves the selection to the next row, so the list can be worked through one click
 * per row.
 */
using Brividor.AppointmentClassLibrary;
using Brividor.ClientClassLibrary;
using Brividor.GenericDatabaseLibrary;
using Scheduling;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Brividor.WeeklyScheduleControl
{
    public class InternetBookingConfirmationDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Used only in the constructor, to fetch the Patient for each appointment's ClientID.
        /// </summary>
        private IClientSupplier clientSupplier;

	    private System.Windows.Forms.ListView lvwAppointments;
	    private System.Windows.Forms.ColumnHeader chDate;
	    private System.Windows.Forms.ColumnHeader chTime;
	    private System.Windows.Forms.ColumnHeader chClient;
	    private System.Windows.Forms.ColumnHeader chEMail;
	    private System.Windows.Forms.GroupBox groupBox1;
	    private System.Windows.Forms.RadioButton btnConfirmed;
	    private System.Windows.Forms.ImageList imlIcons;
	    private System.Windows.Forms.RadioButton btnUnknown;
	    private System.Windows.Forms.RadioButton btnRejected;
	    private System.Windows.Forms.ListView lvwPatientInformation;
	    private System.Windows.Forms.ColumnHeader columnHeader1;
	    private System.Windows.Forms.ColumnHeader columnHeader2;
	    private System.ComponentModel.IContainer components;

	    // Selected appointment
	    Appointment selectedAppointment;

	    /// <summary>
	    /// The appointments passed in are changed in place: each gets its Client set here and later
	    /// its InternetBooking state, so the caller reads the results back from the same objects.
	    /// </summary>
	    public InternetBookingConfirmationDialog(List<Appointment> appointments, IClientSupplier clientSupplier, List<Appointment> nextAppointments)
	    {
		    //
		    // Required for Win Form Designer support
		    //
		    InitializeComponent();

		    this.clientSupplier = clientSupplier;

		    foreach (Appointment app in appointments)
		    {
			    // init list item
			    ListViewItem item = lvwAppointments.Items.Add(app.DateTime.ToShortDateString());
			    item.Tag = app;

			    item.SubItems.Add(app.DateTime.ToShortTimeString());

			    ListViewItem.ListViewSubItem nameItem = item.SubItems.Add(app.ClientFullName);

			    Patient patient = clientSupplier.GetPatient(app.ClientID, false);

				// assign the client back to the appointment
				app.Client = patient;

			    ListViewItem.ListViewSubItem emailItem = item.SubItems.Add(patient.Email);

			    // Every row starts with the icon matching the booking's state.
			    item.ImageIndex = app.InternetBooking == BookingState.Rejected ? 1 : app.InternetBooking == BookingState.Unknown ? 2 : 0;

			    // check patient has appointments
			    bool hasNextAppointments = false;
			    // Clients are matched by ClientFullName, not ClientID, and the loop stops at the
			    // first match; an empty nextAppointments list leaves every row in the default
			    // colour.
			    foreach (Appointment app1 in nextAppointments)
			    {
				    if (app1.ClientFullName == app.ClientFullName)
				    {
					    hasNextAppointments = true;
					    break;
				    }
			    }

			    if (hasNextAppointments)
				    item.ForeColor = Color.Red;
		    }

		    // With nothing selected yet, this selects row 0, whose SelectedIndexChanged event
		    // loads that appointment into the detail panel; an empty list just clears the
		    // selection.
		    UpdateUI();
	    }

	    private void lvwAppointments_SelectedIndexChanged(object sender, EventArgs e)
	    {
		    // This local shadows the field; only the first selected row is used.
		    Appointment selectedAppointment = null;
		    if (lvwAppointments.SelectedItems.Count > 0)
			    selectedAppointment = (Appointment) lvwAppointments.SelectedItems[0].Tag;

		    SelectAppointment(selectedAppointment);
	    }

	    private void SelectAppointment(Appointment appointment)
	    {
		    lvwPatientInformation.Items.Clear();
		    // The field is cleared before the radio buttons are set so that their CheckedChanged
		    // handlers return early. Otherwise setting Checked here would overwrite the booking
		    // state and advance the selection.
		    selectedAppointment = null;

		    if (appointment == null)
		    {
				lvwAppointments.SelectedItems.Clear();

			    btnConfirmed.Enabled = btnRejected.Enabled = btnUnknown.Enabled = false;
				return;
		    }
		    else
		    {
			    btnConfirmed.Enabled = btnRejected.Enabled = btnUnknown.Enabled = true;					
		    }

		    // A state other than these three leaves whichever radio button was checked before.
		    switch (appointment.InternetBooking)
		    {
			    case BookingState.Confirmed:
				    btnConfirmed.Checked = true;
				    break;

			    case BookingState.Unknown:
				    btnUnknown.Checked = true;
					break;

			    case BookingState.Rejected:
				    btnRejected.Checked = true;
				    break;
		    }

		    // Assigned only after the radio buttons are set, so that the user's later clicks, not
		    // this setup, are what change the state.
		    selectedAppointment = appointment;

		    // UPDATE PATIENT INFORMATION LIST
			lvwPatientInformation.Items.Add(SchedulerResources.DateString).SubItems.Add(appointment.DateTime.ToShortDateString());
			lvwPatientInformation.Items.Add(SchedulerResources.TimeString).SubItems.Add(appointment.DateTime.ToShortTimeString());
            lvwPatientInformation.Items.Add(SchedulerResources.LocationString).SubItems.Add(appointment.LocationString);
			// The doctor's name is looked up by DoctorIndex each time a row is selected.
			lvwPatientInformation.Items.Add(SchedulerResources.DoctorString).SubItems.Add(Doctor.GetByDoctorIndex(appointment.DoctorIndex).FullName);

			// Only the first prestation is shown; with none, the Tasks row is left blank.
			if (appointment.Prestations.Count > 0)
			lvwPatientInformation.Items.Add(SchedulerResources.TasksString).SubItems.Add(appointment.Prestations[ 0 ].Name);
		    else
			lvwPatientInformation.Items.Add(SchedulerResources.TasksString).SubItems.Add("");

		    // Relies on the constructor having assigned the fetched Patient to appointment.Client.
		    Patient patient = (Patient)appointment.Client;

		    lvwPatientInformation.Items.Add(SchedulerResources.SurnameString).SubItems.Add(patient.Surname);
		    lvwPatientInformation.Items.Add(SchedulerResources.NameString).SubItems.Add(patient.Name);
		    lvwPatientInformation.Items.Add(SchedulerResources.BirthDateString).SubItems.Add(patient.BirthDate.ToShortDateString());
		    lvwPatientInformation.Items.Add(SchedulerResources.EMailString).SubItems.Add(patient.Email);
		    lvwPatientInformation.Items.Add(SchedulerResources.TaxIDNumberString).SubItems.Add( patient.TaxIDNumber);
		    lvwPatientInformation.Items.Add(SchedulerResources.SSNumberString).SubItems.Add( patient.SSNumber);

		    lvwPatientInformation.Items.Add(SchedulerResources.MobileString).SubItems.Add(patient.MobileNumber);

		    lvwPatientInformation.Items.Add(SchedulerResources.AddressString).SubItems.Add(patient.Address);
		    lvwPatientInformation.Items.Add(SchedulerResources.TownString).SubItems.Add(patient.City);
		    // The label for this row is read from Options rather than from SchedulerResources.
		    lvwPatientInformation.Items.Add(Options.GetString("COUNTY_SIGLATURE")).SubItems.Add(patient.Province);
		    lvwPatientInformation.Items.Add(SchedulerResources.POBoxString).SubItems.Add(patient.PostalCode);
	    }

	    /// <summary>
	    /// Moves the selection one row down. With row 1 of 3 selected, i = 2 and row 2 is selected;
	    /// with row 2 selected, i = 3 ≥ 3, so the selection is cleared, which raises
	    /// SelectedIndexChanged and disables the radio buttons.
	    /// </summary>
	    private void UpdateUI()
	    {
		    int i;

		    // select next item
		    if (lvwAppointments.SelectedIndices.Count == 0)
			    i = 0;
		    else
			    i = lvwAppointments.SelectedIndices[ 0 ] + 1;

		    if (i >= lvwAppointments.Items.Count)
		    {
			    lvwAppointments.SelectedIndices.Clear();

			    // last appointment -- do nothing 
			    return;
		    }

		    lvwAppointments.SelectedIndices.Clear();
		    // Clear and Add both raise SelectedIndexChanged; after the last event,
		    // SelectAppointment has loaded row i.
		    int index = lvwAppointments.SelectedIndices.Add(i);
	    }


	    /// <summary>
	    /// Runs only when the button becomes checked. Clicking a button that is already checked
	    /// raises no event, so the row keeps its state and the selection does not move. Icon 0
	    /// matches the constructor's mapping for Confirmed.
	    /// </summary>
	    private void btnConfirmed_CheckedChanged(object sender, System.EventArgs e)
	    {
		    if (!btnConfirmed.Checked)
			    return;

		    if (selectedAppointment == null)
			    return;

		    // SelectedItems[0] is the row that SelectAppointment loaded, because
		    // selectedAppointment is non-null only while that row is selected.
		    lvwAppointments.SelectedItems[ 0 ].ImageIndex = 0;
		    selectedAppointment.InternetBooking = BookingState.Confirmed;		

		    UpdateUI();
	    }

	    private void btnRejected_CheckedChanged(object sender, System.EventArgs e)
	    {
		    if (!btnRejected.Checked)
			    return;

		    if (selectedAppointment == null)
			    return;

		    // Icon 1 is the Rejected icon used in the constructor.
		    lvwAppointments.SelectedItems[ 0 ].ImageIndex = 1;
		    selectedAppointment.InternetBooking = BookingState.Rejected;

		    UpdateUI();
	    }

	    private void btnUnknown_CheckedChanged(object sender, System.EventArgs e)
	    {
		    if (!btnUnknown.Checked)
			    return;

		    if (selectedAppointment == null)
			    return;

		    // Icon 2 is the Unknown icon used in the constructor.
		    lvwAppointments.SelectedItems[ 0 ].ImageIndex = 2;
		    selectedAppointment.InternetBooking = BookingState.Unknown;

		    UpdateUI();
	    }

	    /// <summary>
	    /// Clean up any resources being used.
	    /// </summary>
	    protected override void Dispose( bool disposing )
	    {
		    // Managed components are disposed only on an explicit Dispose, not during
		    // finalization.
		    if( disposing )
		    {
			    if (components != null) 
			    {
				    components.Dispose();
			    }
		    }
		    base.Dispose( disposing );
	    }
		
	    #region Windows Form Designer generated code
	    /// <summary>
	    /// Required method for Designer support - do not modify
	    /// the contents of this method with the code editor.
	    /// </summary>
	    private void InitializeComponent()
	    {
		    components = new System.ComponentModel.Container();
		    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InternetBookingConfirmationDialog));
		    this.lvwAppointments = new System.Windows.Forms.ListView();
		    this.chDate = new System.Windows.Forms.ColumnHeader();
		    this.chTime = new System.Windows.Forms.ColumnHeader();
		    this.chClient = new System.Windows.Forms.ColumnHeader();
		    this.chEMail = new System.Windows.Forms.ColumnHeader();
		    this.imlIcons = new System.Windows.Forms.ImageList(this.components);
		    this.groupBox1 = new System.Windows.Forms.GroupBox();
		    this.lvwPatientInformation = new System.Windows.Forms.ListView();
		    this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
		    this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
		    this.btnUnknown = new System.Windows.Forms.RadioButton();
		    this.btnRejected = new System.Windows.Forms.RadioButton();
		    this.btnConfirmed = new System.Windows.Forms.RadioButton();
		    this.groupBox1.SuspendLayout();
		    this.SuspendLayout();
		    // 
		    // lvwAppointments
		    // 
		    resources.ApplyResources(this.lvwAppointments, "lvwAppointments");
		    this.lvwAppointments.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						   this.chDate,
																						   this.chTime,
																						   this.chClient,
																						   this.chEMail});
		    this.lvwAppointments.FullRowSelect = true;
		    this.lvwAppointments.GridLines = true;
		    this.lvwAppointments.HideSelection = false;
		    this.lvwAppointments.Name = "lvwAppointments";
		    this.lvwAppointments.SmallImageList = this.imlIcons;
		    this.lvwAppointments.UseCompatibleStateImageBehavior = false;
		    this.lvwAppointments.View = System.Windows.Forms.View.Details;
		    this.lvwAppointments.SelectedIndexChanged += new System.EventHandler(this.lvwAppointments_SelectedIndexChanged);
		    // 
		    // chDate
		    // 
		    resources.ApplyResources(this.chDate, "chDate");
		    // 
		    // chTime
		    // 
		    resources.ApplyResources(this.chTime, "chTime");
		    // 
		    // chClient
		    // 
		    resources.ApplyResources(this.chClient, "chClient");
		    // 
		    // chEMail
		    // 
		    resources.ApplyResources(this.chEMail, "chEMail");
		    // 
		    // imlIcons
		    // 
		    this.imlIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlIcons.ImageStream")));
		    this.imlIcons.TransparentColor = System.Drawing.Color.Transparent;
		    this.imlIcons.Images.SetKeyName(0, "");
		    this.imlIcons.Images.SetKeyName(1, "");
		    this.imlIcons.Images.SetKeyName(2, "");
		    // 
		    // groupBox1
		    // 
		    resources.ApplyResources(this.groupBox1, "groupBox1");
		    this.groupBox1.Controls.Add(this.lvwPatientInformation);
		    this.groupBox1.Controls.Add(this.btnUnknown);
		    this.groupBox1.Controls.Add(this.btnRejected);
		    this.groupBox1.Controls.Add(this.btnConfirmed);
		    this.groupBox1.Name = "groupBox1";
		    this.groupBox1.TabStop = false;
		    // 
		    // lvwPatientInformation
		    // 
		    resources.ApplyResources(this.lvwPatientInformation, "lvwPatientInformation");
		    this.lvwPatientInformation.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							 this.columnHeader1,
																							 this.columnHeader2});
		    this.lvwPatientInformation.GridLines = true;
		    this.lvwPatientInformation.HideSelection = false;
		    this.lvwPatientInformation.Name = "lvwPatientInformation";
		    this.lvwPatientInformation.UseCompatibleStateImageBehavior = false;
		    this.lvwPatientInformation.View = System.Windows.Forms.View.Details;
		    // 
		    // columnHeader1
		    // 
		    resources.ApplyResources(this.columnHeader1, "columnHeader1");
		    // 
		    // columnHeader2
		    // 
		    resources.ApplyResources(this.columnHeader2, "columnHeader2");
		    // 
		    // btnUnknown
		    // 
		    resources.ApplyResources(this.btnUnknown, "btnUnknown");
		    this.btnUnknown.Image = SchedulerResources.delete1;
		    this.btnUnknown.Name = "btnUnknown";
		    this.btnUnknown.TabStop = true;
		    this.btnUnknown.UseVisualStyleBackColor = true;
		    this.btnUnknown.CheckedChanged += new System.EventHandler(this.btnUnknown_CheckedChanged);
		    // 
		    // btnRejected
		    // 
		    resources.ApplyResources(this.btnRejected, "btnRejected");
		    this.btnRejected.Image = SchedulerResources.check;
		    this.btnRejected.Name = "btnRejected";
		    this.btnRejected.TabStop = true;
		    this.btnRejected.UseVisualStyleBackColor = true;
		    this.btnRejected.CheckedChanged += new System.EventHandler(this.btnRejected_CheckedChanged);
		    // 
		    // btnConfirmed
		    // 
		    resources.ApplyResources(this.btnConfirmed, "btnConfirmed");
		    this.btnConfirmed.Image = SchedulerResources.help2;
		    this.btnConfirmed.Name = "btnConfirmed";
		    this.btnConfirmed.TabStop = true;
		    this.btnConfirmed.UseVisualStyleBackColor = true;
		    this.btnConfirmed.CheckedChanged += new System.EventHandler(this.btnConfirmed_CheckedChanged);
		    // 
		    // InternetBookingConfirmationDialog
		    // 
		    resources.ApplyResources(this, "$this");
		    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		    this.Controls.Add(this.groupBox1);
		    this.Controls.Add(this.lvwAppointments);
		    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
		    this.MaximizeBox = false;
		    this.Name = "InternetBookingConfirmationDialog";
		    this.groupBox1.ResumeLayout(false);
		    this.ResumeLayout(false);

	    }
	    #endregion
    }
}
