/*
 * Sets up the weekly schedule control's three display modes (week, day, day segment) and its pixel
 * geometry, slot timetable and header text. SetDisplayMode applies one mode's button and header
 * state, then repaints and notifies listeners. ToggleColumnCount switches a day between one and
 * four columns and runs CalculateDimensions, RebuildAppointmentCaches, BuildSlotLabels and
 * RefreshCurrentWeekView in that order. CalculateDimensions derives shared per-minute and
 * per-column scales from the control size, displayEndHour and columnCount. BuildSlotLabels and
 * UpdateWeekHeader fill label lists that the mode methods index by selectedDayIndex, so those
 * lists must be filled before a day mode is applied.
 */
using System;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Threading;
using Scheduling;

namespace Brividor.WeeklyScheduleControl
{
    public partial class ScheduleControl : UserControl
    {
        #region Metodi

        /// <summary>
        /// Stores the mode before the apply step so the delegate and RefreshAppointmentList see the
        /// new value. A mode outside the three handled ones changes no controls but still repaints
        /// and notifies.
        /// </summary>
        private void SetDisplayMode(ScheduleDisplayMode mode)
        {
            displayMode = mode;
            if (displayMode == ScheduleDisplayMode.Week)
                ApplyWeekMode();
            else if (displayMode == ScheduleDisplayMode.Day)
                ApplyDayMode();
            else if (displayMode == ScheduleDisplayMode.DaySegment)
                ApplyDaySegmentMode();

            // Invalidate only queues a repaint, so painting runs after every change below is done.
            Invalidate();
            if (displayModeDelegate != null)
                displayModeDelegate(displayMode);
            if (appointmentListView != null)
                RefreshAppointmentList(); // Re-populate the list view
        }

        private void ApplyWeekMode()
        {
            // Disable navigation week back button
            this.backButton.Enabled = false;
            // The back button is disabled in week mode but still shows the week text and image.
            this.backButton.Text = SchedulerResources.WeekString;
            this.backButton.Image = SchedulerResources.Week;

            // Setup next/prev button for week
            this.headerLabel.Text = String.Format(this.dateFormatInfo, ResourceStrings.GetString(67533), weekStart, weekStart.AddDays(6));
            this.headerLabel.ForeColor = SystemColors.ControlText;
            this.headerLabel.Font = smallHeaderFont;

            // The four segment buttons are used only in day mode, so week mode hides them.
            column1Button.Visible = cancelButton.Visible = applyButton.Visible = closeButton.Visible = false;

            this.exportButton.Image = SchedulerResources.nav_left_blue1;
            this.navRightButton.Image = SchedulerResources.nav_right_blue1;

            this.columnToggleButton.Visible = false;
        }

        private void ApplyDayMode()
        {
            // Enable navigation week back button
            this.backButton.Enabled = true;
            // Day mode sets the header font and colour itself because week mode uses a smaller,
            // differently coloured font.
            this.backButton.Text = SchedulerResources.BackToWeekString;
            this.backButton.Image = SchedulerResources.Week;

            // Setup next/prev button for day view, top panel label
            this.headerLabel.Font = dayHeaderFont;
            this.headerLabel.ForeColor = Color.Crimson;
            // Needs dayAbbreviations filled by UpdateWeekHeader and selectedDayIndex in 0..6, or
            // the indexer throws.
            this.headerLabel.Text = dayAbbreviations[selectedDayIndex];

            column1Button.Visible = cancelButton.Visible = applyButton.Visible = closeButton.Visible = true;

            this.exportButton.Image = SchedulerResources.nav_left_green1;
            this.navRightButton.Image = SchedulerResources.nav_right_green1;

            this.columnToggleButton.Visible = true;
        }

        private void ApplyDaySegmentMode()
        {
            // Enable navigation week back button
            this.backButton.Enabled = true;
            this.backButton.Text = SchedulerResources.BackToDayString;
            this.backButton.Image = SchedulerResources.day;

            // This mode sets only the header text and colour, so the header keeps the font the
            // previous mode left on it.
            this.headerLabel.Text = dayAbbreviations[selectedDayIndex];
            this.headerLabel.ForeColor = Color.Crimson;

            column1Button.Visible = cancelButton.Visible = applyButton.Visible = closeButton.Visible = false;

            // Day segment mode uses the up and down images on the two navigation buttons.
            this.exportButton.Image = SchedulerResources.nav_up_green1;
            this.navRightButton.Image = SchedulerResources.nav_down_green1;

            this.columnToggleButton.Visible = false;
        }

