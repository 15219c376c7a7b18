/*
 * Builds the Outlook sync settings form and loads its saved options into the controls. The
 * constructor receives the main form and an error reporter, reads OutlookSyncOptions from the main
 * form's configuration, and registers SaveOptions to run when the form closes. It then restores
 * two parallel groups of controls, prefixed doOu and ouDo. For each group it sets the from and to
 * preset combos and checks the radio button matching the saved TriState for patients, create,
 * modify and delete. The Outlook application, item lists, id maps and pending lists declared here
 * are not touched by the constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;
using Brividor.ClientClassLibrary;
using Brividor.AppointmentClassLibrary;
using Brividor.DoctorsOffice;
using Brividor.WeeklyScheduleControl;



namespace OutlookSync
{
    public partial class OutlookSyncForm : Form
    {
        /// <summary>
        /// Assigned in the constructor from dataContext.Configuration; every combo and radio button
        /// set there takes its starting state from this object.
        /// </summary>
        private OutlookSyncOptions syncOptions;
        private _Application outlookApp;
        private List<_AppointmentItem> appointmentItems;
        private List<_ContactItem> contactItems;
        private List<Appointment> appointments;
        private List<Patient> patients;
        private ErrorReporter syncHost;
        private MainForm dataContext;
        private DateTime windowStartDate;
        private DateTime windowEndDate;
        private TriState contactLinkSetting;
        private TriState doOuCreateSync;
        private TriState doOuModifySync;
        private TriState doOuDeleteSync;
        /// <summary>
        /// Starts true; the constructor never changes it.
        /// </summary>
        private bool changeGuard = true;
        private IContainer components;
        private PictureBox headerLogo;
        private Panel headerPanel;
        private Label headerLabel;
        private Button closeButton;
        private GroupBox doOuGroup;
        private Label doOuGroupLabel;
        private Button doOuHelpButton;
        private RadioButton doOuPatientsNoRadio;
        private RadioButton doOuPatientsSomeRadio;
        private RadioButton doOuPatientsYesRadio;
        private Label doOuFromLabel;
        private Label doOuToLabel;
        private Label doOuPresetLabel;
        private Label doOuPatientsLabel;
        private Panel ouDoPanel;
        private Label ouDoLabel;
        private Panel ouDoContentPanel;
        private RadioButton doOuCreateNoRadio;
        private RadioButton doOuCreateSomeRadio;
        private RadioButton doOuCreateYesRadio;
        private RadioButton doOuDeleteNoRadio;
        private RadioButton doOuDeleteSomeRadio;
        private RadioButton doOuDeleteYesRadio;
        private RadioButton doOuModifyNoRadio;
        private RadioButton doOuModifySomeRadio;
        private RadioButton doOuModifyYesRadio;
        private GroupBox doOuCreateGroup;
        private GroupBox doOuModifyGroup;
        private GroupBox doOuDeleteGroup;
        private PictureBox doOuInfoIcon1;
        private PictureBox doOuInfoIcon2;
        private PictureBox doOuInfoIcon3;
        private PictureBox doOuInfoIcon4;
        private PictureBox doOuInfoIcon5;
        private PictureBox doOuInfoIcon6;
        private PictureBox doOuInfoIcon7;
        private Label doOuWarnLabel;
        private Label doOuHintLabel;
        private Button doOuApplyButton;
        private ComboBox doOuToCombo;
        private ComboBox doOuFromCombo;
        private ErrorProvider validationErrors;
        private GroupBox ouDoGroup;
        private Label ouDoTitleLabel;
        private Button ouDoHelpButton;
        private PictureBox ouDoIcon;
        private Label ouDoFromLabel;
        private Label ouDoToLabel;
        private Label ouDoPresetLabel;
        private Panel ouDoSettingsPanel;
        private ComboBox ouDoToCombo;
        private ComboBox ouDoFromCombo;
        private Label ouDoPatientsLabel;
        private RadioButton ouDoPatientsNoRadio;
        private RadioButton ouDoPatientsYesRadio;
        private Label ouDoCreateTitleLabel;
        private RadioButton ouDoPatientsSomeRadio;
        private Label ouDoModifyLabel;
        private Label ouDoDeleteLabel;
        private Button ouDoResetButton;
        private Panel ouDoRulesPanel;
        private GroupBox ouDoCreateRuleGroup;
        private PictureBox ouDoCreateIcon;
        private PictureBox ouDoModifyIcon;
        private RadioButton ouDoModifyYesRadio;
        private RadioButton ouDoModifySomeRadio;
        private RadioButton ouDoModifyNoRadio;
        private GroupBox ouDoDeleteGroup;
        private PictureBox ouDoDeleteIcon;
        private PictureBox ouDoDeleteWarnIcon;
        private RadioButton ouDoDeleteNoRadio;
        private RadioButton ouDoDeleteYesRadio;
        private RadioButton ouDoDeleteSomeRadio;
        private GroupBox ouDoCreateRulesGroup;
        private PictureBox ouDoCreateRulesIcon1;
        private PictureBox ouDoCreateRulesIcon2;
        private RadioButton ouDoCreateYesRadio;
        private RadioButton ouDoCreateNoRadio;
        private RadioButton ouDoCreateSomeRadio;
        private Label ouDoCreateHintLabel;
        private RadioButton doOuEnabledRadio;
        private RadioButton ouDoEnabledRadio;
        private Button ouDoCloseButton;

        private DateTime minDate = new DateTime( 1900, 1, 1 );
        private DateTime maxDate = new DateTime( 2078, 1, 1 );
        /// <summary>
        /// Built from 24 hours, which equals one whole day.
        /// </summary>
        private TimeSpan oneDay = new TimeSpan( 24, 0, 0 );
        private TimeSpan fourDays = new TimeSpan( 4, 0, 0, 0 );
        private TimeSpan oneWeek = new TimeSpan( 7, 0, 0, 0 );
        private TimeSpan twoWeeks = new TimeSpan( 14, 0, 0, 0 );
        /// <summary>
        /// These spans are fixed day counts, not calendar units: a month is always 30 days, two
        /// months 61, half a year 183 and a year 365. Adding oneYear to a date whose following year
        /// includes 29 February therefore ends one calendar day short of the same date a year
        /// later.
        /// </summary>
        private TimeSpan oneMonth = new TimeSpan( 30, 0, 0, 0 );
        private TimeSpan twoMonths = new TimeSpan( 61, 0, 0, 0 );
        private TimeSpan halfYear = new TimeSpan( 183, 0, 0, 0 );
        private TimeSpan oneYear = new TimeSpan( 365, 0, 0, 0 );
        /// <summary>
        /// The custom from and to dates; until one is picked, each holds local time from when the
        /// form object is created, not when it is shown or when a sync runs.
        /// </summary>
        private DateTime doOuCustomDate = DateTime.Now;
        /// <summary>
        /// Captured when the form object is constructed, at the same moment as the custom dates
        /// above.
        /// </summary>
        private DateTime loadedAt = DateTime.Now;
        // The Outlook-to-database combos keep their own custom dates.
        private DateTime ouDoCustomDate = DateTime.Now;
        /// <summary>
        /// Paired with ouDoCustomDate, so the Outlook-to-database range has separate from and to
        /// custom values.
        /// </summary>
        private DateTime ouDoCustomToDate = DateTime.Now;
        /// <summary>
        /// Keyed by int; a Dictionary rejects a second Add with the same key, so each id can map to
        /// only one contact.
        /// </summary>
        private Dictionary<int, _ContactItem> contactsById = new Dictionary<int, _ContactItem>();
        private Dictionary<int, _AppointmentItem> appointmentsById = new Dictionary<int, _AppointmentItem>();
        private List<int> contactIds = new List<int>();
        private List<int> appointmentIds = new List<int>();
        /// <summary>
        /// These lists start empty rather than null, so code can add to them without creating them
        /// first.
        /// </summary>
        private List<_ContactItem> pendingContacts = new List<_ContactItem>();
        private List<_AppointmentItem> pendingAppointments = new List<_AppointmentItem>();
        /// <summary>
        /// Both flags start true and are not changed by the constructor.
        /// </summary>
        private bool isFirstLoad = true;
        private bool doOuFromGuard = true;

#region Constructor

        /// <summary>
        /// Requires a non-null dataContext, because its Configuration is dereferenced before any
        /// control is set.
        /// </summary>
        public OutlookSyncForm( MainForm dataContext, ErrorReporter syncHost )
        {
            // Must run first. The combo and radio fields stay null until the designer code creates
            // them, so every assignment below depends on it.
            InitializeComponent();

            this.dataContext = dataContext;
            this.syncHost = syncHost;
            this.syncOptions = dataContext.Configuration.OutlookSyncOptions;

            // Hooked before any control is changed, so SaveOptions runs on every close of this
            // form.
            this.FormClosing += new FormClosingEventHandler( SaveOptions );

            // The preset's numeric value is used directly as the combo item position. Preset 2
            // selects the third item. A value at or beyond the item count makes the SelectedIndex
            // setter throw ArgumentOutOfRangeException.
            doOuFromCombo.SelectedIndex = (int)syncOptions.doOuFromDatePreset;
            doOuToCombo.SelectedIndex = (int)syncOptions.doOuToDatePreset;

            // Only Yes, No and Some are handled. Any other value checks nothing, and the radios
            // keep their designer state.
            switch ( syncOptions.doOuPatientsToSync )
            {
                case TriState.Yes:

                    // With AutoCheck on, checking one radio button clears the others sharing its
                    // parent container, so only the chosen option stays set.
                    doOuPatientsYesRadio.Checked = true;

                    break;
                case TriState.No:

                    doOuPatientsNoRadio.Checked = true;

                    break;
                case TriState.Some:

                    doOuPatientsSomeRadio.Checked = true;

                    break;
            }

            // Same mapping as the patients choice, applied to the create radios.
            switch ( syncOptions.doOuHowCreate )
            {
                case TriState.Yes:

                    doOuCreateYesRadio.Checked = true;

                    break;
                case TriState.No:

                    doOuCreateNoRadio.Checked = true;

                    break;
                case TriState.Some:

                    doOuCreateSomeRadio.Checked = true;

                    break;
            }

            // Same mapping again for the modify radios.
            switch ( syncOptions.doOuHowModify )
            {
                case TriState.Yes:

                    doOuModifyYesRadio.Checked = true;

                    break;
                case TriState.No:

                    doOuModifyNoRadio.Checked = true;

                    break;
                case TriState.Some:

                    doOuModifySomeRadio.Checked = true;

                    break;
            }

            // Same mapping for the delete radios, which finishes the doOu group.
            switch ( syncOptions.doOuHowDelete )
            {
                case TriState.Yes:

                    doOuDeleteYesRadio.Checked = true;

                    break;
                case TriState.No:

                    doOuDeleteNoRadio.Checked = true;

                    break;
                case TriState.Some:

                    doOuDeleteSomeRadio.Checked = true;

                    break;
            }


            // The ouDo group repeats the doOu restore exactly, using its own preset fields and
            // controls. A change to how one group is loaded must be made in both places.
            ouDoFromCombo.SelectedIndex = (int)syncOptions.ouDoFromDatePreset;
            ouDoToCombo.SelectedIndex = (int)syncOptions.ouDoToDatePreset;

            // Patients choice for the ouDo group. Values outside Yes, No and Some leave its radios
            // as the designer set them.
            switch ( syncOptions.ouDoPatientsToSync )
            {
                case TriState.Yes:

                    ouDoPatientsYesRadio.Checked = true;

                    break;
                case TriState.No:

                    ouDoPatientsNoRadio.Checked = true;

                    break;
                case TriState.Some:

                    ouDoPatientsSomeRadio.Checked = true;

                    break;
            }

            // Create choice for the ouDo group.
            switch ( syncOptions.ouDoHowCreate )
            {
                case TriState.Yes:

                    ouDoCreateYesRadio.Checked = true;

                    break;
                case TriState.No:

                    ouDoCreateNoRadio.Checked = true;

                    break;
                case TriState.Some:

                    ouDoCreateSomeRadio.Checked = true;

                    break;
            }

            // Modify choice for the ouDo group.
            switch ( syncOptions.ouDoHowModify )
            {
                case TriState.Yes:

                    ouDoModifyYesRadio.Checked = true;

                    break;
                case TriState.No:

                    ouDoModifyNoRadio.Checked = true;

                    break;
                case TriState.Some:

                    ouDoModifySomeRadio.Checked = true;

                    break;
            }

            // Delete choice for the ouDo group, the last setting the constructor restores.
            switch ( syncOptions.ouDoHowDelete )
            {
                case TriState.Yes:

                    ouDoDeleteYesRadio.Checked = true;

                    break;
                case TriState.No:

                    ouDoDeleteNoRadio.Checked = true;

                    break;
                case TriState.Some:

                    ouDoDeleteSomeRadio.Checked = true;

                    break;
            }
        }


#endregion

    }
}
