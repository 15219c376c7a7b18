namespace Brividor.WeeklyScheduleControl
{
    using Brividor.AppointmentClassLibrary;
    using Brividor.GenericDatabaseLibrary;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class ScheduleControl : UserControl
    {
        private bool billingPermission;
        private bool genericExportPermission;
        private bool customAction1MenuStripItemVisible;
        private string customAction1MenuStripItemText;
        private Image customAction1MenuStripItemImage;
        private bool needsUpdateFromDB;
        private bool overviewMode;
        private bool customAction2MenuStripItemVisible;
        private string customAction2MenuStripItemText;
        private Image customAction2MenuStripItemImage;
        private string customClientName;

        #region Accessors

        public ScheduleControlOptions Options
        {
            get { return options; }
            set { options = value; defaultOptions = value; }
        }

        /// <summary>
        /// The options shared by every schedule in the process (see defaultOptions): the last ones
        /// given to a schedule.
        /// </summary>
        public static ScheduleControlOptions StaticOptions
        {
            get { return defaultOptions; }
            set { defaultOptions = value; }
        }

        public IScheduleDatabase ScheduleDB
        {
            get { return database; }
            set { database = value; }
        }

        public IPrestationsSupplier PrestationsSupplier
        {
            get { return prestationsSupplier; }
            set { prestationsSupplier = value; }
        }

        public ScheduleDisplayMode DisplayMode
        {
            get { return displayMode; }
            set { SetDisplayMode(value); }
        }

        /// <summary>
        /// While set, appointments can be looked at but not created, moved or changed.
        /// </summary>
        public bool ReadOnly
        {
            get { return isLocked; }
            set { isLocked = value; }
        }

        public bool BillingPermission
        {
            get { return billingPermission; }
            set { billingPermission = value; }
        }

        public bool GenericExportPermission
        {
            get { return genericExportPermission; }
            set { genericExportPermission = value; }
        }

        public bool CustomAction1MenuStripItemVisible
        {
            get { return customAction1MenuStripItemVisible; }
            set { customAction1MenuStripItemVisible = value; }
        }

        public string CustomAction1MenuStripItemText
        {
            get { return customAction1MenuStripItemText; }
            set { customAction1MenuStripItemText = value; }
        }

        public Image CustomAction1MenuStripItemImage
        {
            get { return customAction1MenuStripItemImage; }
            set { customAction1MenuStripItemImage = value; }
        }

        /// <summary>
        /// Base 1 index of the doctor whose schedule is shown; Doctor.AllDoctorsValue stands for
        /// all doctors.
        /// </summary>
        public int DoctorIndex
        {
            get { return database.CurrentDoctor.DoctorIndex; }
        }

        /// <summary>
        /// The overview shows the appointments of all doctors together.
        /// </summary>
        public bool OverviewMode
        {
            get { return overviewMode || DoctorIndex == Doctor.AllDoctorsValue; }
            set { overviewMode = value; }
        }

        /// <summary>
        /// Index of the location shown; 255 shows every location side by side.
        /// </summary>
        public byte CurrentLocation
        {
            get { return callbackLocationId; }
            set { SetSelectedLocation(value); }
        }

        public DateTime WeekStartDate
        {
            get { return weekStart.Date; }
        }

        /// <summary>
        /// The selected day of the week shown.
        /// </summary>
        public DateTime CurrentDay
        {
            get { return weekStart.Date.AddDays(selectedDayIndex); }
        }

        public TimeSpan WorkStartTime
        {
            get { return dayStartTime; }
        }

        public byte WorkHoursCount
        {
            get { return options.WorkHoursCount; }
        }

        public List<Appointment> CurrentWeekAppointments
        {
            get { return appointments; }
        }

        /// <summary>
        /// Index (0-6) of the selected day in the week shown.
        /// </summary>
        public byte CurrentDayIndex
        {
            get { return selectedDayIndex; }
        }

        /// <summary>
        /// Set when the database changed behind the schedule: a visible schedule reloads at once,
        /// a hidden one when it is next shown (ControlAboutToBeShown).
        /// </summary>
        public bool NeedsUpdateFromDB
        {
            get { return needsUpdateFromDB; }
            set
            {
                if (this.Visible && value)
                {
                    needsUpdateFromDB = false;
                    ReloadWeeksSynchronous();
                    return;
                }
                needsUpdateFromDB = value;
            }
        }

        #endregion Accessors

        /// <summary>
        /// Goes back one view: from a day segment to its day, from a day to its week.
        /// </summary>
        private void StepBackDisplayMode()
        {
            OnToggleDayModeClick(this, EventArgs.Empty);
        }

        public bool CustomAction2MenuStripItemVisible
        {
            get { return customAction2MenuStripItemVisible; }
            set { customAction2MenuStripItemVisible = value; }
        }

        public string CustomAction2MenuStripItemText
        {
            get { return customAction2MenuStripItemText; }
            set { customAction2MenuStripItemText = value; }
        }

        public Image CustomAction2MenuStripItemImage
        {
            get { return customAction2MenuStripItemImage; }
            set { customAction2MenuStripItemImage = value; }
        }

        public string CustomClientName
        {
            get { return customClientName; }
            set { customClientName = value; }
        }

        /// <summary>
        /// Space in pixels left around the schedule grid.
        /// </summary>
        public byte GridMargin
        {
            get { return margin; }
            set { margin = value; }
        }

        /// <summary>
        /// Number of days shown in the week (6 hides Sunday).
        /// </summary>
        public void SetWeekDisplayLength(byte days)
        {
            dayCount = days;
            CalculateDimensions();
            Invalidate();
        }

        /// <summary>
        /// Writes into the options what the control holds but has not stored yet: the location shown.
        /// </summary>
        public void StoreUnsavedOptions()
        {
            if (options != null)
            {
                options.LastSelectedLocation = callbackLocationId;
            }
        }

        /// <summary>
        /// Occurs before an appointment is saved: the handler returns false when it overlaps
        /// another doctor's appointment.
        /// </summary>
        public event AppointmentCreationHandler CheckMultiDoctorsAppointmentOverlapping
        {
            add { creationHandler += value; }
            remove { creationHandler -= value; }
        }

        /// <summary>
        /// Occurs when appointments are to be exported to a save file.
        /// </summary>
        public event AppointmentsHandler ExportAppointmentsToDOSaveFile
        {
            add { appointmentsHandler += value; }
            remove { appointmentsHandler -= value; }
        }

        /// <summary>
        /// Occurs when one bill is to be created for the prestations of several appointments.
        /// </summary>
        public event BillCreationHandler CreateGroupedBill
        {
            add { billCreationHandler += value; }
            remove { billCreationHandler -= value; }
        }

        /// <summary>
        /// Occurs when the open bills are to be closed.
        /// </summary>
        public event EventHandler CloseAllBills
        {
            add { refreshHandler += value; }
            remove { refreshHandler -= value; }
        }

        /// <summary>
        /// Occurs when an appointment e-mail is to be sent.
        /// </summary>
        public event SendEmailHandler SendEmail
        {
            add { emailHandler += value; }
            remove { emailHandler -= value; }
        }
    }
}