        /// <summary>
        /// Flips between the only two column counts used here, 1 and 4. The button text names the
        /// layout a further click will switch to.
        /// </summary>
        private void ToggleColumnCount()
        {
            if (this.columnCount == 1)
            {
                this.columnCount = 4;
                this.columnToggleButton.Text = SchedulerResources.SingleColumnDay;
            }
            else
            {
                this.columnCount = 1;
                this.columnToggleButton.Text = SchedulerResources.FourColumnDay;
            }
            // CalculateDimensions copies columnCount into AppointmentBlock.SlotsPerHour and the
            // per-minute scales. BuildSlotLabels rebuilds slotTimes from it, so both must run
            // before the view is refreshed.
            CalculateDimensions();
            RebuildAppointmentCaches();
            BuildSlotLabels();
            RefreshCurrentWeekView();
        }

        private void InitializeGdis()
        {
            float fontSize;

            // The font size follows the primary screen's working width. For example, 1920 pixels
            // gives 10pt and 1280 gives 9pt.
            if (Screen.PrimaryScreen.WorkingArea.Width >= 4096)
            {
                fontSize = 12F;
            }
            else if (Screen.PrimaryScreen.WorkingArea.Width >= 2048)
            {
                fontSize = 11F;
            }
            else if (Screen.PrimaryScreen.WorkingArea.Width >= 1600)
            {
                fontSize = 10F;
            }
            else
            {
                fontSize = 9F;
            }

            // Initialize fonts
            this.labelFont = new Font("Microsoft Sans Serif", fontSize, FontStyle.Bold);
            
            headerBounds = new Rectangle(0, 0, 0, 0);

            // Initialize DayGridView specific stuff
            centeredFormat = new StringFormat();
            centeredFormat.Alignment = StringAlignment.Center;
            centeredFormat.LineAlignment = StringAlignment.Center;

            // Initialize cursor images
            this.blackCursor = new Cursor(GetType(), "BlackCursor.cur");
            // Only an Italian UI culture gets the Italian callback cursor; every other culture
            // gets the English one.
            if (Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "it")
            {
                this.callbackCursor = new Cursor(GetType(), "CallbackCursor-it.cur");
            }
            else
            {
                this.callbackCursor = new Cursor(GetType(), "CallbackCursor-en.cur");
            }


            leftAlignedFormat = new StringFormat();
            // Far alignment puts text against the trailing edge (the right in left-to-right
            // layouts), and the text is centred vertically.
            leftAlignedFormat.Alignment = StringAlignment.Far;
            leftAlignedFormat.LineAlignment = StringAlignment.Center;

            // Gives the renderer this control and the standard 32-pixel forbidden icon.
            AppointmentRenderer.CurrentSchedule = this;
            AppointmentRenderer.Icon = Brividor.IconsProvider.ScheduleIconsProvider.GetStandardIcon(Brividor.IconsProvider.StandardIcon.Forbidden, Brividor.IconsProvider.IconSize.Size32);
        }


