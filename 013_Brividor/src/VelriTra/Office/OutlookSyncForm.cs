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
        /// This starts null. A form instance created here holds no Outlook application until one is
        /// assigned.
        /// </summary>
        private Outlook._Application _outlookApp = null;
        private Outlook.Application outlookApplication = null;
        private OutlookSyncOptions c94ae5cf0fb9dcb81bbd44b793f934f9a { get { return _options; } }
        private bool c503ed161617959b61f887f371b2ccee8 = true;
        private bool c381d2c704ad40c440016fa971aea3735 = true;
        private DateTime ce7a737fb7dba99f8f34c75d8da0abd46;
        private DateTime cb8ad2a207b3a1b6e1862f25d928b6c3f;
        private Outlook.Application c88a32a31fa18aaf208307a6e3ef62463 { get { return outlookApplication; } }
        private OutlookSyncDataProvider cc1626ddfb23d5ead96a51760e973a816 { get { return _dbConnectionToUse; } }
        private List<GenericContact> ce1c06163fcc547a74690fa20cda74133 { get { return _dbOrganizerContacts; } }
        private List<GenericAppointment> cb6a09748d9b85c05f1a81d73981d582c { get { return _dbOrganizerAppointments; } }
        private Dictionary<int, Outlook._ContactItem> cfa70a9cc4ffc90b392d07d091ff05108 = new Dictionary<int, Outlook._ContactItem>();
        private Dictionary<int, Outlook._AppointmentItem> c634ca04ad766fcc514c0000fdddbb504 = new Dictionary<int, Outlook._AppointmentItem>();
        private List<int> c1d6fd93f07c64ee54879c40dfde21f34 = new List<int>();
        private List<int> cd12f0951f5d6e6fb2b05d196e71f3f92 = new List<int>();
        private List<Outlook._ContactItem> cf18bc430777894b923d139603560ba36 = new List<Outlook._ContactItem>();
        private List<Outlook._AppointmentItem> ccd082b2aca567b466b9bc7cbb084f510 = new List<Outlook._AppointmentItem>();
        private System.ComponentModel.IContainer c4994da1460caaa755f7b9044d19f3231 { get { return components; } }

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
        private System.Windows.Forms.ComboBox cc1bc46c39f267f6c3c6a91a476c7c26d { get { return this.cbOuFromDate; } }
        private System.Windows.Forms.ComboBox ca805d7fc2c42f16e3e776f91c43e5ec5 { get { return this.cbOuToDate; } }
        private System.Windows.Forms.ComboBox cf0a6ee9148f45f51b06466746483e24e { get { return this.cbOuDateTo; } }
        private System.Windows.Forms.ComboBox cd7b4c76027a5c626b1232d44c4bb4e43 { get { return this.cbOuDateFrom; } }
        private System.Windows.Forms.RadioButton c508e50a8edd61d655de9b56d2eedfc50 { get { return this.rbOuSyncAllContacts; } }
        private System.Windows.Forms.RadioButton c76249af90f10ed6eb219bfcfd78c3c06 { get { return this.rbOuSyncSomeContacts; } }
        private System.Windows.Forms.RadioButton c2ce27b7c13b90ddae98e4ac0a0bff973 { get { return this.rbOuSyncNoneContacts; } }
        private System.Windows.Forms.RadioButton c31ea4062e11c9fbb849dbef9b676fe0f { get { return this.rbOuHowCreateYes; } }
        private System.Windows.Forms.RadioButton c1a4993eeffce5c47c649003a3ced54a4 { get { return this.rbOuHowCreateSome; } }
        private System.Windows.Forms.RadioButton c561ed957645f37decfb5c1eb8959239e { get { return this.rbOuHowCreateNo; } }
        private System.Windows.Forms.RadioButton cab2c562e1461d91e0af4a3e2cc3815cc { get { return this.rbOuHowModifyYes; } }
        private System.Windows.Forms.RadioButton cb53d45af317f9cce10a9854c38168c6b { get { return this.rbOuHowModifySome; } }
        private System.Windows.Forms.RadioButton c355304fdae4d35b8f23d9d15cc777473 { get { return this.rbOuHowModifyNo; } }
        private System.Windows.Forms.RadioButton c1d6462c8d6ff3cb1b66608b9c2b2789e { get { return this.rbOuHowDeleteYes; } }
        private System.Windows.Forms.RadioButton ce11bd47902b9187809d8910c49cca1c3 { get { return this.rbOuHowDeleteSome; } }
        private System.Windows.Forms.RadioButton c0ba9c8da17000c95cdaee4bd27e0726e { get { return this.rbOuHowDeleteNo; } }
        private System.Windows.Forms.RadioButton cd6d5dbc88a49876a3fef505463728f8f { get { return this.rbOuSyncContactsYes; } }
        private System.Windows.Forms.RadioButton c02752f40adefdbbef60ad98d58ff16ee { get { return this.rbOuSyncContactsSome; } }
        private System.Windows.Forms.RadioButton c4987bb0fb495b6e9c068ad4442d6f328 { get { return this.rbOuSyncContactsNo; } }
        private System.Windows.Forms.RadioButton cd4f66be18ab2c8f62ef95b83ef508c71 { get { return this.rbOuHowCreateYesDb; } }
        private System.Windows.Forms.RadioButton cfd3eb1836cd8d1c219b94339e772e46f { get { return this.rbOuHowCreateSomeDb; } }
        private System.Windows.Forms.RadioButton c95ae0c1b77a3617557f3da6d7342e066 { get { return this.rbOuHowCreateNoDb; } }
        private System.Windows.Forms.RadioButton c5e9e1fd2ff18baa617d1ba55bd47da6b { get { return this.rbOuHowModifyYesDb; } }
        private System.Windows.Forms.RadioButton c4dcf3d1c71c3feda1c16bc0f5a966bc0 { get { return this.rbOuHowModifySomeDb; } }
        private System.Windows.Forms.RadioButton c5b8cfb8d844a6fb5d4351b787ea6f69a { get { return this.rbOuHowModifyNoDb; } }
        private System.Windows.Forms.RadioButton c7dede24825cae285c50be6f9dcaf04ce { get { return this.rbOuHowDeleteYesDb; } }
        private System.Windows.Forms.RadioButton cb6d3017ff74876ba70b6b3a19fe07a1a { get { return this.rbOuHowDeleteSomeDb; } }
        private System.Windows.Forms.RadioButton c996606abb8ddd6f920067550f6cb7f11 { get { return this.rbOuHowDeleteNoDb; } }
        private System.Windows.Forms.RadioButton c1a3341e54e7085e6a184a253c1990bea { get { return this.radioButton2; } }
        private System.Windows.Forms.RadioButton c07e5acf86644f18fe5ba90b53da4f12d { get { return this.radioButton1; } }
        private System.Windows.Forms.GroupBox c27cb5734d12ab1bf16c9241f74400532 { get { return this.groupBox5; } }
        private System.Windows.Forms.GroupBox c0aec3dfeadfe9e2fea90dfeb7d69e90f { get { return this.groupBox1; } }
        private System.Windows.Forms.Button c3f3babe02c079c4d354555160c43a542 { get { return this.button2; } }
        private System.Windows.Forms.Label ce120d53a84d25723ac2f24ee557e0c1d { get { return this.label2; } }
        private System.Windows.Forms.Panel ca38da278c899bfed3574e650fbd7c0f3 { get { return this.panel3; } }
        private System.Windows.Forms.Button c3c4152dd71a7dfae90f5f2e1d6cc7646 { get { return this.button4; } }
        private System.Windows.Forms.Label ce89cf0423f4d8d49194f50aebd375d03 { get { return this.label10; } }
        private System.Windows.Forms.Panel c85f26fe78fee8695e050886db06d3a4a { get { return this.panel5; } }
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
        /// This starts with a default options object so that InitDialog can read presets before any
        /// caller assigns Options.
        /// </summary>
        private OutlookSyncOptions _options = new OutlookSyncOptions();

        /// <summary>
        /// These stay null until filled, so code reading them must allow for null as well as for an
        /// empty list.
        /// </summary>
        private List<Outlook._AppointmentItem> _outlookAppointments = null;
        private List<Outlook._ContactItem> _outlookContacts = null;

        private List<GenericAppointment> _dbOrganizerAppointments = null;
        private List<GenericContact> _dbOrganizerContacts = null;

        private DateTime DefaultDBMaxValueToSync = new DateTime(1900, 1, 1);
        private DateTime DefaultDBMinValueToSync = new DateTime(2078, 1, 1);
        /// <summary>
        /// TimeSpan(24, 0, 0) is hours, minutes, seconds: exactly 1 day, or 86,400 seconds.
        /// </summary>
        private TimeSpan HelperTimespan1Day = new TimeSpan(24, 00, 00);
        /// <summary>
        /// The four-argument TimeSpan constructor takes days first, so this is 4 days. The spans
        /// below are 7, 14, 30, 61, 183 and 365 days as written.
        /// </summary>
        private TimeSpan MinTimeSpan = new TimeSpan(4, 00, 00, 00);
        private TimeSpan OneWeekTimeSpan = new TimeSpan(7, 00, 00, 00);
        private TimeSpan TwoWeeksTimeSpan = new TimeSpan(14, 00, 00, 00);
        private TimeSpan OneMonthTimeSpan = new TimeSpan(30, 00, 00, 00);
        private TimeSpan OneHalfMonthTimeSpan = new TimeSpan(61, 00, 00, 00);
        private TimeSpan HalfYearTimeSpan = new TimeSpan(183, 00, 00, 00);
        private TimeSpan YearTimeSpan = new TimeSpan(365, 00, 00, 00);
        /// <summary>
        /// This is captured once, when the form instance is constructed, not when a sync runs. A
        /// form kept open holds that moment.
        /// </summary>
        private DateTime dbOrgMaxValueToSyncModified = DateTime.Now;
        private DateTime dbOrgMinValueToSyncModified = DateTime.Now;

        /// <summary>
        /// Outlook items are reached through an int key, so each key has to identify a single
        /// database entry. Adding a duplicate key with Add throws ArgumentException.
        /// </summary>
        private Dictionary<int, Outlook._ContactItem> _refToOutlookContacts = new Dictionary<int, Outlook._ContactItem>();
        private Dictionary<int, Outlook._AppointmentItem> _refToOutlookAppointments = new Dictionary<int, Outlook._AppointmentItem>();

        /// <summary>
        /// These are int keys of Outlook contacts, collected here; the Outlook item itself is not
        /// held in this list.
        /// </summary>
        private List<int> _contactsOlToDelete = new List<int>();
        private List<int> _appsOlToDelete = new List<int>();
        /// <summary>
        /// Contact items created for Outlook are kept in this list, separate from the existing
        /// items referenced above.
        /// </summary>
        private List<Outlook._ContactItem> _newContactsForOl = new List<Outlook._ContactItem>();
        private List<Outlook._AppointmentItem> _newApptsForOl = new List<Outlook._AppointmentItem>();

        #region != Dialog-Logik ==============================================================

        private bool _stopAtExit = true;
        private OutlookSyncDataProvider _dbConnectionToUse = null;
        /// <summary>
        /// Follow-ups default to Some, the middle of the three states.
        /// </summary>
        private TriState _syncFollowUps = TriState.Some;

        /// <summary>
        /// This starts true for a fresh form instance.
        /// </summary>
        private bool _firstDialogExecute = true;

        private System.ComponentModel.IContainer components = null;

        public OutlookSyncForm(OutlookSyncDataProvider dataProvider)
        {
            _dbConnectionToUse = dataProvider;
            // The exception is thrown before InitializeComponent, so no controls or handlers exist
            // for a form built without a data provider.
            if (dataProvider == null) { throw new Exception("No date provider available!"); }

            // InitDialog has to run after InitializeComponent, because it writes to the combo
            // boxes and radio buttons that InitializeComponent creates. Calling it earlier would
            // throw a NullReferenceException.
            InitializeComponent();
            // The closing handler is attached here in code rather than in the designer file, so it
            // is attached exactly once per form instance.
            this.FormClosing += new FormClosingEventHandler(HandleSettingsFormClosing);
            InitDialog();
        }


        #region =1= Initialisieren =-=-=-=-=--=- =1=  

        private void InitDialog()
        {
            // The preset enum is cast directly to a list position, so the enum's member order must
            // match the order of the items in the combo box. A value outside the item count makes
            // SelectedIndex throw ArgumentOutOfRangeException.
            cbOuFromDate.SelectedIndex = (int)_options.doOuFromDatePreset;
            cbOuToDate.SelectedIndex = (int)_options.doOuToDatePreset;

            // Checking one radio button automatically clears its siblings in the same container,
            // so only the button for the matching value needs setting. A value outside Yes/No/Some
            // leaves the buttons as the designer set them.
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

            // The second pair of date combos belongs to the Outlook-to-database direction. It has
            // the same rule: the preset's numeric value is used as the item position.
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
            set
            {
                // A null assignment is replaced with a fresh OutlookSyncOptions, so the getter
                // never returns null and InitDialog never dereferences null.
                _options = value;
                if (_options == null)
                    _options = new OutlookSyncOptions();
                // The controls are refreshed from the new options each time the property is set.
                // Setting Options after the form is shown overwrites whatever the user has
                // selected so far.
                InitDialog();
            }
        }
        #endregion
    }
}
