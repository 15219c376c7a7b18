/*
 * Runs the schedule control's SMS, time-search, preferred-time, tip and drag features, mostly by
 * opening modal dialogs and applying their results to appointments, the options object and the
 * database. Automatic SMS scheduling widens a date window past Sundays and holidays, loads those
 * appointments with their clients and passes them to smsManager. Three search helpers share
 * options.FindAvailableTimeSpanData to move the view, book a client or move an appointment.
 * Dragging in day view is a mouse-down, mouse-move, paint and mouse-up sequence that shares
 * draggedAppointment, dayLayout, lastMouseLocation, mouseDownLocation, lastRefresh and isBusy, so
 * the handlers must run in that order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using Brividor.AppointmentClassLibrary;
using Brividor.ClientClassLibrary;
using Brividor.GenericDatabaseLibrary;
using Scheduling;

namespace Brividor.WeeklyScheduleControl
{
    public partial class ScheduleControl : UserControl
    {
        /// <summary>
        /// Perform automatic SMS scheduling on displayed appointments
        /// </summary>
        public void PerformAutomaticSmsScheduling()
        {
            // A zero daily limit is replaced with 50 before the check, and the new value stays in
            // the options object.
            if (options.AutoSmsOptions.MaxSmsScheduledPerDay == 0)
            {
                options.AutoSmsOptions.MaxSmsScheduledPerDay = 50;
            }
            if (AutomaticSmsManagement.CheckSmsDailyLimit(options.AutoSmsOptions) == false)
            {
                return;
            }
            try
            {
                // The window starts daysBeforeAppointment days and one hour from now. Because the
                // query below uses only the date part, the hour matters only near midnight: at
                // 23:30 it pushes the start to the next day.
                DateTime intervalDateStart = DateTime.Now.AddDays(
                    options.AutoSmsOptions.daysBeforeAppointment)
                    .AddHours(1);
                DateTime intervalDateEnd = DateTime.Now.Date.AddDays(
                    options.AutoSmsOptions.DaysScheduleAhead + 1);
                int daysToIgnore = 0;
                // Counts the Sundays and holidays among the DaysScheduleAhead + 1 days from the
                // start date, so the end date can be pushed out by that many days. With
                // DaysScheduleAhead = 2, three days are checked, and if one is a Sunday the window
                // ends one day later.
                for (int i = 0; i < options.AutoSmsOptions.DaysScheduleAhead + 1; ++i)
                {
                    DateTime dateItem = intervalDateStart.AddDays(i);
                    if (dateItem.DayOfWeek == DayOfWeek.Sunday ||
                        Brividor.VelriTra.DatesHelper.IsHoliday(dateItem) == true)
                    {
                        ++daysToIgnore;
                    }
                }
                intervalDateEnd = intervalDateEnd.AddDays(daysToIgnore);
                var appts = database.GetAppointmentsInInterval(
                        intervalDateStart.Date,
                        intervalDateEnd.Date,
                        true);
                // Each appointment with a nonzero ClientID gets its client loaded before the list
                // goes to smsManager; appointments with ClientID 0 keep whatever Client they
                // already had.
                foreach (Appointment appt in appts)
                {
                    if (appt.ClientID != 0)
                    {
                        appt.Client = (ClientClassLibrary.Client)
                            database.ClientSupplier.GetPatient(appt.ClientID, false);
                    }
                }
                if (smsManager != null)
                {
                    int smsScheduled = smsManager.CheckAppointmentsToProcess(appts, false);
                }
            }
            catch (Exception ex)
            {
                // Any failure while building or processing the list shows a message box rather
                // than propagating to the caller.
                var ret = MessageBox.Show("Error - " + ex.Message);
            }
        }

        /// <summary>
        /// Display the sms log
        /// </summary>
        public void ShowSmsLog()
        {
            if (smsManager == null)
            {
                return;
            }
            SmsLogDialog dlg = new SmsLogDialog();
            dlg.Log = smsManager.Log;
            // The dialog receives log changes only while it is shown modally. The handler is
            // removed after ShowDialog returns; removing a new delegate for the same target and
            // method works because delegates compare equal by target and method, and it keeps the
            // manager from calling into the disposed dialog.
            smsManager.LogChanged += new LogHandler(dlg.smsAppointmentManagement_LogChanged);
            dlg.ShowDialog();
            smsManager.LogChanged -= new LogHandler(dlg.smsAppointmentManagement_LogChanged);
            dlg.Dispose();
        }

        /// <summary>
        /// Whether the automated sms sender is busy.
        /// </summary>
        public bool IsBusySendingSms
        {
            get
            {
                // False whenever no SMS manager exists.
                return smsManager != null && smsManager.IsBusy;
            }
        }

        /// <summary>
        /// Find an available time span and go to its day
        /// </summary>
        private void FindAndGoToAvailableTimeSpan()
        {
            FindAvailableTimeSpansForm frm = new FindAvailableTimeSpansForm(this);
            // The last saved search settings are loaded into the form, and whatever the form holds
            // afterwards is saved back even if the user cancels, so the next search starts from
            // them.
            if (options.FindAvailableTimeSpanData != null)
            {
                frm.FindData = options.FindAvailableTimeSpanData;
            }
            if (frm.ShowDialog() == DialogResult.OK)
            {
                if (frm.SelectedTimeSpan != null)
                {
                    GoToDay(frm.SelectedTimeSpan.DateTime, false);
                }
            }
            options.FindAvailableTimeSpanData = frm.FindData;
            frm.Dispose();
        }

        /// <summary>
        /// Find an available time span for a particular patient and book an appointment there
        /// </summary>
        private void FindTimeSpanAndBookClientAppointment(Client client)
        {
            FindAvailableTimeSpansForm frm = new FindAvailableTimeSpansForm(this);
            if (options.FindAvailableTimeSpanData != null)
            {
                frm.FindData = options.FindAvailableTimeSpanData;
            }
            if (frm.ShowDialog() == DialogResult.OK)
            {
                if (frm.SelectedTimeSpan != null)
                {
                    // The view moves to the chosen day first, then a new appointment with ID 0 and
                    // the default duration in minutes is built there for the client and current
                    // doctor.
                    GoToDay(frm.SelectedTimeSpan.DateTime, true);
                    Appointment apptNew = new Appointment(0,
                            frm.SelectedTimeSpan.DateTime,
                            new TimeSpan(0, options.DefaultAppointmentDuration, 0),
                            client, "", DoctorIndex);
                    // The first colour matching IsColourDefaultForSelectedDoctor is applied; when
                    // none matches, the appointment keeps the colour ID its constructor gave it.
                    AppointmentColour col = database.GetAppointmentColours(false).Find(IsColourDefaultForSelectedDoctor);
                    if (col != null)
                    {
                        apptNew.CustomColourID = col.ID;
                    }
                    // The location comes from the chosen span, since it can differ from the
                    // location currently shown.
                    apptNew.LocationID = frm.SelectedTimeSpan.LocationID;
                    bool appointmentMade = PopAppointmentDialog(apptNew, true, false, false);
                }
            }
            options.FindAvailableTimeSpanData = frm.FindData;
            frm.Dispose();
        }

        /// <summary>
        /// Find an available time span to move an appointment to
        /// </summary>
        private void FindAndMoveAppointmentTimeSpan(Brividor.AppointmentClassLibrary.Appointment appt)
        {
            FindAvailableTimeSpansForm frm = new FindAvailableTimeSpansForm(this);
            FindAvailableTimeSpanData currentData;
            // The saved settings are cloned so that narrowing the search to this appointment's
            // duration and location does not change the stored settings. This method never writes
            // the search data back.
            if (options.FindAvailableTimeSpanData != null)
            {
                currentData = (FindAvailableTimeSpanData)options.FindAvailableTimeSpanData.Clone();
            }
            else
            {
                currentData = (FindAvailableTimeSpanData)frm.FindData.Clone();
            }
            currentData.minimumDurationMinutes = appt.DurationMinutes;
            currentData.possibleLocationIDs.Clear();
            currentData.possibleLocationIDs.Add(appt.LocationID);
            currentData.startDatePreset = FindDatePreset.CustomDate;

            frm.FindData = currentData;

            if (frm.ShowDialog() == DialogResult.OK)
            {
                if (frm.SelectedTimeSpan != null)
                {
                    // Snapshot of the appointment, so every field can be restored if the edit
                    // dialog is cancelled.
                    Appointment apptOld = new Appointment(appt);
                    apptOld.CopyFromAppointment(appt);
                    // Move the appt to the new time and relocate if required
                    AvailableTimeSpan selectedSpan = frm.SelectedTimeSpan;
                    // The appointment itself is changed before the dialog opens, so the dialog
                    // shows the proposed time and location.
                    appt.DateTime = selectedSpan.DateTime;
                    appt.LocationID = selectedSpan.LocationID;
                    if (PopAppointmentDialog(appt, true, true, false) == false)
                    {
                        // Revert
                        appt.CopyFromAppointment(apptOld);
                    }
                    else
                    {
                        // Did not get cancelled
                        GoToDay(appt.DateTime, false);
                    }
                }
            }
            frm.Dispose();
        }

        /// <summary>
        /// Subscribe to the events that display the introduction tips
        /// </summary>
        private void SubscribeIntroductionTipEvents()
        {
            // Marks the control dirty as well as attaching the two tip handlers; both handlers are
            // detached together in OnVisibleChangedShowTips.
            isDirty = true;

            VisibleChanged += new EventHandler(OnVisibleChangedShowTips);

            DisplayModeChanged += new ScheduleDisplayModeHandler(OnDisplayModeChangedShowTips);
        }

        /// <summary>
        /// When the display mode changes, display hints
        /// </summary>
        private void OnDisplayModeChangedShowTips(ScheduleDisplayMode currentMode)
        {
            // Tips are shown only while the control is visible; a mode change while hidden does
            // nothing.
            if (Visible == false)
            {
                return;
            }
            ShowIntroductionTips(false);
        }

        /// <summary>
        /// When schedule control becomes visible do various switches
        /// </summary>
        private void OnVisibleChangedShowTips(object sender, EventArgs e)
        {
            if (Visible == true)
            {
                ShowIntroductionTips(false);
            }
            // Once the user has turned off tips for all three modes, both handlers detach
            // themselves so they stop running. The check only happens when visibility changes.
            if (options.AutoShowHintsDay == false &&
                options.AutoShowHintsDetails == false &&
                options.AutoShowHintsWeek == false)
            {
                VisibleChanged -= new EventHandler(OnVisibleChangedShowTips);
                DisplayModeChanged -= new ScheduleDisplayModeHandler(OnDisplayModeChangedShowTips);
            }
        }

        /// <summary>
        /// Pop out an introduction dialog showing a few hints for using the schedule control.
        /// </summary>
        public void ShowIntroductionTips(Boolean overrideCount = false)
        {
            Boolean displayDialogForThisMode = false;
            // When overrideCount is true the dialog is shown whatever the options say and whether
            // or not it was shown before in this mode.
            if (overrideCount == true)
            {
                displayDialogForThisMode = true;
            }
            else
            {
                switch (displayMode)
                {
                    case ScheduleDisplayMode.Week:
                        if (options.AutoShowHintsWeek)
                        {
                            displayDialogForThisMode = true;
                        }
                        break;
                    case ScheduleDisplayMode.Day:
                        if (options.AutoShowHintsDay)
                        {
                            displayDialogForThisMode = true;
                        }
                        break;
                    case ScheduleDisplayMode.DaySegment:
                        if (options.AutoShowHintsDetails)
                        {
                            displayDialogForThisMode = true;
                        }
                        break;
                }
                // buttonStates, indexed by the display mode's integer value, records which modes
                // have already shown their tip in this control, so an automatic tip appears at
                // most once per mode.
                if (buttonStates[(int)displayMode] == true)
                {
                    displayDialogForThisMode = false; // Shown once in this display mode for this schedule control
                }
            }
            if (displayDialogForThisMode == true)
            {
                // The mode is marked as shown before the dialog opens. With overrideCount true in
                // a mode not listed below, only this flag is set and no dialog appears.
                buttonStates[(int)displayMode] = true;

                switch (displayMode)
                {
                    case ScheduleDisplayMode.Week:
                        WeekIntroductionDialog frm1 = new WeekIntroductionDialog();
                        // Cancelling a tip dialog turns off automatic tips for that mode in the
                        // options, which later lets OnVisibleChangedShowTips detach the handlers.
                        if (frm1.ShowDialog() == DialogResult.Cancel)
                        {
                            options.AutoShowHintsWeek = false;
                        }
                        frm1.Dispose();
                        break;
                    case ScheduleDisplayMode.Day:
                        DayIntroductionDialog frm2 = new DayIntroductionDialog();
                        if (frm2.ShowDialog() == DialogResult.Cancel)
                        {
                            options.AutoShowHintsDay = false;
                        }
                        frm2.Dispose();
                        break;
                    case ScheduleDisplayMode.DaySegment:
                        DayDetailIntroductionDialog frm3 = new DayDetailIntroductionDialog();
                        if (frm3.ShowDialog() == DialogResult.Cancel)
                        {
                            options.AutoShowHintsDetails = false;
                        }
                        frm3.Dispose();
                        break;
                }
            }
        }

        /// <summary>
        /// Popup a dialog where time can be blocked out as unavailable
        /// </summary>
        private void OnAddTimeSpanClick(object sender, EventArgs e)
        {
            if (isLocked)
            {
                return;
            }
            int useDoctor;
            // Without unavailable time the current doctor is used; otherwise the user must pick
            // one, and an index of zero or less ends the command.
            if (hasUnavailableTime == false)
            {
                useDoctor = DoctorIndex;
            }
            else
            {
                useDoctor = Doctor.SelectDoctorIndex(false, null, 0);
                if (useDoctor <= 0)
                {
                    return;
                }
            }
            // The dialog is bounded by the day start time and display end hour and opens on the
            // current day rounded by RoundToWorkHoursStep.
            TimeSpanDialog dlgTimeSpan = new TimeSpanDialog(dayStartTime, displayEndHour,
                RoundToWorkHoursStep(CurrentDay), callbackLocationId, this, TimeSpanType.PreferredTime, useDoctor);
            if (dlgTimeSpan.ShowDialog() == DialogResult.OK)
            {
                // The dialog may create several spans, and all of them are stored as preferred times in one
                // call.
                List<MarkedTimeSpan> createdSpans = dlgTimeSpan.TimesCreated;
                database.CreateMarkedTimeSpanList(createdSpans, TimeSpanType.PreferredTime);
            }
            dlgTimeSpan.Dispose();
        }

        /// <summary>
        /// Modify the selected preferred time
        /// </summary>
        private void OnModifyPreferredTimeClick(object sender, EventArgs e)
        {
            ModifyPreferredTime(selectedAppointment as PreferredTime);
        }

        /// <summary>
        /// Try to modify a marked time as a preferred time
        /// </summary>
        public Boolean ModifyPreferredTime(PreferredTime time)
        {
            PreferredTime modifiedPreferredTime = new Brividor.AppointmentClassLibrary.PreferredTime(time);

            // Provide them with a dialog to edit the preferred time
            TimeSpanDialog dlgTimeSpan = new TimeSpanDialog(dayStartTime, displayEndHour,
                RoundToWorkHoursStep(CurrentDay), time.LocationID, this, TimeSpanType.PreferredTime, time.DoctorIndex);
            dlgTimeSpan.TimeSpanToModify = time;
            try
            {
                // The dialog result picks the action. OK saves the edited span only if
                // creationHandler accepts it, yet still returns true; Cancel returns false; Abort
                // deletes the original span and returns true; any other result returns false.
                switch (dlgTimeSpan.ShowDialog())
                {
                    case DialogResult.OK:
                        PreferredTime modifiedTime = (PreferredTime)dlgTimeSpan.TimeSpanToModify;
                        if (creationHandler(modifiedTime))
                        {
                            database.ModifyAppointment(modifiedTime);
                        }
                        return true;
                    case DialogResult.Cancel:
                        return false;
                    case DialogResult.Abort:
                        bool deleted = database.DeleteAppointment(time);
                        return true;
                    default:
                        break;
                }
                return false;
            }
            finally
            {
                // Runs on every return path, so the dialog is disposed whichever result came back.
                dlgTimeSpan.Dispose();
            }
        }

        /// <summary>
        /// Delete the selected preferred time.
        /// </summary>
        private void OnDeletePreferredTimeClick(object sender, EventArgs e)
        {
            database.DeleteAppointment(selectedAppointment as PreferredTime);
        }

        /// <summary>
        /// Popup a dialog where allow time to be blocked out as preferred time
        /// </summary>
        private void OnAddPreferredTimeClick(object sender, EventArgs e)
        {
            if (isLocked)
            {
                return;
            }

            // The new span starts at the time under the last mouse-down point and lasts one hour
            // until the dialog changes it.
            DateTime dtPreferred = GetTimeForPoint(mouseDownPoint);

            PreferredTime preferred = new Brividor.AppointmentClassLibrary.PreferredTime(0,
                dtPreferred, new TimeSpan(1, 0, 0), "", DoctorIndex);
            if (hasUnavailableTime == false)
            {
                preferred.DoctorIndex = DoctorIndex;
            }
            else
            {
                preferred.DoctorIndex = Doctor.SelectDoctorIndex(false, null, 0);
                if (preferred.DoctorIndex <= 0)
                {
                    // A doctor index of zero or less means no doctor was chosen, so nothing is
                    // created.
                    return;
                }
            }
            preferred.LocationID = callbackLocationId;

            TimeSpanDialog dlgTimeSpan = new TimeSpanDialog(dayStartTime, displayEndHour,
                RoundToWorkHoursStep(CurrentDay), callbackLocationId, this, TimeSpanType.PreferredTime, preferred.DoctorIndex);
            dlgTimeSpan.TimeSpanToModify = preferred;
            if (dlgTimeSpan.ShowDialog() == DialogResult.OK)
            {
                preferred = (PreferredTime)dlgTimeSpan.TimeSpanToModify;
                // The span is written synchronously only when creationHandler accepts it, and the
                // week is reloaded so it appears at once.
                if (creationHandler(preferred))
                {
                    database.CreateMarkedTimeSpanSynchronous(preferred, TimeSpanType.PreferredTime, true);
                    ReloadCurrentWeek(false);
                }
            }
            dlgTimeSpan.Dispose();
        }

        /// <summary>
        /// Show/hide non-preferred times
        /// </summary>
        private void OnHideNonPreferredCheckedChanged(object sender, EventArgs e)
        {
            // While showTooltips is false this handler ignores the change;
            // SyncHideNonPreferredCheckBox relies on that to set the check box without saving or
            // refreshing.
            if (showTooltips == false)
            {
                return;
            }
            // The check state of shareEmailItem is saved as HideNonPreferredSchedule, and the
            // split button image shows which state is active.
            options.HideNonPreferredSchedule = shareEmailItem.Checked;
            if (shareEmailItem.Checked)
            {
                shareSplitButton.Image = Scheduling.SchedulerResources.star_grey1;
            }
            else
            {
                shareSplitButton.Image = Scheduling.SchedulerResources.star_yellow;
            }
            RefreshCurrentWeekView();
        }

        /// <summary>
        /// Show/hide preferred time spans
        /// </summary>
        private void OnHighlightCheckedChanged(object sender, EventArgs e)
        {
            // When highlighting is on, grid lines and showRegularAppointments are both turned off.
            showGridLines = exportPrinterItem.Checked == false;
            showRegularAppointments = showGridLines;
            // The split button image shows whether highlighting is on, and autoScroll is set
            // before the view is refreshed.
            if (exportPrinterItem.Checked)
            {
                shareSplitButton.Image = Scheduling.SchedulerResources.star_blue1;
            }
            else
            {
                shareSplitButton.Image = Scheduling.SchedulerResources.star_yellow;
            }
            autoScroll = true;
            RefreshCurrentWeekView();
        }

        /// <summary>
        /// Check whether preferred time spans should be hidden while doing initialisation
        /// </summary>
        private void SyncHideNonPreferredCheckBox()
        {
            // showTooltips is false only around this assignment, so the change handler returns
            // early and the option is not written back to itself.
            showTooltips = false;
            shareEmailItem.Checked = options.HideNonPreferredSchedule;
            showTooltips = true;
        }

        /// <summary>
        /// Handle mouse-down and see whether an appointment has been clicked on.
        /// </summary>
        private void OnMouseDownStartDrag(MouseEventArgs e)
        {
            if (e.Button != System.Windows.Forms.MouseButtons.Left)
            {
                return;
            }
            if (isLocked)
            {
                return;
            }
            // Drag starts only with the left button, when the control is unlocked, dragging is
            // enabled in options and the view is in day mode. isBusy then tells OnMouseUpDrop
            // whether a drag is in progress.
            if (options.DragAppointments && displayMode == ScheduleDisplayMode.Day)
            {
                draggedAppointment = GetAppointmentAt(e.Location, false, true);
                if (draggedAppointment == null)
                {
                    isBusy = false;
                }
                else
                {
                    isBusy = true;
                    // Both points start at the press position. lastMouseLocation is not updated
                    // while moving, so later deltas and the drag threshold are measured from the
                    // press.
                    mouseDownLocation = lastMouseLocation = e.Location;
                    foreach (AppointmentBlock block in timeBlocks)
                    {
                        if (block.Appointment == draggedAppointment)
                        {
                            dayLayout = block;
                            // dragStartLocation keeps the press offset inside the appointment's
                            // block, found by matching the block's appointment.
                            dragStartLocation.X = e.Location.X - dayLayout.Bounds.X;
                            dragStartLocation.Y = e.Location.Y - dayLayout.Bounds.Y;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handle the mouse moving while an appointment is dragged
        /// </summary>
        private void OnMouseMoveDrag(MouseEventArgs e)
        {
            // Expects a drag started by OnMouseDownStartDrag, since it reads dayLayout and
            // draggedAppointment. The block's top is shifted by the total vertical movement since
            // the press, and the time at that point is kept in lastRefresh for the drop.
            Point mouseDelta = new Point(e.Location.X - lastMouseLocation.X, e.Location.Y - lastMouseLocation.Y);
            Point newPos = new Point(e.Location.X,
                dayLayout.Bounds.Top + mouseDelta.Y);

            // Work out the time the appointment would have now
            lastRefresh = GetTimeForPoint(newPos);

            int left = gridBounds.X,
                top2 = gridBounds.Y;

            // Minutes from the day start time are split into a column and a position within it.
            // With displayEndHour 8, minutesPerSquare is 120, so 150 minutes gives column 1 and 30
            // minutes down: left is grid X plus one ColumnWidth, top is grid Y plus 30 times
            // PixelsPerMinute.
            int durationMinutes = (int)(lastRefresh.TimeOfDay - dayStartTime).TotalMinutes;
            if (durationMinutes < 0)
            {
                durationMinutes = 0;
            }
            int minutesPerSquare = displayEndHour * 15;
            top2 += (int)(((float)(durationMinutes % minutesPerSquare)) *
                AppointmentBlock.PixelsPerMinute);
            byte columnLocationIndexOffset = (byte)(durationMinutes / minutesPerSquare);
            left += (int)((float)columnLocationIndexOffset *
                AppointmentBlock.ColumnWidth);
            // When callbackLocationId is 255, the preview also moves across by one block width per
            // place the appointment's location holds in MultiLocationsFiltered.
            if (callbackLocationId == 255)
            {
                int index = options.MultiLocationsFiltered.IndexOf(
                    (int)draggedAppointment.LocationID);
                left += (index * dayLayout.Bounds.Width);
            }

            // mouseDownLocation is reused here as the preview's drawing position, which
            // PaintDraggedAppointment reads.
            mouseDownLocation = new Point(left, top2);
            Invalidate();
        }

        /// <summary>
        /// Draw the moving appointment when dragging, if required.
        /// </summary>
        private void PaintDraggedAppointment(Graphics g)
        {
            if (dayLayout != null)
            {
                // The preview is drawn only once the pointer has moved past the drag threshold,
                // offset from the block's own bounds to the computed position.
                if (IsDragThresholdExceeded())
                {
                    Point relPos = new Point(mouseDownLocation.X -
                        dayLayout.Bounds.X,
                        mouseDownLocation.Y -
                        dayLayout.Bounds.Y);
                    dayLayout.DrawAt(g, relPos);
                }
            }
        }

        /// <summary>
        /// Do the mouse-up when dragging an appointment
        /// </summary>
        private void OnMouseUpDrop(MouseEventArgs e)
        {
            if (e.Button != System.Windows.Forms.MouseButtons.Left)
            {
                return;
            }
            if (isBusy)
            {
                // Movement below the threshold counts as a click: the drag ends with no change.
                if (IsDragThresholdExceeded() == false)
                {
                    isBusy = false;
                    Invalidate();
                    return;
                }
                // The appointment takes the time computed during the last mouse move before its
                // dialog opens, and only DateTime is restored if that dialog returns false.
                // Unavailable time uses its own edit dialog; everything else uses the appointment
                // dialog.
                DateTime origDate = lastRefresh;
                DateTime apptOrigDate = draggedAppointment.DateTime;
                draggedAppointment.DateTime = origDate;
                
                if (draggedAppointment is UnavailableTime)
                {
                    if (ModifyUnavailableTime((UnavailableTime)draggedAppointment) == false)
                    {
                        draggedAppointment.DateTime = apptOrigDate;
                    }
                }
                else if (PopAppointmentDialog(draggedAppointment, false, true, false) == false)
                {
                    draggedAppointment.DateTime = apptOrigDate;
                }
                isBusy = false;
                Invalidate();
            }
        }

        /// <summary>
        /// Return whether the dragging motion done is sufficient to warrant a drag
        /// </summary>
        private bool IsDragThresholdExceeded()
        {
            Point pointerLocation = PointToClient(Control.MousePosition);
            // Uses the sum of horizontal and vertical distance from the press point in client
            // coordinates. Moving 4 right and 5 down gives 9, not a drag; 6 and 4 gives 10, a
            // drag.
            if (Math.Abs(pointerLocation.X - lastMouseLocation.X) +
                Math.Abs(pointerLocation.Y - lastMouseLocation.Y) < 10)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Clear the drag preview on refresh
        /// </summary>
        private void OnRefreshRequested(object sender, EventArgs e)
        {
            ClearDragPreview();
        }

        /// <summary>
        /// Handle mouse-down and show a preview of a new time span at the mouse position
        /// </summary>
        private void OnMouseDownCreateTimeSpan(MouseEventArgs e)
        {
            // Any earlier preview is disposed and the timer stopped first, so a click outside the
            // grid, or with no filtered locations, leaves no preview and no running timer.
            if (dragPreview != null)
            {
                dragPreview.Dispose();
            }
            if (refreshTimer != null)
            {
                refreshTimer.Stop();
            }
            if (gridBounds.Contains(e.Location) == false)
            {
                dragPreview = null;
                return;
            }
            if (options.MultiLocationsFiltered.Count == 0)
            {
                dragPreview = null;
                return;
            }

            defaultAppointment.DateTime = GetTimeForPoint(e.Location);
            // The preview uses the current callbackLocationId unless it is 255, in which case the
            // location under the pointer is used.
            if (callbackLocationId != 255)
            {
                defaultAppointment.LocationID = callbackLocationId;
            }
            else
            {
                defaultAppointment.LocationID = LocationFromPoint(e.Location);
            }

            // The preview block is built for the selected day from the shared defaultAppointment,
            // whose time and location were just set, and the timer restarts only after it exists.
            dragPreview = new AppointmentBlock(defaultAppointment, selectedDayIndex, true);
            Invalidate();
            if (refreshTimer != null)
            {
                refreshTimer.Start();
            }
        }
    }
}
