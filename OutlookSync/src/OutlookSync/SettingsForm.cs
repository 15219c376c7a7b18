/*
 * Shows the application's settings as a tabbed modal dialog and copies them between option objects
 * and controls. The constructor builds the controls, loads AppOptions, the billing control's
 * options and the shared login's network values into them, then hides parts by feature flag,
 * permission and user type, and picks the opening tab. The schedule, visit and billing panels
 * raise events that the form answers by forwarding to MainForm or its Database. Nothing reaches
 * the option objects from the controls until SaveOptions runs on OK. The exceptions are the sync
 * and test e-mail buttons, which change options and services at once.
 */
using Brividor.Billing.BillingControlLibrary;
using Brividor.ClientListingControlLibrary;
using Brividor.DoctorsOffice;
using Brividor.DorriVio;
using Brividor.GenericDatabaseLibrary;
using Brividor.MedicalCabinetDatabase;
using Brividor.MedicalVisitControl;
using Brividor.SyncLibrary;
using Brividor.WeeklyScheduleControl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using LogHelper = Brividor.DoctorsOffice.LogHelper;

namespace OutlookSync
{
  /// <summary>
  /// Settings dialog. It reads AppOptions, the billing control's options and the shared login into
  /// its controls when built. It writes them back only through SaveOptions, which the OK button
  /// runs before the dialog closes with OK.
  /// </summary>
  public class SettingsForm : Form
  {
    /// <summary>
    /// The caller's own options instance, not a copy. LoadOptions can write defaults into it, and
    /// the test e-mail handler writes the e-mail fields into it, so these changes stay even when
    /// the dialog is cancelled.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Brividor.DoctorsOffice.Configuration.Options AppOptions;
    /// <summary>
    /// Supplies the Database, SharedLogin and ClientListing, and runs the SMS and bill actions that
    /// the panel events ask for.
    /// </summary>
    private MainForm mainForm;
    /// <summary>
    /// Its Options fill billingOptionsPanel on load. SaveOptions replaces them with the panel's
    /// options object.
    /// </summary>
    private BillingControl billingControl;
    /// <summary>
    /// Owns tabImageList, which is created with this container. Dispose releases it here.
    /// </summary>
    private IContainer components;
    private TabControl mainTabControl;
    private TabPage clientsTabPage;
    private Button okButton;
    private Button cancelButton;
    private TabPage visitsTabPage;
    private TabPage advancedTabPage;
    private GroupBox notificationsGroupBox;
    private TabPage scheduleTabPage;
    private ScheduleOptionsPanel scheduleOptionsPanel;
    private VisitControlOptionsPanel visitOptionsPanel;
    private ClientControlOptionsPanel clientOptionsPanel;
    private TabPage billingTabPage;
    private BillingOptionsPanel billingOptionsPanel;
    private GroupBox cacheGroupBox;
    /// <summary>
    /// Each of these five radio buttons stands for one CacheLevel. LoadOptions and SaveOptions use
    /// the same pairing in both directions.
    /// </summary>
    private RadioButton cacheRefreshALotRadioButton;
    private RadioButton cacheRefreshALotInfrequentlyRadioButton;
    private RadioButton cacheRefreshCurrentRadioButton;
    private RadioButton cacheRefreshAllRadioButton;
    private RadioButton cacheOffRadioButton;
    private GroupBox loaderAnimationGroupBox;
    private Label loaderAnimationLabel;
    /// <summary>
    /// Its selected index is stored as a byte in AppOptions.LoaderAnimationIndex.
    /// </summary>
    private ComboBoxWithImageList loaderAnimationComboBox;
    private Label computerNameLabel;
    private GroupBox internetGroupBox;
    private Label listeningOnLabel;
    private TabControl advancedTabControl;
    private TabPage communicationsTabPage;
    private CheckBox instantMessageSoundCheckBox;
    private CheckBox reloadNeededSoundCheckBox;
    private CheckBox sendReloadNotificationsCheckBox;
    private Label externalIpLabel;
    private CheckBox allowInternetCommunicationsCheckBox;
    private TabPage doctorsTabPage;
    private CheckBox useCommunicationsCheckBox;
    private Label commandTimeoutUnitLabel;
    private Label commandTimeoutLabel;
    private GroupBox commandTimeoutGroupBox;
    private Button copyLogsButton;
    private GroupBox accountGroupBox;
    private Label screenNameLabel;
    private TextBox screenNameTextBox;
    private NumericUpDown commandTimeoutNumericUpDown;
    private NumericUpDown communicationsPortNumericUpDown;
    private CheckBox queueChatMessagesCheckBox;
    private TabPage generalTabPage;
    private PictureBox logoPictureBox;
    private GroupBox generalGroupBox;
    private CheckBox restoreHintsCheckBox;
    /// <summary>
    /// The three choice combo boxes and the account fields below are laid out on the doctors tab.
    /// LoadOptions and SaveOptions neither fill nor read them.
    /// </summary>
    private ComboBox firstChoiceComboBox;
    private Label firstChoiceLabel;
    private ComboBox secondChoiceComboBox;
    private Label secondChoiceLabel;
    private ComboBox thirdChoiceComboBox;
    private Label thirdChoiceLabel;
    private Button accountConnectButton;
    private Label accountStatusLabel;
    private Label accountNameLabel;
    private TextBox accountPasswordTextBox;
    private Label accountPasswordLabel;
    private Label portLabel;
    private TextBox computerNameTextBox;
    private GroupBox spareGroupBox;
    private GroupBox networkGroupBox;
    private GroupBox storageGroupBox;
    private Label storageLabel;
    private PictureBox storagePictureBox;
    private GroupBox logsGroupBox;
    private CheckBox sortDoctorsInToolbarCheckBox;
    private CheckBox saveScheduleDateCheckBox;
    private CheckBox checkOverlappingsCheckBox;
    private GroupBox multiDoctorGroupBox;
    private CheckBox hideNormalDoctorsIconCheckBox;
    private GroupBox similarUsersGroupBox;
    private PictureBox similarUsersPictureBox;
    private Label similarUsersLabel;
    private Label similarUsersWarningLabel;
    /// <summary>
    /// Holds six images keyed by position, one for each main tab in the order the designer adds
    /// them.
    /// </summary>
    private ImageList tabImageList;
    private GroupBox syncGroupBox;
    private Button googleSyncButton;
    private Button superSaasSyncButton;
    private CheckBox checkInternetBookingsCheckBox;
    private Label updateMethodLabel;
    private ComboBox updateMethodComboBox;
    private TabPage practiceTabPage;
    private GroupBox emailGroupBox;
    private TextBox smtpPortTextBox;
    private Label smtpPortLabel;
    private TextBox smtpServerTextBox;
    private Label smtpServerLabel;
    private TextBox emailPasswordTextBox;
    private Label emailPasswordLabel;
    private TextBox emailAccountTextBox;
    private Label emailAccountLabel;
    private GroupBox practiceInfoGroupBox;
    private TextBox practiceEmailTextBox;
    private Label practiceEmailLabel;
    private TextBox practicePhoneTextBox;
    private Label practicePhoneLabel;
    private TextBox practiceAddressTextBox;
    private Label practiceAddressLabel;
    private TextBox practiceNameTextBox;
    private Label practiceNameLabel;
    private Button sendTestEmailButton;