        protected void CalculateDimensions()
        {
            #region Daygrid stuff

            // Each day column counts as one slot per hour for AppointmentBlock: 1 or 4.
            AppointmentBlock.SlotsPerHour = this.columnCount;

            // Dimensioni Controlgrid
            this.gridBounds.X = this.margin;
            // The 30 extra pixels at the top leave room for the 20-pixel segment buttons placed
            // above the grid at the end of this method.
            this.gridBounds.Y = this.margin + 30;
            this.gridBounds.Width = this.Size.Width - this.margin * 2;
            this.gridBounds.Height = this.Size.Height - (this.margin * 2 + 30);

            // Per 1 colonna
            this.cellSize.Width = this.gridBounds.Width / this.dayCount;
            // Example: a 800x600 control with margin 10, dayCount 7 and displayEndHour 12 gives a
            // 780x550 grid, so cells are 111 wide (780/7) and 45 high (550/12, truncated).
            this.cellSize.Height = (int)((double)this.gridBounds.Height / (double)this.displayEndHour);

            // Dimensioni DayGrid cioè aggiustamento dimensioni la 1/4 colonna
            if (this.columnCount == 4)
            {
                // Numero colonne giorno - dimensioni blocco
                this.dayColumnSize.Height = this.cellSize.Height;
                this.dayColumnSize.Width = this.gridBounds.Width / 4;

                // Block size
                this.minimumSize.Height = this.dayColumnSize.Height * 4;
                this.minimumSize.Width = this.dayColumnSize.Width * 4;
            }
            else
            {
                // Numero colonne giorno - dimensioni blocco
                this.dayColumnSize.Height = this.cellSize.Height / 4;
                this.dayColumnSize.Width = this.gridBounds.Width;

                // Block size
                this.minimumSize.Height = this.cellSize.Height * 4;
                this.minimumSize.Width = this.gridBounds.Width;
            }
            // Shrinks the grid to a whole number of cells. Continuing the example, 111*7=777 and
            // 45*12=540, so the leftover pixels are dropped.
            this.gridBounds.Width = (int)((double)this.cellSize.Width * (double)this.dayCount);
            this.gridBounds.Height = (int)((double)this.cellSize.Height * (double)this.displayEndHour);

            #endregion
            // cellSize.Height is an int, so dividing by 60d keeps the fraction: 45/60 gives 0.75
            // pixels per minute.
            WeekAppointmentBlock.PixelsPerMinute = (double)(this.cellSize.Height / 60d);
            WeekAppointmentBlock.PixelsPerDay = this.cellSize.Width;
            // 60/columnCount is integer division: 60 minutes for one column, 15 for four. With a
            // 540-pixel grid over 12 hours, this gives 0.75 and 3 pixels per minute.
            AppointmentBlock.PixelsPerMinute =
                (double)(this.gridBounds.Height) /
                (
                    (double)(this.displayEndHour) *
                    (double)(60 / columnCount)
                );

            AppointmentBlock.ColumnWidth =
                (double)(
                    (double)
                    this.gridBounds.Width / (double)columnCount
                );

            // Example: 540/(12*15) is 3.0, doubled to 6 pixels per minute.
            AppointmentPainter.PixelsPerMinute = 2*(double)(
                gridBounds.Height / (double)(displayEndHour * 15));
            
            AppointmentPainter.ColumnWidth = gridBounds.Width;
            
            AppointmentRenderer.DefaultBounds = this.gridBounds;
            AppointmentRenderer.SlotDuration = dayStartTime;
            AppointmentRenderer.Opacity = this.displayEndHour;

            // columnBounds is filled with seven adjacent day rectangles of equal width, each moved
            // one day width to the right of the previous one, so the array needs at least seven
            // entries.
            columnBounds[0] = new Rectangle(
                this.gridBounds.Left,
                this.gridBounds.Top,
                (int)WeekAppointmentBlock.PixelsPerDay,
                this.gridBounds.Height);
                for (int i = 1; i < 7; i++)
                {
                columnBounds[i] = columnBounds[i - 1];
                columnBounds[i].Offset(
                    columnBounds[0].Width, 0);
                }

            // The four segment buttons each take a quarter of the grid width. With 777 pixels and
            // left 10, segmentWidth is 194.25, Lefts truncate to 10, 204, 398 and 592, and each
            // button is 194 wide.
            double segmentWidth = (double)this.gridBounds.Width / 4d;
            this.column1Button.Left = (int)(this.gridBounds.Left +
                segmentWidth * 0);
            this.column1Button.Top = this.gridBounds.Top - 20;
            this.column1Button.Height = 20;
            this.column1Button.Width = (int)segmentWidth;

            this.cancelButton.Left = (int)(this.gridBounds.Left +
                segmentWidth * 1);
            this.cancelButton.Top = this.gridBounds.Top - 20;
            this.cancelButton.Height = 20;
            this.cancelButton.Width = (int)segmentWidth;

            this.applyButton.Left = (int)(this.gridBounds.Left +
                segmentWidth * 2);
            this.applyButton.Top = this.gridBounds.Top - 20;
            this.applyButton.Height = 20;
            this.applyButton.Width = (int)segmentWidth;

            this.closeButton.Left = (int)(this.gridBounds.Left +
                segmentWidth * 3);
            this.closeButton.Top = this.gridBounds.Top - 20;
            this.closeButton.Height = 20;
            this.closeButton.Width = (int)segmentWidth;
        }

