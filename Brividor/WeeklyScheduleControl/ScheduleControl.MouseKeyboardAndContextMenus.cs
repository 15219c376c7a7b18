/*
 * Turns mouse, keyboard, wheel, drag-and-drop and context-menu input into schedule actions, and
 * fills and shows the context menus for appointments, blocked times and empty slots. Mouse
 * movement sets the cursor and drives the day-view tracing or dragging. Mouse down picks a day in
 * week view, or looks up the appointment under the pointer and opens a dialog or menu. The shared
 * fields selectedAppointment, callbackAppointment, isBusy, suppressRefresh, lastHour and
 * displayMode carry state between these handlers. The menu click handlers at the end act on
 * whatever selectedAppointment the last mouse down stored, and return early while it is null.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using Brividor.VelriTra;
using Brividor.ExtendedElleliaControls;
using Brividor.AppointmentClassLibrary;
using Brividor.ImageToolsLibrary;
using Brividor.IconsProvider;
using Brividor.GenericDatabaseLibrary;
using Scheduling;

namespace Brividor.WeeklyScheduleControl
{
    public partial class ScheduleControl : UserControl
    {        

        #region EVENT HANDLERS
        // mouse hover on functional cells (adjust cursor shape)
        private void OnScheduleMouseMove(object sender, MouseEventArgs e)
        {            
            // Idx starts at 0 so the week-mode column search below scans from the first column; it
            // stays dayCount when the pointer is outside the grid.
            byte Idx = 0;
            bool TraceMode = HasAppointmentAt(e.Location);

            // Day mode and any mode ordered after it in the enum only update the cursor and the
            // drag state. Week mode instead falls through to track the hovered column.
            if (displayMode >= ScheduleDisplayMode.Day)
            {
                // A pending callback appointment takes cursor priority over hovering an existing
                // appointment, which takes priority over the plain arrow. Each assignment is
                // guarded so the cursor is only set when it actually changes.
                if (callbackAppointment != null)
                {
                    if (this.Cursor != callbackCursor)
                        this.Cursor = callbackCursor;
                }
                else if (TraceMode)
                {
                    if (this.Cursor != blackCursor)
                        this.Cursor = blackCursor;
                }
                else
                {
                    if (this.Cursor != Cursors.Arrow)
                        this.Cursor = Cursors.Arrow;
                }

                // Tracing and dragging only happen in Day mode, not DaySegment. While not busy,
                // moving over free space with tracing on extends the traced time span, and moving
                // over an appointment clears the preview. While busy, movement feeds the running
                // drag.
                if (displayMode == ScheduleDisplayMode.Day)
                {
                    if (!isBusy)
                    {
                        if (options.TraceAppointments)
                        {
                            if (!TraceMode)
                                OnMouseDownCreateTimeSpan(e);
                            else
                                ClearDragPreview();
                        }
                    }
                    else
                        OnMouseMoveDrag(e);
                }

                return;
            }

            // CHECK => week mode, but mouse outside of the grid?
            if (!gridBounds.Contains(e.Location))
            {                
                if (this.Cursor != Cursors.Arrow)
                    this.Cursor = Cursors.Arrow;
                
                // dayCount lies past every valid column index, so it marks "no column hovered".
                Idx = dayCount;
            }
            else
            {
                if (callbackAppointment != null)
                {
                    if (this.Cursor != callbackCursor)
                        this.Cursor = callbackCursor;
                }
                else
                {
                    if (this.Cursor != Cursors.Hand)
                        this.Cursor = Cursors.Hand;
                }

                // When the pointer is inside the grid but in no column's bounds, the loop ends
                // with Idx equal to dayCount, the same value used outside the grid.
                for (; Idx < dayCount; Idx++)
                    if (columnBounds[Idx].Contains(e.Location))
                        break;
            }

            // The hovered column index is kept in firstDayOfWeek, and the control repaints only
            // when that index changes, not on every mouse move.
            if (Idx != firstDayOfWeek)
            {
                #region INVALIDATION SEQUENCE
                firstDayOfWeek = Idx;
                this.Invalidate();                                             
                #endregion
            }                                                           
        }

        // code to handle right click and left click events
        private void OnScheduleMouseDown(object sender, MouseEventArgs e)
        {
            // While busy, a press is ignored once the drag threshold has been passed, so the press
            // cannot also act as a click.
            if (isBusy)
            {
                if (IsDragThresholdExceeded())
                    return;                
            }            

            // Both the selection reset and the press point are recorded before the grid check, so
            // a press outside the grid still clears the selection.
            selectedAppointment = null;

            mouseDownPoint = e.Location;

            if (!gridBounds.Contains(e.Location))
                return;

            MouseButtons b;

            if (displayMode == ScheduleDisplayMode.Week)
            {
                #region WEEK MODE
                b = e.Button;
                if (b == MouseButtons.Left)
                {
                    // suppressRefresh swallows exactly one left click and is reset as it is
                    // consumed.
                    if (suppressRefresh)
                    {
                        suppressRefresh = false;
                        return;
                    }

                    // The day index is the pixel distance from the grid's left edge divided by the
                    // day width. For example, with the left edge at 40, 100 pixels per day and X =
                    // 275, (275 - 40) / 100 gives column 2.
                    selectedDayIndex = (byte)((e.X - gridBounds.Left) / WeekAppointmentBlock.PixelsPerDay);
                    this.SetDisplayMode(ScheduleDisplayMode.Day);
                }
                else
                if (b == MouseButtons.Right)
                    this.ShowDayColumnMenu(e);

                return;
                #endregion
            }

            #region DAY/DAYSEGMENT MODE
            Point AppoPoint = e.Location;

            // In DaySegment mode the view shows one slice of the day, so the point is shifted down
            // by lastHour grid heights to reach full-day coordinates. With lastHour 2 and a grid
            // height of 300, Y grows by 600.
            if (displayMode == ScheduleDisplayMode.DaySegment)
                AppoPoint.Offset(0, lastHour * gridBounds.Height);

            b = e.Button;
            if (b == MouseButtons.Left)
            {
                #region Left Button Click on DayzGrid
                // ATTEMPT TO LOAD APPOINTMENT with this Point
                
                try
                {
                    // A cancelled lookup aborts the click entirely, leaving selectedAppointment
                    // null.
                    selectedAppointment = this.GetAppointmentAt(AppoPoint);
                }
                catch (FindAppointmentCancelledException)
                {
                    return;
                }

                // The suppression check comes after the lookup, so a suppressed click still leaves
                // the found appointment selected.
                if (suppressRefresh)
                {
                    suppressRefresh = false;
                    return;
                }

                if (selectedAppointment != null)
                {
                    // SEARCH AT THIS POINT RETURNED => MODIFY
                    if (appointmentClickDelegate != null)
                        appointmentClickDelegate(selectedAppointment);
                    else
                        if (selectedAppointment is UnavailableTime)
                        {
                            bool Dummy = this.ModifyUnavailableTime((UnavailableTime)selectedAppointment);
                        }
                        else
                        {                            
                            bool Dummy = this.PopAppointmentDialog(selectedAppointment, false, false, false);                            
                        }
                }
                else
                {
                    // SEARCH AT THIS POINT RETURNED NONE
                    if (callbackAppointment == null)
                        this.HandleEmptyCellClick(AppoPoint);
                    else
                        this.PlaceCallbackAppointment(this.GetTimeForPoint(AppoPoint));                                            
                }

                #endregion
            }
            else
            if (b== MouseButtons.Right)
            {
                #region Right Button Click on DayGrid
                // ATTEMPT TO LOAD CURRENT APPOINTMENT
                try
                {
                    selectedAppointment = this.GetAppointmentAt(AppoPoint, true, false);
                }
                catch (FindAppointmentCancelledException)
                {
                    return;
                }
 
                if (selectedAppointment != null)
                {
                    // APPO OR UNAV TIME FOUND => MENU
                    if (selectedAppointment is UnavailableTime)
                        ShowUnavailableTimeMenu();
                    else
                        if (selectedAppointment is PreferredTime)
                        ShowPreferredTimeMenu();
                    else
                        ShowAppointmentMenu();
                }
                else
                    this.ShowTimeSlotMenu(AppoPoint);
                #endregion
            }
            else
                selectedAppointment = null;
            #endregion
        }
        #endregion

        private void ShowDayColumnMenu(MouseEventArgs e)
        {
            // The four named items are enabled together, and only when SchedulePrinter reports
            // installed printers.
            bool HasPrinters = SchedulePrinter.HasInstalledPrinters();

            cutMenuItem.Enabled = redoMenuItem.Enabled = selectAllMenuItem.Enabled = pasteMenuItem.Enabled = HasPrinters;

            // Uses the same pixels-per-day division as the week-mode left click to label the menu
            // with the clicked day's abbreviation.
            byte DayIdx = (byte)((e.X - gridBounds.Left) / WeekAppointmentBlock.PixelsPerDay);
            viewMonthItem.Text = dayAbbreviations[DayIdx];
            slotMenu.Show(Cursor.Position);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Returning true for these navigation keys and Escape stops the base command-key
            // processing for them; every other key falls through to the base implementation.
            switch (keyData)
            {
                case Keys.Left:
                    return true;                    
                case Keys.Right:
                    return true;
                case Keys.Down:
                    return true;
                case Keys.Up:
                    return true;
                case Keys.Next:
                    return true;
                case Keys.Prior:
                    return true;
                case Keys.Escape:
                    return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        #region EVENT HANDLERS        
        private void OnScheduleKeyDown(object sender, KeyEventArgs e)
        {
            // Keys are marked handled up front; the default case hands any key not listed back by
            // clearing both flags.
            e.SuppressKeyPress = true;
            e.Handled = true;

            switch (e.KeyCode)
            {
                case Keys.Left:                    
                    this.MoveBackward();
                    break;
                case Keys.Right:                    
                    this.MoveForward();
                    break;
                case Keys.Down:                    
                    // Down jumps to today's date.
                    this.GoToDay(DateTime.Now.Date, false);
                    break;
                case Keys.Up:                    
                    this.StepBackDisplayMode();
                    break;
                case Keys.Next:
                    this.GoToDay(CurrentDay.AddMonths(1), false);
                    break;
                case Keys.Prior:
                    // Subtracting a year and then adding eleven months moves one month back. A
                    // current day in March gives the same day in February of the same year, where
                    // that day exists.
                    DateTime DT = this.CurrentDay;
                    DateTime CDT = DT.Date.AddYears(-1);
                    DateTime BeginExtreme = CDT.AddMonths(11);
                    this.GoToDay(BeginExtreme, false);
                    break;
                case Keys.Escape:
                    // Escape only does something while a callback appointment is pending.
                    if (callbackAppointment != null)
                        CancelCallbackDialog();
                    break;
                case Keys.H:
                    if (KeyboardHelper.IsControlKeyPressed)
                    {
                        // Ctrl+H flips name hiding and redraws the current week so the change
                        // shows at once.
                        options.HidePatientNames = !options.HidePatientNames;
                        RefreshCurrentWeekView();                        
                    }
                    break;
                case Keys.S:
                    if (KeyboardHelper.IsControlKeyPressed)
                    {
                        // Ctrl+S asks for confirmation first, and answering No returns without
                        // scheduling.
                        if (MessageBox.Show(SchedulerResources.StartScheduledSMSString, ResourceStrings.GetString(68980), MessageBoxButtons.YesNo) == DialogResult.No)
                            return;

                        this.PerformAutomaticSmsScheduling();
                    }
                    break;
                case Keys.W:
                    // Ctrl+W toggles the column count only in Day mode.
                    if ((KeyboardHelper.IsControlKeyPressed) &&
                        (this.displayMode == ScheduleDisplayMode.Day))
                    {
                        this.ToggleColumnCount();
                    }
                    break;
                case Keys.L:
                    if (KeyboardHelper.IsControlKeyPressed)
                    {
                        this.ToggleAppointmentList();
                    }
                    break;
                default:
                    e.SuppressKeyPress = false;
                    e.Handled = false;
                    break;
            }
        }

        private void OnScheduleMouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (options.UseMouseWheel)
            {
                // A positive wheel delta, meaning rolling away from the user, moves backward; zero
                // or negative moves forward.
                if (e.Delta > 0)
                    this.MoveBackward();
                else
                    this.MoveForward();
            }            
        }        
        #endregion

        /// <summary>
        /// Mouse up is routed to OnMouseDownStartDrag.
        /// </summary>
        private void OnScheduleMouseUp(object sender, MouseEventArgs e)
        {
            OnMouseDownStartDrag(e);
        }

        /// <summary>
        /// A double click is routed to OnMouseUpDrop.
        /// </summary>
        private void OnScheduleMouseDoubleClick(object sender, MouseEventArgs e)
        {
            OnMouseUpDrop(e);
        }
        
        // set segment mode and reset view
        private void OnSegmentSizeMenuClick(object sender, EventArgs e)
        {
            // Each of the four buttons picks a starting slice of 0, 2, 4 or 6 for lastHour. Any
            // other sender leaves lastHour unchanged but still switches to DaySegment mode.
            if (sender == column1Button)
                lastHour = 0;
            else
                if (sender == cancelButton)
                    lastHour = 2;
                else
                    if (sender == applyButton)
                        lastHour = 4;
                    else
                        if (sender == closeButton)
                            lastHour = 6;

            this.SetDisplayMode(ScheduleDisplayMode.DaySegment);            
        }

        private void OnScheduleDragDrop(object sender, DragEventArgs e)
        {
            // Only drops carrying the colour-key data format are handled; anything else is
            // ignored.
            if (!e.Data.GetDataPresent(ColoursKeyWindow.colourDragDataFormat.Name))
                return;

            if (displayMode < ScheduleDisplayMode.Day)
            {
                MessageBox.Show(SchedulerResources.DragDropWeekAlertString);
                return;
            }

            try
            {
                Appointment Target = null;
                Point DropPoint = this.PointToClient(new Point(e.X, e.Y));

                // Same DaySegment offset as mouse down, so the drop point maps to full-day
                // coordinates.
                if (displayMode == ScheduleDisplayMode.DaySegment)
                    DropPoint.Offset(0, lastHour * gridBounds.Height);

                try
                {
                    Target = this.GetAppointmentAt(DropPoint);
                }
                catch (FindAppointmentCancelledException)
                {
                    return;
                }

                if (Target == null)
                    return;

                // The dropped data is the colour ID. It is applied and saved only when
                // ValidateAppointmentColour accepts it for the appointment under the drop point.
                int ColourID = (int)e.Data.GetData(ColoursKeyWindow.colourDragDataFormat.Name);
                if (!this.ValidateAppointmentColour(ColourID, Target, true))
                    return;

                Target.CustomColourID = ColourID;
                database.ModifyAppointment(Target);
            }
            catch
            {
            }
        }

        private void OnScheduleDragEnter(object sender, DragEventArgs e)
        {
            // Only colour-key drags get the Copy effect; other data keeps its existing effect.
            if (e.Data.GetDataPresent(ColoursKeyWindow.colourDragDataFormat.Name))
                e.Effect = DragDropEffects.Copy;
        }

        private void ShowAppointmentMenu()
        {
            printPreviewItem.Text = string.Format(ResourceStrings.GetString(68999), selectedAppointment.ClientFullName, selectedAppointment.DateTime);

            // The doctor name is shown only with multi-doctor enabled. A failed lookup leaves the
            // item's previous text in place.
            if (Doctor.MultiDoctorEnabled)
            {
                exportXmlItem.Visible = true;
                try
                {
                    exportXmlItem.Text = Doctor.GetByDoctorIndex(selectedAppointment.DoctorIndex).FullName;
                }
                catch
                {
                }
            }
            else
                exportXmlItem.Visible = false;

            // This item's label names the view one level up from the current mode. In any other
            // mode the text is left unchanged.
            if (displayMode == ScheduleDisplayMode.DaySegment)
                exportMenuItem.Text = SchedulerResources.BackToDayString;
            else
                if (displayMode == ScheduleDisplayMode.Day)
                    exportMenuItem.Text = SchedulerResources.BackToWeekString;

            if (renameMenuItem.Enabled)
            {
                // IconIdx counts only ToolStripMenuItem entries, so other item types do not shift
                // the numbering. The Nth menu item is checked when GetIconInID reports icon N in
                // the appointment's CustomIconID.
                int IconIdx = 0;
                foreach (ToolStripItem Item in renameMenuItem.DropDown.Items)
                {
                    if (Item is ToolStripMenuItem)
                        ((ToolStripMenuItem)Item).Checked = ScheduleIconsProvider.GetIconInID(selectedAppointment.CustomIconID, IconIdx++);
                }
            }

            appointmentMenu.Show(Cursor.Position);
        }

        private Point ShowTimeSlotMenu(Point Cell)
        {
            // The clicked point is turned into a slot time for the menu header. The point is
            // returned unchanged.
            DateTime SlotTime = this.GetTimeForPoint(Cell);
            zoomItem.Text = string.Format(ResourceStrings.GetString(69048), SlotTime);

            // The shareFaxItem entry is hidden in DaySegment and shown in Day mode, and the back
            // label matches the current mode.
            if (displayMode == ScheduleDisplayMode.DaySegment)
            {
                blockMenuPrint.Text = SchedulerResources.BackToDayString;
                shareFaxItem.Visible = false;
            }
            else
                if (displayMode == ScheduleDisplayMode.Day)
                {
                    blockMenuPrint.Text = SchedulerResources.BackToWeekString;
                    shareFaxItem.Visible = true;
                }

            blockMenu.Show(Cursor.Position);
            return Cell;
        }

        private void PopulateColourMenu()
        {
            List<AppointmentColour> Colours = database.GetAppointmentColours(false);
            // With no colours, or a null list, the colour submenu is hidden and left unfilled.
            if (Colours == null || Colours.Count == 0)
            {
                filterMenuItem.Visible = false;
                return;
            }

            filterMenuItem.Visible = true;
            // Clearing before refilling keeps repeated calls from duplicating entries.
            filterMenuItem.DropDown.Items.Clear();

            ToolStripItem RemoveItem = filterMenuItem.DropDown.Items.Add(SchedulerResources.RemoveCustomColourString, null);
            // Tag 0 is the remove entry. OnColourMenuClick assigns 0 as the colour ID, after
            // validation, just like a real colour ID.
            RemoveItem.Tag = 0;
            RemoveItem.Click += new EventHandler(OnColourMenuClick);

            filterMenuItem.DropDown.Items.Add(new ToolStripSeparator());

            foreach (AppointmentColour Colour in Colours)
            {
                ToolStripItem Item = filterMenuItem.DropDown.Items.Add(Colour.Meaning, Colour.Image);
                // Each tag holds the colour's int ID, which OnColourMenuClick unboxes directly.
                Item.Tag = Colour.ID;
                Item.Click += new EventHandler(OnColourMenuClick);
            }
        }

        private void ShowUnavailableTimeMenu()
        {
            dayMenuOpen.Text = string.Format(ResourceStrings.GetString(69089), selectedAppointment.DateTime, selectedAppointment.Description);
            try
            {
                // The doctor name is appended between two resource strings. If the lookup throws,
                // the menu keeps just the formatted date and description.
                dayMenuOpen.Text += ResourceStrings.GetString(12470) + Doctor.GetByDoctorIndex(selectedAppointment.DoctorIndex).FullName + ResourceStrings.GetString(1129);
            }
            catch
            {
            }

            dayMenu.Show(Cursor.Position);
        }

        private void ShowPreferredTimeMenu()
        {
            printMenuStart.Text = string.Format(ResourceStrings.GetString(69048), selectedAppointment.DateTime);
            try
            {
                // Same doctor-name suffix as the blocked-time menu. A failed lookup leaves only
                // the formatted time.
                printMenuStart.Text += ResourceStrings.GetString(12470) + Doctor.GetByDoctorIndex(selectedAppointment.DoctorIndex).FullName + ResourceStrings.GetString(1129);
            }
            catch
            {
            }

            printMenu.Show(Cursor.Position);
        }

        private void PopulateCustomIconMenu()
        {
            // Icons are loaded from the main database connection only when none are held yet.
            if (ScheduleIconsProvider.CustomIconsCount == 0)
                ScheduleIconsProvider.ReloadCustomIcons(database.MainDB.Connection);

            renameMenuItem.Visible = true;
            renameMenuItem.DropDown.Items.Clear();

            for (int Idx = 0; Idx < ScheduleIconsProvider.CustomIcons16.Count; Idx++)
            {
                CustomIcon CIcon = ScheduleIconsProvider.CustomIcons16[Idx];
                ToolStripItem Item = renameMenuItem.DropDown.Items.Add(CIcon.Meaning, CIcon.Image);
                // The whole CustomIcon goes in the tag so the click handler can read its Index.
                Item.Tag = CIcon;
                Item.Click += new EventHandler(OnCustomIconMenuClick);
            }
        }

        private void OnCustomIconMenuClick(object sender, EventArgs e)
        {
            if (selectedAppointment == null)
                return;

            CustomIcon CIcon = (sender as ToolStripItem).Tag as CustomIcon;
            // Clicking toggles the icon, adding it when absent and removing it when present, and
            // saves the appointment at once.
            selectedAppointment.ToggleCustomIconInAppointment(CIcon.Index);
            database.ModifyAppointment(selectedAppointment);
        }

        private void OnEditAppointmentClick(object sender, EventArgs e)
        {
            if (selectedAppointment != null)
            {
                bool Dummy = this.PopAppointmentDialog(selectedAppointment, false, false, false);
            }
        }

        private void OnViewAppointmentClick(object sender, EventArgs e)
        {
            if (selectedAppointment != null)
            {
                // Forwards the selected appointment to appointmentMovedHandler, and does nothing
                // while that handler is unset.
                if (appointmentMovedHandler != null)
                    appointmentMovedHandler(selectedAppointment);
            }
        }

        private void OnSecondaryActionClick(object sender, EventArgs e)
        {
            if (selectedAppointment != null && appointmentChangedHandler != null)
                appointmentChangedHandler(selectedAppointment);
        }

        private void OnDeleteAppointmentClick(object sender, EventArgs e)
        {
            if (selectedAppointment == null)
                return;

            // The delete result is not used; deletion and any prompts happen inside
            // DeleteAppointment.
            bool Dummy = this.DeleteAppointment(selectedAppointment);
        }

        private void OnColourMenuClick(object sender, EventArgs e)
        {
            if (selectedAppointment == null)
                return;

            // The tag is unboxed as int, so every item wired to this handler must carry an int
            // tag, as PopulateColourMenu sets.
            int ColourID = (int)(sender as ToolStripItem).Tag;
            if (!this.ValidateAppointmentColour(ColourID, selectedAppointment, true))
                return;

            selectedAppointment.CustomColourID = ColourID;
            database.ModifyAppointment(selectedAppointment);
        }
    }
}
