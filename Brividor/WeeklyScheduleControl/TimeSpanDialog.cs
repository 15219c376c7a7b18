/*
 * Modal Windows Forms dialog that builds new marked time spans, or edits an existing one, for the
 * doctor index it is given. The constructor sets every date picker to the given date, fills the
 * day lists and applies a starting location. A caller editing a span assigns TimeSpanToModify,
 * which limits the dialog to the single-day mode. Four radio buttons each show one group of range
 * controls. On OK, NothingIsWrong checks the shared start and end times, and okButton_Click
 * expands the chosen mode into spans exposed by TimesCreated. The location button steps through or
 * picks a location id, and every created span copies that id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Brividor.GenericDatabaseLibrary;
using Brividor.IconsProvider;
using Brividor.AppointmentClassLibrary;

namespace Brividor.WeeklyScheduleControl
{
    /// <summary>
    /// The caller reads DialogResult afterwards: OK means TimesCreated holds the new spans, Abort
    /// comes from the delete button, and Cancel from the cancel button.
    /// </summary>
    public class TimeSpanDialog : Form
    {
        /// <summary>
        /// Null for a new-span dialog; the TimeSpanToModify getter writes edits back into this same
        /// object, so the caller's instance changes.
        /// </summary>
        private MarkedTimeSpan			timeSpanToAdd;
        /// <summary>
        /// Replaced with a fresh list on each OK click that passes the time checks; empty if a date
        /// range is rejected or no mode radio is checked.
        /// </summary>
        private List<MarkedTimeSpan>	timesCreated;
        /// <summary>
        /// Earliest allowed start time of day; NothingIsWrong and the all-day checkbox both use it.
        /// </summary>
        private TimeSpan				workStartHour;
        private DateTime				now;
        /// <summary>
        /// Whole hours added to workStartHour to get the latest allowed end time of day.
        /// </summary>
        private int						workHoursCount;
        /// <summary>
        /// Supplies Options (locations, location text and icons, default duration, visibility
        /// flags) and OverviewMode.
        /// </summary>
        private ScheduleControl			scheduleControl;
        /// <summary>
        /// Copied into every span okButton_Click creates; when editing, the title uses the span's
        /// own DoctorIndex instead.
        /// </summary>
        private int						doctorIndex;

        private IContainer components;
        private GroupBox groupWeeklyType;
        private RadioButton radioOneWeeklyDay;
        private RadioButton radioNDays;
        private GroupBox groupMonthlyType;
        private RadioButton radioOneMonthlyDay;
        private GroupBox groupMonthlyDay;
        private RadioButton radioIndefinitely;
        private GroupBox groupUntilType;
        private Button okButton;
        private Button cancelButton;
        private Label label1;
        /// <summary>
        /// Supplies only the date for the single-day mode and for TimeSpanToModify; the time of day
        /// comes from endTimeSpanStartDate.
        /// </summary>
        private DateTimePicker startTimeSpanDatePicker;
        private DateTimePicker monthEndDate;
        private Label label2;
        private DateTimePicker monthStartDate;
        private Label label3;
        private Label label4;
        /// <summary>
        /// Holds fourteen entries: okButton_Click maps both blocks of seven onto weekdays and
        /// treats the second block as alternating.
        /// </summary>
        private ComboBox weekDay;
        private Label label7;
        /// <summary>
        /// Filled with days 1 to 31 in the constructor, so SelectedIndex + 1 is the day of the
        /// month.
        /// </summary>
        private ComboBox monthDay;
        private GroupBox groupSpecificTimeSpan;
        private TextBox description;
        private GroupBox groupDescription;
        private DateTimePicker weekEndDate;
        private Label label5;
        private DateTimePicker weekStartDate;
        private Label label6;
        private DateTimePicker dailyEndDate;
        private Label label8;
        private DateTimePicker dailyStartDate;
        private Label label9;
        /// <summary>
        /// Marks the field that failed a check; NothingIsWrong clears every mark before it checks
        /// again.
        /// </summary>
        private ErrorProvider errorProvider;
        private Button deleteButton;
        private CheckBox createAllDay;
        private Label label10;
        private Label label11;
        /// <summary>
        /// End time of day shared by all modes; only its TimeOfDay is read.
        /// </summary>
        private DateTimePicker endTimeSpanDatePicker;
        /// <summary>
        /// Start time of day shared by all modes; only its TimeOfDay is read.
        /// </summary>
        private DateTimePicker endTimeSpanStartDate;
        private GroupBox groupLocation;
        /// <summary>
        /// Its Tag holds the current location id as a boxed byte.
        /// </summary>
        private Button location;
        private Label locationString;

        public TimeSpanDialog ( TimeSpan workStartHour, int workHoursCount, DateTime now, byte locationID, ScheduleControl scheduleControl, TimeSpanType type, int doctorIndex )
        {
            this.now = now;
            this.workHoursCount = workHoursCount;
            this.workStartHour = workStartHour;
            this.scheduleControl = scheduleControl;
            this.doctorIndex = doctorIndex;

            // Must come before any control is touched below, because the controls are created
            // here.
            InitializeComponent ();

            DateTimePicker[] StartDateFields	=	new DateTimePicker[] { monthStartDate, monthEndDate, weekStartDate, weekEndDate, dailyStartDate, startTimeSpanDatePicker };

            // Every date picker starts at the given date, so each range mode begins as a one-day
            // range on that day.
            dailyEndDate.Value	 =	endTimeSpanStartDate.Value = now;
            
            foreach ( DateTimePicker dtp in StartDateFields )
                    dtp.Value	=	now;

            // The end time defaults to the start time plus the configured default appointment
            // duration, in minutes.
            endTimeSpanDatePicker.Value	=	now.AddMinutes ( scheduleControl.Options.DefaultAppointmentDuration );

            // Entry i is day i + 1, which the monthly mode relies on when it adds 1 to the
            // selected index.
            for ( int i=1; i<=31; i++ )
                monthDay.Items.Add ( i.ToString () );
            // Starting on entry 0 means day 1 of the month and DayOfWeek 0, Sunday, for the
            // weekday modulo.
            monthDay.SelectedIndex	=	0;
            weekDay.SelectedIndex	=	0;

            // Must run before anything reads location.Tag, which would otherwise be null and fail
            // the byte unbox.
            SetLocation ( locationID );

            // The dialog keeps a fixed size, because the group rearranging and the added notice
            // label use fixed positions.
            MaximizeBox		=	MinimizeBox		=	false;
            FormBorderStyle	=	FormBorderStyle.FixedSingle;

            // if this dialog should add an setup a blocking time span:
            if ( ( ( this.scheduleControl.OverviewMode && !this.scheduleControl.Options.ShowPreferredTimeInOverview && type == TimeSpanType.PreferredTime ) ) || ( !this.scheduleControl.Options.ShowUnavailableTimeInOverview && type == TimeSpanType.UnavailableTime ) )
            {
                // Grows the form to make room for the notice label placed below the existing
                // controls.
                this.Height	+=	40;

                Label label	=	new Label ();
                label.Location	=	new Point ( 20, 484 );
                label.Size		=	new Size ( this.Width - 40, 30 );
                label.BorderStyle=	BorderStyle.FixedSingle;
                label.BackColor	=	SystemColors.ControlLightLight;
                label.TextAlign	=	ContentAlignment.MiddleCenter;
                // The notice shows when the overview is active and hides preferred time for a
                // preferred span, or when unavailable time is hidden for an unavailable span; the
                // second case does not check OverviewMode.
                label.Text		=	$"The schedule will not show this time-span ({ (type == TimeSpanType.PreferredTime ? "preferred" : "unavailability" ) })";
                
                this.Controls.Add ( label );
            }

            // Only preferred-time spans get their own title and icon; other types keep the
            // designer's resources.
            if ( type == TimeSpanType.PreferredTime )
            {
                Text	=	Scheduling.SchedulerResources.PreferredTimeString;
                Icon	=	Scheduling.SchedulerResources.star_blue;
            }
        }
        
        /// <summary>
        /// The getter writes the current picker, description and location values back into the
        /// stored span and returns that same object, so reading it changes the span passed to the
        /// setter.
        /// </summary>
        public MarkedTimeSpan TimeSpanToModify
        {
		    // Needs the setter to have run first, because it writes into the stored span rather
		    // than creating one.
		    get
		    {
                // Joins the date from the day picker with the time of day from the start-time
                // picker, so the 12th at 09:30 gives the 12th at 09:30 whatever date the time
                // picker carries.
                this.timeSpanToAdd.DateTime	=	startTimeSpanDatePicker.Value.Date.Add ( this.endTimeSpanStartDate.Value.TimeOfDay );
                // Uses only times of day, so 09:30 to 11:00 always gives 1:30.
                this.timeSpanToAdd.Duration	=	this.endTimeSpanDatePicker.Value.TimeOfDay - this.endTimeSpanStartDate.Value.TimeOfDay;
                
                this.timeSpanToAdd.Description	=	description.Text;

                // The byte cast relies on SetLocation being the one writer of location.Tag.
                this.timeSpanToAdd.LocationID	=	(byte) location.Tag;

                return this.timeSpanToAdd;
		    }
		    set
            {
                this.timeSpanToAdd		=	value;

                // Editing covers one existing span, so the recurring modes are switched off and
                // only the single-day mode stays usable.
                radioNDays.Enabled	=	radioOneMonthlyDay.Enabled = radioIndefinitely.Enabled = false;

                // The delete button closes the dialog with DialogResult.Abort, which lets the
                // caller tell deletion apart from OK and Cancel.
                deleteButton.Visible	=	true;

                this.description.Text	=	timeSpanToAdd.Description;
                
                // The day picker takes the date alone; the start-time picker takes the full value
                // and is read back only for its time of day.
                this.startTimeSpanDatePicker.Value	=	this.timeSpanToAdd.DateTime.Date;
                this.endTimeSpanStartDate.Value		=	this.timeSpanToAdd.DateTime;
                // The end picker shows start plus duration, for example 09:30 plus 1:30 shows
                // 11:00.
                this.endTimeSpanDatePicker.Value	=	this.timeSpanToAdd.DateTime.Add ( this.timeSpanToAdd.Duration );

                // Shows the span's stored location and makes it the value the getter writes back.
                this.SetLocation ( this.timeSpanToAdd.LocationID );

                // If the practitioner lookup throws, the title is left unchanged and editing goes
                // on.
                try
                {
                    // Appends to whatever title the constructor set, for example the
                    // preferred-time title followed by " for " and the full name.
                    this.Text	+=	" for " + Doctor.GetByDoctorIndex ( this.timeSpanToAdd.DoctorIndex ).FullName + ".";
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Null until OK has been accepted at least once; it holds one span per generated day.
        /// </summary>
        public List<MarkedTimeSpan>	TimesCreated
        {
		    // Returns the list itself, not a copy.
		    get { return this.timesCreated; }
        }
     
        private void AddLocation ()
        {
            // The current id comes from Tag, which the constructor or the edit setter has already
            // filled.
            byte currentLocation	=	(byte) this.location.Tag;

            // if there are only a few locations available, then it simply cycles through them
            if ( this.scheduleControl.Options.Locations.Count <= 3 )
            {
                // With three or fewer locations each click steps to the next one. Past the last it
                // moves to 255, and incrementing a byte at 255 wraps it to 0, so two locations
                // cycle 0, 1, 255, 0.
                currentLocation++;
                // Once the step passes the last index, 255 stands for all locations, matching the
                // extra entry the list dialog adds.
                if ( currentLocation >= this.scheduleControl.Options.Locations.Count )
                    currentLocation		=	255;
                else if ( currentLocation == 255 )
                    currentLocation		=	0;

                // Label text, Tag and icon change together, so what is shown always matches what
                // spans receive.
                this.SetLocation ( currentLocation );

                return;
            }

            // but if there are more locations available, the user can choose one
            LocationsListDialog dialog	=	new LocationsListDialog ( scheduleControl.Options.Locations, currentLocation );
            // The list also offers an all-locations entry, matching the 255 value used when
            // cycling.
            dialog.AddAllLocationsItem ();

            // if the user aborted
            if ( dialog.ShowDialog () == DialogResult.Cancel )
            {
                // The dialog is disposed on both exits, because ShowDialog does not dispose the
                // form it shows.
                dialog.Dispose ();
                return;
            }
            
            // or he selected a location
            SetLocation ( dialog.SelectedLocation );

            // Disposed only after SelectedLocation has been read, since the value is taken from
            // the dialog object.
            dialog.Dispose ();
        }

        /// <summary>
        /// location.Tag must always hold a byte, because every reader unboxes it with a byte cast.
        /// This is the only place that sets it.
        /// </summary>
        private void SetLocation ( byte locationID )
        {
            this.locationString.Text	=	this.scheduleControl.Options.GetLocationString ( locationID );
            this.location.Tag			=	locationID;
            // The icon is fetched at the 32-pixel size to fill the location button.
            this.location.Image			=	this.scheduleControl.Options.GetLocationIcon ( locationID, IconSize.Size32 );
        }

        /// <summary>
        /// CheckedChanged fires on both the radio being cleared and the one being set; the guard
        /// lets only the newly checked one rearrange the groups. The time group then moves up to
        /// where the shown group sits.
        /// </summary>
        private void weeklyClick(object sender, EventArgs e)
        {
            if ( !this.radioOneWeeklyDay.Checked )
                return;

            this.groupWeeklyType.Visible		=	true;
            this.groupMonthlyType.Visible		=	false;
            this.groupMonthlyDay.Visible		=	false;
            this.groupUntilType.Visible			=	false;
            // Moving the time group into the shown group's place keeps the layout compact, since
            // only one range group is visible at a time.
            this.groupSpecificTimeSpan.Top		=	this.groupWeeklyType.Top;
        }

        private void monthlyClick(object sender, EventArgs e)
        {
            if ( !this.radioNDays.Checked )
                return;


            this.groupWeeklyType.Visible		=	false;
            this.groupMonthlyType.Visible		=	true;
            this.groupMonthlyDay.Visible		=	false;
            this.groupUntilType.Visible			=	false;
            // Same scheme as weeklyClick: this mode shows the start and end date range for one
            // span per day.
            this.groupSpecificTimeSpan.Top	=	this.groupMonthlyType.Top;
        }

        private void monthlyDayClick(object sender, EventArgs e)
        {
            if ( !this.radioOneMonthlyDay.Checked )
                return;
            
            this.groupWeeklyType.Visible		=	false;
            this.groupMonthlyType.Visible		=	false;
            this.groupMonthlyDay.Visible		=	true;
            this.groupUntilType.Visible			=	false;
            // Shows the weekday combo and its date range; the time group takes this group's top.
            this.groupSpecificTimeSpan.Top	=	this.groupMonthlyDay.Top;
        }

        private void untilTypeClick(object sender, EventArgs e)
        {
            if ( !this.radioIndefinitely.Checked )
                return;
            
            this.groupWeeklyType.Visible		=	false;
            this.groupMonthlyType.Visible		=	false;
            this.groupMonthlyDay.Visible		=	false;
            this.groupUntilType.Visible			=	true;
            // Shows the day-of-month combo and its date range; the time group takes this group's
            // top.
            this.groupSpecificTimeSpan.Top	=	this.groupUntilType.Top;
        }

        /// <summary>
        /// Runs before the form closes with the OK result set on the button, so it can either build
        /// TimesCreated or cancel the close. The four radio branches are exclusive, and each copies
        /// the description, location and doctorIndex into every span it creates.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            // if something is wrong, the don't close the dialog
            if ( !this.NothingIsWrong () )
            {
                // The OK button carries DialogResult.OK, so clicking it would close the form;
                // resetting to None keeps the dialog open so the user can correct the marked
                // field.
                this.DialogResult	=	DialogResult.None;

                return;
            }
            
            // TimesCreated stays null until OK passes the time checks, and a new list replaces any
            // earlier one on each accepted click.
            this.timesCreated	=	new List<MarkedTimeSpan> ();

            if ( this.radioOneWeeklyDay.Checked )
            {
                // Single-day mode always yields exactly one span, dated like the TimeSpanToModify
                // getter's value.
                MarkedTimeSpan timeSpan = new MarkedTimeSpan ( 0, this.startTimeSpanDatePicker.Value.Date.Add ( this.endTimeSpanStartDate.Value.TimeOfDay ), this.endTimeSpanDatePicker.Value.TimeOfDay - this.endTimeSpanStartDate.Value.TimeOfDay, this.description.Text, this.doctorIndex );
                timeSpan.LocationID		=	(byte) this.location.Tag;
                this.timesCreated.Add ( timeSpan );
            }
            else if ( this.radioNDays.Checked )
            {
                DateTime auxStartDate		=	monthStartDate.Value.Date;
                DateTime auxEndDate			=	monthEndDate.Value.Date;
                TimeSpan startTimeOfDay		=	this.endTimeSpanStartDate.Value.TimeOfDay;
                // Only the time of day of each picker counts, so 09:30 to 11:00 gives a duration
                // of 1:30 whatever dates the pickers hold. NothingIsWrong has already ensured it
                // is positive.
                TimeSpan timeSpanDuration	=	this.endTimeSpanDatePicker.Value.TimeOfDay - startTimeOfDay;

                if ( auxStartDate > auxEndDate )
                {
                    this.errorProvider.SetError ( this.monthStartDate, Scheduling.SchedulerResources.StartDateAfterEndDateString );
                    // Same as the other date-range checks: the error is marked on the start
                    // picker, and the form stays open with TimesCreated left empty.
                    this.DialogResult	=	DialogResult.None;
                    return;
                }

                // The range counts both ends, so the 3rd to the 5th gives 5 - 3 + 1 = 3 days;
                // equal dates give one day.
                int dayCount				=	( auxEndDate - auxStartDate ).Days + 1;

                for ( int i=0; i<dayCount; i++ )
                {
                    // Each day keeps the same start time, so a start on the 3rd at 09:30 gives the
                    // 3rd, 4th and 5th at 09:30 for a three-day range.
                    MarkedTimeSpan timeSpan = new MarkedTimeSpan ( 0, auxStartDate.Add ( startTimeOfDay ).AddDays ( i ), timeSpanDuration, this.description.Text, this.doctorIndex );
                    timeSpan.LocationID		=	(byte) this.location.Tag;
                    this.timesCreated.Add ( timeSpan );
                }
            }
            else if ( this.radioOneMonthlyDay.Checked )
            {
                // Items 0 to 6 map straight onto DayOfWeek, where 0 is Sunday; items 7 to 13 map
                // onto the same days through the modulo, so index 9 gives Tuesday.
                DayOfWeek selectedDoW		=	(DayOfWeek) ( this.weekDay.SelectedIndex % 7 );
                bool prepare				=	false;

                // The second block of seven weekday entries turns on alternation, so only every
                // other matching weekday gets a span.
                if ( this.weekDay.SelectedIndex >= 7 )
                    prepare					=	true;

                DateTime auxStartDate		=	weekStartDate.Value.Date;
                DateTime auxEndDate			=	weekEndDate.Value.Date;
                // Start time and duration are taken once and reused for every matching weekday.
                TimeSpan startTimeOfDay		=	endTimeSpanStartDate.Value.TimeOfDay;
                TimeSpan timeSpanDuration	=	this.endTimeSpanDatePicker.Value.TimeOfDay - startTimeOfDay;
                
                if ( auxStartDate > auxEndDate )
                {
                    this.errorProvider.SetError ( this.weekStartDate, Scheduling.SchedulerResources.StartDateAfterEndDateString );
                    this.DialogResult	=	DialogResult.None;
                    return;
                }

                int dayCount				=	( auxEndDate - auxStartDate ).Days + 1;
                // Starting from the range's first date at the chosen time, so each candidate day
                // already has the right start time.
                DateTime finalStartTime		=	auxStartDate.Add ( startTimeOfDay );
                // Starts false so the first toggle turns it true, which makes the first matching
                // weekday produce a span.
                bool makeSpan				=	false;

                for ( int i=0; i<dayCount; i++ )
                {
                    DateTime finalDate		=	finalStartTime.AddDays ( i );

                    // Dates are tested one by one across the whole range, so a range shorter than
                    // a week may hold no match and add nothing.
                    if ( finalDate.DayOfWeek == selectedDoW )
                    {
                        // if this one has to make the span in the "prepared day"
                        if ( prepare )
                        {
                            // The toggle flips on each matching weekday, so the first match in the
                            // range gets a span, the second is skipped, the third gets one, and so
                            // on. For Mondays from the 1st to the 29th of a month starting on
                            // Monday, spans fall on the 1st, 15th and 29th.
                            makeSpan			=	!makeSpan;

                            if ( makeSpan == false )
                                continue;
                        }

                        MarkedTimeSpan timeSpan = new MarkedTimeSpan ( 0, finalDate, timeSpanDuration, this.description.Text, this.doctorIndex );
                        timeSpan.LocationID		=	(byte) this.location.Tag;
                        this.timesCreated.Add ( timeSpan );
                    }
                }
            }
            else if ( this.radioIndefinitely.Checked )
            {
                // Index 0 to 30 becomes day 1 to 31.
                int dayToCreate				=	this.monthDay.SelectedIndex + 1;
                DateTime auxStartDate		=	this.dailyStartDate.Value.Date;
                DateTime auxEndDate			=	this.dailyEndDate.Value.Date;
                TimeSpan startTimeOfDay		=	this.endTimeSpanStartDate.Value.TimeOfDay;
                TimeSpan timeSpanDuration	=	this.endTimeSpanDatePicker.Value.TimeOfDay - startTimeOfDay;

                if ( auxStartDate > auxEndDate )
                {
                    this.errorProvider.SetError ( this.dailyStartDate, Scheduling.SchedulerResources.StartDateAfterEndDateString );
                    this.DialogResult	=	DialogResult.None;
                    return;
                }
                
                // Counts both ends like the other modes, so a one-day range checks only that day.
                int dayCount				=	( auxEndDate - auxStartDate ).Days + 1;
                DateTime finalStartTime		=	auxStartDate.Add ( startTimeOfDay );

                for ( int i=0; i<dayCount; i++ )
                {
                    // Walks every day of the range and keeps only those whose day of month
                    // matches, giving at most one span per month.
                    DateTime auxDate		=	finalStartTime.AddDays ( i );

                    // A day number the month does not have never matches, so choosing 31 adds
                    // nothing for a 30-day month and the month is silently skipped.
                    if ( auxDate.Day == dayToCreate )
                    {
                        MarkedTimeSpan timeSpan = new MarkedTimeSpan ( 0, auxDate, timeSpanDuration, this.description.Text, this.doctorIndex );
                        timeSpan.LocationID		=	(byte) this.location.Tag;
                        this.timesCreated.Add ( timeSpan );
                    }
                }
            }
        }
        
        /// <summary>
        /// Clears old error marks, then requires start &gt;= workStartHour, end &lt;= workStartHour
        /// + workHoursCount hours, and end &gt; start. With a start hour of 08:00 and 10 hours,
        /// 07:45 or 18:15 is rejected and 08:00 to 18:00 passes.
        /// </summary>
        private bool NothingIsWrong ()
        {
            // Without clearing, an error icon from an earlier failed attempt would stay on a field
            // that is now valid.
            this.errorProvider.Clear ();

            // Checks run in order and stop at the first failure, so only one field is marked at a
            // time.
            if ( this.endTimeSpanStartDate.Value.TimeOfDay < this.workStartHour )
            {
                this.errorProvider.SetError ( this.endTimeSpanStartDate, Scheduling.SchedulerResources.StartTimeOutOfRangeString );
                return false;
            }
            else if ( this.endTimeSpanDatePicker.Value.TimeOfDay > this.workStartHour.Add ( new TimeSpan ( this.workHoursCount, 0, 0 ) ) )
            {
                this.errorProvider.SetError ( this.endTimeSpanDatePicker, Scheduling.SchedulerResources.EndTimeOutOfRangeString );
                return false;
            }

            // Equal times fail too, so every accepted span has a positive duration, which the
            // later duration subtraction relies on.
            if ( this.endTimeSpanDatePicker.Value.TimeOfDay <= this.endTimeSpanStartDate.Value.TimeOfDay )
            {
                this.errorProvider.SetError ( this.endTimeSpanStartDate, Scheduling.SchedulerResources.EndTimeBeforeStartTimeString );
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// All day fills exactly the working hours and locks both time pickers. Today's date is
        /// only a carrier, because only the time of day is read later. For example, an 08:00 start
        /// with 10 hours gives 08:00 to 18:00, which passes NothingIsWrong.
        /// </summary>
        private void createdAllDayClick(object sender, EventArgs e)
        {
            if ( this.createAllDay.Checked )
            {
                this.endTimeSpanDatePicker.Enabled		=	this.endTimeSpanStartDate.Enabled	=	false;

                // The start is midnight plus the start hour in minutes; 08:00 gives 480 minutes.
                this.endTimeSpanStartDate.Value			=	DateTime.Now.Date.AddMinutes ( this.workStartHour.TotalMinutes );
                // Adds the whole working day in minutes; 480 plus 10 times 60 gives 1080 minutes,
                // which is 18:00.
                this.endTimeSpanDatePicker.Value		=	DateTime.Now.Date.AddMinutes ( this.workStartHour.TotalMinutes + ( this.workHoursCount * 60 ) );
            }
            else
            {
                // Unchecking only unlocks the pickers and leaves the filled working-day times for
                // the user to change.
                this.endTimeSpanDatePicker.Enabled		=	this.endTimeSpanStartDate.Enabled	=	true;
            }
        }

        private void addOneLocation_Click(object sender, EventArgs e)
        {
            this.AddLocation ();
        }

        /// <summary>
        /// Components owned by the designer container, such as the error provider, are released
        /// with the form.
        /// </summary>
        protected override void Dispose ( bool disposing )
        {
            // The designer container exists only after InitializeComponent, so the null check
            // covers a form disposed before it ran.
            if ( disposing && this.components != null )
                this.components.Dispose ();

            base.Dispose ( disposing );
        }

        /// <summary>
        /// Builds and positions every control from the form's resources and wires the handlers: the
        /// four radios' CheckedChanged events, the OK click, the all-day checkbox and the location
        /// button. It also gives the OK, cancel and delete buttons their DialogResult values. The
        /// constructor later overwrites the picker values set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TimeSpanDialog));
            this.groupWeeklyType = new GroupBox();
            this.label1 = new Label();
            this.startTimeSpanDatePicker = new DateTimePicker();
            this.radioOneWeeklyDay = new RadioButton();
            this.radioNDays = new RadioButton();
            this.groupMonthlyType = new GroupBox();
            this.monthEndDate = new DateTimePicker();
            this.label2 = new Label();
            this.monthStartDate = new DateTimePicker();
            this.label3 = new Label();
            this.radioOneMonthlyDay = new RadioButton();
            this.groupMonthlyDay = new GroupBox();
            this.weekEndDate = new DateTimePicker();
            this.label4 = new Label();
            this.label5 = new Label();
            this.weekDay = new ComboBox();
            this.weekStartDate = new DateTimePicker();
            this.label6 = new Label();
            this.radioIndefinitely = new RadioButton();
            this.groupUntilType = new GroupBox();
            this.dailyEndDate = new DateTimePicker();
            this.label7 = new Label();
            this.label8 = new Label();
            this.monthDay = new ComboBox();
            this.dailyStartDate = new DateTimePicker();
            this.label9 = new Label();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.groupSpecificTimeSpan = new GroupBox();
            this.createAllDay = new CheckBox();
            this.label10 = new Label();
            this.label11 = new Label();
            this.endTimeSpanDatePicker = new DateTimePicker();
            this.endTimeSpanStartDate = new DateTimePicker();
            this.description = new TextBox();
            this.groupDescription = new GroupBox();
            this.errorProvider = new ErrorProvider(this.components);
            this.deleteButton = new Button();
            this.groupLocation = new GroupBox();
            this.locationString = new Label();
            this.location = new Button();
            this.groupWeeklyType.SuspendLayout();
            this.groupMonthlyType.SuspendLayout();
            this.groupMonthlyDay.SuspendLayout();
            this.groupUntilType.SuspendLayout();
            this.groupSpecificTimeSpan.SuspendLayout();
            this.groupDescription.SuspendLayout();
            ((ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupLocation.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupWeeklyType
            // 
            resources.ApplyResources(this.groupWeeklyType, "groupWeeklyType");
            this.groupWeeklyType.Controls.Add(this.label1);
            this.groupWeeklyType.Controls.Add(this.startTimeSpanDatePicker);
            this.errorProvider.SetError(this.groupWeeklyType, resources.GetString("groupWeeklyType.Error"));
            this.errorProvider.SetIconAlignment(this.groupWeeklyType, ((ErrorIconAlignment)(resources.GetObject("groupWeeklyType.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.groupWeeklyType, ((int)(resources.GetObject("groupWeeklyType.IconPadding"))));
            this.groupWeeklyType.Name = "groupWeeklyType";
            this.groupWeeklyType.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.errorProvider.SetError(this.label1, resources.GetString("label1.Error"));
            this.errorProvider.SetIconAlignment(this.label1, ((ErrorIconAlignment)(resources.GetObject("label1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label1, ((int)(resources.GetObject("label1.IconPadding"))));
            this.label1.Name = "label1";
            // 
            // startTimeSpanDatePicker
            // 
            resources.ApplyResources(this.startTimeSpanDatePicker, "startTimeSpanDatePicker");
            this.errorProvider.SetError(this.startTimeSpanDatePicker, resources.GetString("startTimeSpanDatePicker.Error"));
            this.startTimeSpanDatePicker.Format = DateTimePickerFormat.Custom;
            this.errorProvider.SetIconAlignment(this.startTimeSpanDatePicker, ((ErrorIconAlignment)(resources.GetObject("startTimeSpanDatePicker.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.startTimeSpanDatePicker, ((int)(resources.GetObject("startTimeSpanDatePicker.IconPadding"))));
            this.startTimeSpanDatePicker.Name = "startTimeSpanDatePicker";
            this.startTimeSpanDatePicker.Value = new DateTime(2006, 5, 1, 0, 0, 0, 0);
            // 
            // radioOneWeeklyDay
            // 
            resources.ApplyResources(this.radioOneWeeklyDay, "radioOneWeeklyDay");
            this.errorProvider.SetError(this.radioOneWeeklyDay, resources.GetString("radioOneWeeklyDay.Error"));
            this.errorProvider.SetIconAlignment(this.radioOneWeeklyDay, ((ErrorIconAlignment)(resources.GetObject("radioOneWeeklyDay.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.radioOneWeeklyDay, ((int)(resources.GetObject("radioOneWeeklyDay.IconPadding"))));
            this.radioOneWeeklyDay.Name = "radioOneWeeklyDay";
            this.radioOneWeeklyDay.TabStop = true;
            this.radioOneWeeklyDay.UseVisualStyleBackColor = true;
            this.radioOneWeeklyDay.CheckedChanged += new EventHandler(this.weeklyClick);
            // 
            // radioNDays
            // 
            resources.ApplyResources(this.radioNDays, "radioNDays");
            this.errorProvider.SetError(this.radioNDays, resources.GetString("radioNDays.Error"));
            this.errorProvider.SetIconAlignment(this.radioNDays, ((ErrorIconAlignment)(resources.GetObject("radioNDays.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.radioNDays, ((int)(resources.GetObject("radioNDays.IconPadding"))));
            this.radioNDays.Name = "radioNDays";
            this.radioNDays.TabStop = true;
            this.radioNDays.UseVisualStyleBackColor = true;
            this.radioNDays.CheckedChanged += new EventHandler(this.monthlyClick);
            // 
            // groupMonthlyType
            // 
            resources.ApplyResources(this.groupMonthlyType, "groupMonthlyType");
            this.groupMonthlyType.Controls.Add(this.monthEndDate);
            this.groupMonthlyType.Controls.Add(this.label2);
            this.groupMonthlyType.Controls.Add(this.monthStartDate);
            this.groupMonthlyType.Controls.Add(this.label3);
            this.errorProvider.SetError(this.groupMonthlyType, resources.GetString("groupMonthlyType.Error"));
            this.errorProvider.SetIconAlignment(this.groupMonthlyType, ((ErrorIconAlignment)(resources.GetObject("groupMonthlyType.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.groupMonthlyType, ((int)(resources.GetObject("groupMonthlyType.IconPadding"))));
            this.groupMonthlyType.Name = "groupMonthlyType";
            this.groupMonthlyType.TabStop = false;
            // 
            // monthEndDate
            // 
            resources.ApplyResources(this.monthEndDate, "monthEndDate");
            this.errorProvider.SetError(this.monthEndDate, resources.GetString("monthEndDate.Error"));
            this.monthEndDate.Format = DateTimePickerFormat.Custom;
            this.errorProvider.SetIconAlignment(this.monthEndDate, ((ErrorIconAlignment)(resources.GetObject("monthEndDate.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.monthEndDate, ((int)(resources.GetObject("monthEndDate.IconPadding"))));
            this.monthEndDate.Name = "monthEndDate";
            this.monthEndDate.Value = new DateTime(2006, 5, 1, 0, 0, 0, 0);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.errorProvider.SetError(this.label2, resources.GetString("label2.Error"));
            this.errorProvider.SetIconAlignment(this.label2, ((ErrorIconAlignment)(resources.GetObject("label2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label2, ((int)(resources.GetObject("label2.IconPadding"))));
            this.label2.Name = "label2";
            // 
            // monthStartDate
            // 
            resources.ApplyResources(this.monthStartDate, "monthStartDate");
            this.errorProvider.SetError(this.monthStartDate, resources.GetString("monthStartDate.Error"));
            this.monthStartDate.Format = DateTimePickerFormat.Custom;
            this.errorProvider.SetIconAlignment(this.monthStartDate, ((ErrorIconAlignment)(resources.GetObject("monthStartDate.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.monthStartDate, ((int)(resources.GetObject("monthStartDate.IconPadding"))));
            this.monthStartDate.Name = "monthStartDate";
            this.monthStartDate.Value = new DateTime(2006, 5, 1, 0, 0, 0, 0);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.errorProvider.SetError(this.label3, resources.GetString("label3.Error"));
            this.errorProvider.SetIconAlignment(this.label3, ((ErrorIconAlignment)(resources.GetObject("label3.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label3, ((int)(resources.GetObject("label3.IconPadding"))));
            this.label3.Name = "label3";
            // 
            // radioOneMonthlyDay
            // 
            resources.ApplyResources(this.radioOneMonthlyDay, "radioOneMonthlyDay");
            this.errorProvider.SetError(this.radioOneMonthlyDay, resources.GetString("radioOneMonthlyDay.Error"));
            this.errorProvider.SetIconAlignment(this.radioOneMonthlyDay, ((ErrorIconAlignment)(resources.GetObject("radioOneMonthlyDay.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.radioOneMonthlyDay, ((int)(resources.GetObject("radioOneMonthlyDay.IconPadding"))));
            this.radioOneMonthlyDay.Name = "radioOneMonthlyDay";
            this.radioOneMonthlyDay.TabStop = true;
            this.radioOneMonthlyDay.UseVisualStyleBackColor = true;
            this.radioOneMonthlyDay.CheckedChanged += new EventHandler(this.monthlyDayClick);
            // 
            // groupMonthlyDay
            // 
            resources.ApplyResources(this.groupMonthlyDay, "groupMonthlyDay");
            this.groupMonthlyDay.Controls.Add(this.weekEndDate);
            this.groupMonthlyDay.Controls.Add(this.label4);
            this.groupMonthlyDay.Controls.Add(this.label5);
            this.groupMonthlyDay.Controls.Add(this.weekDay);
            this.groupMonthlyDay.Controls.Add(this.weekStartDate);
            this.groupMonthlyDay.Controls.Add(this.label6);
            this.errorProvider.SetError(this.groupMonthlyDay, resources.GetString("groupMonthlyDay.Error"));
            this.errorProvider.SetIconAlignment(this.groupMonthlyDay, ((ErrorIconAlignment)(resources.GetObject("groupMonthlyDay.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.groupMonthlyDay, ((int)(resources.GetObject("groupMonthlyDay.IconPadding"))));
            this.groupMonthlyDay.Name = "groupMonthlyDay";
            this.groupMonthlyDay.TabStop = false;
            // 
            // weekEndDate
            // 
            resources.ApplyResources(this.weekEndDate, "weekEndDate");
            this.errorProvider.SetError(this.weekEndDate, resources.GetString("weekEndDate.Error"));
            this.weekEndDate.Format = DateTimePickerFormat.Custom;
            this.errorProvider.SetIconAlignment(this.weekEndDate, ((ErrorIconAlignment)(resources.GetObject("weekEndDate.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.weekEndDate, ((int)(resources.GetObject("weekEndDate.IconPadding"))));
            this.weekEndDate.Name = "weekEndDate";
            this.weekEndDate.Value = new DateTime(2006, 5, 1, 0, 0, 0, 0);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.errorProvider.SetError(this.label4, resources.GetString("label4.Error"));
            this.errorProvider.SetIconAlignment(this.label4, ((ErrorIconAlignment)(resources.GetObject("label4.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label4, ((int)(resources.GetObject("label4.IconPadding"))));
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.errorProvider.SetError(this.label5, resources.GetString("label5.Error"));
            this.errorProvider.SetIconAlignment(this.label5, ((ErrorIconAlignment)(resources.GetObject("label5.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label5, ((int)(resources.GetObject("label5.IconPadding"))));
            this.label5.Name = "label5";
            // 
            // weekDay
            // 
            resources.ApplyResources(this.weekDay, "weekDay");
            this.weekDay.DropDownStyle = ComboBoxStyle.DropDownList;
            this.errorProvider.SetError(this.weekDay, resources.GetString("weekDay.Error"));
            this.weekDay.FormattingEnabled = true;
            this.errorProvider.SetIconAlignment(this.weekDay, ((ErrorIconAlignment)(resources.GetObject("weekDay.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.weekDay, ((int)(resources.GetObject("weekDay.IconPadding"))));
            this.weekDay.Items.AddRange(new object[] {
            resources.GetString("weekDay.Items"),
            resources.GetString("weekDay.Items1"),
            resources.GetString("weekDay.Items2"),
            resources.GetString("weekDay.Items3"),
            resources.GetString("weekDay.Items4"),
            resources.GetString("weekDay.Items5"),
            resources.GetString("weekDay.Items6"),
            resources.GetString("weekDay.Items7"),
            resources.GetString("weekDay.Items8"),
            resources.GetString("weekDay.Items9"),
            resources.GetString("weekDay.Items10"),
            resources.GetString("weekDay.Items11"),
            resources.GetString("weekDay.Items12"),
            resources.GetString("weekDay.Items13")});
            this.weekDay.Name = "weekDay";
            // 
            // weekStartDate
            // 
            resources.ApplyResources(this.weekStartDate, "weekStartDate");
            this.errorProvider.SetError(this.weekStartDate, resources.GetString("weekStartDate.Error"));
            this.weekStartDate.Format = DateTimePickerFormat.Custom;
            this.errorProvider.SetIconAlignment(this.weekStartDate, ((ErrorIconAlignment)(resources.GetObject("weekStartDate.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.weekStartDate, ((int)(resources.GetObject("weekStartDate.IconPadding"))));
            this.weekStartDate.Name = "weekStartDate";
            this.weekStartDate.Value = new DateTime(2006, 5, 1, 0, 0, 0, 0);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.errorProvider.SetError(this.label6, resources.GetString("label6.Error"));
            this.errorProvider.SetIconAlignment(this.label6, ((ErrorIconAlignment)(resources.GetObject("label6.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label6, ((int)(resources.GetObject("label6.IconPadding"))));
            this.label6.Name = "label6";
            // 
            // radioIndefinitely
            // 
            resources.ApplyResources(this.radioIndefinitely, "radioIndefinitely");
            this.errorProvider.SetError(this.radioIndefinitely, resources.GetString("radioIndefinitely.Error"));
            this.errorProvider.SetIconAlignment(this.radioIndefinitely, ((ErrorIconAlignment)(resources.GetObject("radioIndefinitely.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.radioIndefinitely, ((int)(resources.GetObject("radioIndefinitely.IconPadding"))));
            this.radioIndefinitely.Name = "radioIndefinitely";
            this.radioIndefinitely.TabStop = true;
            this.radioIndefinitely.UseVisualStyleBackColor = true;
            this.radioIndefinitely.CheckedChanged += new EventHandler(this.untilTypeClick);
            // 
            // groupUntilType
            // 
            resources.ApplyResources(this.groupUntilType, "groupUntilType");
            this.groupUntilType.Controls.Add(this.dailyEndDate);
            this.groupUntilType.Controls.Add(this.label7);
            this.groupUntilType.Controls.Add(this.label8);
            this.groupUntilType.Controls.Add(this.monthDay);
            this.groupUntilType.Controls.Add(this.dailyStartDate);
            this.groupUntilType.Controls.Add(this.label9);
            this.errorProvider.SetError(this.groupUntilType, resources.GetString("groupUntilType.Error"));
            this.errorProvider.SetIconAlignment(this.groupUntilType, ((ErrorIconAlignment)(resources.GetObject("groupUntilType.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.groupUntilType, ((int)(resources.GetObject("groupUntilType.IconPadding"))));
            this.groupUntilType.Name = "groupUntilType";
            this.groupUntilType.TabStop = false;
            // 
            // dailyEndDate
            // 
            resources.ApplyResources(this.dailyEndDate, "dailyEndDate");
            this.errorProvider.SetError(this.dailyEndDate, resources.GetString("dailyEndDate.Error"));
            this.dailyEndDate.Format = DateTimePickerFormat.Custom;
            this.errorProvider.SetIconAlignment(this.dailyEndDate, ((ErrorIconAlignment)(resources.GetObject("dailyEndDate.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.dailyEndDate, ((int)(resources.GetObject("dailyEndDate.IconPadding"))));
            this.dailyEndDate.Name = "dailyEndDate";
            this.dailyEndDate.Value = new DateTime(2006, 5, 1, 0, 0, 0, 0);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.errorProvider.SetError(this.label7, resources.GetString("label7.Error"));
            this.errorProvider.SetIconAlignment(this.label7, ((ErrorIconAlignment)(resources.GetObject("label7.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label7, ((int)(resources.GetObject("label7.IconPadding"))));
            this.label7.Name = "label7";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.errorProvider.SetError(this.label8, resources.GetString("label8.Error"));
            this.errorProvider.SetIconAlignment(this.label8, ((ErrorIconAlignment)(resources.GetObject("label8.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label8, ((int)(resources.GetObject("label8.IconPadding"))));
            this.label8.Name = "label8";
            // 
            // monthDay
            // 
            resources.ApplyResources(this.monthDay, "monthDay");
            this.errorProvider.SetError(this.monthDay, resources.GetString("monthDay.Error"));
            this.monthDay.FormattingEnabled = true;
            this.errorProvider.SetIconAlignment(this.monthDay, ((ErrorIconAlignment)(resources.GetObject("monthDay.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.monthDay, ((int)(resources.GetObject("monthDay.IconPadding"))));
            this.monthDay.Name = "monthDay";
            // 
            // dailyStartDate
            // 
            resources.ApplyResources(this.dailyStartDate, "dailyStartDate");
            this.errorProvider.SetError(this.dailyStartDate, resources.GetString("dailyStartDate.Error"));
            this.dailyStartDate.Format = DateTimePickerFormat.Custom;
            this.errorProvider.SetIconAlignment(this.dailyStartDate, ((ErrorIconAlignment)(resources.GetObject("dailyStartDate.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.dailyStartDate, ((int)(resources.GetObject("dailyStartDate.IconPadding"))));
            this.dailyStartDate.Name = "dailyStartDate";
            this.dailyStartDate.Value = new DateTime(2006, 5, 1, 0, 0, 0, 0);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.errorProvider.SetError(this.label9, resources.GetString("label9.Error"));
            this.errorProvider.SetIconAlignment(this.label9, ((ErrorIconAlignment)(resources.GetObject("label9.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label9, ((int)(resources.GetObject("label9.IconPadding"))));
            this.label9.Name = "label9";
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.DialogResult = DialogResult.OK;
            this.errorProvider.SetError(this.okButton, resources.GetString("okButton.Error"));
            this.errorProvider.SetIconAlignment(this.okButton, ((ErrorIconAlignment)(resources.GetObject("okButton.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.okButton, ((int)(resources.GetObject("okButton.IconPadding"))));
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.errorProvider.SetError(this.cancelButton, resources.GetString("cancelButton.Error"));
            this.errorProvider.SetIconAlignment(this.cancelButton, ((ErrorIconAlignment)(resources.GetObject("cancelButton.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cancelButton, ((int)(resources.GetObject("cancelButton.IconPadding"))));
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // groupSpecificTimeSpan
            // 
            resources.ApplyResources(this.groupSpecificTimeSpan, "groupSpecificTimeSpan");
            this.groupSpecificTimeSpan.Controls.Add(this.createAllDay);
            this.groupSpecificTimeSpan.Controls.Add(this.label10);
            this.groupSpecificTimeSpan.Controls.Add(this.label11);
            this.groupSpecificTimeSpan.Controls.Add(this.endTimeSpanDatePicker);
            this.groupSpecificTimeSpan.Controls.Add(this.endTimeSpanStartDate);
            this.errorProvider.SetError(this.groupSpecificTimeSpan, resources.GetString("groupSpecificTimeSpan.Error"));
            this.errorProvider.SetIconAlignment(this.groupSpecificTimeSpan, ((ErrorIconAlignment)(resources.GetObject("groupSpecificTimeSpan.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.groupSpecificTimeSpan, ((int)(resources.GetObject("groupSpecificTimeSpan.IconPadding"))));
            this.groupSpecificTimeSpan.Name = "groupSpecificTimeSpan";
            this.groupSpecificTimeSpan.TabStop = false;
            // 
            // createAllDay
            // 
            resources.ApplyResources(this.createAllDay, "createAllDay");
            this.errorProvider.SetError(this.createAllDay, resources.GetString("createAllDay.Error"));
            this.errorProvider.SetIconAlignment(this.createAllDay, ((ErrorIconAlignment)(resources.GetObject("createAllDay.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.createAllDay, ((int)(resources.GetObject("createAllDay.IconPadding"))));
            this.createAllDay.Name = "createAllDay";
            this.createAllDay.UseVisualStyleBackColor = true;
            this.createAllDay.CheckedChanged += new EventHandler(this.createdAllDayClick);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.errorProvider.SetError(this.label10, resources.GetString("label10.Error"));
            this.errorProvider.SetIconAlignment(this.label10, ((ErrorIconAlignment)(resources.GetObject("label10.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label10, ((int)(resources.GetObject("label10.IconPadding"))));
            this.label10.Name = "label10";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.errorProvider.SetError(this.label11, resources.GetString("label11.Error"));
            this.errorProvider.SetIconAlignment(this.label11, ((ErrorIconAlignment)(resources.GetObject("label11.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label11, ((int)(resources.GetObject("label11.IconPadding"))));
            this.label11.Name = "label11";
            // 
            // endTimeSpanDatePicker
            // 
            resources.ApplyResources(this.endTimeSpanDatePicker, "endTimeSpanDatePicker");
            this.errorProvider.SetError(this.endTimeSpanDatePicker, resources.GetString("endTimeSpanDatePicker.Error"));
            this.endTimeSpanDatePicker.Format = DateTimePickerFormat.Custom;
            this.errorProvider.SetIconAlignment(this.endTimeSpanDatePicker, ((ErrorIconAlignment)(resources.GetObject("endTimeSpanDatePicker.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.endTimeSpanDatePicker, ((int)(resources.GetObject("endTimeSpanDatePicker.IconPadding"))));
            this.endTimeSpanDatePicker.Name = "endTimeSpanDatePicker";
            this.endTimeSpanDatePicker.ShowUpDown = true;
            // 
            // endTimeSpanStartDate
            // 
            resources.ApplyResources(this.endTimeSpanStartDate, "endTimeSpanStartDate");
            this.errorProvider.SetError(this.endTimeSpanStartDate, resources.GetString("endTimeSpanStartDate.Error"));
            this.endTimeSpanStartDate.Format = DateTimePickerFormat.Custom;
            this.errorProvider.SetIconAlignment(this.endTimeSpanStartDate, ((ErrorIconAlignment)(resources.GetObject("endTimeSpanStartDate.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.endTimeSpanStartDate, ((int)(resources.GetObject("endTimeSpanStartDate.IconPadding"))));
            this.endTimeSpanStartDate.Name = "endTimeSpanStartDate";
            this.endTimeSpanStartDate.ShowUpDown = true;
            // 
            // description
            // 
            this.description.AcceptsReturn = true;
            resources.ApplyResources(this.description, "description");
            this.errorProvider.SetError(this.description, resources.GetString("description.Error"));
            this.errorProvider.SetIconAlignment(this.description, ((ErrorIconAlignment)(resources.GetObject("description.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.description, ((int)(resources.GetObject("description.IconPadding"))));
            this.description.Name = "description";
            // 
            // groupDescription
            // 
            resources.ApplyResources(this.groupDescription, "groupDescription");
            this.groupDescription.Controls.Add(this.description);
            this.errorProvider.SetError(this.groupDescription, resources.GetString("groupDescription.Error"));
            this.errorProvider.SetIconAlignment(this.groupDescription, ((ErrorIconAlignment)(resources.GetObject("groupDescription.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.groupDescription, ((int)(resources.GetObject("groupDescription.IconPadding"))));
            this.groupDescription.Name = "groupDescription";
            this.groupDescription.TabStop = false;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            resources.ApplyResources(this.errorProvider, "errorProvider");
            // 
            // deleteButton
            // 
            resources.ApplyResources(this.deleteButton, "deleteButton");
            this.deleteButton.DialogResult = DialogResult.Abort;
            this.errorProvider.SetError(this.deleteButton, resources.GetString("deleteButton.Error"));
            this.errorProvider.SetIconAlignment(this.deleteButton, ((ErrorIconAlignment)(resources.GetObject("deleteButton.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.deleteButton, ((int)(resources.GetObject("deleteButton.IconPadding"))));
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.UseVisualStyleBackColor = true;
            // 
            // groupLocation
            // 
            resources.ApplyResources(this.groupLocation, "groupLocation");
            this.groupLocation.Controls.Add(this.locationString);
            this.groupLocation.Controls.Add(this.location);
            this.errorProvider.SetError(this.groupLocation, resources.GetString("groupLocation.Error"));
            this.errorProvider.SetIconAlignment(this.groupLocation, ((ErrorIconAlignment)(resources.GetObject("groupLocation.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.groupLocation, ((int)(resources.GetObject("groupLocation.IconPadding"))));
            this.groupLocation.Name = "groupLocation";
            this.groupLocation.TabStop = false;
            // 
            // locationString
            // 
            resources.ApplyResources(this.locationString, "locationString");
            this.errorProvider.SetError(this.locationString, resources.GetString("locationString.Error"));
            this.errorProvider.SetIconAlignment(this.locationString, ((ErrorIconAlignment)(resources.GetObject("locationString.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.locationString, ((int)(resources.GetObject("locationString.IconPadding"))));
            this.locationString.Name = "locationString";
            // 
            // location
            // 
            resources.ApplyResources(this.location, "location");
            this.errorProvider.SetError(this.location, resources.GetString("location.Error"));
            this.errorProvider.SetIconAlignment(this.location, ((ErrorIconAlignment)(resources.GetObject("location.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.location, ((int)(resources.GetObject("location.IconPadding"))));
            this.location.Image = Scheduling.SchedulerResources.cabinet1;
            this.location.Name = "location";
            this.location.UseVisualStyleBackColor = true;
            this.location.Click += new EventHandler(this.addOneLocation_Click);
            // 
            // TimeSpanDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupLocation);
            this.Controls.Add(this.deleteButton);
            this.Controls.Add(this.groupDescription);
            this.Controls.Add(this.groupSpecificTimeSpan);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.radioIndefinitely);
            this.Controls.Add(this.radioOneMonthlyDay);
            this.Controls.Add(this.groupUntilType);
            this.Controls.Add(this.radioNDays);
            this.Controls.Add(this.groupMonthlyDay);
            this.Controls.Add(this.groupMonthlyType);
            this.Controls.Add(this.radioOneWeeklyDay);
            this.Controls.Add(this.groupWeeklyType);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "TimeSpanDialog";
            this.groupWeeklyType.ResumeLayout(false);
            this.groupWeeklyType.PerformLayout();
            this.groupMonthlyType.ResumeLayout(false);
            this.groupMonthlyType.PerformLayout();
            this.groupMonthlyDay.ResumeLayout(false);
            this.groupMonthlyDay.PerformLayout();
            this.groupUntilType.ResumeLayout(false);
            this.groupUntilType.PerformLayout();
            this.groupSpecificTimeSpan.ResumeLayout(false);
            this.groupSpecificTimeSpan.PerformLayout();
            this.groupDescription.ResumeLayout(false);
            this.groupDescription.PerformLayout();
            ((ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupLocation.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
