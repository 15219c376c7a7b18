/*
 * Adds several features to the schedule control: filtering by doctor group, a saved-search menu
 * kept in step with options.SavedSearches, pin icons for the week's sticky notes, and checks of
 * pending internet bookings with an optional client merge. It also processes pending schedule
 * tasks into queued callbacks, marks a year's non-working days for a doctor, runs a once-a-day
 * reminder timer and sends appointment notice emails. These parts share the options, database and
 * timer fields. The isConfirmationDialogOpen and hasShownBusyWarning flags keep timer ticks from
 * opening a second booking dialog while one is on screen.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Media;
using System.Resources;
using System.Windows.Forms;
using System.IO;
using Scheduling;
using Brividor.GenericDatabaseLibrary;
using Brividor.ClientClassLibrary;
using Brividor.CommonElleliaHelpers;
using Brividor.ExtendedElleliaControls.Dates;
using Brividor.VelriTra;
using Brividor.Prestations;
using Brividor.AppointmentClassLibrary;
using Brividor.RichEditorControls.StickyNotes;
using Action = Brividor.GenericDatabaseLibrary.Action;

namespace Brividor.WeeklyScheduleControl
{
    public partial class ScheduleControl : UserControl
    {
        /// <summary>
        /// Filter view by the given working group
        /// </summary>
        /// <param name="doctorGroup">Doctor Group to be shown</param>
        public void FilterByDoctorGroup(DoctorGroup doctorGroup)
        {
            // The field is set before the refresh, so any read of it during the refresh sees the
            // new group.
            this.doctorGroup = doctorGroup;

            RefreshCurrentWeekView();
        }

        /// <summary>
        /// Removes only the drop-down items whose Tag is a FindAppointmentData, so other items in
        /// the menu stay. It then appends one item per saved search, in list order.
        /// </summary>
        internal void RebuildSavedSearchMenu()
        {
            // Items are collected first and removed in a second loop, because removing from
            // DropDownItems while it is being enumerated would break the foreach.
            List<ToolStripItem> itemsToBeRemoved = new List<ToolStripItem>();

            foreach (ToolStripItem c in savedSearchesButton.DropDownItems)
            {
                if (c.Tag is FindAppointmentData)
                {
                    itemsToBeRemoved.Add(c);
                }
            }

            foreach (ToolStripItem c in itemsToBeRemoved)
            {
                savedSearchesButton.DropDownItems.Remove(c);
            }

            // Each item's Tag holds its search. The next rebuild uses the Tag to find the item for
            // removal, and the click handlers use it to recover the search.
            foreach (FindAppointmentData far in options.SavedSearches)
            {
                ToolStripMenuItem newItem = new ToolStripMenuItem(far.SavedPresetName);
                newItem.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                newItem.Image = SchedulerResources.search;
                // A left click opens the search, and a right-button release offers to delete it.
                newItem.Click += OnSavedSearchClick;
                newItem.MouseUp += OnSavedSearchMouseUp;
                newItem.Tag = far;

                savedSearchesButton.DropDownItems.Add(newItem);
            }
        }

        /// <summary>
        /// Only the right button acts, and only after the user answers Yes.
        /// </summary>
        void OnSavedSearchMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                if (MessageBox.Show(SchedulerResources.DeleteSavedSearchString,
                        SchedulerResources.SavedSearchString,
                        MessageBoxButtons.YesNo)
                    == System.Windows.Forms.DialogResult.Yes)
                {
                    // The clicked item's Tag gives the saved search to remove from
                    // options.SavedSearches.
                    FindAppointmentData far = (sender as ToolStripMenuItem).Tag as FindAppointmentData;

                    bool removeResult = options.SavedSearches.Remove(far);

                    // The menu is rebuilt so the deleted search no longer shows.
                    RebuildSavedSearchMenu();
                }
            }
        }

        void OnSavedSearchClick(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;

            // The stored search is passed to ShowFindAppointmentDialog.
            ShowFindAppointmentDialog((item.Tag as FindAppointmentData));
        }


        /// <summary>
        /// Refreshes the sticky notes reading them from the database
        /// </summary>
        public void ReloadStickyNotes()
        {
            // The pins drawn for the previous load are taken off the control and disposed before
            // new ones are added.
            foreach (PictureBox pb in pictureBoxes)
            {
                Controls.Remove(pb);
                pb.Dispose();
            }

            // The notes for the week starting at weekStart are loaded. The cast throws
            // InvalidCastException if MainDB does not implement IStickyNotesDatabase.
            foreach (StickyNoteSettings sns in
                (((Brividor.GenericDatabaseLibrary.IStickyNotesDatabase)database.MainDB).LoadStickyNotes(weekStart)))
            {
                // The note's time is turned into a point on the grid, and the 24x24 pin's top-left
                // corner is placed there.
                Point displayLocation = GetPointForTime(sns.dateTime);

                PictureBox pb = new PictureBox();
                pb.Image = pinImage;
                pb.BorderStyle = BorderStyle.None;
                pb.Size = new Size(24, 24);
                pb.Location = displayLocation;

                pictureBoxes.Add(pb);

                // The Tag keeps the note so the mouse-down handler can show its text.
                pb.Tag = sns;
                pb.MouseDown += new MouseEventHandler(OnStickyNoteMouseDown);

                Controls.Add(pb);
            }
        }

        void OnStickyNoteMouseDown(object sender, MouseEventArgs e)
        {
            // Any mouse button shows the note's plain text.
            DialogResult dr = MessageBox.Show(((StickyNoteSettings)((PictureBox)sender).Tag).plainText);
        }


        /// <summary>
        /// The interval is in minutes. A negative value turns checking off. Zero checks once at
        /// start-up only. A positive value checks once and then every interval.
        /// </summary>
        void StartInternetBookingTimer()
        {
            if (options.PendingInternetBookingCheckInterval >= 0)
            {
                // The first check passes false, so the dialog appears only if bookings are
                // pending.
                CheckInternetBookings(false);

                if (options.PendingInternetBookingCheckInterval > 0)
                {
                    autoSaveTimer = new Timer();
                    autoSaveTimer.Tick += (s, args) => CheckInternetBookings(false);

                    autoSaveTimer.Enabled = true;
                    // Converts minutes to milliseconds, for example 5 gives 5 * 60 * 1000 =
                    // 300000.
                    autoSaveTimer.Interval = options.PendingInternetBookingCheckInterval * 60 * 1000;
                    autoSaveTimer.Start();
                }
            }
        }

        /// <summary>
        /// A forced check passes true, so the dialog opens even when nothing is pending.
        /// </summary>
        void OnForcedInternetBookingCheck(object sender, EventArgs e)
        {
            CheckInternetBookings(true);
        }

        /// <summary>
        /// Checks if there are new pending internet bookings and prompts the user to 
        /// manage them
        /// </summary>
        /// <param name="alwaysShowForm">true to always show the form, false to show it only if there are any pending<br />
        /// internet bookings</param>
        void CheckInternetBookings(bool alwaysShowForm)
        {
            // The search criteria select only bookings whose internet booking state is Pending.
            FindAppointmentData far = new FindAppointmentData();
            far.internetBookingState = BookingState.Pending;

            // The second argument is false only when the current user is a login agent.
            List<Appointment> pendingInternetBookings =
                    database.FindAppointments(far, database.MainDB.CurrentUserDetails.UserType != GenericDatabaseLibrary.UserType.LoginAgent);

            // Appointments from now to 30 days ahead are handed to the dialog together with the
            // pending bookings.
            List<Appointment> nextAppointments = database.GetAppointmentsInInterval(DateTime.Now, DateTime.Now.AddDays(30), false);

            // With nothing pending and no forced check, the method returns before playing any
            // sound or showing a dialog.
            if (pendingInternetBookings.Count == 0)
            {
                if (!alwaysShowForm)
                    return;
            }

            // A WinForms timer keeps ticking during a modal dialog, so a check can start while the
            // dialog is open. The busy message is shown once per open dialog, and later ticks
            // return silently.
            if (isConfirmationDialogOpen)
            {
                if (!hasShownBusyWarning)
                {
                    hasShownBusyWarning = true;

                    DialogResult dr = MessageBox.Show(SchedulerResources.InternetBookingAlreadyVisible);
                }

                return;
            }

            // Cleared here so the busy message can show again the next time a dialog is open.
            hasShownBusyWarning = false;

            SoundPlayer bookingSound = new SoundPlayer(SchedulerResources.chimes);

            bookingSound.Play();
            bookingSound.Dispose();

            InternetBookingConfirmationDialog ibcd = new InternetBookingConfirmationDialog(pendingInternetBookings, database.ClientSupplier, nextAppointments);
            // The flag is set before ShowDialog so ticks that arrive during the modal loop see it.
            isConfirmationDialogOpen = true;

            DialogResult result = ibcd.ShowDialog();

            ibcd.Dispose();

            isConfirmationDialogOpen = false;


            // Each booking is handled by its InternetBooking state as read after the dialog
            // closes. States other than the three listed are left alone.
            foreach (Appointment a in pendingInternetBookings)
            {
                switch (a.InternetBooking)
                {
                    // NotBookingClient: the client created for the booking is deleted and the booking row is
                    // removed.
                    case BookingState.NotBookingClient:
                        bool deleteSuccess = ScheduleDB.ClientSupplier.DeleteClientSynchronous(a.Client, false, true, true);

                        ScheduleDB.DeleteInternetBooking(a.ID);
                        break;

                    case BookingState.Pending:
                        // A booking still pending is saved but its booking row is kept, so it
                        // turns up again at the next check.
                        ScheduleDB.ModifyAppointmentSynchronous(a, false);
                        break;

                    // Rejected: the appointment is saved and the booking row removed, then the user
                    // may merge the booking's client into an existing one with the same surname
                    // and first name.
                    case BookingState.Rejected:
                        ScheduleDB.ModifyAppointmentSynchronous(a, false);
                        ScheduleDB.DeleteInternetBooking(a.ID);

                        FindClientData fcd = new FindClientData();

                        fcd.surname = a.ClientSurname;
                        fcd.name = a.ClientFirstName;

                        List<Client> similarClients = database.ClientSupplier.FindBaseClients(fcd);

                        int i = 0;

                        // Comparisons run only when the name search returns more than one client.
                        // The loop skips the booking's own client.
                        if (similarClients.Count > 1)
                        {
                            Patient instantiatedClient = database.ClientSupplier.GetPatient(a.Client.ID, false);

                            // Example: results [own, B, C]. The own client is skipped. B is shown
                            // and declined, then C is shown and accepted. The appointment moves to
                            // C, the own client is deleted, and the loop stops.
                            while (i < similarClients.Count)
                            {
                                Client similar = similarClients[i];
                                if (similar.ID == a.Client.ID)
                                {
                                    i++;
                                    continue;
                                }

                                Patient similarPatient = database.ClientSupplier.GetPatient(similar.ID, false);
                                // A similar client with no patient record ends the comparisons for
                                // this booking.
                                if (similarPatient == null)
                                    break;
                                InternetBookingClientCompareDialog ibccd
                                    = new InternetBookingClientCompareDialog(instantiatedClient,
                                        similarPatient                                        
                                    );

                                DialogResult d = ibccd.ShowDialog();

                                if (d == System.Windows.Forms.DialogResult.OK)
                                {
                                    Client originalClient =
                                        a.Client;

                                    // The appointment is moved to the existing patient and saved
                                    // before the booking's client is deleted, so the saved
                                    // appointment never points at the removed client.
                                    a.Client = 
                                        similarPatient;

                                    ScheduleDB.ModifyAppointmentSynchronous(a, false);

                                    bool success =
                                        database.ClientSupplier.DeleteClientSynchronous(originalClient, false, true, true);
                                    break;
                                }
                                else
                                {
                                    ibccd.Dispose();
                                    i++;

                                }
                            }
                        }

                        break;

                    default:
                        break;

                }
            }
            // The weeks are reloaded so the view shows the saved, moved or deleted data.
            ReloadWeeksSynchronous();
        }

        private void OnJoinUnavailableTimesClick(object sender, EventArgs e)
        {
            // Nothing is changed unless the user answers Yes. The splash screen stays up while
            // overlapping future unavailable times are joined.
            if (MessageBox.Show(SchedulerResources.ShiftPlannerQuestionString, SchedulerResources.QuestionString, MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                return;

            SplashScreen.AutoAdvanceProgress = 1;
            SplashScreen.StatusText = SchedulerResources.PleaseBeatientString;

            SplashScreen.StartSplashScreen(true, true, true);

            database.JoinAllFutureOverlappingUnavailableTimes();

            SplashScreen.CloseForm(true);
        }

        private void OnPendingTasksClick(object sender, EventArgs e)
        {
            // continueCallbacks becomes true only when a task was chosen and the search had found
            // more than one.
            continueCallbacks = ProcessPendingScheduleTasks(false);
        }

        /// <summary>
        /// When skipConfiguration is true, the search dialog is skipped and lastTaskSearch is
        /// reused. Otherwise the user edits the criteria, and Cancel returns false. The window runs
        /// from today minus DaysBefore to today plus DaysAfter, both at midnight. For example, on
        /// the 10th, 7 before and 14 after gives the 3rd to the 24th.
        /// </summary>
        private bool ProcessPendingScheduleTasks(bool skipConfiguration = false)
        {
            if (!skipConfiguration)
            {
                PendingScheduleTaskSearchDialog pstsd = new PendingScheduleTaskSearchDialog(this, lastTaskSearch);

                if (pstsd.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                {
                    pstsd.Dispose();
                    return false;
                }

                lastTaskSearch = pstsd.Criteria;

                pstsd.Dispose();
            }

            List<PendingScheduleTask> scheduleTasks =
                database.CheckPendingScheduleTasks(
                    DateTime.Now.Date.AddDays(-lastTaskSearch.DaysBefore),
                    DateTime.Now.Date.AddDays(lastTaskSearch.DaysAfter),
                    lastTaskSearch.Margin,
                    lastTaskSearch.ClientIDFilter,
                    lastTaskSearch.ScheduleIDFilter);

            if (scheduleTasks.Count == 0)
            {
                // Finding no tasks shows a message and returns false.
                DialogResult dr = MessageBox.Show(SchedulerResources.NoPendingScheduleTasksFoundString);
                return false;
            }

            PendingScheduleTasksDialog psktd = new PendingScheduleTasksDialog(scheduleTasks);

            if (psktd.ShowDialog() == DialogResult.OK)
            {
                PendingScheduleTask pst = psktd.SelectedPendingScheduleTask;
                psktd.Dispose();

                // While isLocked is set, the chosen task is dropped with a message.
                if (isLocked)
                {
                    DialogResult dr = MessageBox.Show(SchedulerResources.PendingScheduleTaskAlreadyBeingHandled);
                    return false;
                }

                byte locationId;

                // Any callbackLocationId other than 255 is used as it is; 255 becomes 0.
                if (callbackLocationId != 255)
                {
                    locationId = callbackLocationId;
                }
                else
                {
                    locationId = 0;
                }

                // The callback needs no confirmation. It carries the task's prestation and
                // schedule task IDs and is set IntervalDays after the previous task date.
                AutoCallback ac = new AutoCallback();
                ac.AskConfirmation = false;
                ac.CallbackPrestationID = pst.Prestation.ID;
                ac.CallbackScheduleTaskID = pst.ScheduleTask.ID;
                ac.DaysLater = pst.ScheduleTask.IntervalDays;
                ac.Description = SchedulerResources.ScheduleTaskString;

                PrestationInApp pia = new PrestationInApp(pst.PreviousPrestation, null);

                PendingAutoCallback pac = new PendingAutoCallback(ac, pia, pst.Patient, pst.PreviousScheduleTaskDate, locationId, true);

                // The callback is queued and then shown through ShowNextPendingCallback.
                pendingCallbacks.Add(pac);

                ShowNextPendingCallback();

                // Returns true if the search had found other tasks that may still need handling.
                if (scheduleTasks.Count > 1)
                    return true;
            }
            else
                psktd.Dispose();

            return false;
        }

        private void OnYearCalendarClick(object sender, EventArgs e)
        {
            MarkNonWorkingDaysForYear();
        }

        /// <summary>
        /// A doctor index of -1 means no doctor was chosen, and nothing happens. The year can be
        /// from the current year to ten years later.
        /// </summary>
        private void MarkNonWorkingDaysForYear()
        {
            int doctorIndex = Doctor.SelectDoctorIndex(true);

            if (doctorIndex == -1)
                return;

            SimpleNumericInputDialog snid = new SimpleNumericInputDialog(SchedulerResources.CalendarYear,
                    SchedulerResources.PleaseSelectAYearAndMarkInREDAllNONWorkingDays,
                    DateTime.Now.Year, DateTime.Now.Year + 10, 0
                );
            if (snid.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                YearCalendarDialog ycd = new YearCalendarDialog((int)snid.NumericInput);
                if (ycd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    List<DateTime> yearEvents = ycd.SelectedDays;
                    List<MarkedTimeSpan> mts = new List<MarkedTimeSpan>();
                    foreach (DateTime time in yearEvents)
                    {
                        // Each marked day becomes one unavailable time for the doctor, starting at
                        // WorkStartTime and lasting WorkHoursCount hours, with LocationID 255. For
                        // example, 08:00 and 10 hours gives 08:00 to 18:00.
                        mts.Add(new UnavailableTime(0, 
                            time.Date.Add(options.WorkStartTime), 
                            TimeSpan.FromHours(options.WorkHoursCount), "", doctorIndex)
                            {
                                LocationID = 255
                            }
                            );
                    }

                    // All the days are created in a single call. Closing the calendar without OK
                    // creates nothing.
                    database.CreateMarkedTimeSpanList(mts, TimeSpanType.UnavailableTime);
                }
                ycd.Dispose();
            }
            snid.Dispose();
        }

        /// <summary>
        /// Sets a one-shot timer for 19:30 today. For example, at 18:00 this is 90 minutes, 5400000
        /// ms. After 19:30 the value is negative and no timer is made. An existing timer is kept
        /// rather than replaced.
        /// </summary>
        private void ScheduleReminderEmailTimer()
        {
            if (options.SendReminderEmail)
            {
                if (clockTimer == null)
                {
                    int ms = (int)((DateTime.Now.Date.AddHours(19).AddMinutes(30) - DateTime.Now).TotalMilliseconds);

                    if (ms < 0)
                        return;

                    clockTimer = new Timer();
                    clockTimer.Tick += new EventHandler(OnReminderTimerTick);
                    clockTimer.Interval = ms;
                    clockTimer.Start();
                }
            }

            // Turning the option off stops and disposes the timer and clears the field, so a later
            // call can create a new one.
            if (!options.SendReminderEmail && clockTimer != null)
            {
                clockTimer.Enabled = false;
                clockTimer.Stop();
                clockTimer.Dispose();
                clockTimer = null;
            }
        }

        /// <summary>
        /// The timer is stopped so it fires only once. The field stays set, so
        /// ScheduleReminderEmailTimer will not create a second timer. LoadAppointments runs on a
        /// new thread so the UI thread is not held up.
        /// </summary>
        void OnReminderTimerTick(object sender, EventArgs e)
        {
            clockTimer.Stop();

            System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ThreadStart(LoadAppointments));
            thread.Start();           
        }

        /// <summary>
        /// skipNotice ends up true only if every prestation has SkipNotice set. An appointment with
        /// no prestations therefore still gets a notice.
        /// </summary>
        private bool TrySendAppointmentNotice(Appointment appointment, Action callbackAction)
        {
            bool skipNotice = false;
            foreach (PrestationInApp behold in appointment.Prestations)
            {
                if (behold.SkipNotice)
                {
                    skipNotice = true;
                }
                else
                {
                    skipNotice = false;
                    break;
                }
            }

            if (skipNotice)
            {
                return false;
            }

            string emailHTML;
            switch (callbackAction)
            {
                case Action.CancellationNotice:
                    emailHTML = EmailTemplateBuilder.BuildEmailFromTemplate4(appointment, options);
                    break;
                case Action.WaitConfirmationRequest:
                    emailHTML = EmailTemplateBuilder.BuildEmailFromTemplate2(appointment, options);
                    break;
                case Action.WaitConfirmation:
                    emailHTML = EmailTemplateBuilder.BuildEmailFromTemplate3(appointment, options);
                    break;
                case Action.ToDoReminder:
                    return false;
                default:
                    return false;
            }

            // The patient is read again by ClientID to get its current email and full name.
            Patient testPatient = database.ClientSupplier.GetPatient(appointment.ClientID, false);

            // A patient with no email sends nothing, but the method still returns true.
            if (!string.IsNullOrEmpty(testPatient.Email))
            {
                try
                {
                    emailHandler(emailHTML,
                        testPatient.Email, testPatient.FullName,
                        SchedulerResources.SplitScheduleString);
                }
                catch (Exception exc)
                {
                    // A send failure is appended to a log file in the Desktop folder with the
                    // address and exception message, and false is returned.
                    File.AppendAllText(Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + SchedulerResources.LogTxtString,
                        SchedulerResources.CouldNotSendTheDelayedEMailToString + testPatient.Email + " - " +
                            exc.Message + Environment.NewLine
                        );
                    return false;
                }
            }

            return true;
        }

        protected override void Dispose(bool disposing)
        {
            // The designer's components are disposed only on an explicit dispose, and the base
            // class always runs.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
