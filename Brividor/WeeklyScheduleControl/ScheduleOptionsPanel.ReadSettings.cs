/*
 * Copies the current state of the panel's controls into the scheduleOptions object, one setting at
 * a time, so that the object holds what the user picked. Colour settings take fill colours and
 * hatch styles from brush preview controls, border colours from button back colours, and text
 * colours from label fore colours. Numeric boxes are cast to each setting's type, combo indices
 * are cast to enums, and radio groups are mapped to enum members. Part-way through it calls
 * SaveLocations. A few values come from panel fields rather than controls: the preset SMS texts
 * and the booking interval table.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Brividor.GenericDatabaseLibrary;
using Brividor.ClientClassLibrary;
using Brividor.DorriVio;
using Brividor.SmsProviderGateway;
using System.Resources;
using Brividor.AppointmentClassLibrary;

namespace Brividor.WeeklyScheduleControl
{
    public partial class ScheduleOptionsPanel : UserControl
    {
        /// <summary>
        /// Only writes to scheduleOptions and a static flag, and returns nothing. It does no
        /// validation, so each value is stored as the control currently holds it.
        /// </summary>
        private void ReadSettingsFromControls()
        {
            // Each colour setting keeps its back and fore fill colours and hatch style together,
            // read from the same preview control, so that the stored brush matches what the
            // preview shows.
            scheduleOptions.WeekBoxColourSetting1.backFillColour = holidayBrushPreview.AlphaBackColour;
            scheduleOptions.WeekBoxColourSetting1.foreFillColour = holidayBrushPreview.AlphaForeColour;
            scheduleOptions.WeekBoxColourSetting1.hatchStyle = holidayBrushPreview.HatchStyle;
            // Both week box settings take their text colour from weekBoxTextLabel (see also the
            // second week setting), so they always store the same text colour.
            scheduleOptions.WeekBoxColourSetting1.textColour = weekBoxTextLabel.ForeColor;
            scheduleOptions.WeekBoxColourSetting2.backFillColour = weekBoxSetting2Preview.AlphaBackColour;
            scheduleOptions.WeekBoxColourSetting2.foreFillColour = weekBoxSetting2Preview.AlphaForeColour;
            scheduleOptions.WeekBoxColourSetting2.hatchStyle = weekBoxSetting2Preview.HatchStyle;
            scheduleOptions.WeekBoxColourSetting2.textColour = weekBoxTextLabel.ForeColor;
            scheduleOptions.DayBoxColourSetting1.backFillColour = confirmedBrushPreview.AlphaBackColour;
            scheduleOptions.DayBoxColourSetting1.foreFillColour = confirmedBrushPreview.AlphaForeColour;
            scheduleOptions.DayBoxColourSetting1.hatchStyle = confirmedBrushPreview.HatchStyle;
            // The two day box settings likewise share dayBoxTextLabel's fore colour.
            scheduleOptions.DayBoxColourSetting1.textColour = dayBoxTextLabel.ForeColor;
            scheduleOptions.DayBoxColourSetting2.backFillColour = dayBoxSetting2Preview.AlphaBackColour;
            scheduleOptions.DayBoxColourSetting2.foreFillColour = dayBoxSetting2Preview.AlphaForeColour;
            scheduleOptions.DayBoxColourSetting2.hatchStyle = dayBoxSetting2Preview.HatchStyle;
            scheduleOptions.DayBoxColourSetting2.textColour = dayBoxTextLabel.ForeColor;
            // Border colours are stored as the BackColor of a button, so the button's back colour
            // serves as the holder of the picked colour.
            scheduleOptions.PastApptColourSetting.borderColour = cancelledColourButton.BackColor;
            scheduleOptions.PastApptColourSetting.backFillColour = busyBrushPreview.AlphaBackColour;
            scheduleOptions.PastApptColourSetting.foreFillColour = busyBrushPreview.AlphaForeColour;
            scheduleOptions.PastApptColourSetting.hatchStyle = busyBrushPreview.HatchStyle;
            scheduleOptions.PastApptColourSetting.textColour = cancelledColourLabel.ForeColor;
            scheduleOptions.NextApptColourSetting.borderColour = nextApptBorderButton.BackColor;
            scheduleOptions.NextApptColourSetting.backFillColour = freeBrushPreview.AlphaBackColour;
            scheduleOptions.NextApptColourSetting.foreFillColour = freeBrushPreview.AlphaForeColour;
            scheduleOptions.NextApptColourSetting.hatchStyle = freeBrushPreview.HatchStyle;
            scheduleOptions.NextApptColourSetting.textColour = nextApptTextLabel.ForeColor;
            scheduleOptions.UnavailableTimesColourSetting.borderColour = todayColourButton.BackColor;
            scheduleOptions.UnavailableTimesColourSetting.backFillColour = todayBrushPreview.AlphaBackColour;
            scheduleOptions.UnavailableTimesColourSetting.foreFillColour = todayBrushPreview.AlphaForeColour;
            scheduleOptions.UnavailableTimesColourSetting.hatchStyle = todayBrushPreview.HatchStyle;
            scheduleOptions.UnavailableTimesColourSetting.textColour = freeColourLabel.ForeColor;
            scheduleOptions.PreferredTimesColourSetting.borderColour = preferredTimesBorderButton.BackColor;
            scheduleOptions.PreferredTimesColourSetting.backFillColour = preferredTimesPreview.AlphaBackColour;
            scheduleOptions.PreferredTimesColourSetting.foreFillColour = preferredTimesPreview.AlphaForeColour;
            scheduleOptions.PreferredTimesColourSetting.hatchStyle = preferredTimesPreview.HatchStyle;
            scheduleOptions.PreferredTimesColourSetting.textColour = busyColourLabel.ForeColor;
            // NumericUpDown.Value is a decimal, so it is converted to float here; for example, 2.5
            // becomes 2.5f.
            scheduleOptions.ScheduleHLWidth = (float)reminderCountInput.Value;
            scheduleOptions.ScheduleHLColor = holidayColourButton.BackColor;
            scheduleOptions.HideNonPreferredColour = hideNonPreferredColourButton.BackColor;
            scheduleOptions.ApptFont = addReminderButton.Font;
            scheduleOptions.ApptDetailFont = appointmentDetailFontButton.Font;
            scheduleOptions.GridHoursFont = gridHoursFontButton.Font;
            scheduleOptions.HighlightHours = highlightHoursCheckBox.Checked;
            scheduleOptions.ShadeWeekend = logRotateCheck.Checked;
            scheduleOptions.AppointmentBorderWidth = (float)appointmentBorderWidthBox.Value;
            scheduleOptions.RoundedDayRectangles = gatewayTlsCheck.Checked;
            // Only the time of day is kept, and the picker's date part is dropped; a value of
            // 08:30 on any date stores 08:30:00.
            scheduleOptions.WorkStartTime = appointmentDatePicker.Value.TimeOfDay;
            // Casting SelectedIndex relies on the combo's item order matching the order of the
            // TimeStep members; item 0 maps to the member whose value is 0.
            scheduleOptions.WorkHoursStep = (ScheduleControlOptions.TimeStep)viewModeCombo.SelectedIndex;
            // Converting a decimal to byte truncates any fraction, so 8.9 gives 8. A value outside
            // 0 to 255 throws an OverflowException.
            scheduleOptions.WorkHoursCount = ((byte)(hoursBeforeUpDown.Value));
            scheduleOptions.DefaultAppointmentDuration = ((int)(defaultAppointmentDurationBox.Value));
            scheduleOptions.HideSunday = archiveEncryptCheck.Checked;
            this.SaveLocations();
            scheduleOptions.CheckDifferentLocationOverlappings = checkDifferentLocationOverlappingsCheckBox.Checked;
            scheduleOptions.PrintLocationOnTextList = printLocationOnTextListCheckBox.Checked;
            scheduleOptions.HightlightLocations = highlightLocationsCheckBox.Checked;
            scheduleOptions.UseOldLocationsInterface = smsShortenLinksCheck.Checked;

            // The radio buttons are tested in this fixed order and the first checked one wins. If
            // none is checked, GoToClientAfterAppointmentCreation keeps whatever value it already
            // had.
            if (neverGoToClientRadio.Checked)
            {
                scheduleOptions.GoToClientAfterAppointmentCreation = ScheduleControlOptions.ClientAfterAppointmentMethod.Never;
            }
            else if (sortByLocationRadio.Checked)
            {
                scheduleOptions.GoToClientAfterAppointmentCreation = ScheduleControlOptions.ClientAfterAppointmentMethod.WhenCreatedAsk;
            }
            else if (sortByStatusRadio.Checked)
            {
                scheduleOptions.GoToClientAfterAppointmentCreation = ScheduleControlOptions.ClientAfterAppointmentMethod.WhenCreated;
            }
            else if (askGoToClientRadio.Checked)
            {
                scheduleOptions.GoToClientAfterAppointmentCreation = ScheduleControlOptions.ClientAfterAppointmentMethod.Ask;
            }
            else if (alwaysGoToClientRadio.Checked)
            {
                scheduleOptions.GoToClientAfterAppointmentCreation = ScheduleControlOptions.ClientAfterAppointmentMethod.Always;
            }

            // The static flag affects every ScheduleControlOptions in the process at once. The
            // instance field keeps the same value alongside the object's other settings.
            ScheduleControlOptions.WarnIfNoBirthdateEntered = showNamesCheck.Checked;
            scheduleOptions.savedWarnIfNoBirthdateEntered = showNamesCheck.Checked;

            scheduleOptions.AutoSearchSimilarPatients = autoSearchSimilarPatientsCheckBox.Checked;
            scheduleOptions.CheckOverlappingsOnWeekChange = checkOverlappingsOnWeekChangeCheckBox.Checked;

            // Only two outcomes exist: when layoutWeekRadio is checked the result is Nearest, and
            // in every other case it is InsideTimeStep.
            if (layoutWeekRadio.Checked)
            {
                scheduleOptions.TimeFromPointMethod = TimeFromPointMethod.Nearest;
            }
            else
            {
                scheduleOptions.TimeFromPointMethod = TimeFromPointMethod.InsideTimeStep;
            }

            scheduleOptions.UseMouseWheel = compactViewCheck.Checked;
            scheduleOptions.ContinousDaySegment = continousDaySegmentCheckBox.Checked;


            // Decimal-to-int casts truncate toward zero, so a box showing 2 stores 2.
            scheduleOptions.AutoSmsOptions.daysBeforeAppointment = (int)dayOffsetUpDown.Value;
            scheduleOptions.AutoSmsOptions.DaysScheduleAhead = (int)daysScheduleAheadBox.Value;
            scheduleOptions.AutoSmsOptions.DaysMinimumBookedBefore = (int)daysMinimumBookedBeforeBox.Value;
            // The preset texts are held in panel fields that are set elsewhere, not read from a
            // control, so they carry whatever text was last assigned to those fields.
            scheduleOptions.AutoSmsOptions.presetTextToSend = this.firstPresetText;
            scheduleOptions.AutoSmsOptions.birthdayPresetTextToSend = this.birthdayPresetSmsText;
            scheduleOptions.AutoSmsOptions.automaticPerformScheduling = autoRefreshCheck.Checked;
            scheduleOptions.AutoSmsOptions.sendBirthdayAtProgramStart = printCollateCheck.Checked;
            scheduleOptions.AutoSmsOptions.MaxSmsScheduledPerDay = (int)maxSmsScheduledPerDayBox.Value;
            // As with the time step, gateway combo items must be ordered like the SmsGateway
            // members for the cast to pick the intended gateway.
            scheduleOptions.SelectedSmsGateway = (SmsGateway)gatewayCombo.SelectedIndex;
            scheduleOptions.PopTaskNotes = popTaskNotesCheckBox.Checked;
            scheduleOptions.DragAppointments = dragAppointmentsCheckBox.Checked;
            scheduleOptions.TraceAppointments = logEnabledCheck.Checked;
            scheduleOptions.ShowUnavailableTimeInOverview = showUnavailableTimeCheckBox.Checked;
            scheduleOptions.ShowPreferredTimeInOverview = showPreferredTimeCheckBox.Checked;
            scheduleOptions.MarkDoctorsWithColour = markDoctorsWithColourCheckBox.Checked;
            scheduleOptions.ShadePreferredTimesInOverview = printFooterCheck.Checked;
            scheduleOptions.AdvancedControls = advancedControlsCheckBox.Checked;
            scheduleOptions.SendEmail = exportIncludeHeaderCheck.Checked;
            // The "as string" cast yields null when a button's Tag is null or is not a string, so
            // an unset template is stored as null.
            scheduleOptions.EmailTemplate1 = emailButtonOne.Tag as string;
            scheduleOptions.EmailTemplate2 = emailButtonTwo.Tag as string;
            scheduleOptions.EmailTemplate3 = emailButtonThree.Tag as string;
            scheduleOptions.SendReminderEmail = importOverwriteCheck.Checked;
            scheduleOptions.EmailTemplate4 = emailButtonFour.Tag as string;
            scheduleOptions.AutoExportAppointmentsOnShutdown = autoExportOnShutdownCheckBox.Checked;
            // An unchecked box stores -1 in place of an interval, and other code can read that
            // value as "no periodic check". When the box is checked, the combo's SelectedIndex
            // must lie within pendingBookingIntervals, so the combo items and that collection have
            // to stay parallel; with no selection the lookup would use index -1.
            if (!this.archiveAutoCheck.Checked)
            {
                scheduleOptions.PendingInternetBookingCheckInterval = -1;
            }
            else
            {
                // Example: if the combo's third item is selected (index 2), the stored interval is
                // pendingBookingIntervals[2].
                scheduleOptions.PendingInternetBookingCheckInterval = this.pendingBookingIntervals[this.archiveCombo.SelectedIndex];
            }
            // This is the last setting copied; after it returns, scheduleOptions reflects every
            // control this method reads.
            scheduleOptions.AutoShareVisit = archiveCompressCheck.Checked;
        }
    }
}
