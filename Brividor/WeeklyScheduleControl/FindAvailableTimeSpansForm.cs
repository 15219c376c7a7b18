/*
 * Lets the user describe when a free slot may fall (weekdays, a time-of-day band, a date range, a
 * minimum length and locations), runs the search on the schedule's database, lists the results and
 * hands back the one chosen. The constructor derives the time-of-day band boundaries from the
 * schedule options and keeps them in fields. Both GetFindAvailableTimeSpan and InitControls read
 * those fields, so building a query and restoring the controls from one agree on the bands.
 * FindData works in both directions: setting it fills the controls through InitControls, and
 * reading it rebuilds a query from them. CheckedChanged and SelectedIndexChanged handlers keep the
 * work-days, all-seven-days and all-locations options in step with their checklists, and find()
 * fills the result list whose row Tags SelectedTimeSpan returns after OK or a row activation sets
 * DialogResult.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using Brividor.AppointmentClassLibrary;

namespace Brividor.WeeklyScheduleControl
{
    /// <summary>
    /// Needs a ScheduleControl from its only constructor; its Options and ScheduleDB are read again
    /// at every search.
    /// </summary>
    public class FindAvailableTimeSpansForm : Form
    {
        /// <summary>
        /// Supplies the locations, work hours and location names, and the ScheduleDB that find()
        /// queries.
        /// </summary>
        ScheduleControl swc;
        /// <summary>
        /// Holds the query last built by find() or by reading FindData, or the one assigned through
        /// FindData; reading FindData replaces it.
        /// </summary>
        FindAvailableTimeSpanData query;

        /// <summary>
        /// Time-of-day boundaries fixed in the constructor. GetFindAvailableTimeSpan copies a pair
        /// of them into the query for the chosen preset button, and InitControls compares a query's
        /// times against them to pick that button again.
        /// </summary>
        TimeSpan workStartTime;
        TimeSpan workEndTime;
        TimeSpan morningEndTime;
        TimeSpan afternoonStartTime;
        TimeSpan weekendTime;
        /// <summary>
        /// Location ID of the result row being built in find(); HaveSameLocation compares each
        /// appointment against it.
        /// </summary>
        byte searchLocationID;

        #region Design

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private GroupBox groupBox1;
        private GroupBox groupBox3;
        /// <summary>
        /// Eight columns; find() adds a date text plus seven subitems per row, in the same order in
        /// which the columns are added.
        /// </summary>
        private ListView timeSpansListView;
        private Button ok;
        private Button cancel;
        private Label label_workdays;
        /// <summary>
        /// Seven entries from resources. Position matters: indices 0 to 5 stand for Monday to
        /// Saturday and index 6 for Sunday, both when a query is built and when it is restored.
        /// </summary>
        private CheckedListBox daysOfWeekCheckListBox;
        private Panel panelConsiderAllDays;
        private RadioButton considerOnlyWorkDays;
        private RadioButton consdiderAllSevenDays;
        private Panel panel_consider_all_locations;
        private RadioButton considerAllLocationsRadioButton;
        private Label label_locations;
        /// <summary>
        /// Filled from Options.Locations in the constructor; an entry's index doubles as its
        /// location ID in the query.
        /// </summary>
        private CheckedListBox locationsCheckedListBox;
        private RadioButton AllDayLongRadioButton;
        private RadioButton AfternoonRadioButton;
        private RadioButton MorningRadioButton;
        private RadioButton FullDayRadioButton;
        private RadioButton MorningAfternoonRadioButton;
        private RadioButton MorningFullRadioButton;
        private RadioButton FullAfternoonRadioButton;
        private RadioButton manualSettingsRadioButton;
        private Label label_time;
        private Panel consider_time_panel;
        private DateTimePicker manualEndTime;
        private DateTimePicker manualStartTime;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader8;
        private Label label_start_date;
        private Panel panel_start_date;
        private DateTimePicker customStartDate;
        private RadioButton startThisMonth;
        private RadioButton startThisWeek;
        private RadioButton startToday;
        private RadioButton startCustomDate;
        private Label label_end_date;
        private Panel panel_end_date;
        private DateTimePicker customEndDate;
        private RadioButton withinOneMonth;
        private RadioButton withinTwoMonths;
        private RadioButton withinSixMonths;
        private RadioButton endCustomDate;
        /// <summary>
        /// The designer limits this control to 1 through 1000 and starts it at 30; reset() puts 30
        /// back.
        /// </summary>
        private NumericUpDown minimumDurationNumericUpDown;
        private Label minimumDurationLabel;
        private Label label2;
        private Button resetButton;
        private Button findButton;
        private Panel panelAdvanced;
        private CheckBox preferredTimeSpansCheckBox;

      /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on the explicit Dispose path; on the finalizer path
            // disposing is false and only the base class runs.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Brividor.WeeklyScheduleControl.FindAvailableTimeSpansForm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.resetButton = new System.Windows.Forms.Button();
            this.findButton = new System.Windows.Forms.Button();
            this.panelAdvanced = new System.Windows.Forms.Panel();
            this.preferredTimeSpansCheckBox = new System.Windows.Forms.CheckBox();
            this.minimumDurationLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.minimumDurationNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.panel_end_date = new System.Windows.Forms.Panel();
            this.customEndDate = new System.Windows.Forms.DateTimePicker();
            this.withinOneMonth = new System.Windows.Forms.RadioButton();
            this.withinTwoMonths = new System.Windows.Forms.RadioButton();
            this.withinSixMonths = new System.Windows.Forms.RadioButton();
            this.endCustomDate = new System.Windows.Forms.RadioButton();
            this.panel_start_date = new System.Windows.Forms.Panel();
            this.customStartDate = new System.Windows.Forms.DateTimePicker();
            this.startThisMonth = new System.Windows.Forms.RadioButton();
            this.startThisWeek = new System.Windows.Forms.RadioButton();
            this.startToday = new System.Windows.Forms.RadioButton();
            this.startCustomDate = new System.Windows.Forms.RadioButton();
            this.label_end_date = new System.Windows.Forms.Label();
            this.label_start_date = new System.Windows.Forms.Label();
            this.panel_consider_all_locations = new System.Windows.Forms.Panel();
            this.considerAllLocationsRadioButton = new System.Windows.Forms.RadioButton();
            this.consider_time_panel = new System.Windows.Forms.Panel();
            this.manualEndTime = new System.Windows.Forms.DateTimePicker();
            this.manualStartTime = new System.Windows.Forms.DateTimePicker();
            this.AllDayLongRadioButton = new System.Windows.Forms.RadioButton();
            this.AfternoonRadioButton = new System.Windows.Forms.RadioButton();
            this.MorningRadioButton = new System.Windows.Forms.RadioButton();
            this.FullDayRadioButton = new System.Windows.Forms.RadioButton();
            this.MorningAfternoonRadioButton = new System.Windows.Forms.RadioButton();
            this.MorningFullRadioButton = new System.Windows.Forms.RadioButton();
            this.FullAfternoonRadioButton = new System.Windows.Forms.RadioButton();
            this.manualSettingsRadioButton = new System.Windows.Forms.RadioButton();
            this.label_time = new System.Windows.Forms.Label();
            this.panelConsiderAllDays = new System.Windows.Forms.Panel();
            this.considerOnlyWorkDays = new System.Windows.Forms.RadioButton();
            this.consdiderAllSevenDays = new System.Windows.Forms.RadioButton();
            this.label_locations = new System.Windows.Forms.Label();
            this.locationsCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.label_workdays = new System.Windows.Forms.Label();
            this.daysOfWeekCheckListBox = new System.Windows.Forms.CheckedListBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.timeSpansListView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.ok = new System.Windows.Forms.Button();
            this.cancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.panelAdvanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.minimumDurationNumericUpDown)).BeginInit();
            this.panel_end_date.SuspendLayout();
            this.panel_start_date.SuspendLayout();
            this.consider_time_panel.SuspendLayout();
            this.panel_consider_all_locations.SuspendLayout();
            this.panelConsiderAllDays.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.resetButton);
            this.groupBox1.Controls.Add(this.findButton);
            this.groupBox1.Controls.Add(this.panelAdvanced);
            this.groupBox1.Controls.Add(this.panel_end_date);
            this.groupBox1.Controls.Add(this.panel_start_date);
            this.groupBox1.Controls.Add(this.label_end_date);
            this.groupBox1.Controls.Add(this.label_start_date);
            this.groupBox1.Controls.Add(this.consider_time_panel);
            this.groupBox1.Controls.Add(this.label_time);
            this.groupBox1.Controls.Add(this.panel_consider_all_locations);
            this.groupBox1.Controls.Add(this.label_locations);
            this.groupBox1.Controls.Add(this.locationsCheckedListBox);
            this.groupBox1.Controls.Add(this.panelConsiderAllDays);
            this.groupBox1.Controls.Add(this.label_workdays);
            this.groupBox1.Controls.Add(this.daysOfWeekCheckListBox);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // resetButton
            // 
            resources.ApplyResources(this.resetButton, "resetButton");
            this.resetButton.Name = "resetButton";
            this.resetButton.UseVisualStyleBackColor = true;
            this.resetButton.Click += new System.EventHandler(this.resetButton_Click);
            // 
            // findButton
            // 
            resources.ApplyResources(this.findButton, "findButton");
            this.findButton.Name = "findButton";
            this.findButton.UseVisualStyleBackColor = true;
            this.findButton.Click += new System.EventHandler(this.findButton_Click);
            // 
            // panelAdvanced
            // 
            this.panelAdvanced.BackColor = System.Drawing.SystemColors.Control;
            this.panelAdvanced.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelAdvanced.Controls.Add(this.preferredTimeSpansCheckBox);
            this.panelAdvanced.Controls.Add(this.minimumDurationLabel);
            this.panelAdvanced.Controls.Add(this.label2);
            this.panelAdvanced.Controls.Add(this.minimumDurationNumericUpDown);
            resources.ApplyResources(this.panelAdvanced, "panelAdvanced");
            this.panelAdvanced.Name = "panelAdvanced";
            // 
            // preferredTimeSpansCheckBox
            // 
            resources.ApplyResources(this.preferredTimeSpansCheckBox, "preferredTimeSpansCheckBox");
            this.preferredTimeSpansCheckBox.Name = "preferredTimeSpansCheckBox";
            this.preferredTimeSpansCheckBox.UseVisualStyleBackColor = true;
            // 
            // minimumDurationLabel
            // 
            resources.ApplyResources(this.minimumDurationLabel, "minimumDurationLabel");
            this.minimumDurationLabel.Name = "minimumDurationLabel";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // minimumDurationNumericUpDown
            // 
            resources.ApplyResources(this.minimumDurationNumericUpDown, "minimumDurationNumericUpDown");
            this.minimumDurationNumericUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.minimumDurationNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.minimumDurationNumericUpDown.Name = "minimumDurationNumericUpDown";
            this.minimumDurationNumericUpDown.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // panel_end_date
            // 
            this.panel_end_date.BackColor = System.Drawing.SystemColors.Control;
            this.panel_end_date.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_end_date.Controls.Add(this.customEndDate);
            this.panel_end_date.Controls.Add(this.endCustomDate);
            this.panel_end_date.Controls.Add(this.withinSixMonths);
            this.panel_end_date.Controls.Add(this.withinTwoMonths);
            this.panel_end_date.Controls.Add(this.withinOneMonth);
            resources.ApplyResources(this.panel_end_date, "panel_end_date");
            this.panel_end_date.Name = "panel_end_date";
            // 
            // customEndDate
            // 
            resources.ApplyResources(this.customEndDate, "customEndDate");
            this.customEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.customEndDate.Name = "customEndDate";
            // 
            // withinOneMonth
            // 
            resources.ApplyResources(this.withinOneMonth, "withinOneMonth");
            this.withinOneMonth.Name = "withinOneMonth";
            this.withinOneMonth.UseVisualStyleBackColor = true;
            // 
            // withinTwoMonths
            // 
            resources.ApplyResources(this.withinTwoMonths, "withinTwoMonths");
            this.withinTwoMonths.Name = "withinTwoMonths";
            this.withinTwoMonths.UseVisualStyleBackColor = true;
            // 
            // withinSixMonths
            // 
            resources.ApplyResources(this.withinSixMonths, "withinSixMonths");
            this.withinSixMonths.Checked = true;
            this.withinSixMonths.Name = "withinSixMonths";
            this.withinSixMonths.TabStop = true;
            this.withinSixMonths.UseVisualStyleBackColor = true;
            // 
            // endCustomDate
            // 
            resources.ApplyResources(this.endCustomDate, "endCustomDate");
            this.endCustomDate.Name = "endCustomDate";
            this.endCustomDate.UseVisualStyleBackColor = true;
            // 
            // panel_start_date
            // 
            this.panel_start_date.BackColor = System.Drawing.SystemColors.Control;
            this.panel_start_date.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_start_date.Controls.Add(this.customStartDate);
            this.panel_start_date.Controls.Add(this.startCustomDate);
            this.panel_start_date.Controls.Add(this.startThisMonth);
            this.panel_start_date.Controls.Add(this.startThisWeek);
            this.panel_start_date.Controls.Add(this.startToday);
            resources.ApplyResources(this.panel_start_date, "panel_start_date");
            this.panel_start_date.Name = "panel_start_date";
            // 
            // customStartDate
            // 
            this.customStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.customStartDate, "customStartDate");
            this.customStartDate.Name = "customStartDate";
            // 
            // startThisMonth
            // 
            resources.ApplyResources(this.startThisMonth, "startThisMonth");
            this.startThisMonth.Name = "startThisMonth";
            this.startThisMonth.UseVisualStyleBackColor = true;
            // 
            // startThisWeek
            // 
            resources.ApplyResources(this.startThisWeek, "startThisWeek");
            this.startThisWeek.Name = "startThisWeek";
            this.startThisWeek.UseVisualStyleBackColor = true;
            // 
            // startToday
            // 
            resources.ApplyResources(this.startToday, "startToday");
            this.startToday.Checked = true;
            this.startToday.Name = "startToday";
            this.startToday.TabStop = true;
            this.startToday.UseVisualStyleBackColor = true;
            // 
            // startCustomDate
            // 
            resources.ApplyResources(this.startCustomDate, "startCustomDate");
            this.startCustomDate.Name = "startCustomDate";
            this.startCustomDate.UseVisualStyleBackColor = true;
            // 
            // label_end_date
            // 
            resources.ApplyResources(this.label_end_date, "label_end_date");
            this.label_end_date.Name = "label_end_date";
            // 
            // label_start_date
            // 
            resources.ApplyResources(this.label_start_date, "label_start_date");
            this.label_start_date.Name = "label_start_date";
            // 
            // panel_consider_all_locations
            // 
            this.panel_consider_all_locations.Controls.Add(this.considerAllLocationsRadioButton);
            resources.ApplyResources(this.panel_consider_all_locations, "panel_consider_all_locations");
            this.panel_consider_all_locations.Name = "panel_consider_all_locations";
            // 
            // considerAllLocationsRadioButton
            // 
            resources.ApplyResources(this.considerAllLocationsRadioButton, "considerAllLocationsRadioButton");
            this.considerAllLocationsRadioButton.Name = "considerAllLocationsRadioButton";
            this.considerAllLocationsRadioButton.TabStop = true;
            this.considerAllLocationsRadioButton.UseVisualStyleBackColor = true;
            this.considerAllLocationsRadioButton.CheckedChanged += new System.EventHandler(this.considerAllLocationsRadioButton_CheckedChanged);
            // 
            // consider_time_panel
            // 
            this.consider_time_panel.BackColor = System.Drawing.SystemColors.Control;
            this.consider_time_panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.consider_time_panel.Controls.Add(this.MorningFullRadioButton);
            this.consider_time_panel.Controls.Add(this.manualEndTime);
            this.consider_time_panel.Controls.Add(this.MorningRadioButton);
            this.consider_time_panel.Controls.Add(this.manualStartTime);
            this.consider_time_panel.Controls.Add(this.AfternoonRadioButton);
            this.consider_time_panel.Controls.Add(this.manualSettingsRadioButton);
            this.consider_time_panel.Controls.Add(this.MorningAfternoonRadioButton);
            this.consider_time_panel.Controls.Add(this.AllDayLongRadioButton);
            this.consider_time_panel.Controls.Add(this.FullAfternoonRadioButton);
            this.consider_time_panel.Controls.Add(this.FullDayRadioButton);
            resources.ApplyResources(this.consider_time_panel, "consider_time_panel");
            this.consider_time_panel.Name = "consider_time_panel";
            // 
            // manualEndTime
            // 
            this.manualEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            resources.ApplyResources(this.manualEndTime, "manualEndTime");
            this.manualEndTime.Name = "manualEndTime";
            this.manualEndTime.ShowUpDown = true;
            // 
            // manualStartTime
            // 
            this.manualStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            resources.ApplyResources(this.manualStartTime, "manualStartTime");
            this.manualStartTime.Name = "manualStartTime";
            this.manualStartTime.ShowUpDown = true;
            // 
            // AllDayLongRadioButton
            // 
            resources.ApplyResources(this.AllDayLongRadioButton, "AllDayLongRadioButton");
            this.AllDayLongRadioButton.Name = "AllDayLongRadioButton";
            this.AllDayLongRadioButton.UseVisualStyleBackColor = true;
            // 
            // AfternoonRadioButton
            // 
            resources.ApplyResources(this.AfternoonRadioButton, "AfternoonRadioButton");
            this.AfternoonRadioButton.Name = "AfternoonRadioButton";
            this.AfternoonRadioButton.UseVisualStyleBackColor = true;
            // 
            // MorningRadioButton
            // 
            resources.ApplyResources(this.MorningRadioButton, "MorningRadioButton");
            this.MorningRadioButton.Name = "MorningRadioButton";
            this.MorningRadioButton.UseVisualStyleBackColor = true;
            // 
            // FullDayRadioButton
            // 
            resources.ApplyResources(this.FullDayRadioButton, "FullDayRadioButton");
            this.FullDayRadioButton.Name = "FullDayRadioButton";
            this.FullDayRadioButton.UseVisualStyleBackColor = true;
            // 
            // MorningAfternoonRadioButton
            // 
            resources.ApplyResources(this.MorningAfternoonRadioButton, "MorningAfternoonRadioButton");
            this.MorningAfternoonRadioButton.Name = "MorningAfternoonRadioButton";
            this.MorningAfternoonRadioButton.UseVisualStyleBackColor = true;
            // 
            // MorningFullRadioButton
            // 
            resources.ApplyResources(this.MorningFullRadioButton, "MorningFullRadioButton");
            this.MorningFullRadioButton.Checked = true;
            this.MorningFullRadioButton.Name = "MorningFullRadioButton";
            this.MorningFullRadioButton.TabStop = true;
            this.MorningFullRadioButton.UseVisualStyleBackColor = true;
            // 
            // FullAfternoonRadioButton
            // 
            resources.ApplyResources(this.FullAfternoonRadioButton, "FullAfternoonRadioButton");
            this.FullAfternoonRadioButton.Name = "FullAfternoonRadioButton";
            this.FullAfternoonRadioButton.UseVisualStyleBackColor = true;
            // 
            // manualSettingsRadioButton
            // 
            resources.ApplyResources(this.manualSettingsRadioButton, "manualSettingsRadioButton");
            this.manualSettingsRadioButton.Name = "manualSettingsRadioButton";
            this.manualSettingsRadioButton.UseVisualStyleBackColor = true;
            // 
            // label_time
            // 
            resources.ApplyResources(this.label_time, "label_time");
            this.label_time.Name = "label_time";
            // 
            // panelConsiderAllDays
            // 
            this.panelConsiderAllDays.Controls.Add(this.consdiderAllSevenDays);
            this.panelConsiderAllDays.Controls.Add(this.considerOnlyWorkDays);
            resources.ApplyResources(this.panelConsiderAllDays, "panelConsiderAllDays");
            this.panelConsiderAllDays.Name = "panelConsiderAllDays";
            // 
            // considerOnlyWorkDays
            // 
            resources.ApplyResources(this.considerOnlyWorkDays, "considerOnlyWorkDays");
            this.considerOnlyWorkDays.Name = "considerOnlyWorkDays";
            this.considerOnlyWorkDays.TabStop = true;
            this.considerOnlyWorkDays.UseVisualStyleBackColor = true;
            this.considerOnlyWorkDays.CheckedChanged += new System.EventHandler(this.considerOnlyWorkDays_CheckedChanged);
            // 
            // consdiderAllSevenDays
            // 
            resources.ApplyResources(this.consdiderAllSevenDays, "consdiderAllSevenDays");
            this.consdiderAllSevenDays.Name = "consdiderAllSevenDays";
            this.consdiderAllSevenDays.TabStop = true;
            this.consdiderAllSevenDays.UseVisualStyleBackColor = true;
            this.consdiderAllSevenDays.CheckedChanged += new System.EventHandler(this.consdiderAllSevenDays_CheckedChanged);
            // 
            // label_locations
            // 
            resources.ApplyResources(this.label_locations, "label_locations");
            this.label_locations.Name = "label_locations";
            // 
            // locationsCheckedListBox
            // 
            this.locationsCheckedListBox.CheckOnClick = true;
            this.locationsCheckedListBox.FormattingEnabled = true;
            resources.ApplyResources(this.locationsCheckedListBox, "locationsCheckedListBox");
            this.locationsCheckedListBox.Name = "locationsCheckedListBox";
            this.locationsCheckedListBox.SelectedIndexChanged += new System.EventHandler(this.locationsCheckedListBox_SelectedIndexChanged);
            // 
            // label_workdays
            // 
            resources.ApplyResources(this.label_workdays, "label_workdays");
            this.label_workdays.Name = "label_workdays";
            // 
            // daysOfWeekCheckListBox
            // 
            this.daysOfWeekCheckListBox.CheckOnClick = true;
            this.daysOfWeekCheckListBox.FormattingEnabled = true;
            this.daysOfWeekCheckListBox.Items.AddRange(new object[] {
            resources.GetString("daysOfWeekCheckListBox.Items"),
            resources.GetString("daysOfWeekCheckListBox.Items1"),
            resources.GetString("daysOfWeekCheckListBox.Items2"),
            resources.GetString("daysOfWeekCheckListBox.Items3"),
            resources.GetString("daysOfWeekCheckListBox.Items4"),
            resources.GetString("daysOfWeekCheckListBox.Items5"),
            resources.GetString("daysOfWeekCheckListBox.Items6")});
            resources.ApplyResources(this.daysOfWeekCheckListBox, "daysOfWeekCheckListBox");
            this.daysOfWeekCheckListBox.Name = "daysOfWeekCheckListBox";
            this.daysOfWeekCheckListBox.SelectedIndexChanged += new System.EventHandler(this.daysOfWeekCheckListBox_SelectedIndexChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.timeSpansListView);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // timeSpansListView
            // 
            this.timeSpansListView.Activation = System.Windows.Forms.ItemActivation.TwoClick;
            resources.ApplyResources(this.timeSpansListView, "timeSpansListView");
            this.timeSpansListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader5,
            this.columnHeader3,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader4,
            this.columnHeader8});
            this.timeSpansListView.FullRowSelect = true;
            this.timeSpansListView.GridLines = true;
            this.timeSpansListView.Name = "timeSpansListView";
            this.timeSpansListView.UseCompatibleStateImageBehavior = false;
            this.timeSpansListView.View = System.Windows.Forms.View.Details;
            this.timeSpansListView.ItemActivate += new System.EventHandler(this.timeSpansListView_ItemActivate);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader5
            // 
            resources.ApplyResources(this.columnHeader5, "columnHeader5");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // columnHeader6
            // 
            resources.ApplyResources(this.columnHeader6, "columnHeader6");
            // 
            // columnHeader7
            // 
            resources.ApplyResources(this.columnHeader7, "columnHeader7");
            // 
            // columnHeader4
            // 
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            // 
            // columnHeader8
            // 
            resources.ApplyResources(this.columnHeader8, "columnHeader8");
            // 
            // ok
            // 
            resources.ApplyResources(this.ok, "ok");
            this.ok.Name = "ok";
            this.ok.UseVisualStyleBackColor = true;
            this.ok.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancel
            // 
            resources.ApplyResources(this.cancel, "cancel");
            this.cancel.Name = "cancel";
            this.cancel.UseVisualStyleBackColor = true;
            this.cancel.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // FindAvailableTimeSpans
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.ok);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Name = "FindAvailableTimeSpans";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panelAdvanced.ResumeLayout(false);
            this.panelAdvanced.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.minimumDurationNumericUpDown)).EndInit();
            this.panel_end_date.ResumeLayout(false);
            this.panel_end_date.PerformLayout();
            this.panel_start_date.ResumeLayout(false);
            this.panel_start_date.PerformLayout();
            this.consider_time_panel.ResumeLayout(false);
            this.consider_time_panel.PerformLayout();
            this.panel_consider_all_locations.ResumeLayout(false);
            this.panelConsiderAllDays.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region Process

        public FindAvailableTimeSpansForm(ScheduleControl scheduleControl)
        {
            this.swc = scheduleControl;
            // Creates every control, so it must run before any control is touched below.
            InitializeComponent();

            this.manualStartTime.Format = this.manualEndTime.Format = DateTimePickerFormat.Custom;
            // HH:mm gives a 24-hour hour-and-minute display; only TimeOfDay is read from these
            // pickers, so their date part plays no role.
            this.manualStartTime.CustomFormat = this.manualEndTime.CustomFormat = "HH:mm";

            this.timeSpansListView.GridLines = true;
            this.timeSpansListView.FullRowSelect = true;
            this.timeSpansListView.View = View.Details;

            // init location associated to the control
            this.locationsCheckedListBox.Items.AddRange(scheduleControl.Options.Locations.ToArray());
            // Checking this option runs its handler, which checks every location just added.
            considerAllLocationsRadioButton.Checked = true;

            // set default values for manual start and end works hours
            this.workStartTime = scheduleControl.Options.WorkStartTime;
            // WorkHoursCount is cast to whole hours, so any fraction of an hour is dropped from
            // the work end.
            this.workEndTime = this.workStartTime + new TimeSpan((int)scheduleControl.Options.WorkHoursCount, 0, 0);
            this.morningEndTime = new TimeSpan(13, 0, 0);
            // Each band boundary is derived from the work hours. Example: work start 08:00 and 10
            // work hours give a work end of 18:00; with the fixed morning end of 13:00, the
            // afternoon start is 08:00 + (300 / 2 = 150 min) = 10:30, and the weekend time is
            // 13:00 + 150 min = 15:30. Odd half-minutes are truncated by the int cast.
            int minutesToStartHour = (int)((this.morningEndTime - this.workStartTime).TotalMinutes / 2);
            this.afternoonStartTime = new TimeSpan(0, minutesToStartHour, 0) + this.workStartTime;
            int minutesToEndHour = (int)((this.workEndTime - this.morningEndTime).TotalMinutes / 2);
            this.weekendTime = new TimeSpan(0, minutesToEndHour, 0) + this.morningEndTime;

            // set radio button title
            this.MorningFullRadioButton.Text += TimeSpanText(this.workStartTime, this.workEndTime);
            // Each += appends the range to the resource text, and each label shows exactly the
            // pair GetFindAvailableTimeSpan uses for that button; for example, FullAfternoon shows
            // afternoonStartTime to morningEndTime.
            this.MorningRadioButton.Text += TimeSpanText(this.workStartTime, this.morningEndTime);
            this.AfternoonRadioButton.Text += TimeSpanText(this.morningEndTime, this.workEndTime);
            this.MorningAfternoonRadioButton.Text += TimeSpanText(this.workStartTime, this.afternoonStartTime);
            this.FullAfternoonRadioButton.Text += TimeSpanText(this.afternoonStartTime, this.morningEndTime);
            this.FullDayRadioButton.Text += TimeSpanText(this.morningEndTime, this.weekendTime);
            this.AllDayLongRadioButton.Text += TimeSpanText(this.weekendTime, this.workEndTime);

            // The custom pickers start at today and two months ahead until FindData is set.
            this.customStartDate.Value = DateTime.Today;
            this.customEndDate.Value = DateTime.Today.AddMonths(2);

            // PerformClick is followed by setting Checked, so the work-day check pattern is
            // applied through the CheckedChanged handler.
            considerOnlyWorkDays.PerformClick();
            considerOnlyWorkDays.Checked = true;
        }

        /// <summary>
        /// Only the Hours and Minutes components are used, so a value of a day or more loses its
        /// days; 25 hours prints as 01:00.
        /// </summary>
        string TimeSpanText(TimeSpan start, TimeSpan end)
        {
            // Hours and minutes are padded to two digits, for example " (08:00 - 13:00)".
            return String.Format(" ({0:d2}:{1:d2} - {2:d2}:{3:d2})", start.Hours, start.Minutes, end.Hours, end.Minutes);
        }

        #region Result Properties

        /// <summary>
        /// Read by the caller after the form closes. Only the first entry of SelectedItems counts,
        /// and its Tag was set by find().
        /// </summary>
        public AvailableTimeSpan SelectedTimeSpan
        {
            get 
            {
                try 
                {
                    // With no selection, indexing SelectedItems throws, and the catch turns that
                    // into null. A Tag that is not an AvailableTimeSpan also yields null.
                    return timeSpansListView.SelectedItems[0].Tag as AvailableTimeSpan;
                }
                catch 
                {
                    return null;
                }
            }
        }
        #endregion Result Properties

        #region FindAvailableTimeSpanData

        /// <summary>
        /// Get o set the query data
        /// </summary>
        public FindAvailableTimeSpanData FindData
        {
            get 
            {
                // Every read rebuilds the query from the current control state and overwrites the
                // stored one.
                query = GetFindAvailableTimeSpan();
                return query;
            }

            set
            {
                // Setting the data pushes it into the controls; the getter never returns this
                // object, only a rebuilt one.
                query = value;
                // InitControls ends by resyncing the summary options, so afterwards the day and
                // location radio buttons match the query.
                InitControls(query);
            }
        }



        /// <summary>
        /// Each call builds a new object from the current control state and changes nothing on the
        /// form. When none of the eight time buttons, four start buttons or four end buttons is
        /// checked, the matching fields keep what the FindAvailableTimeSpanData constructor gave
        /// them.
        /// </summary>
        FindAvailableTimeSpanData GetFindAvailableTimeSpan()
        {
            // The work window passed here is the same start and start-plus-hours computed in the
            // constructor.
            FindAvailableTimeSpanData ftsData = new FindAvailableTimeSpanData(swc.Options.WorkStartTime, swc.Options.WorkStartTime.Add(new TimeSpan((int)swc.Options.WorkHoursCount, 0, 0)));

            // parse possible days if week
            for (int i = 0; i < daysOfWeekCheckListBox.Items.Count - 1; i++)
            {
                // Index i maps to (DayOfWeek)(i + 1), so 0 gives Monday and 5 gives Saturday. The
                // loop stops one short of the last index because Sunday is 0 in DayOfWeek, not 7.
                if (daysOfWeekCheckListBox.GetItemChecked(i) == true)
                    ftsData.possibleDaysOfWeek.Add((DayOfWeek) (i + 1));
            }
            // Sunday is read from index 6 directly, which assumes the list holds seven entries.
            if (daysOfWeekCheckListBox.GetItemChecked(6) == true)
                ftsData.possibleDaysOfWeek.Add(DayOfWeek.Sunday);


            // get times interval data 

            if (this.MorningAfternoonRadioButton.Checked)
            {
                ftsData.earliestTimeOfDay = this.workStartTime;
                ftsData.latestTimeOfDay = this.afternoonStartTime;
            }
            else if (this.MorningRadioButton.Checked)
            {
                ftsData.earliestTimeOfDay = this.workStartTime;
                ftsData.latestTimeOfDay = this.morningEndTime;
            }
            else if (this.FullAfternoonRadioButton.Checked)
            {
                ftsData.earliestTimeOfDay = this.afternoonStartTime;
                ftsData.latestTimeOfDay = this.morningEndTime;
            }
            else if (this.MorningFullRadioButton.Checked)
            {
                ftsData.earliestTimeOfDay = this.workStartTime;
                ftsData.latestTimeOfDay = this.workEndTime;
            }
            else if (this.AfternoonRadioButton.Checked)
            {
                ftsData.earliestTimeOfDay = this.morningEndTime;
                ftsData.latestTimeOfDay = this.workEndTime;
            }
            else if (this.FullDayRadioButton.Checked)
            {
                ftsData.earliestTimeOfDay = this.morningEndTime;
                ftsData.latestTimeOfDay = this.weekendTime;
            }
            else if (this.AllDayLongRadioButton.Checked)
            {
                ftsData.earliestTimeOfDay = this.weekendTime;
                ftsData.latestTimeOfDay = this.workEndTime;
            }
            else if (this.manualSettingsRadioButton.Checked)
            {
                // TimeOfDay keeps only the clock part of each picker.
                ftsData.earliestTimeOfDay = this.manualStartTime.Value.TimeOfDay;
                ftsData.latestTimeOfDay = this.manualEndTime.Value.TimeOfDay;
            }

            // get date interval
            if (this.startToday.Checked)
            {
                // DateTime.Now.Date is today's local date at midnight.
                ftsData.startDatePreset = FindDatePreset.Today;
                ftsData.startCustomDate = DateTime.Now.Date;
            }
            else if (this.startThisWeek.Checked)
            {
                ftsData.startDatePreset = FindDatePreset.NextWeek;
                // The start is the first day of the week containing today plus 7 days, which is
                // the first day of the following week.
                ftsData.startCustomDate = ScheduleTimeSpan.GetFirstDayOfWeek(DateTime.Now.Date).AddDays(7);
            }
            else if (this.startThisMonth.Checked)
            {
                ftsData.startDatePreset = FindDatePreset.NextMonth;
                // The start is the first day of the month after the current one.
                ftsData.startCustomDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddMonths(1);
            }
            else if (this.startCustomDate.Checked)
            {
                ftsData.startDatePreset = FindDatePreset.CustomDate;
                // .Date drops any time part the picker holds, so the start is midnight of the
                // chosen day.
                ftsData.startCustomDate = customStartDate.Value.Date;
            } 

            if (this.withinOneMonth.Checked)
            {
                ftsData.endDatePreset = FindDatePreset.NextMonth;
                // The preset end dates count from the computed start date, not from today. For
                // example, a start of the first of next month with two months gives the first of
                // the month after that plus one.
                ftsData.endCustomDate = ftsData.startCustomDate.AddMonths(1);
            }
            else if (this.withinTwoMonths.Checked)
            {
                ftsData.endDatePreset = FindDatePreset.TwoMonths;
                ftsData.endCustomDate = ftsData.startCustomDate.AddMonths(2);
            }
            else if (this.withinSixMonths.Checked)
            {
                ftsData.endDatePreset = FindDatePreset.SixMonths;
                ftsData.endCustomDate = ftsData.startCustomDate.AddMonths(6);
            }
            else if (this.endCustomDate.Checked)
            {
                ftsData.endDatePreset = FindDatePreset.CustomDate;
                ftsData.endCustomDate = this.customEndDate.Value.Date;
            }


            // The decimal value is cast to int, which drops any fraction; the control keeps it
            // between 1 and 1000.
            ftsData.minimumDurationMinutes = (int ) this.minimumDurationNumericUpDown.Value;
            ftsData.preferredTimeSpansSearch = this.preferredTimeSpansCheckBox.Checked;
            

            // add right locations
            for (int i = 0; i < this.locationsCheckedListBox.Items.Count; i++)
            {
                // The location ID is the list index cast to byte, so the order of
                // Options.Locations defines the IDs; checking the third entry adds ID 2. An index
                // above 255 would wrap in the unchecked cast.
                if (locationsCheckedListBox.GetItemChecked(i) == true)
                    ftsData.possibleLocationIDs.Add((byte) i);
            }

            return ftsData;
        }



        /// <summary>
        /// Reverses GetFindAvailableTimeSpan by pushing a query into the controls. It uses the same
        /// day-index mapping and the same band fields, then resyncs the summary radio buttons at
        /// the end.
        /// </summary>
        void InitControls(FindAvailableTimeSpanData fts)
        {
            // init week days
            for (int i = 0; i < this.daysOfWeekCheckListBox.Items.Count - 1; i++)
            {
                // Same mapping as the query builder: index 0 holds Monday (1) and index 5 holds
                // Saturday (6); Sunday goes to index 6 next.
                daysOfWeekCheckListBox.SetItemChecked(i, fts.possibleDaysOfWeek.Contains((DayOfWeek)(i + 1)));
            }
            daysOfWeekCheckListBox.SetItemChecked(6, fts.possibleDaysOfWeek.Contains(DayOfWeek.Sunday));

            // init time span
            manualSettingsRadioButton.Checked = true;
            // from
            this.manualStartTime.Value = DateTime.Now.Date.Add(fts.earliestTimeOfDay);
            // to
            this.manualEndTime.Value = DateTime.Now.Date.Add(fts.latestTimeOfDay);

            // The manual button and pickers are set first, so a range that matches no preset stays
            // manual; a match then checks a preset, which unchecks manual because they share a
            // panel. When boundaries coincide, the first match in this order wins. With a work
            // start of 08:00 and 5 work hours, work end and morning end are both 13:00, so 08:00
            // to 13:00 selects MorningFull rather than Morning.
            if (fts.earliestTimeOfDay == this.workStartTime && fts.latestTimeOfDay == this.workEndTime)
                MorningFullRadioButton.Checked = true;
            else if (fts.earliestTimeOfDay == this.workStartTime && fts.latestTimeOfDay == this.morningEndTime)
                MorningRadioButton.Checked = true;
            else if (fts.earliestTimeOfDay == this.workStartTime && fts.latestTimeOfDay == this.afternoonStartTime)
                MorningAfternoonRadioButton.Checked = true;
            else if (fts.earliestTimeOfDay == this.afternoonStartTime && fts.latestTimeOfDay == this.morningEndTime)
                FullAfternoonRadioButton.Checked = true;
            else if (fts.earliestTimeOfDay == this.morningEndTime && fts.latestTimeOfDay == this.weekendTime)
                FullDayRadioButton.Checked = true;
            else if (fts.earliestTimeOfDay == this.morningEndTime && fts.latestTimeOfDay == this.workEndTime)
                AfternoonRadioButton.Checked = true;
            else if (fts.earliestTimeOfDay == this.weekendTime && fts.latestTimeOfDay == this.workEndTime)
                AllDayLongRadioButton.Checked = true;


            // start date
            this.customStartDate.Value = fts.startCustomDate;
            // Custom date is selected first as the fallback, so a preset that the switch does not
            // match still leaves one button checked.
            this.startCustomDate.Checked = true;
            switch (fts.startDatePreset)
            {
                case FindDatePreset.Today:
                    startToday.Checked = true;
                    break;
                case FindDatePreset.NextWeek:
                    startThisWeek.Checked = true;
                    break;
                case FindDatePreset.NextMonth:
                    startThisMonth.Checked = true;
                    break;
                case FindDatePreset.CustomDate:
                    startCustomDate.Checked = true;
                    break;
                default:
                    startCustomDate.Checked = true;
                    break;
            }

            // end date
            this.customEndDate.Value = fts.endCustomDate;
            // Custom end date is preselected because the switch below has no default case; any
            // other preset value keeps the custom end.
            this.endCustomDate.Checked = true;
            switch (fts.endDatePreset)
            {
                case FindDatePreset.NextMonth:
                    withinOneMonth.Checked = true;
                    break;
                case FindDatePreset.TwoMonths:
                    withinTwoMonths.Checked = true;
                    break;
                case FindDatePreset.SixMonths:
                    withinSixMonths.Checked = true;
                    break;
                case FindDatePreset.CustomDate:
                    endCustomDate.Checked = true;
                    break;
            }

            // NumericUpDown throws ArgumentOutOfRangeException for values outside its Minimum and
            // Maximum (1 to 1000 here). The stored minutes must lie in that range.
            this.minimumDurationNumericUpDown.Value = fts.minimumDurationMinutes;
            this.preferredTimeSpansCheckBox.Checked = fts.preferredTimeSpansSearch;

            // from potential locations set for the eventual search
            for (int i = 0; i < locationsCheckedListBox.Items.Count; i++)
            {
                // Mirrors the query builder: entry i is checked when ID i is in the list, and IDs
                // at or beyond the number of entries check nothing.
                locationsCheckedListBox.SetItemChecked(i, fts.possibleLocationIDs.Contains((byte)i));
            }

            // consider all days of the week
            // consider all locations
            considerAllDaysChanged();
            // These two run last, so the summary radio buttons reflect the day and location checks
            // set above. Checking one of them fires its handler, which rewrites the same checks it
            // has just matched.
            considerAllLocationsChanged();
        }
        #endregion FindAvailableTimeSpanData

        /// <summary>
        /// Restores the default presets and clears the results. The preferred-spans box, the custom
        /// dates and the manual times keep their values.
        /// </summary>
        void reset()
        {
            // CheckedChanged fires only when the value changes. If this option is already checked,
            // the day list is not rewritten here, and the all-locations option below behaves the
            // same way.
            considerOnlyWorkDays.Checked = true;
            MorningFullRadioButton.Checked = withinSixMonths.Checked = startToday.Checked = true;
            // 30 matches the designer's initial value for the minimum duration.
            minimumDurationNumericUpDown.Value = 30;

            considerAllLocationsRadioButton.Checked = true;
            timeSpansListView.Items.Clear();
        }

        /// <summary>
        /// Builds the query from the controls, stores it in query, runs the search and rebuilds the
        /// list from the returned entries.
        /// </summary>
        void find()
        {
            query = GetFindAvailableTimeSpan();
            // The list returned here is shown in its own order; no sorting is done in this form.
            List<AvailableTimeSpan> ftsList = swc.ScheduleDB.FindAvailableTimeSpans(query);

            // Old results are cleared only after the search returns.
            timeSpansListView.Items.Clear();

            // print results to list view
            DateTime previousDay = DateTime.Now.Date;
            // False stands for AliceBlue; each change of date flips it.
            bool secondPreviousDay = false;
            foreach (AvailableTimeSpan fts in ftsList)
            {
                // The first column shows the day, the current culture's abbreviated month name and
                // the four-digit year.
                ListViewItem lvi = new ListViewItem(fts.DateTime.Date.ToString("dd MMM yyyy"));
                // The row colour alternates each time the date changes. previousDay starts at
                // today, so a first result on today keeps AliceBlue, while a first result on any
                // other day toggles to AntiqueWhite.
                if (previousDay != fts.DateTime.Date)
                {
                    secondPreviousDay = !secondPreviousDay;
                    previousDay = fts.DateTime.Date;
                }
                if (secondPreviousDay == true)
                {
                    lvi.BackColor = Color.AntiqueWhite;
                }
                else
                {
                    lvi.BackColor = Color.AliceBlue;
                }

                // {0:t} is the short time pattern of the current culture; the start comes from the
                // result's DateTime and the end from its End.
                lvi.SubItems.Add(String.Format("{0:t}", fts.DateTime));
                lvi.SubItems.Add(String.Format("{0:t}", fts.End));
                // f0 rounds the minutes to a whole number with no decimals.
                lvi.SubItems.Add(String.Format("{0:f0} min.", fts.DurationMinutes));
                // For an Italian UI culture, the day name comes from
                // Appointment.ItalianDayOfTheWeek, indexed by the DayOfWeek value with Sunday at
                // 0; otherwise the enum name is shown.
                if (Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "it")
                    lvi.SubItems.Add(Appointment.ItalianDayOfTheWeek[(int)fts.DateTime.DayOfWeek]);
                else
                    lvi.SubItems.Add(fts.DateTime.DayOfWeek.ToString());
                lvi.SubItems.Add(swc.Options.GetLocationString(fts.LocationID));
                // Counts every same-day appointment returned with this result, whatever its
                // location; the next column counts only those at the result's location.
                lvi.SubItems.Add(fts.SameDayAppointments.Count.ToString());
                // HaveSameLocation reads this field, so it must be set before the FindAll call
                // below.
                this.searchLocationID = fts.LocationID;

                // FindAll returns a new list, and only its Count is used.
                int sameLocationCount = fts.SameDayAppointments.FindAll(HaveSameLocation).Count;

                lvi.SubItems.Add(sameLocationCount.ToString());

                // The Tag carries the result object that SelectedTimeSpan returns.
                lvi.Tag = fts;
                this.timeSpansListView.Items.Add(lvi);
            }
        }

        /// <summary>
        /// Predicate for List.FindAll in find(). It takes no location argument, so searchLocationID
        /// must be set for the current row first.
        /// </summary>
        bool HaveSameLocation(Appointment appointment)
        {
            // filter on location ID
            return (appointment.LocationID == searchLocationID);
        }

        // Consider only working day or all the 7 days
        void considerAllDaysChanged()
        {
            // Exactly five checked days, with neither index 5 nor 6 among them, means Monday to
            // Friday, so the work-days option is shown as selected.
            if (daysOfWeekCheckListBox.CheckedIndices.Count == 5
                && daysOfWeekCheckListBox.CheckedIndices.Contains(6) == false
                && daysOfWeekCheckListBox.CheckedIndices.Contains(5) == false)
            {
                // Checking an option fires its CheckedChanged handler, which writes the same
                // pattern the list already has. Unchecking leaves the list alone, because both
                // handlers act only when their option becomes checked.
                this.considerOnlyWorkDays.Checked = true;
                this.consdiderAllSevenDays.Checked = false;
            }
            else if (daysOfWeekCheckListBox.CheckedIndices.Count == 6
                && daysOfWeekCheckListBox.CheckedIndices.Contains(6) == false)
            {
                // Six checked entries without index 6 can only be indices 0 to 5, the pattern the
                // all-seven-days handler writes.
                this.considerOnlyWorkDays.Checked = false;
                this.consdiderAllSevenDays.Checked = true;
            }
            else
            {
                // Any other combination clears both options so that neither claims to describe the
                // selection.
                this.considerOnlyWorkDays.Checked = this.consdiderAllSevenDays.Checked = false;
            }
        }

        // consider all locations
        void considerAllLocationsChanged()
        {
            // When the location list is empty, both counts are zero, so the all-locations option
            // is checked.
            if (this.locationsCheckedListBox.Items.Count != this.locationsCheckedListBox.CheckedIndices.Count)
            {
                // Unchecking this option unchecks no location, since its handler acts only when
                // the option becomes checked.
                this.considerAllLocationsRadioButton.Checked = false;
                return;
            }
            this.considerAllLocationsRadioButton.Checked = true;
        }

        // only the working days
        private void considerOnlyWorkDays_CheckedChanged(object sender, EventArgs e)
        {
            if (this.considerOnlyWorkDays.Checked)
            {
                // In the query builder, indices 0 to 4 map to Monday through Friday.
                this.daysOfWeekCheckListBox.SetItemChecked(0, true);
                this.daysOfWeekCheckListBox.SetItemChecked(1, true);
                this.daysOfWeekCheckListBox.SetItemChecked(2, true);
                this.daysOfWeekCheckListBox.SetItemChecked(3, true);
                this.daysOfWeekCheckListBox.SetItemChecked(4, true);
                // Indices 5 and 6 are the last two list entries; this option leaves them
                // unchecked.
                this.daysOfWeekCheckListBox.SetItemChecked(5, false);
                this.daysOfWeekCheckListBox.SetItemChecked(6, false);
            }
        }

        private void consdiderAllSevenDays_CheckedChanged(object sender, EventArgs e)
        {
            if (this.consdiderAllSevenDays.Checked)
            {
                // In the query builder, indices 0 to 5 map to Monday through Saturday.
                this.daysOfWeekCheckListBox.SetItemChecked(0, true);
                this.daysOfWeekCheckListBox.SetItemChecked(1, true);
                this.daysOfWeekCheckListBox.SetItemChecked(2, true);
                this.daysOfWeekCheckListBox.SetItemChecked(3, true);
                this.daysOfWeekCheckListBox.SetItemChecked(4, true);
                this.daysOfWeekCheckListBox.SetItemChecked(5, true);
                // This option checks the first six entries and leaves index 6 unchecked.
                this.daysOfWeekCheckListBox.SetItemChecked(6, false);
            }
        }

        // check every location of the list control
        private void considerAllLocationsRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Only a change to checked does anything; unchecking the option leaves every location
            // as it is.
            if (this.considerAllLocationsRadioButton.Checked)
            {
                for (int i = 0; i < this.locationsCheckedListBox.Items.Count; i++)
                {
                    locationsCheckedListBox.SetItemChecked(i, true);
                }
            }
        }
        
        private void locationsCheckedListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Recomputes whether every location is checked after the user works with the list.
            considerAllLocationsChanged();
        }

        private void daysOfWeekCheckListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Resyncs the day options the same way, checking or clearing the work-days and
            // all-seven-days buttons.
            considerAllDaysChanged();
        }

        #endregion Process

        #region Events

        private void findButton_Click(object sender, EventArgs e)
        {
            // Runs the search with whatever the controls hold at that moment.
            find();
        }

        private void resetButton_Click(object sender, EventArgs e)
        {
            // Puts the default options back and empties the result list.
            reset();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it; the caller then reads
            // SelectedTimeSpan.
            DialogResult = DialogResult.OK;
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Closes the form with Cancel. SelectedTimeSpan still returns any selected row, so the
            // caller must check the dialog result first.
            DialogResult = DialogResult.Cancel;
        }

        private void timeSpansListView_ItemActivate(object sender, EventArgs e)
        {
            // Activating a row, which takes two clicks here, confirms like OK and keeps that row
            // as the selection.
            DialogResult = DialogResult.OK;
        }
        #endregion Events

    }
}
