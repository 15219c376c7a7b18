/*
 * Lets the user choose three day counts (before, after, margin), each from a preset list or as a
 * custom number, plus optional client and schedule filters, and hands them back as a
 * SearchCriteria. The constructor builds the controls and, when given defaults, selects the
 * matching presets, radios and button captions. Change handlers keep each custom NumericUpDown
 * visible, and each pick button enabled, in step with its combo box or radio. The pick buttons
 * store the chosen ID in their Tag. Criteria rebuilds a SearchCriteria from the controls on every
 * read, so it reflects whatever state the dialog closed in.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using Brividor.ClientClassLibrary;
using Brividor.Prestations;

namespace Brividor.WeeklyScheduleControl
{
    /// <summary>
    /// Modal form whose OK and Cancel buttons close it with DialogResult OK or Cancel.
    /// </summary>
    public class PendingScheduleTaskSearchDialog : Form
    {
        /// <summary>
        /// With null defaults only the designer state applies: both "all" radios checked and no day
        /// preset selected.
        /// </summary>
        internal PendingScheduleTaskSearchDialog(ScheduleControl parent, SearchCriteria defaultSearchValues = null)
        {
            // Index i of this array is the day count for item i of each of the three combo boxes,
            // so the eight items added in InitializeComponent must stay in this order. Index 0
            // holds 0 and stands for the custom entry, whose number comes from the matching
            // NumericUpDown.
            days = new int[] { 0, 7, 14, 30, 60, 180, 365, 730 };

            // The combo boxes and radio buttons must exist before the defaults below are applied.
            InitializeComponent();

            // Kept so the pick-button handlers can reach ScheduleDB.
            this.scheduleControl = parent;
            
            if (defaultSearchValues != null)
            {
                // Start on the custom entry so a default matching no preset keeps its exact value.
                numericDaysRetrospect.SelectedIndex = 0;
                // Each assignment raises SelectedIndexChanged, so the visibility handlers run here
                // too and the final index decides what is shown.
                numericDaysLookahead.SelectedIndex = 0;
                numericDaysTolerance.SelectedIndex = 0;
                // A default matching a preset selects that preset. A value of 0 matches index 0
                // and so selects the custom entry.
                for (int i = 0; i < days.Length; i++)
                {
                    // The presets are distinct, so each field matches at most one index. For
                    // example, DaysBefore 730 ends on index 7, while 45 matches nothing and stays
                    // on index 0.
                    if (defaultSearchValues.DaysBefore == days[i])
                        numericDaysRetrospect.SelectedIndex = i;
                    if (defaultSearchValues.DaysAfter == days[i])
                        numericDaysLookahead.SelectedIndex = i;
                    if (defaultSearchValues.Margin == days[i])
                        numericDaysTolerance.SelectedIndex = i;
                }
                // Index 0 is the custom entry, so the exact default goes into the numeric box. For
                // example, DaysBefore 0 selects index 0 and sets numericRetrospect to 0.
                if (numericDaysRetrospect.SelectedIndex == 0)
                    numericRetrospect.Value = defaultSearchValues.DaysBefore;
                // NumericUpDown throws ArgumentOutOfRangeException if a default falls outside the
                // box's Minimum to Maximum range set from resources.
                if (numericDaysLookahead.SelectedIndex == 0)
                    numericLookahead.Value = defaultSearchValues.DaysAfter;
                if (numericDaysTolerance.SelectedIndex == 0)
                    numericTolerance.Value = defaultSearchValues.Margin;

                // A filter ID of 0 means no filter. Any other value is shown as a specific
                // selection.
                if (defaultSearchValues.ClientIDFilter == 0)
                    radioClientSearchAll.Checked = true;
                else
                {
                    // Checking this radio unchecks its sibling in the same group box and raises
                    // CheckedChanged, which enables buttonSelectClient.
                    radioSpecificClient.Checked = true;
                    // The ID is kept in Tag as a boxed int. Criteria casts it back with (int).
                    buttonSelectClient.Tag = defaultSearchValues.ClientIDFilter;
                    // The caption shows the FullName of the client looked up by the stored ID.
                    buttonSelectClient.Text = parent.ScheduleDB.ClientSupplier.GetBaseClient(defaultSearchValues.ClientIDFilter, false).FullName;
                }
                if (defaultSearchValues.ScheduleIDFilter == 0)
                    radioScheduleSearchAll.Checked = true;
                else
                {
                    // Checking this radio raises CheckedChanged on both schedule radios, and both
                    // handlers enable buttonSelectSchedule.
                    radioSpecificSchedule.Checked = true;
                    buttonSelectSchedule.Tag = defaultSearchValues.ScheduleIDFilter;
                    // If no loaded schedule has this ID, Find returns null and reading Name
                    // throws. The exception is swallowed, so the button keeps its designer text
                    // while Tag still holds the ID.
                    try
                    {
                        // Find returns the first loaded schedule whose ID equals the filter.
                        buttonSelectSchedule.Text = parent.ScheduleDB.PrestationsSupplier.LoadSchedules(false).Find(delegate(Brividor.Prestations.Schedule f) { return f.ID == defaultSearchValues.ScheduleIDFilter; }).Name;
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// The numeric box and its label are shown only while the custom entry (index 0) is
        /// selected. The same applies to the next two handlers.
        /// </summary>
        private void numericDaysRetrospect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The chained assignment gives the box and its label the same bool.
            numericRetrospect.Visible = textRetrospect.Visible = numericDaysRetrospect.SelectedIndex == 0; 
        }

        private void numericDaysLookahead_SelectedIndexChanged(object sender, EventArgs e)
        {
            numericLookahead.Visible = textLookahead.Visible = numericDaysLookahead.SelectedIndex == 0; 
        }

        private void numericDaysTolerance_SelectedIndexChanged(object sender, EventArgs e)
        {
            numericTolerance.Visible = textTolerance.Visible = numericDaysTolerance.SelectedIndex == 0; 
        }

        /// <summary>
        /// Only this radio has a handler in the client group. Its CheckedChanged also fires when it
        /// is unchecked, which covers switching back to "all".
        /// </summary>
        private void radioSpecificClient_CheckedChanged(object sender, EventArgs e)
        {
            // The button stays disabled while "all" is checked, so a stored Tag is ignored by
            // Criteria but kept for a later switch back.
            buttonSelectClient.Enabled = radioSpecificClient.Checked;
        }

        private void buttonSelectClient_Click(object sender, EventArgs e)
        {
            // The search starts from an empty FindClientData. A null result means the user
            // cancelled, so the previous choice is kept.
            FindClientData findData = new FindClientData();
            // Returns the chosen client, or null when nothing is chosen.
            Client selectedClient = scheduleControl.ScheduleDB.ClientSupplier.FindAndSelectClient(findData);
            if (selectedClient != null)
            {
                buttonSelectClient.Text = selectedClient.FullName;
                // Text and Tag are updated together, so the caption always names the ID that
                // Criteria will read.
                buttonSelectClient.Tag = selectedClient.ID;
            }
        }

        /// <summary>
        /// Builds a new SearchCriteria on each read from the current state of the controls. Index 0
        /// reads the numeric box and any other index reads days[index].
        /// </summary>
        internal SearchCriteria Criteria
        {
            // For example, index 3 gives days[3] = 30, and index 0 with the box at 45 gives 45.
            get
            {
                SearchCriteria sp = new SearchCriteria();
                // The cast from decimal truncates any fraction the box allows.
                if (numericDaysRetrospect.SelectedIndex == 0)
                    sp.DaysBefore = (int)numericRetrospect.Value;
                else
                    sp.DaysBefore = days[numericDaysRetrospect.SelectedIndex];
                if (numericDaysLookahead.SelectedIndex == 0)
                    sp.DaysAfter = (int)numericLookahead.Value;
                else
                    sp.DaysAfter = days[numericDaysLookahead.SelectedIndex];
                if (numericDaysTolerance.SelectedIndex == 0)
                    sp.Margin = (int)numericTolerance.Value;
                else
                    sp.Margin = days[numericDaysTolerance.SelectedIndex];

                // With "specific" checked but nothing picked yet, Tag is null and the filter keeps
                // its default of 0, which means all clients. The same holds for schedules below.
                if (radioClientSearchAll.Checked)
                    sp.ClientIDFilter = 0;
                else if (buttonSelectClient.Tag != null)
                    sp.ClientIDFilter = (int)buttonSelectClient.Tag;

                // Same rule as the client filter: "all" forces 0, otherwise a non-null Tag is
                // unboxed.
                if (radioScheduleSearchAll.Checked)
                    sp.ScheduleIDFilter = 0;
                else if (buttonSelectSchedule.Tag != null)
                    sp.ScheduleIDFilter = (int)buttonSelectSchedule.Tag;

                // A fresh object each time, so changing it does not affect the dialog.
                return sp;
            }
        }

        /// <summary>
        /// Mirrors buttonSelectClient_Click, but uses the schedule supplier's own picker.
        /// </summary>
        private void buttonSelectSchedule_Click(object sender, EventArgs e)
        {
            // A null result means nothing was picked, so the button's text and Tag are left
            // unchanged.
            Schedule selectedSchedule = scheduleControl.ScheduleDB.PrestationsSupplier.SelectSchedule();
            if (selectedSchedule != null)
            {
                buttonSelectSchedule.Text = selectedSchedule.Name;
                // Tag holds the boxed int ID that Criteria casts back.
                buttonSelectSchedule.Tag = selectedSchedule.ID;
            }
        }

        /// <summary>
        /// Both schedule radios compute the same value from radioSpecificSchedule, so either event
        /// leaves the button state consistent.
        /// </summary>
        private void radioScheduleSearchAll_CheckedChanged(object sender, EventArgs e)
        {
            // Fires both when this radio is checked and when it is unchecked.
            buttonSelectSchedule.Enabled = radioSpecificSchedule.Checked;
        }

        private void radioSpecificSchedule_CheckedChanged(object sender, EventArgs e)
        {
            // Same assignment as the handler above, so the order in which the two events arrive
            // does not matter.
            buttonSelectSchedule.Enabled = radioSpecificSchedule.Checked;
        }

        /// <summary>
        /// Plain holder for the values the dialog passes in and returns. A filter ID of 0 means no
        /// filter.
        /// </summary>
        internal class SearchCriteria
        {
            /// <summary>
            /// Backing fields for the properties below, with no validation on set.
            /// </summary>
            private int daysBefore;
            private int daysAfter;
            private int margin;
            private int clientIDFilter;
            private int scheduleIDFilter;

            /// <summary>
            /// Each default (730, 60, 14) is one of the presets in days, so a new instance selects
            /// preset entries rather than the custom one. Both filters start at 0.
            /// </summary>
            public SearchCriteria()
            {
                // 730 is days[7], so a new instance selects the last retrospect preset.
                DaysBefore = 730;
                // 60 is days[4].
                DaysAfter = 60;
                // 14 is days[2].
                Margin = 14;
            }

            /// <summary>
            /// Negative values are accepted here, with nothing in this class preventing them.
            /// </summary>
            public int DaysBefore { get { return daysBefore; } set { daysBefore = value; } }
            public int DaysAfter { get { return daysAfter; } set { daysAfter = value; } }
            public int Margin { get { return margin; } set { margin = value; } }
            /// <summary>
            /// 0 means every client and any other value is a client ID.
            /// </summary>
            public int ClientIDFilter { get { return clientIDFilter; } set { clientIDFilter = value; } }
            /// <summary>
            /// 0 means every schedule and any other value is a schedule ID.
            /// </summary>
            public int ScheduleIDFilter { get { return scheduleIDFilter; } set { scheduleIDFilter = value; } }
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Set once in the constructor and read by both pick handlers.
        /// </summary>
        private ScheduleControl scheduleControl;
        /// <summary>
        /// Shared lookup for the constructor and Criteria, indexed by combo position.
        /// </summary>
        private int[] days;

        /// <summary>
        /// Disposed with the form when not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Méthode Dispose substituée pour nettoyer la liste des composants.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Lets Form dispose the child controls and the window handle.
            base.Dispose(disposing);
        }


        // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        // Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        // Ne la modifiez pas en utilisant l'éditeur de code.
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PendingScheduleTaskSearchDialog));
            this.groupRetrospect = new System.Windows.Forms.GroupBox();
            this.numericRetrospect = new System.Windows.Forms.NumericUpDown();
            this.textRetrospect = new System.Windows.Forms.Label();
            this.numericDaysRetrospect = new System.Windows.Forms.ComboBox();
            this.groupLookahead = new System.Windows.Forms.GroupBox();
            this.numericLookahead = new System.Windows.Forms.NumericUpDown();
            this.textLookahead = new System.Windows.Forms.Label();
            this.numericDaysLookahead = new System.Windows.Forms.ComboBox();
            this.groupTolerance = new System.Windows.Forms.GroupBox();
            this.numericTolerance = new System.Windows.Forms.NumericUpDown();
            this.textTolerance = new System.Windows.Forms.Label();
            this.numericDaysTolerance = new System.Windows.Forms.ComboBox();
            this.groupClientFilter = new System.Windows.Forms.GroupBox();
            this.buttonSelectClient = new System.Windows.Forms.Button();
            this.radioSpecificClient = new System.Windows.Forms.RadioButton();
            this.radioClientSearchAll = new System.Windows.Forms.RadioButton();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupScheduleFilter = new System.Windows.Forms.GroupBox();
            this.buttonSelectSchedule = new System.Windows.Forms.Button();
            this.radioSpecificSchedule = new System.Windows.Forms.RadioButton();
            this.radioScheduleSearchAll = new System.Windows.Forms.RadioButton();
            this.groupRetrospect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericRetrospect)).BeginInit();
            this.groupLookahead.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericLookahead)).BeginInit();
            this.groupTolerance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericTolerance)).BeginInit();
            this.groupClientFilter.SuspendLayout();
            this.groupScheduleFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupRetrospect
            // 
            resources.ApplyResources(this.groupRetrospect, "groupRetrospect");
            this.groupRetrospect.Controls.Add(this.numericRetrospect);
            this.groupRetrospect.Controls.Add(this.textRetrospect);
            this.groupRetrospect.Controls.Add(this.numericDaysRetrospect);
            this.groupRetrospect.Name = "groupRetrospect";
            this.groupRetrospect.TabStop = false;
            // 
            // numericRetrospect
            // 
            resources.ApplyResources(this.numericRetrospect, "numericRetrospect");
            this.numericRetrospect.Name = "numericRetrospect";
            // 
            // textRetrospect
            // 
            resources.ApplyResources(this.textRetrospect, "textRetrospect");
            this.textRetrospect.Name = "textRetrospect";
            // 
            // numericDaysRetrospect
            // 
            resources.ApplyResources(this.numericDaysRetrospect, "numericDaysRetrospect");
            this.numericDaysRetrospect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.numericDaysRetrospect.FormattingEnabled = true;
            this.numericDaysRetrospect.Items.AddRange(new object[] {
            resources.GetString("numericDaysRetrospect.Items"),
            resources.GetString("numericDaysRetrospect.Items1"),
            resources.GetString("numericDaysRetrospect.Items2"),
            resources.GetString("numericDaysRetrospect.Items3"),
            resources.GetString("numericDaysRetrospect.Items4"),
            resources.GetString("numericDaysRetrospect.Items5"),
            resources.GetString("numericDaysRetrospect.Items6"),
            resources.GetString("numericDaysRetrospect.Items7")});
            this.numericDaysRetrospect.Name = "numericDaysRetrospect";
            this.numericDaysRetrospect.SelectedIndexChanged += new System.EventHandler(this.numericDaysRetrospect_SelectedIndexChanged);
            // 
            // groupLookahead
            // 
            resources.ApplyResources(this.groupLookahead, "groupLookahead");
            this.groupLookahead.Controls.Add(this.numericLookahead);
            this.groupLookahead.Controls.Add(this.textLookahead);
            this.groupLookahead.Controls.Add(this.numericDaysLookahead);
            this.groupLookahead.Name = "groupLookahead";
            this.groupLookahead.TabStop = false;
            // 
            // numericLookahead
            // 
            resources.ApplyResources(this.numericLookahead, "numericLookahead");
            this.numericLookahead.Name = "numericLookahead";
            // 
            // textLookahead
            // 
            resources.ApplyResources(this.textLookahead, "textLookahead");
            this.textLookahead.Name = "textLookahead";
            // 
            // numericDaysLookahead
            // 
            resources.ApplyResources(this.numericDaysLookahead, "numericDaysLookahead");
            this.numericDaysLookahead.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.numericDaysLookahead.FormattingEnabled = true;
            this.numericDaysLookahead.Items.AddRange(new object[] {
            resources.GetString("numericDaysLookahead.Items"),
            resources.GetString("numericDaysLookahead.Items1"),
            resources.GetString("numericDaysLookahead.Items2"),
            resources.GetString("numericDaysLookahead.Items3"),
            resources.GetString("numericDaysLookahead.Items4"),
            resources.GetString("numericDaysLookahead.Items5"),
            resources.GetString("numericDaysLookahead.Items6"),
            resources.GetString("numericDaysLookahead.Items7")});
            this.numericDaysLookahead.Name = "numericDaysLookahead";
            this.numericDaysLookahead.SelectedIndexChanged += new System.EventHandler(this.numericDaysLookahead_SelectedIndexChanged);
            // 
            // groupTolerance
            // 
            resources.ApplyResources(this.groupTolerance, "groupTolerance");
            this.groupTolerance.Controls.Add(this.numericTolerance);
            this.groupTolerance.Controls.Add(this.textTolerance);
            this.groupTolerance.Controls.Add(this.numericDaysTolerance);
            this.groupTolerance.Name = "groupTolerance";
            this.groupTolerance.TabStop = false;
            // 
            // numericTolerance
            // 
            resources.ApplyResources(this.numericTolerance, "numericTolerance");
            this.numericTolerance.Name = "numericTolerance";
            // 
            // textTolerance
            // 
            resources.ApplyResources(this.textTolerance, "textTolerance");
            this.textTolerance.Name = "textTolerance";
            // 
            // numericDaysTolerance
            // 
            resources.ApplyResources(this.numericDaysTolerance, "numericDaysTolerance");
            this.numericDaysTolerance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.numericDaysTolerance.FormattingEnabled = true;
            this.numericDaysTolerance.Items.AddRange(new object[] {
            resources.GetString("numericDaysTolerance.Items"),
            resources.GetString("numericDaysTolerance.Items1"),
            resources.GetString("numericDaysTolerance.Items2"),
            resources.GetString("numericDaysTolerance.Items3"),
            resources.GetString("numericDaysTolerance.Items4"),
            resources.GetString("numericDaysTolerance.Items5"),
            resources.GetString("numericDaysTolerance.Items6"),
            resources.GetString("numericDaysTolerance.Items7")});
            this.numericDaysTolerance.Name = "numericDaysTolerance";
            this.numericDaysTolerance.SelectedIndexChanged += new System.EventHandler(this.numericDaysTolerance_SelectedIndexChanged);
            // 
            // groupClientFilter
            // 
            resources.ApplyResources(this.groupClientFilter, "groupClientFilter");
            this.groupClientFilter.Controls.Add(this.buttonSelectClient);
            this.groupClientFilter.Controls.Add(this.radioSpecificClient);
            this.groupClientFilter.Controls.Add(this.radioClientSearchAll);
            this.groupClientFilter.Name = "groupClientFilter";
            this.groupClientFilter.TabStop = false;
            // 
            // buttonSelectClient
            // 
            resources.ApplyResources(this.buttonSelectClient, "buttonSelectClient");
            this.buttonSelectClient.Name = "buttonSelectClient";
            this.buttonSelectClient.UseVisualStyleBackColor = true;
            this.buttonSelectClient.Click += new System.EventHandler(this.buttonSelectClient_Click);
            // 
            // radioSpecificClient
            // 
            resources.ApplyResources(this.radioSpecificClient, "radioSpecificClient");
            this.radioSpecificClient.Name = "radioSpecificClient";
            this.radioSpecificClient.UseVisualStyleBackColor = true;
            this.radioSpecificClient.CheckedChanged += new System.EventHandler(this.radioSpecificClient_CheckedChanged);
            // 
            // radioClientSearchAll
            // 
            resources.ApplyResources(this.radioClientSearchAll, "radioClientSearchAll");
            this.radioClientSearchAll.Checked = true;
            this.radioClientSearchAll.Name = "radioClientSearchAll";
            this.radioClientSearchAll.TabStop = true;
            this.radioClientSearchAll.UseVisualStyleBackColor = true;
            // 
            // buttonOk
            // 
            resources.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // groupScheduleFilter
            // 
            resources.ApplyResources(this.groupScheduleFilter, "groupScheduleFilter");
            this.groupScheduleFilter.Controls.Add(this.buttonSelectSchedule);
            this.groupScheduleFilter.Controls.Add(this.radioSpecificSchedule);
            this.groupScheduleFilter.Controls.Add(this.radioScheduleSearchAll);
            this.groupScheduleFilter.Name = "groupScheduleFilter";
            this.groupScheduleFilter.TabStop = false;
            // 
            // buttonSelectSchedule
            // 
            resources.ApplyResources(this.buttonSelectSchedule, "buttonSelectSchedule");
            this.buttonSelectSchedule.Name = "buttonSelectSchedule";
            this.buttonSelectSchedule.UseVisualStyleBackColor = true;
            this.buttonSelectSchedule.Click += new System.EventHandler(this.buttonSelectSchedule_Click);
            // 
            // radioSpecificSchedule
            // 
            resources.ApplyResources(this.radioSpecificSchedule, "radioSpecificSchedule");
            this.radioSpecificSchedule.Name = "radioSpecificSchedule";
            this.radioSpecificSchedule.UseVisualStyleBackColor = true;
            this.radioSpecificSchedule.CheckedChanged += new System.EventHandler(this.radioSpecificSchedule_CheckedChanged);
            // 
            // radioScheduleSearchAll
            // 
            resources.ApplyResources(this.radioScheduleSearchAll, "radioScheduleSearchAll");
            this.radioScheduleSearchAll.Checked = true;
            this.radioScheduleSearchAll.Name = "radioScheduleSearchAll";
            this.radioScheduleSearchAll.TabStop = true;
            this.radioScheduleSearchAll.UseVisualStyleBackColor = true;
            this.radioScheduleSearchAll.CheckedChanged += new System.EventHandler(this.radioScheduleSearchAll_CheckedChanged);
            // 
            // PendingScheduleTaskSearchDialog
            // 
            this.AcceptButton = this.buttonOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.groupScheduleFilter);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.groupClientFilter);
            this.Controls.Add(this.groupTolerance);
            this.Controls.Add(this.groupLookahead);
            this.Controls.Add(this.groupRetrospect);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "PendingScheduleTaskSearchDialog";
            this.groupRetrospect.ResumeLayout(false);
            this.groupRetrospect.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericRetrospect)).EndInit();
            this.groupLookahead.ResumeLayout(false);
            this.groupLookahead.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericLookahead)).EndInit();
            this.groupTolerance.ResumeLayout(false);
            this.groupTolerance.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericTolerance)).EndInit();
            this.groupClientFilter.ResumeLayout(false);
            this.groupClientFilter.PerformLayout();
            this.groupScheduleFilter.ResumeLayout(false);
            this.groupScheduleFilter.PerformLayout();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// The three day groups share one layout: a preset combo box, a custom box and its label.
        /// </summary>
        private System.Windows.Forms.GroupBox groupRetrospect;
        private System.Windows.Forms.NumericUpDown numericRetrospect;
        private System.Windows.Forms.Label textRetrospect;
        /// <summary>
        /// DropDownList style allows only the eight resource items, so SelectedIndex is always -1
        /// or 0 to 7.
        /// </summary>
        private System.Windows.Forms.ComboBox numericDaysRetrospect;
        private System.Windows.Forms.GroupBox groupLookahead;
        private System.Windows.Forms.NumericUpDown numericLookahead;
        private System.Windows.Forms.Label textLookahead;
        private System.Windows.Forms.ComboBox numericDaysLookahead;
        private System.Windows.Forms.GroupBox groupTolerance;
        private System.Windows.Forms.NumericUpDown numericTolerance;
        private System.Windows.Forms.Label textTolerance;
        private System.Windows.Forms.ComboBox numericDaysTolerance;
        /// <summary>
        /// Holds the client "all"/"specific" radios and the pick button, with "all" checked
        /// initially.
        /// </summary>
        private System.Windows.Forms.GroupBox groupClientFilter;
        private System.Windows.Forms.Button buttonSelectClient;
        private System.Windows.Forms.RadioButton radioSpecificClient;
        private System.Windows.Forms.RadioButton radioClientSearchAll;
        /// <summary>
        /// AcceptButton, so Enter closes the form with OK.
        /// </summary>
        private System.Windows.Forms.Button buttonOk;
        /// <summary>
        /// CancelButton, so Escape closes the form with Cancel.
        /// </summary>
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.GroupBox groupScheduleFilter;
        /// <summary>
        /// Enabled only while radioSpecificSchedule is checked.
        /// </summary>
        private System.Windows.Forms.Button buttonSelectSchedule;
        private System.Windows.Forms.RadioButton radioSpecificSchedule;
        private System.Windows.Forms.RadioButton radioScheduleSearchAll;
        #endregion
    }
}
