/*
 * Shows and edits one appointment in a weekly schedule as a modal Windows Forms dialog. The
 * constructor copies the appointment's start time, duration, date, description, client, location
 * and service lines into the controls. It then enables or hides controls depending on whether the
 * appointment is new (ID 0), whether the schedule is read-only, the current user's type and
 * whether a service supplier was given. Client entry switches between a locked "selected" state
 * (LoadClient) and an editable empty state (ClearClient), and both end by refreshing the schedule
 * link. ApplyModifyState records the first edit in Action. For a saved appointment with logging
 * on, a BackgroundWorker loads log entries while the dialog is open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Brividor.Prestations;

using Brividor.VelriTra;
using Brividor.AppointmentClassLibrary;
using Brividor.GenericDatabaseLibrary;
using Brividor.Billing;
using Brividor.DorriVio.NoStyleControls;

using Brividor.ClientClassLibrary;

using Scheduling;

namespace Brividor.WeeklyScheduleControl
{
    public partial class AppointmentDialog : Form
    {
        /// <summary>
        /// The appointment being shown. The constructor also writes to it, creating an empty
        /// Prestations list when a supplier is given and setting CreationDateTime when ID is 0.
        /// </summary>
        Appointment appointment;
        ScheduleControl scheduleControl;
        /// <summary>
        /// Reported through Action. The constructor sets it to NotModified, and ApplyModifyState
        /// moves it to Modify.
        /// </summary>
        AppointmentDialogAction action;
        IPrestationsSupplier prestationsSupplier;

        /// <summary>
        /// Exposed through NewClientCreated and read by ShouldGoToClient for the two WhenCreated
        /// modes.
        /// </summary>
        bool newClientCreated;
        /// <summary>
        /// Set to true by LoadClient and to false by ClearClient.
        /// </summary>
        bool clientSelected;

        const int ExpandedHeight = 547;
        const int ExpandedHeight2 = 617;
        /// <summary>
        /// Created only when logging is enabled and the appointment already has an ID, so it stays
        /// null in every other case.
        /// </summary>
        BackgroundWorker logWorker;

        bool hasPendingChanges;
        bool dateModified;

        const int LegacyWidth = 274;
        const int LegacyMask = 61472;

        bool isCollapsed;
        int savedHeight;
        List<LogEntry> logEntries;

        IContainer components;
        GroupBox timeGroupBox;
        GroupBox dateGroupBox;
        DateTimePicker birthDatePicker;
        Label nameLabel;
        TextBox nameTextBox;
        Label surnameLabel;
        TextBox nameTextBox2;
        Label birthDateLabel;
        Button editButton;
        GroupBox clientGroupBox;
        Button okButton;
        NoStyleMonthCalendar calendar;
        TextBox descriptionTextBox;
        Label descriptionLabel;
        DateTimePicker endPicker;
        Label startLabel;
        DateTimePicker startPicker;
        Label endLabel;
        Button confirmClientButton;
        Button cancelButton;
        Button deleteButton;
        Button customActionButton;
        ErrorProvider nameErrorProvider;
        ErrorProvider clientErrorProvider;
        ErrorProvider durationErrorProvider;
        NumericUpDown durationUpDown;
        Label locationLabel;
        Button locationButton;
        Button prestationsButton;
        ListView prestationsList;
        ColumnHeader prestationNameColumn;
        ColumnHeader prestationPriceColumn;
        Button addPrestationButton;
        Button removePrestationButton;
        ColumnHeader prestationDiscountColumn;
        Button newClientButton;
        CheckBox createCallbacksCheckBox;
        GroupBox prestationsGroupBox;
        Button clearClientButton;
        Label newClientLabel;
        Button notesButton;
        ErrorProvider notesErrorProvider;
        GroupBox callbackGroupBox;
        LinkLabel editLinkLabel;
        LinkLabel historyLinkLabel;
        Label clientInfoLabel;
        Button confirmButton;
        LinkLabel reminderLinkLabel;
        GroupBox reminderGroupBox;
        FlowLayoutPanel buttonPanel;
        Label billedLabel;
        Label billToValueLabel;
        Button printButton;
        LinkLabel internetBookingLink;
        Button overviewButton;
        Button lastUpdateButton;
        GroupBox historyGroupBox;
        ListView historyList;
        ColumnHeader logDateColumn;
        ColumnHeader logUserColumn;
        ColumnHeader logActionColumn;

        /// <summary>
        /// Starts true. The constructor lowers it only while assigning startPicker.Value, then
        /// raises it again before the duration and the remaining controls are filled.
        /// </summary>
        bool suppressEvents = true;
        List<PrestationInApp> currentPrestations = new List<PrestationInApp>();
        int selectedPrestationIndex = -1;

        public List<PrestationInApp> PrestationsInAppToDelete = new List<PrestationInApp>();

        /// <summary>
        /// Action is reset to NotModified and DateModified to false only after all values are
        /// loaded, so anything the loading steps set them to is discarded.
        /// </summary>
        public AppointmentDialog(Appointment appointment, ScheduleControl scheduleControl, IPrestationsSupplier prestationsSupplier, bool restricted)
        {
            InitializeComponent();
            Height = ExpandedHeight;
            startPicker.Format = endPicker.Format = DateTimePickerFormat.Time;
            startPicker.ShowUpDown = endPicker.ShowUpDown = true;
            // Combined with AutoValidate.Disable below, the Validating events of these controls do
            // not fire on focus changes. They run only when validation is requested explicitly,
            // for example through ValidateChildren.
            startPicker.CausesValidation = endPicker.CausesValidation = durationUpDown.CausesValidation = true;

            prestationsList.GridLines = true;
            prestationsList.View = View.Details;
            prestationsList.FullRowSelect = true;
            prestationsList.ShowItemToolTips = true;

            CancelButton = cancelButton;
            cancelButton.DialogResult = DialogResult.Cancel;
            prestationsList.HideSelection = false;

            MaximizeBox = false;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;

            // The five images are added in a fixed order, so image indices 0 to 4 used by rows in
            // prestationsList refer to them in this order.
            ImageList imageList = new ImageList();
            imageList.ColorDepth = ColorDepth.Depth24Bit;
            imageList.ImageSize = new Size(16, 16);
            imageList.Images.Add(SchedulerResources.handshake);
            imageList.Images.Add(SchedulerResources.handshake_red);
            imageList.Images.Add(SchedulerResources.handshake_green);
            imageList.Images.Add(SchedulerResources.folder_time_small);
            imageList.Images.Add(SchedulerResources.redo);

            prestationsList.SmallImageList = imageList;

            this.appointment = appointment;
            this.scheduleControl = scheduleControl;
            this.prestationsSupplier = prestationsSupplier;

            // The custom action button follows the schedule control's matching menu item. It is
            // hidden and disabled when that item is not visible, and otherwise takes the item's
            // image and text.
            if (scheduleControl.CustomAction1MenuStripItemVisible == false)
            {
                this.customActionButton.Visible = false;
                this.customActionButton.Enabled = false;
            }
            else
            {
                this.customActionButton.Image = scheduleControl.CustomAction1MenuStripItemImage;
                this.customActionButton.Text = scheduleControl.CustomAction1MenuStripItemText;
            }

            // Control users get two extra columns, "Cost" at 60 pixels and an untitled one at 40
            // pixels. They are appended after the columns already defined on the list.
            if (scheduleControl.ScheduleDB.MainDB.CurrentUserDetails.UserType == UserType.Control)
            {
                var columnCost = prestationsList.Columns.Add("Cost", 60);
                var columnPaid = prestationsList.Columns.Add("", 40);
            }

            AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            suppressEvents = false;

            startPicker.Value = appointment.DateTime;
            suppressEvents = true;
            // NumericUpDown throws ArgumentOutOfRangeException if the minutes fall outside its
            // Minimum..Maximum range. A 90-minute appointment sets the value to 90.
            durationUpDown.Value = (decimal)appointment.Duration.TotalMinutes;

            // Only a zero-length appointment gets endPicker set explicitly, and it is set to the
            // start time.
            if (appointment.Duration.TotalMinutes == 0)
            {
                endPicker.Value = appointment.DateTime;
            }

            // Start and end are set to the same value, so the calendar highlights just the
            // appointment's day.
            calendar.SelectionStart = appointment.DateTime;
            calendar.SelectionEnd = appointment.DateTime;

            descriptionTextBox.Text = appointment.Description;

            // appointment.Client is dereferenced inside LoadClient, so it must not be null here.
            LoadClient(appointment.Client);

            // Sets the step of the duration arrows from the work-hours step. For example,
            // QuarterHour makes each click add or remove 15 minutes. Minute and any unlisted value
            // keep the control's existing increment.
            switch (scheduleControl.Options.WorkHoursStep)
            {
                case ScheduleControlOptions.TimeStep.FiveMinutes:
                    durationUpDown.Increment = 5;
                    break;
                case ScheduleControlOptions.TimeStep.TenMinutes:
                    durationUpDown.Increment = 10;
                    break;
                case ScheduleControlOptions.TimeStep.QuarterHour:
                    durationUpDown.Increment = 15;
                    break;
                case ScheduleControlOptions.TimeStep.HalfHour:
                    durationUpDown.Increment = 30;
                    break;
                case ScheduleControlOptions.TimeStep.Minute:
                    break;
                default:
                    break;
            }

            // If the location cannot be shown, the label displays "!" and the dialog still opens.
            try
            {
                ShowLocation(appointment.LocationID);
            }
            catch
            {
                locationLabel.Text = "!";
            }

            // With a single location there is nothing to choose, so the label and button are
            // hidden.
            if (scheduleControl.Options.Locations.Count == 1)
            {
                locationLabel.Visible = locationButton.Visible = false;
            }

            if (prestationsSupplier != null)
            {
                if (appointment.Prestations == null)
                {
                    appointment.Prestations = new List<PrestationInApp>();
                }

                prestationsList.Enabled = addPrestationButton.Enabled = removePrestationButton.Enabled = true;

                // Becomes true if any service line has a non-empty LongDescription or a discounted
                // price with non-empty Notes.
                bool hasNotes = false;

                foreach (var prestation in appointment.Prestations)
                {
                    AddPrestationToList(prestation);

                    if (string.IsNullOrEmpty(prestation.LongDescription) == false)
                        hasNotes = true;

                    if (prestation.DiscountedPrice != null)
                    {
                        if (string.IsNullOrEmpty(prestation.DiscountedPrice.Notes) == false)
                            hasNotes = true;
                    }

                }

                if (hasNotes)
                {
                    notesButton.Visible = true;
                    // The notes button is shown whenever notes exist. The error icon next to it is
                    // added only when the PopTaskNotes option is on.
                    if (scheduleControl.Options.PopTaskNotes)
                    {
                        notesErrorProvider.SetError(notesButton, "The service has a long description");
                    }
                }
            }
            else
            {
                // Without a supplier, the service list and its add and remove buttons are
                // disabled, and the appointment's Prestations is left untouched.
                prestationsList.Enabled = addPrestationButton.Enabled = removePrestationButton.Enabled = false;
            }

            // A new appointment is stamped with the local time at which the dialog was opened, not
            // the time it is saved.
            if (appointment.ID == 0)
            {
                appointment.CreationDateTime = DateTime.Now;
            }

            // States other than the three listed leave the booking link as the designer set it.
            switch (appointment.InternetBooking)
            {
                case BookingState.NotBookingClient:
                    internetBookingLink.Visible = false;
                    break;
                case BookingState.WaitingForParlorAcceptance:
                    internetBookingLink.Visible = true;
                    internetBookingLink.Enabled = true;
                    internetBookingLink.Text = "Waiting for approval";
                    break;
                case BookingState.BookingModifiedAndApproved:
                    internetBookingLink.Visible = true;
                    internetBookingLink.Enabled = false;
                    internetBookingLink.Text = "Internet Booking";
                    break;
                default:
                    break;
            }

            // A new appointment has nothing to delete, edit or overview, so those buttons are
            // disabled. Saved appointments re-enable them, with overview further limited to
            // OverviewMode.
            if (appointment.ID == 0)
            {
                Text = SchedulerResources.NewAppointmentString;
                deleteButton.Enabled = false;

                this.customActionButton.Enabled = false;
                editButton.Enabled = false;
                overviewButton.Enabled = false;
            }
            else
            {
                Text = SchedulerResources.AppointmentString;
                deleteButton.Enabled = true;

                this.customActionButton.Enabled = true;
                editButton.Enabled = true;
                overviewButton.Enabled = scheduleControl.OverviewMode;
            }

            // Any exception while looking up the doctor is swallowed, and the title simply lacks
            // the doctor's name.
            try
            {
                Text += ", " + Doctor.GetByDoctorIndex(appointment.DoctorIndex).FullName + " *";
            }
            catch
            {
            }

            // Runs after the ID branch, so in read-only mode it overrides the deleteButton
            // enabling done above.
            if (scheduleControl.ReadOnly)
            {
                startPicker.Enabled = endPicker.Enabled
                    = clearClientButton.Enabled = locationButton.Enabled
                    = addPrestationButton.Enabled = removePrestationButton.Enabled
                    = deleteButton.Enabled = calendar.Enabled = false;

                durationUpDown.ReadOnly = descriptionTextBox.ReadOnly = true;
            }

            action = AppointmentDialogAction.NotModified;

            // Lets Ctrl+P in the name and description boxes trigger removePrestationButton through
            // HandleShortcutKeyUp.
            nameTextBox2.KeyUp += new KeyEventHandler(HandleShortcutKeyUp);
            nameTextBox.KeyUp += new KeyEventHandler(HandleShortcutKeyUp);
            descriptionTextBox.KeyUp += new KeyEventHandler(HandleShortcutKeyUp);

            // Overrides the confirmClientButton that LoadClient may have set as AcceptButton while
            // loading.
            AcceptButton = okButton;

            DateModified = false;

            UpdateScheduleLink();

            lastUpdateButton.Visible = false;

            // The button is shown but disabled while the worker runs. LoadLogEntries runs on a
            // pool thread, and LogWorkerCompleted is raised through the synchronization context
            // that was current when the worker was started.
            if (scheduleControl.ScheduleDB.MainDB.LoggingEnabled)
            {
                if (appointment.ID != 0)
                {
                    logWorker = new System.ComponentModel.BackgroundWorker();
                    logWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(LoadLogEntries);
                    logWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(LogWorkerCompleted);
                    this.lastUpdateButton.Visible = true;
                    this.lastUpdateButton.Enabled = false;

                    logWorker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Acts on key release of P only while Control is held. Plain P typing is unaffected.
        /// </summary>
        void HandleShortcutKeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.P)
            {
                if (KeyboardHelper.IsControlKeyPressed)
                {
                    removePrestationButton.PerformClick();
                }
            }
        }

        /// <summary>
        /// The fields are filled before the empty check, so a client with both name and surname
        /// empty falls through to ClearClient, which blanks them again and resets the birth date.
        /// Any other client locks the name fields, disables okButton and the new-client button, and
        /// makes confirmClientButton the Enter target.
        /// </summary>
        void LoadClient(Client client)
        {
            nameTextBox2.Text = client.Surname;
            nameTextBox.Text = client.Name;
            // DateTimePicker throws if the birth date lies outside its MinDate..MaxDate range.
            birthDatePicker.Value = client.BirthDate;

            if (string.IsNullOrEmpty(client.Surname))
            {
                if (string.IsNullOrEmpty(client.Name))
                {
                    ClearClient();
                    return;
                }

            }

            clientSelected = true;

            clearClientButton.Enabled = true;

            newClientButton.Enabled = okButton.Enabled = false;
            nameTextBox2.ReadOnly = nameTextBox.ReadOnly = true;

            birthDatePicker.Enabled = false;
            newClientLabel.Enabled = false;

            AcceptButton = confirmClientButton;

            ApplyCompanyMode(client.IsSociety);

            // The discount check runs only for stored clients. The comparison is strict, so a list
            // expiring yesterday shows the message, while one expiring today does not.
            if (client.ID != 0)
            {
                Patient scheduleClient = scheduleControl.ScheduleDB.ClientSupplier.GetPatient(client.ID, false);
                if (scheduleClient.DiscountedPriceListID != 0)
                {
                    if (scheduleClient.DiscountedPriceListExpiration < DateTime.Now.Date)
                    {
                        DialogResult r = MessageBox.Show("SAB-218 The patient has a discounts list with expiration date.");
                    }
                }
            }

            UpdateScheduleLink();
        }

        /// <summary>
        /// Reverses LoadClient by unlocking the name fields, clearing them, resetting the birth
        /// date to Client.DefaultBirthDate and leaving company mode.
        /// </summary>
        void ClearClient()
        {
            clientSelected = false;

            nameTextBox2.ReadOnly = nameTextBox.ReadOnly = false;

            birthDatePicker.Enabled = true;
            okButton.Enabled = newClientButton.Enabled = true;
            clearClientButton.Enabled = false;

            nameTextBox2.Text = nameTextBox.Text = "";
            birthDatePicker.Value = Client.DefaultBirthDate;

            newClientLabel.Enabled = true;

            ApplyCompanyMode(false);

            UpdateScheduleLink();
        }

        public AppointmentDialogAction Action
        {
            get
            {
                return action;
            }
            set
            {
                action = value;
            }
        }

        public bool NewClientCreated
        {
            get
            {
                return newClientCreated;
            }
        }

        /// <summary>
        /// Only NotModified is promoted to Modify, and any other action already set is kept. The
        /// delete, custom action and overview buttons are disabled on every call, once an edit has
        /// happened.
        /// </summary>
        void ApplyModifyState(object sender, EventArgs e)
        {
            if (action == AppointmentDialogAction.NotModified)
            {
                action = AppointmentDialogAction.Modify;
            }

            customActionButton.Enabled = false;
            deleteButton.Enabled = false;
            overviewButton.Enabled = false;
        }

        /// <summary>
        /// Searches by trimmed surname and name and by the birth date without its time part. If no
        /// patient is found, the dialog stays unchanged.
        /// </summary>
        private void LookupClient()
        {
            Patient client = scheduleControl.FindPatient(nameTextBox2.Text.Trim(), nameTextBox.Text.Trim(), birthDatePicker.Value.Date);
            if (client != null)
            {
                LoadClient(client);
            }
        }

        /// <summary>
        /// Reads and writes the checkbox directly, so callers see the user's current choice.
        /// </summary>
        public bool CreateCallbacks
        {
            set
            {
                createCallbacksCheckBox.Checked = value;
            }
            get
            {
                return createCallbacksCheckBox.Checked;
            }
        }

        public bool DateModified
        {
            get
            {
                return dateModified;
            }
            // The internal setter lets this assembly reset the flag, as the constructor does after
            // loading.
            internal set
            {
                dateModified = value;
            }
        }

        /// <summary>
        /// Decides whether to open the client after the appointment is created. In WhenCreatedAsk,
        /// the &amp;&amp; skips the question when no new client was created. The message box
        /// caption is the surname and name joined by a space. Never and any unlisted value return
        /// false.
        /// </summary>
        private bool ShouldGoToClient()
        {
            bool go = false;
            switch (scheduleControl.Options.GoToClientAfterAppointmentCreation)
            {
                case ScheduleControlOptions.ClientAfterAppointmentMethod.WhenCreatedAsk:
                    go = newClientCreated && MessageBox.Show(SchedulerResources.GoToClientQuestionString, nameTextBox2.Text.Trim() + " " + nameTextBox.Text.Trim(), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK;
                    break;
                case ScheduleControlOptions.ClientAfterAppointmentMethod.WhenCreated:
                    go = newClientCreated;
                    break;
                case ScheduleControlOptions.ClientAfterAppointmentMethod.Ask:
                    go = MessageBox.Show(SchedulerResources.GoToClientQuestionString, nameTextBox2.Text.Trim() + " " + nameTextBox.Text.Trim(), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK;
                    break;
                case ScheduleControlOptions.ClientAfterAppointmentMethod.Always:
                    go = true;
                    break;
                case ScheduleControlOptions.ClientAfterAppointmentMethod.Never:
                    break;
            }
            return go;
        }
    }
}
