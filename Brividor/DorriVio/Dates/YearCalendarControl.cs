/*
 * Shows a whole year as twelve month calendars in a four-by-three grid under a title label that
 * shows the year. Setting Year retitles the control and points each month control at its month of
 * that year. The selection is read by joining every month's selected days, and written by giving
 * the whole list to each month. The weekday and whole-month helpers read the selection, add or
 * remove dates, and write it back through that same setter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Brividor.DorriVio.Dates.MonthCalendar;

namespace Brividor.DorriVio.Dates
{
    public class YearCalendarControl : UserControl
    {
        MonthCalendarControl[] _Calendars;
        /// <summary>
        /// Stays 0 only until the constructor sets it to the current year.
        /// </summary>
        int _Year = 0;
        MonthCalendarControl Jan;
        MonthCalendarControl Feb;
        MonthCalendarControl Mar;
        MonthCalendarControl Apr;
        MonthCalendarControl Mai;
        MonthCalendarControl Jun;
        MonthCalendarControl Jul;
        MonthCalendarControl Aug;
        MonthCalendarControl Sep;
        MonthCalendarControl Oct;
        MonthCalendarControl Nov;
        MonthCalendarControl Dec;
        Label _lblTitle;
        private IContainer components = null;

        public YearCalendarControl()
        {
            InitializeComponent();
            // Array index i stands for month i+1, so the order must stay January to December. This
            // must run after InitializeComponent, because the fields are null until then.
            _Calendars = new MonthCalendarControl[] { Jan, Feb, Mar, Apr, Mai, Jun, Jul, Aug, Sep, Oct, Nov, Dec };
            // Must follow building the array, because the Year setter writes to every entry of it.
            this.Year = DateTime.Now.Year;
        }

        /// <summary>
        /// Hidden stops the designer from writing Year into generated code, so the value always
        /// comes from the constructor or from code at runtime.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int Year
        {
            get { return _Year; }
            set {
                _Year = value;
                _lblTitle.Text = _Year.ToString();
                for (int i = 0; i < 12; i++){
                    _Calendars[i].SetMonth(i+1, _Year);
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<DateTime> SelectedDaysOfTheYear
        {
            // Builds a new list on each read, so changing the returned list does not change the
            // month controls until it is assigned back through the setter, as both helper methods
            // do.
            get {
                List<DateTime> dates = new List<DateTime>();
                // The result is in month order, January first.
                for (int i = 0; i < 12; i++) dates.AddRange(_Calendars[i].DaysSelected.ToArray());
                return dates;
            }
            set {
                for (int i = 0; i < 12; i++)
                {
                    // Every month receives the same full list.
                    _Calendars[i].DaysSelected = value;
                }
            }
        }

        /// <summary>
        /// Adds or removes every date of _Year that falls on the given weekday, then writes the
        /// result back so all twelve months update.
        /// </summary>
        internal void cliCheckOrUncheckDaysOfTheWeek(int DayOfWeek, bool check = true)
        {
            // 365 or 366 days from 1 January covers exactly this year and never spills into the
            // next.
            int DaysInTheYear = 365;
            if (DateTime.IsLeapYear(_Year)) DaysInTheYear = 366;
            // Starting from the current selection keeps days on other weekdays. The Contains
            // checks keep the list free of duplicates.
            List<DateTime> days = this.SelectedDaysOfTheYear;
            DateTime Now = new DateTime(_Year, 1, 1);
            // The parameter counts from Monday as 0, but System.DayOfWeek counts from Sunday as 0,
            // so it is shifted by one and 7 wraps to 0. For example, 0 becomes Monday (1), 5
            // becomes Saturday (6), and 6 becomes Sunday (0).
            int iDayInWeek = DayOfWeek + 1;
            if (iDayInWeek == 7) iDayInWeek = 0;
            DayOfWeek dw = (DayOfWeek)iDayInWeek;
            // For example, in 2024, a leap year that starts on Monday, DayOfWeek 0 matches i = 0,
            // 7, … 364, which gives 53 dates.
            for (int i = 0; i < DaysInTheYear; i++)
            {
                DateTime date = Now.AddDays(i);
                if (date.DayOfWeek == dw)
                {
                    if (check)
                    {
                        if (!days.Contains(date)) days.Add(date);
                    }
                    else
                    {
                        if (days.Contains(date)) days.Remove(date);
                    }
                }

            }
            this.SelectedDaysOfTheYear = days;
        }

        /// <summary>
        /// Adds every day of the month (1-12) to the selection, or removes them when select is false.
        /// </summary>
        public void SelectMonth(int month, bool select)
        {
            List<DateTime> days = this.SelectedDaysOfTheYear;
            // Throws for a month outside 1 to 12. For February 2024 this gives 29, so i runs from
            // 1 to 29.
            int daysInMonth = DateTime.DaysInMonth(_Year, month);
            for (int i = 1; i <= daysInMonth; i++)
            {
                DateTime date = new DateTime(_Year, month, i);
                if (select)
                {
                    if (!days.Contains(date)) days.Add(date);
                }
                else
                {
                    // List.Remove just returns false for a date that is not there, so no Contains
                    // check is needed in this branch.
                    days.Remove(date);
                }
            }
            this.SelectedDaysOfTheYear = days;
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing){
                // InitializeComponent never assigns components, so it stays null and only the base
                // Dispose does any work.
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places 220×167 month tiles at x 3, 227, 451 and 675 and at y 26, 199 and 372, below the
        /// 23-pixel title docked at the top. The constructor replaces the title's designer text
        /// when it sets Year.
        /// </summary>
        private void InitializeComponent()
        {
            this.Jan = new Brividor.DorriVio.Dates.MonthCalendar.MonthCalendarControl();
            this.Feb = new Brividor.DorriVio.Dates.MonthCalendar.MonthCalendarControl();
            this.Mar = new Brividor.DorriVio.Dates.MonthCalendar.MonthCalendarControl();
            this.Apr = new Brividor.DorriVio.Dates.MonthCalendar.MonthCalendarControl();
            this.Mai = new Brividor.DorriVio.Dates.MonthCalendar.MonthCalendarControl();
            this.Jun = new Brividor.DorriVio.Dates.MonthCalendar.MonthCalendarControl();
            this.Jul = new Brividor.DorriVio.Dates.MonthCalendar.MonthCalendarControl();
            this.Aug = new Brividor.DorriVio.Dates.MonthCalendar.MonthCalendarControl();
            this.Sep = new Brividor.DorriVio.Dates.MonthCalendar.MonthCalendarControl();
            this.Oct = new Brividor.DorriVio.Dates.MonthCalendar.MonthCalendarControl();
            this.Nov = new Brividor.DorriVio.Dates.MonthCalendar.MonthCalendarControl();
            this.Dec = new Brividor.DorriVio.Dates.MonthCalendar.MonthCalendarControl();
            this._lblTitle = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // Jan
            // 
            this.Jan.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Jan.Location = new System.Drawing.Point(3, 26);
            this.Jan.Name = "Jan";
            this.Jan.Size = new System.Drawing.Size(220, 167);
            this.Jan.TabIndex = 0;
            // 
            // Feb
            // 
            this.Feb.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Feb.Location = new System.Drawing.Point(227, 26);
            this.Feb.Name = "Feb";
            this.Feb.Size = new System.Drawing.Size(220, 167);
            this.Feb.TabIndex = 1;
            // 
            // Mar
            // 
            this.Mar.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Mar.Location = new System.Drawing.Point(451, 26);
            this.Mar.Name = "Mar";
            this.Mar.Size = new System.Drawing.Size(220, 167);
            this.Mar.TabIndex = 2;
            // 
            // Apr
            // 
            this.Apr.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Apr.Location = new System.Drawing.Point(675, 26);
            this.Apr.Name = "Apr";
            this.Apr.Size = new System.Drawing.Size(220, 167);
            this.Apr.TabIndex = 3;
            // 
            // Mai
            // 
            this.Mai.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Mai.Location = new System.Drawing.Point(3, 199);
            this.Mai.Name = "Mai";
            this.Mai.Size = new System.Drawing.Size(220, 167);
            this.Mai.TabIndex = 4;
            // 
            // Jun
            // 
            this.Jun.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Jun.Location = new System.Drawing.Point(227, 199);
            this.Jun.Name = "Jun";
            this.Jun.Size = new System.Drawing.Size(220, 167);
            this.Jun.TabIndex = 5;
            // 
            // Jul
            // 
            this.Jul.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Jul.Location = new System.Drawing.Point(451, 199);
            this.Jul.Name = "Jul";
            this.Jul.Size = new System.Drawing.Size(220, 167);
            this.Jul.TabIndex = 6;
            // 
            // Aug
            // 
            this.Aug.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Aug.Location = new System.Drawing.Point(675, 199);
            this.Aug.Name = "Aug";
            this.Aug.Size = new System.Drawing.Size(220, 167);
            this.Aug.TabIndex = 7;
            // 
            // Sep
            // 
            this.Sep.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Sep.Location = new System.Drawing.Point(3, 372);
            this.Sep.Name = "Sep";
            this.Sep.Size = new System.Drawing.Size(220, 167);
            this.Sep.TabIndex = 8;
            // 
            // Oct
            // 
            this.Oct.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Oct.Location = new System.Drawing.Point(227, 372);
            this.Oct.Name = "Oct";
            this.Oct.Size = new System.Drawing.Size(220, 167);
            this.Oct.TabIndex = 9;
            // 
            // Nov
            // 
            this.Nov.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Nov.Location = new System.Drawing.Point(451, 372);
            this.Nov.Name = "Nov";
            this.Nov.Size = new System.Drawing.Size(220, 167);
            this.Nov.TabIndex = 10;
            // 
            // Dec
            // 
            this.Dec.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Dec.Location = new System.Drawing.Point(675, 372);
            this.Dec.Name = "Dec";
            this.Dec.Size = new System.Drawing.Size(220, 167);
            this.Dec.TabIndex = 11;
            // 
            // _lblTitle
            // 
            this._lblTitle.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this._lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this._lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblTitle.ForeColor = System.Drawing.SystemColors.ControlDark;
            this._lblTitle.Location = new System.Drawing.Point(0, 0);
            this._lblTitle.Name = "_lblTitle";
            this._lblTitle.Size = new System.Drawing.Size(900, 23);
            this._lblTitle.TabIndex = 12;
            this._lblTitle.Text = "2015";
            this._lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // YearCalendarControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._lblTitle);
            this.Controls.Add(this.Dec);
            this.Controls.Add(this.Nov);
            this.Controls.Add(this.Oct);
            this.Controls.Add(this.Sep);
            this.Controls.Add(this.Aug);
            this.Controls.Add(this.Jul);
            this.Controls.Add(this.Jun);
            this.Controls.Add(this.Mai);
            this.Controls.Add(this.Apr);
            this.Controls.Add(this.Mar);
            this.Controls.Add(this.Feb);
            this.Controls.Add(this.Jan);
            this.Name = "YearCalendarControl";
            this.Size = new System.Drawing.Size(900, 543);
            this.ResumeLayout(false);
        }
    }
}