    /// <summary>
    /// The order matters. InitializeComponent must create the controls before LoadOptions fills
    /// them. The GetCustomLists handler is wired before LoadOptions, so the visit panel can ask for
    /// lists while its options are being set.
    /// </summary>
    public SettingsForm(MainForm mainForm, Brividor.DoctorsOffice.Configuration.Options appOptions, BillingControl billingControl)
    {
      // Stored first, because LoadOptions, called below, reads all three fields.
      this.AppOptions = appOptions;
      this.mainForm = mainForm;
      this.billingControl = billingControl;
      this.InitializeComponent();
      // The handler returns the database's custom lists, so the visit panel needs mainForm already
      // set.
      this.visitOptionsPanel.GetCustomLists += new CustomListsHandler(this.VisitOptionsPanel_GetCustomLists);
      this.LoadOptions();
      this.okButton.Focus();
      // Both flags are switched on after LoadOptions has given the panel its options. The
      // ScheduleCustomColoursModified and ScheduleLocationsModified properties report the panel's
      // change state back to the caller.
      this.scheduleOptionsPanel.CustomColoursEnabled = true;
      this.scheduleOptionsPanel.LocationsEnabled = true;
      // Wired after loading, so setting the panel's options cannot reach MainForm through this
      // handler.
      this.billingOptionsPanel.CloseAllBills += new EventHandler(this.BillingOptionsPanel_CloseAllBills);
      // The format string takes the current login name as {0} and the designer title as {1}. The
      // title must already be set by InitializeComponent.
      this.Text = string.Format(ResourceStrings2.GetString(43693), (object) mainForm.Database.CurrentUserDetails.LoginName, (object) this.Text);
      // The image list has to be attached before the ImageIndex values below mean anything.
      this.mainTabControl.ImageList = this.tabImageList;
      // Tab icons map one to one by position. If a tab is added or reordered here, tabImageList
      // must be reordered too, or the icons will shift.
      for (int index = 0; index < this.mainTabControl.TabCount; ++index)
        this.mainTabControl.TabPages[index].ImageIndex = index;
      // Unlike the main tabs, the advanced tabs get a list built here. Images are added in the
      // order they should match the advanced tab pages by position.
      ImageList imageList = new ImageList();
      imageList.ImageSize = new Size(16, 16);
      imageList.ColorDepth = ColorDepth.Depth32Bit;
      imageList.Images.Add(ImageResources.data);
      imageList.Images.Add(ResourceStrings.doctors);
      this.advancedTabControl.ImageList = imageList;
      for (int index = 0; index < this.advancedTabControl.TabCount; ++index)
        this.advancedTabControl.TabPages[index].ImageIndex = index;
      // The visits tab is removed after the icons are assigned. The remaining tabs keep their
      // indices, so the icons still match.
      if (!AppEnvironment.IsEnabled)
        this.storageGroupBox.Visible = false;
      // Any failure reading the permission is swallowed. The visits tab then stays visible.
      try
      {
        // The tab is taken out of the collection rather than hidden, so every tab after it moves
        // down one index.
        if (!mainForm.Database.CurrentUserDetails.VisitsPermission)
        {
          ((Control) this.visitOptionsPanel).Visible = false;
          this.mainTabControl.TabPages.Remove(this.visitsTabPage);
        }
      }
      catch
      {
      }
      // The second query, with true, runs only when the first found other similar users. Its
      // result alone decides whether the warning and the error icons are shown.
      bool otherSimilarUsers = mainForm.Database.AreOtherSimilarUsers(false);
      // The group on the General tab appears whenever the first query finds other similar users,
      // even if the stricter check below finds none.
      this.similarUsersGroupBox.Visible = otherSimilarUsers;
      bool similarUsers = false;
      if (otherSimilarUsers)
        similarUsers = mainForm.Database.AreOtherSimilarUsers(true);
      this.similarUsersWarningLabel.Visible = similarUsers;
      if (similarUsers)
      {
        // Puts the error icon to the left of the OK button, with the warning label's text as its
        // tooltip.
        ErrorProvider errorProvider1 = new ErrorProvider();
        errorProvider1.SetIconAlignment((Control) this.okButton, ErrorIconAlignment.MiddleLeft);
        errorProvider1.SetError((Control) this.okButton, this.similarUsersWarningLabel.Text);
        ErrorProvider errorProvider2 = new ErrorProvider();
        errorProvider2.SetIconAlignment((Control) this.similarUsersWarningLabel, ErrorIconAlignment.MiddleLeft);
        // Setting an empty error string puts no icon on the label, so only the OK button shows the
        // warning icon.
        errorProvider2.SetError((Control) this.similarUsersWarningLabel, "");
      }
      else
      {
        // The opening tab follows the active help stage, but only when there is no similar-users
        // warning. That way the warning on the General tab is not hidden. Stage4 means index 4
        // (billing) with visit permission. Without it, the visits tab was removed, so billing has
        // shifted to index 3.
        switch (mainForm.ActiveHelpPanel)
        {
          // Tab indices here are 0 General, 1 Schedule, 2 Clients, 3 Visits, 4 Billing, 5
          // Advanced. Without visit permission, Stage3 also lands on index 3, which is then
          // Billing. Any other stage leaves the designer's index 0.
          case Stage.Stage1:
            this.mainTabControl.SelectedIndex = 1;
            break;
          case Stage.Stage2:
            this.mainTabControl.SelectedIndex = 2;
            break;
          case Stage.Stage3:
            this.mainTabControl.SelectedIndex = 3;
            break;
          case Stage.Stage4:
            if (mainForm.Database.CurrentUserDetails.VisitsPermission)
            {
              this.mainTabControl.SelectedIndex = 4;
              break;
            }
            this.mainTabControl.SelectedIndex = 3;
            break;
        }
      }
      // No AcceptButton is set, so Enter does not close the dialog. Escape still cancels.
      this.AcceptButton = (IButtonControl) null;
      this.CancelButton = (IButtonControl) this.cancelButton;
      // Applied only to the nested advanced tab control. The main tab control keeps its theme.
      AppEnvironment.ClearTabTheme(this.advancedTabControl);
      this.scheduleOptionsPanel.PopSmsGatewayOptions += new EventHandler(this.ScheduleOptionsPanel_PopSmsGatewayOptions);
      this.scheduleOptionsPanel.CheckSmsConnection += new EventHandler(this.ScheduleOptionsPanel_CheckSmsConnection);
      this.scheduleOptionsPanel.PopSmsLog += new EventHandler(this.ScheduleOptionsPanel_PopSmsLog);
      this.scheduleOptionsPanel.DeleteAllScheduledSms += new EventHandler(this.ScheduleOptionsPanel_DeleteAllScheduledSms);
      // Each request gets a new connection from CreateNewConnection. The form keeps no reference
      // to it, so whoever asked for it is left holding it.
      this.scheduleOptionsPanel.GiveMeAConnection += new ConnectionHandler(this.ScheduleOptionsPanel_GiveMeAConnection);
      this.scheduleOptionsPanel.GiveMeTheClientDB += new ScheduleOptionsPanel.ScheduleDBHandler(this.ScheduleOptionsPanel_GiveMeTheClientDB);
      // Answers with the client listing's current search parameters, so the filter follows
      // whatever search the listing holds when the panel asks.
      this.scheduleOptionsPanel.GetBirthdaySmsFilter += new StringRequestHandler(this.ScheduleOptionsPanel_GetBirthdaySmsFilter);
      // When multi-doctor is off, the group stays hidden and the load and save steps skip its
      // checkboxes. The stored values are then left unchanged.
      this.multiDoctorGroupBox.Visible = Doctor.MultiDoctorEnabled;
      // Only administrators see the visit details section.
      if (mainForm.Database.CurrentUserDetails.UserType != UserType.Admin)
        this.visitOptionsPanel.HideVisitDetails();
      // Load is hooked last, so the window is brought to the foreground only once it has a handle.
      this.Load += new EventHandler(this.SettingsForm_Load);
    }

    /// <summary>
    /// Hands out the main database itself as the client supplier, not a snapshot of it.
    /// </summary>
    private IClientSupplier ScheduleOptionsPanel_GiveMeTheClientDB()
    {
      return (IClientSupplier) this.mainForm.Database;
    }

    private string ScheduleOptionsPanel_GetBirthdaySmsFilter()
    {
      return this.mainForm.ClientListing.GetFindPatientParameters();
    }

    /// <summary>
    /// Gives a new connection on every call. The form does not track it, so the caller must dispose
    /// of it.
    /// </summary>
    private SqlConnection ScheduleOptionsPanel_GiveMeAConnection()
    {
      return this.mainForm.Database.CreateNewConnection();
    }

    /// <summary>
    /// Calls GetCustomLists with a null argument and returns the database's list to the visit panel
    /// unchanged.
    /// </summary>
    private List<Brividor.Prestations.CustomList> VisitOptionsPanel_GetCustomLists()
    {
      return this.mainForm.Database.GetCustomLists((string) null);
    }

    /// <summary>
    /// Delegates to MainForm, so bills open in the main window are closed at once, whatever this
    /// dialog's result.
    /// </summary>
    private void BillingOptionsPanel_CloseAllBills(object sender, EventArgs e)
    {
      this.mainForm.CloseAllBills();
    }

    /// <summary>
    /// Runs once the form has a window handle. Reading Handle earlier, in the constructor, would
    /// create the handle too soon.
    /// </summary>
    private void SettingsForm_Load(object sender, EventArgs e)
    {
      // The return value is ignored. A failure to come to the front does not stop the dialog.
      AppEnvironment.SetForegroundWindow((IntPtr) this.Handle);
    }

