/*
 * Handles appointment search results, navigation and deletion for the schedule control, and paints
 * its week and day grids. A single deletion goes through a confirmation dialog, an optional veto
 * handler and the database, then may send SMS and email cancellation notices. Bulk deletion
 * confirms once and reloads the week when done. Painting is chosen by display mode and drawn in
 * layers: cell backgrounds and labels first, then time blocks (preferred, appointments,
 * unavailable), then region overlays and any drag preview on top. ShutDown can write a CSV export
 * of upcoming appointments and then stops the clock timer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Brividor.AppointmentClassLibrary;
using Brividor.IconsProvider;
using Brividor.ClientClassLibrary;
using Brividor.Billing;
using Microsoft.Reporting.WinForms;
using Brividor.SmsProviderGateway;
using Brividor.ModuleTemplateInterface;
using Brividor.RichEditorControls;
using Scheduling;
using Act = Brividor.GenericDatabaseLibrary.Action;
using Brividor.GenericDatabaseLibrary;

namespace Brividor.WeeklyScheduleControl
{
	public partial class ScheduleControl : UserControl
	{
        //**************
        //Event Handling
        //**************
        #region Event Handling
        public void FindAppointmentsResponse(List<Appointment> apptList)
        {
            // The whole result list is kept in dayAppointments before the dialog opens.
            this.dayAppointments = apptList;
            AppointmentsFoundDialog appointmentsFoundDialog = new AppointmentsFoundDialog(apptList, this, false);
            // Billing requests raised from inside the dialog are routed through BillAppointments
            // to CreateBillsForAppointments.
            appointmentsFoundDialog.BillAppointmentList += BillAppointments;

            if (appointmentsFoundDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Appointment app = appointmentsFoundDialog.SelectedAppointment;

                // OK can come back with no selection, so navigation only happens when an
                // appointment was actually picked.
                if (app != null)
                {
                    GoToAppointment(app, true);
                }
            }

            // Reached on both OK and cancel, so the dialog is always disposed here.
            appointmentsFoundDialog.Dispose();
        }

        private bool BillAppointments(List<Appointment> lapp)
        {
            return CreateBillsForAppointments(lapp);
        }

        #endregion

        //*********************
        // Methods
        //*********************
        #region Methods

        public void GoToAppointment(Appointment appointment, bool popDialog)
        {
            // The day is shown first, then the location is selected, so the appointment dialog
            // opens over the correct column.
            GoToDay(appointment.DateTime, false);
            SetSelectedLocation(appointment.LocationID);

            if (popDialog)
            {
                PopAppointmentDialog(appointment, false, false, false);
            }
        }

        public bool DeleteAppointment(Appointment app, bool forceDoNotCheckForVisit)
        {
            ConfirmDeleteAppointmentDialog dlg = new ConfirmDeleteAppointmentDialog(app);

            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {

                // Unless forceDoNotCheckForVisit is set, a registered deleteHandler can veto the
                // deletion by returning false; the database is then left untouched.
                if (!forceDoNotCheckForVisit && deleteHandler != null)
                {
                    if (!deleteHandler(app))
                        return false;
                }

                database.DeleteAppointment(app);

                // send SMS
                if (isPrinting)
                {
                    try
                    {
                        bool smsResult = smsManager.CancelAppointmentSms(app);
                    }
                    catch
                    {
                    }
                }

                // send Email
                if (options.SendEmail && emailHandler != null)
                {
                    if (app.Client != null)
                    {
                        if (app.DateTime > DateTime.Now)
                        {
                            TrySendAppointmentNotice(app, Act.Cancelled);
                        }
                    }

                }

                return true;
            }

            // Reached only when the confirmation is declined.
            dlg.Dispose();
            return false;
        }

        internal bool DeleteAppointments(List<Appointment> lapp)
        {
            // An empty list returns false without showing any dialog.
            if (lapp.Count == 0)
            {
                return false;
            }
            else if (lapp.Count == 1)
            {
                // A single appointment takes the one-appointment path, which also runs the veto
                // handler and the email notice.
                return DeleteAppointment(lapp[0]);
            }
            else
            {
                // Several appointments share one confirmation dialog. This path calls no
                // deleteHandler and sends no email.
                ConfirmDeleteAppointmentDialog dlg = new ConfirmDeleteAppointmentDialog(lapp);

                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    bool detachVisit = false;

                    // Answering No to this second prompt sets detachVisit, so each appointment's
                    // visit is detached before that appointment is deleted.
                    if (System.Windows.Forms.MessageBox.Show(Translate.Key_709, Translate.Key_172, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Hand) == System.Windows.Forms.DialogResult.No)
                    {
                        detachVisit = true;
                    }

                    foreach (Appointment app in lapp)
                    {
                        if (detachVisit)
                        {
                            database.MainDB.DetachVisitFromAppointment(app);
                        }

                        // Each deletion uses the synchronous call, so every delete finishes before
                        // the week is reloaded below.
                        database.DeleteAppointmentSynchronous(app);

                        // send SMS
                        if (isPrinting)
                        {
                            try
                            {
                                bool smsResult = smsManager.CancelAppointmentSms(app);
                            }
                            catch
                            {
                            }
                        }
                    }

                    dlg.Dispose();
                    // The week is reloaded once after the whole loop rather than once per
                    // appointment.
                    ReloadCurrentWeek(true);
                    return true;
                }

                dlg.Dispose();
                return false;
            }
        }

        public bool DeleteAppointment(Appointment app)
        {
            return DeleteAppointment(app, false);
        }

        internal Brividor.ClientClassLibrary.Patient FindPatient(string firstName, string lastName, DateTime dob)
        {
            if (clientDetailsDelegate != null)
            {
                // Patient lookup is delegated entirely; with no delegate registered the result is
                // null.
                return clientDetailsDelegate(firstName, lastName, dob);
            }

            return null;
        }

        #endregion

        //*********************
        // Paint Methods
        //*********************
        #region Paint Methods
        private void OnSchedulePaint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            // In the designer nothing is drawn, not even the border, so no runtime state is
            // touched.
            if (DesignMode == true)
            {
                return;
            }

            // Exactly one view is drawn, chosen by displayMode; the day view draws the column at
            // selectedDayIndex.
            if (displayMode == ScheduleDisplayMode.Week)
            {
                DrawWeekGrid(g);
            }
            else if (displayMode == ScheduleDisplayMode.Day)
            {
                DrawDayView(g, selectedDayIndex);
            }
            else if (displayMode == ScheduleDisplayMode.DaySegment)
            {
                DrawSchedule(g);
            }

            // Draw a black border around the grid
            g.DrawRectangle(Pens.Black, gridBounds);
        }

        internal void DrawWeekGrid(Graphics g)
        {
            // Each cell is one day wide and one hour tall; for example, with PixelsPerMinute 1.5 a
            // cell is 90 pixels high.
            Rectangle cellBounds = new Rectangle(gridBounds.X, gridBounds.Y, (int)WeekAppointmentBlock.PixelsPerDay, (int)(WeekAppointmentBlock.PixelsPerMinute * 60));

            // Time intervals
            for (int d = 0; d < dayCount; d++)
            {
                // The day name goes in a 20-pixel strip just above the grid, the same width as the
                // column.
                headerBounds.X = cellBounds.X;
                headerBounds.Y = gridBounds.Top - 20;
                headerBounds.Height = 20;
                headerBounds.Width = cellBounds.Width;

                g.DrawString(dayNames[d], labelFont, Brushes.Black, headerBounds, centeredFormat);

                // Even columns start with unavailableBrush and odd columns with holidayBrush, and
                // the two alternate per hour, giving a checkerboard.
                bool colourToggle = d % 2 != 0;

                for (int h = 0; h < displayEndHour; h++)
                {
                    if (colourToggle)
                    {
                        g.FillRectangle(holidayBrush, cellBounds);
                    }
                    else
                    {
                        g.FillRectangle(unavailableBrush, cellBounds);
                    }

                    g.DrawRectangle(Pens.DimGray, cellBounds);
                    g.DrawString(hourLabels[h], options.GridHoursFont, blockedBrush, cellBounds);

                    colourToggle = !colourToggle;
                    cellBounds.Offset(0, cellBounds.Height);
                }

                // The cell moves one column right and back up by displayEndHour cells, so the next
                // day starts at the top again.
                cellBounds.Offset(cellBounds.Width, -cellBounds.Height * displayEndHour);
            }

            if (options.ShadeWeekend)
            {
                // The weekend is the sixth and seventh columns: x starts five day-widths from the
                // grid's left edge, gets the light hatch, then moves one day right for the dark
                // hatch.
                Rectangle x = new Rectangle(gridBounds.X + cellBounds.Width * 5, gridBounds.Y, (int)WeekAppointmentBlock.PixelsPerDay, gridBounds.Height);
                g.FillRectangle(hatchBrushLight, x);
                x.Offset((int)WeekAppointmentBlock.PixelsPerDay, 0);
                g.FillRectangle(hatchBrushDark, x);
            }

            // Both regions start empty and only gather bounds; they are filled after all blocks
            // are painted so the overlays sit on top.
            Region unavailableNP = new Region(Rectangle.Empty);
            Region unavailableA = new Region(Rectangle.Empty);

            foreach (WeekAppointmentBlock obj in weekBlocks)
            {
                // First layer is preferred blocks. When non-preferred time is hidden they are not
                // drawn; their bounds are gathered instead.
                if (obj is PreferredTimeBlock)
                {
                    if (options.HideNonPreferredSchedule)
                    {
                        unavailableNP.Union(obj.Bounds);
                    }
                    else
                    {
                        obj.Paint(g);
                    }
                }
            }

            foreach (WeekAppointmentBlock obj in weekBlocks)
            {
                // Second layer is every block that is neither preferred nor unavailable, that is,
                // ordinary appointments.
                if (!(obj is UnavailableTimeBlock) && !(obj is PreferredTimeBlock))
                {
                    obj.Paint(g);
                }
            }

            foreach (WeekAppointmentBlock obj in weekBlocks)
            {
                if (obj is UnavailableTimeBlock)
                {
                    // With the overview overlay on, unavailable blocks whose DoctorIndex is not 0
                    // are merged into one region; those with DoctorIndex 0, and all of them when
                    // the overlay is off, paint themselves.
                    if (options.ShowUnavailableTimeInOverview && hasUnavailableTime)
                    {
                        if (obj.Appointment.DoctorIndex != 0)
                        {
                            unavailableA.Union(obj.Bounds);
                        }
                        else
                        {
                            obj.Paint(g);
                        }
                    }
                    else
                    { 
                        obj.Paint(g);
                    }
                }
            }

            if (options.HideNonPreferredSchedule)
            {
                // Complementing against gridBounds turns the gathered preferred area into
                // everything else in the grid, which is then covered with hiddenAreaBrush.
                unavailableNP.Complement(gridBounds);
                g.FillRegion(hiddenAreaBrush, unavailableNP);
            }
            else if (options.ShowUnavailableTimeInOverview && hasUnavailableTime)
            {
                Brush weekViewUnavailableBrush = options.UnavailableTimesColourSetting.CreateBrush();
                g.FillRegion(weekViewUnavailableBrush, unavailableA);
                weekViewUnavailableBrush.Dispose();
            }

            unavailableA.Dispose();
            unavailableNP.Dispose();

            // A firstDayOfWeek equal to dayCount draws no outline; any other value outlines that
            // column.
            if (firstDayOfWeek != dayCount)
            {
                g.DrawRectangle(selectionPen, columnBounds[firstDayOfWeek]);
            }
        }

        internal void DrawDayView(Graphics g, byte dayIndex)
        {
            // Day-view cells are one column wide and 15 minutes tall.
            RectangleF cellBounds = new RectangleF(gridBounds.X, gridBounds.Y, (float)AppointmentBlock.ColumnWidth, (float)(AppointmentBlock.PixelsPerMinute * 15f));
            bool alt;

            // Location name panels under the grid are drawn only when highlighting is on and
            // LastSelectedLocation is 255.
            if (options.HightlightLocations && options.LastSelectedLocation == 255)
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;

                // Each column is split into equal lanes, one per filtered location; a 300-pixel
                // column with three locations gives 100-pixel lanes.
                float separationLaneWidth = cellBounds.Width / options.MultiLocationsFiltered.Count;

                for (int day = 0; day < columnCount; day++)
                {
                    PointF dayStart = new PointF(gridBounds.Left + cellBounds.Width * day, gridBounds.Bottom);

                    for (int loc = 0; loc < options.MultiLocationsFiltered.Count; loc++)
                    {
                        int loc_i = options.MultiLocationsFiltered[loc];
                        AppointmentLocation _appLoc = options.Locations[loc_i];

                        if (options.LocationGroups != null)
                        {
                            // A 24-pixel opaque group-colour strip is drawn under each lane only
                            // when there is more than one location group.
                            if (options.LocationGroups.Count > 1)
                            {
                                SolidBrush locGroupBrush = LocationHelper.CreateLocationGroupBrush(_appLoc, options.LocationGroups, 255);
                                Rectangle locGroupBox = new Rectangle((int)(dayStart.X + separationLaneWidth * loc), gridBounds.Bottom, (int)separationLaneWidth, 24);
                                g.FillRectangle(locGroupBrush, locGroupBox);
                                locGroupBrush.Dispose();
                            }
                        }

                        // The name panel is inset 5 pixels on each side of its lane, 16 pixels
                        // tall, with corners of radius 4.
                        Rectangle namePanelRect = new Rectangle((int)(dayStart.X + 5 + separationLaneWidth * loc), gridBounds.Bottom, (int)(separationLaneWidth - 10), 16);
                        System.Drawing.Drawing2D.GraphicsPath namePanelPath = CreateRoundedPath(namePanelRect, 4);
                        Brush locationBackBrush = LocationHelper.CreateLocationBackgroundBrush(_appLoc);
                        g.FillPath(locationBackBrush, namePanelPath);
                        Pen locationPen = LocationHelper.CreateLocationForegroundPen(_appLoc, 1.0f);
                        g.DrawPath(locationPen, namePanelPath);
      
                        string name = _appLoc.Name;
                        // The smaller header font is used when four columns share the width.
                        Font f = (columnCount == 4 ? smallHeaderFont : dayHeaderFont);

                        // The name loses one trailing character at a time until, wrapped to the
                        // panel width, it measures no more than 20 pixels high; an empty name ends
                        // the loop.
                        while ((name).Length > 0)
                        {
                            SizeF txtSize = g.MeasureString(name, f, namePanelRect.Width);
                            if (txtSize.Height > 20) { name = name.Remove(name.Length - 1); }
                            else { break; }
                        }

                        g.DrawString(name, f, locationPen.Brush, namePanelRect, centeredFormat);

                        locationPen.Dispose();
                        locationBackBrush.Dispose();
                    }
                }
            }

            for (int day = 0; day < columnCount; day++)
            {
                alt = (day) % 2 != 0;

                // 4 / columnCount is integer division, so one column gives 4 * displayEndHour
                // quarter-hour slots, two give 2 * displayEndHour, and three or four give
                // displayEndHour slots per column.
                for (int time = 0; time < displayEndHour * (4 / columnCount); time++)
                {
                    if (alt)
                    {
                        g.FillRectangle(evenRowBrush, cellBounds);
                    }
                    else
                    {
                        g.FillRectangle(oddRowBrush, cellBounds);
                    }

                    g.DrawRectangle(Pens.DimGray, Rectangle.Ceiling(cellBounds));
                    
                    alt = !alt;

                    // label_i indexes both slotTimes and headerLabels; columns are laid out
                    // displayEndHour slots apart, so with one column it is simply the slot number.
                    int label_i = day * displayEndHour + time;
                    DateTime dayDateTime = CurrentDay.Date.Add(slotTimes[label_i]);
                    bool drawLabel = true;
                    // A callbackLocationId of 255 is replaced by the first filtered location, when
                    // one exists, before checking for appointments.
                    byte loc_i = callbackLocationId;

                    if (loc_i == 255)
                    {
                        if (options.MultiLocationsFiltered.Count > 0)
                        {
                            loc_i = (byte)options.MultiLocationsFiltered[0];
                        }
                    }

                    // The slot label is hidden when an appointment at that location starts exactly
                    // at this slot time, so it does not show through the block.
                    foreach (Appointment app in appointments)
                    {
                        if (app.DateTime == dayDateTime)
                        {
                            if (app.LocationID == loc_i)
                            {
                                drawLabel = false;
                                break;
                            }
                        }
                    }

                    if (drawLabel == true)
                    {
                        // While a drag preview exists, the label is also left out at the default
                        // appointment's time and location.
                        if (dragPreview == null || (defaultAppointment.DateTime != dayDateTime || defaultAppointment.LocationID != loc_i))
                        {
                            g.DrawString(headerLabels[label_i], options.GridHoursFont, futureDayBrush, cellBounds);
                        }
                    }

                    if (options.HighlightHours)
                    {
                        // The running minute count is the start-time minutes plus 15 per slot plus
                        // each earlier column's span. A line is drawn on the slot's top edge when
                        // it is a whole hour; with a start at :30, the third slot (30 + 30 = 60)
                        // gets the first line.
                        if (((dayStartTime.Minutes + (time * 15)) + (day * (displayEndHour * 60 / columnCount))) % 60 == 0)
                        {
                            g.DrawLine(selectionPen, cellBounds.Left, cellBounds.Top, cellBounds.Right, cellBounds.Top);
                        }
                    }

                    cellBounds.Offset(0, cellBounds.Height);
                }

                // Lane dividers and tints use cellBounds.X before the column offset below, so they
                // line up with the column just filled.
                if (options.HightlightLocations)
                {
                    if (options.LastSelectedLocation == 255)
                    {
                        // Draw separation lanes
                        Pen separationLanePen = new Pen(Color.AliceBlue, 0.1f);
                        separationLanePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                        float separationLaneWidth = cellBounds.Width / options.MultiLocationsFiltered.Count;

                        // Dividers start at the second lane, so no line is drawn over the column's
                        // own left edge.
                        for (int loc = 1; loc < options.MultiLocationsFiltered.Count; loc++)
                        {
                            g.DrawLine(separationLanePen, cellBounds.X + separationLaneWidth * loc, gridBounds.Top, cellBounds.X + separationLaneWidth * loc, gridBounds.Bottom);
                        }

                        separationLanePen.Dispose();

                        for (int loc = 0; loc < options.MultiLocationsFiltered.Count; loc++)
                        {
                            if (options.LocationGroups != null)
                            {
                                if (options.LocationGroups.Count > 1)
                                {
                                    int loc_i = options.MultiLocationsFiltered[loc];
                                    // Draw separation lanes
                                    SolidBrush locGroupBrush = LocationHelper.CreateLocationGroupBrush(options.Locations[loc_i], options.LocationGroups, 30);
                                    // The same group colour as the header strip, at alpha 30,
                                    // tints the lane over the full grid height.
                                    g.FillRectangle(locGroupBrush, cellBounds.X + separationLaneWidth * loc, gridBounds.Top, separationLaneWidth, gridBounds.Height);
                                    locGroupBrush.Dispose();
                                }
                            }
                        }
                    }
                }

                if (columnCount == 4)
                {
                    // Only the four-column layout moves to the next column and back to the top;
                    // the upward move matches its displayEndHour slots per column.
                    cellBounds.Offset(cellBounds.Width, -cellBounds.Height * displayEndHour);
                }
            }

            Region unavailableNP = new Region(Rectangle.Empty);
            Region unavailableA = new Region(Rectangle.Empty);

            foreach (AppointmentBlock so in timeBlocks)
            {
                // Each block pass below is limited to blocks in the column given by dayIndex.
                if (so.ColumnIndex == dayIndex)
                {
                    if (so is PreferredBlock)
                    {
                        if (!options.HideNonPreferredSchedule)
                        {
                            so.Paint(g);
                        }
                        else
                        {
                            // The region from GetRegion is merged into the hidden-area set and
                            // then disposed, since Union copies its shape.
                            Region cutOut = ((PreferredBlock)so).GetRegion();
                            unavailableNP.Union(cutOut);
                            cutOut.Dispose();
                        }
                    }
                }
            }

            foreach (AppointmentBlock so in timeBlocks)
            {
                if (so.ColumnIndex == dayIndex)
                {
                    if (!(so is PreferredBlock) && !(so is UnavailableBlock))
                    {
                        // While a drag is under way, the dragged appointment's own block draws
                        // only its background; the appointment itself is drawn last by
                        // PaintDraggedAppointment so it stays on top.
                        if (isBusy && ReferenceEquals(so.Appointment, draggedAppointment))
                        {
                            so.DrawBackground(g);
                            continue;

                        }

                        so.Paint(g);
                    }
                }
            }

            foreach (AppointmentBlock so in timeBlocks)
            {
                if (so.ColumnIndex == dayIndex)
                {
                    if (so is UnavailableBlock)
                    {
                        // As in the week view, unavailable blocks with a nonzero DoctorIndex are
                        // gathered for one overlay fill when the overlay is on; all others paint
                        // themselves.
                        if (options.ShowUnavailableTimeInOverview && hasUnavailableTime)
                        {
                            if (so.Appointment.DoctorIndex != 0)
                            {
                                unavailableA.Union(so.Bounds);
                                continue;
                            }
                        }

                        so.Paint(g);
                    }
                }
            }

            if (options.HideNonPreferredSchedule)
            {
                unavailableNP.Complement(gridBounds);
                g.FillRegion(hiddenAreaBrush, unavailableNP);
            }
            else if (options.ShowUnavailableTimeInOverview && hasUnavailableTime)
            {
                Brush dayViewUnavailableBrush = options.UnavailableTimesColourSetting.CreateBrush();
                g.FillRegion(dayViewUnavailableBrush, unavailableA);
                dayViewUnavailableBrush.Dispose();
            }

            unavailableA.Dispose();
            unavailableNP.Dispose();

            // The drag preview or dragged appointment is painted after every overlay so it is
            // never covered.
            if (!isBusy)
            {
                if (dragPreview != null)
                {
                    dragPreview.Paint(g);
                }
            }
            else
            {
                PaintDraggedAppointment(g);
            }
        }
        #endregion

        public void ShutDown()
        {
            if (options.AutoExportAppointmentsOnShutdown)
            {
                FindAppointmentData fad = new FindAppointmentData();
                // Appointments are searched from today's date to four days later, while the header
                // text names today through three days later.
                fad.rangeStart = DateTime.Now.Date;
                fad.rangeEnd = DateTime.Now.Date.AddDays(4);
                string csv = SchedulePrinter.BuildAppointmentDocument(database.FindAppointments(fad, false), String.Format("Appointments exported on:,,{0} - {1}" + Environment.NewLine, System.DateTime.Now.ToShortDateString(), System.DateTime.Now.AddDays(3).ToShortDateString()), true);
                // Exports go to a DailyAppointments folder under the user's Personal folder, which
                // is created if missing.
                string path = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "DailyAppointments");
                if (!System.IO.Directory.Exists(path))
                {
                    System.IO.DirectoryInfo di = System.IO.Directory.CreateDirectory(path);
                }

                // The file name holds the year, the unpadded month and the day padded to two
                // digits, so a run the same day overwrites that day's file.
                System.IO.File.WriteAllText(System.IO.Path.Combine(path, String.Format("{0}_ScheduleExport_{1}_{2:00}.csv", System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day)), csv);
            }

            // Setting the timer to null after disposing it means a second ShutDown call skips this
            // block.
            if (clockTimer != null)
            {
                clockTimer.Enabled = false;
                clockTimer.Stop();
                clockTimer.Dispose();
                clockTimer = null;
            }

        }
    }
}
