/*
 * Moves the schedule settings in scheduleOptions into the options panel's controls, and handles
 * the dialogs that edit brushes, fonts, appointment colours and locations. WriteSettingsToControls
 * copies values into their controls and calls LoadLocations to rebuild the location list. On the
 * way, it also repairs the SMS options inside scheduleOptions. The edit handlers update previews,
 * list items and their Tags, and set the customColoursChanged and locationGroupsChanged flags.
 * SaveLocations writes the location rows back into scheduleOptions, reading the group ID stored in
 * each row's second subitem Tag, and locationGroupsChanged decides whether multiLocations is
 * rebuilt.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using Brividor.GenericDatabaseLibrary;


using Brividor.DorriVio;
using Brividor.Prestations.PanelLibrary;
using Brividor.AppointmentClassLibrary;
using Brividor.IconsProvider;
using Brividor.ImageToolsLibrary;

using Brividor;

namespace Brividor.WeeklyScheduleControl
{
    public partial class ScheduleOptionsPanel : UserControl
    {
        #region Init
        /// <summary>
        /// Needs scheduleOptions to be set before it runs. Besides filling controls, it writes to
        /// scheduleOptions.AutoSmsOptions. NumericUpDown.Value throws ArgumentOutOfRangeException
        /// for values outside the control's Minimum..Maximum, so each stored numeric setting must
        /// fit its box's range.
        /// </summary>
        private void WriteSettingsToControls()
        {
    #region  Couleurs
            // Each colour setting supplies a back colour, a fore colour and a hatch style to a
            // brush preview; some settings also carry a border colour, shown as a button's
            // BackColor, and a text colour, shown as a label's ForeColor.
            holidayBrushPreview.AlphaBackColour = scheduleOptions.WeekBoxColourSetting1.backFillColour;
            holidayBrushPreview.AlphaForeColour = scheduleOptions.WeekBoxColourSetting1.foreFillColour;
            holidayBrushPreview.HatchStyle = scheduleOptions.WeekBoxColourSetting1.hatchStyle;
                
            weekBoxSetting2Preview.AlphaBackColour = scheduleOptions.WeekBoxColourSetting2.backFillColour;
            weekBoxSetting2Preview.AlphaForeColour = scheduleOptions.WeekBoxColourSetting2.foreFillColour;
            weekBoxSetting2Preview.HatchStyle = scheduleOptions.WeekBoxColourSetting2.hatchStyle;
                
            // The week box label takes its text colour from WeekBoxColourSetting1, while the day
            // box label below takes it from DayBoxColourSetting2.
            weekBoxTextLabel.ForeColor = scheduleOptions.WeekBoxColourSetting1.textColour;
                
            confirmedBrushPreview.AlphaBackColour = scheduleOptions.DayBoxColourSetting1.backFillColour;
            confirmedBrushPreview.AlphaForeColour = scheduleOptions.DayBoxColourSetting1.foreFillColour;
            confirmedBrushPreview.HatchStyle = scheduleOptions.DayBoxColourSetting1.hatchStyle;

            dayBoxSetting2Preview.AlphaBackColour = scheduleOptions.DayBoxColourSetting2.backFillColour;
            dayBoxSetting2Preview.AlphaForeColour = scheduleOptions.DayBoxColourSetting2.foreFillColour;
            dayBoxSetting2Preview.HatchStyle = scheduleOptions.DayBoxColourSetting2.hatchStyle;
                
            dayBoxTextLabel.ForeColor = scheduleOptions.DayBoxColourSetting2.textColour;
                
            cancelledColourButton.BackColor = scheduleOptions.PastApptColourSetting.borderColour;
                
            busyBrushPreview.AlphaBackColour = scheduleOptions.PastApptColourSetting.backFillColour;
            busyBrushPreview.AlphaForeColour = scheduleOptions.PastApptColourSetting.foreFillColour;
            busyBrushPreview.HatchStyle = scheduleOptions.PastApptColourSetting.hatchStyle;
                
            cancelledColourLabel.ForeColor = scheduleOptions.PastApptColourSetting.textColour;

            nextApptBorderButton.BackColor = scheduleOptions.NextApptColourSetting.borderColour;

            freeBrushPreview.AlphaBackColour = scheduleOptions.NextApptColourSetting.backFillColour;
            freeBrushPreview.AlphaForeColour = scheduleOptions.NextApptColourSetting.foreFillColour;
            freeBrushPreview.HatchStyle = scheduleOptions.NextApptColourSetting.hatchStyle;

            nextApptTextLabel.ForeColor = scheduleOptions.NextApptColourSetting.textColour;

            todayColourButton.BackColor = scheduleOptions.UnavailableTimesColourSetting.borderColour;

            todayBrushPreview.AlphaBackColour = scheduleOptions.UnavailableTimesColourSetting.backFillColour;
            todayBrushPreview.AlphaForeColour = scheduleOptions.UnavailableTimesColourSetting.foreFillColour;
            todayBrushPreview.HatchStyle = scheduleOptions.UnavailableTimesColourSetting.hatchStyle;

            freeColourLabel.ForeColor = scheduleOptions.UnavailableTimesColourSetting.textColour;

            preferredTimesBorderButton.BackColor = scheduleOptions.PreferredTimesColourSetting.borderColour;

            preferredTimesPreview.AlphaBackColour = scheduleOptions.PreferredTimesColourSetting.backFillColour;
            preferredTimesPreview.AlphaForeColour = scheduleOptions.PreferredTimesColourSetting.foreFillColour;
            preferredTimesPreview.HatchStyle = scheduleOptions.PreferredTimesColourSetting.hatchStyle;

            busyColourLabel.ForeColor = scheduleOptions.PreferredTimesColourSetting.textColour;

    #endregion

            holidayColourButton.BackColor = scheduleOptions.ScheduleHLColor;
            // The inner int cast drops any fractional part before the value becomes a decimal, so
            // a width of 2.7 would show as 2.
            reminderCountInput.Value = (decimal)(int)scheduleOptions.ScheduleHLWidth;

            addReminderButton.Font = scheduleOptions.ApptFont;
            appointmentDetailFontButton.Font = scheduleOptions.ApptDetailFont;
            gridHoursFontButton.Font = scheduleOptions.GridHoursFont;
            hideNonPreferredColourButton.BackColor = scheduleOptions.HideNonPreferredColour;
     
            highlightHoursCheckBox.Checked = scheduleOptions.HighlightHours;
            logRotateCheck.Checked = scheduleOptions.ShadeWeekend;
            appointmentBorderWidthBox.Value = (decimal)scheduleOptions.AppointmentBorderWidth;
            gatewayTlsCheck.Checked = scheduleOptions.RoundedDayRectangles;

            appointmentDatePicker.Format = DateTimePickerFormat.Custom;
            appointmentDatePicker.CustomFormat = Scheduling.ResourceStrings.GetString(4672);
            // The tick count of a time of day, such as 8:30, makes 1 January 0001 8:30; adding
            // 2000 years gives 1 January 2001 8:30, which is inside the range a DateTimePicker
            // accepts (its minimum is in 1753), and the custom format shows only the stored part.
            appointmentDatePicker.Value = new DateTime(scheduleOptions.WorkStartTime.Ticks).AddYears(2000);

            hoursBeforeUpDown.Value = (decimal)scheduleOptions.WorkHoursCount;
            // The enum's numeric value is used directly as the combo index, so the combo items
            // must follow the enum's order.
            viewModeCombo.SelectedIndex = (int)scheduleOptions.WorkHoursStep;
            defaultAppointmentDurationBox.Value = (decimal)scheduleOptions.DefaultAppointmentDuration;
            archiveEncryptCheck.Checked = scheduleOptions.HideSunday;

            LoadLocations();
            checkDifferentLocationOverlappingsCheckBox.Checked = scheduleOptions.CheckDifferentLocationOverlappings;
            printLocationOnTextListCheckBox.Checked = scheduleOptions.PrintLocationOnTextList;
            
            highlightLocationsCheckBox.Checked = scheduleOptions.HightlightLocations;
            smsShortenLinksCheck.Checked = scheduleOptions.UseOldLocationsInterface;

            // A value matching none of these cases leaves every radio button as it was.
            switch (scheduleOptions.GoToClientAfterAppointmentCreation)
            {
                case ScheduleControlOptions.ClientAfterAppointmentMethod.Never:
                    neverGoToClientRadio.Checked = true;
                    break;
                case ScheduleControlOptions.ClientAfterAppointmentMethod.WhenCreatedAsk:
                    sortByLocationRadio.Checked = true;
                    break;
                case ScheduleControlOptions.ClientAfterAppointmentMethod.WhenCreated:
                    sortByStatusRadio.Checked = true;
                    break;
                case ScheduleControlOptions.ClientAfterAppointmentMethod.Ask:
                    askGoToClientRadio.Checked = true;
                    break;
                case ScheduleControlOptions.ClientAfterAppointmentMethod.Always:
                    alwaysGoToClientRadio.Checked = true;
                    break;
            }
            showNamesCheck.Checked = scheduleOptions.savedWarnIfNoBirthdateEntered;
            autoSearchSimilarPatientsCheckBox.Checked = scheduleOptions.AutoSearchSimilarPatients;
            checkOverlappingsOnWeekChangeCheckBox.Checked = scheduleOptions.CheckOverlappingsOnWeekChange;

            // Any method other than InsideTimeStep selects layoutWeekRadio.
            if (scheduleOptions.TimeFromPointMethod == TimeFromPointMethod.InsideTimeStep)
            {
                layoutDayRadio.Checked = true;
            }
            else
            {
                layoutWeekRadio.Checked = true;
            }
            compactViewCheck.Checked = scheduleOptions.UseMouseWheel;
            continousDaySegmentCheckBox.Checked = scheduleOptions.ContinousDaySegment;
                
            //SMS
            if (scheduleOptions.AutoSmsOptions == null) scheduleOptions.AutoSmsOptions = new AutomaticSmsOptions();
            // A zero or negative daily limit is replaced by 50 in the options object itself, not
            // only in the box, so the repaired value persists once the options are saved.
            if (scheduleOptions.AutoSmsOptions.MaxSmsScheduledPerDay < 1)
            {
                scheduleOptions.AutoSmsOptions.MaxSmsScheduledPerDay = 50;
            }
            dayOffsetUpDown.Value = (decimal)scheduleOptions.AutoSmsOptions.daysBeforeAppointment;
            daysScheduleAheadBox.Value = (decimal)scheduleOptions.AutoSmsOptions.DaysScheduleAhead;
            daysMinimumBookedBeforeBox.Value = (decimal)scheduleOptions.AutoSmsOptions.DaysMinimumBookedBefore;
            // The two SMS preset texts are kept in panel fields, not in controls.
            firstPresetText = scheduleOptions.AutoSmsOptions.presetTextToSend;
            birthdayPresetSmsText = scheduleOptions.AutoSmsOptions.birthdayPresetTextToSend;
            printCollateCheck.Checked = scheduleOptions.AutoSmsOptions.sendBirthdayAtProgramStart;
            // The stored automatic-scheduling flag is shown only on a PC allowed to send automatic
            // SMS; elsewhere the box is unchecked whatever the stored value is.
            if (ScheduleControl.ThisPCCanSendAutomaticSms)
            {
                autoRefreshCheck.Checked = scheduleOptions.AutoSmsOptions.automaticPerformScheduling;
            }
            else
            {
                autoRefreshCheck.Checked = false;
            }
            maxSmsScheduledPerDayBox.Value = (decimal)scheduleOptions.AutoSmsOptions.MaxSmsScheduledPerDay;
            // The gateway enum value is used as the combo index, so the combo items must follow
            // the enum order.
            gatewayCombo.SelectedIndex = (int)scheduleOptions.SelectedSmsGateway;

            // Runs after all SMS values and preset texts have been loaded.
            UpdateExampleMessage();
            #region Toolbar
            popTaskNotesCheckBox.Checked = scheduleOptions.PopTaskNotes;
            dragAppointmentsCheckBox.Checked = scheduleOptions.DragAppointments;
            logEnabledCheck.Checked = scheduleOptions.TraceAppointments;
            showUnavailableTimeCheckBox.Checked = scheduleOptions.ShowUnavailableTimeInOverview;
            showPreferredTimeCheckBox.Checked = scheduleOptions.ShowPreferredTimeInOverview;
            markDoctorsWithColourCheckBox.Checked = scheduleOptions.MarkDoctorsWithColour;
            printFooterCheck.Checked = scheduleOptions.ShadePreferredTimesInOverview;
            advancedControlsCheckBox.Checked = scheduleOptions.AdvancedControls;
            #endregion
            #region email
            exportIncludeHeaderCheck.Checked = scheduleOptions.SendEmail;
            // The email template objects are kept in the buttons' Tag properties.
            emailButtonOne.Tag = scheduleOptions.EmailTemplate1;
            emailButtonTwo.Tag = scheduleOptions.EmailTemplate2;
            emailButtonThree.Tag = scheduleOptions.EmailTemplate3;
            importOverwriteCheck.Checked = scheduleOptions.SendReminderEmail;
            emailButtonFour.Tag = scheduleOptions.EmailTemplate4;
            #endregion

            #region shutDown

            autoExportOnShutdownCheckBox.Checked = scheduleOptions.AutoExportAppointmentsOnShutdown;
            #endregion

            #region internetBooking

            // An interval of -1 means the pending-booking check is off.
            archiveAutoCheck.Checked = scheduleOptions.PendingInternetBookingCheckInterval != -1;
            // Array.IndexOf returns -1 when the stored interval is not one of
            // pendingBookingIntervals; the combo selection is then left unchanged, which is also
            // the case for -1 unless the array contains it.
            int cbIndex = Array.IndexOf<int>(pendingBookingIntervals,scheduleOptions.PendingInternetBookingCheckInterval);

            if (cbIndex != -1) archiveCombo.SelectedIndex = cbIndex;
            
            archiveCompressCheck.Checked = scheduleOptions.AutoShareVisit;
            #endregion
        }

        /// <summary>
        /// Shared click handler for the font buttons: each button's own Font holds the chosen font,
        /// so the dialog starts from it and Cancel leaves it unchanged. The sender must be a
        /// Button, or the null from the as-cast fails at b.Font.
        /// </summary>
        private void ShowFontDialog(object sender, EventArgs e)
        {
            Button b = sender as Button;
            FontDialog fd = new FontDialog();
            fd.Font = b.Font;
            if (fd.ShowDialog() == DialogResult.OK)
            {
                b.Font = fd.Font;
            }
            // FontDialog holds native resources, so it is disposed once the result has been read.
            fd.Dispose();
        }

        /// <summary>
        /// Shared handler for the brush previews; the preview itself stores the edited brush. The
        /// dialog starts with the preview's current colours and hatch style and with the shared
        /// list of custom colours.
        /// </summary>
        private void EditBrushColours(object sender, EventArgs e)
        {
            BrushPreview preview = (sender as BrushPreview);
            BrushDialog sd = new BrushDialog(preview.AlphaBackColour, preview.AlphaForeColour, preview.HatchStyle,scheduleOptions.ColourDialogCustomColours);
            if (sd.ShowDialog() == DialogResult.OK)
            {
                // On OK the custom colour list goes straight into scheduleOptions, while the brush
                // values go only into the preview control.
                scheduleOptions.ColourDialogCustomColours = sd.CustomColours;
                preview.HatchStyle = sd.HatchStyle;
                preview.AlphaBackColour = sd.AlphaBackColour;
                preview.AlphaForeColour = sd.AlphaForeColour;
            }
            sd.Dispose();

            // Repaints weekBoxTextLabel whether the dialog was confirmed or cancelled.
            this.weekBoxTextLabel.Refresh();
        }

        private void SetCustomColours(int[] custCol)
        {
            scheduleOptions.ColourDialogCustomColours = custCol;
        }
        private int[] GetCustomColours()
        {
            return scheduleOptions.ColourDialogCustomColours;
        }

        #region LOcation Colour ListViewActions

        /// <summary>
        /// The dialog fills the new AppointmentColour in place. Its image is appended to
        /// locationsImages, so the new item's ImageIndex is the last index (Count - 1).
        /// customColoursChanged is set even when the dialog is cancelled.
        /// </summary>
        private void AddAppointmentColour(object sender, EventArgs e)
        {
            AppointmentColour ac = new AppointmentColour();
            AppointmentColourDialog dialog = new AppointmentColourDialog(ac,scheduleOptions,Doctor.List_Complete);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this.locationsImages.Images.Add(ac.Image);
                ListViewItem item = new ListViewItem();
                item.Text = ac.Meaning;
                item.Tag = ac;
                item.ImageIndex = this.locationsImages.Images.Count - 1;
                locationsList.Items.Add(item);
            }
            customColoursChanged = true;
        }
        /// <summary>
        /// Edits the first selected item and does nothing when none is selected.
        /// </summary>
        private void EditAppointmentColour(object sender, EventArgs e)
        {
            if (locationsList.SelectedIndices.Count > 0)
            {
                ListViewItem item = locationsList.SelectedItems[0];
                
                // The dialog works on a clone, so a cancelled dialog leaves the item's original
                // AppointmentColour untouched.
                AppointmentColour ac = (item.Tag as AppointmentColour).Clone() as AppointmentColour;
                AppointmentColourDialog dialog = new AppointmentColourDialog(ac,scheduleOptions,Doctor.List_Complete);
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // The edited image is appended rather than put in place of the old one, so
                    // each confirmed edit adds one more image to locationsImages.
                    this.locationsImages.Images.Add(ac.Image);
                    item.ImageIndex = this.locationsImages.Images.Count - 1;
                    item.Text = ac.Meaning;
                    item.Tag = ac;
                }
                customColoursChanged = true;
            }
        }
        /// <summary>
        /// Removes only the first selected item. Its image stays in locationsImages, and the flag
        /// is set even when nothing was selected.
        /// </summary>
        private void RemoveAppointmentColour(object sender, EventArgs e)
        {
            if (locationsList.SelectedIndices.Count > 0)
            {
                locationsList.Items.Remove(locationsList.SelectedItems[0]);
            }
            customColoursChanged = true;
        }

        #endregion

        #region Properties


        /// <summary>
        /// Get Tags from LocationColors ListViews
        /// </summary>
        [ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public List<AppointmentColour> AppointmentColours
        {
            // Returns null while custom colours are disabled; otherwise it returns the item Tags
            // in list order. Any Tag that is not an AppointmentColour becomes a null entry.
            get
            {
                if (!customColoursEnabledFlag) return null;
                List<AppointmentColour> tagList = new List<AppointmentColour>();
                foreach (ListViewItem item in this.locationsList.Items)
                {
                    tagList.Add(item.Tag as AppointmentColour);
                }
                return tagList;
            }
            // A null value turns custom colours off through CustomColoursEnabled. A non-null value
            // is ignored while they are disabled. Otherwise the image list and the items are both
            // cleared and rebuilt together, so item i uses image i.
            set
            {
                if (value == null) { CustomColoursEnabled = false; return; }
                if (!customColoursEnabledFlag) return;
                locationsImages.Images.Clear();
                locationsList.Items.Clear();
                foreach (AppointmentColour ac in value)
                {
                    locationsImages.Images.Add(ac.Image);
                    ListViewItem item = new ListViewItem();
                    item.Text = ac.Meaning;
                    item.Tag = ac;
                    item.ImageIndex = locationsImages.Images.Count - 1;
                    ListViewItem holdItem = locationsList.Items.Add(item);
                }
            }
        }

        
        #endregion


        #endregion

        #region Diary Info Panel

        /// <summary>
        /// Rebuilds scheduleOptions.Locations from the rows in display order, creating new
        /// AppointmentLocation objects. The groups are saved first from PanelLocationGroups.
        /// </summary>
        private void SaveLocations()
        {
            scheduleOptions.LocationGroups = PanelLocationGroups;
            scheduleOptions.Locations.Clear();
            foreach (ListViewItem item in locationGroupsList.Items)
            {
                AppointmentLocation l = new AppointmentLocation();
                l.Name = item.Text;
                l.IconIndex = item.ImageIndex;
                // The stored index is the 1-based row position: the third row gets 3.
                l.IndexBaseOne = item.Index + 1;
                // Unboxes the group ID that LoadLocations, AddLocation and EditLocation put in the
                // second subitem's Tag. Any other Tag type would throw InvalidCastException.
                l.LocationGroupID = (int)item.SubItems[1].Tag;
                try {
                    // Copies the booking flag from the row's original location. Any exception here
                    // is swallowed, so a row without a location Tag saves the default value.
                    l.InternetBooking = (item.Tag as AppointmentLocation).InternetBooking;
                }
                catch { }
                scheduleOptions.Locations.Add(l);
            }

            // multiLocations is emptied when locations changed, then refilled with every 0-based
            // row index if empty. For example, after a change with three rows it becomes [0, 1,
            // 2]. Unchanged, non-empty lists are kept as they are.
            if (scheduleOptions.multiLocations == null) scheduleOptions.multiLocations = new List<int>();
            if (locationGroupsChanged)
                scheduleOptions.multiLocations.Clear();

            if (scheduleOptions.multiLocations.Count == 0)
            {
                foreach (ListViewItem item in locationGroupsList.Items)
                {
                    scheduleOptions.multiLocations.Add(item.Index);
                }
            }
            
        }
        /// <summary>
        /// Sets PanelLocationGroups first, because the group-name lookup below searches it.
        /// </summary>
        private void LoadLocations()
        {
            PanelLocationGroups = scheduleOptions.LocationGroups;

            locationGroupsList.Items.Clear();
            // Assumes locationGroupsList has a SmallImageList; the list is reset to ten standard
            // icons.
            locationGroupsList.SmallImageList.Images.Clear();
            for (int i = 0; i < 10; i++)
            {
                // Image index i holds StandardIcon i + 1, so a stored IconIndex of 0 shows the
                // first standard icon.
                this.locationGroupsList.SmallImageList.Images.Add(ScheduleIconsProvider.GetStandardIcon((StandardIcon)(i+1), IconSize.Size32));
            }

            foreach (AppointmentLocation l in scheduleOptions.Locations)
            {
                ListViewItem lvitem = this.locationGroupsList.Items.Add(l.Name);
                // The Tag is the very object from scheduleOptions.Locations, so EditLocation's
                // changes write into it directly.
                lvitem.Tag = l;

                int iconIndex = l.IconIndex;
                lvitem.ImageIndex = iconIndex;

                // An ID with no matching group shows an empty group name, but the ID is still kept
                // in the subitem's Tag for SaveLocations.
                string locationGroupName = "";
                AppointmentLocationGroup theGroup = ScheduleControlOptions.FindLocationGroup(PanelLocationGroups, l.LocationGroupID);
                if (theGroup != null)
                {
                    locationGroupName = theGroup.Name;
                }
                lvitem.SubItems.Add(locationGroupName).Tag = l.LocationGroupID ;

            }
        }
        /// <summary>
        /// The dialog gets the panel's group list so a group can be chosen. On OK the new location
        /// is appended as the last row, and its group ID goes into the second subitem's Tag, as
        /// SaveLocations expects.
        /// </summary>
        private void AddLocation(object sender, EventArgs e)
        {
            LocationDialog ld = new LocationDialog(PanelLocationGroups);
            if (ld.ShowDialog() == DialogResult.OK)
            {
                locationGroupsChanged =true;
                ListViewItem item = this.locationGroupsList.Items.Add(ld.AppointmentLocation.Name);
                item.ImageIndex = ld.AppointmentLocation.IconIndex;
                item.Tag = ld.AppointmentLocation;

                ListViewItem.ListViewSubItem lvsi = item.SubItems.Add(ScheduleControlOptions.GetLocationGroupName(PanelLocationGroups, ld.AppointmentLocation.LocationGroupID));
                item.SubItems[1].Tag =  ld.AppointmentLocation.LocationGroupID;
            }
            ld.Dispose();
        }

        /// <summary>
        /// Always removes the last row, not the selected one, and never removes the only remaining
        /// row. For example, with one row it returns at once.
        /// </summary>
        private void RemoveLastLocation(object sender, EventArgs e)
        {
            if (this.locationGroupsList.Items.Count <= 1) { return; }
            locationGroupsChanged = true;

            ListViewItem item = this.locationGroupsList.Items[this.locationGroupsList.Items.Count-1];
            this.locationGroupsList.Items.Remove(item);
        }
        private void EditLocation(object sender, EventArgs e)
        {
            if (locationGroupsList.SelectedItems.Count == 0) { return; }
            ListViewItem item = locationGroupsList.SelectedItems[0];
            if (item == null) { return; }
            // This cast expects every row's Tag to be an AppointmentLocation, which LoadLocations
            // and AddLocation both ensure.
            AppointmentLocation SelectedLocation = (AppointmentLocation)item.Tag;

            LocationDialog ld = new LocationDialog(PanelLocationGroups);
            ld.AppointmentLocation = SelectedLocation;
            
            if (ld.ShowDialog() == DialogResult.OK)
            {
                locationGroupsChanged = true;
                SelectedLocation.IconIndex = ld.AppointmentLocation.IconIndex;
                SelectedLocation.Name = ld.AppointmentLocation.Name;
                SelectedLocation.LocationGroupID = ld.AppointmentLocation.LocationGroupID;
                // The booking flag is read from the dialog's own InternetBooking property, while
                // the other fields come from its AppointmentLocation.
                SelectedLocation.InternetBooking = ld.InternetBooking;

                item.Text = SelectedLocation.Name;
                item.ImageIndex = SelectedLocation.IconIndex;
                item.Tag = SelectedLocation;
                // The group name and the group ID in the second subitem are updated together, so
                // the displayed name and the ID that SaveLocations reads agree.
                item.SubItems[1].Text = ScheduleControlOptions.GetLocationGroupName(PanelLocationGroups,SelectedLocation.LocationGroupID);
                item.SubItems[1].Tag  =SelectedLocation.LocationGroupID;
            }

            ld.Dispose();
        }
        #endregion
    }
}