        private void BuildSlotLabels()
        {
            this.hourLabels.Clear();
            for (int i = 0; i < this.displayEndHour; i++)
            {
                // One label per displayed hour, counted from dayStartTime.
                TimeSpan thisSpan = this.dayStartTime + new TimeSpan(i, 0, 0);
                this.hourLabels.Add(String.Format(ResourceStrings.GetString(67604), thisSpan.Hours, thisSpan.Minutes));
            }
            // The span each column covers when the day is split across columns. For 12 hours in 4
            // columns it is 3h (180 min). For 10 hours it is 2h plus 2*15 = 150 min, which equals
            // 10 quarter-hours per column.
            TimeSpan timePassage = new TimeSpan((int)this.displayEndHour / this.columnCount, (int)this.displayEndHour % this.columnCount * 15, 0);

            this.headerLabels.Clear();
            this.slotTimes.Clear();

            for (int i = 0; i < this.columnCount; i++)
            {
                // 4/columnCount gives 4 quarter-hours per hour with one column and 1 with four.
                // Either way the result is 4*displayEndHour slots in time order. Column i starts
                // i*timePassage after dayStartTime.
                for (int j = 0; j < this.displayEndHour * (4 / this.columnCount); j++)
                {
                    TimeSpan additionalTimeForBlock = new TimeSpan(0, j * 15 + i * (int)timePassage.TotalMinutes, 0);
                    TimeSpan thisSpan = this.dayStartTime + additionalTimeForBlock;
                    this.slotTimes.Add(thisSpan);
                    this.headerLabels.Add(String.Format(ResourceStrings.GetString(67604), thisSpan.Hours, thisSpan.Minutes));
                }
            }
            // Nine labels split the displayed span into eighths. For example, a start of 8:00 over
            // 12 hours gives 8:00, 9:30, 11:00 and so on up to 20:00, with the minutes truncated
            // to whole numbers.
            for (int i = 0; i < 9; i++)
            {
                TimeSpan thisSpan = new TimeSpan(0, (int)(this.dayStartTime.TotalMinutes + ((int)this.displayEndHour * 60) * i / 8), 0);
                this.dayLabels[i] = String.Format(ResourceStrings.GetString(67604), thisSpan.Hours, thisSpan.Minutes);
            }

            // Setup day segments label

            column1Button.Text = this.headerLabels[0];
            // Index k*displayEndHour is k*displayEndHour quarter-hours after the start in both
            // layouts, so the four buttons show the start of each quarter of the day. With 12
            // hours from 8:00 they show 8:00, 11:00, 14:00 and 17:00.
            cancelButton.Text = this.headerLabels[(int)this.displayEndHour];
            applyButton.Text = this.headerLabels[2 * (int)this.displayEndHour];
            closeButton.Text = this.headerLabels[3 * (int)this.displayEndHour];

            // The end-of-range label is added after the button texts are read, giving headerLabels
            // 4*displayEndHour+1 entries without moving the indices used above.
            TimeSpan lastHour = dayStartTime + new TimeSpan(this.displayEndHour, 0, 0);

            this.headerLabels.Add(String.Format(ResourceStrings.GetString(67604), lastHour.Hours, lastHour.Minutes));
        }

        private void UpdateWeekHeader()
        {
            #region Setup current week view label

            this.headerLabel.Text = String.Format(
                this.dateFormatInfo, ResourceStrings.GetString(67533),
                this.weekStart, this.weekStart.AddDays(6));

            #endregion

            #region Initialize week day labels, block day labels

            this.dayNames.Clear();
            this.dayAbbreviations.Clear();

            for (int i = 0; i < 7; i++)
            {
                // DayNames is indexed by DayOfWeek, where Sunday is 0, so the name always matches
                // the actual date whatever weekday weekStart falls on.
                this.dayNames.Add(String.Format(
                    this.dateFormatInfo,
                    ResourceStrings.GetString(1819),
                    this.dateFormatInfo.DayNames[(int)this.weekStart.AddDays(i).DayOfWeek],
                    this.weekStart.AddDays(i).Day));
                this.dayAbbreviations.Add(String.Format(
                    this.dateFormatInfo,
                    ResourceStrings.GetString(67631),
                    this.weekStart.AddDays(i)));
            }

            // Depends on the enum's numeric order: Day and any mode with a higher value show the
            // selected day's abbreviation instead of the week range.
            if (this.displayMode >= ScheduleDisplayMode.Day)
                this.headerLabel.Text = this.dayAbbreviations[(int)this.selectedDayIndex];

            #endregion
        }


        #endregion
    }
}
