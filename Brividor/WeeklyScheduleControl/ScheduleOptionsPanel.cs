/*
 * A Windows Forms user control that edits schedule options on tabbed groups of controls. The
 * Options property is where data moves in and out. Setting it stores the ScheduleControlOptions
 * instance and calls WriteSettingsToControls. Getting it calls ReadSettingsFromControls before
 * returning that same instance. Events use custom add/remove accessors that keep subscribers in
 * private delegate fields. Two flags record edits to location groups and custom colours, and the
 * enabling properties reset them and clear the related list when editing is switched off.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Brividor.GenericDatabaseLibrary;
using Brividor.AppointmentClassLibrary;
using Brividor.ClientClassLibrary;
using Brividor.DorriVio;

namespace Brividor.WeeklyScheduleControl
{
    public partial class ScheduleOptionsPanel : UserControl
    {
        /// <summary>
        /// locationGroupsChanged and customColoursChanged are the values behind LocationsModified
        /// and CustomColoursModified, and each is reset to false when its editing area is disabled.
        /// customColoursEnabledFlag starts true and backs CustomColoursEnabled.
        /// </summary>
        private bool locationGroupsChanged = false,
            customColoursChanged = false,
            customColoursEnabledFlag = true;
        /// <summary>
        /// Stays null until Options is first set. After that the getter hands back this same
        /// reference rather than a new object.
        /// </summary>
        private ScheduleControlOptions scheduleOptions;

        /// <summary>
        /// The delegate field names do not match the event names: addHandler holds
        /// PopSmsGatewayOptions subscribers and editHandler holds PopSmsLog subscribers.
        /// </summary>
        private EventHandler addHandler;
        private EventHandler editHandler;
        /// <summary>
        /// checkSmsConnectionHandlers backs CheckSmsConnection and confirmedDeleteHandler backs
        /// DeleteAllScheduledSms.
        /// </summary>
        private EventHandler checkSmsConnectionHandlers;
        private EventHandler confirmedDeleteHandler;
        /// <summary>
        /// birthdayAlertFilterProvider backs GetBirthdaySmsFilter, connectionProvider backs
        /// GiveMeAConnection and clientSupplierProvider backs GiveMeTheClientDB.
        /// </summary>
        private StringRequestHandler birthdayAlertFilterProvider;
        private ConnectionHandler connectionProvider;
        private ScheduleDBHandler clientSupplierProvider;
        private List<AppointmentLocationGroup> appointmentLocationGroups;

        private IContainer components;
        private NumericUpDown reminderCountInput;
        private GroupBox remindersGroup;
        private Label reminderCountLabel;
        private Button addReminderButton;
        private GroupBox notificationsGroup;
        private GroupBox displayGroup;
        private CheckBox highlightHoursCheckBox;
        private GroupBox customColoursGroup;
        private Button customColourSetButton;
        private Button customColourResetButton;
        private Button customColourApplyButton;
        private ListView locationsList;
        private ColumnHeader locationsNameColumn;
        private ImageList locationsImages;
        private NumericUpDown appointmentBorderWidthBox;
        private Label slotMinutesLabel;
        private GroupBox timeSlotsGroup;
        private Label dateLabel;
        private Label weekStartLabel;
        private DateTimePicker appointmentDatePicker;
        private ComboBox viewModeCombo;
        private Label viewModeLabel;
        private TabControl optionsTabs;
        private TabPage locationsTab;
        private TabPage customColoursTab;
        private ImageList tabImages;
        private GroupBox locationsGroup;
        private Button locationAddButton;
        private Button locationEditButton;
        private Button locationRemoveButton;
        private ListView locationGroupsList;
        private ColumnHeader restrictedLocationsNameColumn;
        private ImageList restrictedLocationsImages;
        private CheckBox checkDifferentLocationOverlappingsCheckBox;
        private Label locationsNoteLabel;
        private TabPage displayTab;
        private GroupBox sortOrderGroup;
        private RadioButton alwaysGoToClientRadio;
        private RadioButton askGoToClientRadio;
        private RadioButton sortByStatusRadio;
        private RadioButton sortByLocationRadio;
        private RadioButton neverGoToClientRadio;
        private CheckBox checkOverlappingsOnWeekChangeCheckBox;
        private GroupBox layoutGroup;
        private RadioButton layoutDayRadio;
        private RadioButton layoutWeekRadio;
        private CheckBox compactViewCheck;
        private Button appointmentDetailFontButton;
        private CheckBox continousDaySegmentCheckBox;
        private CheckBox showNamesCheck;
        private GroupBox refreshGroup;
        private Label refreshIntervalLabel;
        private NumericUpDown dayOffsetUpDown;
        private Label refreshUnitsLabel;
        private CheckBox autoRefreshCheck;
        private Button addButton;
        private Button editButton;
        private Button smsTemplateDeleteButton;
        private CheckBox printLocationOnTextListCheckBox;
        private Button deleteButton;
        private NumericUpDown hoursBeforeUpDown;
        private NumericUpDown defaultAppointmentDurationBox;
        private GroupBox smsGroup;
        private CheckBox dragAppointmentsCheckBox;
        private CheckBox showUnavailableTimeCheckBox;
        private GroupBox smsTemplatesGroup;
        private Button gridHoursFontButton;
        private CheckBox autoSearchSimilarPatientsCheckBox;
        private CheckBox highlightLocationsCheckBox;
        private CheckBox popTaskNotesCheckBox;
        private CheckBox smsShortenLinksCheck;
        private CheckBox showPreferredTimeCheckBox;
        private GroupBox gatewayGroup;
        private ComboBox gatewayCombo;
        private Label gatewayPortLabel;
        private NumericUpDown daysScheduleAheadBox;
        private Label exampleMessageLabel;
        private Label gatewayUserLabel;
        private CheckBox gatewayTlsCheck;
        private GroupBox gatewayCredentialsGroup;
        private GroupBox gatewayTestGroup;
        private GroupBox gatewayLogGroup;
        private Label logLevelLabel;
        private Label logPathLabel;
        private Label logSizeLabel;
        private CheckBox logEnabledCheck;
        private CheckBox advancedControlsCheckBox;
        private CheckBox logRotateCheck;
        private Label logNoteLabel;
        private BrushPreview weekBoxSetting2Preview;
        private BrushPreview holidayBrushPreview;
        private ColourLabel weekBoxTextLabel;
        private ColourLabel dayBoxTextLabel;
        private BrushPreview dayBoxSetting2Preview;
        private BrushPreview confirmedBrushPreview;
        private Label colourLegendLabel;
        private GroupBox colourLegendGroup;
        private ColourLabel cancelledColourLabel;
        private Label cancelledLabel;
        private ColourButton cancelledColourButton;
        private Label pendingLabel;
        private ColourLabel nextApptTextLabel;
        private ColourButton nextApptBorderButton;
        private BrushPreview busyBrushPreview;
        private BrushPreview freeBrushPreview;
        private ColourButton hideNonPreferredColourButton;
        private ColourButton holidayColourButton;
        private Label weekendLabel;
        private ColourLabel busyColourLabel;
        private Label busyLabel;
        private ColourLabel freeColourLabel;
        private BrushPreview todayBrushPreview;
        private ColourButton todayColourButton;
        private BrushPreview preferredTimesPreview;
        private ColourButton preferredTimesBorderButton;
        private GroupBox printGroup;
        private CheckBox markDoctorsWithColourCheckBox;
        private CheckBox printFooterCheck;
        private Button printPreviewButton;
        private Button printButton;
        private Label printMarginLabel;
        private Label printScaleLabel;
        private NumericUpDown daysMinimumBookedBeforeBox;
        private Button printResetButton;
        private ColumnHeader printColumnHeader;
        private Label printCopiesLabel;
        private NumericUpDown maxSmsScheduledPerDayBox;
        private CheckBox printCollateCheck;
        private Button printSetupButton;
        private TabPage printTab;
        private GroupBox exportGroup;
        private Button emailButtonThree;
        private Button emailButtonTwo;
        private Button emailButtonOne;
        private CheckBox exportIncludeHeaderCheck;
        private GroupBox importGroup;
        private CheckBox autoExportOnShutdownCheckBox;
        private Button emailButtonFour;
        private CheckBox importOverwriteCheck;
        private GroupBox archiveGroup;
        private Label archiveLabel;
        private ComboBox archiveCombo;
        private CheckBox archiveAutoCheck;
        private CheckBox archiveCompressCheck;
        private Button archiveRestoreButton;
        private CheckBox archiveEncryptCheck;
        private Button archiveDeleteButton;
        private Button archiveRunButton;

        private int[] pendingBookingIntervals = { 0, 180, 120, 60, 30, 15, 10, 5, 1 };
        private string firstPresetText = "";
        private string birthdayPresetSmsText = "";
        public ScheduleOptionsPanel()
        {
            // The size is assigned before InitializeComponent and again after it, so any size the
            // designer code applies is overwritten and the panel always ends up at 590 by 380.
            Width = 590;
            Height = 380;
            InitializeComponent();

            Width = 590;
            Height = 380;

            // Reading optionsTabs.Handle forces the tab control's native window to exist before
            // SetWindowTheme is called on it. The returned code is stored but never checked.
            try
            {
                int result = SetWindowTheme(optionsTabs.Handle, "", "");
            }
            catch (DllNotFoundException)
            {

            }
        }

        /// <summary>
        /// Static, so one value is shared by every ScheduleOptionsPanel instance in the process.
        /// </summary>
        private static bool smsWarningEnabled = true;
        /// <summary>
        /// Each accessor combines into or removes from the matching private field. Removing a
        /// handler that was never added leaves the delegate unchanged, and removing the last one
        /// sets the field back to null.
        /// </summary>
        public event EventHandler PopSmsGatewayOptions
        {
            add { addHandler += value; }
            remove { addHandler -= value; }
        }

        public event EventHandler PopSmsLog
        {
            add { editHandler += value; }
            remove { editHandler -= value; }
        }

        public event EventHandler CheckSmsConnection
        {
            add { checkSmsConnectionHandlers += value; }
            remove { checkSmsConnectionHandlers -= value; }
        }

        public event EventHandler DeleteAllScheduledSms
        {
            add { confirmedDeleteHandler += value; }
            remove { confirmedDeleteHandler -= value; }
        }

        /// <summary>
        /// Subscribers are kept in birthdayAlertFilterProvider, whose StringRequestHandler delegate
        /// type differs from the plain EventHandler events above.
        /// </summary>
        public event StringRequestHandler GetBirthdaySmsFilter
        {
            add { birthdayAlertFilterProvider += value; }
            remove { birthdayAlertFilterProvider -= value; }
        }

        /// <summary>
        /// Subscribers are kept in connectionProvider, and GiveMeTheClientDB below does the same
        /// with clientSupplierProvider.
        /// </summary>
        public event ConnectionHandler GiveMeAConnection
        {
            add { connectionProvider += value; }
            remove { connectionProvider -= value; }
        }

        public event ScheduleDBHandler GiveMeTheClientDB
        {
            add { clientSupplierProvider += value; }
            remove { clientSupplierProvider -= value; }
        }

        /// <summary>
        /// The attributes keep the designer from serializing Options into generated code and hide
        /// it from the property grid, so it is only set at run time.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public ScheduleControlOptions Options
        {
            // Each read first copies the current control state into scheduleOptions. A caller
            // therefore always gets the values on screen, written into the same object it passed
            // to the setter.
            get
            {
                ReadSettingsFromControls();
                return scheduleOptions;
            }
            set
            {
                // The reference is stored before WriteSettingsToControls runs, so that method
                // works on the newly supplied object.
                scheduleOptions = value;
                WriteSettingsToControls();
            }
        }

        /// <summary>
        /// Also hidden from the designer and the property grid, like Options.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool CustomColoursEnabled
        {
            get
            {
                return customColoursEnabledFlag;
            }
            set
            {
                // The chained assignment gives one value to the flag, to the group box and to the
                // Set, Reset and Apply buttons, so they cannot get out of step.
                customColoursEnabledFlag = customColoursGroup.Enabled =
                    customColourApplyButton.Enabled =
                    customColourSetButton.Enabled =
                    customColourResetButton.Enabled = value;
                // Disabling replaces the contents of locationsList with a single message item and
                // discards any pending colour edits. Enabling again does not refill the list here.
                if (value == false)
                {
                    locationsList.Items.Clear();
                    locationsList.Items.Add(Scheduling.SchedulerResources.CantModifyInOverviewString);
                    customColoursChanged = false;
                }
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool LocationsEnabled
        {
            // No separate field is kept. The enabled state of locationsGroup is the stored value.
            get
            {
                return locationsGroup.Enabled;
            }
            set
            {
                locationsGroup.Enabled = value;
                if (value == false)
                {
                    locationGroupsList.Items.Clear();
                    locationGroupsList.Items.Add(Scheduling.SchedulerResources.LoginBeforeModifyString);
                    locationGroupsChanged = false;
                }
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool LocationsModified
        {
            // This getter does not check whether locations editing is enabled. It relies on the
            // LocationsEnabled setter having cleared the flag when editing was turned off.
            get
            {
                return locationGroupsChanged;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool CustomColoursModified
        {
            // Returns false while custom colours are disabled, whatever customColoursChanged
            // holds. For example, if the flag were true but CustomColoursEnabled is false, the
            // result is still false.
            get
            {
                if (!CustomColoursEnabled)
                    return false;
                return customColoursChanged;
            }
        }

        /// <summary>
        /// CharSet.Auto marshals the two strings as Unicode on current Windows. With SetLastError
        /// false, Marshal.GetLastWin32Error tells nothing about this call, so only the returned
        /// HRESULT reports the outcome.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("UxTheme.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = false)]
        public static extern int SetWindowTheme(IntPtr hwnd, String pszSubAppName, String pszSubIdList);
    }
}
