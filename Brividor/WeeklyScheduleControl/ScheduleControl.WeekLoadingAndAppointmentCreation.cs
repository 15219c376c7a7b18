/*
 * Handles moving the schedule to another week or day, taking in a loaded week's appointments, and
 * creating, modifying, moving and deleting appointments and unavailable times through modal
 * dialogs. Navigation methods such as GoToDay, StepDayBackward and ReloadCurrentWeek ask the
 * database object for a week through ChangeWeekRequest or ChangeWeekSynchronous.
 * SetCurrentWeekResponse checks and installs a week's appointment list, rebuilds the caches,
 * notifies dateChangeDelegate and repaints. The creation methods build an Appointment with the
 * default duration and pass it to PopAppointmentDialog, which shows the dialog, runs the overlap
 * check or the creation handler, and sends the chosen action to the database. These methods share
 * the control's fields weekStart, selectedDayIndex, lastHour, appointments, callbackLocationId,
 * isLocked and hasUnavailableTime.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Data;
using System.Drawing.Imaging;
using Brividor.AppointmentClassLibrary;
using Brividor.ClientClassLibrary;
using Brividor.DorriVio;
using Brividor.GenericDatabaseLibrary;
using Brividor.Prestations.PanelLibrary;
using Brividor.RichEditorControls;
using Microsoft.Reporting.WinForms;
using Brividor.ClientListingControlLibrary.Reports;
using Brividor.VelriTra.Serialization;
using Brividor.VelriTra;
using Action = Brividor.GenericDatabaseLibrary.Action;

namespace Brividor.WeeklyScheduleControl
{
    public partial class ScheduleControl : UserControl
    {
        /// <summary>
        /// Steps the day-segment view back by one hour segment, from lastHour down to 0. For
        /// example, lastHour 3 becomes 2 and the control repaints. At 0 it wraps to segment 7 of
        /// the previous day, but only when ContinousDaySegment is set; otherwise it returns without
        /// repainting.
        /// </summary>
        private void TickDaySegment()
        {
            if (lastHour == 0)
            {
                if (!this.options.ContinousDaySegment)
                    return;

                // The new segment is set before StepDayBackward, which repaints and notifies
                // listeners with the new day and hour already in place.
                lastHour = 7;
                StepDayBackward();
            }
            else
            {
                lastHour--;
            }
            Invalidate();

        }

        /// <summary>
        /// Requests the week that starts seven days before weekStart and opens it on the given day
        /// index. The false argument is the same flag that ReloadCurrentWeek passes as
        /// fromDatabase.
        /// </summary>
        private void MoveToPreviousWeek(byte dayPart)
        {
                this.database.ChangeWeekRequest(weekStart.AddDays(-7), dayPart, false);
        }

        /// <summary>
        /// Moves the selection one day back. Index 0 (Monday, by the mapping in GoToDay) wraps to 6
        /// (Sunday) of the previous week. The header, the repaint and the optional
        /// dateChangeDelegate run right after the week request is made, before that week has
        /// loaded.
        /// </summary>
        private void StepDayBackward()
        {
            if (selectedDayIndex == 0)
            {
                selectedDayIndex = 6;
                MoveToPreviousWeek(6);
            }
            else
            {
                selectedDayIndex--;
            }
            headerLabel.Text = dayAbbreviations[selectedDayIndex];
            Invalidate();
            if (dateChangeDelegate != null)
                dateChangeDelegate();
        }

        /// <summary>
        /// A previous search, if given, pre-fills the dialog. When confirmed, the search is kept in
        /// findData so it can be reused, then run. The dialog is disposed on both paths because a
        /// form shown with ShowDialog is not disposed when it closes.
        /// </summary>
        private void ShowFindAppointmentDialog(FindAppointmentData findAppointmentData)
        {
            FindAppointmentDialog findAppointmentDialog = new FindAppointmentDialog(this);
            findAppointmentDialog.GetPrestationsDB += new PrestationsDBHandler(GetPrestationsDatabase);
            if (findAppointmentData != null)
            {
                findAppointmentDialog.FindAppointmentData = findAppointmentData;
            }

            if (findAppointmentDialog.ShowDialog() == DialogResult.OK)
            {
                findData = findAppointmentDialog.FindAppointmentData;
                FindAppointments(findData);
            }
            findAppointmentDialog.Dispose();
        }

        /// <summary>
        /// Builds a reminder for up to three appointments. appointment1 is required, because its
        /// client name, date and notes are always read; appointment2 and appointment3 may be null.
        /// In each notes pair, slot 0 holds the location text when locations are configured and
        /// slot 1 holds the doctor's full name in multi-doctor mode; otherwise the slot stays null.
        /// </summary>
        internal void PrintAppointmentReminder(Appointment appointment1, Appointment appointment2, Appointment appointment3)
        {
            AppointmentReminder ar = new AppointmentReminder();
            ar.ClientFullName = (appointment1.ClientFullName);
            ar.AppointmentDateTime1 = (appointment1.DateTime);

            string[] notes1 = new string[2];
            string[] notes2 = new string[2];
            string[] notes3 = new string[2];
            if (this.options.Locations != null)
            {
                if (this.options.Locations.Count > 0)
                {
                    notes1[(0)] = (this.options.GetLocationString(appointment1.LocationID));
                    if (appointment2 != null)
                    {
                        notes2[(0)] = (this.options.GetLocationString(appointment2.LocationID));
                    }
                    if (appointment3 != null)
                    {
                        notes3[(0)] = (this.options.GetLocationString(appointment3.LocationID));
                    }
                }
            }
            if (Doctor.MultiDoctorEnabled)
            {
                notes1[1] = Doctor.GetByDoctorIndex(appointment1.DoctorIndex).FullName;
                if (appointment2 != null)
                {
                    notes2[1] = Doctor.GetByDoctorIndex(appointment2.DoctorIndex).FullName;
                }
                if (appointment3 != null)
                {
                    notes3[1] = Doctor.GetByDoctorIndex(appointment3.DoctorIndex).FullName;
                }
            }

            ar.AppointmentNotes1 = notes1;
            if (appointment2 != null)
            {
                ar.AppointmentDateTime2 = (appointment2.DateTime);
                ar.AppointmentNotes2 = notes2;
            }
            if (appointment3 != null)
            {
                ar.AppointmentDateTime3 = (appointment3.DateTime);
                ar.AppointmentNotes3 = notes3;
            }

            if (this.options.ReminderHeadingInfo != null)
            {
                ar.ReminderHeading = this.options.ReminderHeadingInfo;
            }
            ar.MemoPageSizeCM = this.options.MemoPageSizeCM;
            this.options.SavedPageSettings.GetSavedPageSettings(ar.PageSettings);
            ar.AutoMemoSize = this.options.AutoMemoSize;

            // The dialog result is not checked: the heading below is saved back whether the user
            // printed or cancelled.
            DialogResult dr = ar.ShowDialog();

            this.options.ReminderHeadingInfo = ar.ReminderHeading;
            // Page settings, memo size and auto-size are written back only when a printer is
            // installed, so on a machine without printers the stored settings stay as they were.
            if (Scheduling.SchedulePrinter.HasInstalledPrinters())
            {
                this.options.SavedPageSettings.SetSavedPageSettings(ar.PageSettings);
                this.options.MemoPageSizeCM = ar.MemoPageSizeCM;
                this.options.AutoMemoSize = ar.AutoMemoSize;
            }
            ar.Dispose();
        }

        private void ShowGoToDateForClick(bool sameDateTime)
        {
            // The day column comes from the horizontal offset of the mouse-down point inside the
            // grid, using integer division. For example, with 100 pixels per day, a click 250
            // pixels right of the grid's left edge gives index 2.
            selectedDayIndex = (byte)((mouseDownPoint.X - gridBounds.Left) / Scheduling.WeekAppointmentBlock.PixelsPerDay);

            List<Appointment> appointments = GetDayAppointments(selectedDayIndex, sameDateTime, false);
            // A day with no matching appointments shows no dialog.
            if (appointments.Count == 0) return;

            DateDialog goToDateDialog = new DateDialog();
            // The date dialog starts on the day of the first appointment in the list.
            goToDateDialog.Date = appointments[0].DateTime.Date;

            if (goToDateDialog.ShowDialog() == DialogResult.OK)
            {
                foreach (Appointment appointment in appointments)
                {
                    // The date changes but the time of day is kept: a 14:30 appointment moved to a
                    // chosen Friday becomes Friday 14:30.
                    appointment.DateTime = goToDateDialog.Date.Add(appointment.DateTime.TimeOfDay);
                    // Each appointment is saved and the list refreshed one at a time inside the
                    // loop.
                    this.database.ModifyAppointmentSynchronous(appointment, false, null);
                    this.database.RefreshAppointments();
                    // The SMS update runs only while isPrinting is set. Any exception from the
                    // client lookup or the SMS manager is swallowed, so the remaining appointments
                    // are still moved.
                    try
                    {
                        if (isPrinting)
                        {
                            GenericClient client = this.database.ClientSupplier.GetPatient(appointment.ClientID, false);
                            if (smsManager != null)
                            {
                                smsManager.ModifyAppointmentSms(appointment, client);
                            }
                        }
                    }
                    catch { }

                    // A change notice is emailed only for an appointment that has a client, lies
                    // in the future and has no other appointment of the same patient at the same
                    // date and time; continue skips straight to the next appointment.
                    if (this.options.SendEmail && emailHandler != null)
                    {
                        if (appointment.Client == null) continue;
                        if (appointment.DateTime > DateTime.Now)
                        {
                            if (!HasSamePatientAppointments(appointment))
                            {
                                TrySendAppointmentNotice(appointment, Action.Modify);
                            }
                        }
                    }
                }
                // The view is rebuilt once after all the appointments are moved.
                RefreshCurrentWeekView();
            }

            goToDateDialog.Dispose();
        }

        public void ControlAboutToBeShown()
        {
            // A pending drag takes priority and only its flag is cleared. If needsUpdateFromDB was
            // also set, it stays set and the next call reloads again.
            if (dragInProgress)
            {
                dragInProgress = false;
                ReloadWeeksSynchronous();
            }
            else if (needsUpdateFromDB)
            {
                needsUpdateFromDB = false;
                ReloadWeeksSynchronous();
            }
        }

        public void ReloadWeeksSynchronous()
        {
            // The in-memory list is emptied first. Locations and location groups are loaded before
            // the menus are rebuilt from them, and colours are fetched before
            // UpdateAppointmentColours runs, which comes before the appointments reload.
            appointments.Clear();

            options.Locations = database.LoadLocations();
            options.LocationGroups = database.LoadLocationGroups();

            RebuildLocationMenus();
            RebuildCategoryMenu();
            List<AppointmentColour> initFix20241004 = database.GetAppointmentColours(true);

            UpdateAppointmentColours();

            bool initFix20241004dsfa = database.ReloadAppointmentsAndUpdateScheduleControl();
        }

        public bool SetCurrentWeekResponse(List<Appointment> appointments, DateTime weekStartDate, byte dayIndex)
        {
            // Every appointment must start on or after the week's start at midnight and end (start
            // plus duration) by the midnight seven days later. For example, a Sunday 23:30
            // appointment of 45 minutes ends at 00:15 the next Monday and throws, while one ending
            // exactly at that midnight passes.
            var weekStartDateWithoutTime = weekStartDate.Date;
            var weekEndDateWithoutTime = weekStartDateWithoutTime.AddDays(7);
            foreach (Appointment appointment in appointments)
            {
                if (appointment.DateTime < weekStartDateWithoutTime)
                {
                    // The exception is thrown before any field changes, so a rejected list leaves
                    // the previously shown week in place.
                    throw new AppointmentOutOfRangeException(Scheduling.ResourceStrings.GetString(68182));
                }
                if (appointment.DateTime + appointment.Duration > weekEndDateWithoutTime)
                {
                    throw new AppointmentOutOfRangeException(Scheduling.ResourceStrings.GetString(68261));
                }
            }

            // The list is kept as given, and the week start has its time of day removed.
            this.appointments = appointments;
            weekStart = weekStartDate - weekStartDate.TimeOfDay;
            selectedDayIndex = dayIndex;

            RebuildAppointmentCaches();
            dateChangeDelegate.Invoke();
            UpdateWeekHeader();
            Invalidate();

            // The day abbreviation is shown only in display modes with a numeric value of 1 or
            // more; mode 0 keeps the header set by UpdateWeekHeader.
            if ((int)displayMode >= 1)
            {
                headerLabel.Text = dayAbbreviations[selectedDayIndex];
            }

            // The overlap check runs on each installed week only when the option asks for it.
            if (this.options.CheckOverlappingsOnWeekChange)
            {
                var currentWeek = ScheduleChecker.CheckWeekAppointmentsForOverlappings(appointments, this);
            }

            return true;
        }

        public void GoToDay(DateTime dateTime, bool synchronousLoading)
        {
            LogHelper.WriteLine(Scheduling.ResourceStrings.GetString(68338));
            // A call is ignored while the database's background worker is busy, so a new week is
            // not requested while a change is still running.
            if (database.BackWorker.IsBusy) // Do not change week while change is in progress
            {
                LogHelper.WriteLine(Scheduling.ResourceStrings.GetString(68357));
                return;
            }
            LogHelper.WriteLine(Scheduling.ResourceStrings.GetString(68390));

            // DayOfWeek counts from Sunday as 0, but the schedule counts from Monday as 0, so
            // Sunday maps to 6 and every other day moves down one. For example, Wednesday (3)
            // becomes 2, and weekStart becomes the date minus two days.
            int day = (int)dateTime.DayOfWeek;
            if (day != 0)
            {
                day = day - 1;
            }
            else
            {
                day = 6;
            }

            LogHelper.WriteLine(Scheduling.ResourceStrings.GetString(68409));
            // Only whole days are subtracted, so weekStart keeps the time of day of dateTime until
            // SetCurrentWeekResponse removes it.
            weekStart = dateTime - new TimeSpan(day, 0, 0, 0);
            LogHelper.WriteLine(Scheduling.ResourceStrings.GetString(68428));
            if (!synchronousLoading)
            {
                this.database.ChangeWeekRequest(weekStart, (byte)day, false);
            }
            else
            {
                this.database.ChangeWeekSynchronous(weekStart, (byte)day, false);
            }
            // The listener is notified right after the request; with asynchronous loading, the new
            // week may not have arrived yet.
            dateChangeDelegate.Invoke();
            LogHelper.WriteLine(Scheduling.ResourceStrings.GetString(68447));
        }

        public void ReloadCurrentWeek(bool fromDatabase)
        {
            bool ok;
            // Asks again for the week already shown and its selected day; fromDatabase is passed
            // through unchanged.
            ok = this.database.ChangeWeekRequest(weekStart, selectedDayIndex, fromDatabase);
        }

        public void RefreshCurrentWeekView()
        {
            // Rebuilds the caches from the list already in memory and repaints, without asking the
            // database.
            RebuildAppointmentCaches();
            Invalidate();
        }

        public void CreateNewAppointmentFromDateTime(DateTime clickedDateTime, byte locationID = 255)
        {
            // Nothing happens while the schedule is locked.
            if (isLocked) return;

            Appointment appointment = new Appointment(0, clickedDateTime, new TimeSpan(0, options.DefaultAppointmentDuration, 0),
                0, "", "", baseDate, DateTime.Now, Color.Black, "", DoctorIndex);

            // A locationID of 255 means no location was given, so the callback location is used in
            // its place; that value is copied even when it is itself 255.
            if (locationID == 255)
            { appointment.LocationID = (callbackLocationId); }
            else
            { appointment.LocationID = locationID; }

            // The dialog's result is not returned; callers get no sign of whether the appointment
            // was created.
            PopAppointmentDialog(appointment, true);
        }

        public Appointment CreateNewAppointment()
        {
            // Returns null when locked, and also when the dialog is cancelled or its create or
            // modify is rejected.
            if (isLocked) return null;
            // The start time is now, rounded by RoundToWorkHoursStep, and the duration comes from
            // the options in minutes.
            Appointment appointment = new Appointment(0, RoundToWorkHoursStep(DateTime.Now), (new TimeSpan(0, options.DefaultAppointmentDuration, 0)), 0, "", "", baseDate, DateTime.Now, Color.Black, "", DoctorIndex);

            AppointmentColour colour = database.GetAppointmentColours(false).Find(IsColourDefaultForDoctor);
            if (colour != null)
            {
                appointment.CustomColourID = (colour.ID);
            }

            // Here 255 means no callback location, and the appointment falls back to location 0.
            if (callbackLocationId != 255)
            {
                appointment.LocationID = (callbackLocationId);
            }
            else
            {
                appointment.LocationID = 0;
            }

            if (PopAppointmentDialog(appointment, true))
            {
                return appointment;
            }
            return null;
        }



        public Appointment CreateNewAppointmentFromClient(Client client)
        {
            // Returns null both in unavailable-time mode and when locked, before any appointment
            // is built.
            if (hasUnavailableTime) return null;
            if (isLocked) return null;
            // This constructor takes the client directly instead of the separate id and text
            // fields used in CreateNewAppointment.
            Appointment appointment = new Appointment(0, RoundToWorkHoursStep(DateTime.Now), (new TimeSpan(0, options.DefaultAppointmentDuration, 0)), client, "", DoctorIndex);

            AppointmentColour colour = database.GetAppointmentColours(false).Find(IsColourDefaultForDoctorIndex);
            if (colour != null)
            {
                appointment.CustomColourID = (colour.ID);
            }

            if (callbackLocationId != 255)
            {
                appointment.LocationID = (callbackLocationId);
            }
            else
            {
                appointment.LocationID = 0;
            }

            if (PopAppointmentDialog(appointment, true))
            {
                return appointment;
            }
            return null;
        }

        /// <summary>
        /// Shows the appointment's dialog
        /// </summary>
        /// <param name="appointment">THis appointment will be modified in place by the dialog</param>
        /// <returns>true if the dialog is confirmed and its action performed, false otherwise</returns>
        public bool PopAppointmentDialog(Appointment appointment, bool createCallbacks, bool setModified = false, bool createSynchronous = false)
        {
            // Outside unavailable-time mode, the control's DoctorIndex replaces whatever doctor
            // the caller set. For a non-zero doctor, the colour whose fill matches WhiteSmoke by
            // ARGB value replaces any colour chosen earlier, such as the default colour picked in
            // the creation methods.
            if (!hasUnavailableTime)
            {
                appointment.DoctorIndex = DoctorIndex;
                if (appointment.DoctorIndex != 0)
                {
                    AppointmentColour colour = database.GetAppointmentColours(false).Find(delegate (AppointmentColour item)
                    { return item.BoxColourSetting.backFillColour.ToArgb() == Color.WhiteSmoke.ToArgb(); });
                    if (colour != null)
                    {
                        appointment.CustomColourID = (colour.ID);
                    }
                }

            }
            else if (appointment.ID == 0 && callbackAppointment == null)
            {
                // For a new appointment with no callback, the doctor is preselected from whatever
                // appointment lies under the last mouse-down point. In DaySegment mode, the point
                // is shifted down by lastHour grid heights; for example, segment 2 adds twice
                // gridBounds.Height.
                Point clickedPoint = mouseDownPoint;
                if (displayMode == ScheduleDisplayMode.DaySegment)
                {
                    clickedPoint.Offset(0, lastHour * gridBounds.Height);
                }
                Appointment pointedAppointment = GetAppointmentAt(clickedPoint, false, false);
                int doctorIndex = -1;
                if (pointedAppointment != null)
                {
                    doctorIndex = (int)pointedAppointment.DoctorIndex;
                }

                // If no doctor is set yet, the user picks one. A result of zero or below aborts
                // before the dialog opens and returns false.
                if (appointment.DoctorIndex == 0)
                {
                    appointment.DoctorIndex = (Doctor.SelectDoctorIndex(false, doctorGroup, doctorIndex));
                    if (appointment.DoctorIndex <= 0) return false;
                }
                
                if (appointment.DoctorIndex != 0)
                {
                    AppointmentColour colour = database.GetAppointmentColours(false).Find(delegate (AppointmentColour item)
                    { return item.BoxColourSetting.backFillColour.ToArgb() == Color.WhiteSmoke.ToArgb(); });
                    if (colour != null)
                    {
                        appointment.CustomColourID = (colour.ID);
                    }
                }
            }
            // The dialog edits the caller's appointment in place, so this copy is used to restore
            // it when a create or modify is rejected.
            Appointment appointmentBefore = new Appointment(appointment);

            // The last argument is true exactly when the CustomAction1 menu item is hidden.
            AppointmentDialog appointmentDialog = new AppointmentDialog(appointment, this, prestationsSupplier, !CustomAction1MenuStripItemVisible);
            appointmentDialog.CreateCallbacks = createCallbacks;
            // setModified makes the dialog treat the appointment as an existing one to modify.
            if (setModified)
            {
                appointmentDialog.Action = AppointmentDialogAction.Modify;
            }

            if (appointmentDialog.ShowDialog() == DialogResult.OK)
            {
                // Once OK is pressed, every path returns true except a rejected create, including
                // actions skipped because the schedule is locked and a modify whose overlap check
                // failed.
                switch (appointmentDialog.Action)
                {
                    case AppointmentDialogAction.Create:
                        if (!isLocked)
                        {
                            bool apptIsOk = false;
                            // Admins and unavailable-time mode go through the overlap check, with
                            // a different last argument for each; all other users go through the
                            // creationHandler callback.
                            if (this.database.MainDB.CurrentUserDetails.UserType == UserType.Admin)
                            {
                                apptIsOk = ScheduleChecker.CheckForOverlappings(appointment, this.database, true);
                            }
                            else if (hasUnavailableTime)
                            {
                                apptIsOk = ScheduleChecker.CheckForOverlappings(appointment, this.database, false);
                            }
                            else
                            {
                                apptIsOk = creationHandler(appointment);
                            }

                            if (apptIsOk)
                            {
                                if (appointmentDialog.CreateCallbacks)
                                {
                                    // Callbacks are queued before the appointment is created.
                                    QueueAutoCallbacks(appointment);//Before creating appointment
                                }

                                if (createSynchronous)
                                {
                                    this.database.CreateAppointmentSynchronous(appointment, true);
                                }
                                else
                                {
                                    this.database.CreateAppointment(appointment);
                                }
                            }
                            else
                            {
                                // A rejected create restores the pre-dialog values, disposes the
                                // dialog and returns false.
                                appointment.CopyFromAppointment(appointmentBefore);
                                appointmentDialog.Dispose();
                                return false;
                            }
                        }
                        break;

                    case AppointmentDialogAction.Modify:
                        if (!isLocked)
                        {
                            // A failed overlap check restores the old values but still ends with
                            // true below.
                            if (ScheduleChecker.CheckForOverlappings(appointment, this.database, false))
                            {
                                if (appointmentDialog.CreateCallbacks)
                                {
                                    // Callbacks are queued before saving so the date change can
                                    // still be detected against the stored appointment.
                                    QueueAutoCallbacks(appointment);//Before modifying appointment (so to control if appDate has changed)
                                }
                                // The prestations marked for removal in the dialog are passed
                                // along with the synchronous save.
                                this.database.ModifyAppointmentSynchronous(appointment, true, appointmentDialog.PrestationsInAppToDelete);
                                this.database.RefreshAppointments();
                                // The SMS update follows the same rule as in ShowGoToDateForClick:
                                // it runs only while isPrinting is set, and its errors are
                                // swallowed.
                                try
                                {
                                    if (isPrinting)
                                    {
                                        GenericClient client = this.database.ClientSupplier.GetPatient(appointment.ClientID, false);
                                        if (smsManager != null)
                                        {
                                            smsManager.ModifyAppointmentSms(appointment, client);
                                        }
                                    }
                                }
                                catch { }

                                if (this.options.SendEmail && emailHandler != null)
                                {
                                    // This break only leaves the switch; the dialog is still
                                    // disposed and true is returned.
                                    if (appointment.Client == null) break;
                                    // A notice is emailed only when the dialog changed the date,
                                    // the appointment is in the future and the patient has no
                                    // other appointment at the same date and time.
                                    if (appointmentDialog.DateModified)
                                    {
                                        if (appointment.DateTime > DateTime.Now)
                                        {
                                            if (!HasSamePatientAppointments(appointment))
                                            {
                                                TrySendAppointmentNotice(appointment, Action.Modify);
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                appointment.CopyFromAppointment(appointmentBefore);
                            }

                        }
                        break;

                    case AppointmentDialogAction.GoToClientDetails:
                        GoToClient(appointment.Client);
                        break;

                    case AppointmentDialogAction.CustomAction1:
                        // The moved-appointment handler is optional; without it, this action does
                        // nothing.
                        if (appointmentMovedHandler != null)
                        {
                            appointmentMovedHandler(appointment);
                        }
                        break;

                    case AppointmentDialogAction.Delete:
                        if (!isLocked)
                        {
                            // Deletion is skipped while locked, but the method still returns true.
                            DeleteAppointment(appointment);
                        }
                        break;
                }
                appointmentDialog.Dispose();
                return true;
            }
            appointmentDialog.Dispose();
            return false;
        }

        private bool HasSamePatientAppointments(Appointment appointment)
        {
            // True means the database holds another appointment of the same patient at the same
            // date and time; callers then skip the change notice.
            if (database.FindSamePatientAndDateTimeAppointments(appointment))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Shows the unavailable time dialog
        /// </summary>
        /// <param name="unavailableTime">The specific existing unavailable time to work with</param>
        /// <returns>true if action performed, false if cancelled</returns>
        public bool ModifyUnavailableTime(UnavailableTime unavailableTime)
        {
            UnavailableTime unavailableTimeBefore = new UnavailableTime(unavailableTime);
            // The dialog opens at the current day rounded to the work-hour step, with the location
            // and doctor of the existing unavailable time.
            TimeSpanDialog timeespanDialog = new TimeSpanDialog(dayStartTime, displayEndHour, RoundToWorkHoursStep(CurrentDay), unavailableTime.LocationID, this, TimeSpanType.UnavailableTime, unavailableTime.DoctorIndex);
            timeespanDialog.TimeSpanToModify = unavailableTime;

            // OK saves the edited span, Abort deletes it, and Cancel or any other result leaves it
            // untouched and returns false. The dialog is disposed on every path.
            switch (timeespanDialog.ShowDialog())
            {
                case DialogResult.OK: // Do Action: add or modify
                    unavailableTime = (UnavailableTime)timeespanDialog.TimeSpanToModify;
                    this.database.ModifyAppointment(unavailableTime);
                    timeespanDialog.Dispose();
                    return true;

                case DialogResult.Cancel: // Do Cancel
                    timeespanDialog.Dispose();
                    return false;

                case DialogResult.Abort: //  Do Delete
                    this.database.DeleteAppointment(unavailableTime);
                    timeespanDialog.Dispose();
                    return true;
            }
            timeespanDialog.Dispose();
            return false;
        }

        /// <summary>
        /// Triggers a search of appointments
        /// </summary>
        ///<param name="findData">The object containing the search request informations and parameters</param>
        public void FindAppointments(FindAppointmentData findData)
        {
            // Only passes the request to the database; no results are returned from here.
            this.database.FindAppointmentsRequest(findData);
        }

        /// <summary>
        /// Triggers a search of the patient's appointments
        /// </summary>
        /// <param name="client"> the patient to find </param>
        public void FindClientAppointments(Client client)
        {
            // The search matches on surname, name and birth date. The fixed range is wide so that
            // dates barely limit it.
            FindAppointmentData findData = new FindAppointmentData();
            findData.surname = client.Surname;
            findData.name = client.Name;
            findData.birthDate = client.BirthDate;
            findData.rangeStart = new DateTime(1970, 1, 1);
            findData.rangeEnd = new DateTime(2079, 1, 1);

            FindAppointments(findData);
        }
    }

}
