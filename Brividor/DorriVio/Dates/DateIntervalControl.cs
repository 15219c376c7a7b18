/*
 * Lets the user pick a date range with two DateTimePickers, either by editing start and end
 * directly or by choosing a preset from a drop-down button's menu. A menu click parses the item's
 * Tag into an index, shifts it into a DateRangePreset and passes it to setRange. setRange works
 * out the bounds from the current local date and writes them to both pickers. Each change of a
 * picker's value runs controlValueChanged, which marks the preset Custom, so the constructor and
 * setRange record the preset only after writing the pickers. Start and End return only the date
 * part, dropping the end-of-day time the presets set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Brividor.AppointmentClassLibrary;

namespace Brividor.DorriVio.Dates
{
    /// <summary>
    ///  Panel that combines several date/time related controls and functions to select a
    /// date range or point. It uses the DateTimePicker to select dates.
    /// 
    /// The default value of the DateRangePreset
    /// is Any. Either the DateRangePreset can be set or the Start and End dates.
    /// Start - the first date of the selected range.
    /// End - the last date of the selected range.
    /// </summary>
    public class DateIntervalControl : UserControl
    {
        /// <summary>
        /// Holds components that need disposing with the control; it is created in
        /// initializeComponent, handed to the DropdownButton and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Offset from midnight to the last whole second of a day; adding it to a date at midnight
        /// gives that day's end, e.g. a day's 00:00:00 becomes 23:59:59.
        /// </summary>
        private TimeSpan ts = new TimeSpan(23, 59, 59);
        /// <summary>
        /// The preset last applied; it goes back to Custom whenever either picker's value changes.
        /// </summary>
        private DateRangePreset _dateRangePreset = DateRangePreset.Any;
        

        /// <summary>
        /// Builds the child controls, then sets both pickers to today at midnight.
        /// </summary>
        public DateIntervalControl()
        {
            initializeComponent();
            // Both pickers already hold a fixed value from initializeComponent, with their
            // ValueChanged handlers attached, so this assignment can run controlValueChanged and
            // set the preset to Custom.
            dtpStart.Value = dtpEnd.Value = DateTime.Now.Date;
            // Resets the preset after the picker writes above, undoing any Custom set by their
            // ValueChanged events.
            _dateRangePreset = DateRangePreset.Any;
        }

        /// <summary>
        /// Gets or sets the current DateRangePreset.
        /// </summary>
        /// <value>DateRangePreset</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateRangePreset DateRangePreset { get { return _dateRangePreset; } set { setRange(value); } }
        /// <summary>
        /// Gets or sets the start date.
        /// </summary>
        /// <value>DateTime</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateTime Start { get { return dtpStart.Value.Date; } set { dtpStart.Value = value; } }
        /// <summary>
        /// Gets or sets the end date.
        /// </summary>
        /// <value>DateTime</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateTime End { get { return dtpEnd.Value.Date; } set { dtpEnd.Value = value; } }



        /// <summary>
        /// Handles a click on a preset menu item by turning its Tag into a preset and applying it
        /// through setRange.
        /// </summary>
        private void DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            int index;
            // Each item's Tag is a numeric string set in initializeComponent, from "0" for
            // tsiToday to "11" for tsiNextYear. A Tag that is null or not a number returns here
            // with no change. A Tag that is not a string would make the cast throw.
            if (!int.TryParse((string)e.ClickedItem.Tag, out index))
            {
                return;
            }
            // For example, tsiThisWeek has Tag "3", so index 3 becomes enum value 5. The enum's
            // members from value 2 upward must follow the same order as the menu Tags.
            DateRangePreset preset = (DateRangePreset)(index + 2); // skip custom & any
            setRange(preset);

        }

        /// <summary>
        /// Computes a from/to pair for the given preset, relative to the current local date, and
        /// writes it to the pickers. Day presets span midnight to 23:59:59; week presets run Monday
        /// to Sunday; month and year presets end one second before the next period starts.
        /// </summary>
        private void setRange(DateRangePreset id)
        {
            DateTime from, to;
			switch(id)
			{
				case DateRangePreset.Today:
                    from = DateTime.Now.Date;
                    // From midnight, to becomes 23:59:59 of the same day.
                    to = from.Add(ts);
					break;
				case DateRangePreset.Yesterday:
                    from = DateTime.Now.Date.Subtract(new TimeSpan(1,0,0,0));
                    to = from.Add(ts);
					break;
				case DateRangePreset.Tomorrow:
                    from = DateTime.Now.Date.AddDays(1);
                    to = from.Add(ts);
					break;

				case DateRangePreset.ThisWeek:
                    from = DateTime.Now.Date;
                    // Steps back one day at a time until Monday, so the week runs Monday to
                    // Sunday. From a Wednesday it steps back 2 days. From a Sunday it steps back 6
                    // days, to that week's Monday.
                    while (from.DayOfWeek != DayOfWeek.Monday)
                        from = from.Subtract(new TimeSpan(1, 0, 0, 0));
                    // Sunday of the same week; the next line moves it to 23:59:59.
                    to = from.AddDays(6);
                    to = to.Add(ts);
					break;
				case DateRangePreset.LastWeek:
                    from = DateTime.Now.Date;
                    while (from.DayOfWeek != DayOfWeek.Monday)
                        from = from.Subtract(new TimeSpan(1, 0, 0, 0));
                    // This week's Monday minus 7 days gives the previous week's Monday.
                    from = from.Subtract(new TimeSpan(7, 0, 0, 0));
                    to = from.AddDays(6);
                    to = to.Add(ts);
					break;
				case DateRangePreset.NextWeek:
                    from = DateTime.Now.Date;
                    while (from.DayOfWeek != DayOfWeek.Monday)
                        from = from.Subtract(new TimeSpan(1, 0, 0, 0));
                    // This week's Monday plus 7 days gives the following week's Monday.
                    from = from.AddDays(7);
                    to = from.AddDays(6);
                    to = to.Add(ts);
					break;

				case DateRangePreset.ThisMonth:
                    from = DateTime.Now.Date;
                    // Subtracting Day-1 days gives the first of the month, e.g. the 15th minus 14
                    // days is the 1st.
                    from = from.Subtract(new TimeSpan(from.Day - 1, 0, 0, 0));
                    to = from.AddMonths(1);
                    // The first of the next month minus one second is the last day of this month
                    // at 23:59:59, whatever that month's length.
                    to = to.Subtract(new TimeSpan(0, 0, 1));
					break;
				case DateRangePreset.LastMonth:
                    from = DateTime.Now.Date;
                    // Subtracting Day days lands on the last day of the previous month. For
                    // example, 15 March minus 15 days gives the last day of February.
                    from = from.Subtract(new TimeSpan(from.Day, 0, 0, 0));
                    // That day's Day-1 is then subtracted, giving the first of the previous month.
                    // On the last day of February this takes away 27 or 28 days, giving 1
                    // February.
                    from = from.Subtract(new TimeSpan(from.Day - 1, 0, 0, 0));
                    to = from.AddMonths(1);
                    to = to.Subtract(new TimeSpan(0, 0, 1));
					break;
				case DateRangePreset.NextMonth:
                    from = DateTime.Now.Date;
                    from = from.Subtract(new TimeSpan(from.Day - 1, 0, 0, 0));
                    // The month is advanced only after moving to the 1st. AddMonths clamps to the
                    // last valid day, so starting from a late day would not give the first of the
                    // next month.
                    from = from.AddMonths(1);
                    to = from.AddMonths(1);
                    to = to.Subtract(new TimeSpan(0, 0, 1));
					break;

				case DateRangePreset.ThisYear:
                    from = DateTime.Now.Date;
                    // January 1 of the current year at midnight.
                    from = new DateTime(from.Year, 1, 1);
                    to = from.AddYears(1);
                    // January 1 of the following year minus one second gives December 31 at
                    // 23:59:59.
                    to = to.Subtract(new TimeSpan(0, 0, 1));
					break;
				case DateRangePreset.LastYear:
                    from = DateTime.Now.Date;
                    from = new DateTime(from.Year-1, 1, 1);
                    to = from.AddYears(1);
                    to = to.Subtract(new TimeSpan(0, 0, 1));
					break;
				case DateRangePreset.NextYear:
                    from = DateTime.Now.Date;
                    from = new DateTime(from.Year+1, 1, 1);
                    to = from.AddYears(1);
                    to = to.Subtract(new TimeSpan(0, 0, 1));
					break;
				
				// Any value without a case here sets both pickers to the current date and time,
				// including the time of day.
				default:
					from=to=DateTime.Now;
					break;
			}
            // Each write can run controlValueChanged and set the preset to Custom.
            this.dtpStart.Value = from;
            this.dtpEnd.Value = to;
            // Must come after both picker writes, or their ValueChanged events would leave the
            // field as Custom instead of id.
            _dateRangePreset = id;
            
        }

        /// <summary>
        /// Wired to ValueChanged on both pickers. Any value change, whether typed by the user or
        /// made through Start, End or setRange, marks the range as Custom.
        /// </summary>
        private void controlValueChanged(object sender, EventArgs e)
        {
            _dateRangePreset = DateRangePreset.Custom;
        }

        /// <summary>
        /// Disposes the component container, which holds the drop-down button, before the base
        /// control disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer Code
        /// <summary>
        /// Creates and configures the child controls. Most text, size and position settings come
        /// from the control's localized resources through ApplyResources.
        /// </summary>
        private void initializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DateIntervalControl));
            this.lblStart = new System.Windows.Forms.Label();
            this.lblEnd = new System.Windows.Forms.Label();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.btnPreferences = new Brividor.DorriVio.DropdownButton(this.components);
            this.tsiToday = new System.Windows.Forms.ToolStripButton();
            this.tsiYesterday = new System.Windows.Forms.ToolStripButton();
            this.tsiTomorrow = new System.Windows.Forms.ToolStripButton();
            this.tsiThisWeek = new System.Windows.Forms.ToolStripButton();
            this.tsiLastWeek = new System.Windows.Forms.ToolStripButton();
            this.tsiNextWeek = new System.Windows.Forms.ToolStripButton();
            this.tsiThisMonth = new System.Windows.Forms.ToolStripButton();
            this.tsiLastMonth = new System.Windows.Forms.ToolStripButton();
            this.tsiNextMonth = new System.Windows.Forms.ToolStripButton();
            this.tsiThisYear = new System.Windows.Forms.ToolStripButton();
            this.tsiLastYear = new System.Windows.Forms.ToolStripButton();
            this.tsiNextYear = new System.Windows.Forms.ToolStripButton();
            // Layout stays suspended while the child controls are configured and added; it is
            // resumed at the end of this method.
            this.SuspendLayout();
            // 
            // lblStart
            // 
            resources.ApplyResources(this.lblStart, "lblStart");
            this.lblStart.Name = "lblStart";
            // 
            // lblEnd
            // 
            resources.ApplyResources(this.lblEnd, "lblEnd");
            this.lblEnd.Name = "lblEnd";
            // 
            // dtpEnd
            // 
            resources.ApplyResources(this.dtpEnd, "dtpEnd");
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEnd.Name = "dtpEnd";
            // A fixed value set before the ValueChanged handler is attached, so it does not change
            // the preset; the constructor replaces it with today.
            this.dtpEnd.Value = new System.DateTime(2013, 9, 25, 0, 0, 0, 0);
            // Attached after the initial value, so only later changes mark the preset Custom.
            this.dtpEnd.ValueChanged += new System.EventHandler(this.controlValueChanged);
            // 
            // dtpStart
            // 
            resources.ApplyResources(this.dtpStart, "dtpStart");
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStart.Name = "dtpStart";
            // Same as dtpEnd: a fixed value set before the handler is attached, later replaced in
            // the constructor.
            this.dtpStart.Value = new System.DateTime(2013, 9, 25, 0, 0, 0, 0);
            this.dtpStart.ValueChanged += new System.EventHandler(this.controlValueChanged);
            // 
            // btnPreferences
            // 
            this.btnPreferences.UseVisualStyleBackColor = true;
            // The items' order here matches their Tag values 0 to 11, which DropDownItemClicked
            // turns into presets.
            this.btnPreferences.DropDown.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsiToday,
            this.tsiYesterday,
            this.tsiTomorrow,
            this.tsiThisWeek,
            this.tsiLastWeek,
            this.tsiNextWeek,
            this.tsiThisMonth,
            this.tsiLastMonth,
            this.tsiNextMonth,
            this.tsiThisYear,
            this.tsiLastYear,
            this.tsiNextYear});
            this.btnPreferences.DropDown.Name = "";
            this.btnPreferences.DropDown.LayoutStyle = ToolStripLayoutStyle.Flow;
            // The drop-down's size is read from the resources; the cast fails if that resource is
            // missing or is not a Size.
            this.btnPreferences.DropDown.Size = (Size)(resources.GetObject("btnPreferences.DropDown.Size"));
            // The only route from the menu to setRange; clicks on any item in this drop-down
            // arrive here.
            this.btnPreferences.DropDown.ItemClicked += new ToolStripItemClickedEventHandler(DropDownItemClicked);
            resources.ApplyResources(this.btnPreferences, "btnPreferences");
            this.btnPreferences.Image = Properties.Resources.calendar_preferences;
            this.btnPreferences.Name = "btnPreferences";
            // 
            // tsiToday
            // 
            this.tsiToday.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tsiToday.Name = "tsiToday";
            resources.ApplyResources(this.tsiToday, "tsiToday");
            // Index 0, which DropDownItemClicked shifts to enum value 2.
            this.tsiToday.Tag = "0";
            // 
            // tsiYesterday
            // 
            this.tsiYesterday.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tsiYesterday.Name = "tsiYesterday";
            resources.ApplyResources(this.tsiYesterday, "tsiYesterday");
            this.tsiYesterday.Tag = "1";
            // 
            // tsiTomorrow
            // 
            this.tsiTomorrow.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tsiTomorrow.Name = "tsiTomorrow";
            resources.ApplyResources(this.tsiTomorrow, "tsiTomorrow");
            this.tsiTomorrow.Tag = "2";
            // 
            // tsiThisWeek
            // 
            this.tsiThisWeek.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tsiThisWeek.Name = "tsiThisWeek";
            resources.ApplyResources(this.tsiThisWeek, "tsiThisWeek");
            this.tsiThisWeek.Tag = "3";
            // 
            // tsiLastWeek
            // 
            this.tsiLastWeek.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tsiLastWeek.Name = "tsiLastWeek";
            resources.ApplyResources(this.tsiLastWeek, "tsiLastWeek");
            this.tsiLastWeek.Tag = "4";
            // 
            // tsiNextWeek
            // 
            this.tsiNextWeek.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tsiNextWeek.Name = "tsiNextWeek";
            resources.ApplyResources(this.tsiNextWeek, "tsiNextWeek");
            this.tsiNextWeek.Tag = "5";
            // 
            // tsiThisMonth
            // 
            this.tsiThisMonth.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tsiThisMonth.Name = "tsiThisMonth";
            resources.ApplyResources(this.tsiThisMonth, "tsiThisMonth");
            this.tsiThisMonth.Tag = "6";
            // 
            // tsiLastMonth
            // 
            this.tsiLastMonth.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tsiLastMonth.Name = "tsiLastMonth";
            resources.ApplyResources(this.tsiLastMonth, "tsiLastMonth");
            this.tsiLastMonth.Tag = "7";
            // 
            // tsiNextMonth
            // 
            this.tsiNextMonth.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tsiNextMonth.Name = "tsiNextMonth";
            resources.ApplyResources(this.tsiNextMonth, "tsiNextMonth");
            this.tsiNextMonth.Tag = "8";
            // 
            // tsiThisYear
            // 
            this.tsiThisYear.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tsiThisYear.Name = "tsiThisYear";
            resources.ApplyResources(this.tsiThisYear, "tsiThisYear");
            this.tsiThisYear.Tag = "9";
            // 
            // tsiLastYear
            // 
            this.tsiLastYear.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tsiLastYear.Name = "tsiLastYear";
            resources.ApplyResources(this.tsiLastYear, "tsiLastYear");
            this.tsiLastYear.Tag = "10";
            // 
            // tsiNextYear
            // 
            this.tsiNextYear.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tsiNextYear.Name = "tsiNextYear";
            resources.ApplyResources(this.tsiNextYear, "tsiNextYear");
            // The highest index; DropDownItemClicked maps it to enum value 13.
            this.tsiNextYear.Tag = "11";
            // 
            // DateIntervalControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnPreferences);
            this.Controls.Add(this.lblStart);
            this.Controls.Add(this.lblEnd);
            this.Controls.Add(this.dtpEnd);
            this.Controls.Add(this.dtpStart);
            this.Name = "DateIntervalControl";
            // Resumes layout without applying it at once; PerformLayout then lays out the child
            // controls a single time.
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Label lblStart;
        private Label lblEnd;
        private DateTimePicker dtpEnd;
        private DateTimePicker dtpStart;
        private DropdownButton btnPreferences;
        private ToolStripButton tsiToday;
        private ToolStripButton tsiYesterday;
        private ToolStripButton tsiTomorrow;
        private ToolStripButton tsiThisWeek;
        private ToolStripButton tsiLastWeek;
        private ToolStripButton tsiNextWeek;
        private ToolStripButton tsiThisMonth;
        private ToolStripButton tsiLastMonth;
        private ToolStripButton tsiNextMonth;
        private ToolStripButton tsiThisYear;
        private ToolStripButton tsiLastYear;
        private ToolStripButton tsiNextYear;

        #endregion
    }
}