    /// <summary>
    /// Meant to be read by the caller after the dialog closes, to decide whether the schedule's
    /// custom colours need to be applied.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool ScheduleCustomColoursModified
    {
      get
      {
        return this.scheduleOptionsPanel.CustomColoursModified;
      }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public List<AppointmentColour> ScheduleAppointmentColours
    {
      get
      {
        return this.scheduleOptionsPanel.AppointmentColours;
      }
      set
      {
        this.scheduleOptionsPanel.AppointmentColours = value;
      }
    }

    /// <summary>
    /// Reports the schedule panel's own location-change flag. LoadOptions and SaveOptions do not
    /// touch it.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool ScheduleLocationsModified
    {
      get
      {
        return this.scheduleOptionsPanel.LocationsModified;
      }
    }

    /// <summary>
    /// Copies the options into the controls. This has side effects on AppOptions: a command timeout
    /// of 0 or less is stored as 15, and a null PracticeInfo is replaced with a new one.
    /// SaveOptions relies on PracticeInfo being non-null.
    /// </summary>
    private void LoadOptions()
    {
      // The panels receive the live option objects from AppOptions. SaveOptions later assigns each
      // panel's Options back into the same slot.
      this.scheduleOptionsPanel.Options = this.AppOptions.ScheduleOptions;
      this.clientOptionsPanel.Options = this.AppOptions.ClientOptions;
      this.visitOptionsPanel.Options = this.AppOptions.VisitOptions;
      // The billing panel works from the billing control's options, not from AppOptions.
      this.billingOptionsPanel.Options = this.billingControl.Options;
      // If CacheLevel matches none of these cases, the designer default (cache off) stays checked.
      switch (this.AppOptions.CommunicationOptions.CacheLevel)
      {
        case CacheLevel.NoCache:
          this.cacheOffRadioButton.Checked = true;
          break;
        case CacheLevel.Small:
          this.cacheRefreshAllRadioButton.Checked = true;
          break;
        case CacheLevel.Medium:
          this.cacheRefreshCurrentRadioButton.Checked = true;
          break;
        case CacheLevel.Big:
          this.cacheRefreshALotInfrequentlyRadioButton.Checked = true;
          break;
        case CacheLevel.CacheEverything:
          this.cacheRefreshALotRadioButton.Checked = true;
          break;
      }
      // Both combo indices come straight from the enum or byte values. A stored value outside the
      // item range makes SelectedIndex throw. The loader list has 11 items, so indices 0 to 10 are
      // valid.
      this.loaderAnimationComboBox.SelectedIndex = (int) this.AppOptions.LoaderAnimationIndex;
      if (this.AppOptions.CommunicationOptions.CommandTimeout <= 0)
        this.AppOptions.CommunicationOptions.CommandTimeout = 15;
      // The value must lie within the control's range of 0 to 500, or setting Value throws. For
      // example, a stored timeout of 600 fails here.
      this.commandTimeoutNumericUpDown.Value = (Decimal) this.AppOptions.CommunicationOptions.CommandTimeout;
      if (Doctor.MultiDoctorEnabled)
      {
        this.saveScheduleDateCheckBox.Checked = this.AppOptions.MultiDoctorSaveScheduleDate;
        this.checkOverlappingsCheckBox.Checked = this.AppOptions.MultiDoctorCheckOverlappings;
        this.sortDoctorsInToolbarCheckBox.Checked = this.AppOptions.SortDoctorsInToolbar;
        this.hideNormalDoctorsIconCheckBox.Checked = this.AppOptions.HideNormalDoctorsIcon;
      }
      // The port range goes up to 1000000, so the control does not limit it to valid TCP ports.
      this.communicationsPortNumericUpDown.Value = (Decimal) this.mainForm.SharedLogin.DefaultCommunicationsPort;
      // The network values come from the shared login, not AppOptions. SaveOptions writes them
      // back there.
      this.computerNameTextBox.Text = this.mainForm.SharedLogin.OverriddenComputerName;
      // Shows the port actually in use, which can differ from the configured default port edited
      // in the box above.
      this.listeningOnLabel.Text = ResourceStrings.ListeningOnString + ResourceStrings2.GetString(14230) + (object) this.AppOptions.ActualListeningPort;
      this.externalIpLabel.Text = ResourceStrings.ExternalIPString + ResourceStrings2.GetString(14230) + CommunicationHelper.ExternalIPAddress;
      this.instantMessageSoundCheckBox.Checked = this.AppOptions.CommunicationOptions.InstantMessageSound;
      this.reloadNeededSoundCheckBox.Checked = this.AppOptions.CommunicationOptions.ReloadNeededSound;
      // The update method list has four items, so only enum values 0 to 3 load without an
      // exception.
      this.updateMethodComboBox.SelectedIndex = (int) this.AppOptions.CommunicationOptions.UpdateMethod;
      this.sendReloadNotificationsCheckBox.Checked = this.AppOptions.CommunicationOptions.SendReloadNotifications;
      this.checkInternetBookingsCheckBox.Checked = this.AppOptions.CommunicationOptions.CheckInternetBookings;
      this.allowInternetCommunicationsCheckBox.Checked = this.AppOptions.CommunicationOptions.AllowInternetCommunications;
      this.useCommunicationsCheckBox.Checked = this.AppOptions.CommunicationOptions.UseCommunications;
      this.screenNameTextBox.Text = this.AppOptions.CommunicationOptions.ScreenName;
      this.queueChatMessagesCheckBox.Checked = this.AppOptions.CommunicationOptions.QueueChatMessages;
      this.emailAccountTextBox.Text = this.AppOptions.EmailAccount;
      this.emailPasswordTextBox.Text = this.AppOptions.EmailPassword;
      this.smtpServerTextBox.Text = this.AppOptions.EmailSmtpServer;
      this.smtpPortTextBox.Text = this.AppOptions.EmailSmtpPort;
      // Without this step, the four practice lines below and the writes in SaveOptions would fail
      // on a null PracticeInfo.
      if (this.AppOptions.PracticeInfo == null)
        this.AppOptions.PracticeInfo = new PracticeInfo();
      this.practiceNameTextBox.Text = this.AppOptions.PracticeInfo.Name;
      this.practiceAddressTextBox.Text = this.AppOptions.PracticeInfo.Address;
      this.practicePhoneTextBox.Text = this.AppOptions.PracticeInfo.Phone;
      this.practiceEmailTextBox.Text = this.AppOptions.PracticeInfo.Email;
    }

    /// <summary>
    /// Writes every control back. The panels' option objects replace those in AppOptions and the
    /// billing control, and the cache level, timeout, communication, e-mail and practice fields are
    /// copied too. The log calls trace each step, so a failure can be placed between them.
    /// </summary>
    public void SaveOptions()
    {
      // The log lines between assignments go through LogApplicationStarting with resource-string
      // messages. A failure can be placed by the last message written.
      LogHelper.LogApplicationStarting(ResourceStrings2.GetString(39346));
      LogHelper.LogApplicationStarting(ResourceStrings2.GetString(39381));
      // The panel's Options object replaces the one in AppOptions. LoadOptions handed the panel
      // the earlier object, which may be the same instance.
      this.AppOptions.ScheduleOptions = this.scheduleOptionsPanel.Options;
      LogHelper.LogApplicationStarting(ResourceStrings2.GetString(39430));
      this.AppOptions.ClientOptions = this.clientOptionsPanel.Options;
      LogHelper.LogApplicationStarting(ResourceStrings2.GetString(39477));
      this.AppOptions.VisitOptions = this.visitOptionsPanel.Options;
      LogHelper.LogApplicationStarting(ResourceStrings2.GetString(39522));
      // This replaces the billing control's options object. The hints step further down therefore
      // sets autoShowHints on this new object.
      this.billingControl.Options = this.billingOptionsPanel.Options;
      LogHelper.LogApplicationStarting(ResourceStrings2.GetString(39569));
      // If no radio button is checked, the previous CacheLevel is kept.
      if (this.cacheOffRadioButton.Checked)
        this.AppOptions.CommunicationOptions.CacheLevel = CacheLevel.NoCache;
      else if (this.cacheRefreshAllRadioButton.Checked)
        this.AppOptions.CommunicationOptions.CacheLevel = CacheLevel.Small;
      else if (this.cacheRefreshCurrentRadioButton.Checked)
        this.AppOptions.CommunicationOptions.CacheLevel = CacheLevel.Medium;
      else if (this.cacheRefreshALotInfrequentlyRadioButton.Checked)
        this.AppOptions.CommunicationOptions.CacheLevel = CacheLevel.Big;
      else if (this.cacheRefreshALotRadioButton.Checked)
        this.AppOptions.CommunicationOptions.CacheLevel = CacheLevel.CacheEverything;
      // The cast to byte would hide any index over 255. The catch ignores a failed assignment, so
      // the previous animation stays.
      try
      {
        // For example, SelectedIndex 10 is stored as the byte 10. With nothing selected, the index
        // is -1 and is cast to a byte as it is.
        this.AppOptions.LoaderAnimationIndex = (byte) this.loaderAnimationComboBox.SelectedIndex;
      }
      catch
      {
      }
      // The decimal value from the control becomes an int. The control's range of 0 to 500 keeps
      // it within bounds before the floor rule below.
      this.AppOptions.CommunicationOptions.CommandTimeout = (int) this.commandTimeoutNumericUpDown.Value;
      // The save rule is stricter than the load rule. Values from 0 to 5 become 15, so 5 is saved
      // as 15, while 6 is kept.
      if (this.AppOptions.CommunicationOptions.CommandTimeout <= 5)
        this.AppOptions.CommunicationOptions.CommandTimeout = 15;
      if (Doctor.MultiDoctorEnabled)
      {
        this.AppOptions.MultiDoctorSaveScheduleDate = this.saveScheduleDateCheckBox.Checked;
        this.AppOptions.MultiDoctorCheckOverlappings = this.checkOverlappingsCheckBox.Checked;
        this.AppOptions.SortDoctorsInToolbar = this.sortDoctorsInToolbarCheckBox.Checked;
        this.AppOptions.HideNormalDoctorsIcon = this.hideNormalDoctorsIconCheckBox.Checked;
      }
      LogHelper.LogApplicationStarting(ResourceStrings2.GetString(39606));
      // Goes into the shared login rather than AppOptions, matching where LoadOptions read it.
      this.mainForm.SharedLogin.DefaultCommunicationsPort = (int) this.communicationsPortNumericUpDown.Value;
      this.mainForm.SharedLogin.OverriddenComputerName = this.computerNameTextBox.Text;
      this.AppOptions.CommunicationOptions.InstantMessageSound = this.instantMessageSoundCheckBox.Checked;
      this.AppOptions.CommunicationOptions.ReloadNeededSound = this.reloadNeededSoundCheckBox.Checked;
      // Stores the list position as the enum value. For example, the third item, index 2, is saved
      // as UpdateMethod 2.
      this.AppOptions.CommunicationOptions.UpdateMethod = (UpdateMethod) this.updateMethodComboBox.SelectedIndex;
      this.AppOptions.CommunicationOptions.SendReloadNotifications = this.sendReloadNotificationsCheckBox.Checked;
      this.AppOptions.CommunicationOptions.CheckInternetBookings = this.checkInternetBookingsCheckBox.Checked;
      this.AppOptions.CommunicationOptions.AllowInternetCommunications = this.allowInternetCommunicationsCheckBox.Checked;
      this.AppOptions.CommunicationOptions.UseCommunications = this.useCommunicationsCheckBox.Checked;
      this.AppOptions.CommunicationOptions.ScreenName = this.screenNameTextBox.Text;
      this.AppOptions.CommunicationOptions.QueueChatMessages = this.queueChatMessagesCheckBox.Checked;
      LogHelper.LogApplicationStarting(ResourceStrings2.GetString(39667));
      // Guarantees OutlookSyncOptions is non-null for later readers. This form does not edit it.
      if (this.AppOptions.OutlookSyncOptions == null)
        this.AppOptions.OutlookSyncOptions = new OutlookSyncOptions();
      // Unchecked means no change. Hints are never turned off from here.
      if (this.restoreHintsCheckBox.Checked)
      {
        // Runs after the billing options were replaced above, so the billing hint flag lands on
        // the options object the control now holds.
        this.AppOptions.RestoreAutoHints(true);
        this.billingControl.Options.autoShowHints = true;
      }
      this.AppOptions.EmailAccount = this.emailAccountTextBox.Text;
      this.AppOptions.EmailPassword = this.emailPasswordTextBox.Text;
      this.AppOptions.EmailSmtpServer = this.smtpServerTextBox.Text;
      this.AppOptions.EmailSmtpPort = this.smtpPortTextBox.Text;
      // Relies on LoadOptions having ensured PracticeInfo is not null.
      this.AppOptions.PracticeInfo.Name = this.practiceNameTextBox.Text;
      this.AppOptions.PracticeInfo.Address = this.practiceAddressTextBox.Text;
      this.AppOptions.PracticeInfo.Phone = this.practicePhoneTextBox.Text;
      this.AppOptions.PracticeInfo.Email = this.practiceEmailTextBox.Text;
      // Also replaces the process-wide default with this same instance, so later edits to
      // AppOptions.PracticeInfo show through the default.
      PracticeInfo.Default = this.AppOptions.PracticeInfo;
    }

    /// <summary>
    /// Saves first, then sets DialogResult, which closes the modal dialog. If SaveOptions throws,
    /// the dialog stays open.
    /// </summary>
    private void AcceptSettings()
    {
      // SaveOptions runs before DialogResult is set, so the caller sees OK only after every value
      // has been written back.
      this.SaveOptions();
      // Logged only after SaveOptions returns, so this entry marks a finished save.
      LogHelper.LogMe(ResourceStrings2.GetString(39724));
      this.DialogResult = DialogResult.OK;
    }

    /// <summary>
    /// Checks the SMS login through MainForm. The false argument is passed as it stands.
    /// </summary>
    private void ScheduleOptionsPanel_CheckSmsConnection(object sender, EventArgs e)
    {
      this.mainForm.CheckSmsLogin(false);
    }

    /// <summary>
    /// Shows the SMS log from MainForm while this dialog stays open.
    /// </summary>
    private void ScheduleOptionsPanel_PopSmsLog(object sender, EventArgs e)
    {
      this.mainForm.ShowSmsLog();
    }

    /// <summary>
    /// Opens MainForm's SMS options while the settings dialog stays open underneath.
    /// </summary>
    private void ScheduleOptionsPanel_PopSmsGatewayOptions(object sender, EventArgs e)
    {
      this.mainForm.ShowSmsOptions();
    }

    /// <summary>
    /// Cancels future SMS messages at once. Cancelling this dialog does not undo it.
    /// </summary>
    private void ScheduleOptionsPanel_DeleteAllScheduledSms(object sender, EventArgs e)
    {
      this.mainForm.CancelFutureSmsMessages();
    }

    /// <summary>
    /// Copies the log files through LogHelper. The settings are not touched.
    /// </summary>
    private void CopyLogsButton_Click(object sender, EventArgs e)
    {
      LogHelper.CopyLogs();
    }

    /// <summary>
    /// Has no effect yet. Clicking the button does nothing.
    /// </summary>
    private void AccountConnectButton_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// The only path to AcceptSettings, because AcceptButton is left null in the constructor.
    /// </summary>
    private void OkButton_Click(object sender, EventArgs e)
    {
      this.AcceptSettings();
    }

    /// <summary>
    /// Wired in InitializeComponent to the advanced tab control. Switching tabs runs nothing.
    /// </summary>
    private void AdvancedTabControl_SelectedIndexChanged(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// The options dialog edits GoogleSyncOptions in place. Enabled is read afterwards to either
    /// start or stop sync right away, even if this dialog is later cancelled.
    /// </summary>
    private void GoogleSyncButton_Click(object sender, EventArgs e)
    {
      // Edits the GoogleSyncOptions object inside AppOptions, so the changes stay even if this
      // dialog is cancelled.
      GoogleSyncHelper.PopOptions(this.AppOptions.SyncOptions.GoogleSyncOptions);
      if (this.AppOptions.SyncOptions.GoogleSyncOptions.Enabled)
      {
        // The result of the initialize call is discarded.
        GoogleSyncHelper.Initialize(this.mainForm.Database, this.AppOptions.SyncOptions.GoogleSyncOptions);
      }
      else
        GoogleSyncHelper.Close();
    }

    /// <summary>
    /// Works like the Google button, except that the database is set on the helper first and
    /// Initialize takes the options with false.
    /// </summary>
    private void SuperSaasSyncButton_Click(object sender, EventArgs e)
    {
      // The database is handed over before the options dialog opens, so Initialize can use it.
      SuperSaasSyncHelper.SetupDatabase(this.mainForm.Database);
      SuperSaasSyncHelper.PopOptions(this.AppOptions.SyncOptions.SuperSaasSyncOptions);
      // Starts or stops SuperSaas sync according to the flag the options dialog left, before this
      // dialog is accepted.
      if (this.AppOptions.SyncOptions.SuperSaasSyncOptions.Enabled)
        SuperSaasSyncHelper.Initialize(this.AppOptions.SyncOptions.SuperSaasSyncOptions, false);
      else
        SuperSaasSyncHelper.Close();
    }

    /// <summary>
    /// The four e-mail fields are copied into AppOptions before sending, because the mail sender
    /// reads its settings from AppOptions. These copies stay even if the dialog is cancelled. The
    /// test is sent to the account address itself.
    /// </summary>
    private async void SendTestEmailButton_Click(object sender, EventArgs e)
    {
      // Copied from the text boxes as typed. No format check is made on the port or the address.
      this.AppOptions.EmailAccount = this.emailAccountTextBox.Text;
      this.AppOptions.EmailPassword = this.emailPasswordTextBox.Text;
      this.AppOptions.EmailSmtpServer = this.smtpServerTextBox.Text;
      this.AppOptions.EmailSmtpPort = this.smtpPortTextBox.Text;
      try
      {
        // Recipient and sender settings both come from the account box. The last argument is null.
        // Because the handler is async void, any error has to be caught here, since no caller
        // could observe it.
        await MailSender.SendEmailAsync(ResourceStrings2.GetString(69147), this.emailAccountTextBox.Text, ResourceStrings2.GetString(65114), ResourceStrings2.GetString(69238), this.AppOptions, null);
      }
      catch (Exception ex)
      {
        // Shows only the exception's message. The return skips the success message below.
        MessageBox.Show(ex.Message);
        return;
      }
      // Shown only after the send completes. A failed send shows its error message instead.
      MessageBox.Show(string.Format(ResourceStrings2.GetString(69259), (object) this.emailAccountTextBox.Text));
    }

    /// <summary>
    /// Releases the components container, which holds tabImageList. base.Dispose releases the child
    /// controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Creates every control, suspends layout, applies localized resources and names from resource
    /// keys, and adds the tab pages. The order in which tab pages are added fixes the indices that
    /// the constructor's icon loop and help-stage switch rely on.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = (IContainer) new Container();
      ComponentResourceManager resources = new ComponentResourceManager(typeof (SettingsForm));
      this.mainTabControl = new TabControl();
      this.generalTabPage = new TabPage();
      this.similarUsersGroupBox = new GroupBox();
      this.similarUsersWarningLabel = new Label();
      this.similarUsersLabel = new Label();
      this.similarUsersPictureBox = new PictureBox();
      this.storageGroupBox = new GroupBox();
      this.storageLabel = new Label();
      this.storagePictureBox = new PictureBox();
      this.generalGroupBox = new GroupBox();
      this.queueChatMessagesCheckBox = new CheckBox();
      this.restoreHintsCheckBox = new CheckBox();
      this.instantMessageSoundCheckBox = new CheckBox();
      this.logoPictureBox = new PictureBox();
      this.scheduleTabPage = new TabPage();
      this.scheduleOptionsPanel = new ScheduleOptionsPanel();
      this.clientsTabPage = new TabPage();
      this.clientOptionsPanel = new ClientControlOptionsPanel();
      this.visitsTabPage = new TabPage();
      this.visitOptionsPanel = new VisitControlOptionsPanel();
      this.billingTabPage = new TabPage();
      this.billingOptionsPanel = new BillingOptionsPanel();
      this.advancedTabPage = new TabPage();
      this.advancedTabControl = new TabControl();
      this.communicationsTabPage = new TabPage();
      this.syncGroupBox = new GroupBox();
      this.superSaasSyncButton = new Button();
      this.googleSyncButton = new Button();
      this.logsGroupBox = new GroupBox();
      this.copyLogsButton = new Button();
      this.networkGroupBox = new GroupBox();
      this.communicationsPortNumericUpDown = new NumericUpDown();
      this.portLabel = new Label();
      this.computerNameTextBox = new TextBox();
      this.computerNameLabel = new Label();
      this.listeningOnLabel = new Label();
      this.commandTimeoutGroupBox = new GroupBox();
      this.commandTimeoutNumericUpDown = new NumericUpDown();
      this.commandTimeoutUnitLabel = new Label();
      this.commandTimeoutLabel = new Label();
      this.notificationsGroupBox = new GroupBox();
      this.checkInternetBookingsCheckBox = new CheckBox();
      this.updateMethodLabel = new Label();
      this.updateMethodComboBox = new ComboBox();
      this.sendReloadNotificationsCheckBox = new CheckBox();
      this.reloadNeededSoundCheckBox = new CheckBox();
      this.loaderAnimationGroupBox = new GroupBox();
      this.loaderAnimationComboBox = new ComboBoxWithImageList();
      this.loaderAnimationLabel = new Label();
      this.internetGroupBox = new GroupBox();
      this.screenNameLabel = new Label();
      this.screenNameTextBox = new TextBox();
      this.useCommunicationsCheckBox = new CheckBox();
      this.allowInternetCommunicationsCheckBox = new CheckBox();
      this.externalIpLabel = new Label();
      this.cacheGroupBox = new GroupBox();
      this.cacheRefreshALotRadioButton = new RadioButton();
      this.cacheRefreshALotInfrequentlyRadioButton = new RadioButton();
      this.cacheRefreshCurrentRadioButton = new RadioButton();
      this.cacheRefreshAllRadioButton = new RadioButton();
      this.cacheOffRadioButton = new RadioButton();
      this.doctorsTabPage = new TabPage();
      this.multiDoctorGroupBox = new GroupBox();
      this.hideNormalDoctorsIconCheckBox = new CheckBox();
      this.checkOverlappingsCheckBox = new CheckBox();
      this.sortDoctorsInToolbarCheckBox = new CheckBox();
      this.saveScheduleDateCheckBox = new CheckBox();
      this.accountGroupBox = new GroupBox();
      this.accountPasswordTextBox = new TextBox();
      this.accountPasswordLabel = new Label();
      this.accountNameLabel = new Label();
      this.accountConnectButton = new Button();
      this.accountStatusLabel = new Label();
      this.firstChoiceComboBox = new ComboBox();
      this.firstChoiceLabel = new Label();
      this.secondChoiceComboBox = new ComboBox();
      this.secondChoiceLabel = new Label();
      this.thirdChoiceComboBox = new ComboBox();
      this.thirdChoiceLabel = new Label();
      this.practiceTabPage = new TabPage();
      this.practiceInfoGroupBox = new GroupBox();
      this.practiceEmailTextBox = new TextBox();
      this.practiceEmailLabel = new Label();
      this.practicePhoneTextBox = new TextBox();
      this.practicePhoneLabel = new Label();
      this.practiceAddressTextBox = new TextBox();
      this.practiceAddressLabel = new Label();
      this.practiceNameTextBox = new TextBox();
      this.practiceNameLabel = new Label();
      this.emailGroupBox = new GroupBox();
      this.sendTestEmailButton = new Button();
      this.smtpPortTextBox = new TextBox();
      this.smtpPortLabel = new Label();
      this.smtpServerTextBox = new TextBox();
      this.smtpServerLabel = new Label();
      this.emailPasswordTextBox = new TextBox();
      this.emailPasswordLabel = new Label();
      this.emailAccountTextBox = new TextBox();
      this.emailAccountLabel = new Label();
      this.okButton = new Button();
      this.cancelButton = new Button();
      this.spareGroupBox = new GroupBox();
      this.tabImageList = new ImageList(this.components);
      this.mainTabControl.SuspendLayout();
      this.generalTabPage.SuspendLayout();
      this.similarUsersGroupBox.SuspendLayout();
      ((ISupportInitialize) this.similarUsersPictureBox).BeginInit();
      this.storageGroupBox.SuspendLayout();
      ((ISupportInitialize) this.storagePictureBox).BeginInit();
      this.generalGroupBox.SuspendLayout();
      ((ISupportInitialize) this.logoPictureBox).BeginInit();
      this.scheduleTabPage.SuspendLayout();
      this.clientsTabPage.SuspendLayout();
      this.visitsTabPage.SuspendLayout();
      this.billingTabPage.SuspendLayout();
      this.advancedTabPage.SuspendLayout();
      this.advancedTabControl.SuspendLayout();
      this.communicationsTabPage.SuspendLayout();
      this.syncGroupBox.SuspendLayout();
      this.logsGroupBox.SuspendLayout();
      this.networkGroupBox.SuspendLayout();
      ((ISupportInitialize) this.communicationsPortNumericUpDown).BeginInit();
      this.commandTimeoutGroupBox.SuspendLayout();
      ((ISupportInitialize) this.commandTimeoutNumericUpDown).BeginInit();
      this.notificationsGroupBox.SuspendLayout();
      this.loaderAnimationGroupBox.SuspendLayout();
      this.internetGroupBox.SuspendLayout();
      this.cacheGroupBox.SuspendLayout();
      this.doctorsTabPage.SuspendLayout();
      this.multiDoctorGroupBox.SuspendLayout();
      this.accountGroupBox.SuspendLayout();
      this.practiceTabPage.SuspendLayout();
      this.practiceInfoGroupBox.SuspendLayout();
      this.emailGroupBox.SuspendLayout();
      this.SuspendLayout();
      resources.ApplyResources((object) this.mainTabControl, ResourceStrings2.GetString(39785));
      this.mainTabControl.Controls.Add((Control) this.generalTabPage);
      this.mainTabControl.Controls.Add((Control) this.scheduleTabPage);
      this.mainTabControl.Controls.Add((Control) this.clientsTabPage);
      this.mainTabControl.Controls.Add((Control) this.visitsTabPage);
      this.mainTabControl.Controls.Add((Control) this.billingTabPage);
      this.mainTabControl.Controls.Add((Control) this.advancedTabPage);
      this.mainTabControl.Name = ResourceStrings2.GetString(39785);
      this.mainTabControl.SelectedIndex = 0;
      this.generalTabPage.BackColor = Color.PaleTurquoise;
      this.generalTabPage.BorderStyle = BorderStyle.Fixed3D;
      this.generalTabPage.Controls.Add((Control) this.similarUsersGroupBox);
      this.generalTabPage.Controls.Add((Control) this.storageGroupBox);
      this.generalTabPage.Controls.Add((Control) this.generalGroupBox);
      this.generalTabPage.Controls.Add((Control) this.logoPictureBox);
      resources.ApplyResources((object) this.generalTabPage, ResourceStrings2.GetString(39820));
      this.generalTabPage.Name = ResourceStrings2.GetString(39820);
      this.generalTabPage.UseVisualStyleBackColor = true;
      this.similarUsersGroupBox.Controls.Add((Control) this.similarUsersWarningLabel);
      this.similarUsersGroupBox.Controls.Add((Control) this.similarUsersLabel);
      this.similarUsersGroupBox.Controls.Add((Control) this.similarUsersPictureBox);
      resources.ApplyResources((object) this.similarUsersGroupBox, ResourceStrings2.GetString(39849));
      this.similarUsersGroupBox.Name = ResourceStrings2.GetString(39849);
      this.similarUsersGroupBox.TabStop = false;
      this.similarUsersWarningLabel.BackColor = Color.AliceBlue;
      this.similarUsersWarningLabel.BorderStyle = BorderStyle.Fixed3D;
      resources.ApplyResources((object) this.similarUsersWarningLabel, ResourceStrings2.GetString(39896));
      this.similarUsersWarningLabel.ForeColor = Color.Navy;
      this.similarUsersWarningLabel.Name = ResourceStrings2.GetString(39896);
      resources.ApplyResources((object) this.similarUsersLabel, ResourceStrings2.GetString(7072));
      this.similarUsersLabel.Name = ResourceStrings2.GetString(7072);
      resources.ApplyResources((object) this.similarUsersPictureBox, ResourceStrings2.GetString(1107));
      this.similarUsersPictureBox.Image = ImageResources.preferences1;
      this.similarUsersPictureBox.Name = ResourceStrings2.GetString(1107);
      this.similarUsersPictureBox.TabStop = false;
      this.storageGroupBox.Controls.Add((Control) this.storageLabel);
      this.storageGroupBox.Controls.Add((Control) this.storagePictureBox);
      resources.ApplyResources((object) this.storageGroupBox, ResourceStrings2.GetString(39949));
      this.storageGroupBox.Name = ResourceStrings2.GetString(39949);
      this.storageGroupBox.TabStop = false;
      resources.ApplyResources((object) this.storageLabel, ResourceStrings2.GetString(39980));
      this.storageLabel.Name = ResourceStrings2.GetString(39980);
      resources.ApplyResources((object) this.storagePictureBox, ResourceStrings2.GetString(1149));
      this.storagePictureBox.Image = ImageResources.harddisk;
      this.storagePictureBox.Name = ResourceStrings2.GetString(1149);
      this.storagePictureBox.TabStop = false;
      this.generalGroupBox.Controls.Add((Control) this.queueChatMessagesCheckBox);
      this.generalGroupBox.Controls.Add((Control) this.restoreHintsCheckBox);
      this.generalGroupBox.Controls.Add((Control) this.instantMessageSoundCheckBox);
      resources.ApplyResources((object) this.generalGroupBox, ResourceStrings2.GetString(1269));
      this.generalGroupBox.Name = ResourceStrings2.GetString(1269);
      this.generalGroupBox.TabStop = false;
      resources.ApplyResources((object) this.queueChatMessagesCheckBox, ResourceStrings2.GetString(39995));
      this.queueChatMessagesCheckBox.Name = ResourceStrings2.GetString(39995);
      this.queueChatMessagesCheckBox.UseVisualStyleBackColor = true;
      resources.ApplyResources((object) this.restoreHintsCheckBox, ResourceStrings2.GetString(40030));
      this.restoreHintsCheckBox.Name = ResourceStrings2.GetString(40030);
      this.restoreHintsCheckBox.UseVisualStyleBackColor = true;
      resources.ApplyResources((object) this.instantMessageSoundCheckBox, ResourceStrings2.GetString(40065));
      this.instantMessageSoundCheckBox.Name = ResourceStrings2.GetString(40065);
      this.instantMessageSoundCheckBox.UseVisualStyleBackColor = true;
      this.logoPictureBox.BorderStyle = BorderStyle.Fixed3D;
      this.logoPictureBox.Image = ImageResources.doctorsoffice2014_new_300x59;
      resources.ApplyResources((object) this.logoPictureBox, ResourceStrings2.GetString(904));
      this.logoPictureBox.Name = ResourceStrings2.GetString(904);
      this.logoPictureBox.TabStop = false;
      this.scheduleTabPage.Controls.Add((Control) this.scheduleOptionsPanel);
      resources.ApplyResources((object) this.scheduleTabPage, ResourceStrings2.GetString(40120));
      this.scheduleTabPage.Name = ResourceStrings2.GetString(40120);
      this.scheduleTabPage.UseVisualStyleBackColor = true;
      this.scheduleOptionsPanel.BorderStyle = BorderStyle.Fixed3D;
      resources.ApplyResources((object) this.scheduleOptionsPanel, ResourceStrings2.GetString(40151));
      this.scheduleOptionsPanel.Name = ResourceStrings2.GetString(40151);
      this.clientsTabPage.Controls.Add((Control) this.clientOptionsPanel);
      resources.ApplyResources((object) this.clientsTabPage, ResourceStrings2.GetString(40194));
      this.clientsTabPage.Name = ResourceStrings2.GetString(40194);
      this.clientsTabPage.UseVisualStyleBackColor = true;
      this.clientOptionsPanel.BackColor = SystemColors.Control;
      this.clientOptionsPanel.BorderStyle = BorderStyle.Fixed3D;
      resources.ApplyResources((object) this.clientOptionsPanel, ResourceStrings2.GetString(40223));
      this.clientOptionsPanel.Name = ResourceStrings2.GetString(40223);
      this.visitsTabPage.Controls.Add((Control) this.visitOptionsPanel);
      resources.ApplyResources((object) this.visitsTabPage, ResourceStrings2.GetString(40276));
      this.visitsTabPage.Name = ResourceStrings2.GetString(40276);
      this.visitsTabPage.UseVisualStyleBackColor = true;
      this.visitOptionsPanel.BackColor = SystemColors.Control;
      this.visitOptionsPanel.BorderStyle = BorderStyle.Fixed3D;
      resources.ApplyResources((object) this.visitOptionsPanel, ResourceStrings2.GetString(40301));
      this.visitOptionsPanel.Name = ResourceStrings2.GetString(40301);
      this.billingTabPage.Controls.Add((Control) this.billingOptionsPanel);
      resources.ApplyResources((object) this.billingTabPage, ResourceStrings2.GetString(40352));
      this.billingTabPage.Name = ResourceStrings2.GetString(40352);
      this.billingTabPage.UseVisualStyleBackColor = true;
      this.billingOptionsPanel.BorderStyle = BorderStyle.Fixed3D;
      resources.ApplyResources((object) this.billingOptionsPanel, ResourceStrings2.GetString(40381));
      this.billingOptionsPanel.Name = ResourceStrings2.GetString(40381);
      this.advancedTabPage.BackColor = Color.PaleTurquoise;
      this.advancedTabPage.BorderStyle = BorderStyle.Fixed3D;
      this.advancedTabPage.Controls.Add((Control) this.advancedTabControl);
      resources.ApplyResources((object) this.advancedTabPage, ResourceStrings2.GetString(40422));
      this.advancedTabPage.Name = ResourceStrings2.GetString(40422);
      this.advancedTabPage.UseVisualStyleBackColor = true;
      resources.ApplyResources((object) this.advancedTabControl, ResourceStrings2.GetString(40453));
      this.advancedTabControl.Controls.Add((Control) this.communicationsTabPage);
      this.advancedTabControl.Controls.Add((Control) this.doctorsTabPage);
      this.advancedTabControl.Controls.Add((Control) this.practiceTabPage);
      this.advancedTabControl.Multiline = true;
      this.advancedTabControl.Name = ResourceStrings2.GetString(40453);
      this.advancedTabControl.SelectedIndex = 0;
      this.advancedTabControl.SelectedIndexChanged += new EventHandler(this.AdvancedTabControl_SelectedIndexChanged);
      this.communicationsTabPage.BackColor = Color.PaleTurquoise;
      this.communicationsTabPage.Controls.Add((Control) this.syncGroupBox);
      this.communicationsTabPage.Controls.Add((Control) this.logsGroupBox);
      this.communicationsTabPage.Controls.Add((Control) this.networkGroupBox);
      this.communicationsTabPage.Controls.Add((Control) this.commandTimeoutGroupBox);
      this.communicationsTabPage.Controls.Add((Control) this.notificationsGroupBox);
      this.communicationsTabPage.Controls.Add((Control) this.loaderAnimationGroupBox);
      this.communicationsTabPage.Controls.Add((Control) this.internetGroupBox);
      this.communicationsTabPage.Controls.Add((Control) this.cacheGroupBox);
      resources.ApplyResources((object) this.communicationsTabPage, ResourceStrings2.GetString(40490));
      this.communicationsTabPage.Name = ResourceStrings2.GetString(40490);
      this.communicationsTabPage.UseVisualStyleBackColor = true;
      this.syncGroupBox.Controls.Add((Control) this.superSaasSyncButton);
      this.syncGroupBox.Controls.Add((Control) this.googleSyncButton);
      resources.ApplyResources((object) this.syncGroupBox, ResourceStrings2.GetString(40507));
      this.syncGroupBox.Name = ResourceStrings2.GetString(40507);
      this.syncGroupBox.TabStop = false;
      resources.ApplyResources((object) this.superSaasSyncButton, ResourceStrings2.GetString(1231));
      this.superSaasSyncButton.Name = ResourceStrings2.GetString(1231);
      this.superSaasSyncButton.UseVisualStyleBackColor = true;
      this.superSaasSyncButton.Click += new EventHandler(this.SuperSaasSyncButton_Click);
      resources.ApplyResources((object) this.googleSyncButton, ResourceStrings2.GetString(430));
      this.googleSyncButton.Name = ResourceStrings2.GetString(430);
      this.googleSyncButton.UseVisualStyleBackColor = true;
      this.googleSyncButton.Click += new EventHandler(this.GoogleSyncButton_Click);
      this.logsGroupBox.Controls.Add((Control) this.copyLogsButton);
      resources.ApplyResources((object) this.logsGroupBox, ResourceStrings2.GetString(40528));
      this.logsGroupBox.Name = ResourceStrings2.GetString(40528);
      this.logsGroupBox.TabStop = false;
      resources.ApplyResources((object) this.copyLogsButton, ResourceStrings2.GetString(40547));
      this.copyLogsButton.BackColor = SystemColors.Control;
      this.copyLogsButton.Name = ResourceStrings2.GetString(40547);
      this.copyLogsButton.UseVisualStyleBackColor = false;
      this.copyLogsButton.Click += new EventHandler(this.CopyLogsButton_Click);
      this.networkGroupBox.Controls.Add((Control) this.communicationsPortNumericUpDown);
      this.networkGroupBox.Controls.Add((Control) this.portLabel);
      this.networkGroupBox.Controls.Add((Control) this.computerNameTextBox);
      this.networkGroupBox.Controls.Add((Control) this.computerNameLabel);
      this.networkGroupBox.Controls.Add((Control) this.listeningOnLabel);
      resources.ApplyResources((object) this.networkGroupBox, ResourceStrings2.GetString(32563));
      this.networkGroupBox.Name = ResourceStrings2.GetString(32563);
      this.networkGroupBox.TabStop = false;
      resources.ApplyResources((object) this.communicationsPortNumericUpDown, ResourceStrings2.GetString(40574));
      this.communicationsPortNumericUpDown.Maximum = new Decimal(new int[4]
      {
        1000000,
        0,
        0,
        0
      });
      this.communicationsPortNumericUpDown.Name = ResourceStrings2.GetString(40574);
      resources.ApplyResources((object) this.portLabel, ResourceStrings2.GetString(1942));
      this.portLabel.Name = ResourceStrings2.GetString(1942);
      resources.ApplyResources((object) this.computerNameTextBox, ResourceStrings2.GetString(40609));
      this.computerNameTextBox.Name = ResourceStrings2.GetString(40609);
      resources.ApplyResources((object) this.computerNameLabel, ResourceStrings2.GetString(652));
      this.computerNameLabel.Name = ResourceStrings2.GetString(652);
      resources.ApplyResources((object) this.listeningOnLabel, ResourceStrings2.GetString(40668));
      this.listeningOnLabel.Name = ResourceStrings2.GetString(40668);
      resources.ApplyResources((object) this.commandTimeoutGroupBox, ResourceStrings2.GetString(40697));
      this.commandTimeoutGroupBox.Controls.Add((Control) this.commandTimeoutNumericUpDown);
      this.commandTimeoutGroupBox.Controls.Add((Control) this.commandTimeoutUnitLabel);
      this.commandTimeoutGroupBox.Controls.Add((Control) this.commandTimeoutLabel);
      this.commandTimeoutGroupBox.Name = ResourceStrings2.GetString(40697);
      this.commandTimeoutGroupBox.TabStop = false;
      resources.ApplyResources((object) this.commandTimeoutNumericUpDown, ResourceStrings2.GetString(40716));
      this.commandTimeoutNumericUpDown.Maximum = new Decimal(new int[4]
      {
        500,
        0,
        0,
        0
      });
      this.commandTimeoutNumericUpDown.Name = ResourceStrings2.GetString(40716);
      resources.ApplyResources((object) this.commandTimeoutUnitLabel, ResourceStrings2.GetString(3552));
      this.commandTimeoutUnitLabel.Name = ResourceStrings2.GetString(3552);
      resources.ApplyResources((object) this.commandTimeoutLabel, ResourceStrings2.GetString(1998));
      this.commandTimeoutLabel.Name = ResourceStrings2.GetString(1998);
      this.notificationsGroupBox.BackColor = Color.PaleTurquoise;
      this.notificationsGroupBox.Controls.Add((Control) this.checkInternetBookingsCheckBox);
      this.notificationsGroupBox.Controls.Add((Control) this.updateMethodLabel);
      this.notificationsGroupBox.Controls.Add((Control) this.updateMethodComboBox);
      this.notificationsGroupBox.Controls.Add((Control) this.sendReloadNotificationsCheckBox);
      this.notificationsGroupBox.Controls.Add((Control) this.reloadNeededSoundCheckBox);
      resources.ApplyResources((object) this.notificationsGroupBox, ResourceStrings2.GetString(351));
      this.notificationsGroupBox.Name = ResourceStrings2.GetString(351);
      this.notificationsGroupBox.TabStop = false;
      resources.ApplyResources((object) this.checkInternetBookingsCheckBox, ResourceStrings2.GetString(40777));
      this.checkInternetBookingsCheckBox.Name = ResourceStrings2.GetString(40777);
      this.checkInternetBookingsCheckBox.UseVisualStyleBackColor = true;
      resources.ApplyResources((object) this.updateMethodLabel, ResourceStrings2.GetString(35476));
      this.updateMethodLabel.Name = ResourceStrings2.GetString(35476);
      this.updateMethodComboBox.FormattingEnabled = true;
      this.updateMethodComboBox.Items.AddRange(new object[4]
      {
        (object) resources.GetString(ResourceStrings2.GetString(40826)),
        (object) resources.GetString(ResourceStrings2.GetString(40867)),
        (object) resources.GetString(ResourceStrings2.GetString(40910)),
        (object) resources.GetString(ResourceStrings2.GetString(40953))
      });
      resources.ApplyResources((object) this.updateMethodComboBox, ResourceStrings2.GetString(40996));
      this.updateMethodComboBox.Name = ResourceStrings2.GetString(40996);
      resources.ApplyResources((object) this.sendReloadNotificationsCheckBox, ResourceStrings2.GetString(41025));
      this.sendReloadNotificationsCheckBox.Name = ResourceStrings2.GetString(41025);
      this.sendReloadNotificationsCheckBox.UseVisualStyleBackColor = true;
      resources.ApplyResources((object) this.reloadNeededSoundCheckBox, ResourceStrings2.GetString(41066));
      this.reloadNeededSoundCheckBox.Name = ResourceStrings2.GetString(41066);
      this.reloadNeededSoundCheckBox.UseVisualStyleBackColor = true;
      this.loaderAnimationGroupBox.Controls.Add((Control) this.loaderAnimationComboBox);
      this.loaderAnimationGroupBox.Controls.Add((Control) this.loaderAnimationLabel);
      resources.ApplyResources((object) this.loaderAnimationGroupBox, ResourceStrings2.GetString(1322));
      this.loaderAnimationGroupBox.Name = ResourceStrings2.GetString(1322);
      this.loaderAnimationGroupBox.TabStop = false;
      this.loaderAnimationComboBox.DrawMode = DrawMode.OwnerDrawFixed;
      this.loaderAnimationComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
      this.loaderAnimationComboBox.FormattingEnabled = true;
      this.loaderAnimationComboBox.ImageList = (ImageList) null;
      this.loaderAnimationComboBox.Items.AddRange(new object[11]
      {
        (object) resources.GetString(ResourceStrings2.GetString(41117)),
        (object) resources.GetString(ResourceStrings2.GetString(41158)),
        (object) resources.GetString(ResourceStrings2.GetString(41201)),
        (object) resources.GetString(ResourceStrings2.GetString(41244)),
        (object) resources.GetString(ResourceStrings2.GetString(41287)),
        (object) resources.GetString(ResourceStrings2.GetString(41330)),
        (object) resources.GetString(ResourceStrings2.GetString(41373)),
        (object) resources.GetString(ResourceStrings2.GetString(41416)),
        (object) resources.GetString(ResourceStrings2.GetString(41459)),
        (object) resources.GetString(ResourceStrings2.GetString(41502)),
        (object) resources.GetString(ResourceStrings2.GetString(41545))
      });
      resources.ApplyResources((object) this.loaderAnimationComboBox, ResourceStrings2.GetString(41590));
      this.loaderAnimationComboBox.Name = ResourceStrings2.GetString(41590);
      resources.ApplyResources((object) this.loaderAnimationLabel, ResourceStrings2.GetString(7183));
      this.loaderAnimationLabel.Name = ResourceStrings2.GetString(7183);
      this.internetGroupBox.Controls.Add((Control) this.screenNameLabel);
      this.internetGroupBox.Controls.Add((Control) this.screenNameTextBox);
      this.internetGroupBox.Controls.Add((Control) this.useCommunicationsCheckBox);
      this.internetGroupBox.Controls.Add((Control) this.allowInternetCommunicationsCheckBox);
      this.internetGroupBox.Controls.Add((Control) this.externalIpLabel);
      resources.ApplyResources((object) this.internetGroupBox, ResourceStrings2.GetString(10339));
      this.internetGroupBox.Name = ResourceStrings2.GetString(10339);
      this.internetGroupBox.TabStop = false;
      resources.ApplyResources((object) this.screenNameLabel, ResourceStrings2.GetString(6016));
      this.screenNameLabel.Name = ResourceStrings2.GetString(6016);
      resources.ApplyResources((object) this.screenNameTextBox, ResourceStrings2.GetString(41619));
      this.screenNameTextBox.Name = ResourceStrings2.GetString(41619);
      resources.ApplyResources((object) this.useCommunicationsCheckBox, ResourceStrings2.GetString(41654));
      this.useCommunicationsCheckBox.Name = ResourceStrings2.GetString(41654);
      this.useCommunicationsCheckBox.UseVisualStyleBackColor = true;
      resources.ApplyResources((object) this.allowInternetCommunicationsCheckBox, ResourceStrings2.GetString(41705));
      this.allowInternetCommunicationsCheckBox.Name = ResourceStrings2.GetString(41705);
      this.allowInternetCommunicationsCheckBox.UseVisualStyleBackColor = true;
      resources.ApplyResources((object) this.externalIpLabel, ResourceStrings2.GetString(41748));
      this.externalIpLabel.Name = ResourceStrings2.GetString(41748);
      resources.ApplyResources((object) this.cacheGroupBox, ResourceStrings2.GetString(1288));
      this.cacheGroupBox.Controls.Add((Control) this.cacheRefreshALotRadioButton);
      this.cacheGroupBox.Controls.Add((Control) this.cacheRefreshALotInfrequentlyRadioButton);
      this.cacheGroupBox.Controls.Add((Control) this.cacheRefreshCurrentRadioButton);
      this.cacheGroupBox.Controls.Add((Control) this.cacheRefreshAllRadioButton);
      this.cacheGroupBox.Controls.Add((Control) this.cacheOffRadioButton);
      this.cacheGroupBox.Name = ResourceStrings2.GetString(1288);
      this.cacheGroupBox.TabStop = false;
      resources.ApplyResources((object) this.cacheRefreshALotRadioButton, ResourceStrings2.GetString(41793));
      this.cacheRefreshALotRadioButton.Name = ResourceStrings2.GetString(41793);
      this.cacheRefreshALotRadioButton.UseVisualStyleBackColor = true;
      resources.ApplyResources((object) this.cacheRefreshALotInfrequentlyRadioButton, ResourceStrings2.GetString(41828));
      this.cacheRefreshALotInfrequentlyRadioButton.Name = ResourceStrings2.GetString(41828);
      this.cacheRefreshALotInfrequentlyRadioButton.UseVisualStyleBackColor = true;
      resources.ApplyResources((object) this.cacheRefreshCurrentRadioButton, ResourceStrings2.GetString(41863));
      this.cacheRefreshCurrentRadioButton.Name = ResourceStrings2.GetString(41863);
      this.cacheRefreshCurrentRadioButton.UseVisualStyleBackColor = true;
      resources.ApplyResources((object) this.cacheRefreshAllRadioButton, ResourceStrings2.GetString(41898));
      this.cacheRefreshAllRadioButton.Name = ResourceStrings2.GetString(41898);
      this.cacheRefreshAllRadioButton.UseVisualStyleBackColor = true;
      resources.ApplyResources((object) this.cacheOffRadioButton, ResourceStrings2.GetString(41933));
      this.cacheOffRadioButton.Checked = true;
      this.cacheOffRadioButton.Name = ResourceStrings2.GetString(41933);
      this.cacheOffRadioButton.TabStop = true;
      this.cacheOffRadioButton.UseVisualStyleBackColor = true;
      this.doctorsTabPage.BackColor = Color.PaleTurquoise;
      this.doctorsTabPage.Controls.Add((Control) this.multiDoctorGroupBox);
      this.doctorsTabPage.Controls.Add((Control) this.accountGroupBox);
      resources.ApplyResources((object) this.doctorsTabPage, ResourceStrings2.GetString(41968));
      this.doctorsTabPage.Name = ResourceStrings2.GetString(41968);
      this.doctorsTabPage.UseVisualStyleBackColor = true;
      this.multiDoctorGroupBox.Controls.Add((Control) this.hideNormalDoctorsIconCheckBox);
      this.multiDoctorGroupBox.Controls.Add((Control) this.checkOverlappingsCheckBox);
      this.multiDoctorGroupBox.Controls.Add((Control) this.sortDoctorsInToolbarCheckBox);
      this.multiDoctorGroupBox.Controls.Add((Control) this.saveScheduleDateCheckBox);
      resources.ApplyResources((object) this.multiDoctorGroupBox, ResourceStrings2.GetString(41985));
      this.multiDoctorGroupBox.Name = ResourceStrings2.GetString(41985);
      this.multiDoctorGroupBox.TabStop = false;
      resources.ApplyResources((object) this.hideNormalDoctorsIconCheckBox, ResourceStrings2.GetString(42006));
      this.hideNormalDoctorsIconCheckBox.Name = ResourceStrings2.GetString(42006);
      this.hideNormalDoctorsIconCheckBox.UseVisualStyleBackColor = true;
      resources.ApplyResources((object) this.checkOverlappingsCheckBox, ResourceStrings2.GetString(42071));
      this.checkOverlappingsCheckBox.Name = ResourceStrings2.GetString(42071);
      this.checkOverlappingsCheckBox.UseVisualStyleBackColor = true;
      resources.ApplyResources((object) this.sortDoctorsInToolbarCheckBox, ResourceStrings2.GetString(42144));
      this.sortDoctorsInToolbarCheckBox.Name = ResourceStrings2.GetString(42144);
      this.sortDoctorsInToolbarCheckBox.UseVisualStyleBackColor = true;
      resources.ApplyResources((object) this.saveScheduleDateCheckBox, ResourceStrings2.GetString(42183));
      this.saveScheduleDateCheckBox.Name = ResourceStrings2.GetString(42183);
      this.saveScheduleDateCheckBox.UseVisualStyleBackColor = true;
      this.accountGroupBox.Controls.Add((Control) this.accountPasswordTextBox);
      this.accountGroupBox.Controls.Add((Control) this.accountPasswordLabel);
      this.accountGroupBox.Controls.Add((Control) this.accountNameLabel);
      this.accountGroupBox.Controls.Add((Control) this.accountConnectButton);
      this.accountGroupBox.Controls.Add((Control) this.accountStatusLabel);
      this.accountGroupBox.Controls.Add((Control) this.firstChoiceComboBox);
      this.accountGroupBox.Controls.Add((Control) this.firstChoiceLabel);
      this.accountGroupBox.Controls.Add((Control) this.secondChoiceComboBox);
      this.accountGroupBox.Controls.Add((Control) this.secondChoiceLabel);
      this.accountGroupBox.Controls.Add((Control) this.thirdChoiceComboBox);
      this.accountGroupBox.Controls.Add((Control) this.thirdChoiceLabel);
      resources.ApplyResources((object) this.accountGroupBox, ResourceStrings2.GetString(42222));
      this.accountGroupBox.Name = ResourceStrings2.GetString(42222);
      this.accountGroupBox.TabStop = false;
      resources.ApplyResources((object) this.accountPasswordTextBox, ResourceStrings2.GetString(42243));
      this.accountPasswordTextBox.Name = ResourceStrings2.GetString(42243);
      this.accountPasswordTextBox.UseSystemPasswordChar = true;
      resources.ApplyResources((object) this.accountPasswordLabel, ResourceStrings2.GetString(7036));
      this.accountPasswordLabel.Name = ResourceStrings2.GetString(7036);
      resources.ApplyResources((object) this.accountNameLabel, ResourceStrings2.GetString(7085));
      this.accountNameLabel.Name = ResourceStrings2.GetString(7085);
      this.accountConnectButton.BackColor = SystemColors.ButtonFace;
      resources.ApplyResources((object) this.accountConnectButton, ResourceStrings2.GetString(42288));
      this.accountConnectButton.Name = ResourceStrings2.GetString(42288);
      this.accountConnectButton.UseVisualStyleBackColor = false;
      this.accountConnectButton.Click += new EventHandler(this.AccountConnectButton_Click);
      resources.ApplyResources((object) this.accountStatusLabel, ResourceStrings2.GetString(34475));
      this.accountStatusLabel.Name = ResourceStrings2.GetString(34475);
      this.firstChoiceComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
      this.firstChoiceComboBox.FormattingEnabled = true;
      resources.ApplyResources((object) this.firstChoiceComboBox, ResourceStrings2.GetString(42339));
      this.firstChoiceComboBox.Name = ResourceStrings2.GetString(42339);
      this.firstChoiceComboBox.Sorted = true;
      resources.ApplyResources((object) this.firstChoiceLabel, ResourceStrings2.GetString(1341));
      this.firstChoiceLabel.Name = ResourceStrings2.GetString(1341);
      this.secondChoiceComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
      this.secondChoiceComboBox.FormattingEnabled = true;
      resources.ApplyResources((object) this.secondChoiceComboBox, ResourceStrings2.GetString(42384));
      this.secondChoiceComboBox.Name = ResourceStrings2.GetString(42384);
      this.secondChoiceComboBox.Sorted = true;
      resources.ApplyResources((object) this.secondChoiceLabel, ResourceStrings2.GetString(665));
      this.secondChoiceLabel.Name = ResourceStrings2.GetString(665);
      this.thirdChoiceComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
      this.thirdChoiceComboBox.FormattingEnabled = true;
      this.thirdChoiceComboBox.Items.AddRange(new object[7]
      {
        (object) resources.GetString(ResourceStrings2.GetString(42429)),
        (object) resources.GetString(ResourceStrings2.GetString(42488)),
        (object) resources.GetString(ResourceStrings2.GetString(42549)),
        (object) resources.GetString(ResourceStrings2.GetString(42610)),
        (object) resources.GetString(ResourceStrings2.GetString(42671)),
        (object) resources.GetString(ResourceStrings2.GetString(42732)),
        (object) resources.GetString(ResourceStrings2.GetString(42793))
      });
      resources.ApplyResources((object) this.thirdChoiceComboBox, ResourceStrings2.GetString(42854));
      this.thirdChoiceComboBox.Name = ResourceStrings2.GetString(42854);
      resources.ApplyResources((object) this.thirdChoiceLabel, ResourceStrings2.GetString(695));
      this.thirdChoiceLabel.Name = ResourceStrings2.GetString(695);
      this.practiceTabPage.BackColor = Color.PaleTurquoise;
      this.practiceTabPage.Controls.Add((Control) this.practiceInfoGroupBox);
      this.practiceTabPage.Controls.Add((Control) this.emailGroupBox);
      resources.ApplyResources((object) this.practiceTabPage, ResourceStrings2.GetString(42901));
      this.practiceTabPage.Name = ResourceStrings2.GetString(42901);
      this.practiceInfoGroupBox.Controls.Add((Control) this.practiceEmailTextBox);
      this.practiceInfoGroupBox.Controls.Add((Control) this.practiceEmailLabel);
      this.practiceInfoGroupBox.Controls.Add((Control) this.practicePhoneTextBox);
      this.practiceInfoGroupBox.Controls.Add((Control) this.practicePhoneLabel);
      this.practiceInfoGroupBox.Controls.Add((Control) this.practiceAddressTextBox);
      this.practiceInfoGroupBox.Controls.Add((Control) this.practiceAddressLabel);
      this.practiceInfoGroupBox.Controls.Add((Control) this.practiceNameTextBox);
      this.practiceInfoGroupBox.Controls.Add((Control) this.practiceNameLabel);
      resources.ApplyResources((object) this.practiceInfoGroupBox, ResourceStrings2.GetString(42918));
      this.practiceInfoGroupBox.Name = ResourceStrings2.GetString(42918);
      this.practiceInfoGroupBox.TabStop = false;
      resources.ApplyResources((object) this.practiceEmailTextBox, ResourceStrings2.GetString(42939));
      this.practiceEmailTextBox.Name = ResourceStrings2.GetString(42939);
      resources.ApplyResources((object) this.practiceEmailLabel, ResourceStrings2.GetString(42980));
      this.practiceEmailLabel.Name = ResourceStrings2.GetString(42980);
      resources.ApplyResources((object) this.practicePhoneTextBox, ResourceStrings2.GetString(42995));
      this.practicePhoneTextBox.Name = ResourceStrings2.GetString(42995);
      resources.ApplyResources((object) this.practicePhoneLabel, ResourceStrings2.GetString(43036));
      this.practicePhoneLabel.Name = ResourceStrings2.GetString(43036);
      resources.ApplyResources((object) this.practiceAddressTextBox, ResourceStrings2.GetString(43051));
      this.practiceAddressTextBox.Name = ResourceStrings2.GetString(43051);
      resources.ApplyResources((object) this.practiceAddressLabel, ResourceStrings2.GetString(43096));
      this.practiceAddressLabel.Name = ResourceStrings2.GetString(43096);
      resources.ApplyResources((object) this.practiceNameTextBox, ResourceStrings2.GetString(43111));
      this.practiceNameTextBox.Name = ResourceStrings2.GetString(43111);
      resources.ApplyResources((object) this.practiceNameLabel, ResourceStrings2.GetString(43150));
      this.practiceNameLabel.Name = ResourceStrings2.GetString(43150);
      this.emailGroupBox.Controls.Add((Control) this.sendTestEmailButton);
      this.emailGroupBox.Controls.Add((Control) this.smtpPortTextBox);
      this.emailGroupBox.Controls.Add((Control) this.smtpPortLabel);
      this.emailGroupBox.Controls.Add((Control) this.smtpServerTextBox);
      this.emailGroupBox.Controls.Add((Control) this.smtpServerLabel);
      this.emailGroupBox.Controls.Add((Control) this.emailPasswordTextBox);
      this.emailGroupBox.Controls.Add((Control) this.emailPasswordLabel);
      this.emailGroupBox.Controls.Add((Control) this.emailAccountTextBox);
      this.emailGroupBox.Controls.Add((Control) this.emailAccountLabel);
      resources.ApplyResources((object) this.emailGroupBox, ResourceStrings2.GetString(43165));
      this.emailGroupBox.Name = ResourceStrings2.GetString(43165);
      this.emailGroupBox.TabStop = false;
      resources.ApplyResources((object) this.sendTestEmailButton, ResourceStrings2.GetString(43186));
      this.sendTestEmailButton.Name = ResourceStrings2.GetString(43186);
      this.sendTestEmailButton.UseVisualStyleBackColor = true;
      this.sendTestEmailButton.Click += new EventHandler(this.SendTestEmailButton_Click);
      resources.ApplyResources((object) this.smtpPortTextBox, ResourceStrings2.GetString(43217));
      this.smtpPortTextBox.Name = ResourceStrings2.GetString(43217);
      resources.ApplyResources((object) this.smtpPortLabel, ResourceStrings2.GetString(43258));
      this.smtpPortLabel.Name = ResourceStrings2.GetString(43258);
      resources.ApplyResources((object) this.smtpServerTextBox, ResourceStrings2.GetString(43273));
      this.smtpServerTextBox.Name = ResourceStrings2.GetString(43273);
      resources.ApplyResources((object) this.smtpServerLabel, ResourceStrings2.GetString(43318));
      this.smtpServerLabel.Name = ResourceStrings2.GetString(43318);
      resources.ApplyResources((object) this.emailPasswordTextBox, ResourceStrings2.GetString(43333));
      this.emailPasswordTextBox.Name = ResourceStrings2.GetString(43333);
      this.emailPasswordTextBox.UseSystemPasswordChar = true;
      resources.ApplyResources((object) this.emailPasswordLabel, ResourceStrings2.GetString(43374));
      this.emailPasswordLabel.Name = ResourceStrings2.GetString(43374);
      resources.ApplyResources((object) this.emailAccountTextBox, ResourceStrings2.GetString(43389));
      this.emailAccountTextBox.Name = ResourceStrings2.GetString(43389);
      resources.ApplyResources((object) this.emailAccountLabel, ResourceStrings2.GetString(1867));
      this.emailAccountLabel.Name = ResourceStrings2.GetString(1867);
      resources.ApplyResources((object) this.okButton, ResourceStrings2.GetString(43428));
      this.okButton.DialogResult = DialogResult.OK;
      this.okButton.Name = ResourceStrings2.GetString(43428);
      this.okButton.UseVisualStyleBackColor = true;
      this.okButton.Click += new EventHandler(this.OkButton_Click);
      resources.ApplyResources((object) this.cancelButton, ResourceStrings2.GetString(589));
      this.cancelButton.DialogResult = DialogResult.Cancel;
      this.cancelButton.Name = ResourceStrings2.GetString(589);
      this.cancelButton.UseVisualStyleBackColor = true;
      resources.ApplyResources((object) this.spareGroupBox, ResourceStrings2.GetString(32544));
      this.spareGroupBox.Name = ResourceStrings2.GetString(32544);
      this.spareGroupBox.TabStop = false;
      this.tabImageList.ImageStream = (ImageListStreamer) resources.GetObject(ResourceStrings2.GetString(43445));
      this.tabImageList.TransparentColor = Color.Transparent;
      this.tabImageList.Images.SetKeyName(0, ResourceStrings2.GetString(43494));
      this.tabImageList.Images.SetKeyName(1, ResourceStrings2.GetString(43521));
      this.tabImageList.Images.SetKeyName(2, ResourceStrings2.GetString(43548));
      this.tabImageList.Images.SetKeyName(3, ResourceStrings2.GetString(43569));
      this.tabImageList.Images.SetKeyName(4, ResourceStrings2.GetString(43596));
      this.tabImageList.Images.SetKeyName(5, ResourceStrings2.GetString(43631));
      resources.ApplyResources((object) this, ResourceStrings2.GetString(727));
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add((Control) this.cancelButton);
      this.Controls.Add((Control) this.okButton);
      this.Controls.Add((Control) this.mainTabControl);
      this.FormBorderStyle = FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = ResourceStrings2.GetString(43666);
      this.SizeGripStyle = SizeGripStyle.Hide;
      this.mainTabControl.ResumeLayout(false);
      this.generalTabPage.ResumeLayout(false);
      this.generalTabPage.PerformLayout();
      this.similarUsersGroupBox.ResumeLayout(false);
      ((ISupportInitialize) this.similarUsersPictureBox).EndInit();
      this.storageGroupBox.ResumeLayout(false);
      ((ISupportInitialize) this.storagePictureBox).EndInit();
      this.generalGroupBox.ResumeLayout(false);
      this.generalGroupBox.PerformLayout();
      ((ISupportInitialize) this.logoPictureBox).EndInit();
      this.scheduleTabPage.ResumeLayout(false);
      this.clientsTabPage.ResumeLayout(false);
      this.visitsTabPage.ResumeLayout(false);
      this.billingTabPage.ResumeLayout(false);
      this.advancedTabPage.ResumeLayout(false);
      this.advancedTabControl.ResumeLayout(false);
      this.communicationsTabPage.ResumeLayout(false);
      this.syncGroupBox.ResumeLayout(false);
      this.logsGroupBox.ResumeLayout(false);
      this.networkGroupBox.ResumeLayout(false);
      this.networkGroupBox.PerformLayout();
      ((ISupportInitialize) this.communicationsPortNumericUpDown).EndInit();
      this.commandTimeoutGroupBox.ResumeLayout(false);
      this.commandTimeoutGroupBox.PerformLayout();
      ((ISupportInitialize) this.commandTimeoutNumericUpDown).EndInit();
      this.notificationsGroupBox.ResumeLayout(false);
      this.notificationsGroupBox.PerformLayout();
      this.loaderAnimationGroupBox.ResumeLayout(false);
      this.loaderAnimationGroupBox.PerformLayout();
      this.internetGroupBox.ResumeLayout(false);
      this.internetGroupBox.PerformLayout();
      this.cacheGroupBox.ResumeLayout(false);
      this.cacheGroupBox.PerformLayout();
      this.doctorsTabPage.ResumeLayout(false);
      this.multiDoctorGroupBox.ResumeLayout(false);
      this.multiDoctorGroupBox.PerformLayout();
      this.accountGroupBox.ResumeLayout(false);
      this.accountGroupBox.PerformLayout();
      this.practiceTabPage.ResumeLayout(false);
      this.practiceInfoGroupBox.ResumeLayout(false);
      this.practiceInfoGroupBox.PerformLayout();
      this.emailGroupBox.ResumeLayout(false);
      this.emailGroupBox.PerformLayout();
      this.ResumeLayout(false);
    }
  }
}
