/*
 * Modal dialog that turns checkbox choices into the current year's unavailable times for one
 * doctor: Saturdays (whole working day or afternoon only), the Sundays after them, and a fixed set
 * of calendar dates. The working start time and hour count are read from the schedule control's
 * options when the dialog is constructed. The OK button's Click handler fills the list before the
 * dialog closes with DialogResult.OK, so callers read UnavailableTimes afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Brividor.AppointmentClassLibrary;

namespace Brividor.WeeklyScheduleControl
{
    public class HolidaysUnavailableTimesDialog : Form
    {
        private ScheduleControl scheduleControl;
        private int doctorIndex;
        private TimeSpan workStartTimeOnWeekDay;
        private TimeSpan workHourOnWeekDay;
        private TimeSpan saturdayAfternoonDuration;

        private IContainer components;
        private Button buttonCreateUnavailableTimes;
        private Button buttonCancel;
        private GroupBox groupBoxOptions;
        private CheckBox checkBoxLegalHolidays;
        private CheckBox checkBoxSameDayFixedHoliday;
        private CheckBox checkBoxPascal;
        private CheckBox checkBoxAddSundayWhenSaturday;
        private List<MarkedTimeSpan> unavailableTimes = new List<MarkedTimeSpan>();
        /// <summary>
        /// Fixed 13:00 start of the Saturday afternoon block.
        /// </summary>
        private TimeSpan breakTime = new TimeSpan(13, 0, 0);

        public HolidaysUnavailableTimesDialog(ScheduleControl scheduleControl, int doctorIndex)
        {
            this.InitializeComponent();

            this.scheduleControl = scheduleControl;

            this.workStartTimeOnWeekDay = scheduleControl.Options.WorkStartTime;
            int workHoursOnWeekDay = scheduleControl.Options.WorkHoursCount;
            this.workHourOnWeekDay = new TimeSpan(workHoursOnWeekDay, 0, 0);

            TimeSpan workEndTimeOnWeekDay = this.workStartTimeOnWeekDay.Add(this.workHourOnWeekDay);
            // For example, a start of 8:00 with 10 working hours ends at 18:00, so the Saturday
            // afternoon lasts 5 hours from 13:00.
            this.saturdayAfternoonDuration = workEndTimeOnWeekDay - this.breakTime;

            this.doctorIndex = doctorIndex;

            // Because these buttons carry a DialogResult, clicking them closes the modal form, and
            // this happens after the Click handler has run.
            this.buttonCreateUnavailableTimes.DialogResult = DialogResult.OK;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.buttonCreateUnavailableTimes;
            this.CancelButton = this.buttonCancel;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = this.MinimizeBox = false;
        }

        /// <summary>
        /// Returns the same list instance, which is cleared and refilled on each OK click.
        /// </summary>
        public List<MarkedTimeSpan> UnavailableTimes
        {
            get
            {
                return this.unavailableTimes;
            }
        }

        private void buttonCreateUnavailableTimes_Click(object sender, EventArgs e)
        {
            // Clearing first keeps repeated clicks from piling up entries.
            this.unavailableTimes.Clear();

            int currentYear = DateTime.Now.Year;

            if (this.checkBoxLegalHolidays.Checked || this.checkBoxAddSundayWhenSaturday.Checked)
            {
                // 1 January is added on its own when it is a Sunday, because the loop only adds
                // Sundays that follow a Saturday; the date then advances to the year's first
                // Saturday.
                DateTime sunday = new DateTime(DateTime.Now.Year, 1, 1);
                if (sunday.DayOfWeek == DayOfWeek.Sunday)
                    this.AddUnavailableTime(sunday, "Férmé");
                while (sunday.DayOfWeek != DayOfWeek.Saturday)
                    sunday = sunday.AddDays(1);

                // Steps one week at a time through every Saturday of the year; when the last
                // Saturday is 31 December, the following Sunday falls in the next year and is
                // still added.
                for (; sunday.Year == currentYear; sunday = sunday.AddDays(7))
                {
                    if (this.checkBoxLegalHolidays.Checked)
                    {
                        // The same-day option marks only the afternoon from breakTime as "Jour
                        // férié"; otherwise the whole working day is marked "Férmé".
                        if (this.checkBoxSameDayFixedHoliday.Checked)
                            this.AddUnavailableTime(sunday, "Jour férié", true);
                        else
                            this.AddUnavailableTime(sunday, "Férmé");
                    }
                    if (this.checkBoxAddSundayWhenSaturday.Checked) this.AddUnavailableTime(sunday.AddDays(1), "Férmé");
                }
            }

            if (this.checkBoxPascal.Checked)
            {
                // Each pair is day then month in the current year, added as a full working day; a
                // date already taken by an identical Saturday or Sunday entry is skipped by the
                // duplicate check.
                this.AddUnavailableTime(1, 1, currentYear, "Férmé");
                this.AddUnavailableTime(6, 1, currentYear, "Jour férié");

                this.AddUnavailableTime(25, 4, currentYear, "Férmé");
                this.AddUnavailableTime(1, 5, currentYear, "Jour férié");
                this.AddUnavailableTime(2, 6, currentYear, "Férmé");

                this.AddUnavailableTime(15, 8, currentYear, "Jour férié");
                this.AddUnavailableTime(1, 11, currentYear, "Férmé");
                this.AddUnavailableTime(8, 12, currentYear, "Férmé");
                this.AddUnavailableTime(25, 12, currentYear, "Jour férié");
                this.AddUnavailableTime(26, 12, currentYear, "Férmé");
            }
        }

        private void AddUnavailableTime(DateTime date, string reason)
        {
            this.AddUnavailableTime(date, reason, false);
        }

        private void AddUnavailableTime(DateTime date, string reason, bool onSaturday)
        {
            this.AddUnavailableTime(date.Day, date.Month, date.Year, reason, onSaturday);
        }

        private void AddUnavailableTime(int day, int month, int year, string reason)
        {
            this.AddUnavailableTime(day, month, year, reason, false);
        }

        /// <summary>
        /// Builds an entry with ID 0 and seconds set to zero: either the working day from
        /// workStartTimeOnWeekDay, or the afternoon from breakTime lasting
        /// saturdayAfternoonDuration. An impossible day and month makes the DateTime constructor
        /// throw ArgumentOutOfRangeException.
        /// </summary>
        private void AddUnavailableTime(int day, int month, int year, string reason, bool onSaturday) // month is 1-based
        {
            UnavailableTime ut;
            if (!onSaturday)
                ut = new UnavailableTime(0, new DateTime(year, month, day, this.workStartTimeOnWeekDay.Hours, this.workStartTimeOnWeekDay.Minutes, 0), this.workHourOnWeekDay, reason, this.doctorIndex);
            else
                ut = new UnavailableTime(0, new DateTime(year, month, day, this.breakTime.Hours, this.breakTime.Minutes, 0), this.saturdayAfternoonDuration, reason, this.doctorIndex);
            ut.LocationID = Byte.MaxValue;

            // Duplicates are matched on start and duration only, so the first entry added keeps
            // its reason.
            foreach (var other in this.unavailableTimes)
            {
                if (other.DateTime == ut.DateTime && other.Duration == ut.Duration)
                    return;
            }

            this.unavailableTimes.Add(ut);
        }

        /// <summary>
        /// The same-day option only affects Saturdays added through the legal holidays box, so it
        /// is enabled only while that box is checked.
        /// </summary>
        private void checkBoxLegalHolidays_CheckedChanged(object sender, EventArgs e)
        {
            this.checkBoxSameDayFixedHoliday.Enabled = this.checkBoxLegalHolidays.Checked;
        }

        #region Component design

        /// <summary>
        /// Disposes the designer's component container along with the form.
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HolidaysUnavailableTimesDialog));
            this.buttonCreateUnavailableTimes = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBoxOptions = new System.Windows.Forms.GroupBox();
            this.checkBoxSameDayFixedHoliday = new System.Windows.Forms.CheckBox();
            this.checkBoxPascal = new System.Windows.Forms.CheckBox();
            this.checkBoxAddSundayWhenSaturday = new System.Windows.Forms.CheckBox();
            this.checkBoxLegalHolidays = new System.Windows.Forms.CheckBox();
            this.groupBoxOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCreateUnavailableTimes
            // 
            resources.ApplyResources(this.buttonCreateUnavailableTimes, "buttonCreateUnavailableTimes");
            this.buttonCreateUnavailableTimes.Name = "buttonCreateUnavailableTimes";
            this.buttonCreateUnavailableTimes.UseVisualStyleBackColor = true;
            this.buttonCreateUnavailableTimes.Click += new System.EventHandler(this.buttonCreateUnavailableTimes_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // groupBoxOptions
            // 
            resources.ApplyResources(this.groupBoxOptions, "groupBoxOptions");
            this.groupBoxOptions.Controls.Add(this.checkBoxSameDayFixedHoliday);
            this.groupBoxOptions.Controls.Add(this.checkBoxPascal);
            this.groupBoxOptions.Controls.Add(this.checkBoxAddSundayWhenSaturday);
            this.groupBoxOptions.Controls.Add(this.checkBoxLegalHolidays);
            this.groupBoxOptions.Name = "groupBoxOptions";
            this.groupBoxOptions.TabStop = false;
            // 
            // checkBoxSameDayFixedHoliday
            // 
            resources.ApplyResources(this.checkBoxSameDayFixedHoliday, "checkBoxSameDayFixedHoliday");
            this.checkBoxSameDayFixedHoliday.Name = "checkBoxSameDayFixedHoliday";
            this.checkBoxSameDayFixedHoliday.UseVisualStyleBackColor = true;
            // 
            // checkBoxPascal
            // 
            resources.ApplyResources(this.checkBoxPascal, "checkBoxPascal");
            this.checkBoxPascal.Checked = true;
            this.checkBoxPascal.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxPascal.Name = "checkBoxPascal";
            this.checkBoxPascal.UseVisualStyleBackColor = true;
            // 
            // checkBoxAddSundayWhenSaturday
            // 
            resources.ApplyResources(this.checkBoxAddSundayWhenSaturday, "checkBoxAddSundayWhenSaturday");
            this.checkBoxAddSundayWhenSaturday.Checked = true;
            this.checkBoxAddSundayWhenSaturday.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAddSundayWhenSaturday.Name = "checkBoxAddSundayWhenSaturday";
            this.checkBoxAddSundayWhenSaturday.UseVisualStyleBackColor = true;
            // 
            // checkBoxLegalHolidays
            // 
            resources.ApplyResources(this.checkBoxLegalHolidays, "checkBoxLegalHolidays");
            this.checkBoxLegalHolidays.Name = "checkBoxLegalHolidays";
            this.checkBoxLegalHolidays.UseVisualStyleBackColor = true;
            this.checkBoxLegalHolidays.CheckedChanged += new System.EventHandler(this.checkBoxLegalHolidays_CheckedChanged);
            // 
            // HolidaysUnavailableTimesDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxOptions);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonCreateUnavailableTimes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HolidaysUnavailableTimesDialog";
            this.groupBoxOptions.ResumeLayout(false);
            this.groupBoxOptions.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
