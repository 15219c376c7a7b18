/*
 * Shows a modal search form for medical visits and turns the ticked sections into filters in the
 * public findVisitData object. The constructor fills section captions, quick-insert settings and
 * detail labels from the visit control's options, and lists the schedule's locations in the combo
 * box. Each section checkbox then only toggles its group's visibility. findButton_Click checks the
 * ticked sections in a fixed order, copies their values into findVisitData and sets DialogResult
 * to close the form. searchClient_Click and the date drop-down only prefill fields, and the caller
 * reads findVisitData once the dialog has closed with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Brividor.ClientClassLibrary;
using Brividor.AppointmentClassLibrary;
using Brividor.DorriVio;
using App.Appointments;
using App;

namespace Brividor.MedicalVisitControl
{
	/// <summary>
	/// AcceptButton and CancelButton are set in InitializeComponent, so Enter runs findButton_Click
	/// and Escape closes the dialog as cancelled.
	/// </summary>
	public class FindVisitDialog : Form
	{
		/// <summary>
		/// Holds the result of the dialog. It is created once per dialog, so values written by an
		/// earlier click that then failed validation stay set. Sections left unticked leave their
		/// fields at whatever FindVisitData initializes them to.
		/// </summary>
		public FindVisitData findVisitData = new FindVisitData();
        /// <summary>
        /// Supplies Options at construction and the client lookup used by searchClient_Click; the
        /// location list is read through its ScheduleControl.
        /// </summary>
        MedicalVisitControl visitControl;
        /// <summary>
        /// Cached from visitControl.Options in the constructor and used only there, for captions,
        /// detail settings and labels.
        /// </summary>
        VisitControlOptions options;
        /// <summary>
        /// Owns the error provider and the date drop-down button, which are both created with it in
        /// InitializeComponent and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        TextBox clientFirstNameTextBox;
        Label clientFirstNameLabel;
        DateTimePicker clientBirthDate;
        TextBox clientSurnameTextBox;
        Label clientSurnameLabel;
        Label clientNameLabel;
        Button findButton;
        Button cancelButton;
        DateTimePicker toDateTimePicker;
        DateTimePicker fromDateTimePicker;
        GroupBox finddataClient;
        GroupBox findDateRange;
        GroupBox findDescription;
        Label toLabel;
        TextBox descriptionTextBox;
        Label periodLabel;
        CheckBox clientControl;
        CheckBox dateRangeControl;
        CheckBox descriptionControl;
        /// <summary>
        /// Marks the field that failed validation in findButton_Click, and is cleared at the start
        /// of each find and each client search.
        /// </summary>
        private ErrorProvider errorProvider;
        private Button searchClient;
        /// <summary>
        /// Each section checkbox pairs with a GroupBox. The captions of the four detail pairs are
        /// overwritten in the constructor from options.detailsSectionNames.
        /// </summary>
        private CheckBox visitDetailsControl;
        private GroupBox visitDetailsBox;
        private Label visitStrumentalExamsLabel;
        private Label visitVisualExamLabel;
        private Label visitDrugsLabel;
        private Label visitTherapiesLabel;
        private Label visitProposedOperationLabel;
        private TextBoxWithQuickInsert visitTherapiesBox;
        private TextBoxWithQuickInsert visitDrugsBox;
        private TextBoxWithQuickInsert visitStrumentalExamsBox;
        private TextBoxWithQuickInsert visitVisualExamBox;
        private TextBoxWithQuickInsert visitProposedOperationBox;
        private CheckBox chartDetailsControl;
        private GroupBox chartDetailsBox;
        private TextBoxWithQuickInsert chartAnamnesisBox;
        private TextBoxWithQuickInsert chartPrecedentOperationsBox;
        private TextBoxWithQuickInsert chartPrecedentDiseasesBox;
        private CheckBox operationDetailsControl;
        private GroupBox operationDetailsBox;
        private Label operationPathologyLabel;
        private Label operationOperationLabel;
        private Label operationOperationCodeLabel;
        private Label operationPathologyCodeLabel;
        private Label operationGeneratedDRGLabel;
        private TextBoxWithQuickInsert operationGeneratedDRGBox;
        private TextBoxWithQuickInsert operationOperationCodeBox;
        private TextBoxWithQuickInsert operationPathologyCodeBox;
        private TextBoxWithQuickInsert operationOperationBox;
        private TextBoxWithQuickInsert operationPathologyBox;
        private CheckBox anyFieldControl;
        private TextBoxWithQuickInsert chartVisualExamBox;
        private Label chartAllergiesLabel;
        private Label chartStrumentalExamsLabel;
        private Label chartVisualExamLabel;
        private TextBoxWithQuickInsert chartStrumentalExamsBox;
        private TextBoxWithQuickInsert chartAllergiesBox;
        private Label chartAnamnesisLabel;
        private Label priorHistoryOperationsLabel;
        private Label priorHistoryLabel;
        private CheckBox dismissionDetailsControl;
        private GroupBox dismissionDetailsBox;
        private Label dismissionPathologyLabel;
        private Label dismissionOperationLabel;
        private Label dismissionDrugsLabel;
        private Label dismissionTherapiesLabel;
        private TextBoxWithQuickInsert dismissionTherapiesBox;
        private TextBoxWithQuickInsert dismissionDrugsBox;
        private TextBoxWithQuickInsert dismissionOperationBox;
        private TextBoxWithQuickInsert dismissionPathologyBox;
        private CheckBox locationControl;
        private GroupBox locationControlBox;
        /// <summary>
        /// The DropDownList style lets the user pick only an existing entry, so SelectedIndex stays
        /// valid once the constructor has set it.
        /// </summary>
        private ComboBox locationComboBox;
        /// <summary>
        /// OnDateRangeDropDownButton maps its drop-down items to date ranges by their position.
        /// </summary>
        private DropdownButton toolStripDropDownButton1;
        private ToolStripButton yesterdayMenuEntry;
        private ToolStripButton last30DaysMenuEntry;
        private ToolStripButton last60DaysMenuEntry;
        private ToolStripButton last90DaysMenuEntry;
        private ToolStripButton lastYearMenuEntry;
        private ToolStripButton thisMonthMenuEntry;
        private ToolStripButton thisYearMenuEntry;
        /// <summary>
        /// These three radio buttons share the findDescription group, so at most one is checked at
        /// a time; onlyDate starts checked.
        /// </summary>
        private RadioButton dateAndTime;
        private RadioButton onlyDate;
        private RadioButton onlyTime;
        private GroupBox anyFieldControlBox;
        private TextBox anyFieldTextBox;
        private CheckBox mediaControl;
        private GroupBox mediaControlBox;
        private CheckBox recordingsControl;
        private CheckBox videosControl;
        private CheckBox imagesControl;

        /// <summary>
        /// Prefilling happens only when a surname is given. clientBirthDate must then have a value,
        /// since .Value is read without a check.
        /// </summary>
        public FindVisitDialog(MedicalVisitControl visitControl, string clientSurname, string clientName, DateTime? clientBirthDate)
        {
            // visitControl must not be null, because its Options are read immediately.
            this.visitControl = visitControl;
            options = visitControl.Options;

            // This must run before any control is touched below, since the controls are created
            // there.
            InitializeComponent();

            // Only the surname is tested, and clientName is copied as given.
            if (clientSurname != null)
            {
                clientSurnameTextBox.Text = clientSurname;
                clientFirstNameTextBox.Text = clientName;
                this.clientBirthDate.Value = clientBirthDate.Value;
                // If the box was unticked, ticking it raises clientControl_CheckedChanged, which
                // shows the client group.
                clientControl.Checked = true;
            }

            // Section captions come from options by fixed position, from 0 to 3, so
            // detailsSectionNames needs at least four entries.
            visitDetailsControl.Text = visitDetailsBox.Text = options.detailsSectionNames[0];
            chartDetailsControl.Text = chartDetailsBox.Text = options.detailsSectionNames[1];
            operationDetailsControl.Text = operationDetailsBox.Text = options.detailsSectionNames[2];
            dismissionDetailsControl.Text = dismissionDetailsBox.Text = options.detailsSectionNames[3];

            // Le posizioni vuote corrispondono a dettagli non ricercabili...
            TextBoxWithQuickInsert[] detailBoxes = 
            {
                visitVisualExamBox, visitStrumentalExamsBox, visitDrugsBox, visitTherapiesBox, visitProposedOperationBox,
                chartPrecedentDiseasesBox, chartPrecedentOperationsBox, chartAnamnesisBox, chartAllergiesBox, chartVisualExamBox, chartStrumentalExamsBox,
                null,
                operationPathologyBox, operationOperationBox,
                null,
                operationPathologyCodeBox, operationOperationCodeBox, operationGeneratedDRGBox,
                dismissionPathologyBox, dismissionOperationBox, dismissionDrugsBox, dismissionTherapiesBox
            };
            Label[] detailLabels = 
            {
                visitVisualExamLabel, visitStrumentalExamsLabel, visitDrugsLabel, visitTherapiesLabel, visitProposedOperationLabel,
                priorHistoryLabel, priorHistoryOperationsLabel, chartAnamnesisLabel, chartAllergiesLabel, chartVisualExamLabel, chartStrumentalExamsLabel,
                null,
                operationPathologyLabel, operationOperationLabel,
                null,
                operationPathologyCodeLabel, operationOperationCodeLabel, operationGeneratedDRGLabel,
                dismissionPathologyLabel, dismissionOperationLabel, dismissionDrugsLabel, dismissionTherapiesLabel
            };

            // The two arrays are parallel, and each slot i also matches
            // AllKindOfVisitDetailsSettings[i]. The null slots hold positions for details that
            // have no box here, so later entries keep their index. Inserting, removing or
            // reordering a box means changing both arrays and the settings order together.
            for (int i = 0; i < detailBoxes.Length; i++)
            {
                if (detailBoxes[i] == null)
                    continue;
                // Only non-null slots read the settings list, but it still has to reach the
                // highest index used here, or this line throws.
                var detail = options.AllKindOfVisitDetailsSettings[i];
                // Each box gets the quick-insert settings that the options hold for its detail
                // type.
                detailBoxes[i].Settings = options.GetQuickInsertSettings(detail.detailType);
                // The caption comes from the settings entry and replaces the text applied from
                // resources in InitializeComponent.
                detailLabels[i].Text = detail.text;
            }

            // Names are added in list order, and that order ties a combo index to a location in
            // findButton_Click.
            foreach (AppointmentLocation location in visitControl.ScheduleControl.Options.Locations)
            {
                locationComboBox.Items.Add(location.Name);
            }
            // This requires at least one location. With an empty list, setting index 0 throws. The
            // stored locationID is this index, so the combo order must match the order of
            // ScheduleControl.Options.Locations.
            locationComboBox.SelectedIndex = 0;

            // This repeats the designer setting, so Cancel closes the dialog without going through
            // findButton_Click.
            cancelButton.DialogResult = DialogResult.Cancel;
            // A fixed single border and no maximize button keep the dialog at its designed size.
            MaximizeBox = false;
            FormBorderStyle = FormBorderStyle.FixedSingle;

            // These formats replace the Custom format set in InitializeComponent, because they run
            // after it.
            toDateTimePicker.Format = DateTimePickerFormat.Short;
            fromDateTimePicker.Format = DateTimePickerFormat.Short;
            this.clientBirthDate.Format = DateTimePickerFormat.Short;
        }

        /// <summary>
        /// Releases the components container, which owns the error provider and the date drop-down
        /// button, before the base form disposes its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every control and applies localized text and layout from the form's resources by
        /// control name. It wires each section checkbox to its visibility handler, findButton to
        /// findButton_Click, searchClient to searchClient_Click and the drop-down's ItemClicked to
        /// OnDateRangeDropDownButton. Layout is suspended while controls are added and resumed at
        /// the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FindVisitDialog));
            this.clientFirstNameTextBox = new System.Windows.Forms.TextBox();
            this.clientFirstNameLabel = new System.Windows.Forms.Label();
            this.clientBirthDate = new System.Windows.Forms.DateTimePicker();
            this.clientSurnameTextBox = new System.Windows.Forms.TextBox();
            this.clientSurnameLabel = new System.Windows.Forms.Label();
            this.findButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.toDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.fromDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.finddataClient = new System.Windows.Forms.GroupBox();
            this.searchClient = new System.Windows.Forms.Button();
            this.clientNameLabel = new System.Windows.Forms.Label();
            this.findDescription = new System.Windows.Forms.GroupBox();
            this.onlyDate = new System.Windows.Forms.RadioButton();
            this.onlyTime = new System.Windows.Forms.RadioButton();
            this.dateAndTime = new System.Windows.Forms.RadioButton();
            this.descriptionTextBox = new System.Windows.Forms.TextBox();
            this.findDateRange = new System.Windows.Forms.GroupBox();
            this.toolStripDropDownButton1 = new DropdownButton(this.components);
            this.yesterdayMenuEntry = new System.Windows.Forms.ToolStripButton();
            this.last30DaysMenuEntry = new System.Windows.Forms.ToolStripButton();
            this.last60DaysMenuEntry = new System.Windows.Forms.ToolStripButton();
            this.last90DaysMenuEntry = new System.Windows.Forms.ToolStripButton();
            this.lastYearMenuEntry = new System.Windows.Forms.ToolStripButton();
            this.thisMonthMenuEntry = new System.Windows.Forms.ToolStripButton();
            this.thisYearMenuEntry = new System.Windows.Forms.ToolStripButton();
            this.toLabel = new System.Windows.Forms.Label();
            this.periodLabel = new System.Windows.Forms.Label();
            this.clientControl = new System.Windows.Forms.CheckBox();
            this.dateRangeControl = new System.Windows.Forms.CheckBox();
            this.descriptionControl = new System.Windows.Forms.CheckBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.visitDetailsControl = new System.Windows.Forms.CheckBox();
            this.visitDetailsBox = new System.Windows.Forms.GroupBox();
            this.visitProposedOperationLabel = new System.Windows.Forms.Label();
            this.visitTherapiesLabel = new System.Windows.Forms.Label();
            this.visitDrugsLabel = new System.Windows.Forms.Label();
            this.visitStrumentalExamsLabel = new System.Windows.Forms.Label();
            this.visitVisualExamLabel = new System.Windows.Forms.Label();
            this.visitProposedOperationBox = new Brividor.DorriVio.TextBoxWithQuickInsert();
            this.visitTherapiesBox = new Brividor.DorriVio.TextBoxWithQuickInsert();
            this.visitDrugsBox = new Brividor.DorriVio.TextBoxWithQuickInsert();
            this.visitStrumentalExamsBox = new Brividor.DorriVio.TextBoxWithQuickInsert();
            this.visitVisualExamBox = new Brividor.DorriVio.TextBoxWithQuickInsert();
            this.chartDetailsControl = new System.Windows.Forms.CheckBox();
            this.chartDetailsBox = new System.Windows.Forms.GroupBox();
            this.chartStrumentalExamsLabel = new System.Windows.Forms.Label();
            this.chartStrumentalExamsBox = new Brividor.DorriVio.TextBoxWithQuickInsert();
            this.chartVisualExamLabel = new System.Windows.Forms.Label();
            this.chartAllergiesLabel = new System.Windows.Forms.Label();
            this.chartAnamnesisLabel = new System.Windows.Forms.Label();
            this.priorHistoryOperationsLabel = new System.Windows.Forms.Label();
            this.priorHistoryLabel = new System.Windows.Forms.Label();
            this.chartVisualExamBox = new Brividor.DorriVio.TextBoxWithQuickInsert();
            this.chartAllergiesBox = new Brividor.DorriVio.TextBoxWithQuickInsert();
            this.chartAnamnesisBox = new Brividor.DorriVio.TextBoxWithQuickInsert();
            this.chartPrecedentOperationsBox = new Brividor.DorriVio.TextBoxWithQuickInsert();
            this.chartPrecedentDiseasesBox = new Brividor.DorriVio.TextBoxWithQuickInsert();
            this.operationDetailsControl = new System.Windows.Forms.CheckBox();
            this.operationDetailsBox = new System.Windows.Forms.GroupBox();
            this.operationOperationCodeLabel = new System.Windows.Forms.Label();
            this.operationOperationCodeBox = new Brividor.DorriVio.TextBoxWithQuickInsert();
            this.operationPathologyCodeLabel = new System.Windows.Forms.Label();
            this.operationPathologyCodeBox = new Brividor.DorriVio.TextBoxWithQuickInsert();
            this.operationGeneratedDRGLabel = new System.Windows.Forms.Label();
            this.operationOperationLabel = new System.Windows.Forms.Label();
            this.operationPathologyLabel = new System.Windows.Forms.Label();
            this.operationGeneratedDRGBox = new Brividor.DorriVio.TextBoxWithQuickInsert();
            this.operationOperationBox = new Brividor.DorriVio.TextBoxWithQuickInsert();
            this.operationPathologyBox = new Brividor.DorriVio.TextBoxWithQuickInsert();
            this.dismissionDetailsControl = new System.Windows.Forms.CheckBox();
            this.dismissionDetailsBox = new System.Windows.Forms.GroupBox();
            this.dismissionTherapiesLabel = new System.Windows.Forms.Label();
            this.dismissionDrugsLabel = new System.Windows.Forms.Label();
            this.dismissionOperationLabel = new System.Windows.Forms.Label();
            this.dismissionPathologyLabel = new System.Windows.Forms.Label();
            this.dismissionTherapiesBox = new Brividor.DorriVio.TextBoxWithQuickInsert();
            this.dismissionDrugsBox = new Brividor.DorriVio.TextBoxWithQuickInsert();
            this.dismissionOperationBox = new Brividor.DorriVio.TextBoxWithQuickInsert();
            this.dismissionPathologyBox = new Brividor.DorriVio.TextBoxWithQuickInsert();
            this.locationControl = new System.Windows.Forms.CheckBox();
            this.locationControlBox = new System.Windows.Forms.GroupBox();
            this.locationComboBox = new System.Windows.Forms.ComboBox();
            this.mediaControl = new System.Windows.Forms.CheckBox();
            this.mediaControlBox = new System.Windows.Forms.GroupBox();
            this.recordingsControl = new System.Windows.Forms.CheckBox();
            this.videosControl = new System.Windows.Forms.CheckBox();
            this.imagesControl = new System.Windows.Forms.CheckBox();
            this.anyFieldControl = new System.Windows.Forms.CheckBox();
            this.anyFieldControlBox = new System.Windows.Forms.GroupBox();
            this.anyFieldTextBox = new System.Windows.Forms.TextBox();
            this.finddataClient.SuspendLayout();
            this.findDescription.SuspendLayout();
            this.findDateRange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.visitDetailsBox.SuspendLayout();
            this.chartDetailsBox.SuspendLayout();
            this.operationDetailsBox.SuspendLayout();
            this.dismissionDetailsBox.SuspendLayout();
            this.locationControlBox.SuspendLayout();
            this.mediaControlBox.SuspendLayout();
            this.anyFieldControlBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // clientFirstNameTextBox
            // 
            resources.ApplyResources(this.clientFirstNameTextBox, "clientFirstNameTextBox");
            this.clientFirstNameTextBox.Name = "clientFirstNameTextBox";
            // 
            // clientFirstNameLabel
            // 
            resources.ApplyResources(this.clientFirstNameLabel, "clientFirstNameLabel");
            this.clientFirstNameLabel.Name = "clientFirstNameLabel";
            // 
            // clientBirthDate
            // 
            resources.ApplyResources(this.clientBirthDate, "clientBirthDate");
            this.clientBirthDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.clientBirthDate.Name = "clientBirthDate";
            // 
            // clientSurnameTextBox
            // 
            resources.ApplyResources(this.clientSurnameTextBox, "clientSurnameTextBox");
            this.clientSurnameTextBox.Name = "clientSurnameTextBox";
            // 
            // clientSurnameLabel
            // 
            resources.ApplyResources(this.clientSurnameLabel, "clientSurnameLabel");
            this.clientSurnameLabel.Name = "clientSurnameLabel";
            // 
            // findButton
            // 
            resources.ApplyResources(this.findButton, "findButton");
            this.findButton.Image = global::App.Appointments.LocalizedResources.clipboard_search_small;
            this.findButton.Name = "findButton";
            this.findButton.Click += new System.EventHandler(this.findButton_Click);
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Name = "cancelButton";
            // 
            // toDateTimePicker
            // 
            resources.ApplyResources(this.toDateTimePicker, "toDateTimePicker");
            this.toDateTimePicker.Name = "toDateTimePicker";
            // 
            // fromDateTimePicker
            // 
            resources.ApplyResources(this.fromDateTimePicker, "fromDateTimePicker");
            this.fromDateTimePicker.Name = "fromDateTimePicker";
            // 
            // finddataClient
            // 
            this.finddataClient.Controls.Add(this.searchClient);
            this.finddataClient.Controls.Add(this.clientNameLabel);
            this.finddataClient.Controls.Add(this.clientFirstNameTextBox);
            this.finddataClient.Controls.Add(this.clientSurnameLabel);
            this.finddataClient.Controls.Add(this.clientBirthDate);
            this.finddataClient.Controls.Add(this.clientFirstNameLabel);
            this.finddataClient.Controls.Add(this.clientSurnameTextBox);
            resources.ApplyResources(this.finddataClient, "finddataClient");
            this.finddataClient.Name = "finddataClient";
            this.finddataClient.TabStop = false;
            // 
            // searchClient
            // 
            resources.ApplyResources(this.searchClient, "searchClient");
            this.searchClient.Name = "searchClient";
            this.searchClient.Click += new System.EventHandler(this.searchClient_Click);
            // 
            // clientNameLabel
            // 
            resources.ApplyResources(this.clientNameLabel, "clientNameLabel");
            this.clientNameLabel.Name = "clientNameLabel";
            // 
            // findDescription
            // 
            this.findDescription.Controls.Add(this.onlyDate);
            this.findDescription.Controls.Add(this.onlyTime);
            this.findDescription.Controls.Add(this.dateAndTime);
            this.findDescription.Controls.Add(this.descriptionTextBox);
            resources.ApplyResources(this.findDescription, "findDescription");
            this.findDescription.Name = "findDescription";
            this.findDescription.TabStop = false;
            // 
            // onlyDate
            // 
            resources.ApplyResources(this.onlyDate, "onlyDate");
            this.onlyDate.Checked = true;
            this.onlyDate.Name = "onlyDate";
            this.onlyDate.TabStop = true;
            this.onlyDate.UseVisualStyleBackColor = true;
            // 
            // onlyTime
            // 
            resources.ApplyResources(this.onlyTime, "onlyTime");
            this.onlyTime.Name = "onlyTime";
            this.onlyTime.UseVisualStyleBackColor = true;
            // 
            // dateAndTime
            // 
            resources.ApplyResources(this.dateAndTime, "dateAndTime");
            this.dateAndTime.Name = "dateAndTime";
            this.dateAndTime.UseVisualStyleBackColor = true;
            // 
            // descriptionTextBox
            // 
            resources.ApplyResources(this.descriptionTextBox, "descriptionTextBox");
            this.descriptionTextBox.Name = "descriptionTextBox";
            // 
            // findDateRange
            // 
            this.findDateRange.Controls.Add(this.toolStripDropDownButton1);
            this.findDateRange.Controls.Add(this.toLabel);
            this.findDateRange.Controls.Add(this.periodLabel);
            this.findDateRange.Controls.Add(this.toDateTimePicker);
            this.findDateRange.Controls.Add(this.fromDateTimePicker);
            resources.ApplyResources(this.findDateRange, "findDateRange");
            this.findDateRange.Name = "findDateRange";
            this.findDateRange.TabStop = false;
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DropDown.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.yesterdayMenuEntry,
            this.last30DaysMenuEntry,
            this.last60DaysMenuEntry,
            this.last90DaysMenuEntry,
            this.lastYearMenuEntry,
            this.thisMonthMenuEntry,
            this.thisYearMenuEntry});
            this.toolStripDropDownButton1.DropDown.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStripDropDownButton1.DropDown.Name = "";
            this.toolStripDropDownButton1.DropDown.Size = ((System.Drawing.Size)(resources.GetObject("toolStripDropDownButton1.DropDown.Size")));
            this.toolStripDropDownButton1.DropDown.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.OnDateRangeDropDownButton);
            resources.ApplyResources(this.toolStripDropDownButton1, "toolStripDropDownButton1");
            this.toolStripDropDownButton1.Image = global::App.Appointments.LocalizedResources.calendar_preferences;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.UseVisualStyleBackColor = true;
            // 
            // yesterdayMenuEntry
            // 
            this.yesterdayMenuEntry.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.yesterdayMenuEntry, "yesterdayMenuEntry");
            this.yesterdayMenuEntry.Name = "yesterdayMenuEntry";
            // 
            // last30DaysMenuEntry
            // 
            this.last30DaysMenuEntry.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.last30DaysMenuEntry, "last30DaysMenuEntry");
            this.last30DaysMenuEntry.Name = "last30DaysMenuEntry";
            // 
            // last60DaysMenuEntry
            // 
            this.last60DaysMenuEntry.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.last60DaysMenuEntry, "last60DaysMenuEntry");
            this.last60DaysMenuEntry.Name = "last60DaysMenuEntry";
            // 
            // last90DaysMenuEntry
            // 
            this.last90DaysMenuEntry.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.last90DaysMenuEntry, "last90DaysMenuEntry");
            this.last90DaysMenuEntry.Name = "last90DaysMenuEntry";
            // 
            // lastYearMenuEntry
            // 
            this.lastYearMenuEntry.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.lastYearMenuEntry, "lastYearMenuEntry");
            this.lastYearMenuEntry.Name = "lastYearMenuEntry";
            // 
            // thisMonthMenuEntry
            // 
            this.thisMonthMenuEntry.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.thisMonthMenuEntry, "thisMonthMenuEntry");
            this.thisMonthMenuEntry.Name = "thisMonthMenuEntry";
            // 
            // thisYearMenuEntry
            // 
            this.thisYearMenuEntry.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.thisYearMenuEntry, "thisYearMenuEntry");
            this.thisYearMenuEntry.Name = "thisYearMenuEntry";
            // 
            // toLabel
            // 
            resources.ApplyResources(this.toLabel, "toLabel");
            this.toLabel.Name = "toLabel";
            // 
            // periodLabel
            // 
            resources.ApplyResources(this.periodLabel, "periodLabel");
            this.periodLabel.Name = "periodLabel";
            // 
            // clientControl
            // 
            resources.ApplyResources(this.clientControl, "clientControl");
            this.clientControl.Image = global::App.Appointments.LocalizedResources.user1;
            this.clientControl.Name = "clientControl";
            this.clientControl.CheckedChanged += new System.EventHandler(this.clientControl_CheckedChanged);
            // 
            // dateRangeControl
            // 
            resources.ApplyResources(this.dateRangeControl, "dateRangeControl");
            this.dateRangeControl.Image = global::App.Appointments.LocalizedResources.calendar;
            this.dateRangeControl.Name = "dateRangeControl";
            this.dateRangeControl.CheckedChanged += new System.EventHandler(this.dateRangeControl_CheckedChanged);
            // 
            // descriptionControl
            // 
            resources.ApplyResources(this.descriptionControl, "descriptionControl");
            this.descriptionControl.Name = "descriptionControl";
            this.descriptionControl.CheckedChanged += new System.EventHandler(this.descriptionControl_CheckedChanged);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // visitDetailsControl
            // 
            resources.ApplyResources(this.visitDetailsControl, "visitDetailsControl");
            this.visitDetailsControl.Name = "visitDetailsControl";
            this.visitDetailsControl.CheckedChanged += new System.EventHandler(this.visitDetailsControl_CheckedChanged);
            // 
            // visitDetailsBox
            // 
            this.visitDetailsBox.Controls.Add(this.visitProposedOperationLabel);
            this.visitDetailsBox.Controls.Add(this.visitTherapiesLabel);
            this.visitDetailsBox.Controls.Add(this.visitDrugsLabel);
            this.visitDetailsBox.Controls.Add(this.visitStrumentalExamsLabel);
            this.visitDetailsBox.Controls.Add(this.visitVisualExamLabel);
            this.visitDetailsBox.Controls.Add(this.visitProposedOperationBox);
            this.visitDetailsBox.Controls.Add(this.visitTherapiesBox);
            this.visitDetailsBox.Controls.Add(this.visitDrugsBox);
            this.visitDetailsBox.Controls.Add(this.visitStrumentalExamsBox);
            this.visitDetailsBox.Controls.Add(this.visitVisualExamBox);
            resources.ApplyResources(this.visitDetailsBox, "visitDetailsBox");
            this.visitDetailsBox.Name = "visitDetailsBox";
            this.visitDetailsBox.TabStop = false;
            // 
            // visitProposedOperationLabel
            // 
            resources.ApplyResources(this.visitProposedOperationLabel, EncodedStringTable.ReadString(18632));
            this.visitProposedOperationLabel.Name = EncodedStringTable.ReadString(18632);
            // 
            // visitTherapiesLabel
            // 
            resources.ApplyResources(this.visitTherapiesLabel, "visitTherapiesLabel");
            this.visitTherapiesLabel.Name = "visitTherapiesLabel";
            // 
            // visitDrugsLabel
            // 
            resources.ApplyResources(this.visitDrugsLabel, "visitDrugsLabel");
            this.visitDrugsLabel.Name = "visitDrugsLabel";
            // 
            // visitStrumentalExamsLabel
            // 
            resources.ApplyResources(this.visitStrumentalExamsLabel, "visitStrumentalExamsLabel");
            this.visitStrumentalExamsLabel.Name = "visitStrumentalExamsLabel";
            // 
            // visitVisualExamLabel
            // 
            resources.ApplyResources(this.visitVisualExamLabel, "visitVisualExamLabel");
            this.visitVisualExamLabel.Name = "visitVisualExamLabel";
            // 
            // visitProposedOperationBox
            // 
            resources.ApplyResources(this.visitProposedOperationBox, EncodedStringTable.ReadString(18849));
            this.visitProposedOperationBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.visitProposedOperationBox.ExternalQuickTextEntries = false;
            this.visitProposedOperationBox.InsertButtonDistance = 6;
            this.visitProposedOperationBox.InsertButtonSize = new System.Drawing.Size(99, 21);
            this.visitProposedOperationBox.InsertButtonTextHidden = false;
            this.visitProposedOperationBox.Multiline = true;
            this.visitProposedOperationBox.Name = EncodedStringTable.ReadString(18849);
            this.visitProposedOperationBox.QuickInsertID = 0;
            this.visitProposedOperationBox.ReadOnly = false;
            this.visitProposedOperationBox.TextBoxContent = "";
            this.visitProposedOperationBox.TextBoxFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.visitProposedOperationBox.VerticalScrollBar = false;
            // 
            // visitTherapiesBox
            // 
            resources.ApplyResources(this.visitTherapiesBox, "visitTherapiesBox");
            this.visitTherapiesBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.visitTherapiesBox.ExternalQuickTextEntries = false;
            this.visitTherapiesBox.InsertButtonDistance = 6;
            this.visitTherapiesBox.InsertButtonSize = new System.Drawing.Size(99, 21);
            this.visitTherapiesBox.InsertButtonTextHidden = false;
            this.visitTherapiesBox.Multiline = true;
            this.visitTherapiesBox.Name = "visitTherapiesBox";
            this.visitTherapiesBox.QuickInsertID = 0;
            this.visitTherapiesBox.ReadOnly = false;
            this.visitTherapiesBox.TextBoxContent = "";
            this.visitTherapiesBox.TextBoxFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.visitTherapiesBox.VerticalScrollBar = false;
            // 
            // visitDrugsBox
            // 
            resources.ApplyResources(this.visitDrugsBox, "visitDrugsBox");
            this.visitDrugsBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.visitDrugsBox.ExternalQuickTextEntries = false;
            this.visitDrugsBox.InsertButtonDistance = 6;
            this.visitDrugsBox.InsertButtonSize = new System.Drawing.Size(99, 21);
            this.visitDrugsBox.InsertButtonTextHidden = false;
            this.visitDrugsBox.Multiline = true;
            this.visitDrugsBox.Name = "visitDrugsBox";
            this.visitDrugsBox.QuickInsertID = 0;
            this.visitDrugsBox.ReadOnly = false;
            this.visitDrugsBox.TextBoxContent = "";
            this.visitDrugsBox.TextBoxFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.visitDrugsBox.VerticalScrollBar = false;
            // 
            // visitStrumentalExamsBox
            // 
            resources.ApplyResources(this.visitStrumentalExamsBox, "visitStrumentalExamsBox");
            this.visitStrumentalExamsBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.visitStrumentalExamsBox.ExternalQuickTextEntries = false;
            this.visitStrumentalExamsBox.InsertButtonDistance = 6;
            this.visitStrumentalExamsBox.InsertButtonSize = new System.Drawing.Size(99, 21);
            this.visitStrumentalExamsBox.InsertButtonTextHidden = false;
            this.visitStrumentalExamsBox.Multiline = true;
            this.visitStrumentalExamsBox.Name = "visitStrumentalExamsBox";
            this.visitStrumentalExamsBox.QuickInsertID = 0;
            this.visitStrumentalExamsBox.ReadOnly = false;
            this.visitStrumentalExamsBox.TextBoxContent = "";
            this.visitStrumentalExamsBox.TextBoxFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.visitStrumentalExamsBox.VerticalScrollBar = false;
            // 
            // visitVisualExamBox
            // 
            resources.ApplyResources(this.visitVisualExamBox, "visitVisualExamBox");
            this.visitVisualExamBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.visitVisualExamBox.ExternalQuickTextEntries = false;
            this.visitVisualExamBox.InsertButtonDistance = 6;
            this.visitVisualExamBox.InsertButtonSize = new System.Drawing.Size(99, 21);
            this.visitVisualExamBox.InsertButtonTextHidden = false;
            this.visitVisualExamBox.Multiline = true;
            this.visitVisualExamBox.Name = "visitVisualExamBox";
            this.visitVisualExamBox.QuickInsertID = 0;
            this.visitVisualExamBox.ReadOnly = false;
            this.visitVisualExamBox.TextBoxContent = "";
            this.visitVisualExamBox.TextBoxFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.visitVisualExamBox.VerticalScrollBar = false;
            // 
            // chartDetailsControl
            // 
            resources.ApplyResources(this.chartDetailsControl, "chartDetailsControl");
            this.chartDetailsControl.Name = "chartDetailsControl";
            this.chartDetailsControl.CheckedChanged += new System.EventHandler(this.chartDetailsControl_CheckedChanged);
            // 
            // chartDetailsBox
            // 
            this.chartDetailsBox.Controls.Add(this.chartStrumentalExamsLabel);
            this.chartDetailsBox.Controls.Add(this.chartStrumentalExamsBox);
            this.chartDetailsBox.Controls.Add(this.chartVisualExamLabel);
            this.chartDetailsBox.Controls.Add(this.chartAllergiesLabel);
            this.chartDetailsBox.Controls.Add(this.chartAnamnesisLabel);
            this.chartDetailsBox.Controls.Add(this.priorHistoryOperationsLabel);
            this.chartDetailsBox.Controls.Add(this.priorHistoryLabel);
            this.chartDetailsBox.Controls.Add(this.chartVisualExamBox);
            this.chartDetailsBox.Controls.Add(this.chartAllergiesBox);
            this.chartDetailsBox.Controls.Add(this.chartAnamnesisBox);
            this.chartDetailsBox.Controls.Add(this.chartPrecedentOperationsBox);
            this.chartDetailsBox.Controls.Add(this.chartPrecedentDiseasesBox);
            resources.ApplyResources(this.chartDetailsBox, "chartDetailsBox");
            this.chartDetailsBox.Name = "chartDetailsBox";
            this.chartDetailsBox.TabStop = false;
            // 
            // chartStrumentalExamsLabel
            // 
            resources.ApplyResources(this.chartStrumentalExamsLabel, "chartStrumentalExamsLabel");
            this.chartStrumentalExamsLabel.Name = "chartStrumentalExamsLabel";
            // 
            // chartStrumentalExamsBox
            // 
            resources.ApplyResources(this.chartStrumentalExamsBox, "chartStrumentalExamsBox");
            this.chartStrumentalExamsBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.chartStrumentalExamsBox.ExternalQuickTextEntries = false;
            this.chartStrumentalExamsBox.InsertButtonDistance = 6;
            this.chartStrumentalExamsBox.InsertButtonSize = new System.Drawing.Size(99, 21);
            this.chartStrumentalExamsBox.InsertButtonTextHidden = false;
            this.chartStrumentalExamsBox.Multiline = true;
            this.chartStrumentalExamsBox.Name = "chartStrumentalExamsBox";
            this.chartStrumentalExamsBox.QuickInsertID = 0;
            this.chartStrumentalExamsBox.ReadOnly = false;
            this.chartStrumentalExamsBox.TextBoxContent = "";
            this.chartStrumentalExamsBox.TextBoxFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chartStrumentalExamsBox.VerticalScrollBar = false;
            // 
            // chartVisualExamLabel
            // 
            resources.ApplyResources(this.chartVisualExamLabel, "chartVisualExamLabel");
            this.chartVisualExamLabel.Name = "chartVisualExamLabel";
            // 
            // chartAllergiesLabel
            // 
            resources.ApplyResources(this.chartAllergiesLabel, "chartAllergiesLabel");
            this.chartAllergiesLabel.Name = "chartAllergiesLabel";
            // 
            // chartAnamnesisLabel
            // 
            resources.ApplyResources(this.chartAnamnesisLabel, "chartAnamnesisLabel");
            this.chartAnamnesisLabel.Name = "chartAnamnesisLabel";
            // 
            // priorHistoryOperationsLabel
            // 
            resources.ApplyResources(this.priorHistoryOperationsLabel, "priorHistoryOperationsLabel");
            this.priorHistoryOperationsLabel.Name = "priorHistoryOperationsLabel";
            // 
            // priorHistoryLabel
            // 
            resources.ApplyResources(this.priorHistoryLabel, "priorHistoryLabel");
            this.priorHistoryLabel.Name = "priorHistoryLabel";
            // 
            // chartVisualExamBox
            // 
            resources.ApplyResources(this.chartVisualExamBox, "chartVisualExamBox");
            this.chartVisualExamBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.chartVisualExamBox.ExternalQuickTextEntries = false;
            this.chartVisualExamBox.InsertButtonDistance = 6;
            this.chartVisualExamBox.InsertButtonSize = new System.Drawing.Size(99, 21);
            this.chartVisualExamBox.InsertButtonTextHidden = false;
            this.chartVisualExamBox.Multiline = true;
            this.chartVisualExamBox.Name = "chartVisualExamBox";
            this.chartVisualExamBox.QuickInsertID = 0;
            this.chartVisualExamBox.ReadOnly = false;
            this.chartVisualExamBox.TextBoxContent = "";
            this.chartVisualExamBox.TextBoxFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chartVisualExamBox.VerticalScrollBar = false;
            // 
            // chartAllergiesBox
            // 
            resources.ApplyResources(this.chartAllergiesBox, "chartAllergiesBox");
            this.chartAllergiesBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.chartAllergiesBox.ExternalQuickTextEntries = false;
            this.chartAllergiesBox.InsertButtonDistance = 6;
            this.chartAllergiesBox.InsertButtonSize = new System.Drawing.Size(99, 21);
            this.chartAllergiesBox.InsertButtonTextHidden = false;
            this.chartAllergiesBox.Multiline = true;
            this.chartAllergiesBox.Name = "chartAllergiesBox";
            this.chartAllergiesBox.QuickInsertID = 0;
            this.chartAllergiesBox.ReadOnly = false;
            this.chartAllergiesBox.TextBoxContent = "";
            this.chartAllergiesBox.TextBoxFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chartAllergiesBox.VerticalScrollBar = false;
            // 
            // chartAnamnesisBox
            // 
            resources.ApplyResources(this.chartAnamnesisBox, "chartAnamnesisBox");
            this.chartAnamnesisBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.chartAnamnesisBox.ExternalQuickTextEntries = false;
            this.chartAnamnesisBox.InsertButtonDistance = 6;
            this.chartAnamnesisBox.InsertButtonSize = new System.Drawing.Size(99, 21);
            this.chartAnamnesisBox.InsertButtonTextHidden = false;
            this.chartAnamnesisBox.Multiline = true;
            this.chartAnamnesisBox.Name = "chartAnamnesisBox";
            this.chartAnamnesisBox.QuickInsertID = 0;
            this.chartAnamnesisBox.ReadOnly = false;
            this.chartAnamnesisBox.TextBoxContent = "";
            this.chartAnamnesisBox.TextBoxFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chartAnamnesisBox.VerticalScrollBar = false;
            // 
            // chartPrecedentOperationsBox
            // 
            resources.ApplyResources(this.chartPrecedentOperationsBox, "chartPrecedentOperationsBox");
            this.chartPrecedentOperationsBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.chartPrecedentOperationsBox.ExternalQuickTextEntries = false;
            this.chartPrecedentOperationsBox.InsertButtonDistance = 6;
            this.chartPrecedentOperationsBox.InsertButtonSize = new System.Drawing.Size(99, 21);
            this.chartPrecedentOperationsBox.InsertButtonTextHidden = false;
            this.chartPrecedentOperationsBox.Multiline = true;
            this.chartPrecedentOperationsBox.Name = "chartPrecedentOperationsBox";
            this.chartPrecedentOperationsBox.QuickInsertID = 0;
            this.chartPrecedentOperationsBox.ReadOnly = false;
            this.chartPrecedentOperationsBox.TextBoxContent = "";
            this.chartPrecedentOperationsBox.TextBoxFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chartPrecedentOperationsBox.VerticalScrollBar = false;
            // 
            // chartPrecedentDiseasesBox
            // 
            resources.ApplyResources(this.chartPrecedentDiseasesBox, "chartPrecedentDiseasesBox");
            this.chartPrecedentDiseasesBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.chartPrecedentDiseasesBox.ExternalQuickTextEntries = false;
            this.chartPrecedentDiseasesBox.InsertButtonDistance = 6;
            this.chartPrecedentDiseasesBox.InsertButtonSize = new System.Drawing.Size(99, 21);
            this.chartPrecedentDiseasesBox.InsertButtonTextHidden = false;
            this.chartPrecedentDiseasesBox.Multiline = true;
            this.chartPrecedentDiseasesBox.Name = "chartPrecedentDiseasesBox";
            this.chartPrecedentDiseasesBox.QuickInsertID = 0;
            this.chartPrecedentDiseasesBox.ReadOnly = false;
            this.chartPrecedentDiseasesBox.TextBoxContent = "";
            this.chartPrecedentDiseasesBox.TextBoxFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chartPrecedentDiseasesBox.VerticalScrollBar = false;
            // 
            // operationDetailsControl
            // 
            resources.ApplyResources(this.operationDetailsControl, "operationDetailsControl");
            this.operationDetailsControl.Name = "operationDetailsControl";
            this.operationDetailsControl.CheckedChanged += new System.EventHandler(this.operationDetailsControl_CheckedChanged);
            // 
            // operationDetailsBox
            // 
            this.operationDetailsBox.Controls.Add(this.operationOperationCodeLabel);
            this.operationDetailsBox.Controls.Add(this.operationOperationCodeBox);
            this.operationDetailsBox.Controls.Add(this.operationPathologyCodeLabel);
            this.operationDetailsBox.Controls.Add(this.operationPathologyCodeBox);
            this.operationDetailsBox.Controls.Add(this.operationGeneratedDRGLabel);
            this.operationDetailsBox.Controls.Add(this.operationOperationLabel);
            this.operationDetailsBox.Controls.Add(this.operationPathologyLabel);
            this.operationDetailsBox.Controls.Add(this.operationGeneratedDRGBox);
            this.operationDetailsBox.Controls.Add(this.operationOperationBox);
            this.operationDetailsBox.Controls.Add(this.operationPathologyBox);
            resources.ApplyResources(this.operationDetailsBox, "operationDetailsBox");
            this.operationDetailsBox.Name = "operationDetailsBox";
            this.operationDetailsBox.TabStop = false;
            // 
            // operationOperationCodeLabel
            // 
            resources.ApplyResources(this.operationOperationCodeLabel, "operationOperationCodeLabel");
            this.operationOperationCodeLabel.Name = "operationOperationCodeLabel";
            // 
            // operationOperationCodeBox
            // 
            resources.ApplyResources(this.operationOperationCodeBox, "operationOperationCodeBox");
            this.operationOperationCodeBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.operationOperationCodeBox.ExternalQuickTextEntries = false;
            this.operationOperationCodeBox.InsertButtonDistance = 6;
            this.operationOperationCodeBox.InsertButtonSize = new System.Drawing.Size(99, 21);
            this.operationOperationCodeBox.InsertButtonTextHidden = false;
            this.operationOperationCodeBox.Multiline = true;
            this.operationOperationCodeBox.Name = "operationOperationCodeBox";
            this.operationOperationCodeBox.QuickInsertID = 0;
            this.operationOperationCodeBox.ReadOnly = false;
            this.operationOperationCodeBox.TextBoxContent = "";
            this.operationOperationCodeBox.TextBoxFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.operationOperationCodeBox.VerticalScrollBar = false;
            // 
            // operationPathologyCodeLabel
            // 
            resources.ApplyResources(this.operationPathologyCodeLabel, "operationPathologyCodeLabel");
            this.operationPathologyCodeLabel.Name = "operationPathologyCodeLabel";
            // 
            // operationPathologyCodeBox
            // 
            resources.ApplyResources(this.operationPathologyCodeBox, "operationPathologyCodeBox");
            this.operationPathologyCodeBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.operationPathologyCodeBox.ExternalQuickTextEntries = false;
            this.operationPathologyCodeBox.InsertButtonDistance = 6;
            this.operationPathologyCodeBox.InsertButtonSize = new System.Drawing.Size(99, 21);
            this.operationPathologyCodeBox.InsertButtonTextHidden = false;
            this.operationPathologyCodeBox.Multiline = true;
            this.operationPathologyCodeBox.Name = "operationPathologyCodeBox";
            this.operationPathologyCodeBox.QuickInsertID = 0;
            this.operationPathologyCodeBox.ReadOnly = false;
            this.operationPathologyCodeBox.TextBoxContent = "";
            this.operationPathologyCodeBox.TextBoxFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.operationPathologyCodeBox.VerticalScrollBar = false;
            // 
            // operationGeneratedDRGLabel
            // 
            resources.ApplyResources(this.operationGeneratedDRGLabel, EncodedStringTable.ReadString(20461));
            this.operationGeneratedDRGLabel.Name = EncodedStringTable.ReadString(20461);
            // 
            // operationOperationLabel
            // 
            resources.ApplyResources(this.operationOperationLabel, EncodedStringTable.ReadString(20514));
            this.operationOperationLabel.Name = EncodedStringTable.ReadString(20514);
            // 
            // operationPathologyLabel
            // 
            resources.ApplyResources(this.operationPathologyLabel, "operationPathologyLabel");
            this.operationPathologyLabel.Name = "operationPathologyLabel";
            // 
            // operationGeneratedDRGBox
            // 
            resources.ApplyResources(this.operationGeneratedDRGBox, "operationGeneratedDRGBox");
            this.operationGeneratedDRGBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.operationGeneratedDRGBox.ExternalQuickTextEntries = false;
            this.operationGeneratedDRGBox.InsertButtonDistance = 6;
            this.operationGeneratedDRGBox.InsertButtonSize = new System.Drawing.Size(99, 21);
            this.operationGeneratedDRGBox.InsertButtonTextHidden = false;
            this.operationGeneratedDRGBox.Multiline = true;
            this.operationGeneratedDRGBox.Name = "operationGeneratedDRGBox";
            this.operationGeneratedDRGBox.QuickInsertID = 0;
            this.operationGeneratedDRGBox.ReadOnly = false;
            this.operationGeneratedDRGBox.TextBoxContent = "";
            this.operationGeneratedDRGBox.TextBoxFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.operationGeneratedDRGBox.VerticalScrollBar = false;
            // 
            // operationOperationBox
            // 
            resources.ApplyResources(this.operationOperationBox, "operationOperationBox");
            this.operationOperationBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.operationOperationBox.ExternalQuickTextEntries = false;
            this.operationOperationBox.InsertButtonDistance = 6;
            this.operationOperationBox.InsertButtonSize = new System.Drawing.Size(99, 21);
            this.operationOperationBox.InsertButtonTextHidden = false;
            this.operationOperationBox.Multiline = true;
            this.operationOperationBox.Name = "operationOperationBox";
            this.operationOperationBox.QuickInsertID = 0;
            this.operationOperationBox.ReadOnly = false;
            this.operationOperationBox.TextBoxContent = "";
            this.operationOperationBox.TextBoxFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.operationOperationBox.VerticalScrollBar = false;
            // 
            // operationPathologyBox
            // 
            resources.ApplyResources(this.operationPathologyBox, "operationPathologyBox");
            this.operationPathologyBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.operationPathologyBox.ExternalQuickTextEntries = false;
            this.operationPathologyBox.InsertButtonDistance = 6;
            this.operationPathologyBox.InsertButtonSize = new System.Drawing.Size(99, 21);
            this.operationPathologyBox.InsertButtonTextHidden = false;
            this.operationPathologyBox.Multiline = true;
            this.operationPathologyBox.Name = "operationPathologyBox";
            this.operationPathologyBox.QuickInsertID = 0;
            this.operationPathologyBox.ReadOnly = false;
            this.operationPathologyBox.TextBoxContent = "";
            this.operationPathologyBox.TextBoxFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.operationPathologyBox.VerticalScrollBar = false;
            // 
            // dismissionDetailsControl
            // 
            resources.ApplyResources(this.dismissionDetailsControl, "dismissionDetailsControl");
            this.dismissionDetailsControl.Name = "dismissionDetailsControl";
            this.dismissionDetailsControl.CheckedChanged += new System.EventHandler(this.dismissionDetailsControl_CheckedChanged);
            // 
            // dismissionDetailsBox
            // 
            this.dismissionDetailsBox.Controls.Add(this.dismissionTherapiesLabel);
            this.dismissionDetailsBox.Controls.Add(this.dismissionDrugsLabel);
            this.dismissionDetailsBox.Controls.Add(this.dismissionOperationLabel);
            this.dismissionDetailsBox.Controls.Add(this.dismissionPathologyLabel);
            this.dismissionDetailsBox.Controls.Add(this.dismissionTherapiesBox);
            this.dismissionDetailsBox.Controls.Add(this.dismissionDrugsBox);
            this.dismissionDetailsBox.Controls.Add(this.dismissionOperationBox);
            this.dismissionDetailsBox.Controls.Add(this.dismissionPathologyBox);
            resources.ApplyResources(this.dismissionDetailsBox, "dismissionDetailsBox");
            this.dismissionDetailsBox.Name = "dismissionDetailsBox";
            this.dismissionDetailsBox.TabStop = false;
            // 
            // dismissionTherapiesLabel
            // 
            resources.ApplyResources(this.dismissionTherapiesLabel, "dismissionTherapiesLabel");
            this.dismissionTherapiesLabel.Name = "dismissionTherapiesLabel";
            // 
            // dismissionDrugsLabel
            // 
            resources.ApplyResources(this.dismissionDrugsLabel, "dismissionDrugsLabel");
            this.dismissionDrugsLabel.Name = "dismissionDrugsLabel";
            // 
            // dismissionOperationLabel
            // 
            resources.ApplyResources(this.dismissionOperationLabel, "dismissionOperationLabel");
            this.dismissionOperationLabel.Name = "dismissionOperationLabel";
            // 
            // dismissionPathologyLabel
            // 
            resources.ApplyResources(this.dismissionPathologyLabel, "dismissionPathologyLabel");
            this.dismissionPathologyLabel.Name = "dismissionPathologyLabel";
            // 
            // dismissionTherapiesBox
            // 
            resources.ApplyResources(this.dismissionTherapiesBox, "dismissionTherapiesBox");
            this.dismissionTherapiesBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dismissionTherapiesBox.ExternalQuickTextEntries = false;
            this.dismissionTherapiesBox.InsertButtonDistance = 6;
            this.dismissionTherapiesBox.InsertButtonSize = new System.Drawing.Size(99, 21);
            this.dismissionTherapiesBox.InsertButtonTextHidden = false;
            this.dismissionTherapiesBox.Multiline = true;
            this.dismissionTherapiesBox.Name = "dismissionTherapiesBox";
            this.dismissionTherapiesBox.QuickInsertID = 0;
            this.dismissionTherapiesBox.ReadOnly = false;
            this.dismissionTherapiesBox.TextBoxContent = "";
            this.dismissionTherapiesBox.TextBoxFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dismissionTherapiesBox.VerticalScrollBar = false;
            // 
            // dismissionDrugsBox
            // 
            resources.ApplyResources(this.dismissionDrugsBox, "dismissionDrugsBox");
            this.dismissionDrugsBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dismissionDrugsBox.ExternalQuickTextEntries = false;
            this.dismissionDrugsBox.InsertButtonDistance = 6;
            this.dismissionDrugsBox.InsertButtonSize = new System.Drawing.Size(99, 21);
            this.dismissionDrugsBox.InsertButtonTextHidden = false;
            this.dismissionDrugsBox.Multiline = true;
            this.dismissionDrugsBox.Name = "dismissionDrugsBox";
            this.dismissionDrugsBox.QuickInsertID = 0;
            this.dismissionDrugsBox.ReadOnly = false;
            this.dismissionDrugsBox.TextBoxContent = "";
            this.dismissionDrugsBox.TextBoxFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dismissionDrugsBox.VerticalScrollBar = false;
            // 
            // dismissionOperationBox
            // 
            resources.ApplyResources(this.dismissionOperationBox, "dismissionOperationBox");
            this.dismissionOperationBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dismissionOperationBox.ExternalQuickTextEntries = false;
            this.dismissionOperationBox.InsertButtonDistance = 6;
            this.dismissionOperationBox.InsertButtonSize = new System.Drawing.Size(99, 21);
            this.dismissionOperationBox.InsertButtonTextHidden = false;
            this.dismissionOperationBox.Multiline = true;
            this.dismissionOperationBox.Name = "dismissionOperationBox";
            this.dismissionOperationBox.QuickInsertID = 0;
            this.dismissionOperationBox.ReadOnly = false;
            this.dismissionOperationBox.TextBoxContent = "";
            this.dismissionOperationBox.TextBoxFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dismissionOperationBox.VerticalScrollBar = false;
            // 
            // dismissionPathologyBox
            // 
            resources.ApplyResources(this.dismissionPathologyBox, "dismissionPathologyBox");
            this.dismissionPathologyBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dismissionPathologyBox.ExternalQuickTextEntries = false;
            this.dismissionPathologyBox.InsertButtonDistance = 6;
            this.dismissionPathologyBox.InsertButtonSize = new System.Drawing.Size(99, 21);
            this.dismissionPathologyBox.InsertButtonTextHidden = false;
            this.dismissionPathologyBox.Multiline = true;
            this.dismissionPathologyBox.Name = "dismissionPathologyBox";
            this.dismissionPathologyBox.QuickInsertID = 0;
            this.dismissionPathologyBox.ReadOnly = false;
            this.dismissionPathologyBox.TextBoxContent = "";
            this.dismissionPathologyBox.TextBoxFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dismissionPathologyBox.VerticalScrollBar = false;
            // 
            // locationControl
            // 
            resources.ApplyResources(this.locationControl, "locationControl");
            this.locationControl.Name = "locationControl";
            this.locationControl.CheckedChanged += new System.EventHandler(this.locationControl_CheckedChanged);
            // 
            // locationControlBox
            // 
            this.locationControlBox.Controls.Add(this.locationComboBox);
            resources.ApplyResources(this.locationControlBox, "locationControlBox");
            this.locationControlBox.Name = "locationControlBox";
            this.locationControlBox.TabStop = false;
            // 
            // locationComboBox
            // 
            resources.ApplyResources(this.locationComboBox, "locationComboBox");
            this.locationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.locationComboBox.Name = "locationComboBox";
            // 
            // mediaControl
            // 
            resources.ApplyResources(this.mediaControl, "mediaControl");
            this.mediaControl.Image = global::App.Appointments.LocalizedResources.FilmIcon;
            this.mediaControl.Name = "mediaControl";
            this.mediaControl.CheckedChanged += new System.EventHandler(this.mediaControl_CheckedChanged);
            // 
            // mediaControlBox
            // 
            this.mediaControlBox.Controls.Add(this.recordingsControl);
            this.mediaControlBox.Controls.Add(this.videosControl);
            this.mediaControlBox.Controls.Add(this.imagesControl);
            resources.ApplyResources(this.mediaControlBox, "mediaControlBox");
            this.mediaControlBox.Name = "mediaControlBox";
            this.mediaControlBox.TabStop = false;
            // 
            // recordingsControl
            // 
            resources.ApplyResources(this.recordingsControl, "recordingsControl");
            this.recordingsControl.Name = "recordingsControl";
            // 
            // videosControl
            // 
            resources.ApplyResources(this.videosControl, "videosControl");
            this.videosControl.Name = "videosControl";
            // 
            // imagesControl
            // 
            resources.ApplyResources(this.imagesControl, "imagesControl");
            this.imagesControl.Name = "imagesControl";
            // 
            // anyFieldControl
            // 
            resources.ApplyResources(this.anyFieldControl, "anyFieldControl");
            this.anyFieldControl.Image = global::App.Appointments.LocalizedResources.folder_view;
            this.anyFieldControl.Name = "anyFieldControl";
            this.anyFieldControl.CheckedChanged += new System.EventHandler(this.anyFieldControl_CheckedChanged);
            // 
            // anyFieldControlBox
            // 
            this.anyFieldControlBox.Controls.Add(this.anyFieldTextBox);
            resources.ApplyResources(this.anyFieldControlBox, "anyFieldControlBox");
            this.anyFieldControlBox.Name = "anyFieldControlBox";
            this.anyFieldControlBox.TabStop = false;
            // 
            // anyFieldTextBox
            // 
            resources.ApplyResources(this.anyFieldTextBox, "anyFieldTextBox");
            this.anyFieldTextBox.Name = "anyFieldTextBox";
            // 
            // FindVisitDialog
            // 
            this.AcceptButton = this.findButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.anyFieldControl);
            this.Controls.Add(this.anyFieldControlBox);
            this.Controls.Add(this.mediaControl);
            this.Controls.Add(this.mediaControlBox);
            this.Controls.Add(this.locationControl);
            this.Controls.Add(this.locationControlBox);
            this.Controls.Add(this.dismissionDetailsControl);
            this.Controls.Add(this.dismissionDetailsBox);
            this.Controls.Add(this.operationDetailsControl);
            this.Controls.Add(this.operationDetailsBox);
            this.Controls.Add(this.chartDetailsControl);
            this.Controls.Add(this.visitDetailsControl);
            this.Controls.Add(this.chartDetailsBox);
            this.Controls.Add(this.descriptionControl);
            this.Controls.Add(this.visitDetailsBox);
            this.Controls.Add(this.dateRangeControl);
            this.Controls.Add(this.clientControl);
            this.Controls.Add(this.findDateRange);
            this.Controls.Add(this.findDescription);
            this.Controls.Add(this.finddataClient);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.findButton);
            this.DoubleBuffered = true;
            this.Name = "FindVisitDialog";
            this.finddataClient.ResumeLayout(false);
            this.finddataClient.PerformLayout();
            this.findDescription.ResumeLayout(false);
            this.findDescription.PerformLayout();
            this.findDateRange.ResumeLayout(false);
            this.findDateRange.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.visitDetailsBox.ResumeLayout(false);
            this.visitDetailsBox.PerformLayout();
            this.chartDetailsBox.ResumeLayout(false);
            this.chartDetailsBox.PerformLayout();
            this.operationDetailsBox.ResumeLayout(false);
            this.operationDetailsBox.PerformLayout();
            this.dismissionDetailsBox.ResumeLayout(false);
            this.dismissionDetailsBox.PerformLayout();
            this.locationControlBox.ResumeLayout(false);
            this.mediaControlBox.ResumeLayout(false);
            this.mediaControlBox.PerformLayout();
            this.anyFieldControlBox.ResumeLayout(false);
            this.anyFieldControlBox.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// An empty box becomes null, which leaves that detail out of the search. Whitespace-only
        /// text is kept as it is, and a null argument throws on Length.
        /// </summary>
        string emptyTextBoxToNull(string s)
		{
			if (s.Length == 0) return null;
			return s;
		}

        /// <summary>
        /// Each section checkbox only shows or hides its group; whether that section is searched is
        /// decided from the checkbox itself in findButton_Click.
        /// </summary>
        private void clientControl_CheckedChanged(object sender, EventArgs e)
        {
            finddataClient.Visible = clientControl.Checked;
        }

        private void dateRangeControl_CheckedChanged(object sender, EventArgs e)
        {
            findDateRange.Visible = dateRangeControl.Checked;
        }

        private void descriptionControl_CheckedChanged(object sender, EventArgs e)
        {
            findDescription.Visible = descriptionControl.Checked;
        }

        private void visitDetailsControl_CheckedChanged(object sender, EventArgs e)
        {
            visitDetailsBox.Visible = visitDetailsControl.Checked;
        }

        private void chartDetailsControl_CheckedChanged(object sender, EventArgs e)
        {
            chartDetailsBox.Visible = chartDetailsControl.Checked;
        }

        private void operationDetailsControl_CheckedChanged(object sender, EventArgs e)
        {
            operationDetailsBox.Visible = operationDetailsControl.Checked;
        }

        private void dismissionDetailsControl_CheckedChanged(object sender, EventArgs e)
        {
            dismissionDetailsBox.Visible = dismissionDetailsControl.Checked;
        }

        private void locationControl_CheckedChanged(object sender, EventArgs e)
        {
            locationControlBox.Visible = locationControl.Checked;
        }

        private void mediaControl_CheckedChanged(object sender, EventArgs e)
        {
            mediaControlBox.Visible = mediaControl.Checked;
        }

        private void anyFieldControl_CheckedChanged(object sender, EventArgs e)
        {
            anyFieldControlBox.Visible = anyFieldControl.Checked;
        }

        /// <summary>
        /// Sections are checked in order, and the first failing check marks its field and returns.
        /// DialogResult then stays None, so the dialog remains open for correction. Sections before
        /// the failure may already have written into findVisitData.
        /// </summary>
        private void findButton_Click(object sender, EventArgs e)
        {
            // Every ticked section sets this, even one whose fields are all empty. It is checked
            // at the end to warn when nothing was chosen.
            bool anyCondition = false;

            // Clearing first means only the error from this click is shown.
            errorProvider.Clear();

            // Verifica il lato relativo ai dati del cliente...
            if (clientControl.Checked)
            {
                anyCondition = true;
                // Name fields are trimmed both for the check and for the stored value, so spaces
                // alone count as empty.
                if (clientSurnameTextBox.Text.Trim().Length == 0)
                {
                    // Only the first missing name is flagged, and the surname is checked before
                    // the first name.
                    errorProvider.SetError(clientSurnameTextBox, LocalizedResources.SurnameErrorString);
                    return;
                }
                if (clientFirstNameTextBox.Text.Trim().Length == 0)
                {
                    errorProvider.SetError(clientFirstNameTextBox, LocalizedResources.NameErrorString);
                    return;
                }
                findVisitData.surname = clientSurnameTextBox.Text.Trim();
                findVisitData.name = clientFirstNameTextBox.Text.Trim();
                // The birth date is always taken from the picker once the client section is on; no
                // check is made on it.
                findVisitData.birthDate = clientBirthDate.Value;
            }
            
            // Verifica il lato relativo alle date...
            if (dateRangeControl.Checked)
            {
                anyCondition = true;
                
                // Verifica se il range anno x mese y è coerente...
                if(fromDateTimePicker.Value.Date > toDateTimePicker.Value.Date)
                {
                    // This is reached only when the from day is later than the to day. Times of
                    // day are ignored, so 5 Mar 18:00 to 5 Mar 09:00 passes as a one-day range.
                    errorProvider.SetError(toDateTimePicker, LocalizedResources.DateErrorString);
                    return;
                }
                findVisitData.rangeStart = fromDateTimePicker.Value.Date;
                // The end is stored as midnight after the chosen "to" day, so the range covers
                // whole days when read as start inclusive and end exclusive. For example, 3 Mar to
                // 5 Mar is stored as 3 Mar 00:00 up to 6 Mar 00:00.
                findVisitData.rangeEnd = toDateTimePicker.Value.Date.AddDays(1);
            }

            // Verifica lato descrizione...
            if (descriptionControl.Checked)
            {
                anyCondition = true;
                // The description is neither trimmed nor otherwise changed, so spaces alone pass
                // this check and are searched literally.
                if (descriptionTextBox.Text.Length == 0)
                {
                    errorProvider.SetError(descriptionTextBox, LocalizedResources.DescriptionErrorString);
                    return;
                }
                findVisitData.descriptionContains = descriptionTextBox.Text;
                // With neither of the other two buttons checked, the onlyDate default gives 0.
                findVisitData.descriptionFlag = 
                    (byte)(dateAndTime.Checked ? 0x14 : 
                    (byte)(onlyTime.Checked ? 0x16 : 0x00));
            }

            // Verifica lato sede...
            if(locationControl.Checked)
            {
                // The cast to byte keeps only the low eight bits in an unchecked context, so an
                // index of 256 would be stored as 0.
                anyCondition = true;
                // The location is stored by list position, not by an identifier.
                findVisitData.locationID = (byte)locationComboBox.SelectedIndex;
            }

            // Verifica lato file multimediali...
            if(mediaControl.Checked)
            {
                anyCondition = true;
                // All three flags are copied as they are, so the section can be ticked with none
                // of them set.
                findVisitData.withImages = imagesControl.Checked;
                findVisitData.withVideos = videosControl.Checked;
                findVisitData.withSounds = recordingsControl.Checked;
            }

            // Verifica lato dettagli visita...
            if(visitDetailsControl.Checked)
            {
                // Each of the five boxes is read through emptyTextBoxToNull. The section still
                // counts as a condition if every box is empty and all five fields end up null.
                anyCondition = true;
                findVisitData.visitVisualExam = 
                    emptyTextBoxToNull(visitVisualExamBox.TextBoxContent);
                findVisitData.visitStrumentalExams =
                    emptyTextBoxToNull(visitStrumentalExamsBox.TextBoxContent);
                findVisitData.visitDrugs =
                    emptyTextBoxToNull(visitDrugsBox.TextBoxContent);
                findVisitData.visitTherapies =
                    emptyTextBoxToNull(visitTherapiesBox.TextBoxContent);
                findVisitData.visitProposedOperation =
                    emptyTextBoxToNull(visitProposedOperationBox.TextBoxContent);
            }

            // Verifica lato cartella clinica...
            if (chartDetailsControl.Checked)
            {
                // The six chart fields follow the same empty-to-null rule as the visit details.
                anyCondition = true;
                findVisitData.chartPrecedentDiseases =
                    emptyTextBoxToNull(chartPrecedentDiseasesBox.TextBoxContent);
                findVisitData.chartPrecedentOperations =
                    emptyTextBoxToNull(chartPrecedentOperationsBox.TextBoxContent);
                findVisitData.chartAnamnesis = 
                    emptyTextBoxToNull(chartAnamnesisBox.TextBoxContent);
                findVisitData.chartAllergies = 
                    emptyTextBoxToNull(chartAllergiesBox.TextBoxContent);
                findVisitData.chartVisualExam = 
                    emptyTextBoxToNull(chartVisualExamBox.TextBoxContent);
                findVisitData.chartStrumentalExams =
                    emptyTextBoxToNull(chartStrumentalExamsBox.TextBoxContent);
            }

            // Verifica lato dettagli intervento...
            if(operationDetailsControl.Checked)
            {
                // The five operation fields, including the code boxes, follow the same
                // empty-to-null rule.
                anyCondition = true;
                findVisitData.operationPathology =
                    emptyTextBoxToNull(operationPathologyBox.TextBoxContent);
                findVisitData.operationOperation =
                    emptyTextBoxToNull(operationOperationBox.TextBoxContent);
                findVisitData.operationPathologyCode =
                    emptyTextBoxToNull(operationPathologyCodeBox.TextBoxContent);  
                findVisitData.operationOperationCode = 
                    emptyTextBoxToNull(operationOperationCodeBox.TextBoxContent); 
                findVisitData.operationGeneratedDRG =
                    emptyTextBoxToNull(operationGeneratedDRGBox.TextBoxContent);
            }

            // Verifica lato dismissione...
            if(dismissionDetailsControl.Checked)
            {
                // The four dismission fields follow the same empty-to-null rule.
                anyCondition = true;
                findVisitData.dismissionPathology =
                    emptyTextBoxToNull(dismissionPathologyBox.TextBoxContent);
                findVisitData.dismissionOperation =
                    emptyTextBoxToNull(dismissionOperationBox.TextBoxContent);
                findVisitData.dismissionDrugs =
                    emptyTextBoxToNull(dismissionDrugsBox.TextBoxContent);
                findVisitData.dismissionTherapies =
                    emptyTextBoxToNull(dismissionTherapiesBox.TextBoxContent);
            }

            // Ricerca su qualunque campo...
            if(anyFieldControl.Checked)
            {
                anyCondition = true;
                // This text is stored unchecked; an empty string is passed on as it is.
                findVisitData.anyField = anyFieldTextBox.Text;  
            }

            // With no section ticked, OK still closes with DialogResult.OK and no filters set,
            // while Cancel closes as cancelled.
            if (!anyCondition)
            {
                // The warning offers OK and Cancel, and choosing OK falls through to the
                // assignment below.
                if (MessageBox.Show(LocalizedResources.NoFindDataWarningString, LocalizedResources.WarningString, MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                {
                    // Setting DialogResult on a modal form closes it, so this ends the dialog
                    // instead of returning to editing.
                    DialogResult = DialogResult.Cancel;
                    return;
                }
            }
            // This is reached after every ticked section has passed. It closes the modal dialog,
            // and the caller then reads findVisitData.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The lookup uses whatever name text is present; the results are copied back only when a
        /// client is returned.
        /// </summary>
        private void searchClient_Click(object sender, EventArgs e)
        {
            // Removes any validation marks left by an earlier Find click before the lookup runs.
            errorProvider.Clear();

            Client foundClient = null;
            try
            {
                // Trimmed text is passed even when it is empty. Any exception other than
                // FindClientCancelledException propagates out of this click handler.
                foundClient = visitControl.FindClient(
                    clientSurnameTextBox.Text.Trim(),
                    clientFirstNameTextBox.Text.Trim());
            }
            catch (FindClientCancelledException)
            {
                // A cancelled lookup leaves the typed fields as they were.
                return;
            }

            // A null result also leaves the fields unchanged.
            if (foundClient != null)
            {
                // Specifica nei text box i parametri del cliente...
                clientSurnameTextBox.Text = foundClient.Surname;
                clientFirstNameTextBox.Text = foundClient.Name;
                // Filling the fields does not tick clientControl, so the found client is used only
                // if the client section is ticked before Find.
                clientBirthDate.Value = foundClient.BirthDate;
            }
        }

        private void OnDateRangeDropDownButton(
              object sender, ToolStripItemClickedEventArgs e)
        {
            DateTime from, to;

            // IndexOf returns -1 for an item that is not in the drop-down, and that value lands in
            // the default case.
            int index =
               toolStripDropDownButton1.DropDown.Items.IndexOf(e.ClickedItem);

            // Un giorno in più per coprire tutta la giornata di oggi...
            to = DateTime.Now.Date.AddDays(1);

            // The index follows the order in which the items were added to the drop-down, so
            // reordering the menu entries changes which range each one selects.
            switch (index)
            {
                case 0:
                    // With today at 10 Mar, this gives 9 Mar 00:00 as the start and 11 Mar 00:00
                    // as the end.
                    from = DateTime.Now.Date.Subtract(new TimeSpan(1, 0, 0, 0));
                    break;
                case 1:
                    // This counts 30 whole days back from today's midnight, so on 10 Mar the start
                    // is 8 Feb in a non-leap year.
                    from = DateTime.Now.Date.Subtract(new TimeSpan(30, 0, 0, 0));
                    break;
                case 2:
                    from = DateTime.Now.Date.Subtract(new TimeSpan(60, 0, 0, 0));
                    break;
                case 3:
                    from = DateTime.Now.Date.Subtract(new TimeSpan(90, 0, 0, 0));
                    break;
                case 4:
                    // The span is a fixed 365 days, so across a 29 February the start lands one
                    // calendar day after the same date a year earlier.
                    from = DateTime.Now.Date.Subtract(new TimeSpan(365, 0, 0, 0));
                    break;
                // Midnight on the first day of the current month; the end is still tomorrow.
                case 5:
                    from = new DateTime(
                        DateTime.Now.Year, DateTime.Now.Month, 1);
                    break;
                // Midnight on 1 January of the current year.
                case 6:
                    from = new DateTime(
                        DateTime.Now.Year, 1, 1);
                    break;
                // Any click not on a known entry sets both pickers to the current instant, giving
                // an empty range.
                default:
                    from = to = DateTime.Now;
                    break;
            }

            // Only the pickers change here, and dateRangeControl is not ticked. findButton_Click
            // later takes the to day's date and adds a day, so a to value of 11 Mar 00:00 is
            // stored as rangeEnd 12 Mar 00:00.
            fromDateTimePicker.Value = from;
            toDateTimePicker.Value = to;
        }
    }
}
