/*
 * Callers set Description and SelectedDay, show the form modally, then read SelectedDay once it
 * returns. InitializeComponent takes the layout and names from the form's resources.
 */
using System;
using System.Windows.Forms;
using Brividor.StickyNotesPanel.Properties;

namespace Brividor.StickyNotesPanel
{
    /// <summary>
    /// Modal dialog for picking one calendar day under a caller-supplied description. Both a day
    /// click and OK close it with DialogResult.OK.
    /// </summary>
    public class CalendarPicker : Form
    {
        private System.ComponentModel.IContainer components;
        private MonthCalendar monthCalendar;
        private GroupBox groupBox;
        private Label labelDescription;
        private Button buttonOk;

        // constructors
        public CalendarPicker()
        {
            InitializeComponent();
        }

        // properties
        public DateTime SelectedDay
        {
            // Only the date part is returned, so any time of day on SelectionStart is dropped.
            get { return monthCalendar.SelectionStart.Date; }
            // Start and end are set together so the selection is exactly one day, matching
            // MaxSelectionCount = 1.
            set { monthCalendar.SelectionStart = monthCalendar.SelectionEnd = value; }
        }

        /// <summary>
        /// Write-only: the text goes straight into the label inside the group box and is never read
        /// back.
        /// </summary>
        public string Description
        {
            set { this.labelDescription.Text = value; }
        }

        // events
        private void monthCalendar_DateSelected(object sender, DateRangeEventArgs e)
        {
            // Choosing a day closes a modal dialog at once, so OK is not needed.
            this.DialogResult = DialogResult.OK;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // On a modal form, setting DialogResult hides it and makes ShowDialog return OK.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Only the designer container is released here, and base.Dispose disposes the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
        /// Layout stays suspended on the group box and form while children are added and resources
        /// applied, so it runs once at ResumeLayout.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalendarPicker));
            this.monthCalendar = new MonthCalendar();
            this.groupBox = new GroupBox();
            this.labelDescription = new Label();
            this.buttonOk = new Button();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            resources.ApplyResources(this.monthCalendar, ResourceKeys.Get(1));
            this.monthCalendar.MaxSelectionCount = 1;
            this.monthCalendar.Name = ResourceKeys.Get(1);
            this.monthCalendar.DateSelected += new DateRangeEventHandler(this.monthCalendar_DateSelected);
            this.groupBox.Controls.Add(this.labelDescription);
            this.groupBox.Controls.Add(this.monthCalendar);
            resources.ApplyResources(this.groupBox, ResourceKeys.Get(30));
            this.groupBox.Name = ResourceKeys.Get(30);
            this.groupBox.TabStop = false;
            resources.ApplyResources(this.labelDescription, ResourceKeys.Get(49));
            this.labelDescription.Name = ResourceKeys.Get(49);
            resources.ApplyResources(this.buttonOk, ResourceKeys.Get(62));
            this.buttonOk.Name = ResourceKeys.Get(62);
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
            resources.ApplyResources(this, ResourceKeys.Get(77));
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.groupBox);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = ResourceKeys.Get(88);
            this.groupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
