/*
 * A Windows Forms dialog that shows the settings for syncing contacts and appointments between the
 * database organizer and Outlook, in both directions. The constructor needs an
 * OutlookSyncDataProvider and stops with an exception without one. After building the controls and
 * hooking the closing handler, it calls InitDialog, which copies the presets in the current
 * OutlookSyncOptions onto the date combo boxes and onto the Yes, No and Some radio buttons for
 * each direction. Assigning Options swaps in a new options object and runs InitDialog again, so
 * the controls always show the options last set. The many list and dictionary fields hold Outlook
 * items and database items for the sync itself.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Imaging;
using Office = Microsoft.Office.Core;
using Outlook = Microsoft.Office.Interop.Outlook;
using Excel = Microsoft.Office.Interop.Excel;
using Brividor.VelriTra;
using Brividor.DoctorsOffice;
using Brividor.WeeklyScheduleControl;

namespace Brividor.VelriTra.Office
{
    public partial class OutlookSyncForm : Form
    {

        /// <summary>
        /// Both Outlook references start null. One is typed by the _Application interface and the
        /// other by the Application coclass interface.
        /// </summary>
        private Outlook._Application _outlookApp = null;
        private Outlook.Application outlookApplication = null;
        private bool _toDateHandlerEnabled = true;
        private bool _fromDateHandlerEnabled = true;
        private DateTime _customToDate;
        private DateTime _customFromDate;
        // The database-to-Outlook combos keep their own custom dates.
        private DateTime _customOutlookToDate;
        private DateTime _customOutlookFromDate;

        /// <summary>
        /// A working copy of the sync choices, kept apart from the presets stored in _options.
        /// </summary>
        private DateTime _syncFromDate;
        private DateTime _syncToDate;
        private TriState _contactsToSync;
        private TriState _howCreate;
        private TriState _howModify;
        private TriState _howDelete;
        private bool _dbToOutlook;
        private bool syncDateRange = true;
        private TriState renameInvalidNames = TriState.Some;

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.RadioButton rbOuSyncNoneContacts;
        private System.Windows.Forms.RadioButton rbOuSyncSomeContacts;
        private System.Windows.Forms.RadioButton rbOuSyncAllContacts;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.RadioButton rbOuHowCreateNo;
        private System.Windows.Forms.RadioButton rbOuHowCreateSome;
        private System.Windows.Forms.RadioButton rbOuHowCreateYes;
        private System.Windows.Forms.RadioButton rbOuHowDeleteNo;
        private System.Windows.Forms.RadioButton rbOuHowDeleteSome;
        private System.Windows.Forms.RadioButton rbOuHowDeleteYes;
        private System.Windows.Forms.RadioButton rbOuHowModifyNo;
        private System.Windows.Forms.RadioButton rbOuHowModifySome;
        private System.Windows.Forms.RadioButton rbOuHowModifyYes;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.ComboBox cbOuToDate;
        private System.Windows.Forms.ComboBox cbOuFromDate;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.ComboBox cbOuDateTo;
        private System.Windows.Forms.ComboBox cbOuDateFrom;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.RadioButton rbOuSyncContactsNo;
        private System.Windows.Forms.RadioButton rbOuSyncContactsYes;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.RadioButton rbOuSyncContactsSome;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.PictureBox pictureBox10;
        private System.Windows.Forms.PictureBox pictureBox11;
        private System.Windows.Forms.RadioButton rbOuHowModifyYesDb;
        private System.Windows.Forms.RadioButton rbOuHowModifySomeDb;
        private System.Windows.Forms.RadioButton rbOuHowModifyNoDb;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.PictureBox pictureBox12;
        private System.Windows.Forms.PictureBox pictureBox13;
        private System.Windows.Forms.RadioButton rbOuHowDeleteNoDb;
        private System.Windows.Forms.RadioButton rbOuHowDeleteYesDb;
        private System.Windows.Forms.RadioButton rbOuHowDeleteSomeDb;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.PictureBox pictureBox14;
        private System.Windows.Forms.PictureBox pictureBox15;
        private System.Windows.Forms.RadioButton rbOuHowCreateYesDb;
        private System.Windows.Forms.RadioButton rbOuHowCreateNoDb;
        private System.Windows.Forms.RadioButton rbOuHowCreateSomeDb;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;

        /// <summary>
        /// Starts as a default options object, so InitDialog can read presets from it while the
        /// constructor runs, before any caller assigns Options.
        /// </summary>
        private OutlookSyncOptions _options = new OutlookSyncOptions();

        /// <summary>
        /// These four lists start null, not empty, so code reading them has to tell "not loaded
        /// yet" apart from "loaded but no items".
        /// </summary>
        private List<Outlook._AppointmentItem> _outlookAppointments = null;
        private List<Outlook._ContactItem> _outlookContacts = null;

        private List<GenericAppointment> _dbOrganizerAppointments = null;
        private List<GenericContact> _dbOrganizerContacts = null;

        /// <summary>
        /// The max seed holds the earlier date and the min seed the later one, so any real date
        /// lies between the two.
        /// </summary>
        private DateTime DefaultDBMaxValueToSync = new DateTime(1900, 1, 1);
        private DateTime DefaultDBMinValueToSync = new DateTime(2078, 1, 1);
        /// <summary>
        /// The spans in order are 1, 4, 7, 14, 30, 61, 183 and 365 days.
        /// </summary>
        private TimeSpan HelperTimespan1Day = new TimeSpan(24, 00, 00);
        private TimeSpan MinTimeSpan = new TimeSpan(4, 00, 00, 00);
        private TimeSpan OneWeekTimeSpan = new TimeSpan(7, 00, 00, 00);
        private TimeSpan TwoWeeksTimeSpan = new TimeSpan(14, 00, 00, 00);
        private TimeSpan OneMonthTimeSpan = new TimeSpan(30, 00, 00, 00);
        private TimeSpan OneHalfMonthTimeSpan = new TimeSpan(61, 00, 00, 00);
        private TimeSpan HalfYearTimeSpan = new TimeSpan(183, 00, 00, 00);
        private TimeSpan YearTimeSpan = new TimeSpan(365, 00, 00, 00);
        /// <summary>
        /// Both take the local time at the moment the form instance is created, not when a sync
        /// runs.
        /// </summary>
        private DateTime dbOrgMaxValueToSyncModified = DateTime.Now;
        private DateTime dbOrgMinValueToSyncModified = DateTime.Now;

        /// <summary>
        /// Keyed by int and created empty, so callers can add entries without a null check. Calling
        /// Dictionary.Add with a key already present throws.
        /// </summary>
        private Dictionary<int, Outlook._ContactItem> _refToOutlookContacts = new Dictionary<int, Outlook._ContactItem>();
        private Dictionary<int, Outlook._AppointmentItem> _refToOutlookAppointments = new Dictionary<int, Outlook._AppointmentItem>();

        /// <summary>
        /// Start empty and are filled by the sync logic, not by the settings shown here.
        /// </summary>
        private List<int> _contactsOlToDelete = new List<int>();
        private List<int> _appsOlToDelete = new List<int>();
        private List<Outlook._ContactItem> _newContactsForOl = new List<Outlook._ContactItem>();
        private List<Outlook._AppointmentItem> _newApptsForOl = new List<Outlook._AppointmentItem>();

        #region != Dialog-Logik ==============================================================

        private bool _stopAtExit = true;
        /// <summary>
        /// Set by the constructor and never null once construction succeeds.
        /// </summary>
        private OutlookSyncDataProvider _dbConnectionToUse = null;
        private TriState _syncFollowUps = TriState.Some;

        private bool _firstDialogExecute = true;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Requires a non-null data provider. Controls are created before the options are applied
        /// to them.
        /// </summary>
        public OutlookSyncForm(OutlookSyncDataProvider dataProvider)
        {
            _dbConnectionToUse = dataProvider;
            // The field is assigned before the check, but the throw aborts construction, so no
            // usable form ever holds a null provider.
            if (dataProvider == null) { throw new Exception("No date provider available!"); }

            // InitDialog sets properties on the controls, so it has to run after
            // InitializeComponent has created them. Reversing the order would fail on null control
            // fields.
            InitializeComponent();
            this.FormClosing += new FormClosingEventHandler(HandleSettingsFormClosing);
            InitDialog();
        }


        #region =1= Initialisieren =-=-=-=-=--=- =1=  

        /// <summary>
        /// Each control is driven only by its preset. The first half handles the
        /// database-to-Outlook direction and the second half (cbOuDateFrom onward, the controls
        /// ending in Db) handles Outlook-to-database.
        /// </summary>
        private void InitDialog()
        {
            // The preset enum value is used directly as the combo index, so the enum order must
            // match the item order. For example, a preset with value 2 selects the third item, and
            // a value at or beyond the item count makes SelectedIndex throw
            // ArgumentOutOfRangeException.
            cbOuFromDate.SelectedIndex = (int)_options.doOuFromDatePreset;
            cbOuToDate.SelectedIndex = (int)_options.doOuToDatePreset;

            // A TriState value other than Yes, No or Some matches no case, and the radio buttons
            // keep whatever state they already had.
            switch (_options.doOuPatientsToSync)
            {
                case TriState.Yes: { rbOuSyncAllContacts.Checked = true; break; }
                case TriState.No: { rbOuSyncNoneContacts.Checked = true; break; }
                case TriState.Some: { rbOuSyncSomeContacts.Checked = true; break; }
            }
            switch (_options.doOuHowCreate)
            {
                case TriState.Yes: { rbOuHowCreateYes.Checked = true; break; }
                case TriState.No: { rbOuHowCreateNo.Checked = true; break; }
                case TriState.Some: { rbOuHowCreateSome.Checked = true; break; }
            }
            switch (_options.doOuHowModify)
            {
                case TriState.Yes: { rbOuHowModifyYes.Checked = true; break; }
                case TriState.No: { rbOuHowModifyNo.Checked = true; break; }
                case TriState.Some: { rbOuHowModifySome.Checked = true; break; }
            }
            switch (_options.doOuHowDelete)
            {
                case TriState.Yes: { rbOuHowDeleteYes.Checked = true; break; }
                case TriState.No: { rbOuHowDeleteNo.Checked = true; break; }
                case TriState.Some: { rbOuHowDeleteSome.Checked = true; break; }
            }

            // Same mapping for the Outlook-to-database side, using its own preset fields and combo
            // boxes.
            cbOuDateFrom.SelectedIndex = (int)_options.ouDoFromDatePreset;
            cbOuDateTo.SelectedIndex = (int)_options.ouDoToDatePreset;

            switch (_options.ouDoPatientsToSync)
            {
                case TriState.Yes: { rbOuSyncContactsYes.Checked = true; break; }
                case TriState.No: { rbOuSyncContactsNo.Checked = true; break; }
                case TriState.Some: { rbOuSyncContactsSome.Checked = true; break; }
            }
            switch (_options.ouDoHowCreate)
            {
                case TriState.Yes: { rbOuHowCreateYesDb.Checked = true; break; }
                case TriState.No: { rbOuHowCreateNoDb.Checked = true; break; }
                case TriState.Some: { rbOuHowCreateSomeDb.Checked = true; break; }
            }
            switch (_options.ouDoHowModify)
            {
                case TriState.Yes: { rbOuHowModifyYesDb.Checked = true; break; }
                case TriState.No: { rbOuHowModifyNoDb.Checked = true; break; }
                case TriState.Some: { rbOuHowModifySomeDb.Checked = true; break; }
            }
            switch (_options.ouDoHowDelete)
            {
                case TriState.Yes: { rbOuHowDeleteYesDb.Checked = true; break; }
                case TriState.No: { rbOuHowDeleteNoDb.Checked = true; break; }
                case TriState.Some: { rbOuHowDeleteSomeDb.Checked = true; break; }
            }
        }

        /// <summary>
        /// Gets or sets the options.
        /// </summary>
        /// <value>The options.</value>
        #endregion
        public OutlookSyncOptions Options
        {
            get { return _options; }
            // Re-applying the options means the controls show the new values at once, whether the
            // form is visible or not.
            set
            {
                _options = value;
                // A null assignment is replaced with defaults, so the getter never returns null.
                if (_options == null)
                    _options = new OutlookSyncOptions();
                // Any edits made on the controls since the last InitDialog are overwritten by the
                // new options.
                InitDialog();
            }
        }
        #endregion
    }
}
