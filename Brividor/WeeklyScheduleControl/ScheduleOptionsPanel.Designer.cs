namespace Brividor.WeeklyScheduleControl
{
    public partial class ScheduleOptionsPanel
    {
        /// <summary>
        /// Initialises the components
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScheduleOptionsPanel));
            this.reminderCountInput = new System.Windows.Forms.NumericUpDown();
            this.remindersGroup = new System.Windows.Forms.GroupBox();
            this.hideNonPreferredColourButton = new Brividor.DorriVio.ColourButton();
            this.logRotateCheck = new System.Windows.Forms.CheckBox();
            this.gridHoursFontButton = new System.Windows.Forms.Button();
            this.holidayColourButton = new Brividor.DorriVio.ColourButton();
            this.highlightHoursCheckBox = new System.Windows.Forms.CheckBox();
            this.reminderCountLabel = new System.Windows.Forms.Label();
            this.addReminderButton = new System.Windows.Forms.Button();
            this.notificationsGroup = new System.Windows.Forms.GroupBox();
            this.dayBoxTextLabel = new Brividor.DorriVio.ColourLabel();
            this.dayBoxSetting2Preview = new Brividor.DorriVio.BrushPreview();
            this.confirmedBrushPreview = new Brividor.DorriVio.BrushPreview();
            this.colourLegendLabel = new System.Windows.Forms.Label();
            this.weekBoxTextLabel = new Brividor.DorriVio.ColourLabel();
            this.weekBoxSetting2Preview = new Brividor.DorriVio.BrushPreview();
            this.holidayBrushPreview = new Brividor.DorriVio.BrushPreview();
            this.logNoteLabel = new System.Windows.Forms.Label();
            this.displayGroup = new System.Windows.Forms.GroupBox();
            this.pendingLabel = new System.Windows.Forms.Label();
            this.nextApptTextLabel = new Brividor.DorriVio.ColourLabel();
            this.cancelledLabel = new System.Windows.Forms.Label();
            this.cancelledColourLabel = new Brividor.DorriVio.ColourLabel();
            this.busyBrushPreview = new Brividor.DorriVio.BrushPreview();
            this.cancelledColourButton = new Brividor.DorriVio.ColourButton();
            this.freeBrushPreview = new Brividor.DorriVio.BrushPreview();
            this.nextApptBorderButton = new Brividor.DorriVio.ColourButton();
            this.customColoursGroup = new System.Windows.Forms.GroupBox();
            this.customColourSetButton = new System.Windows.Forms.Button();
            this.customColourResetButton = new System.Windows.Forms.Button();
            this.customColourApplyButton = new System.Windows.Forms.Button();
            this.locationsList = new System.Windows.Forms.ListView();
            this.locationsNameColumn = new System.Windows.Forms.ColumnHeader();
            this.locationsImages = new System.Windows.Forms.ImageList(this.components);
            this.appointmentBorderWidthBox = new System.Windows.Forms.NumericUpDown();
            this.slotMinutesLabel = new System.Windows.Forms.Label();
            this.timeSlotsGroup = new System.Windows.Forms.GroupBox();
            this.archiveEncryptCheck = new System.Windows.Forms.CheckBox();
            this.archiveRestoreButton = new System.Windows.Forms.Button();
            this.logPathLabel = new System.Windows.Forms.Label();
            this.logSizeLabel = new System.Windows.Forms.Label();
            this.defaultAppointmentDurationBox = new System.Windows.Forms.NumericUpDown();
            this.hoursBeforeUpDown = new System.Windows.Forms.NumericUpDown();
            this.locationsNoteLabel = new System.Windows.Forms.Label();
            this.dateLabel = new System.Windows.Forms.Label();
            this.weekStartLabel = new System.Windows.Forms.Label();
            this.appointmentDatePicker = new System.Windows.Forms.DateTimePicker();
            this.checkOverlappingsOnWeekChangeCheckBox = new System.Windows.Forms.CheckBox();
            this.viewModeCombo = new System.Windows.Forms.ComboBox();
            this.viewModeLabel = new System.Windows.Forms.Label();
            this.optionsTabs = new System.Windows.Forms.TabControl();
            this.locationsTab = new System.Windows.Forms.TabPage();
            this.printButton = new System.Windows.Forms.Button();
            this.printGroup = new System.Windows.Forms.GroupBox();
            this.colourLegendGroup = new System.Windows.Forms.GroupBox();
            this.weekendLabel = new System.Windows.Forms.Label();
            this.busyColourLabel = new Brividor.DorriVio.ColourLabel();
            this.busyLabel = new System.Windows.Forms.Label();
            this.freeColourLabel = new Brividor.DorriVio.ColourLabel();
            this.todayBrushPreview = new Brividor.DorriVio.BrushPreview();
            this.todayColourButton = new Brividor.DorriVio.ColourButton();
            this.preferredTimesPreview = new Brividor.DorriVio.BrushPreview();
            this.preferredTimesBorderButton = new Brividor.DorriVio.ColourButton();
            this.smsTemplatesGroup = new System.Windows.Forms.GroupBox();
            this.logEnabledCheck = new System.Windows.Forms.CheckBox();
            this.gatewayTlsCheck = new System.Windows.Forms.CheckBox();
            this.appointmentDetailFontButton = new System.Windows.Forms.Button();
            this.customColoursTab = new System.Windows.Forms.TabPage();
            this.smsGroup = new System.Windows.Forms.GroupBox();
            this.dragAppointmentsCheckBox = new System.Windows.Forms.CheckBox();
            this.compactViewCheck = new System.Windows.Forms.CheckBox();
            this.continousDaySegmentCheckBox = new System.Windows.Forms.CheckBox();
            this.layoutGroup = new System.Windows.Forms.GroupBox();
            this.layoutDayRadio = new System.Windows.Forms.RadioButton();
            this.layoutWeekRadio = new System.Windows.Forms.RadioButton();
            this.locationsGroup = new System.Windows.Forms.GroupBox();
            this.printResetButton = new System.Windows.Forms.Button();
            this.smsShortenLinksCheck = new System.Windows.Forms.CheckBox();
            this.highlightLocationsCheckBox = new System.Windows.Forms.CheckBox();
            this.printLocationOnTextListCheckBox = new System.Windows.Forms.CheckBox();
            this.checkDifferentLocationOverlappingsCheckBox = new System.Windows.Forms.CheckBox();
            this.locationAddButton = new System.Windows.Forms.Button();
            this.locationEditButton = new System.Windows.Forms.Button();
            this.locationRemoveButton = new System.Windows.Forms.Button();
            this.locationGroupsList = new System.Windows.Forms.ListView();
            this.restrictedLocationsNameColumn = new System.Windows.Forms.ColumnHeader();
            this.printColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.restrictedLocationsImages = new System.Windows.Forms.ImageList(this.components);
            this.displayTab = new System.Windows.Forms.TabPage();
            this.archiveGroup = new System.Windows.Forms.GroupBox();
            this.archiveLabel = new System.Windows.Forms.Label();
            this.archiveCombo = new System.Windows.Forms.ComboBox();
            this.archiveAutoCheck = new System.Windows.Forms.CheckBox();
            this.gatewayLogGroup = new System.Windows.Forms.GroupBox();
            this.printFooterCheck = new System.Windows.Forms.CheckBox();
            this.markDoctorsWithColourCheckBox = new System.Windows.Forms.CheckBox();
            this.showUnavailableTimeCheckBox = new System.Windows.Forms.CheckBox();
            this.showPreferredTimeCheckBox = new System.Windows.Forms.CheckBox();
            this.gatewayCredentialsGroup = new System.Windows.Forms.GroupBox();
            this.archiveCompressCheck = new System.Windows.Forms.CheckBox();
            this.advancedControlsCheckBox = new System.Windows.Forms.CheckBox();
            this.popTaskNotesCheckBox = new System.Windows.Forms.CheckBox();
            this.gatewayTestGroup = new System.Windows.Forms.GroupBox();
            this.showNamesCheck = new System.Windows.Forms.CheckBox();
            this.autoSearchSimilarPatientsCheckBox = new System.Windows.Forms.CheckBox();
            this.sortOrderGroup = new System.Windows.Forms.GroupBox();
            this.alwaysGoToClientRadio = new System.Windows.Forms.RadioButton();
            this.askGoToClientRadio = new System.Windows.Forms.RadioButton();
            this.sortByStatusRadio = new System.Windows.Forms.RadioButton();
            this.sortByLocationRadio = new System.Windows.Forms.RadioButton();
            this.neverGoToClientRadio = new System.Windows.Forms.RadioButton();
            this.printTab = new System.Windows.Forms.TabPage();
            this.importGroup = new System.Windows.Forms.GroupBox();
            this.autoExportOnShutdownCheckBox = new System.Windows.Forms.CheckBox();
            this.exportGroup = new System.Windows.Forms.GroupBox();
            this.emailButtonFour = new System.Windows.Forms.Button();
            this.importOverwriteCheck = new System.Windows.Forms.CheckBox();
            this.emailButtonThree = new System.Windows.Forms.Button();
            this.emailButtonTwo = new System.Windows.Forms.Button();
            this.emailButtonOne = new System.Windows.Forms.Button();
            this.exportIncludeHeaderCheck = new System.Windows.Forms.CheckBox();
            this.refreshGroup = new System.Windows.Forms.GroupBox();
            this.archiveRunButton = new System.Windows.Forms.Button();
            this.archiveDeleteButton = new System.Windows.Forms.Button();
            this.printCollateCheck = new System.Windows.Forms.CheckBox();
            this.printSetupButton = new System.Windows.Forms.Button();
            this.printCopiesLabel = new System.Windows.Forms.Label();
            this.maxSmsScheduledPerDayBox = new System.Windows.Forms.NumericUpDown();
            this.printMarginLabel = new System.Windows.Forms.Label();
            this.printScaleLabel = new System.Windows.Forms.Label();
            this.daysMinimumBookedBeforeBox = new System.Windows.Forms.NumericUpDown();
            this.printPreviewButton = new System.Windows.Forms.Button();
            this.exampleMessageLabel = new System.Windows.Forms.Label();
            this.gatewayUserLabel = new System.Windows.Forms.Label();
            this.gatewayPortLabel = new System.Windows.Forms.Label();
            this.daysScheduleAheadBox = new System.Windows.Forms.NumericUpDown();
            this.smsTemplateDeleteButton = new System.Windows.Forms.Button();
            this.refreshIntervalLabel = new System.Windows.Forms.Label();
            this.dayOffsetUpDown = new System.Windows.Forms.NumericUpDown();
            this.refreshUnitsLabel = new System.Windows.Forms.Label();
            this.autoRefreshCheck = new System.Windows.Forms.CheckBox();
            this.gatewayGroup = new System.Windows.Forms.GroupBox();
            this.logLevelLabel = new System.Windows.Forms.Label();
            this.gatewayCombo = new System.Windows.Forms.ComboBox();
            this.deleteButton = new System.Windows.Forms.Button();
            this.addButton = new System.Windows.Forms.Button();
            this.editButton = new System.Windows.Forms.Button();
            this.tabImages = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.reminderCountInput)).BeginInit();
            this.remindersGroup.SuspendLayout();
            this.notificationsGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dayBoxSetting2Preview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.confirmedBrushPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.weekBoxSetting2Preview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.holidayBrushPreview)).BeginInit();
            this.displayGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.busyBrushPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.freeBrushPreview)).BeginInit();
            this.customColoursGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.appointmentBorderWidthBox)).BeginInit();
            this.timeSlotsGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.defaultAppointmentDurationBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hoursBeforeUpDown)).BeginInit();
            this.optionsTabs.SuspendLayout();
            this.locationsTab.SuspendLayout();
            this.printGroup.SuspendLayout();
            this.colourLegendGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.todayBrushPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.preferredTimesPreview)).BeginInit();
            this.smsTemplatesGroup.SuspendLayout();
            this.customColoursTab.SuspendLayout();
            this.smsGroup.SuspendLayout();
            this.layoutGroup.SuspendLayout();
            this.locationsGroup.SuspendLayout();
            this.displayTab.SuspendLayout();
            this.archiveGroup.SuspendLayout();
            this.gatewayLogGroup.SuspendLayout();
            this.gatewayCredentialsGroup.SuspendLayout();
            this.gatewayTestGroup.SuspendLayout();
            this.sortOrderGroup.SuspendLayout();
            this.printTab.SuspendLayout();
            this.importGroup.SuspendLayout();
            this.exportGroup.SuspendLayout();
            this.refreshGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.maxSmsScheduledPerDayBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.daysMinimumBookedBeforeBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.daysScheduleAheadBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dayOffsetUpDown)).BeginInit();
            this.gatewayGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // reminderCountInput
            // 
            resources.ApplyResources(this.reminderCountInput, "reminderCountInput");
            this.reminderCountInput.Maximum = new decimal(new int[] {30, 0, 0, 0});
            this.reminderCountInput.Minimum = new decimal(new int[] {1, 0, 0, 0});
            this.reminderCountInput.Name = "reminderCountInput";
            this.reminderCountInput.Value = new decimal(new int[] {1, 0, 0, 0});
            // 
            // remindersGroup
            // 
            this.remindersGroup.Controls.Add(this.hideNonPreferredColourButton);
            this.remindersGroup.Controls.Add(this.logRotateCheck);
            this.remindersGroup.Controls.Add(this.gridHoursFontButton);
            resources.ApplyResources(this.remindersGroup, "remindersGroup");
            this.remindersGroup.Name = "remindersGroup";
            this.remindersGroup.TabStop = false;
            // 
            // hideNonPreferredColourButton
            // 
            this.hideNonPreferredColourButton.ColourDialogCustomColours = null;
            resources.ApplyResources(this.hideNonPreferredColourButton, "hideNonPreferredColourButton");
            this.hideNonPreferredColourButton.ForeColor = System.Drawing.Color.Black;
            this.hideNonPreferredColourButton.HasAlpha = false;
            this.hideNonPreferredColourButton.Name = "hideNonPreferredColourButton";
            this.hideNonPreferredColourButton.UseVisualStyleBackColor = true;
            // 
            // logRotateCheck
            // 
            resources.ApplyResources(this.logRotateCheck, "logRotateCheck");
            this.logRotateCheck.Name = "logRotateCheck";
            this.logRotateCheck.UseVisualStyleBackColor = true;
            // 
            // gridHoursFontButton
            // 
            this.gridHoursFontButton.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.gridHoursFontButton, "gridHoursFontButton");
            this.gridHoursFontButton.Name = "gridHoursFontButton";
            this.gridHoursFontButton.UseVisualStyleBackColor = false;
            this.gridHoursFontButton.Click += new System.EventHandler(this.ShowFontDialog);
            // 
            // holidayColourButton
            // 
            this.holidayColourButton.ColourDialogCustomColours = null;
            resources.ApplyResources(this.holidayColourButton, "holidayColourButton");
            this.holidayColourButton.ForeColor = System.Drawing.Color.Black;
            this.holidayColourButton.HasAlpha = false;
            this.holidayColourButton.Name = "holidayColourButton";
            this.holidayColourButton.UseVisualStyleBackColor = true;
            // 
            // highlightHoursCheckBox
            // 
            resources.ApplyResources(this.highlightHoursCheckBox, "highlightHoursCheckBox");
            this.highlightHoursCheckBox.Name = "highlightHoursCheckBox";
            this.highlightHoursCheckBox.UseVisualStyleBackColor = true;
            // 
            // reminderCountLabel
            // 
            resources.ApplyResources(this.reminderCountLabel, "reminderCountLabel");
            this.reminderCountLabel.Name = "reminderCountLabel";
            // 
            // addReminderButton
            // 
            this.addReminderButton.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.addReminderButton, "addReminderButton");
            this.addReminderButton.Name = "addReminderButton";
            this.addReminderButton.UseVisualStyleBackColor = false;
            this.addReminderButton.Click += new System.EventHandler(this.ShowFontDialog);
            // 
            // notificationsGroup
            // 
            this.notificationsGroup.Controls.Add(this.dayBoxTextLabel);
            this.notificationsGroup.Controls.Add(this.dayBoxSetting2Preview);
            this.notificationsGroup.Controls.Add(this.confirmedBrushPreview);
            this.notificationsGroup.Controls.Add(this.colourLegendLabel);
            this.notificationsGroup.Controls.Add(this.weekBoxTextLabel);
            this.notificationsGroup.Controls.Add(this.weekBoxSetting2Preview);
            this.notificationsGroup.Controls.Add(this.holidayBrushPreview);
            this.notificationsGroup.Controls.Add(this.logNoteLabel);
            resources.ApplyResources(this.notificationsGroup, "notificationsGroup");
            this.notificationsGroup.Name = "notificationsGroup";
            this.notificationsGroup.TabStop = false;
            // 
            // dayBoxTextLabel
            // 
            this.dayBoxTextLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dayBoxTextLabel.ForeColor = System.Drawing.Color.White;
            this.dayBoxTextLabel.HasAlpha = true;
            resources.ApplyResources(this.dayBoxTextLabel, "dayBoxTextLabel");
            this.dayBoxTextLabel.Name = "dayBoxTextLabel";
            this.dayBoxTextLabel.CustomColoursRequest += new Brividor.DorriVio.ColourLabel.CustomColoursRequestHandler(this.GetCustomColours);
            this.dayBoxTextLabel.CustomColoursChanged += new Brividor.DorriVio.ColourLabel.CustomColoursChangedHandler(this.SetCustomColours);
            // 
            // dayBoxSetting2Preview
            // 
            this.dayBoxSetting2Preview.AlphaBackColour = System.Drawing.Color.Black;
            this.dayBoxSetting2Preview.AlphaForeColour = System.Drawing.Color.Gray;
            this.dayBoxSetting2Preview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dayBoxSetting2Preview.HatchStyle = null;
            resources.ApplyResources(this.dayBoxSetting2Preview, "dayBoxSetting2Preview");
            this.dayBoxSetting2Preview.Name = "dayBoxSetting2Preview";
            this.dayBoxSetting2Preview.TabStop = false;
            this.dayBoxSetting2Preview.Click += new System.EventHandler(this.EditBrushColours);
            // 
            // confirmedBrushPreview
            // 
            this.confirmedBrushPreview.AlphaBackColour = System.Drawing.Color.Black;
            this.confirmedBrushPreview.AlphaForeColour = System.Drawing.Color.Gray;
            this.confirmedBrushPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.confirmedBrushPreview.HatchStyle = null;
            resources.ApplyResources(this.confirmedBrushPreview, "confirmedBrushPreview");
            this.confirmedBrushPreview.Name = "confirmedBrushPreview";
            this.confirmedBrushPreview.TabStop = false;
            this.confirmedBrushPreview.Click += new System.EventHandler(this.EditBrushColours);
            // 
            // colourLegendLabel
            // 
            resources.ApplyResources(this.colourLegendLabel, "colourLegendLabel");
            this.colourLegendLabel.Name = "colourLegendLabel";
            // 
            // weekBoxTextLabel
            // 
            this.weekBoxTextLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.weekBoxTextLabel.ForeColor = System.Drawing.Color.White;
            this.weekBoxTextLabel.HasAlpha = true;
            resources.ApplyResources(this.weekBoxTextLabel, "weekBoxTextLabel");
            this.weekBoxTextLabel.Name = "weekBoxTextLabel";
            this.weekBoxTextLabel.CustomColoursRequest += new Brividor.DorriVio.ColourLabel.CustomColoursRequestHandler(this.GetCustomColours);
            this.weekBoxTextLabel.CustomColoursChanged += new Brividor.DorriVio.ColourLabel.CustomColoursChangedHandler(this.SetCustomColours);
            // 
            // weekBoxSetting2Preview
            // 
            this.weekBoxSetting2Preview.AlphaBackColour = System.Drawing.Color.Black;
            this.weekBoxSetting2Preview.AlphaForeColour = System.Drawing.Color.Gray;
            this.weekBoxSetting2Preview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.weekBoxSetting2Preview.HatchStyle = null;
            resources.ApplyResources(this.weekBoxSetting2Preview, "weekBoxSetting2Preview");
            this.weekBoxSetting2Preview.Name = "weekBoxSetting2Preview";
            this.weekBoxSetting2Preview.TabStop = false;
            this.weekBoxSetting2Preview.Click += new System.EventHandler(this.EditBrushColours);
            // 
            // holidayBrushPreview
            // 
            this.holidayBrushPreview.AlphaBackColour = System.Drawing.Color.Black;
            this.holidayBrushPreview.AlphaForeColour = System.Drawing.Color.Gray;
            this.holidayBrushPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.holidayBrushPreview.HatchStyle = null;
            resources.ApplyResources(this.holidayBrushPreview, "holidayBrushPreview");
            this.holidayBrushPreview.Name = "holidayBrushPreview";
            this.holidayBrushPreview.TabStop = false;
            this.holidayBrushPreview.Click += new System.EventHandler(this.EditBrushColours);
            // 
            // logNoteLabel
            // 
            resources.ApplyResources(this.logNoteLabel, "logNoteLabel");
            this.logNoteLabel.Name = "logNoteLabel";
            // 
            // displayGroup
            // 
            this.displayGroup.Controls.Add(this.pendingLabel);
            this.displayGroup.Controls.Add(this.nextApptTextLabel);
            this.displayGroup.Controls.Add(this.cancelledLabel);
            this.displayGroup.Controls.Add(this.cancelledColourLabel);
            this.displayGroup.Controls.Add(this.busyBrushPreview);
            this.displayGroup.Controls.Add(this.cancelledColourButton);
            this.displayGroup.Controls.Add(this.freeBrushPreview);
            this.displayGroup.Controls.Add(this.nextApptBorderButton);
            resources.ApplyResources(this.displayGroup, "displayGroup");
            this.displayGroup.Name = "displayGroup";
            this.displayGroup.TabStop = false;
            // 
            // pendingLabel
            // 
            resources.ApplyResources(this.pendingLabel, "pendingLabel");
            this.pendingLabel.Name = "pendingLabel";
            // 
            // nextApptTextLabel
            // 
            this.nextApptTextLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.nextApptTextLabel, "nextApptTextLabel");
            this.nextApptTextLabel.ForeColor = System.Drawing.Color.White;
            this.nextApptTextLabel.HasAlpha = true;
            this.nextApptTextLabel.Name = "nextApptTextLabel";
            this.nextApptTextLabel.CustomColoursRequest += new Brividor.DorriVio.ColourLabel.CustomColoursRequestHandler(this.GetCustomColours);
            this.nextApptTextLabel.CustomColoursChanged += new Brividor.DorriVio.ColourLabel.CustomColoursChangedHandler(this.SetCustomColours);
            // 
            // cancelledLabel
            // 
            resources.ApplyResources(this.cancelledLabel, "cancelledLabel");
            this.cancelledLabel.Name = "cancelledLabel";
            // 
            // cancelledColourLabel
            // 
            this.cancelledColourLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.cancelledColourLabel, "cancelledColourLabel");
            this.cancelledColourLabel.ForeColor = System.Drawing.Color.White;
            this.cancelledColourLabel.HasAlpha = true;
            this.cancelledColourLabel.Name = "cancelledColourLabel";
            this.cancelledColourLabel.CustomColoursRequest += new Brividor.DorriVio.ColourLabel.CustomColoursRequestHandler(this.GetCustomColours);
            this.cancelledColourLabel.CustomColoursChanged += new Brividor.DorriVio.ColourLabel.CustomColoursChangedHandler(this.SetCustomColours);
            // 
            // busyBrushPreview
            // 
            this.busyBrushPreview.AlphaBackColour = System.Drawing.Color.Black;
            this.busyBrushPreview.AlphaForeColour = System.Drawing.Color.Gray;
            this.busyBrushPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.busyBrushPreview.HatchStyle = null;
            resources.ApplyResources(this.busyBrushPreview, "busyBrushPreview");
            this.busyBrushPreview.Name = "busyBrushPreview";
            this.busyBrushPreview.TabStop = false;
            this.busyBrushPreview.Click += new System.EventHandler(this.EditBrushColours);
            // 
            // cancelledColourButton
            // 
            this.cancelledColourButton.ColourDialogCustomColours = null;
            resources.ApplyResources(this.cancelledColourButton, "cancelledColourButton");
            this.cancelledColourButton.ForeColor = System.Drawing.Color.Black;
            this.cancelledColourButton.HasAlpha = true;
            this.cancelledColourButton.Name = "cancelledColourButton";
            this.cancelledColourButton.UseVisualStyleBackColor = true;
            // 
            // freeBrushPreview
            // 
            this.freeBrushPreview.AlphaBackColour = System.Drawing.Color.Black;
            this.freeBrushPreview.AlphaForeColour = System.Drawing.Color.Gray;
            this.freeBrushPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.freeBrushPreview.HatchStyle = null;
            resources.ApplyResources(this.freeBrushPreview, "freeBrushPreview");
            this.freeBrushPreview.Name = "freeBrushPreview";
            this.freeBrushPreview.TabStop = false;
            this.freeBrushPreview.Click += new System.EventHandler(this.EditBrushColours);
            // 
            // nextApptBorderButton
            // 
            this.nextApptBorderButton.ColourDialogCustomColours = null;
            resources.ApplyResources(this.nextApptBorderButton, "nextApptBorderButton");
            this.nextApptBorderButton.ForeColor = System.Drawing.Color.Black;
            this.nextApptBorderButton.HasAlpha = true;
            this.nextApptBorderButton.Name = "nextApptBorderButton";
            this.nextApptBorderButton.UseVisualStyleBackColor = true;
            // 
            // customColoursGroup
            // 
            this.customColoursGroup.Controls.Add(this.customColourSetButton);
            this.customColoursGroup.Controls.Add(this.customColourResetButton);
            this.customColoursGroup.Controls.Add(this.customColourApplyButton);
            this.customColoursGroup.Controls.Add(this.locationsList);
            resources.ApplyResources(this.customColoursGroup, "customColoursGroup");
            this.customColoursGroup.Name = "customColoursGroup";
            this.customColoursGroup.TabStop = false;
            // 
            // customColourSetButton
            // 
            this.customColourSetButton.Image = Scheduling.SchedulerResources.Minus;
            resources.ApplyResources(this.customColourSetButton, "customColourSetButton");
            this.customColourSetButton.Name = "customColourSetButton";
            this.customColourSetButton.UseVisualStyleBackColor = true;
            this.customColourSetButton.Click += new System.EventHandler(this.RemoveAppointmentColour);
            // 
            // customColourResetButton
            // 
            this.customColourResetButton.Image = Scheduling.SchedulerResources.pencil;
            resources.ApplyResources(this.customColourResetButton, "customColourResetButton");
            this.customColourResetButton.Name = "customColourResetButton";
            this.customColourResetButton.UseVisualStyleBackColor = true;
            this.customColourResetButton.Click += new System.EventHandler(this.EditAppointmentColour);
            // 
            // customColourApplyButton
            // 
            this.customColourApplyButton.Image = Scheduling.SchedulerResources.add2;
            resources.ApplyResources(this.customColourApplyButton, "customColourApplyButton");
            this.customColourApplyButton.Name = "customColourApplyButton";
            this.customColourApplyButton.UseVisualStyleBackColor = true;
            this.customColourApplyButton.Click += new System.EventHandler(this.AddAppointmentColour);
            // 
            // locationsList
            // 
            this.locationsList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.locationsNameColumn});
            this.locationsList.FullRowSelect = true;
            this.locationsList.GridLines = true;
            this.locationsList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.locationsList.HideSelection = false;
            resources.ApplyResources(this.locationsList, "locationsList");
            this.locationsList.Name = "locationsList";
            this.locationsList.SmallImageList = this.locationsImages;
            this.locationsList.UseCompatibleStateImageBehavior = false;
            this.locationsList.View = System.Windows.Forms.View.Details;
            // 
            // locationsNameColumn
            // 
            resources.ApplyResources(this.locationsNameColumn, "locationsNameColumn");
            // 
            // locationsImages
            // 
            this.locationsImages.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            resources.ApplyResources(this.locationsImages, "locationsImages");
            this.locationsImages.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // appointmentBorderWidthBox
            // 
            resources.ApplyResources(this.appointmentBorderWidthBox, "appointmentBorderWidthBox");
            this.appointmentBorderWidthBox.Maximum = new decimal(new int[] {30, 0, 0, 0});
            this.appointmentBorderWidthBox.Minimum = new decimal(new int[] {1, 0, 0, 0});
            this.appointmentBorderWidthBox.Name = "appointmentBorderWidthBox";
            this.appointmentBorderWidthBox.Value = new decimal(new int[] {1, 0, 0, 0});
            // 
            // slotMinutesLabel
            // 
            resources.ApplyResources(this.slotMinutesLabel, "slotMinutesLabel");
            this.slotMinutesLabel.Name = "slotMinutesLabel";
            // 
            // timeSlotsGroup
            // 
            this.timeSlotsGroup.Controls.Add(this.archiveEncryptCheck);
            this.timeSlotsGroup.Controls.Add(this.archiveRestoreButton);
            this.timeSlotsGroup.Controls.Add(this.logPathLabel);
            this.timeSlotsGroup.Controls.Add(this.logSizeLabel);
            this.timeSlotsGroup.Controls.Add(this.defaultAppointmentDurationBox);
            this.timeSlotsGroup.Controls.Add(this.hoursBeforeUpDown);
            this.timeSlotsGroup.Controls.Add(this.locationsNoteLabel);
            this.timeSlotsGroup.Controls.Add(this.dateLabel);
            this.timeSlotsGroup.Controls.Add(this.weekStartLabel);
            this.timeSlotsGroup.Controls.Add(this.appointmentDatePicker);
            resources.ApplyResources(this.timeSlotsGroup, "timeSlotsGroup");
            this.timeSlotsGroup.Name = "timeSlotsGroup";
            this.timeSlotsGroup.TabStop = false;
            // 
            // archiveEncryptCheck
            // 
            resources.ApplyResources(this.archiveEncryptCheck, "archiveEncryptCheck");
            this.archiveEncryptCheck.Name = "archiveEncryptCheck";
            this.archiveEncryptCheck.UseVisualStyleBackColor = true;
            // 
            // archiveRestoreButton
            // 
            resources.ApplyResources(this.archiveRestoreButton, "archiveRestoreButton");
            this.archiveRestoreButton.Image = Scheduling.SchedulerResources.information2;
            this.archiveRestoreButton.Name = "archiveRestoreButton";
            this.archiveRestoreButton.UseVisualStyleBackColor = true;
            this.archiveRestoreButton.Click += new System.EventHandler(this.ShowTimeInfo);
            // 
            // logPathLabel
            // 
            this.logPathLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.logPathLabel, "logPathLabel");
            this.logPathLabel.Name = "logPathLabel";
            // 
            // logSizeLabel
            // 
            resources.ApplyResources(this.logSizeLabel, "logSizeLabel");
            this.logSizeLabel.Name = "logSizeLabel";
            // 
            // defaultAppointmentDurationBox
            // 
            resources.ApplyResources(this.defaultAppointmentDurationBox, "defaultAppointmentDurationBox");
            this.defaultAppointmentDurationBox.Maximum = new decimal(new int[] {1140, 0, 0, 0});
            this.defaultAppointmentDurationBox.Name = "defaultAppointmentDurationBox";
            // 
            // hoursBeforeUpDown
            // 
            resources.ApplyResources(this.hoursBeforeUpDown, "hoursBeforeUpDown");
            this.hoursBeforeUpDown.Maximum = new decimal(new int[] {24, 0, 0, 0});
            this.hoursBeforeUpDown.Minimum = new decimal(new int[] {1, 0, 0, 0});
            this.hoursBeforeUpDown.Name = "hoursBeforeUpDown";
            this.hoursBeforeUpDown.Value = new decimal(new int[] {1, 0, 0, 0});
            this.hoursBeforeUpDown.ValueChanged += new System.EventHandler(this.UpdateSendTimeLabel);
            // 
            // locationsNoteLabel
            // 
            resources.ApplyResources(this.locationsNoteLabel, "locationsNoteLabel");
            this.locationsNoteLabel.Name = "locationsNoteLabel";
            // 
            // dateLabel
            // 
            resources.ApplyResources(this.dateLabel, "dateLabel");
            this.dateLabel.Name = "dateLabel";
            // 
            // weekStartLabel
            // 
            resources.ApplyResources(this.weekStartLabel, "weekStartLabel");
            this.weekStartLabel.Name = "weekStartLabel";
            // 
            // appointmentDatePicker
            // 
            resources.ApplyResources(this.appointmentDatePicker, "appointmentDatePicker");
            this.appointmentDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.appointmentDatePicker.Name = "appointmentDatePicker";
            this.appointmentDatePicker.ShowUpDown = true;
            this.appointmentDatePicker.ValueChanged += new System.EventHandler(this.UpdateSendTimeLabel);
            // 
            // checkOverlappingsOnWeekChangeCheckBox
            // 
            resources.ApplyResources(this.checkOverlappingsOnWeekChangeCheckBox, "checkOverlappingsOnWeekChangeCheckBox");
            this.checkOverlappingsOnWeekChangeCheckBox.Name = "checkOverlappingsOnWeekChangeCheckBox";
            this.checkOverlappingsOnWeekChangeCheckBox.UseVisualStyleBackColor = true;
            // 
            // viewModeCombo
            // 
            this.viewModeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.viewModeCombo.FormattingEnabled = true;
            this.viewModeCombo.Items.AddRange(new object[] {
            resources.GetString("viewModeCombo.Items"),
            resources.GetString("viewModeCombo.Items1"),
            resources.GetString("viewModeCombo.Items2"),
            resources.GetString("viewModeCombo.Items3"),
            resources.GetString("viewModeCombo.Items4")});
            resources.ApplyResources(this.viewModeCombo, "viewModeCombo");
            this.viewModeCombo.Name = "viewModeCombo";
            // 
            // viewModeLabel
            // 
            resources.ApplyResources(this.viewModeLabel, "viewModeLabel");
            this.viewModeLabel.Name = "viewModeLabel";
            // 
            // optionsTabs
            // 
            resources.ApplyResources(this.optionsTabs, "optionsTabs");
            this.optionsTabs.Controls.Add(this.locationsTab);
            this.optionsTabs.Controls.Add(this.customColoursTab);
            this.optionsTabs.Controls.Add(this.displayTab);
            this.optionsTabs.Controls.Add(this.printTab);
            this.optionsTabs.ImageList = this.tabImages;
            this.optionsTabs.Multiline = true;
            this.optionsTabs.Name = "optionsTabs";
            this.optionsTabs.SelectedIndex = 0;
            // 
            // locationsTab
            // 
            this.locationsTab.Controls.Add(this.printButton);
            this.locationsTab.Controls.Add(this.printGroup);
            this.locationsTab.Controls.Add(this.colourLegendGroup);
            this.locationsTab.Controls.Add(this.smsTemplatesGroup);
            this.locationsTab.Controls.Add(this.displayGroup);
            this.locationsTab.Controls.Add(this.remindersGroup);
            this.locationsTab.Controls.Add(this.customColoursGroup);
            this.locationsTab.Controls.Add(this.notificationsGroup);
            resources.ApplyResources(this.locationsTab, "locationsTab");
            this.locationsTab.Name = "locationsTab";
            this.locationsTab.UseVisualStyleBackColor = true;
            // 
            // printButton
            // 
            this.printButton.Image = Scheduling.SchedulerResources.potion_blue;
            resources.ApplyResources(this.printButton, "printButton");
            this.printButton.Name = "printButton";
            this.printButton.UseVisualStyleBackColor = true;
            this.printButton.Click += new System.EventHandler(this.ManageCustomIcons);
            // 
            // printGroup
            // 
            this.printGroup.Controls.Add(this.holidayColourButton);
            this.printGroup.Controls.Add(this.reminderCountLabel);
            this.printGroup.Controls.Add(this.highlightHoursCheckBox);
            this.printGroup.Controls.Add(this.reminderCountInput);
            resources.ApplyResources(this.printGroup, "printGroup");
            this.printGroup.Name = "printGroup";
            this.printGroup.TabStop = false;
            // 
            // colourLegendGroup
            // 
            this.colourLegendGroup.Controls.Add(this.weekendLabel);
            this.colourLegendGroup.Controls.Add(this.busyColourLabel);
            this.colourLegendGroup.Controls.Add(this.busyLabel);
            this.colourLegendGroup.Controls.Add(this.freeColourLabel);
            this.colourLegendGroup.Controls.Add(this.todayBrushPreview);
            this.colourLegendGroup.Controls.Add(this.todayColourButton);
            this.colourLegendGroup.Controls.Add(this.preferredTimesPreview);
            this.colourLegendGroup.Controls.Add(this.preferredTimesBorderButton);
            resources.ApplyResources(this.colourLegendGroup, "colourLegendGroup");
            this.colourLegendGroup.Name = "colourLegendGroup";
            this.colourLegendGroup.TabStop = false;
            // 
            // weekendLabel
            // 
            resources.ApplyResources(this.weekendLabel, "weekendLabel");
            this.weekendLabel.Name = "weekendLabel";
            // 
            // busyColourLabel
            // 
            this.busyColourLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.busyColourLabel, "busyColourLabel");
            this.busyColourLabel.ForeColor = System.Drawing.Color.White;
            this.busyColourLabel.HasAlpha = true;
            this.busyColourLabel.Name = "busyColourLabel";
            this.busyColourLabel.CustomColoursRequest += new Brividor.DorriVio.ColourLabel.CustomColoursRequestHandler(this.GetCustomColours);
            this.busyColourLabel.CustomColoursChanged += new Brividor.DorriVio.ColourLabel.CustomColoursChangedHandler(this.SetCustomColours);
            // 
            // busyLabel
            // 
            resources.ApplyResources(this.busyLabel, "busyLabel");
            this.busyLabel.Name = "busyLabel";
            // 
            // freeColourLabel
            // 
            this.freeColourLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.freeColourLabel, "freeColourLabel");
            this.freeColourLabel.ForeColor = System.Drawing.Color.White;
            this.freeColourLabel.HasAlpha = true;
            this.freeColourLabel.Name = "freeColourLabel";
            this.freeColourLabel.CustomColoursRequest += new Brividor.DorriVio.ColourLabel.CustomColoursRequestHandler(this.GetCustomColours);
            this.freeColourLabel.CustomColoursChanged += new Brividor.DorriVio.ColourLabel.CustomColoursChangedHandler(this.SetCustomColours);
            // 
            // todayBrushPreview
            // 
            this.todayBrushPreview.AlphaBackColour = System.Drawing.Color.Black;
            this.todayBrushPreview.AlphaForeColour = System.Drawing.Color.Gray;
            this.todayBrushPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.todayBrushPreview.HatchStyle = null;
            resources.ApplyResources(this.todayBrushPreview, "todayBrushPreview");
            this.todayBrushPreview.Name = "todayBrushPreview";
            this.todayBrushPreview.TabStop = false;
            this.todayBrushPreview.Click += new System.EventHandler(this.EditBrushColours);
            // 
            // todayColourButton
            // 
            this.todayColourButton.ColourDialogCustomColours = null;
            resources.ApplyResources(this.todayColourButton, "todayColourButton");
            this.todayColourButton.ForeColor = System.Drawing.Color.Black;
            this.todayColourButton.HasAlpha = true;
            this.todayColourButton.Name = "todayColourButton";
            this.todayColourButton.UseVisualStyleBackColor = true;
            // 
            // preferredTimesPreview
            // 
            this.preferredTimesPreview.AlphaBackColour = System.Drawing.Color.Black;
            this.preferredTimesPreview.AlphaForeColour = System.Drawing.Color.Gray;
            this.preferredTimesPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.preferredTimesPreview.HatchStyle = null;
            resources.ApplyResources(this.preferredTimesPreview, "preferredTimesPreview");
            this.preferredTimesPreview.Name = "preferredTimesPreview";
            this.preferredTimesPreview.TabStop = false;
            this.preferredTimesPreview.Click += new System.EventHandler(this.EditBrushColours);
            // 
            // preferredTimesBorderButton
            // 
            this.preferredTimesBorderButton.ColourDialogCustomColours = null;
            resources.ApplyResources(this.preferredTimesBorderButton, "preferredTimesBorderButton");
            this.preferredTimesBorderButton.ForeColor = System.Drawing.Color.Black;
            this.preferredTimesBorderButton.HasAlpha = true;
            this.preferredTimesBorderButton.Name = "preferredTimesBorderButton";
            this.preferredTimesBorderButton.UseVisualStyleBackColor = true;
            // 
            // smsTemplatesGroup
            // 
            this.smsTemplatesGroup.Controls.Add(this.logEnabledCheck);
            this.smsTemplatesGroup.Controls.Add(this.gatewayTlsCheck);
            this.smsTemplatesGroup.Controls.Add(this.addReminderButton);
            this.smsTemplatesGroup.Controls.Add(this.appointmentDetailFontButton);
            this.smsTemplatesGroup.Controls.Add(this.appointmentBorderWidthBox);
            this.smsTemplatesGroup.Controls.Add(this.slotMinutesLabel);
            resources.ApplyResources(this.smsTemplatesGroup, "smsTemplatesGroup");
            this.smsTemplatesGroup.Name = "smsTemplatesGroup";
            this.smsTemplatesGroup.TabStop = false;
            // 
            // logEnabledCheck
            // 
            resources.ApplyResources(this.logEnabledCheck, "logEnabledCheck");
            this.logEnabledCheck.Name = "logEnabledCheck";
            this.logEnabledCheck.UseVisualStyleBackColor = true;
            // 
            // gatewayTlsCheck
            // 
            resources.ApplyResources(this.gatewayTlsCheck, "gatewayTlsCheck");
            this.gatewayTlsCheck.Name = "gatewayTlsCheck";
            this.gatewayTlsCheck.UseVisualStyleBackColor = true;
            // 
            // appointmentDetailFontButton
            // 
            this.appointmentDetailFontButton.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.appointmentDetailFontButton, "appointmentDetailFontButton");
            this.appointmentDetailFontButton.Name = "appointmentDetailFontButton";
            this.appointmentDetailFontButton.UseVisualStyleBackColor = false;
            this.appointmentDetailFontButton.Click += new System.EventHandler(this.ShowFontDialog);
            // 
            // customColoursTab
            // 
            this.customColoursTab.Controls.Add(this.smsGroup);
            this.customColoursTab.Controls.Add(this.layoutGroup);
            this.customColoursTab.Controls.Add(this.locationsGroup);
            this.customColoursTab.Controls.Add(this.timeSlotsGroup);
            resources.ApplyResources(this.customColoursTab, "customColoursTab");
            this.customColoursTab.Name = "customColoursTab";
            this.customColoursTab.UseVisualStyleBackColor = true;
            // 
            // smsGroup
            // 
            this.smsGroup.Controls.Add(this.dragAppointmentsCheckBox);
            this.smsGroup.Controls.Add(this.compactViewCheck);
            this.smsGroup.Controls.Add(this.continousDaySegmentCheckBox);
            this.smsGroup.Controls.Add(this.checkOverlappingsOnWeekChangeCheckBox);
            resources.ApplyResources(this.smsGroup, "smsGroup");
            this.smsGroup.Name = "smsGroup";
            this.smsGroup.TabStop = false;
            // 
            // dragAppointmentsCheckBox
            // 
            resources.ApplyResources(this.dragAppointmentsCheckBox, "dragAppointmentsCheckBox");
            this.dragAppointmentsCheckBox.Name = "dragAppointmentsCheckBox";
            this.dragAppointmentsCheckBox.UseVisualStyleBackColor = true;
            // 
            // compactViewCheck
            // 
            resources.ApplyResources(this.compactViewCheck, "compactViewCheck");
            this.compactViewCheck.Name = "compactViewCheck";
            this.compactViewCheck.UseVisualStyleBackColor = true;
            // 
            // continousDaySegmentCheckBox
            // 
            resources.ApplyResources(this.continousDaySegmentCheckBox, "continousDaySegmentCheckBox");
            this.continousDaySegmentCheckBox.Name = "continousDaySegmentCheckBox";
            this.continousDaySegmentCheckBox.UseVisualStyleBackColor = true;
            // 
            // layoutGroup
            // 
            this.layoutGroup.Controls.Add(this.layoutDayRadio);
            this.layoutGroup.Controls.Add(this.viewModeLabel);
            this.layoutGroup.Controls.Add(this.layoutWeekRadio);
            this.layoutGroup.Controls.Add(this.viewModeCombo);
            resources.ApplyResources(this.layoutGroup, "layoutGroup");
            this.layoutGroup.Name = "layoutGroup";
            this.layoutGroup.TabStop = false;
            // 
            // layoutDayRadio
            // 
            resources.ApplyResources(this.layoutDayRadio, "layoutDayRadio");
            this.layoutDayRadio.Name = "layoutDayRadio";
            this.layoutDayRadio.TabStop = true;
            this.layoutDayRadio.UseVisualStyleBackColor = true;
            // 
            // layoutWeekRadio
            // 
            resources.ApplyResources(this.layoutWeekRadio, "layoutWeekRadio");
            this.layoutWeekRadio.Name = "layoutWeekRadio";
            this.layoutWeekRadio.TabStop = true;
            this.layoutWeekRadio.UseVisualStyleBackColor = true;
            // 
            // locationsGroup
            // 
            this.locationsGroup.Controls.Add(this.printResetButton);
            this.locationsGroup.Controls.Add(this.smsShortenLinksCheck);
            this.locationsGroup.Controls.Add(this.highlightLocationsCheckBox);
            this.locationsGroup.Controls.Add(this.printLocationOnTextListCheckBox);
            this.locationsGroup.Controls.Add(this.checkDifferentLocationOverlappingsCheckBox);
            this.locationsGroup.Controls.Add(this.locationAddButton);
            this.locationsGroup.Controls.Add(this.locationEditButton);
            this.locationsGroup.Controls.Add(this.locationRemoveButton);
            this.locationsGroup.Controls.Add(this.locationGroupsList);
            resources.ApplyResources(this.locationsGroup, "locationsGroup");
            this.locationsGroup.Name = "locationsGroup";
            this.locationsGroup.TabStop = false;
            // 
            // printResetButton
            // 
            this.printResetButton.Image = Scheduling.SchedulerResources.office_building1;
            resources.ApplyResources(this.printResetButton, "printResetButton");
            this.printResetButton.Name = "printResetButton";
            this.printResetButton.UseVisualStyleBackColor = true;
            this.printResetButton.Click += new System.EventHandler(this.EditLocationGroups);
            // 
            // smsShortenLinksCheck
            // 
            resources.ApplyResources(this.smsShortenLinksCheck, "smsShortenLinksCheck");
            this.smsShortenLinksCheck.Name = "smsShortenLinksCheck";
            this.smsShortenLinksCheck.UseVisualStyleBackColor = true;
            // 
            // highlightLocationsCheckBox
            // 
            resources.ApplyResources(this.highlightLocationsCheckBox, "highlightLocationsCheckBox");
            this.highlightLocationsCheckBox.Name = "highlightLocationsCheckBox";
            this.highlightLocationsCheckBox.UseVisualStyleBackColor = true;
            // 
            // printLocationOnTextListCheckBox
            // 
            resources.ApplyResources(this.printLocationOnTextListCheckBox, "printLocationOnTextListCheckBox");
            this.printLocationOnTextListCheckBox.Name = "printLocationOnTextListCheckBox";
            this.printLocationOnTextListCheckBox.UseVisualStyleBackColor = true;
            // 
            // checkDifferentLocationOverlappingsCheckBox
            // 
            resources.ApplyResources(this.checkDifferentLocationOverlappingsCheckBox, "checkDifferentLocationOverlappingsCheckBox");
            this.checkDifferentLocationOverlappingsCheckBox.Name = "checkDifferentLocationOverlappingsCheckBox";
            this.checkDifferentLocationOverlappingsCheckBox.UseVisualStyleBackColor = true;
            // 
            // locationAddButton
            // 
            this.locationAddButton.Image = Scheduling.SchedulerResources.Minus;
            resources.ApplyResources(this.locationAddButton, "locationAddButton");
            this.locationAddButton.Name = "locationAddButton";
            this.locationAddButton.UseVisualStyleBackColor = true;
            this.locationAddButton.Click += new System.EventHandler(this.RemoveLastLocation);
            // 
            // locationEditButton
            // 
            this.locationEditButton.Image = Scheduling.SchedulerResources.pencil;
            resources.ApplyResources(this.locationEditButton, "locationEditButton");
            this.locationEditButton.Name = "locationEditButton";
            this.locationEditButton.UseVisualStyleBackColor = true;
            this.locationEditButton.Click += new System.EventHandler(this.EditLocation);
            // 
            // locationRemoveButton
            // 
            this.locationRemoveButton.Image = Scheduling.SchedulerResources.add2;
            resources.ApplyResources(this.locationRemoveButton, "locationRemoveButton");
            this.locationRemoveButton.Name = "locationRemoveButton";
            this.locationRemoveButton.UseVisualStyleBackColor = true;
            this.locationRemoveButton.Click += new System.EventHandler(this.AddLocation);
            // 
            // locationGroupsList
            // 
            this.locationGroupsList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.restrictedLocationsNameColumn,
            this.printColumnHeader});
            resources.ApplyResources(this.locationGroupsList, "locationGroupsList");
            this.locationGroupsList.FullRowSelect = true;
            this.locationGroupsList.GridLines = true;
            this.locationGroupsList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.locationGroupsList.HideSelection = false;
            this.locationGroupsList.LabelEdit = true;
            this.locationGroupsList.MultiSelect = false;
            this.locationGroupsList.Name = "locationGroupsList";
            this.locationGroupsList.SmallImageList = this.restrictedLocationsImages;
            this.locationGroupsList.UseCompatibleStateImageBehavior = false;
            this.locationGroupsList.View = System.Windows.Forms.View.Details;
            // 
            // restrictedLocationsNameColumn
            // 
            resources.ApplyResources(this.restrictedLocationsNameColumn, "restrictedLocationsNameColumn");
            // 
            // printColumnHeader
            // 
            resources.ApplyResources(this.printColumnHeader, "printColumnHeader");
            // 
            // restrictedLocationsImages
            // 
            this.restrictedLocationsImages.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            resources.ApplyResources(this.restrictedLocationsImages, "restrictedLocationsImages");
            this.restrictedLocationsImages.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // displayTab
            // 
            this.displayTab.Controls.Add(this.archiveGroup);
            this.displayTab.Controls.Add(this.gatewayLogGroup);
            this.displayTab.Controls.Add(this.gatewayCredentialsGroup);
            this.displayTab.Controls.Add(this.gatewayTestGroup);
            this.displayTab.Controls.Add(this.sortOrderGroup);
            resources.ApplyResources(this.displayTab, "displayTab");
            this.displayTab.Name = "displayTab";
            this.displayTab.UseVisualStyleBackColor = true;
            // 
            // archiveGroup
            // 
            this.archiveGroup.Controls.Add(this.archiveLabel);
            this.archiveGroup.Controls.Add(this.archiveCombo);
            this.archiveGroup.Controls.Add(this.archiveAutoCheck);
            resources.ApplyResources(this.archiveGroup, "archiveGroup");
            this.archiveGroup.Name = "archiveGroup";
            this.archiveGroup.TabStop = false;
            // 
            // archiveLabel
            // 
            resources.ApplyResources(this.archiveLabel, "archiveLabel");
            this.archiveLabel.Name = "archiveLabel";
            // 
            // archiveCombo
            // 
            this.archiveCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.archiveCombo.FormattingEnabled = true;
            this.archiveCombo.Items.AddRange(new object[] {
            resources.GetString("archiveCombo.Items"),
            resources.GetString("archiveCombo.Items1"),
            resources.GetString("archiveCombo.Items2"),
            resources.GetString("archiveCombo.Items3"),
            resources.GetString("archiveCombo.Items4"),
            resources.GetString("archiveCombo.Items5"),
            resources.GetString("archiveCombo.Items6"),
            resources.GetString("archiveCombo.Items7"),
            resources.GetString("archiveCombo.Items8")});
            resources.ApplyResources(this.archiveCombo, "archiveCombo");
            this.archiveCombo.Name = "archiveCombo";
            // 
            // archiveAutoCheck
            // 
            resources.ApplyResources(this.archiveAutoCheck, "archiveAutoCheck");
            this.archiveAutoCheck.Name = "archiveAutoCheck";
            this.archiveAutoCheck.UseVisualStyleBackColor = true;
            this.archiveAutoCheck.CheckedChanged += new System.EventHandler(this.ToggleFilterComboBox);
            // 
            // gatewayLogGroup
            // 
            this.gatewayLogGroup.Controls.Add(this.printFooterCheck);
            this.gatewayLogGroup.Controls.Add(this.markDoctorsWithColourCheckBox);
            this.gatewayLogGroup.Controls.Add(this.showUnavailableTimeCheckBox);
            this.gatewayLogGroup.Controls.Add(this.showPreferredTimeCheckBox);
            resources.ApplyResources(this.gatewayLogGroup, "gatewayLogGroup");
            this.gatewayLogGroup.Name = "gatewayLogGroup";
            this.gatewayLogGroup.TabStop = false;
            // 
            // printFooterCheck
            // 
            resources.ApplyResources(this.printFooterCheck, "printFooterCheck");
            this.printFooterCheck.Name = "printFooterCheck";
            this.printFooterCheck.UseVisualStyleBackColor = true;
            // 
            // markDoctorsWithColourCheckBox
            // 
            resources.ApplyResources(this.markDoctorsWithColourCheckBox, "markDoctorsWithColourCheckBox");
            this.markDoctorsWithColourCheckBox.Name = "markDoctorsWithColourCheckBox";
            this.markDoctorsWithColourCheckBox.UseVisualStyleBackColor = true;
            // 
            // showUnavailableTimeCheckBox
            // 
            resources.ApplyResources(this.showUnavailableTimeCheckBox, "showUnavailableTimeCheckBox");
            this.showUnavailableTimeCheckBox.Name = "showUnavailableTimeCheckBox";
            this.showUnavailableTimeCheckBox.UseVisualStyleBackColor = true;
            // 
            // showPreferredTimeCheckBox
            // 
            resources.ApplyResources(this.showPreferredTimeCheckBox, "showPreferredTimeCheckBox");
            this.showPreferredTimeCheckBox.Name = "showPreferredTimeCheckBox";
            this.showPreferredTimeCheckBox.UseVisualStyleBackColor = true;
            // 
            // gatewayCredentialsGroup
            // 
            this.gatewayCredentialsGroup.Controls.Add(this.archiveCompressCheck);
            this.gatewayCredentialsGroup.Controls.Add(this.advancedControlsCheckBox);
            this.gatewayCredentialsGroup.Controls.Add(this.popTaskNotesCheckBox);
            resources.ApplyResources(this.gatewayCredentialsGroup, "gatewayCredentialsGroup");
            this.gatewayCredentialsGroup.Name = "gatewayCredentialsGroup";
            this.gatewayCredentialsGroup.TabStop = false;
            // 
            // archiveCompressCheck
            // 
            resources.ApplyResources(this.archiveCompressCheck, "archiveCompressCheck");
            this.archiveCompressCheck.Name = "archiveCompressCheck";
            this.archiveCompressCheck.UseVisualStyleBackColor = true;
            // 
            // advancedControlsCheckBox
            // 
            resources.ApplyResources(this.advancedControlsCheckBox, "advancedControlsCheckBox");
            this.advancedControlsCheckBox.Name = "advancedControlsCheckBox";
            this.advancedControlsCheckBox.UseVisualStyleBackColor = true;
            // 
            // popTaskNotesCheckBox
            // 
            resources.ApplyResources(this.popTaskNotesCheckBox, "popTaskNotesCheckBox");
            this.popTaskNotesCheckBox.Name = "popTaskNotesCheckBox";
            this.popTaskNotesCheckBox.UseVisualStyleBackColor = true;
            // 
            // gatewayTestGroup
            // 
            this.gatewayTestGroup.Controls.Add(this.showNamesCheck);
            this.gatewayTestGroup.Controls.Add(this.autoSearchSimilarPatientsCheckBox);
            resources.ApplyResources(this.gatewayTestGroup, "gatewayTestGroup");
            this.gatewayTestGroup.Name = "gatewayTestGroup";
            this.gatewayTestGroup.TabStop = false;
            // 
            // showNamesCheck
            // 
            resources.ApplyResources(this.showNamesCheck, "showNamesCheck");
            this.showNamesCheck.Name = "showNamesCheck";
            this.showNamesCheck.UseVisualStyleBackColor = true;
            // 
            // autoSearchSimilarPatientsCheckBox
            // 
            resources.ApplyResources(this.autoSearchSimilarPatientsCheckBox, "autoSearchSimilarPatientsCheckBox");
            this.autoSearchSimilarPatientsCheckBox.Name = "autoSearchSimilarPatientsCheckBox";
            this.autoSearchSimilarPatientsCheckBox.UseVisualStyleBackColor = true;
            // 
            // sortOrderGroup
            // 
            this.sortOrderGroup.Controls.Add(this.alwaysGoToClientRadio);
            this.sortOrderGroup.Controls.Add(this.askGoToClientRadio);
            this.sortOrderGroup.Controls.Add(this.sortByStatusRadio);
            this.sortOrderGroup.Controls.Add(this.sortByLocationRadio);
            this.sortOrderGroup.Controls.Add(this.neverGoToClientRadio);
            resources.ApplyResources(this.sortOrderGroup, "sortOrderGroup");
            this.sortOrderGroup.Name = "sortOrderGroup";
            this.sortOrderGroup.TabStop = false;
            // 
            // alwaysGoToClientRadio
            // 
            resources.ApplyResources(this.alwaysGoToClientRadio, "alwaysGoToClientRadio");
            this.alwaysGoToClientRadio.Name = "alwaysGoToClientRadio";
            this.alwaysGoToClientRadio.TabStop = true;
            this.alwaysGoToClientRadio.UseVisualStyleBackColor = true;
            // 
            // askGoToClientRadio
            // 
            resources.ApplyResources(this.askGoToClientRadio, "askGoToClientRadio");
            this.askGoToClientRadio.Name = "askGoToClientRadio";
            this.askGoToClientRadio.TabStop = true;
            this.askGoToClientRadio.UseVisualStyleBackColor = true;
            // 
            // sortByStatusRadio
            // 
            resources.ApplyResources(this.sortByStatusRadio, "sortByStatusRadio");
            this.sortByStatusRadio.Name = "sortByStatusRadio";
            this.sortByStatusRadio.TabStop = true;
            this.sortByStatusRadio.UseVisualStyleBackColor = true;
            // 
            // sortByLocationRadio
            // 
            resources.ApplyResources(this.sortByLocationRadio, "sortByLocationRadio");
            this.sortByLocationRadio.Name = "sortByLocationRadio";
            this.sortByLocationRadio.TabStop = true;
            this.sortByLocationRadio.UseVisualStyleBackColor = true;
            // 
            // neverGoToClientRadio
            // 
            resources.ApplyResources(this.neverGoToClientRadio, "neverGoToClientRadio");
            this.neverGoToClientRadio.Name = "neverGoToClientRadio";
            this.neverGoToClientRadio.TabStop = true;
            this.neverGoToClientRadio.UseVisualStyleBackColor = true;
            // 
            // printTab
            // 
            this.printTab.Controls.Add(this.importGroup);
            this.printTab.Controls.Add(this.exportGroup);
            this.printTab.Controls.Add(this.refreshGroup);
            this.printTab.Controls.Add(this.gatewayGroup);
            resources.ApplyResources(this.printTab, "printTab");
            this.printTab.Name = "printTab";
            this.printTab.UseVisualStyleBackColor = true;
            // 
            // importGroup
            // 
            this.importGroup.Controls.Add(this.autoExportOnShutdownCheckBox);
            resources.ApplyResources(this.importGroup, "importGroup");
            this.importGroup.Name = "importGroup";
            this.importGroup.TabStop = false;
            // 
            // autoExportOnShutdownCheckBox
            // 
            resources.ApplyResources(this.autoExportOnShutdownCheckBox, "autoExportOnShutdownCheckBox");
            this.autoExportOnShutdownCheckBox.Name = "autoExportOnShutdownCheckBox";
            this.autoExportOnShutdownCheckBox.UseVisualStyleBackColor = true;
            // 
            // exportGroup
            // 
            this.exportGroup.Controls.Add(this.emailButtonFour);
            this.exportGroup.Controls.Add(this.importOverwriteCheck);
            this.exportGroup.Controls.Add(this.emailButtonThree);
            this.exportGroup.Controls.Add(this.emailButtonTwo);
            this.exportGroup.Controls.Add(this.emailButtonOne);
            this.exportGroup.Controls.Add(this.exportIncludeHeaderCheck);
            resources.ApplyResources(this.exportGroup, "exportGroup");
            this.exportGroup.Name = "exportGroup";
            this.exportGroup.TabStop = false;
            // 
            // emailButtonFour
            // 
            resources.ApplyResources(this.emailButtonFour, "emailButtonFour");
            this.emailButtonFour.Name = "emailButtonFour";
            this.emailButtonFour.UseVisualStyleBackColor = true;
            this.emailButtonFour.Click += new System.EventHandler(this.EditEmailFour);
            // 
            // importOverwriteCheck
            // 
            resources.ApplyResources(this.importOverwriteCheck, "importOverwriteCheck");
            this.importOverwriteCheck.Name = "importOverwriteCheck";
            this.importOverwriteCheck.UseVisualStyleBackColor = true;
            // 
            // emailButtonThree
            // 
            resources.ApplyResources(this.emailButtonThree, "emailButtonThree");
            this.emailButtonThree.Name = "emailButtonThree";
            this.emailButtonThree.UseVisualStyleBackColor = true;
            this.emailButtonThree.Click += new System.EventHandler(this.EditEmailThree);
            // 
            // emailButtonTwo
            // 
            resources.ApplyResources(this.emailButtonTwo, "emailButtonTwo");
            this.emailButtonTwo.Name = "emailButtonTwo";
            this.emailButtonTwo.UseVisualStyleBackColor = true;
            this.emailButtonTwo.Click += new System.EventHandler(this.EditEmailTwo);
            // 
            // emailButtonOne
            // 
            resources.ApplyResources(this.emailButtonOne, "emailButtonOne");
            this.emailButtonOne.Name = "emailButtonOne";
            this.emailButtonOne.UseVisualStyleBackColor = true;
            this.emailButtonOne.Click += new System.EventHandler(this.EditEmailOne);
            // 
            // exportIncludeHeaderCheck
            // 
            resources.ApplyResources(this.exportIncludeHeaderCheck, "exportIncludeHeaderCheck");
            this.exportIncludeHeaderCheck.Name = "exportIncludeHeaderCheck";
            this.exportIncludeHeaderCheck.UseVisualStyleBackColor = true;
            // 
            // refreshGroup
            // 
            this.refreshGroup.Controls.Add(this.archiveRunButton);
            this.refreshGroup.Controls.Add(this.archiveDeleteButton);
            this.refreshGroup.Controls.Add(this.printCollateCheck);
            this.refreshGroup.Controls.Add(this.printSetupButton);
            this.refreshGroup.Controls.Add(this.printCopiesLabel);
            this.refreshGroup.Controls.Add(this.maxSmsScheduledPerDayBox);
            this.refreshGroup.Controls.Add(this.printMarginLabel);
            this.refreshGroup.Controls.Add(this.printScaleLabel);
            this.refreshGroup.Controls.Add(this.daysMinimumBookedBeforeBox);
            this.refreshGroup.Controls.Add(this.printPreviewButton);
            this.refreshGroup.Controls.Add(this.exampleMessageLabel);
            this.refreshGroup.Controls.Add(this.gatewayUserLabel);
            this.refreshGroup.Controls.Add(this.gatewayPortLabel);
            this.refreshGroup.Controls.Add(this.daysScheduleAheadBox);
            this.refreshGroup.Controls.Add(this.smsTemplateDeleteButton);
            this.refreshGroup.Controls.Add(this.refreshIntervalLabel);
            this.refreshGroup.Controls.Add(this.dayOffsetUpDown);
            this.refreshGroup.Controls.Add(this.refreshUnitsLabel);
            this.refreshGroup.Controls.Add(this.autoRefreshCheck);
            resources.ApplyResources(this.refreshGroup, "refreshGroup");
            this.refreshGroup.Name = "refreshGroup";
            this.refreshGroup.TabStop = false;
            // 
            // archiveRunButton
            // 
            resources.ApplyResources(this.archiveRunButton, "archiveRunButton");
            this.archiveRunButton.Name = "archiveRunButton";
            this.archiveRunButton.UseVisualStyleBackColor = true;
            this.archiveRunButton.Click += new System.EventHandler(this.PromptBirthdayAlerts);
            // 
            // archiveDeleteButton
            // 
            this.archiveDeleteButton.Image = Scheduling.SchedulerResources.view1;
            resources.ApplyResources(this.archiveDeleteButton, "archiveDeleteButton");
            this.archiveDeleteButton.Name = "archiveDeleteButton";
            this.archiveDeleteButton.UseVisualStyleBackColor = true;
            this.archiveDeleteButton.Click += new System.EventHandler(this.ApplyBirthdayAlertFilter);
            // 
            // printCollateCheck
            // 
            resources.ApplyResources(this.printCollateCheck, "printCollateCheck");
            this.printCollateCheck.Name = "printCollateCheck";
            this.printCollateCheck.UseVisualStyleBackColor = true;
            // 
            // printSetupButton
            // 
            this.printSetupButton.Image = Scheduling.SchedulerResources.message;
            resources.ApplyResources(this.printSetupButton, "printSetupButton");
            this.printSetupButton.Name = "printSetupButton";
            this.printSetupButton.UseVisualStyleBackColor = true;
            this.printSetupButton.Click += new System.EventHandler(this.EditSecondSmsPreset);
            // 
            // printCopiesLabel
            // 
            resources.ApplyResources(this.printCopiesLabel, "printCopiesLabel");
            this.printCopiesLabel.Name = "printCopiesLabel";
            // 
            // maxSmsScheduledPerDayBox
            // 
            resources.ApplyResources(this.maxSmsScheduledPerDayBox, "maxSmsScheduledPerDayBox");
            this.maxSmsScheduledPerDayBox.Maximum = new decimal(new int[] {1000, 0, 0, 0});
            this.maxSmsScheduledPerDayBox.Minimum = new decimal(new int[] {1, 0, 0, 0});
            this.maxSmsScheduledPerDayBox.Name = "maxSmsScheduledPerDayBox";
            this.maxSmsScheduledPerDayBox.Value = new decimal(new int[] {1, 0, 0, 0});
            // 
            // printMarginLabel
            // 
            resources.ApplyResources(this.printMarginLabel, "printMarginLabel");
            this.printMarginLabel.Name = "printMarginLabel";
            // 
            // printScaleLabel
            // 
            resources.ApplyResources(this.printScaleLabel, "printScaleLabel");
            this.printScaleLabel.Name = "printScaleLabel";
            // 
            // daysMinimumBookedBeforeBox
            // 
            resources.ApplyResources(this.daysMinimumBookedBeforeBox, "daysMinimumBookedBeforeBox");
            this.daysMinimumBookedBeforeBox.Maximum = new decimal(new int[] {14, 0, 0, 0});
            this.daysMinimumBookedBeforeBox.Name = "daysMinimumBookedBeforeBox";
            this.daysMinimumBookedBeforeBox.Value = new decimal(new int[] {2, 0, 0, 0});
            // 
            // printPreviewButton
            // 
            this.printPreviewButton.Image = Scheduling.SchedulerResources.delete2;
            resources.ApplyResources(this.printPreviewButton, "printPreviewButton");
            this.printPreviewButton.Name = "printPreviewButton";
            this.printPreviewButton.UseVisualStyleBackColor = true;
            this.printPreviewButton.Click += new System.EventHandler(this.ConfirmDelete);
            // 
            // exampleMessageLabel
            // 
            this.exampleMessageLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.exampleMessageLabel, "exampleMessageLabel");
            this.exampleMessageLabel.Name = "exampleMessageLabel";
            // 
            // gatewayUserLabel
            // 
            resources.ApplyResources(this.gatewayUserLabel, "gatewayUserLabel");
            this.gatewayUserLabel.Name = "gatewayUserLabel";
            // 
            // gatewayPortLabel
            // 
            resources.ApplyResources(this.gatewayPortLabel, "gatewayPortLabel");
            this.gatewayPortLabel.Name = "gatewayPortLabel";
            // 
            // daysScheduleAheadBox
            // 
            resources.ApplyResources(this.daysScheduleAheadBox, "daysScheduleAheadBox");
            this.daysScheduleAheadBox.Maximum = new decimal(new int[] {14, 0, 0, 0});
            this.daysScheduleAheadBox.Name = "daysScheduleAheadBox";
            this.daysScheduleAheadBox.Value = new decimal(new int[] {2, 0, 0, 0});
            this.daysScheduleAheadBox.ValueChanged += new System.EventHandler(this.OnExampleRefresh);
            // 
            // smsTemplateDeleteButton
            // 
            this.smsTemplateDeleteButton.Image = Scheduling.SchedulerResources.message;
            resources.ApplyResources(this.smsTemplateDeleteButton, "smsTemplateDeleteButton");
            this.smsTemplateDeleteButton.Name = "smsTemplateDeleteButton";
            this.smsTemplateDeleteButton.UseVisualStyleBackColor = true;
            this.smsTemplateDeleteButton.Click += new System.EventHandler(this.EditFirstSmsPreset);
            // 
            // refreshIntervalLabel
            // 
            resources.ApplyResources(this.refreshIntervalLabel, "refreshIntervalLabel");
            this.refreshIntervalLabel.Name = "refreshIntervalLabel";
            // 
            // dayOffsetUpDown
            // 
            resources.ApplyResources(this.dayOffsetUpDown, "dayOffsetUpDown");
            this.dayOffsetUpDown.Maximum = new decimal(new int[] {5, 0, 0, 0});
            this.dayOffsetUpDown.Minimum = new decimal(new int[] {1, 0, 0, 0});
            this.dayOffsetUpDown.Name = "dayOffsetUpDown";
            this.dayOffsetUpDown.Value = new decimal(new int[] {1, 0, 0, 0});
            this.dayOffsetUpDown.ValueChanged += new System.EventHandler(this.OnExampleRefresh);
            // 
            // refreshUnitsLabel
            // 
            resources.ApplyResources(this.refreshUnitsLabel, "refreshUnitsLabel");
            this.refreshUnitsLabel.Name = "refreshUnitsLabel";
            // 
            // autoRefreshCheck
            // 
            resources.ApplyResources(this.autoRefreshCheck, "autoRefreshCheck");
            this.autoRefreshCheck.Name = "autoRefreshCheck";
            this.autoRefreshCheck.UseVisualStyleBackColor = true;
            this.autoRefreshCheck.CheckedChanged += new System.EventHandler(this.ValidateSmsCapability);
            // 
            // gatewayGroup
            // 
            this.gatewayGroup.Controls.Add(this.logLevelLabel);
            this.gatewayGroup.Controls.Add(this.gatewayCombo);
            this.gatewayGroup.Controls.Add(this.deleteButton);
            this.gatewayGroup.Controls.Add(this.addButton);
            this.gatewayGroup.Controls.Add(this.editButton);
            resources.ApplyResources(this.gatewayGroup, "gatewayGroup");
            this.gatewayGroup.Name = "gatewayGroup";
            this.gatewayGroup.TabStop = false;
            // 
            // logLevelLabel
            // 
            resources.ApplyResources(this.logLevelLabel, "logLevelLabel");
            this.logLevelLabel.Name = "logLevelLabel";
            // 
            // gatewayCombo
            // 
            this.gatewayCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.gatewayCombo.FormattingEnabled = true;
            this.gatewayCombo.Items.AddRange(new object[] {
            resources.GetString("gatewayCombo.Items"),
            resources.GetString("gatewayCombo.Items1"),
            resources.GetString("gatewayCombo.Items2")});
            resources.ApplyResources(this.gatewayCombo, "gatewayCombo");
            this.gatewayCombo.Name = "gatewayCombo";
            // 
            // deleteButton
            // 
            this.deleteButton.Image = Scheduling.SchedulerResources.checkbox;
            resources.ApplyResources(this.deleteButton, "deleteButton");
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.UseVisualStyleBackColor = true;
            this.deleteButton.Click += new System.EventHandler(this.OnDeleteButtonClick);
            // 
            // addButton
            // 
            this.addButton.Image = Scheduling.SchedulerResources.mobilephone1;
            resources.ApplyResources(this.addButton, "addButton");
            this.addButton.Name = "addButton";
            this.addButton.UseVisualStyleBackColor = true;
            this.addButton.Click += new System.EventHandler(this.OnAddButtonClick);
            // 
            // editButton
            // 
            resources.ApplyResources(this.editButton, "editButton");
            this.editButton.Name = "editButton";
            this.editButton.UseVisualStyleBackColor = true;
            this.editButton.Click += new System.EventHandler(this.OnEditButtonClick);
            // 
            // tabImages
            // 
            this.tabImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("tabImages.ImageStream")));
            this.tabImages.TransparentColor = System.Drawing.Color.Transparent;
            this.tabImages.Images.SetKeyName(0, "");
            this.tabImages.Images.SetKeyName(1, "");
            this.tabImages.Images.SetKeyName(2, "");
            this.tabImages.Images.SetKeyName(3, "");
            // 
            // ScheduleOptionsPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.optionsTabs);
            this.Name = "ScheduleOptionsPanel";
            ((System.ComponentModel.ISupportInitialize)(this.reminderCountInput)).EndInit();
            this.remindersGroup.ResumeLayout(false);
            this.remindersGroup.PerformLayout();
            this.notificationsGroup.ResumeLayout(false);
            this.notificationsGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dayBoxSetting2Preview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.confirmedBrushPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.weekBoxSetting2Preview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.holidayBrushPreview)).EndInit();
            this.displayGroup.ResumeLayout(false);
            this.displayGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.busyBrushPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.freeBrushPreview)).EndInit();
            this.customColoursGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.appointmentBorderWidthBox)).EndInit();
            this.timeSlotsGroup.ResumeLayout(false);
            this.timeSlotsGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.defaultAppointmentDurationBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hoursBeforeUpDown)).EndInit();
            this.optionsTabs.ResumeLayout(false);
            this.locationsTab.ResumeLayout(false);
            this.printGroup.ResumeLayout(false);
            this.printGroup.PerformLayout();
            this.colourLegendGroup.ResumeLayout(false);
            this.colourLegendGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.todayBrushPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.preferredTimesPreview)).EndInit();
            this.smsTemplatesGroup.ResumeLayout(false);
            this.smsTemplatesGroup.PerformLayout();
            this.customColoursTab.ResumeLayout(false);
            this.smsGroup.ResumeLayout(false);
            this.smsGroup.PerformLayout();
            this.layoutGroup.ResumeLayout(false);
            this.layoutGroup.PerformLayout();
            this.locationsGroup.ResumeLayout(false);
            this.locationsGroup.PerformLayout();
            this.displayTab.ResumeLayout(false);
            this.archiveGroup.ResumeLayout(false);
            this.archiveGroup.PerformLayout();
            this.gatewayLogGroup.ResumeLayout(false);
            this.gatewayLogGroup.PerformLayout();
            this.gatewayCredentialsGroup.ResumeLayout(false);
            this.gatewayCredentialsGroup.PerformLayout();
            this.gatewayTestGroup.ResumeLayout(false);
            this.sortOrderGroup.ResumeLayout(false);
            this.sortOrderGroup.PerformLayout();
            this.printTab.ResumeLayout(false);
            this.importGroup.ResumeLayout(false);
            this.importGroup.PerformLayout();
            this.exportGroup.ResumeLayout(false);
            this.exportGroup.PerformLayout();
            this.refreshGroup.ResumeLayout(false);
            this.refreshGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.maxSmsScheduledPerDayBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.daysMinimumBookedBeforeBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.daysScheduleAheadBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dayOffsetUpDown)).EndInit();
            this.gatewayGroup.ResumeLayout(false);
            this.gatewayGroup.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
