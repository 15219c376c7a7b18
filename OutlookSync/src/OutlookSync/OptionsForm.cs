/*
 * Shows an eleven-page wizard over one Options object and one BillConfigurationOptions object. The
 * constructor copies their values into the controls. The Next and Back buttons step through the
 * tab pages, and the finishing button only sets DialogResult. Most values go back to the two
 * objects only inside the CollectedOptions getter, so nothing is written until a caller reads it.
 * Visit-detail names take a separate route: the focus handlers hand the focused field's settings
 * object to one shared name box, and SaveVisitSettings writes the typed name straight into that
 * object.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Management;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using System.Drawing;
using System.Resources;
using System.Text;
using Brividor.IconsProvider;
using Brividor.WeeklyScheduleControl;
using Brividor.AppointmentClassLibrary;
using Brividor.MedicalVisitControl;
using Brividor.DoctorsOffice.Configuration;
using Brividor.DoctorsOffice;
using Brividor.Billing.BillingControlLibrary;


namespace OutlookSync
{
    /// <summary>
    /// Wizard form that loads the schedule, client, visit and bill options into its pages and
    /// writes them back when CollectedOptions is read. The Options and BillConfigurationOptions
    /// objects passed in are edited in place, not copied.
    /// </summary>
    public class OptionsForm : Form
    {

#region Constructors and Instances

        /// <summary>
        /// Fills every page from the two option objects, in page order. A stored value that no
        /// control matches leaves the designer's state in place. For example, an unknown
        /// GoToClientAfterAppointmentCreation value leaves all five radio buttons unchecked, and
        /// the getter then keeps the stored value.
        /// </summary>
        public OptionsForm(Options sentopt, BillConfigurationOptions sentbillopt)
        {
            // Must run first. The designer creates every control here, and each later line that
            // sets a control would throw NullReferenceException on a field that is still null.
            InitializeComponent();

            // Stored before the billing section below reads it. A null argument fails there with
            // NullReferenceException.
            billOpt = sentbillopt;
            // Each position in this array matches the same index in
            // VisitOptions.AllKindOfVisitDetailsSettings. Slot 11 is null, so that setting gets no
            // text box, and every loop over the array skips it.
            fieldTextBoxes = new TextBox[] { visitFieldTextBox0, visitFieldTextBox1, visitFieldTextBox2, visitFieldTextBox3, visitFieldTextBox4, visitFieldTextBox5, visitFieldTextBox6, visitFieldTextBox7, visitFieldTextBox8, visitFieldTextBox9, visitFieldTextBox10, null, visitFieldTextBox12, visitFieldTextBox13, visitFieldTextBox14, visitFieldTextBox15, visitFieldTextBox16, visitFieldTextBox17, visitFieldTextBox18, visitFieldTextBox19, visitFieldTextBox20, visitFieldTextBox21, visitFieldTextBox22, visitFieldTextBox23 };
            // Assigned before the schedule section, which reads it from here on.
            AppOptions = sentopt;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = this.MinimizeBox = false;

            // schedule tab
            workStartTimePicker.Value = DateTime.Now.Date.Add(AppOptions.ScheduleOptions.WorkStartTime);
            // The end picker is derived as start plus the whole-hour count. For example, 8:00 plus
            // 13 hours shows 21:00. If the sum passes midnight, the picker moves to the next day,
            // and only its time of day is compared later.
            workEndTimePicker.Value = workStartTimePicker.Value.Add(new TimeSpan(AppOptions.ScheduleOptions.WorkHoursCount, 0, 0));

            // schedule tab: locations
            locationNamesListView.SmallImageList = new ImageList();
            // Depth and size are set before any image is added. The ImageList keeps images at this
            // 16 by 16 size, matching the Size16 icons requested below.
            locationNamesListView.SmallImageList.ColorDepth = ColorDepth.Depth32Bit;
            locationNamesListView.SmallImageList.ImageSize = new Size(16, 16);
            // Loads ten icons into image list positions 0 to 9. addLocationButton_Click caps a new
            // item's ImageIndex at 9 so it stays within this range.
            for (int i = 0; i < 10; ++i)
                locationNamesListView.SmallImageList.Images.Add(ScheduleIconsProvider.GetStandardIcon((StandardIcon)(1 + i), IconSize.Size16));

            // Rows follow the order of Locations. CollectedOptions later derives ids from this
            // order, and each row keeps the stored IconIndex as its image index.
            foreach (AppointmentLocation loc in AppOptions.ScheduleOptions.Locations)
                locationNamesListView.Items.Add(loc.Name).ImageIndex = loc.IconIndex;

            checkDifferentLocationOverlappingsCheckBox.Checked = AppOptions.ScheduleOptions.CheckDifferentLocationOverlappings;
            printLocationAppointmentsTxtCheckBox.Checked = AppOptions.ScheduleOptions.PrintLocationOnTextList;

            // NumericUpDown throws ArgumentOutOfRangeException for a value outside its range. The
            // designer sets the maximum to 400 and leaves the minimum at its default of 0, so the
            // stored duration must lie in 0 to 400.
            defaultAppointmentDurationUpDown.Value = AppOptions.ScheduleOptions.DefaultAppointmentDuration;
            traceAppointmentsListCheckBox.Checked = AppOptions.ScheduleOptions.TraceAppointments;

            // One check box stands for two options. It is checked if either option is on, and
            // saving writes its state to both.
            controlsCheckBox.Checked = AppOptions.ScheduleOptions.AdvancedControls || AppOptions.ScheduleOptions.DragAppointments;

            // go to client after appointment creation
            if (AppOptions.ScheduleOptions.GoToClientAfterAppointmentCreation == ScheduleControlOptions.ClientAfterAppointmentMethod.Never)
                noOpenRadioButton.Checked = true;
            else if (AppOptions.ScheduleOptions.GoToClientAfterAppointmentCreation == ScheduleControlOptions.ClientAfterAppointmentMethod.Always)
                openAlwaysRadioButton.Checked = true;
            else if (AppOptions.ScheduleOptions.GoToClientAfterAppointmentCreation == ScheduleControlOptions.ClientAfterAppointmentMethod.Ask)
                askEachTimeRadioButton.Checked = true;
            else if (AppOptions.ScheduleOptions.GoToClientAfterAppointmentCreation == ScheduleControlOptions.ClientAfterAppointmentMethod.ShowInInfobox)
                showInInfoBoxRadioButton.Checked = true;
            else if (AppOptions.ScheduleOptions.GoToClientAfterAppointmentCreation == ScheduleControlOptions.ClientAfterAppointmentMethod.SendToPatientsNumber)
                sendToPatientsNumberRadioButton.Checked = true;

            // clients tab
            privacyFormOwnerTextBox.Text = AppOptions.ClientOptions.PrivacyFormOwner;

            // visits tab
            showDateOnLetterCheckBox.Checked = AppOptions.VisitOptions.ShowDateInLetter;
            showPageNumberOnLetterCheckBox.Checked = AppOptions.VisitOptions.ShowPageNumberInLetter;
            showUserDefinedDataOnLetterCheckBox.Checked = AppOptions.VisitOptions.ShowCustomStringInLetter;
            showPlaceOnLetterCheckBox.Checked = AppOptions.VisitOptions.ShowPlaceInLetter;
            showAddressOnLetterCheckBox.Checked = AppOptions.VisitOptions.ShowAddressInLetter;
            whereToShowTextBox.Text = AppOptions.VisitOptions.LetterPlace;

            // The bit test gives a nonzero value when the flag is set, and Convert.ToBoolean turns
            // that into true. Boxes whose flag is clear keep the state set by the designer
            // (unchecked); the credit box, checked by the designer, takes its flag's state.
            if (Convert.ToBoolean(billOpt.BillColumnsToPrint & BillColumnFlags.Ordinal))
                debetCheckBox.Checked = true;
            creditCheckBox.Checked = Convert.ToBoolean(billOpt.BillColumnsToPrint & BillColumnFlags.Code);
            if (Convert.ToBoolean(billOpt.BillColumnsToPrint & BillColumnFlags.AmountPlusVat))
                patientCreditCheckBox.Checked = true;
            if (Convert.ToBoolean(billOpt.BillColumnsToPrint & BillColumnFlags.Quantity))
                discountCheckBox.Checked = true;
            if (Convert.ToBoolean(billOpt.BillColumnsToPrint & BillColumnFlags.UnitName))
                duesCheckBox.Checked = true;
            if (Convert.ToBoolean(billOpt.BillColumnsToPrint & BillColumnFlags.UnitPrice))
                printedCountCheckBox.Checked = true;
            if (Convert.ToBoolean(billOpt.BillColumnsToPrint & BillColumnFlags.Vat))
                patientDebetCheckBox.Checked = true;

            // The warning flag maps one-to-one to its check box, with no bit test.
            warnWhenModifyingCheckBox.Checked = billOpt.WarnWhenModifying;
            // The radio buttons are chosen by matching the stored preset name against the two
            // merge presets. Any other name, including an unknown one, selects "hide total rows".
            if (billOpt.TotalRowsDefaultPresetName == TotalRowsPreset.GetDefaultPresetName(TotalRowsPreset.DefaultPreset.MergeDebetCreditPatientColumns))
            {
                // Setting Checked raises showTotalRowsRadioButton_CheckedChanged, which makes the
                // merge box visible and clears the hide button.
                showTotalRowsRadioButton.Checked = true;
            }
            else if (billOpt.TotalRowsDefaultPresetName == TotalRowsPreset.GetDefaultPresetName(TotalRowsPreset.DefaultPreset.MergeDebetPatientCreditPatientColumns))
            {
                showTotalRowsRadioButton.Checked = true;
                // The merge box is checked only for this second preset, so reopening the form
                // shows the merge choice that was saved.
                mergePatientColsCheckBox.Checked = true;
            }
            else
            {
                // This raises hideTotalRowsRadioButton_CheckedChanged, which clears "show". That
                // hides the merge box through the other handler.
                hideTotalRowsRadioButton.Checked = true;
            }

            // visit details page
            this.new_section_name_1.Text = AppOptions.VisitOptions.detailsSectionNames[0];
            this.new_section_name_2.Text = AppOptions.VisitOptions.detailsSectionNames[1];
            this.new_section_name_3.Text = AppOptions.VisitOptions.detailsSectionNames[2];
            this.new_section_name_4.Text = AppOptions.VisitOptions.detailsSectionNames[3];
            // Index i of fieldTextBoxes is used as index i of AllKindOfVisitDetailsSettings. That
            // array must therefore hold at least 24 entries, or the lookup throws
            // IndexOutOfRangeException.
            for (int i = 0; i < fieldTextBoxes.Length; i++)
            {
                if (fieldTextBoxes[i] != null)
                {
                    // Tag holds the settings object itself, so the focus handlers can reach it to
                    // read and write its text3 field.
                    fieldTextBoxes[i].Text = AppOptions.VisitOptions.AllKindOfVisitDetailsSettings[i].text;
                    fieldTextBoxes[i].Tag = AppOptions.VisitOptions.AllKindOfVisitDetailsSettings[i];
                    // Handlers are attached once per form, here, so each Enter fills the name box
                    // from this box's own Tag.
                    fieldTextBoxes[i].Enter += new EventHandler(optionsVisits_focusin);
                    fieldTextBoxes[i].Leave += new EventHandler(optionsVisits_focusout);
                }
            }
            // Leaving the name box commits its text to the field that was focused last.
            visitNameTextBox.Leave += new EventHandler(visitSettings_Leave);
        }

        /// <summary>
        /// Handles Leave on the name box only. It commits the edited name as soon as the user moves
        /// on, without waiting for CollectedOptions.
        /// </summary>
        void visitSettings_Leave(object sender, EventArgs e)
        {
            SaveVisitSettings();
        }
        /// <summary>
        /// Shared by every Next button. Pages follow the order in which InitializeComponent adds
        /// them, so each click moves one page forward. The first page's button labelled OK is also
        /// wired here.
        /// </summary>
        private void prBtnNext_Click(object sender, EventArgs e)
        {
            tabControl.SelectedIndex += 1;
        }
        /// <summary>
        /// Shared by every Back button, and by prClBtnCancel on the client page, which therefore
        /// steps back rather than closing.
        /// </summary>
        private void prBtnPrevious_Click(object sender, EventArgs e)
        {
            tabControl.SelectedIndex -= 1;
        }
        /// <summary>
        /// Only prFin_btnOk on the last page calls this. Setting DialogResult closes a modal
        /// dialog, but it does not read CollectedOptions, so the caller must read it to store the
        /// edits.
        /// </summary>
        private void prBtnOk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Reading this property writes every control value back into AppOptions and billOpt. It
        /// has side effects on each read, such as rebuilding the location lists and hiding the
        /// details panel.
        /// </summary>
        public Options CollectedOptions
        {
            // If no radio button on the appointment-creation page is checked, the else-if chain
            // below assigns nothing and the stored method stays as it was.
            get
            {
                // Work hours are saved only when the end time is later than the start time on the
                // clock. Otherwise the stored start and hour count stay as they were.
                if (workEndTimePicker.Value.TimeOfDay > workStartTimePicker.Value.TimeOfDay)
                {
                    // The start is saved as a time of day only, with no date part.
                    AppOptions.ScheduleOptions.WorkStartTime = workStartTimePicker.Value.TimeOfDay;

                    // Both operands are times of day and the end is known to be later, so the span
                    // is positive and under 24 hours.
                    TimeSpan ts = workEndTimePicker.Value.TimeOfDay - workStartTimePicker.Value.TimeOfDay;
                    // The span is rounded up to whole hours, with a minimum of 1. For example,
                    // 8:00 to 16:20 is 8.33 hours, which saves 9. A span of 0:40 saves 1. The byte
                    // cast assumes the span is under 24 hours, which holds because both values are
                    // times of day.
                    if (ts.TotalHours < 1)
                        AppOptions.ScheduleOptions.WorkHoursCount = 1;
                    else
                        AppOptions.ScheduleOptions.WorkHoursCount = (byte)Math.Ceiling(ts.TotalHours);
                }

                // Locations are rebuilt from the list order. Each id is its one-based row
                // position, so removing or reordering rows renumbers the later ones.
                AppOptions.ScheduleOptions.Locations.Clear();
                // Each row keeps its ImageIndex, so icons chosen in addLocationButton_Click are
                // stored with the location.
                foreach (ListViewItem item in locationNamesListView.Items)
                    AppOptions.ScheduleOptions.Locations.Add(new AppointmentLocation(item.Index + 1, item.Text, item.ImageIndex));

                AppOptions.ScheduleOptions.CheckDifferentLocationOverlappings = checkDifferentLocationOverlappingsCheckBox.Checked;
                AppOptions.ScheduleOptions.PrintLocationOnTextList = printLocationAppointmentsTxtCheckBox.Checked;

                // Creates the list when it is missing, so the Clear and Add calls below cannot
                // meet a null reference.
                if (AppOptions.ScheduleOptions.multiLocations == null)
                    AppOptions.ScheduleOptions.multiLocations = new List<int>();
                AppOptions.ScheduleOptions.multiLocations.Clear();

                // This list takes the zero-based row indexes. The Locations rebuilt above use
                // indexes plus one.
                foreach (ListViewItem item in locationNamesListView.Items)
                    AppOptions.ScheduleOptions.multiLocations.Add(item.Index);

                AppOptions.ScheduleOptions.CheckDifferentLocationOverlappings = checkDifferentLocationOverlappingsCheckBox.Checked;
                AppOptions.ScheduleOptions.PrintLocationOnTextList = printLocationAppointmentsTxtCheckBox.Checked;
                // The cast drops any fraction. The designer sets no decimal places, so the value
                // is a whole number from 0 to 400.
                AppOptions.ScheduleOptions.DefaultAppointmentDuration = (int)defaultAppointmentDurationUpDown.Value;
                AppOptions.ScheduleOptions.TraceAppointments = traceAppointmentsListCheckBox.Checked;
                // Both options take the state of the one check box. The constructor checks it when
                // either option is on, so they always come back equal.
                AppOptions.ScheduleOptions.AdvancedControls = controlsCheckBox.Checked;
                AppOptions.ScheduleOptions.DragAppointments = controlsCheckBox.Checked;

                    // appointment creation go to client
                if (noOpenRadioButton.Checked)
                    AppOptions.ScheduleOptions.GoToClientAfterAppointmentCreation = ScheduleControlOptions.ClientAfterAppointmentMethod.Never;

                else if (openAlwaysRadioButton.Checked)
                    AppOptions.ScheduleOptions.GoToClientAfterAppointmentCreation = ScheduleControlOptions.ClientAfterAppointmentMethod.Always;

                else if (askEachTimeRadioButton.Checked)
                    AppOptions.ScheduleOptions.GoToClientAfterAppointmentCreation = ScheduleControlOptions.ClientAfterAppointmentMethod.Ask;
                
                else if(showInInfoBoxRadioButton.Checked)
                    AppOptions.ScheduleOptions.GoToClientAfterAppointmentCreation = ScheduleControlOptions.ClientAfterAppointmentMethod.ShowInInfobox;
                
                else if (sendToPatientsNumberRadioButton.Checked)
                    AppOptions.ScheduleOptions.GoToClientAfterAppointmentCreation = ScheduleControlOptions.ClientAfterAppointmentMethod.SendToPatientsNumber;

                // clients tab
                AppOptions.ClientOptions.PrivacyFormOwner = privacyFormOwnerTextBox.Text;

                // visits tab
                AppOptions.VisitOptions.ShowDateInLetter = showDateOnLetterCheckBox.Checked;
                AppOptions.VisitOptions.ShowPageNumberInLetter = showPageNumberOnLetterCheckBox.Checked;
                AppOptions.VisitOptions.ShowCustomStringInLetter = showUserDefinedDataOnLetterCheckBox.Checked;
                AppOptions.VisitOptions.ShowPlaceInLetter = showPlaceOnLetterCheckBox.Checked;
                AppOptions.VisitOptions.ShowAddressInLetter = showAddressOnLetterCheckBox.Checked;
                // The place text is saved as typed, even when the place check box is clear.
                AppOptions.VisitOptions.LetterPlace = whereToShowTextBox.Text;

                // The four caption boxes map to detailsSectionNames[0] to [3]. The array must hold
                // at least four entries.
                AppOptions.VisitOptions.detailsSectionNames[0] = this.new_section_name_1.Text;
                AppOptions.VisitOptions.detailsSectionNames[1] = this.new_section_name_2.Text;
                AppOptions.VisitOptions.detailsSectionNames[2] = this.new_section_name_3.Text;
                AppOptions.VisitOptions.detailsSectionNames[3] = this.new_section_name_4.Text;

                // This commits a visit name still being edited before the field texts are copied,
                // because reading the property does not always fire the name box's Leave event.
                SaveVisitSettings();
                for (int i = 0; i < fieldTextBoxes.Length; i++)
                {
                    // Only the text field is copied here. The text3 field was written earlier by
                    // SaveVisitSettings, and the null slot 11 is skipped as in the constructor.
                    if (fieldTextBoxes[i] != null)
                        AppOptions.VisitOptions.AllKindOfVisitDetailsSettings[i].text = fieldTextBoxes[i].Text;
                }

                // Both masks start from zero, so only the boxes checked now count. The print mask
                // is then made equal to the show mask.
                billOpt.BillColumnsToPrint = billOpt.BillColumnsToShow = 0;
                // Each box maps to the same flag it was loaded from in the constructor. For
                // example, debet maps to Ordinal, and patientCredit maps to AmountPlusVat.
                if (debetCheckBox.Checked)
                    billOpt.BillColumnsToShow |= BillColumnFlags.Ordinal;
                if (creditCheckBox.Checked)
                    billOpt.BillColumnsToShow |= BillColumnFlags.Code;
                if (duesCheckBox.Checked)
                    billOpt.BillColumnsToShow |= BillColumnFlags.UnitName;
                if (discountCheckBox.Checked)
                    billOpt.BillColumnsToShow |= BillColumnFlags.Quantity;
                if (printedCountCheckBox.Checked)
                    billOpt.BillColumnsToShow |= BillColumnFlags.UnitPrice;
                if (patientDebetCheckBox.Checked)
                    billOpt.BillColumnsToShow |= BillColumnFlags.Vat;
                if (patientCreditCheckBox.Checked)
                    billOpt.BillColumnsToShow |= BillColumnFlags.AmountPlusVat;

                // The constructor reads BillColumnsToPrint, so this copy makes the next opening
                // show exactly the boxes checked now.
                billOpt.BillColumnsToPrint = billOpt.BillColumnsToShow;

                billOpt.WarnWhenModifying = warnWhenModifyingCheckBox.Checked;
                // The total-rows preset and the stamp preset are chosen as a pair. The merge check
                // box decides which pair applies only while "show" is checked.
                if(showTotalRowsRadioButton.Checked){
                    if(mergePatientColsCheckBox.Checked){
                        billOpt.TotalRowsDefaultPresetName = TotalRowsPreset.GetDefaultPresetName(
                            TotalRowsPreset.DefaultPreset.MergeDebetPatientCreditPatientColumns
                        );
                        // The stamp preset is paired with the merged total-rows preset chosen
                        // above.
                        billOpt.StampPresetName = TotalRowsPreset.GetDefaultPresetName(TotalRowsPreset.DefaultPreset.MergeDebetPatientCreditColumns
                                                                                        );
                    }else{
                        billOpt.TotalRowsDefaultPresetName = TotalRowsPreset.GetDefaultPresetName(TotalRowsPreset.DefaultPreset.MergeDebetCreditPatientColumns);
                        billOpt.StampPresetName = TotalRowsPreset.GetDefaultPresetName(TotalRowsPreset.DefaultPreset.MergeDebetCreditColumns);
                    }
                }else{
                    // "Hide" selects the Nothing preset together with the stamp preset that is
                    // absolute and not listed.
                    billOpt.TotalRowsDefaultPresetName = TotalRowsPreset.GetDefaultPresetName(TotalRowsPreset.DefaultPreset.Nothing);
                    billOpt.StampPresetName = TotalRowsPreset.GetDefaultPresetName(TotalRowsPreset.DefaultPreset.StampPresetAbsoluteNotListed);
                }
                // The selected columns are added, by OR, to both the total-rows preset and the
                // stamp preset. Columns are never removed from a preset this way, so unchecking a
                // box later leaves that column in the presets.
                TotalRowsPreset pset = billOpt.GetPreset(billOpt.TotalRowsDefaultPresetName);
                // For example, a preset that prints Ordinal and Code, combined with a current
                // selection of Code and Vat, ends up printing Ordinal, Code and Vat.
                pset.BillColumnsToPrint = (pset.BillColumnsToPrint | billOpt.BillColumnsToShow);
                pset.BillColumnsToShow = (pset.BillColumnsToShow | billOpt.BillColumnsToShow);
                // The pset variable is reused for the stamp preset, which gets the same OR of the
                // selected columns.
                pset = billOpt.GetPreset(billOpt.StampPresetName);
                pset.BillColumnsToPrint = (pset.BillColumnsToPrint | billOpt.BillColumnsToShow);
                pset.BillColumnsToShow = (pset.BillColumnsToShow | billOpt.BillColumnsToShow);


                // The same object that was passed to the constructor is returned, now holding the
                // edits, so the caller's reference already reflects them.
                return AppOptions;
            }
        }

        /// <summary>
        /// Adds one row, picks its icon and opens it for renaming.
        /// </summary>
        private void addLocationButton_Click(object sender, EventArgs e)
        {
            // The default name ends with the new row count. For example, with 2 rows the new item
            // ends in "3". Deleting and adding again can repeat a name.
            ListViewItem item = locationNamesListView.Items.Add(ResourceStrings.LocationString + ResourceStrings2.GetString(43729) + (locationNamesListView.Items.Count + 1).ToString());

            // The first nine rows get icons 0 to 8, and every later row shares icon 9.
            if (item.Index < 9)
                item.ImageIndex = item.Index;
            else
                item.ImageIndex = 9;

            // Starts label editing at once so the default name can be typed over.
            item.BeginEdit();
        }

        /// <summary>
        /// Allows no removal when one row or none is left.
        /// </summary>
        private void deleteLocationButton_Click(object sender, EventArgs e)
        {
            // At least one location always remains. The last row is the one removed, not the
            // selected row.
            if (locationNamesListView.Items.Count <= 1)
                return;

            // Removes the last row, whatever is selected.
            ListViewItem itm = locationNamesListView.Items[locationNamesListView.Items.Count - 1];
            // Removing a row changes no stored location until CollectedOptions rebuilds the list
            // from the rows.
            locationNamesListView.Items.Remove(itm);
        }

        /// <summary>
        /// Needs a selection. With MultiSelect off, SelectedItems holds at most one item.
        /// </summary>
        private void editLocationButton_Click(object sender, EventArgs e)
        {
            if (locationNamesListView.SelectedItems.Count == 0)
                return;

            ListViewItem item = locationNamesListView.SelectedItems[0];
            // SelectedItems was checked for zero entries above. This null test is a second guard
            // before editing.
            if (item == null)
                return;

            // Label editing works only because the designer turns on LabelEdit for this list view.
            item.BeginEdit();
        }

        private void privacyCancelBtn_Click(object sender, EventArgs e)
        {
            // Only the first page's Cancel button is wired here. The constructor writes nothing to
            // the option objects, so cancelling leaves them unchanged, except for any visit name
            // already committed by SaveVisitSettings.
            DialogResult = DialogResult.Cancel;
        }

        private void websiteLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Process.Start hands the address to the shell's default handler. Any failure is
            // swallowed, so nothing is reported.
            try
            {
                // Any error from starting the browser is ignored, so the link simply does nothing.
                System.Diagnostics.Process.Start("http://www.partner-portal.example/");
            }
            catch { }
        }

        void BugReport_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The value returned here becomes the start of the address passed to Process.Start. A
            // query suffix is appended after it.
            string dataFolder = AppEnvironment.GetDataFolder();
            try
            {
                // One culture name gets its own query suffix. Every other culture uses the
                // resource string.
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "sr-Latn-CS")
                    System.Diagnostics.Process.Start(dataFolder + "&lang=1");
                else
                    System.Diagnostics.Process.Start(dataFolder + ResourceStrings2.GetString(15230));
            }
            catch { }
        }

        /// <summary>
        /// Same pattern as websiteLink_LinkClicked. A failed launch is ignored.
        /// </summary>
        private void learnmoreLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.product-info.example/siteSR/indextop.html");
            }
            catch { }
        }

        /// <summary>
        /// The field's setting is remembered only when focus moved into the visit name box. Moving
        /// anywhere else forgets it, so SaveVisitSettings then does nothing.
        /// </summary>
        private void optionsVisits_focusout(object sender, EventArgs e)
        {
            // The field is remembered only in the case that allows the name box to save back into
            // it.
            if (visitNameTextBox.Focused)
            {
                // The cast holds because only the field boxes subscribe to this handler, and each
                // has its Tag set to a VisitDetailSettings in the constructor.
                VisitDetailSettings settings = (VisitDetailSettings)(((TextBox)sender).Tag);
                last_focused_visit_setting = settings;
            }
            else
                last_focused_visit_setting = null;
        }

        /// <summary>
        /// Writes the name box text into the remembered setting's text3 field, then hides the panel
        /// and clears the reference so the same text is not written twice. It does nothing when no
        /// field handed focus to the name box.
        /// </summary>
        private void SaveVisitSettings()
        {
            // Both the name box's Leave and CollectedOptions call this, and clearing the reference
            // below makes the second call a no-op.
            if (last_focused_visit_setting == null)
                return;

            // This writes straight into the settings object shared with AppOptions, so the name
            // stays changed even if the dialog is later cancelled.
            last_focused_visit_setting.text3 = visitNameTextBox.Text;

            // optionsVisits_focusin shows the panel again when a field is entered.
            visitStandardDetailsPanel.Hide();

            // Clearing the reference means the next write needs a fresh hand-off from a field.
            last_focused_visit_setting = null;
        }

        /// <summary>
        /// Fills the name box from the focused field's setting and shows the panel. The setting is
        /// stored in text3 only after the name box loses focus.
        /// </summary>
        private void optionsVisits_focusin(object sender, EventArgs e)
        {
            // Same cast rule as in optionsVisits_focusout: the sender is always a field box with a
            // settings Tag.
            VisitDetailSettings settings = (VisitDetailSettings)(((TextBox)sender).Tag);

            // Fills the shared name box from this field's current name, which replaces any text
            // left there from a previous field.
            visitNameTextBox.Text = settings.text3;

            visitStandardDetailsPanel.Show();
        }

        /// <summary>
        /// Offers double-click as another way to rename, alongside the edit button.
        /// </summary>
        private void locationNamesListView_DoubleClick(object sender, EventArgs e)
        {
            if (locationNamesListView.SelectedItems.Count <= 0)
                return;

            // With MultiSelect off, index 0 is the only selected row.
            locationNamesListView.SelectedItems[0].BeginEdit();
        }

        /// <summary>
        /// The two radio buttons sit in different group boxes, so Windows Forms does not make them
        /// exclude each other. These two handlers clear the other button by hand. The merge option
        /// is visible only while "show" is checked.
        /// </summary>
        private void showTotalRowsRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on both checking and clearing, so the merge box always matches the "show"
            // state.
            mergePatientColsCheckBox.Visible = showTotalRowsRadioButton.Checked;
            if (showTotalRowsRadioButton.Checked)
            {
                // Clearing "hide" raises its own handler, which returns at once because "hide" is
                // no longer checked, so the two handlers do not call each other endlessly.
                hideTotalRowsRadioButton.Checked = false;
            }
        }

        /// <summary>
        /// The counterpart of the handler above. Clearing "show" here also hides the merge check
        /// box through that handler.
        /// </summary>
        private void hideTotalRowsRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Only the checking case acts. Clearing is done either by the show handler or here.
            if (hideTotalRowsRadioButton.Checked)
            {
                showTotalRowsRadioButton.Checked = false;
            }
        }
#endregion

#region resources management

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed disposal releases the designer's component container.
            if (disposing)
            {
                // InitializeComponent never assigns components, so it stays null and this branch
                // releases nothing.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base call disposes the child controls, whether or not disposing is true.
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsForm));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.prTab = new System.Windows.Forms.TabPage();
            this.prBtnCancel = new System.Windows.Forms.Button();
            this.prText = new System.Windows.Forms.Label();
            this.magicWand = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.prBtnOk = new System.Windows.Forms.Button();
            this.scheduleTab = new System.Windows.Forms.TabPage();
            this.scheduleInfoLabel = new System.Windows.Forms.Label();
            this.workHoursCountLabel = new System.Windows.Forms.Label();
            this.workStartTimeLabel = new System.Windows.Forms.Label();
            this.workEndTimePicker = new System.Windows.Forms.DateTimePicker();
            this.prSch_btnBack = new System.Windows.Forms.Button();
            this.workEndTimeLabel = new System.Windows.Forms.Label();
            this.workStartTimePicker = new System.Windows.Forms.DateTimePicker();
            this.prSch_btnNext = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.locationsTab = new System.Windows.Forms.TabPage();
            this.editLocationBtn = new System.Windows.Forms.Button();
            this.locationsLabel = new System.Windows.Forms.Label();
            this.prLoc_btnBack = new System.Windows.Forms.Button();
            this.prLoc_btnNext = new System.Windows.Forms.Button();
            this.printLocationAppointmentsTxtCheckBox = new System.Windows.Forms.CheckBox();
            this.checkDifferentLocationOverlappingsCheckBox = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.deleteLocationBtn = new System.Windows.Forms.Button();
            this.locationNamesListView = new System.Windows.Forms.ListView();
            this.locationColumn = new System.Windows.Forms.ColumnHeader();
            this.addLocationButton = new System.Windows.Forms.Button();
            this.appointmentTab = new System.Windows.Forms.TabPage();
            this.gbOptAppCreat = new System.Windows.Forms.GroupBox();
            this.controlsCheckBox = new System.Windows.Forms.CheckBox();
            this.traceAppointmentsListCheckBox = new System.Windows.Forms.CheckBox();
            this.durationLabel = new System.Windows.Forms.Label();
            this.minutesLabel = new System.Windows.Forms.Label();
            this.prApp_btnBack = new System.Windows.Forms.Button();
            this.prApp_btnNext = new System.Windows.Forms.Button();
            this.defaultAppointmentDurationUpDown = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.defAppTab = new System.Windows.Forms.TabPage();
            this.defAppInfoLabel = new System.Windows.Forms.Label();
            this.prDef_btnBack = new System.Windows.Forms.Button();
            this.prDef_btnNext = new System.Windows.Forms.Button();
            this.sendToPatientsNumberRadioButton = new System.Windows.Forms.RadioButton();
            this.showInInfoBoxRadioButton = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.askEachTimeRadioButton = new System.Windows.Forms.RadioButton();
            this.noOpenRadioButton = new System.Windows.Forms.RadioButton();
            this.openAlwaysRadioButton = new System.Windows.Forms.RadioButton();
            this.clTab = new System.Windows.Forms.TabPage();
            this.clInfoLabel = new System.Windows.Forms.Label();
            this.prClBtnCancel = new System.Windows.Forms.Button();
            this.prClBtnOk = new System.Windows.Forms.Button();
            this.privacyFormOwnerTextBox = new System.Windows.Forms.TextBox();
            this.privacyFormOwnerLabel = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.vTab = new System.Windows.Forms.TabPage();
            this.letterInfoLabel = new System.Windows.Forms.Label();
            this.prV_btnBack = new System.Windows.Forms.Button();
            this.prV_btnNext = new System.Windows.Forms.Button();
            this.showAddressOnLetterCheckBox = new System.Windows.Forms.CheckBox();
            this.whereToShowTextBox = new System.Windows.Forms.TextBox();
            this.showPlaceOnLetterCheckBox = new System.Windows.Forms.CheckBox();
            this.showPageNumberOnLetterCheckBox = new System.Windows.Forms.CheckBox();
            this.showUserDefinedDataOnLetterCheckBox = new System.Windows.Forms.CheckBox();
            this.showDateOnLetterCheckBox = new System.Windows.Forms.CheckBox();
            this.label27 = new System.Windows.Forms.Label();
            this.billingTab = new System.Windows.Forms.TabPage();
            this.warnGroupBox = new System.Windows.Forms.GroupBox();
            this.warnWhenModifyingCheckBox = new System.Windows.Forms.CheckBox();
            this.billingInfoLabel = new System.Windows.Forms.Label();
            this.prBill_btnBack = new System.Windows.Forms.Button();
            this.prBill_btnNext = new System.Windows.Forms.Button();
            this.creditCheckBox = new System.Windows.Forms.CheckBox();
            this.alwaysShownColumnCheckBox1 = new System.Windows.Forms.CheckBox();
            this.duesCheckBox = new System.Windows.Forms.CheckBox();
            this.discountCheckBox = new System.Windows.Forms.CheckBox();
            this.printedCountCheckBox = new System.Windows.Forms.CheckBox();
            this.alwaysShownColumnCheckBox2 = new System.Windows.Forms.CheckBox();
            this.patientDebetCheckBox = new System.Windows.Forms.CheckBox();
            this.patientCreditCheckBox = new System.Windows.Forms.CheckBox();
            this.debetCheckBox = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.totalRowsTab = new System.Windows.Forms.TabPage();
            this.showTotalRowsGroup = new System.Windows.Forms.GroupBox();
            this.mergePatientColsCheckBox = new System.Windows.Forms.CheckBox();
            this.showTotalRowsRadioButton = new System.Windows.Forms.RadioButton();
            this.label24 = new System.Windows.Forms.Label();
            this.hideTotalRowsGroup = new System.Windows.Forms.GroupBox();
            this.hideTotalRowsRadioButton = new System.Windows.Forms.RadioButton();
            this.label25 = new System.Windows.Forms.Label();
            this.totalRowsInfoLabel = new System.Windows.Forms.Label();
            this.prVis_btBack = new System.Windows.Forms.Button();
            this.prVis_btNext = new System.Windows.Forms.Button();
            this.label28 = new System.Windows.Forms.Label();
            this.visTab = new System.Windows.Forms.TabPage();
            this.sectionNameGroupBox4 = new System.Windows.Forms.GroupBox();
            this.new_section_name_4 = new System.Windows.Forms.TextBox();
            this.sectionNameGroupBox3 = new System.Windows.Forms.GroupBox();
            this.new_section_name_3 = new System.Windows.Forms.TextBox();
            this.sectionNameGroupBox2 = new System.Windows.Forms.GroupBox();
            this.new_section_name_2 = new System.Windows.Forms.TextBox();
            this.sectionNameGroupBox1 = new System.Windows.Forms.GroupBox();
            this.new_section_name_1 = new System.Windows.Forms.TextBox();
            this.visitFieldsGroupBox4 = new System.Windows.Forms.GroupBox();
            this.visitFieldTextBox23 = new System.Windows.Forms.TextBox();
            this.visitFieldTextBox22 = new System.Windows.Forms.TextBox();
            this.visitFieldTextBox21 = new System.Windows.Forms.TextBox();
            this.visitFieldTextBox20 = new System.Windows.Forms.TextBox();
            this.visitFieldTextBox19 = new System.Windows.Forms.TextBox();
            this.visitFieldTextBox18 = new System.Windows.Forms.TextBox();
            this.visitFieldsGroupBox3 = new System.Windows.Forms.GroupBox();
            this.visitFieldTextBox17 = new System.Windows.Forms.TextBox();
            this.visitFieldTextBox16 = new System.Windows.Forms.TextBox();
            this.visitFieldTextBox15 = new System.Windows.Forms.TextBox();
            this.visitFieldTextBox14 = new System.Windows.Forms.TextBox();
            this.visitFieldTextBox13 = new System.Windows.Forms.TextBox();
            this.visitFieldTextBox12 = new System.Windows.Forms.TextBox();
            this.visitFieldsGroupBox2 = new System.Windows.Forms.GroupBox();
            this.visitFieldTextBox10 = new System.Windows.Forms.TextBox();
            this.visitFieldTextBox9 = new System.Windows.Forms.TextBox();
            this.visitFieldTextBox8 = new System.Windows.Forms.TextBox();
            this.visitFieldTextBox7 = new System.Windows.Forms.TextBox();
            this.visitFieldTextBox6 = new System.Windows.Forms.TextBox();
            this.visitFieldTextBox5 = new System.Windows.Forms.TextBox();
            this.visitFieldsGroupBox1 = new System.Windows.Forms.GroupBox();
            this.visitFieldTextBox4 = new System.Windows.Forms.TextBox();
            this.visitFieldTextBox3 = new System.Windows.Forms.TextBox();
            this.visitFieldTextBox2 = new System.Windows.Forms.TextBox();
            this.visitFieldTextBox1 = new System.Windows.Forms.TextBox();
            this.visitFieldTextBox0 = new System.Windows.Forms.TextBox();
            this.visitInfoLabel = new System.Windows.Forms.Label();
            this.prOpVi_btnBack1 = new System.Windows.Forms.Button();
            this.prOpVi_btNext1 = new System.Windows.Forms.Button();
            this.label29 = new System.Windows.Forms.Label();
            this.visitStandardDetailsPanel = new System.Windows.Forms.GroupBox();
            this.visitNameTextBox = new System.Windows.Forms.TextBox();
            this.finishTab = new System.Windows.Forms.TabPage();
            this.linksGroupBox = new System.Windows.Forms.GroupBox();
            this.learnmoreLink = new System.Windows.Forms.LinkLabel();
            this.BugReport = new System.Windows.Forms.LinkLabel();
            this.websiteLink = new System.Windows.Forms.LinkLabel();
            this.label30 = new System.Windows.Forms.Label();
            this.magicWand1 = new System.Windows.Forms.PictureBox();
            this.label31 = new System.Windows.Forms.Label();
            this.prFin_btnBack = new System.Windows.Forms.Button();
            this.prFin_btnOk = new System.Windows.Forms.Button();
            this.tabControl.SuspendLayout();
            this.prTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.magicWand)).BeginInit();
            this.scheduleTab.SuspendLayout();
            this.locationsTab.SuspendLayout();
            this.appointmentTab.SuspendLayout();
            this.gbOptAppCreat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.defaultAppointmentDurationUpDown)).BeginInit();
            this.defAppTab.SuspendLayout();
            this.clTab.SuspendLayout();
            this.vTab.SuspendLayout();
            this.billingTab.SuspendLayout();
            this.warnGroupBox.SuspendLayout();
            this.totalRowsTab.SuspendLayout();
            this.showTotalRowsGroup.SuspendLayout();
            this.hideTotalRowsGroup.SuspendLayout();
            this.visTab.SuspendLayout();
            this.sectionNameGroupBox4.SuspendLayout();
            this.sectionNameGroupBox3.SuspendLayout();
            this.sectionNameGroupBox2.SuspendLayout();
            this.sectionNameGroupBox1.SuspendLayout();
            this.visitFieldsGroupBox4.SuspendLayout();
            this.visitFieldsGroupBox3.SuspendLayout();
            this.visitFieldsGroupBox2.SuspendLayout();
            this.visitFieldsGroupBox1.SuspendLayout();
            this.visitStandardDetailsPanel.SuspendLayout();
            this.finishTab.SuspendLayout();
            this.linksGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.magicWand1)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Controls.Add(this.prTab);
            this.tabControl.Controls.Add(this.scheduleTab);
            this.tabControl.Controls.Add(this.locationsTab);
            this.tabControl.Controls.Add(this.appointmentTab);
            this.tabControl.Controls.Add(this.defAppTab);
            this.tabControl.Controls.Add(this.clTab);
            this.tabControl.Controls.Add(this.vTab);
            this.tabControl.Controls.Add(this.billingTab);
            this.tabControl.Controls.Add(this.totalRowsTab);
            this.tabControl.Controls.Add(this.visTab);
            this.tabControl.Controls.Add(this.finishTab);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            // 
            // prTab
            // 
            this.prTab.Controls.Add(this.prBtnCancel);
            this.prTab.Controls.Add(this.prText);
            this.prTab.Controls.Add(this.magicWand);
            this.prTab.Controls.Add(this.label2);
            this.prTab.Controls.Add(this.prBtnOk);
            resources.ApplyResources(this.prTab, "prTab");
            this.prTab.Name = "prTab";
            this.prTab.UseVisualStyleBackColor = true;
            // 
            // prBtnCancel
            // 
            resources.ApplyResources(this.prBtnCancel, "prBtnCancel");
            this.prBtnCancel.Name = "prBtnCancel";
            this.prBtnCancel.UseVisualStyleBackColor = true;
            this.prBtnCancel.Click += new System.EventHandler(this.privacyCancelBtn_Click);
            // 
            // prText
            // 
            this.prText.BackColor = System.Drawing.Color.WhiteSmoke;
            this.prText.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.prText, "prText");
            this.prText.ForeColor = System.Drawing.Color.Navy;
            this.prText.Name = "prText";
            // 
            // magicWand
            // 
            this.magicWand.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.magicWand.Image = ImageResources.magicwand;
            resources.ApplyResources(this.magicWand, "magicWand");
            this.magicWand.Name = "magicWand";
            this.magicWand.TabStop = false;
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // prBtnOk
            // 
            resources.ApplyResources(this.prBtnOk, "prBtnOk");
            this.prBtnOk.Name = "prBtnOk";
            this.prBtnOk.UseVisualStyleBackColor = true;
            this.prBtnOk.Click += new System.EventHandler(this.prBtnNext_Click);
            // 
            // scheduleTab
            // 
            this.scheduleTab.Controls.Add(this.scheduleInfoLabel);
            this.scheduleTab.Controls.Add(this.workHoursCountLabel);
            this.scheduleTab.Controls.Add(this.workStartTimeLabel);
            this.scheduleTab.Controls.Add(this.workEndTimePicker);
            this.scheduleTab.Controls.Add(this.prSch_btnBack);
            this.scheduleTab.Controls.Add(this.workEndTimeLabel);
            this.scheduleTab.Controls.Add(this.workStartTimePicker);
            this.scheduleTab.Controls.Add(this.prSch_btnNext);
            this.scheduleTab.Controls.Add(this.label9);
            resources.ApplyResources(this.scheduleTab, "scheduleTab");
            this.scheduleTab.Name = "scheduleTab";
            this.scheduleTab.UseVisualStyleBackColor = true;
            // 
            // scheduleInfoLabel
            // 
            resources.ApplyResources(this.scheduleInfoLabel, "scheduleInfoLabel");
            this.scheduleInfoLabel.Name = "scheduleInfoLabel";
            // 
            // workHoursCountLabel
            // 
            resources.ApplyResources(this.workHoursCountLabel, "workHoursCountLabel");
            this.workHoursCountLabel.Name = "workHoursCountLabel";
            // 
            // workStartTimeLabel
            // 
            resources.ApplyResources(this.workStartTimeLabel, "workStartTimeLabel");
            this.workStartTimeLabel.Name = "workStartTimeLabel";
            // 
            // workEndTimePicker
            // 
            resources.ApplyResources(this.workEndTimePicker, "workEndTimePicker");
            this.workEndTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.workEndTimePicker.Name = "workEndTimePicker";
            this.workEndTimePicker.ShowUpDown = true;
            this.workEndTimePicker.Value = new System.DateTime(2008, 3, 31, 21, 0, 0, 0);
            // 
            // prSch_btnBack
            // 
            resources.ApplyResources(this.prSch_btnBack, "prSch_btnBack");
            this.prSch_btnBack.Name = "prSch_btnBack";
            this.prSch_btnBack.UseVisualStyleBackColor = true;
            this.prSch_btnBack.Click += new System.EventHandler(this.prBtnPrevious_Click);
            // 
            // workEndTimeLabel
            // 
            resources.ApplyResources(this.workEndTimeLabel, "workEndTimeLabel");
            this.workEndTimeLabel.Name = "workEndTimeLabel";
            // 
            // workStartTimePicker
            // 
            resources.ApplyResources(this.workStartTimePicker, "workStartTimePicker");
            this.workStartTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.workStartTimePicker.Name = "workStartTimePicker";
            this.workStartTimePicker.ShowUpDown = true;
            this.workStartTimePicker.Value = new System.DateTime(2008, 3, 31, 8, 0, 0, 0);
            // 
            // prSch_btnNext
            // 
            resources.ApplyResources(this.prSch_btnNext, "prSch_btnNext");
            this.prSch_btnNext.Name = "prSch_btnNext";
            this.prSch_btnNext.UseVisualStyleBackColor = true;
            this.prSch_btnNext.Click += new System.EventHandler(this.prBtnNext_Click);
            // 
            // label9
            // 
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // locationsTab
            // 
            this.locationsTab.Controls.Add(this.editLocationBtn);
            this.locationsTab.Controls.Add(this.locationsLabel);
            this.locationsTab.Controls.Add(this.prLoc_btnBack);
            this.locationsTab.Controls.Add(this.prLoc_btnNext);
            this.locationsTab.Controls.Add(this.printLocationAppointmentsTxtCheckBox);
            this.locationsTab.Controls.Add(this.checkDifferentLocationOverlappingsCheckBox);
            this.locationsTab.Controls.Add(this.label12);
            this.locationsTab.Controls.Add(this.deleteLocationBtn);
            this.locationsTab.Controls.Add(this.locationNamesListView);
            this.locationsTab.Controls.Add(this.addLocationButton);
            resources.ApplyResources(this.locationsTab, "locationsTab");
            this.locationsTab.Name = "locationsTab";
            this.locationsTab.UseVisualStyleBackColor = true;
            // 
            // editLocationBtn
            // 
            resources.ApplyResources(this.editLocationBtn, "editLocationBtn");
            this.editLocationBtn.Image = ImageResources.edit;
            this.editLocationBtn.Name = "editLocationBtn";
            this.editLocationBtn.UseVisualStyleBackColor = true;
            this.editLocationBtn.Click += new System.EventHandler(this.editLocationButton_Click);
            // 
            // locationsLabel
            // 
            resources.ApplyResources(this.locationsLabel, "locationsLabel");
            this.locationsLabel.Name = "locationsLabel";
            // 
            // prLoc_btnBack
            // 
            resources.ApplyResources(this.prLoc_btnBack, "prLoc_btnBack");
            this.prLoc_btnBack.Name = "prLoc_btnBack";
            this.prLoc_btnBack.UseVisualStyleBackColor = true;
            this.prLoc_btnBack.Click += new System.EventHandler(this.prBtnPrevious_Click);
            // 
            // prLoc_btnNext
            // 
            resources.ApplyResources(this.prLoc_btnNext, "prLoc_btnNext");
            this.prLoc_btnNext.Name = "prLoc_btnNext";
            this.prLoc_btnNext.UseVisualStyleBackColor = true;
            this.prLoc_btnNext.Click += new System.EventHandler(this.prBtnNext_Click);
            // 
            // printLocationAppointmentsTxtCheckBox
            // 
            resources.ApplyResources(this.printLocationAppointmentsTxtCheckBox, "printLocationAppointmentsTxtCheckBox");
            this.printLocationAppointmentsTxtCheckBox.Name = "printLocationAppointmentsTxtCheckBox";
            this.printLocationAppointmentsTxtCheckBox.UseVisualStyleBackColor = true;
            // 
            // checkDifferentLocationOverlappingsCheckBox
            // 
            resources.ApplyResources(this.checkDifferentLocationOverlappingsCheckBox, "checkDifferentLocationOverlappingsCheckBox");
            this.checkDifferentLocationOverlappingsCheckBox.Name = "checkDifferentLocationOverlappingsCheckBox";
            this.checkDifferentLocationOverlappingsCheckBox.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // deleteLocationBtn
            // 
            resources.ApplyResources(this.deleteLocationBtn, "deleteLocationBtn");
            this.deleteLocationBtn.Image = ImageResources.navigate_minus;
            this.deleteLocationBtn.Name = "deleteLocationBtn";
            this.deleteLocationBtn.UseVisualStyleBackColor = true;
            this.deleteLocationBtn.Click += new System.EventHandler(this.deleteLocationButton_Click);
            // 
            // locationNamesListView
            // 
            this.locationNamesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.locationColumn});
            resources.ApplyResources(this.locationNamesListView, "locationNamesListView");
            this.locationNamesListView.FullRowSelect = true;
            this.locationNamesListView.GridLines = true;
            this.locationNamesListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.locationNamesListView.LabelEdit = true;
            this.locationNamesListView.MultiSelect = false;
            this.locationNamesListView.Name = "locationNamesListView";
            this.locationNamesListView.UseCompatibleStateImageBehavior = false;
            this.locationNamesListView.View = System.Windows.Forms.View.Details;
            this.locationNamesListView.DoubleClick += new System.EventHandler(this.locationNamesListView_DoubleClick);
            // 
            // locationColumn
            // 
            resources.ApplyResources(this.locationColumn, "locationColumn");
            // 
            // addLocationButton
            // 
            resources.ApplyResources(this.addLocationButton, "addLocationButton");
            this.addLocationButton.Image = ImageResources.AddIconSmall;
            this.addLocationButton.Name = "addLocationButton";
            this.addLocationButton.UseVisualStyleBackColor = true;
            this.addLocationButton.Click += new System.EventHandler(this.addLocationButton_Click);
            // 
            // appointmentTab
            // 
            this.appointmentTab.Controls.Add(this.gbOptAppCreat);
            this.appointmentTab.Controls.Add(this.durationLabel);
            this.appointmentTab.Controls.Add(this.minutesLabel);
            this.appointmentTab.Controls.Add(this.prApp_btnBack);
            this.appointmentTab.Controls.Add(this.prApp_btnNext);
            this.appointmentTab.Controls.Add(this.defaultAppointmentDurationUpDown);
            this.appointmentTab.Controls.Add(this.label4);
            this.appointmentTab.Controls.Add(this.label13);
            resources.ApplyResources(this.appointmentTab, "appointmentTab");
            this.appointmentTab.Name = "appointmentTab";
            this.appointmentTab.UseVisualStyleBackColor = true;
            // 
            // gbOptAppCreat
            // 
            this.gbOptAppCreat.Controls.Add(this.controlsCheckBox);
            this.gbOptAppCreat.Controls.Add(this.traceAppointmentsListCheckBox);
            resources.ApplyResources(this.gbOptAppCreat, "gbOptAppCreat");
            this.gbOptAppCreat.Name = "gbOptAppCreat";
            this.gbOptAppCreat.TabStop = false;
            // 
            // controlsCheckBox
            // 
            resources.ApplyResources(this.controlsCheckBox, "controlsCheckBox");
            this.controlsCheckBox.Name = "controlsCheckBox";
            this.controlsCheckBox.UseVisualStyleBackColor = true;
            // 
            // traceAppointmentsListCheckBox
            // 
            resources.ApplyResources(this.traceAppointmentsListCheckBox, "traceAppointmentsListCheckBox");
            this.traceAppointmentsListCheckBox.Name = "traceAppointmentsListCheckBox";
            this.traceAppointmentsListCheckBox.UseVisualStyleBackColor = true;
            // 
            // durationLabel
            // 
            resources.ApplyResources(this.durationLabel, "durationLabel");
            this.durationLabel.Name = "durationLabel";
            // 
            // minutesLabel
            // 
            resources.ApplyResources(this.minutesLabel, "minutesLabel");
            this.minutesLabel.Name = "minutesLabel";
            // 
            // prApp_btnBack
            // 
            resources.ApplyResources(this.prApp_btnBack, "prApp_btnBack");
            this.prApp_btnBack.Name = "prApp_btnBack";
            this.prApp_btnBack.UseVisualStyleBackColor = true;
            this.prApp_btnBack.Click += new System.EventHandler(this.prBtnPrevious_Click);
            // 
            // prApp_btnNext
            // 
            resources.ApplyResources(this.prApp_btnNext, "prApp_btnNext");
            this.prApp_btnNext.Name = "prApp_btnNext";
            this.prApp_btnNext.UseVisualStyleBackColor = true;
            this.prApp_btnNext.Click += new System.EventHandler(this.prBtnNext_Click);
            // 
            // defaultAppointmentDurationUpDown
            // 
            resources.ApplyResources(this.defaultAppointmentDurationUpDown, "defaultAppointmentDurationUpDown");
            this.defaultAppointmentDurationUpDown.Maximum = new decimal(new int[] {
            400,
            0,
            0,
            0});
            this.defaultAppointmentDurationUpDown.Name = "defaultAppointmentDurationUpDown";
            this.defaultAppointmentDurationUpDown.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label13
            // 
            this.label13.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // defAppTab
            // 
            this.defAppTab.Controls.Add(this.defAppInfoLabel);
            this.defAppTab.Controls.Add(this.prDef_btnBack);
            this.defAppTab.Controls.Add(this.prDef_btnNext);
            this.defAppTab.Controls.Add(this.sendToPatientsNumberRadioButton);
            this.defAppTab.Controls.Add(this.showInInfoBoxRadioButton);
            this.defAppTab.Controls.Add(this.label7);
            this.defAppTab.Controls.Add(this.askEachTimeRadioButton);
            this.defAppTab.Controls.Add(this.noOpenRadioButton);
            this.defAppTab.Controls.Add(this.openAlwaysRadioButton);
            resources.ApplyResources(this.defAppTab, "defAppTab");
            this.defAppTab.Name = "defAppTab";
            this.defAppTab.UseVisualStyleBackColor = true;
            // 
            // defAppInfoLabel
            // 
            resources.ApplyResources(this.defAppInfoLabel, "defAppInfoLabel");
            this.defAppInfoLabel.Name = "defAppInfoLabel";
            // 
            // prDef_btnBack
            // 
            resources.ApplyResources(this.prDef_btnBack, "prDef_btnBack");
            this.prDef_btnBack.Name = "prDef_btnBack";
            this.prDef_btnBack.UseVisualStyleBackColor = true;
            this.prDef_btnBack.Click += new System.EventHandler(this.prBtnPrevious_Click);
            // 
            // prDef_btnNext
            // 
            resources.ApplyResources(this.prDef_btnNext, "prDef_btnNext");
            this.prDef_btnNext.Name = "prDef_btnNext";
            this.prDef_btnNext.UseVisualStyleBackColor = true;
            this.prDef_btnNext.Click += new System.EventHandler(this.prBtnNext_Click);
            // 
            // sendToPatientsNumberRadioButton
            // 
            resources.ApplyResources(this.sendToPatientsNumberRadioButton, "sendToPatientsNumberRadioButton");
            this.sendToPatientsNumberRadioButton.Name = "sendToPatientsNumberRadioButton";
            this.sendToPatientsNumberRadioButton.TabStop = true;
            this.sendToPatientsNumberRadioButton.UseVisualStyleBackColor = true;
            // 
            // showInInfoBoxRadioButton
            // 
            resources.ApplyResources(this.showInInfoBoxRadioButton, "showInInfoBoxRadioButton");
            this.showInInfoBoxRadioButton.Name = "showInInfoBoxRadioButton";
            this.showInInfoBoxRadioButton.TabStop = true;
            this.showInInfoBoxRadioButton.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // askEachTimeRadioButton
            // 
            resources.ApplyResources(this.askEachTimeRadioButton, "askEachTimeRadioButton");
            this.askEachTimeRadioButton.Name = "askEachTimeRadioButton";
            this.askEachTimeRadioButton.TabStop = true;
            this.askEachTimeRadioButton.UseVisualStyleBackColor = true;
            // 
            // noOpenRadioButton
            // 
            resources.ApplyResources(this.noOpenRadioButton, "noOpenRadioButton");
            this.noOpenRadioButton.Name = "noOpenRadioButton";
            this.noOpenRadioButton.TabStop = true;
            this.noOpenRadioButton.UseVisualStyleBackColor = true;
            // 
            // openAlwaysRadioButton
            // 
            resources.ApplyResources(this.openAlwaysRadioButton, "openAlwaysRadioButton");
            this.openAlwaysRadioButton.Name = "openAlwaysRadioButton";
            this.openAlwaysRadioButton.TabStop = true;
            this.openAlwaysRadioButton.UseVisualStyleBackColor = true;
            // 
            // clTab
            // 
            this.clTab.Controls.Add(this.clInfoLabel);
            this.clTab.Controls.Add(this.prClBtnCancel);
            this.clTab.Controls.Add(this.prClBtnOk);
            this.clTab.Controls.Add(this.privacyFormOwnerTextBox);
            this.clTab.Controls.Add(this.privacyFormOwnerLabel);
            this.clTab.Controls.Add(this.label5);
            resources.ApplyResources(this.clTab, "clTab");
            this.clTab.Name = "clTab";
            this.clTab.UseVisualStyleBackColor = true;
            // 
            // clInfoLabel
            // 
            resources.ApplyResources(this.clInfoLabel, "clInfoLabel");
            this.clInfoLabel.Name = "clInfoLabel";
            // 
            // prClBtnCancel
            // 
            resources.ApplyResources(this.prClBtnCancel, "prClBtnCancel");
            this.prClBtnCancel.Name = "prClBtnCancel";
            this.prClBtnCancel.UseVisualStyleBackColor = true;
            this.prClBtnCancel.Click += new System.EventHandler(this.prBtnPrevious_Click);
            // 
            // prClBtnOk
            // 
            resources.ApplyResources(this.prClBtnOk, "prClBtnOk");
            this.prClBtnOk.Name = "prClBtnOk";
            this.prClBtnOk.UseVisualStyleBackColor = true;
            this.prClBtnOk.Click += new System.EventHandler(this.prBtnNext_Click);
            // 
            // privacyFormOwnerTextBox
            // 
            resources.ApplyResources(this.privacyFormOwnerTextBox, "privacyFormOwnerTextBox");
            this.privacyFormOwnerTextBox.Name = "privacyFormOwnerTextBox";
            // 
            // privacyFormOwnerLabel
            // 
            resources.ApplyResources(this.privacyFormOwnerLabel, "privacyFormOwnerLabel");
            this.privacyFormOwnerLabel.Name = "privacyFormOwnerLabel";
            // 
            // label5
            // 
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // vTab
            // 
            this.vTab.Controls.Add(this.letterInfoLabel);
            this.vTab.Controls.Add(this.prV_btnBack);
            this.vTab.Controls.Add(this.prV_btnNext);
            this.vTab.Controls.Add(this.showAddressOnLetterCheckBox);
            this.vTab.Controls.Add(this.whereToShowTextBox);
            this.vTab.Controls.Add(this.showPlaceOnLetterCheckBox);
            this.vTab.Controls.Add(this.showPageNumberOnLetterCheckBox);
            this.vTab.Controls.Add(this.showUserDefinedDataOnLetterCheckBox);
            this.vTab.Controls.Add(this.showDateOnLetterCheckBox);
            this.vTab.Controls.Add(this.label27);
            resources.ApplyResources(this.vTab, "vTab");
            this.vTab.Name = "vTab";
            this.vTab.UseVisualStyleBackColor = true;
            // 
            // letterInfoLabel
            // 
            resources.ApplyResources(this.letterInfoLabel, "letterInfoLabel");
            this.letterInfoLabel.Name = "letterInfoLabel";
            // 
            // prV_btnBack
            // 
            resources.ApplyResources(this.prV_btnBack, "prV_btnBack");
            this.prV_btnBack.Name = "prV_btnBack";
            this.prV_btnBack.UseVisualStyleBackColor = true;
            this.prV_btnBack.Click += new System.EventHandler(this.prBtnPrevious_Click);
            // 
            // prV_btnNext
            // 
            resources.ApplyResources(this.prV_btnNext, "prV_btnNext");
            this.prV_btnNext.Name = "prV_btnNext";
            this.prV_btnNext.UseVisualStyleBackColor = true;
            this.prV_btnNext.Click += new System.EventHandler(this.prBtnNext_Click);
            // 
            // showAddressOnLetterCheckBox
            // 
            resources.ApplyResources(this.showAddressOnLetterCheckBox, "showAddressOnLetterCheckBox");
            this.showAddressOnLetterCheckBox.Name = "showAddressOnLetterCheckBox";
            this.showAddressOnLetterCheckBox.UseVisualStyleBackColor = true;
            // 
            // whereToShowTextBox
            // 
            resources.ApplyResources(this.whereToShowTextBox, "whereToShowTextBox");
            this.whereToShowTextBox.Name = "whereToShowTextBox";
            // 
            // showPlaceOnLetterCheckBox
            // 
            resources.ApplyResources(this.showPlaceOnLetterCheckBox, "showPlaceOnLetterCheckBox");
            this.showPlaceOnLetterCheckBox.Name = "showPlaceOnLetterCheckBox";
            this.showPlaceOnLetterCheckBox.UseVisualStyleBackColor = true;
            // 
            // showPageNumberOnLetterCheckBox
            // 
            resources.ApplyResources(this.showPageNumberOnLetterCheckBox, "showPageNumberOnLetterCheckBox");
            this.showPageNumberOnLetterCheckBox.Name = "showPageNumberOnLetterCheckBox";
            this.showPageNumberOnLetterCheckBox.UseVisualStyleBackColor = true;
            // 
            // showUserDefinedDataOnLetterCheckBox
            // 
            resources.ApplyResources(this.showUserDefinedDataOnLetterCheckBox, "showUserDefinedDataOnLetterCheckBox");
            this.showUserDefinedDataOnLetterCheckBox.Name = "showUserDefinedDataOnLetterCheckBox";
            this.showUserDefinedDataOnLetterCheckBox.UseVisualStyleBackColor = true;
            // 
            // showDateOnLetterCheckBox
            // 
            resources.ApplyResources(this.showDateOnLetterCheckBox, "showDateOnLetterCheckBox");
            this.showDateOnLetterCheckBox.Name = "showDateOnLetterCheckBox";
            this.showDateOnLetterCheckBox.UseVisualStyleBackColor = true;
            // 
            // label27
            // 
            this.label27.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // billingTab
            // 
            this.billingTab.Controls.Add(this.warnGroupBox);
            this.billingTab.Controls.Add(this.billingInfoLabel);
            this.billingTab.Controls.Add(this.prBill_btnBack);
            this.billingTab.Controls.Add(this.prBill_btnNext);
            this.billingTab.Controls.Add(this.creditCheckBox);
            this.billingTab.Controls.Add(this.alwaysShownColumnCheckBox1);
            this.billingTab.Controls.Add(this.duesCheckBox);
            this.billingTab.Controls.Add(this.discountCheckBox);
            this.billingTab.Controls.Add(this.printedCountCheckBox);
            this.billingTab.Controls.Add(this.alwaysShownColumnCheckBox2);
            this.billingTab.Controls.Add(this.patientDebetCheckBox);
            this.billingTab.Controls.Add(this.patientCreditCheckBox);
            this.billingTab.Controls.Add(this.debetCheckBox);
            this.billingTab.Controls.Add(this.label11);
            resources.ApplyResources(this.billingTab, "billingTab");
            this.billingTab.Name = "billingTab";
            this.billingTab.UseVisualStyleBackColor = true;
            // 
            // warnGroupBox
            // 
            this.warnGroupBox.Controls.Add(this.warnWhenModifyingCheckBox);
            resources.ApplyResources(this.warnGroupBox, "warnGroupBox");
            this.warnGroupBox.Name = "warnGroupBox";
            this.warnGroupBox.TabStop = false;
            // 
            // warnWhenModifyingCheckBox
            // 
            resources.ApplyResources(this.warnWhenModifyingCheckBox, "warnWhenModifyingCheckBox");
            this.warnWhenModifyingCheckBox.Name = "warnWhenModifyingCheckBox";
            this.warnWhenModifyingCheckBox.UseVisualStyleBackColor = true;
            // 
            // billingInfoLabel
            // 
            resources.ApplyResources(this.billingInfoLabel, "billingInfoLabel");
            this.billingInfoLabel.Name = "billingInfoLabel";
            // 
            // prBill_btnBack
            // 
            resources.ApplyResources(this.prBill_btnBack, "prBill_btnBack");
            this.prBill_btnBack.Name = "prBill_btnBack";
            this.prBill_btnBack.UseVisualStyleBackColor = true;
            this.prBill_btnBack.Click += new System.EventHandler(this.prBtnPrevious_Click);
            // 
            // prBill_btnNext
            // 
            resources.ApplyResources(this.prBill_btnNext, "prBill_btnNext");
            this.prBill_btnNext.Name = "prBill_btnNext";
            this.prBill_btnNext.UseVisualStyleBackColor = true;
            this.prBill_btnNext.Click += new System.EventHandler(this.prBtnNext_Click);
            // 
            // creditCheckBox
            // 
            resources.ApplyResources(this.creditCheckBox, "creditCheckBox");
            this.creditCheckBox.Checked = true;
            this.creditCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.creditCheckBox.Name = "creditCheckBox";
            this.creditCheckBox.UseVisualStyleBackColor = true;
            // 
            // alwaysShownColumnCheckBox1
            // 
            resources.ApplyResources(this.alwaysShownColumnCheckBox1, "alwaysShownColumnCheckBox1");
            this.alwaysShownColumnCheckBox1.Checked = true;
            this.alwaysShownColumnCheckBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.alwaysShownColumnCheckBox1.Name = "alwaysShownColumnCheckBox1";
            this.alwaysShownColumnCheckBox1.UseVisualStyleBackColor = true;
            // 
            // duesCheckBox
            // 
            resources.ApplyResources(this.duesCheckBox, "duesCheckBox");
            this.duesCheckBox.Name = "duesCheckBox";
            this.duesCheckBox.UseVisualStyleBackColor = true;
            // 
            // discountCheckBox
            // 
            resources.ApplyResources(this.discountCheckBox, "discountCheckBox");
            this.discountCheckBox.Name = "discountCheckBox";
            this.discountCheckBox.UseVisualStyleBackColor = true;
            // 
            // printedCountCheckBox
            // 
            resources.ApplyResources(this.printedCountCheckBox, "printedCountCheckBox");
            this.printedCountCheckBox.Name = "printedCountCheckBox";
            this.printedCountCheckBox.UseVisualStyleBackColor = true;
            // 
            // alwaysShownColumnCheckBox2
            // 
            resources.ApplyResources(this.alwaysShownColumnCheckBox2, "alwaysShownColumnCheckBox2");
            this.alwaysShownColumnCheckBox2.Checked = true;
            this.alwaysShownColumnCheckBox2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.alwaysShownColumnCheckBox2.Name = "alwaysShownColumnCheckBox2";
            this.alwaysShownColumnCheckBox2.UseVisualStyleBackColor = true;
            // 
            // patientDebetCheckBox
            // 
            resources.ApplyResources(this.patientDebetCheckBox, "patientDebetCheckBox");
            this.patientDebetCheckBox.Name = "patientDebetCheckBox";
            this.patientDebetCheckBox.UseVisualStyleBackColor = true;
            // 
            // patientCreditCheckBox
            // 
            resources.ApplyResources(this.patientCreditCheckBox, "patientCreditCheckBox");
            this.patientCreditCheckBox.Name = "patientCreditCheckBox";
            this.patientCreditCheckBox.UseVisualStyleBackColor = true;
            // 
            // debetCheckBox
            // 
            resources.ApplyResources(this.debetCheckBox, "debetCheckBox");
            this.debetCheckBox.Name = "debetCheckBox";
            this.debetCheckBox.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // totalRowsTab
            // 
            this.totalRowsTab.Controls.Add(this.showTotalRowsGroup);
            this.totalRowsTab.Controls.Add(this.hideTotalRowsGroup);
            this.totalRowsTab.Controls.Add(this.totalRowsInfoLabel);
            this.totalRowsTab.Controls.Add(this.prVis_btBack);
            this.totalRowsTab.Controls.Add(this.prVis_btNext);
            this.totalRowsTab.Controls.Add(this.label28);
            resources.ApplyResources(this.totalRowsTab, "totalRowsTab");
            this.totalRowsTab.Name = "totalRowsTab";
            this.totalRowsTab.UseVisualStyleBackColor = true;
            // 
            // showTotalRowsGroup
            // 
            this.showTotalRowsGroup.Controls.Add(this.mergePatientColsCheckBox);
            this.showTotalRowsGroup.Controls.Add(this.showTotalRowsRadioButton);
            this.showTotalRowsGroup.Controls.Add(this.label24);
            resources.ApplyResources(this.showTotalRowsGroup, "showTotalRowsGroup");
            this.showTotalRowsGroup.Name = "showTotalRowsGroup";
            this.showTotalRowsGroup.TabStop = false;
            // 
            // mergePatientColsCheckBox
            // 
            resources.ApplyResources(this.mergePatientColsCheckBox, "mergePatientColsCheckBox");
            this.mergePatientColsCheckBox.Name = "mergePatientColsCheckBox";
            this.mergePatientColsCheckBox.UseVisualStyleBackColor = true;
            // 
            // showTotalRowsRadioButton
            // 
            resources.ApplyResources(this.showTotalRowsRadioButton, "showTotalRowsRadioButton");
            this.showTotalRowsRadioButton.Name = "showTotalRowsRadioButton";
            this.showTotalRowsRadioButton.TabStop = true;
            this.showTotalRowsRadioButton.UseVisualStyleBackColor = true;
            this.showTotalRowsRadioButton.CheckedChanged += new System.EventHandler(this.showTotalRowsRadioButton_CheckedChanged);
            // 
            // label24
            // 
            this.label24.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // hideTotalRowsGroup
            // 
            this.hideTotalRowsGroup.Controls.Add(this.hideTotalRowsRadioButton);
            this.hideTotalRowsGroup.Controls.Add(this.label25);
            resources.ApplyResources(this.hideTotalRowsGroup, "hideTotalRowsGroup");
            this.hideTotalRowsGroup.Name = "hideTotalRowsGroup";
            this.hideTotalRowsGroup.TabStop = false;
            // 
            // hideTotalRowsRadioButton
            // 
            resources.ApplyResources(this.hideTotalRowsRadioButton, "hideTotalRowsRadioButton");
            this.hideTotalRowsRadioButton.Name = "hideTotalRowsRadioButton";
            this.hideTotalRowsRadioButton.TabStop = true;
            this.hideTotalRowsRadioButton.UseVisualStyleBackColor = true;
            this.hideTotalRowsRadioButton.CheckedChanged += new System.EventHandler(this.hideTotalRowsRadioButton_CheckedChanged);
            // 
            // label25
            // 
            this.label25.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // totalRowsInfoLabel
            // 
            resources.ApplyResources(this.totalRowsInfoLabel, "totalRowsInfoLabel");
            this.totalRowsInfoLabel.Name = "totalRowsInfoLabel";
            // 
            // prVis_btBack
            // 
            resources.ApplyResources(this.prVis_btBack, "prVis_btBack");
            this.prVis_btBack.Name = "prVis_btBack";
            this.prVis_btBack.UseVisualStyleBackColor = true;
            this.prVis_btBack.Click += new System.EventHandler(this.prBtnPrevious_Click);
            // 
            // prVis_btNext
            // 
            resources.ApplyResources(this.prVis_btNext, "prVis_btNext");
            this.prVis_btNext.Name = "prVis_btNext";
            this.prVis_btNext.UseVisualStyleBackColor = true;
            this.prVis_btNext.Click += new System.EventHandler(this.prBtnNext_Click);
            // 
            // label28
            // 
            this.label28.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // visTab
            // 
            this.visTab.Controls.Add(this.sectionNameGroupBox4);
            this.visTab.Controls.Add(this.sectionNameGroupBox3);
            this.visTab.Controls.Add(this.sectionNameGroupBox2);
            this.visTab.Controls.Add(this.sectionNameGroupBox1);
            this.visTab.Controls.Add(this.visitFieldsGroupBox4);
            this.visTab.Controls.Add(this.visitFieldsGroupBox3);
            this.visTab.Controls.Add(this.visitFieldsGroupBox2);
            this.visTab.Controls.Add(this.visitFieldsGroupBox1);
            this.visTab.Controls.Add(this.visitInfoLabel);
            this.visTab.Controls.Add(this.prOpVi_btnBack1);
            this.visTab.Controls.Add(this.prOpVi_btNext1);
            this.visTab.Controls.Add(this.label29);
            this.visTab.Controls.Add(this.visitStandardDetailsPanel);
            resources.ApplyResources(this.visTab, "visTab");
            this.visTab.Name = "visTab";
            this.visTab.UseVisualStyleBackColor = true;
            // 
            // sectionNameGroupBox4
            // 
            this.sectionNameGroupBox4.BackColor = System.Drawing.Color.LightBlue;
            this.sectionNameGroupBox4.Controls.Add(this.new_section_name_4);
            resources.ApplyResources(this.sectionNameGroupBox4, "sectionNameGroupBox4");
            this.sectionNameGroupBox4.Name = "sectionNameGroupBox4";
            this.sectionNameGroupBox4.TabStop = false;
            // 
            // new_section_name_4
            // 
            resources.ApplyResources(this.new_section_name_4, "new_section_name_4");
            this.new_section_name_4.Name = "new_section_name_4";
            // 
            // sectionNameGroupBox3
            // 
            this.sectionNameGroupBox3.BackColor = System.Drawing.Color.LightBlue;
            this.sectionNameGroupBox3.Controls.Add(this.new_section_name_3);
            resources.ApplyResources(this.sectionNameGroupBox3, "sectionNameGroupBox3");
            this.sectionNameGroupBox3.Name = "sectionNameGroupBox3";
            this.sectionNameGroupBox3.TabStop = false;
            // 
            // new_section_name_3
            // 
            resources.ApplyResources(this.new_section_name_3, "new_section_name_3");
            this.new_section_name_3.Name = "new_section_name_3";
            // 
            // sectionNameGroupBox2
            // 
            this.sectionNameGroupBox2.BackColor = System.Drawing.Color.LightBlue;
            this.sectionNameGroupBox2.Controls.Add(this.new_section_name_2);
            resources.ApplyResources(this.sectionNameGroupBox2, "sectionNameGroupBox2");
            this.sectionNameGroupBox2.Name = "sectionNameGroupBox2";
            this.sectionNameGroupBox2.TabStop = false;
            // 
            // new_section_name_2
            // 
            resources.ApplyResources(this.new_section_name_2, "new_section_name_2");
            this.new_section_name_2.Name = "new_section_name_2";
            // 
            // sectionNameGroupBox1
            // 
            this.sectionNameGroupBox1.BackColor = System.Drawing.Color.LightBlue;
            this.sectionNameGroupBox1.Controls.Add(this.new_section_name_1);
            resources.ApplyResources(this.sectionNameGroupBox1, "sectionNameGroupBox1");
            this.sectionNameGroupBox1.Name = "sectionNameGroupBox1";
            this.sectionNameGroupBox1.TabStop = false;
            // 
            // new_section_name_1
            // 
            resources.ApplyResources(this.new_section_name_1, "new_section_name_1");
            this.new_section_name_1.Name = "new_section_name_1";
            // 
            // visitFieldsGroupBox4
            // 
            this.visitFieldsGroupBox4.BackColor = System.Drawing.Color.LightSteelBlue;
            this.visitFieldsGroupBox4.Controls.Add(this.visitFieldTextBox23);
            this.visitFieldsGroupBox4.Controls.Add(this.visitFieldTextBox22);
            this.visitFieldsGroupBox4.Controls.Add(this.visitFieldTextBox21);
            this.visitFieldsGroupBox4.Controls.Add(this.visitFieldTextBox20);
            this.visitFieldsGroupBox4.Controls.Add(this.visitFieldTextBox19);
            this.visitFieldsGroupBox4.Controls.Add(this.visitFieldTextBox18);
            resources.ApplyResources(this.visitFieldsGroupBox4, "visitFieldsGroupBox4");
            this.visitFieldsGroupBox4.Name = "visitFieldsGroupBox4";
            this.visitFieldsGroupBox4.TabStop = false;
            // 
            // visitFieldTextBox23
            // 
            resources.ApplyResources(this.visitFieldTextBox23, "visitFieldTextBox23");
            this.visitFieldTextBox23.Name = "visitFieldTextBox23";
            // 
            // visitFieldTextBox22
            // 
            resources.ApplyResources(this.visitFieldTextBox22, "visitFieldTextBox22");
            this.visitFieldTextBox22.Name = "visitFieldTextBox22";
            // 
            // visitFieldTextBox21
            // 
            resources.ApplyResources(this.visitFieldTextBox21, "visitFieldTextBox21");
            this.visitFieldTextBox21.Name = "visitFieldTextBox21";
            // 
            // visitFieldTextBox20
            // 
            resources.ApplyResources(this.visitFieldTextBox20, "visitFieldTextBox20");
            this.visitFieldTextBox20.Name = "visitFieldTextBox20";
            // 
            // visitFieldTextBox19
            // 
            resources.ApplyResources(this.visitFieldTextBox19, "visitFieldTextBox19");
            this.visitFieldTextBox19.Name = "visitFieldTextBox19";
            // 
            // visitFieldTextBox18
            // 
            resources.ApplyResources(this.visitFieldTextBox18, "visitFieldTextBox18");
            this.visitFieldTextBox18.Name = "visitFieldTextBox18";
            // 
            // visitFieldsGroupBox3
            // 
            this.visitFieldsGroupBox3.BackColor = System.Drawing.Color.LightSteelBlue;
            this.visitFieldsGroupBox3.Controls.Add(this.visitFieldTextBox17);
            this.visitFieldsGroupBox3.Controls.Add(this.visitFieldTextBox16);
            this.visitFieldsGroupBox3.Controls.Add(this.visitFieldTextBox15);
            this.visitFieldsGroupBox3.Controls.Add(this.visitFieldTextBox14);
            this.visitFieldsGroupBox3.Controls.Add(this.visitFieldTextBox13);
            this.visitFieldsGroupBox3.Controls.Add(this.visitFieldTextBox12);
            resources.ApplyResources(this.visitFieldsGroupBox3, "visitFieldsGroupBox3");
            this.visitFieldsGroupBox3.Name = "visitFieldsGroupBox3";
            this.visitFieldsGroupBox3.TabStop = false;
            // 
            // visitFieldTextBox17
            // 
            resources.ApplyResources(this.visitFieldTextBox17, "visitFieldTextBox17");
            this.visitFieldTextBox17.Name = "visitFieldTextBox17";
            // 
            // visitFieldTextBox16
            // 
            resources.ApplyResources(this.visitFieldTextBox16, "visitFieldTextBox16");
            this.visitFieldTextBox16.Name = "visitFieldTextBox16";
            // 
            // visitFieldTextBox15
            // 
            resources.ApplyResources(this.visitFieldTextBox15, "visitFieldTextBox15");
            this.visitFieldTextBox15.Name = "visitFieldTextBox15";
            // 
            // visitFieldTextBox14
            // 
            resources.ApplyResources(this.visitFieldTextBox14, "visitFieldTextBox14");
            this.visitFieldTextBox14.Name = "visitFieldTextBox14";
            // 
            // visitFieldTextBox13
            // 
            resources.ApplyResources(this.visitFieldTextBox13, "visitFieldTextBox13");
            this.visitFieldTextBox13.Name = "visitFieldTextBox13";
            // 
            // visitFieldTextBox12
            // 
            resources.ApplyResources(this.visitFieldTextBox12, "visitFieldTextBox12");
            this.visitFieldTextBox12.Name = "visitFieldTextBox12";
            // 
            // visitFieldsGroupBox2
            // 
            this.visitFieldsGroupBox2.BackColor = System.Drawing.Color.LightSteelBlue;
            this.visitFieldsGroupBox2.Controls.Add(this.visitFieldTextBox10);
            this.visitFieldsGroupBox2.Controls.Add(this.visitFieldTextBox9);
            this.visitFieldsGroupBox2.Controls.Add(this.visitFieldTextBox8);
            this.visitFieldsGroupBox2.Controls.Add(this.visitFieldTextBox7);
            this.visitFieldsGroupBox2.Controls.Add(this.visitFieldTextBox6);
            this.visitFieldsGroupBox2.Controls.Add(this.visitFieldTextBox5);
            resources.ApplyResources(this.visitFieldsGroupBox2, "visitFieldsGroupBox2");
            this.visitFieldsGroupBox2.Name = "visitFieldsGroupBox2";
            this.visitFieldsGroupBox2.TabStop = false;
            // 
            // visitFieldTextBox10
            // 
            resources.ApplyResources(this.visitFieldTextBox10, "visitFieldTextBox10");
            this.visitFieldTextBox10.Name = "visitFieldTextBox10";
            // 
            // visitFieldTextBox9
            // 
            resources.ApplyResources(this.visitFieldTextBox9, "visitFieldTextBox9");
            this.visitFieldTextBox9.Name = "visitFieldTextBox9";
            // 
            // visitFieldTextBox8
            // 
            resources.ApplyResources(this.visitFieldTextBox8, "visitFieldTextBox8");
            this.visitFieldTextBox8.Name = "visitFieldTextBox8";
            // 
            // visitFieldTextBox7
            // 
            resources.ApplyResources(this.visitFieldTextBox7, "visitFieldTextBox7");
            this.visitFieldTextBox7.Name = "visitFieldTextBox7";
            // 
            // visitFieldTextBox6
            // 
            resources.ApplyResources(this.visitFieldTextBox6, "visitFieldTextBox6");
            this.visitFieldTextBox6.Name = "visitFieldTextBox6";
            // 
            // visitFieldTextBox5
            // 
            resources.ApplyResources(this.visitFieldTextBox5, "visitFieldTextBox5");
            this.visitFieldTextBox5.Name = "visitFieldTextBox5";
            // 
            // visitFieldsGroupBox1
            // 
            this.visitFieldsGroupBox1.BackColor = System.Drawing.Color.LightSteelBlue;
            this.visitFieldsGroupBox1.Controls.Add(this.visitFieldTextBox4);
            this.visitFieldsGroupBox1.Controls.Add(this.visitFieldTextBox3);
            this.visitFieldsGroupBox1.Controls.Add(this.visitFieldTextBox2);
            this.visitFieldsGroupBox1.Controls.Add(this.visitFieldTextBox1);
            this.visitFieldsGroupBox1.Controls.Add(this.visitFieldTextBox0);
            resources.ApplyResources(this.visitFieldsGroupBox1, "visitFieldsGroupBox1");
            this.visitFieldsGroupBox1.Name = "visitFieldsGroupBox1";
            this.visitFieldsGroupBox1.TabStop = false;
            // 
            // visitFieldTextBox4
            // 
            resources.ApplyResources(this.visitFieldTextBox4, "visitFieldTextBox4");
            this.visitFieldTextBox4.Name = "visitFieldTextBox4";
            // 
            // visitFieldTextBox3
            // 
            resources.ApplyResources(this.visitFieldTextBox3, "visitFieldTextBox3");
            this.visitFieldTextBox3.Name = "visitFieldTextBox3";
            // 
            // visitFieldTextBox2
            // 
            resources.ApplyResources(this.visitFieldTextBox2, "visitFieldTextBox2");
            this.visitFieldTextBox2.Name = "visitFieldTextBox2";
            // 
            // visitFieldTextBox1
            // 
            resources.ApplyResources(this.visitFieldTextBox1, "visitFieldTextBox1");
            this.visitFieldTextBox1.Name = "visitFieldTextBox1";
            // 
            // visitFieldTextBox0
            // 
            resources.ApplyResources(this.visitFieldTextBox0, "visitFieldTextBox0");
            this.visitFieldTextBox0.Name = "visitFieldTextBox0";
            // 
            // visitInfoLabel
            // 
            resources.ApplyResources(this.visitInfoLabel, "visitInfoLabel");
            this.visitInfoLabel.Name = "visitInfoLabel";
            // 
            // prOpVi_btnBack1
            // 
            resources.ApplyResources(this.prOpVi_btnBack1, "prOpVi_btnBack1");
            this.prOpVi_btnBack1.Name = "prOpVi_btnBack1";
            this.prOpVi_btnBack1.UseVisualStyleBackColor = true;
            this.prOpVi_btnBack1.Click += new System.EventHandler(this.prBtnPrevious_Click);
            // 
            // prOpVi_btNext1
            // 
            resources.ApplyResources(this.prOpVi_btNext1, "prOpVi_btNext1");
            this.prOpVi_btNext1.Name = "prOpVi_btNext1";
            this.prOpVi_btNext1.UseVisualStyleBackColor = true;
            this.prOpVi_btNext1.Click += new System.EventHandler(this.prBtnNext_Click);
            // 
            // label29
            // 
            this.label29.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // visitStandardDetailsPanel
            // 
            this.visitStandardDetailsPanel.Controls.Add(this.visitNameTextBox);
            resources.ApplyResources(this.visitStandardDetailsPanel, "visitStandardDetailsPanel");
            this.visitStandardDetailsPanel.Name = "visitStandardDetailsPanel";
            this.visitStandardDetailsPanel.TabStop = false;
            // 
            // visitNameTextBox
            // 
            resources.ApplyResources(this.visitNameTextBox, "visitNameTextBox");
            this.visitNameTextBox.Name = "visitNameTextBox";
            // 
            // finishTab
            // 
            this.finishTab.Controls.Add(this.linksGroupBox);
            this.finishTab.Controls.Add(this.label30);
            this.finishTab.Controls.Add(this.magicWand1);
            this.finishTab.Controls.Add(this.label31);
            this.finishTab.Controls.Add(this.prFin_btnBack);
            this.finishTab.Controls.Add(this.prFin_btnOk);
            resources.ApplyResources(this.finishTab, "finishTab");
            this.finishTab.Name = "finishTab";
            this.finishTab.UseVisualStyleBackColor = true;
            // 
            // linksGroupBox
            // 
            this.linksGroupBox.Controls.Add(this.learnmoreLink);
            this.linksGroupBox.Controls.Add(this.BugReport);
            this.linksGroupBox.Controls.Add(this.websiteLink);
            resources.ApplyResources(this.linksGroupBox, "linksGroupBox");
            this.linksGroupBox.Name = "linksGroupBox";
            this.linksGroupBox.TabStop = false;
            // 
            // learnmoreLink
            // 
            resources.ApplyResources(this.learnmoreLink, "learnmoreLink");
            this.learnmoreLink.Name = "learnmoreLink";
            this.learnmoreLink.TabStop = true;
            this.learnmoreLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.learnmoreLink_LinkClicked);
            // 
            // BugReport
            // 
            resources.ApplyResources(this.BugReport, "BugReport");
            this.BugReport.Name = "BugReport";
            this.BugReport.TabStop = true;
            this.BugReport.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.BugReport_LinkClicked);
            // 
            // websiteLink
            // 
            resources.ApplyResources(this.websiteLink, "websiteLink");
            this.websiteLink.Name = "websiteLink";
            this.websiteLink.TabStop = true;
            this.websiteLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.websiteLink_LinkClicked);
            // 
            // label30
            // 
            this.label30.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label30.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label30, "label30");
            this.label30.ForeColor = System.Drawing.Color.Navy;
            this.label30.Name = "label30";
            // 
            // magicWand1
            // 
            this.magicWand1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.magicWand1.Image = ImageResources.magicwand;
            resources.ApplyResources(this.magicWand1, "magicWand1");
            this.magicWand1.Name = "magicWand1";
            this.magicWand1.TabStop = false;
            // 
            // label31
            // 
            this.label31.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // prFin_btnBack
            // 
            resources.ApplyResources(this.prFin_btnBack, "prFin_btnBack");
            this.prFin_btnBack.Name = "prFin_btnBack";
            this.prFin_btnBack.UseVisualStyleBackColor = true;
            this.prFin_btnBack.Click += new System.EventHandler(this.prBtnPrevious_Click);
            // 
            // prFin_btnOk
            // 
            resources.ApplyResources(this.prFin_btnOk, "prFin_btnOk");
            this.prFin_btnOk.Name = "prFin_btnOk";
            this.prFin_btnOk.UseVisualStyleBackColor = true;
            this.prFin_btnOk.Click += new System.EventHandler(this.prBtnOk_Click);
            // 
            // OptionsForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionsDlg";
            this.tabControl.ResumeLayout(false);
            this.prTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.magicWand)).EndInit();
            this.scheduleTab.ResumeLayout(false);
            this.scheduleTab.PerformLayout();
            this.locationsTab.ResumeLayout(false);
            this.locationsTab.PerformLayout();
            this.appointmentTab.ResumeLayout(false);
            this.appointmentTab.PerformLayout();
            this.gbOptAppCreat.ResumeLayout(false);
            this.gbOptAppCreat.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.defaultAppointmentDurationUpDown)).EndInit();
            this.defAppTab.ResumeLayout(false);
            this.defAppTab.PerformLayout();
            this.clTab.ResumeLayout(false);
            this.clTab.PerformLayout();
            this.vTab.ResumeLayout(false);
            this.vTab.PerformLayout();
            this.billingTab.ResumeLayout(false);
            this.billingTab.PerformLayout();
            this.warnGroupBox.ResumeLayout(false);
            this.warnGroupBox.PerformLayout();
            this.totalRowsTab.ResumeLayout(false);
            this.totalRowsTab.PerformLayout();
            this.showTotalRowsGroup.ResumeLayout(false);
            this.showTotalRowsGroup.PerformLayout();
            this.hideTotalRowsGroup.ResumeLayout(false);
            this.hideTotalRowsGroup.PerformLayout();
            this.visTab.ResumeLayout(false);
            this.visTab.PerformLayout();
            this.sectionNameGroupBox4.ResumeLayout(false);
            this.sectionNameGroupBox4.PerformLayout();
            this.sectionNameGroupBox3.ResumeLayout(false);
            this.sectionNameGroupBox3.PerformLayout();
            this.sectionNameGroupBox2.ResumeLayout(false);
            this.sectionNameGroupBox2.PerformLayout();
            this.sectionNameGroupBox1.ResumeLayout(false);
            this.sectionNameGroupBox1.PerformLayout();
            this.visitFieldsGroupBox4.ResumeLayout(false);
            this.visitFieldsGroupBox4.PerformLayout();
            this.visitFieldsGroupBox3.ResumeLayout(false);
            this.visitFieldsGroupBox3.PerformLayout();
            this.visitFieldsGroupBox2.ResumeLayout(false);
            this.visitFieldsGroupBox2.PerformLayout();
            this.visitFieldsGroupBox1.ResumeLayout(false);
            this.visitFieldsGroupBox1.PerformLayout();
            this.visitStandardDetailsPanel.ResumeLayout(false);
            this.visitStandardDetailsPanel.PerformLayout();
            this.finishTab.ResumeLayout(false);
            this.linksGroupBox.ResumeLayout(false);
            this.linksGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.magicWand1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

#endregion
#region OptionsForm Instances

/// <summary>
/// The options object passed to the constructor. This form edits it directly and returns the same
/// object from CollectedOptions.
/// </summary>
private Options AppOptions;
/// <summary>
/// Built in the constructor and read again by CollectedOptions. It holds 24 slots, and its indexes
/// must stay aligned with the visit settings array.
/// </summary>
private System.Windows.Forms.TextBox[] fieldTextBoxes;
/// <summary>
/// The setting whose field last passed focus to the visit name box. It is null when there is
/// nothing to save.
/// </summary>
private VisitDetailSettings last_focused_visit_setting = null;
/// <summary>
/// Assigned in the constructor and used without null checks in both the constructor and the getter.
/// </summary>
private BillConfigurationOptions billOpt = null;

        #endregion

/// <summary>
/// Checked in Dispose. Nothing in the code shown assigns it.
/// </summary>
private System.ComponentModel.IContainer components;

/// <summary>
/// Its page order, set in InitializeComponent, is the wizard order that the Next and Back handlers
/// step through.
/// </summary>
private System.Windows.Forms.TabControl tabControl;

private System.Windows.Forms.TabPage prTab;
/// <summary>
/// This is the only control wired to privacyCancelBtn_Click.
/// </summary>
private System.Windows.Forms.Button prBtnCancel;
private System.Windows.Forms.Label prText;
private System.Windows.Forms.PictureBox magicWand;
private System.Windows.Forms.Label label2;
/// <summary>
/// Wired to prBtnNext_Click, so on the first page it moves forward rather than closing.
/// </summary>
private System.Windows.Forms.Button prBtnOk;

private System.Windows.Forms.TabPage scheduleTab;
private Label scheduleInfoLabel;
private Label workHoursCountLabel;
private Label workStartTimeLabel;
/// <summary>
/// The designer value is replaced in the constructor by start time plus the stored hour count.
/// </summary>
private DateTimePicker workEndTimePicker;
private Button prSch_btnBack;
private Label workEndTimeLabel;
/// <summary>
/// The designer value is replaced in the constructor by the stored start time on today's date.
/// </summary>
private DateTimePicker workStartTimePicker;
private Button prSch_btnNext;
private Label label9;

private TabPage locationsTab;
private Button editLocationBtn;
private Label locationsLabel;
private Button prLoc_btnBack;
private Button prLoc_btnNext;
private CheckBox printLocationAppointmentsTxtCheckBox;
private CheckBox checkDifferentLocationOverlappingsCheckBox;
private Label label12;
private Button deleteLocationBtn;
/// <summary>
/// LabelEdit is on and MultiSelect is off, which the add, edit and double-click handlers rely on.
/// </summary>
private ListView locationNamesListView;
private ColumnHeader locationColumn;
private Button addLocationButton;

private TabPage appointmentTab;
private GroupBox gbOptAppCreat;
private CheckBox controlsCheckBox;
private CheckBox traceAppointmentsListCheckBox;
private Label durationLabel;
private Label minutesLabel;
private Button prApp_btnBack;
private Button prApp_btnNext;
/// <summary>
/// The designer sets the maximum to 400 and a default of 30, which the constructor replaces with
/// the stored duration.
/// </summary>
private NumericUpDown defaultAppointmentDurationUpDown;
private Label label4;
private Label label13;

private TabPage defAppTab;
private Label defAppInfoLabel;
private Button prDef_btnBack;
private Button prDef_btnNext;
private RadioButton sendToPatientsNumberRadioButton;
private RadioButton showInInfoBoxRadioButton;
private Label label7;
private RadioButton askEachTimeRadioButton;
private RadioButton noOpenRadioButton;
private RadioButton openAlwaysRadioButton;

private TabPage clTab;
private Label clInfoLabel;
/// <summary>
/// Wired to prBtnPrevious_Click, so it steps back one page.
/// </summary>
private Button prClBtnCancel;
private Button prClBtnOk;
private TextBox privacyFormOwnerTextBox;
private Label privacyFormOwnerLabel;
private Label label5;

private TabPage vTab;
private Label letterInfoLabel;
private Button prV_btnBack;
private Button prV_btnNext;
private CheckBox showAddressOnLetterCheckBox;
private TextBox whereToShowTextBox;
private CheckBox showPlaceOnLetterCheckBox;
private CheckBox showPageNumberOnLetterCheckBox;
private CheckBox showUserDefinedDataOnLetterCheckBox;
private CheckBox showDateOnLetterCheckBox;
private Label label27;

private TabPage billingTab;
private GroupBox warnGroupBox;
private CheckBox warnWhenModifyingCheckBox;
private Label billingInfoLabel;
private Button prBill_btnBack;
private Button prBill_btnNext;
/// <summary>
/// The designer checks this box, but the constructor overwrites it from the Code flag.
/// </summary>
private CheckBox creditCheckBox;
private CheckBox alwaysShownColumnCheckBox1;
private CheckBox duesCheckBox;
private CheckBox discountCheckBox;
private CheckBox printedCountCheckBox;
private CheckBox alwaysShownColumnCheckBox2;
private CheckBox patientDebetCheckBox;
private CheckBox patientCreditCheckBox;
private CheckBox debetCheckBox;
private Label label11;

private TabPage totalRowsTab;
private GroupBox showTotalRowsGroup;
/// <summary>
/// Shown only while the show radio button is checked. Its state matters to the getter only in that
/// case.
/// </summary>
private CheckBox mergePatientColsCheckBox;
/// <summary>
/// This button and hideTotalRowsRadioButton sit in separate group boxes, so their CheckedChanged
/// handlers keep them exclusive.
/// </summary>
private RadioButton showTotalRowsRadioButton;
private Label label24;
private GroupBox hideTotalRowsGroup;
private RadioButton hideTotalRowsRadioButton;
private Label label25;
private Label totalRowsInfoLabel;
private Button prVis_btBack;
private Button prVis_btNext;
private Label label28;

private TabPage visTab;
private GroupBox sectionNameGroupBox4;
private TextBox new_section_name_4;
private GroupBox sectionNameGroupBox3;
private TextBox new_section_name_3;
private GroupBox sectionNameGroupBox2;
private TextBox new_section_name_2;
private GroupBox sectionNameGroupBox1;
private TextBox new_section_name_1;
private GroupBox visitFieldsGroupBox4;
private TextBox visitFieldTextBox23;
private TextBox visitFieldTextBox22;
private TextBox visitFieldTextBox21;
private TextBox visitFieldTextBox20;
private TextBox visitFieldTextBox19;
private TextBox visitFieldTextBox18;
private GroupBox visitFieldsGroupBox3;
private TextBox visitFieldTextBox17;
private TextBox visitFieldTextBox16;
private TextBox visitFieldTextBox15;
private TextBox visitFieldTextBox14;
private TextBox visitFieldTextBox13;
private TextBox visitFieldTextBox12;
private GroupBox visitFieldsGroupBox2;
private TextBox visitFieldTextBox10;
private TextBox visitFieldTextBox9;
private TextBox visitFieldTextBox8;
private TextBox visitFieldTextBox7;
private TextBox visitFieldTextBox6;
private TextBox visitFieldTextBox5;
private GroupBox visitFieldsGroupBox1;
private TextBox visitFieldTextBox4;
private TextBox visitFieldTextBox3;
private TextBox visitFieldTextBox2;
private TextBox visitFieldTextBox1;
private TextBox visitFieldTextBox0;
private Label visitInfoLabel;
private Button prOpVi_btnBack1;
private Button prOpVi_btNext1;
private Label label29;
/// <summary>
/// Hidden after each save and shown again when a field box is entered.
/// </summary>
private GroupBox visitStandardDetailsPanel;
/// <summary>
/// Shared by all visit fields. Its Leave event commits the name to the last field that handed focus
/// to it.
/// </summary>
private TextBox visitNameTextBox;

private TabPage finishTab;
private GroupBox linksGroupBox;
private Label label30;
private PictureBox magicWand1;
private Label label31;
private Button prFin_btnBack;
/// <summary>
/// This is the only control wired to prBtnOk_Click.
/// </summary>
private Button prFin_btnOk;
		/// <summary>
		/// Opens an external page through websiteLink_LinkClicked, and launch errors are ignored.
		/// </summary>
		private System.Windows.Forms.LinkLabel websiteLink;
		private System.Windows.Forms.LinkLabel learnmoreLink;
		/// <summary>
		/// Opens an address built from AppEnvironment.GetDataFolder plus a culture-dependent
		/// suffix.
		/// </summary>
		private System.Windows.Forms.LinkLabel BugReport;
    }
}
