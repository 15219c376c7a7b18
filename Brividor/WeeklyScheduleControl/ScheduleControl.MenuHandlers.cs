/*
 * Handles the schedule control's context-menu and toolbar commands by turning the last mouse-down
 * point or the selected appointment into calls on the database, the schedule printer, dialogs and
 * other members of this partial class. Most handlers read shared state set elsewhere, chiefly
 * mouseDownPoint, selectedAppointment, the display mode and the location options. Several divide
 * the click's X offset from the grid's left edge by the pixels per day to get a day index. Bulk
 * deletions go through confirmation boxes and then also require the Control key to be held.
 * Opening a menu sets suppressRefresh, and only some ways of closing it clear the flag again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Brividor.AppointmentClassLibrary;
using Brividor.ClientClassLibrary;
using Brividor.VelriTra;
using Brividor.GenericDatabaseLibrary;

namespace Brividor.WeeklyScheduleControl
{
    public partial class ScheduleControl : UserControl
    {
        /// <summary>
        /// Accepts a colour index only if it is 0, or unavailable time is off, or the colour's
        /// doctor index is 0 or matches the selected appointment's doctor. The appointment
        /// parameter is not read; the comparison uses selectedAppointment. Returns false on a
        /// mismatch, showing a warning only when showWarning is true.
        /// </summary>
        private bool ValidateAppointmentColour(int index, Appointment appointment, bool showWarning = true)
        {
            if (index != 0 && this.hasUnavailableTime)
            {
                // Fetches the colour list and finds the entry whose ID equals the index, so the
                // index is treated as a colour ID, not as a list position.
                AppointmentColour appointmentColour = this.database.GetAppointmentColours(false).Find((AppointmentColour x) => x.ID == index);
                if (appointmentColour.DoctorIndex != 0 && appointmentColour.DoctorIndex != this.selectedAppointment.DoctorIndex)
                {
                    if (showWarning)
                    {
                        MessageBox.Show(Scheduling.SchedulerResources.DifferentDoctorColourString);
                    }
                    return false;
                }
            }
            return true;
        }

        private void OnGoToClientClick(object sender, EventArgs e)
        {
            this.GoToClient(this.selectedAppointment.Client);
        }

        private void OnFindClientAppointmentsClick(object sender, EventArgs e)
        {
            // With no client on the selected appointment there is nothing to search for, so the
            // command does nothing.
            if (this.selectedAppointment.Client == null)
            {
                return;
            }
            Client client = this.selectedAppointment.Client;
            this.FindClientAppointments(client);
        }

        /// <summary>
        /// Moves the view one level out: Day goes to Week and DaySegment goes to Day. From any
        /// other mode the command does nothing.
        /// </summary>
        private void OnToggleDayModeClick(object sender, EventArgs e)
        {
            if (this.displayMode == ScheduleDisplayMode.Day)
            {
                this.SetDisplayMode(ScheduleDisplayMode.Week);
                return;
            }
            if (this.displayMode == ScheduleDisplayMode.DaySegment)
            {
                this.SetDisplayMode(ScheduleDisplayMode.Day);
            }
        }

        /// <summary>
        /// Picks the first hour of the segment by testing the right edges of column1Button,
        /// cancelButton and applyButton against the menu's X position in that order. The first edge
        /// that lies past the menu's X sets lastHour to 0, 2 or 4; if none does, it is 6.
        /// </summary>
        private void OnSelectDaySegmentClick(object sender, EventArgs e)
        {
            if (this.column1Button.Right > this.blockMenu.Bounds.X)
            {
                this.lastHour = 0;
            }
            else if (this.cancelButton.Right > this.blockMenu.Bounds.X)
            {
                this.lastHour = 2;
            }
            else if (this.applyButton.Right > this.blockMenu.Bounds.X)
            {
                this.lastHour = 4;
            }
            else
            {
                this.lastHour = 6;
            }
            this.SetDisplayMode(ScheduleDisplayMode.DaySegment);
        }

        private void OnSelectDayClick(object sender, EventArgs e)
        {
            // Integer division maps the click to a day column. For example, an offset of 350
            // pixels with 100 pixels per day gives day 3. The result is cast to byte.
            this.selectedDayIndex = (byte)((this.mouseDownPoint.X - this.gridBounds.Left) / Scheduling.WeekAppointmentBlock.PixelsPerDay);
            this.SetDisplayMode(ScheduleDisplayMode.Day);
        }

        private void OnDeleteDayEventsClick(object sender, EventArgs e)
        {
            this.selectedDayIndex = (byte)((this.mouseDownPoint.X - this.gridBounds.Left) / Scheduling.WeekAppointmentBlock.PixelsPerDay);
            // Fetches the day's entries before any confirmation, so the list reflects the grid as
            // it stood when the command ran.
            List<Appointment> list = this.GetDayAppointments(this.selectedDayIndex, true, false);
            // Both confirmation boxes default to No, so pressing Enter cancels.
            if (MessageBox.Show(Scheduling.SchedulerResources.ConfirmDeleteDayEventsString, Scheduling.SchedulerResources.DeleteDayString, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }
            if (MessageBox.Show(Scheduling.SchedulerResources.ConfirmDeleteDayEventsString2, Scheduling.SchedulerResources.DeleteDayString, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }
            // The Control key is read after both dialogs close. If it is not held at that moment,
            // the deletion is dropped with no message.
            if (!KeyboardHelper.IsControlKeyPressed)
            {
                return;
            }
            // Iterates over a copy because items are removed from list inside the loop. Removing
            // them while enumerating the list itself would throw.
            foreach (Appointment appointment in list.ToArray())
            {
                // Marked time spans bypass deleteHandler and are always kept for deletion. Other
                // entries are dropped from the batch when the handler returns false.
                if (!(appointment is MarkedTimeSpan) && this.deleteHandler != null && !this.deleteHandler(appointment))
                {
                    list.Remove(appointment);
                }
            }
            // Only entries that survived the handler check are deleted, in one batch call.
            this.database.DeleteRangeOfAppointments(list);
            // SMS cancellation runs only when isPrinting is set. Any exception it throws is
            // swallowed, so the database deletion above stands either way.
            if (this.isPrinting)
            {
                try
                {
                    this.smsManager.CancelAppointmentsSms(list);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Works like the event deletion above, but passes false as GetDayAppointments' second
        /// argument and runs every entry through deleteHandler, with no exemption for marked time
        /// spans.
        /// </summary>
        private void OnDeleteDayAppointmentsClick(object sender, EventArgs e)
        {
            this.selectedDayIndex = (byte)((this.mouseDownPoint.X - this.gridBounds.Left) / Scheduling.WeekAppointmentBlock.PixelsPerDay);
            List<Appointment> list = this.GetDayAppointments(this.selectedDayIndex, false, false);
            if (MessageBox.Show(Scheduling.SchedulerResources.ConfirmDeleteDayAppointmentsString, Scheduling.SchedulerResources.DeleteDayString, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }
            if (MessageBox.Show(Scheduling.SchedulerResources.ConfirmDeleteDayAppointmentsString2, Scheduling.SchedulerResources.DeleteDayString, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }
            if (!KeyboardHelper.IsControlKeyPressed)
            {
                return;
            }
            foreach (Appointment appointment in list.ToArray())
            {
                if (this.deleteHandler != null && !this.deleteHandler(appointment))
                {
                    list.Remove(appointment);
                }
            }
            this.database.DeleteRangeOfAppointments(list);
            if (this.isPrinting)
            {
                try
                {
                    this.smsManager.CancelAppointmentsSms(list);
                }
                catch
                {
                }
            }
        }

        private void OnHideDaysClick(object sender, EventArgs e)
        {
            this.ShowGoToDateForClick(false);
        }

        private void OnShowDaysClick(object sender, EventArgs e)
        {
            this.ShowGoToDateForClick(true);
        }

        private void OnRefreshColumnClick(object sender, EventArgs e)
        {
            // Replays the stored mouse-down point as a click on an empty cell.
            this.HandleEmptyCellClick(this.mouseDownPoint);
        }

        /// <summary>
        /// Builds a one-hour unavailable span starting at the clicked time and lets the user edit
        /// it in TimeSpanDialog before saving it. Does nothing while the control is locked.
        /// </summary>
        private void OnAddUnavailableTimeClick(object sender, EventArgs e)
        {
            if (this.isLocked)
            {
                return;
            }
            DateTime date = this.GetTimeForPoint(this.mouseDownPoint);
            UnavailableTime defaultTimespan = new UnavailableTime(0, date, new TimeSpan(1, 0, 0), "", this.DoctorIndex);
            TimeSpanDialog timeSpanDialog;
            // Without unavailable time the control's own doctor is used. Otherwise the user picks
            // one, and -1 from the picker means the choice was cancelled.
            if (!this.hasUnavailableTime)
            {
                defaultTimespan.DoctorIndex = this.DoctorIndex;
            }
            else
            {
                int doctorIndex = Doctor.SelectDoctorIndex(true, null, 0);
                if (doctorIndex == -1)
                {
                    return;
                }
                defaultTimespan.DoctorIndex = doctorIndex;
            }
            defaultTimespan.LocationID = this.callbackLocationId;
            timeSpanDialog = new TimeSpanDialog(this.dayStartTime, this.displayEndHour, this.RoundToWorkHoursStep(this.CurrentDay), this.callbackLocationId, this, TimeSpanType.UnavailableTime, defaultTimespan.DoctorIndex);
            timeSpanDialog.TimeSpanToModify = defaultTimespan;
            if (timeSpanDialog.ShowDialog() == DialogResult.OK)
            {
                // Reads the span back from the dialog, because the user may have changed its
                // doctor, time or text there.
                defaultTimespan = (UnavailableTime)timeSpanDialog.TimeSpanToModify;
                int doctorIndex = defaultTimespan.DoctorIndex;
                // A doctor index of 0 triggers the all-doctors warning. Answering No, which is the
                // default button, abandons the save.
                if (doctorIndex == 0 && MessageBox.Show(Scheduling.SchedulerResources.AllDoctorsWarningString, "", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }
                this.database.CreateMarkedTimeSpanSynchronous(defaultTimespan, TimeSpanType.UnavailableTime, true);
                // Reloads the week so the new span appears on the grid.
                this.ReloadCurrentWeek(false);
            }
            timeSpanDialog.Dispose();
        }

        private void OnModifyUnavailableTimeClick(object sender, EventArgs e)
        {
            // The as cast yields null when the selected entry is not an UnavailableTime.
            this.ModifyUnavailableTime(this.selectedAppointment as UnavailableTime);
        }

        private void OnDeleteUnavailableTimeClick(object sender, EventArgs e)
        {
            this.database.DeleteAppointment(this.selectedAppointment as UnavailableTime);
        }

        private void OnContextMenuOpening(object sender, EventArgs e)
        {
            // Blocks refreshes while the menu is open, so the grid and the item under the menu
            // stay as they were when it opened.
            this.suppressRefresh = true;
            if (this.clipboardAppointment != null)
            {
                // The history-forward item is shown only when an appointment has been copied to
                // clipboardAppointment.
                this.historyForwardItem.Visible = true;
            }
        }

        private void OnDropDownClosed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // Only an item click or an application focus change clears the flag. Other close
            // reasons, such as Escape or a click elsewhere, leave refreshes suppressed.
            if (e.CloseReason == ToolStripDropDownCloseReason.ItemClicked || e.CloseReason == ToolStripDropDownCloseReason.AppFocusChange)
            {
                this.suppressRefresh = false;
            }
        }

        private void OnPrintDayAllLocationsClick(object sender, EventArgs e)
        {
            // 255 prints the day for all locations.
            Scheduling.SchedulePrinter.PrintDay((byte)((this.mouseDownPoint.X - this.gridBounds.Left) / Scheduling.WeekAppointmentBlock.PixelsPerDay), 255);
        }

        private void OnPrintDayForLocationClick(object sender, EventArgs e)
        {
            try
            {
                // Unboxing the Tag requires it to hold a boxed byte. Any other type throws
                // InvalidCastException, which is reported below.
                byte location = (byte)((ToolStripMenuItem)sender).Tag;
                Scheduling.SchedulePrinter.PrintDay((byte)((this.mouseDownPoint.X - this.gridBounds.Left) / Scheduling.WeekAppointmentBlock.PixelsPerDay), location);
            }
            catch (Exception ex)
            {
                // Shows the localized error prefix followed by the exception's message.
                MessageBox.Show(Scheduling.LocalizedStrings.GetString(69138) + ex.Message);
            }
        }

        private void OnPrintWeekForLocationClick(object sender, EventArgs e)
        {
            try
            {
                byte location = (byte)((ToolStripMenuItem)sender).Tag;
                Scheduling.SchedulePrinter.PrintWeek(location);
            }
            catch (Exception ex)
            {
                MessageBox.Show(Scheduling.LocalizedStrings.GetString(69138) + ex.Message);
            }
        }

        private void OnPrintWeekAllLocationsClick(object sender, EventArgs e)
        {
            Scheduling.SchedulePrinter.PrintWeek(255);
        }

        private void OnPrintDayViewClick(object sender, EventArgs e)
        {
            // Wraps firstDayOfWeek back to 0 when it equals dayCount, so it stays a valid index
            // into dayAbbreviations.
            if (this.firstDayOfWeek == this.dayCount)
            {
                this.firstDayOfWeek = 0;
            }
            Scheduling.SchedulePrinter.PrintControlImage(this.firstDayOfWeek, this.dayAbbreviations[this.firstDayOfWeek]);
        }

        private void OnShowControlImageClick(object sender, EventArgs e)
        {
            Scheduling.SchedulePrinter.ShowControlImage(this.headerLabel.Text);
        }

        private void OnPrintAppointmentReminderClick(object sender, EventArgs e)
        {
            if (this.selectedAppointment == null)
            {
                return;
            }
            // The two null arguments are passed through unchanged to PrintAppointmentReminder.
            this.PrintAppointmentReminder(this.selectedAppointment, null, null);
        }

        private void OnFindTimeSpanForClientClick(object sender, EventArgs e)
        {
            if (this.selectedAppointment == null)
            {
                return;
            }
            this.FindTimeSpanAndBookClientAppointment(this.selectedAppointment.Client);
        }

        private void OnFindAndMoveAppointmentClick(object sender, EventArgs e)
        {
            if (this.selectedAppointment == null)
            {
                return;
            }
            this.FindAndMoveAppointmentTimeSpan(this.selectedAppointment);
        }

        private void OnMoveBackwardClick(object sender, EventArgs e)
        {
            this.MoveBackward();
        }

        private void OnMoveForwardClick(object sender, EventArgs e)
        {
            this.MoveForward();
        }

        private void OnFindAppointmentsClick(object sender, EventArgs e)
        {
            this.ShowFindAppointmentDialog(null);
        }

        private void OnFindAppointmentsAgainClick(object sender, EventArgs e)
        {
            // Reopens the find dialog with the previous search's findData, while the plain find
            // command passes null.
            this.ShowFindAppointmentDialog(this.findData);
        }

        private void OnFindAppointmentsResponse(object sender, EventArgs e)
        {
            // Does nothing until dayAppointments has been filled.
            if (this.dayAppointments != null)
            {
                this.FindAppointmentsResponse(this.dayAppointments);
            }
        }

        /// <summary>
        /// Creates a batch of unavailable spans through TimeSpanDialog's TimesCreated list. The
        /// doctor is fixed before the dialog opens, so the all-doctors check uses that choice
        /// rather than anything read back from the dialog.
        /// </summary>
        private void OnCreateTimeSpansClick(object sender, EventArgs e)
        {
            if (this.isLocked)
            {
                return;
            }
            int doctorIndex;
            if (!this.hasUnavailableTime)
            {
                doctorIndex = this.DoctorIndex;
            }
            else
            {
                doctorIndex = Doctor.SelectDoctorIndex(true, null, 0);
                if (doctorIndex == -1)
                {
                    return;
                }
            }
            // The dialog gets the visible hour range and the current day rounded by
            // RoundToWorkHoursStep as its starting values.
            TimeSpanDialog timeSpanDialog = new TimeSpanDialog(this.dayStartTime, this.displayEndHour, this.RoundToWorkHoursStep(this.CurrentDay), this.callbackLocationId, this, TimeSpanType.UnavailableTime, doctorIndex);
            if (timeSpanDialog.ShowDialog() == DialogResult.OK)
            {
                if (doctorIndex == 0 && MessageBox.Show(Scheduling.SchedulerResources.AllDoctorsWarningString, "", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }
                List<MarkedTimeSpan> timesCreated = timeSpanDialog.TimesCreated;
                // Saves the whole list in one call. Unlike the single-span command, no week reload
                // follows here.
                this.database.CreateMarkedTimeSpanList(timesCreated, TimeSpanType.UnavailableTime);
            }
            timeSpanDialog.Dispose();
        }

        private void OnShowColourLegendClick(object sender, EventArgs e)
        {
            // Reloads the colour list each time so the legend matches the current colours.
            this.colourKeyWindow.SetColours(this.database.GetAppointmentColours(false));
            this.colourKeyWindow.Show();
        }

        private void OnRefreshGridClick(object sender, EventArgs e)
        {
            this.StepBackDisplayMode();
        }

        private void OnGoToDateClick(object sender, EventArgs e)
        {
            DateDialog goToDateDialog = new DateDialog();
            // Opens the dialog at the current week's start date.
            goToDateDialog.Date = this.weekStart;
            if (goToDateDialog.ShowDialog() == DialogResult.OK)
            {
                this.GoToDay(goToDateDialog.Date, false);
            }
            goToDateDialog.Dispose();
        }

        private void OnNewAppointmentClick(object sender, EventArgs e)
        {
            this.CreateNewAppointment();
        }

        private void OnSetLocationFromMenuClick(object sender, EventArgs e)
        {
            try
            {
                // Takes the location ID from the clicked item's Tag. A sender that is not a
                // ToolStripItem, or a Tag that is not a boxed byte, throws, and the error is
                // logged and shown.
                byte locationId = (byte)(sender as ToolStripItem).Tag;
                this.SetSelectedLocation(locationId);
            }
            catch (Exception ex)
            {
                LogHelper.LogErrorAndShow(Scheduling.LocalizedStrings.GetString(69183), ex);
            }
        }

        private void OnClearLocationClick(object sender, EventArgs e)
        {
            try
            {
                // Location 255 is the value that stands for all locations in the print handlers
                // above.
                this.SetSelectedLocation(255);
            }
            catch (Exception ex)
            {
                LogHelper.LogErrorAndShow(Scheduling.LocalizedStrings.GetString(69224), ex);
            }
        }

        /// <summary>
        /// Rebuilds options.multiLocations from the checked items of whichever location menu is
        /// active. Each entry stores the item's position in the drop-down, not its Tag.
        /// </summary>
        private void OnUpdateMultiLocations(object sender, EventArgs e)
        {
            this.options.multiLocations.Clear();
            int position = 0;
            ToolStripItemCollection toolStripItemCollection;
            if (this.options.UseOldLocationsInterface)
            {
                toolStripItemCollection = this.locationSplitButton.DropDown.Items;
            }
            else
            {
                toolStripItemCollection = this.multiLocationMenuItem.DropDown.Items;
            }
            try
            {
                // position advances for every item, checked or not, so a stored value always
                // equals the item's index in the collection.
                foreach (object obj in toolStripItemCollection)
                {
                    ToolStripItem toolStripItem = (ToolStripItem)obj;
                    // A non-menu item such as a separator makes the as cast return null and the
                    // property access throw. The catch then keeps whatever positions were
                    // collected up to that point.
                    if ((toolStripItem as ToolStripMenuItem).Checked)
                    {
                        this.options.multiLocations.Add(position);
                    }
                    position++;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception getting check list dictionary keys: " + ex.Message);
            }
            // If nothing ended up checked, position 0 is selected and its item checked so the view
            // always has a location. An empty collection or a non-menu first item is ignored by
            // the empty catch.
            if (this.options.multiLocations.Count == 0)
            {
                this.options.multiLocations.Add(0);
                try
                {
                    ((ToolStripMenuItem)toolStripItemCollection[0]).Checked = true;
                }
                catch
                {
                }
            }
            this.RefreshCurrentWeekView();
        }

        private void OnRefreshCurrentViewClick(object sender, EventArgs e)
        {
            this.FindAndGoToAvailableTimeSpan();
        }

        private void OnDeleteAllFutureEventsClick(object sender, EventArgs e)
        {
            // One confirmation box, then the Control key must be held, as with the day deletions.
            // No other filter is applied before the database call.
            if (MessageBox.Show(this, Scheduling.SchedulerResources.DeleteAllFutureWarningString, Scheduling.SchedulerResources.WarningString, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
            {
                return;
            }
            if (!KeyboardHelper.IsControlKeyPressed)
            {
                return;
            }
            // Passes TimeSpanType.Appointment with RelativeTime.Future.
            this.database.DeleteEvents(TimeSpanType.Appointment, RelativeTime.Future);
        }

        private void OnDeleteAllFutureAppointmentsClick(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, Scheduling.SchedulerResources.DeleteAllFutureWarningString, Scheduling.SchedulerResources.WarningString, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
            {
                return;
            }
            if (!KeyboardHelper.IsControlKeyPressed)
            {
                return;
            }
            // Passes TimeSpanType.UnavailableTime with RelativeTime.Future.
            this.database.DeleteEvents(TimeSpanType.UnavailableTime, RelativeTime.Future);
        }

        private void OnRefreshAfterChangeClick(object sender, EventArgs e)
        {
            this.ToggleColumnCount();
        }

        private void OnCheckTimeSpanClick(object sender, EventArgs e)
        {
            // Needs both a selected appointment and a registered alertHandler.
            if (this.selectedAppointment == null || this.alertHandler == null)
            {
                return;
            }
            // Calls alertHandler with a time five seconds before the appointment, true, and
            // whether the report item is checked.
            this.alertHandler(this.selectedAppointment, this.selectedAppointment.DateTime.Subtract(new TimeSpan(0, 0, 5)), true, this.reportMenuItem.Checked);
        }
    }
}
