/*
 * Builds an appointment search from optional criteria groups, each switched on by a checkbox that
 * also shows or hides its group box. The constructor fills the colour and icon lists and sets
 * default values. The FindAppointmentData setter loads an existing criteria object into the
 * controls, and setFindParameters does the reverse: it validates each checked group and writes it
 * into the shared data field. Both find and save-search run setFindParameters first; find closes
 * with OK only when it succeeds, and save stores a named clone in the schedule options.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Brividor.AppointmentClassLibrary;
using Brividor.IconsProvider;
using Brividor.ClientClassLibrary;
using Brividor.Prestations.PanelLibrary;
using Brividor.Prestations;
using Brividor.VelriTra;
using Scheduling;
using DateRangePreset = Brividor.AppointmentClassLibrary.DateRangePreset;


namespace Brividor.WeeklyScheduleControl
{
    public partial class FindAppointmentDialog : Form
    {
        /// <summary>
        /// Raised through getPrestationsDB whenever the prestation picker opened by
        /// addPrestationButton_Click asks for its database, so the owner of this dialog supplies
        /// it.
        /// </summary>
        public event PrestationsDBHandler GetPrestationsDB;

        /// <summary>
        /// Source of the database, options, locations and prestation supplier used throughout; it
        /// is set once in the constructor.
        /// </summary>
        ScheduleControl schedule;
        /// <summary>
        /// Added to a midnight date to reach the last second of that day, e.g. today 00:00 plus
        /// 23:59:59 gives today 23:59:59, so a one-day range shows the whole day in the end picker.
        /// </summary>
        TimeSpan dayMaxDuration = new TimeSpan(23, 59, 59);

        /// <summary>
        /// Criteria object shared by the setter, setFindParameters, the date preset handlers and
        /// save-search; the setter replaces it outright.
        /// </summary>
        FindAppointmentData data = new FindAppointmentData();

        /// <summary>
        /// Maps combo box index to waiting days for both waiting combo boxes, which each hold the
        /// same number of items as this array: index 7 means 14 days, and a stored value of 14 maps
        /// back to index 7.
        /// </summary>
        int[] numbersArray = new int[] {0, 1, 2, 3, 5, 7, 10, 14, 21, 30, 60, 90, 180};

        /// <summary>
        /// The schedule must be assigned before InitializeComponent and the setup below, because
        /// setLocation and the list filling read its options and database.
        /// </summary>
        public FindAppointmentDialog(ScheduleControl schedule)
        {
            this.schedule = schedule;

            InitializeComponent();

            // default values for date range pickers and location picker
            rangeStartPicker.Value = DateTime.Now.Date;
            // The end picker starts at 23:59:59 today so the default range covers all of today.
            rangeEndPicker.Value = DateTime.Now.Date.Add(dayMaxDuration);
            creationRangeEndPicker.Value = creationRangeStartPicker.Value = DateTime.Now.Date;
            // Location 0 is the starting selection; setLocation also stores it in
            // locationButton.Tag, which setFindParameters and locationButton_Click read back.
            locationCheckBox.Image = schedule.Options.GetLocationIcon(0, IconSize.Size24);
            setLocation(0);

            // Both collections are emptied together so image indexes and list rows stay aligned as
            // they are rebuilt below.
            ImageList32.Images.Clear();
            coloursListView.Items.Clear();

            // add the custom colours from DB in the listView
            foreach (AppointmentColour customColour in schedule.ScheduleDB.GetAppointmentColours(false))
            {
                // The image is added first so its index, Count - 1, can be given to the row
                // created next.
                ImageList32.Images.Add(customColour.Image);
                ListViewItem newItem = new ListViewItem();
                newItem.Text = customColour.Meaning;
                // setFindParameters and the setter read this object back to get the colour ID.
                newItem.Tag = customColour; // reference to the actual colour object
                newItem.ImageIndex = ImageList32.Images.Count - 1;
                ListViewItem item = coloursListView.Items.Add(newItem);
            }

            // Row i uses image i, and row i also stands for bit i of the customIconID mask used by
            // the setter and setFindParameters.
            for (int i = 0; i < ScheduleIconsProvider.CustomIconsCount; ++i )
            {
                CustomIcon icon = ScheduleIconsProvider.CustomIcons16[i];
                ImageList16.Images.Add(icon.Image);
                ListViewItem item = iconsListView.Items.Add(icon.Meaning, i);
            }

            // Index 0 maps to 0 days in numbersArray.
            minWaitingComboBox.SelectedIndex = maxWaitingComboBox.SelectedIndex = 0;

            // some more properties
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            coloursListView.View = View.Details;
            coloursListView.GridLines = true;

            // datetimepickers format strings
            rangeEndPicker.CustomFormat = rangeStartPicker.CustomFormat = ResourceStrings.GetString(16808);
        }

        #region Properties
        /// <summary>
        /// Reading returns the live criteria object; assigning it also pushes every criterion into
        /// the controls and ticks or clears each group checkbox.
        /// </summary>
        public AppointmentClassLibrary.FindAppointmentData FindAppointmentData
        {
            get
            {
                return data;
            }
            set
            {
                // Assigned first, so picker ValueChanged handlers fired by the updates below write
                // into the new object.
                data = value;

                // client group
                if (!string.IsNullOrEmpty(data.surname) || !string.IsNullOrEmpty(data.name) || data.birthDate != null)
                {
                    // The client group counts as set when any of surname, name or birth date is
                    // present; the birth date picker is updated only when a date exists.
                    surnameTextBox.Text = data.surname;
                    nameTextBox.Text = data.name;
                    if (data.birthDate != null)
                        birthDatePicker.Value = (DateTime)data.birthDate;
                    clientCheckBox.Checked = true;
                }
                else clientCheckBox.Checked = false;

                // date group
                switch (data.rangePreset)
                {
                    case DateRangePreset.Any:
                        dateCheckBox.Checked = false;
                        break;
                    // Custom restores the exact stored bounds; every other preset except Any is
                    // recomputed from today's date by applyDateRangePreset.
                    case DateRangePreset.Custom:
                        dateCheckBox.Checked = true;
                        rangeStartPicker.Value = (DateTime)data.rangeStart;
                        rangeEndPicker.Value = (DateTime)data.rangeEnd;
                        break;
                    default:
                        dateCheckBox.Checked = true;
                        applyDateRangePreset(data.rangePreset);
                        break;
                }

                // description group
                if (!string.IsNullOrEmpty(data.descriptionContains))
                {
                    descriptionCheckBox.Checked = true;
                    descriptionTextBox.Text = data.descriptionContains;
                }
                else descriptionCheckBox.Checked = false;
                // ***prestations***
                if (data.prestationIDList != null && data.prestationIDList.Count > 0)
                {
                    prestationsCheckBox.Checked = true;
                    foreach (int prestationID in data.prestationIDList)
                    {
                        // Each stored ID is looked up to get the display name, and the row's Tag
                        // keeps the ID that setFindParameters reads back.
                        Prestation p = schedule.ScheduleDB.PrestationsSupplier.FindPrestation(prestationID);
                        ListViewItem lvi = prestationsListView.Items.Add(p.Name);
                        lvi.Tag = p.ID;
                    }
                }
                else prestationsCheckBox.Checked = false;

                // creation date group
                if (data.creationRangeEnd != null || data.creationRangeStart != null)
                {
                    creationDateCheckBox.Checked = true;
                    // Array.IndexOf gives -1 for a day count not in numbersArray, and a
                    // SelectedIndex of -1 leaves the combo box with no selection.
                    minWaitingComboBox.SelectedIndex = Array.IndexOf(numbersArray, data.minWaitingDays);
                    maxWaitingComboBox.SelectedIndex = Array.IndexOf(numbersArray, data.maxWaitingDays);
                    creationRangeStartPicker.Value = (DateTime)data.creationRangeStart;
                    creationRangeEndPicker.Value = (DateTime)data.creationRangeEnd;
                }
                else creationDateCheckBox.Checked = false;

                // location group
                if (data.locationID != byte.MaxValue)
                {
                    locationCheckBox.Checked = true;
                    setLocation(data.locationID);
                }
                else locationCheckBox.Checked = false;

                // duration group
                if (data.maxDurationMinutes != int.MaxValue)
                {
                    durationCheckBox.Checked = true;
                    minDurationUpDown.Value = data.minDurationMinutes;
                    maxDurationUpDown.Value = data.maxDurationMinutes;
                }
                else durationCheckBox.Checked = false;

                // custom color group
                if (data.customColourID != int.MaxValue)
                {
                    colourCheckBox.Checked = true;
                    for (int i = 0; i < coloursListView.Items.Count; ++i )
                    {
                        if (((AppointmentColour)coloursListView.Items[i].Tag).ID == data.customColourID)
                        {
                            coloursListView.Items[i].Selected = true;
                            break;
                        }
                    }
                }
                else colourCheckBox.Checked = false;

                // custom icons group
                if (data.customIconID != 0)
                {
                    iconsCheckBox.Checked = true;
                    for (int i = 0; i < iconsListView.Items.Count; ++i )
                    {
                        if (Convert.ToBoolean(data.customIconID & (1<<i)))
                            iconsListView.Items[i].Checked = true;
                        else
                            iconsListView.Items[i].Checked = false;
                    }
                }
                else iconsCheckBox.Checked = false;

                // bill group
                if (data.billed != null)
                {
                    // A null billed value means no billing filter; true selects the billed radio
                    // button and false the not-billed one.
                    billCheckBox.Checked = true;
                    if (data.billed == true)
                        billedRadioButton.Checked = true;
                    else
                        notBilledRadioButton.Checked = true;

                    // The manual billing box is changed only when a value is stored, so a null
                    // leaves it as it was.
                    if (data.manualBillingOnly != null)
                        manualBillingCheckBox.Checked = (bool)data.manualBillingOnly;
                }
                else billCheckBox.Checked = false;
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Copies each checked group into data and returns false on the first validation failure,
        /// after marking the offending control through errorProvider; groups checked before that
        /// point have already been written. With no group checked, the user is asked to confirm a
        /// search with no criteria.
        /// </summary>
        bool setFindParameters()
        {
            // reset every error provider before starting all over again
            errorProvider.Clear();

            // Becomes true as soon as any group checkbox is found ticked, and drives the
            // confirmation prompt at the end.
            bool hasExitedForSelection = false;

            // client group
            if (clientCheckBox.Checked)
            {
                hasExitedForSelection = true;

                // showClientInfo overwrites the text boxes and birth date with the matched
                // client's values, so the fields read after this block hold the found client's
                // data rather than the raw input. A cancelled lookup counts as a failure.
                try
                {
                    // client not found, return false
                    if (!showClientInfo(surnameTextBox.Text.Trim(), nameTextBox.Text.Trim(), (DateTime)birthDatePicker.Value))
                        return false;
                }
                catch (FindClientCancelledException)
                {
                    return false;
                }
                

                data.surname = surnameTextBox.Text.Trim();
                data.name = nameTextBox.Text.Trim();
                data.birthDate = (DateTime)birthDatePicker.Value;
            }

            // date group
            if (dateCheckBox.Checked)
            {
                hasExitedForSelection = true;
                // Only dates are compared, so a start and end on the same day pass whatever their
                // times.
                if (rangeStartPicker.Value.Date > rangeEndPicker.Value.Date)
                {
                    errorProvider.SetError(rangeEndPicker, SchedulerResources.DateErrorString);
                    return false;
                }
                
                // it's OK, valid both for none and for customized input
                data.rangeStart = rangeStartPicker.Value.Date;
                // The stored end is midnight after the chosen day, so the range has an exclusive
                // upper bound: start the 5th and end the 7th store the 5th 00:00 to the 8th 00:00.
                data.rangeEnd = rangeEndPicker.Value.Date.AddDays(1);
            }
            else data.rangePreset = DateRangePreset.Any;
            
            // description group
            if (descriptionCheckBox.Checked)
            {
                hasExitedForSelection = true;
                // Text made only of spaces is rejected, but the untrimmed text is what gets
                // stored.
                if (descriptionTextBox.Text.Trim().Length == 0)
                {
                    errorProvider.SetError(descriptionTextBox, SchedulerResources.DescriptionErrorString);
                    return false;
                }
                data.descriptionContains = descriptionTextBox.Text;
            }

            // ***prestations***
            if (prestationsCheckBox.Checked)
            {
                hasExitedForSelection = true;
                data.prestationIDList = new List<int>();

                // Rows whose Tag is 0 are not added to the ID list.
                foreach (ListViewItem lvi in prestationsListView.Items)
                {
                    var i = (int)lvi.Tag;
                    if (i != 0)
                        data.prestationIDList.Add(i);
                }
            }

            // location group
            if (locationCheckBox.Checked)
            {
                hasExitedForSelection = true;
                // The Tag is the byte that setLocation stored, so the unboxing cast to byte
                // matches it.
                data.locationID = (byte)locationButton.Tag;
            }

            // custom color group
            if (colourCheckBox.Checked)
            {
                hasExitedForSelection = true;
                // SelectedItems[0] throws when no row is selected, and in that case the colour ID
                // becomes 0.
                try
                {
                    AppointmentColour colour = (AppointmentColour) coloursListView.SelectedItems[0].Tag;
                    data.customColourID = colour.ID;
                }
                catch
                {
                    data.customColourID = 0;
                }
            }

            // duration group
            if (durationCheckBox.Checked)
            {
                hasExitedForSelection = true;
                data.minDurationMinutes = (int)minDurationUpDown.Value;
                data.maxDurationMinutes = (int)maxDurationUpDown.Value;
            }

            // custom icons group
            if (iconsCheckBox.Checked)
            {
                hasExitedForSelection = true;
                // Each ticked row index sets its own bit: rows 0 and 2 ticked give 1 | 4 = 5.
                foreach (int i in iconsListView.CheckedIndices)
                    data.customIconID |= (1 << i);
            }

            // creation date group
            if (creationDateCheckBox.Checked)
            {
                hasExitedForSelection = true;

                if (creationRangeStartPicker.Value.Date > creationRangeEndPicker.Value.Date)
                {
                    errorProvider.SetError(creationRangeEndPicker, SchedulerResources.DateErrorString);
                    return false;
                }
                
                data.creationRangeStart = creationRangeStartPicker.Value.Date;
                // Same exclusive upper bound as the appointment date range; the waiting limits are
                // translated from combo box index to days through numbersArray.
                data.creationRangeEnd = creationRangeEndPicker.Value.Date.AddDays(1);
                data.minWaitingDays = numbersArray[minWaitingComboBox.SelectedIndex];
                data.maxWaitingDays = numbersArray[maxWaitingComboBox.SelectedIndex];
            }

            // bill group
            if (billCheckBox.Checked)
            {
                hasExitedForSelection = true;
                // billed takes the radio state, so the not-billed choice stores false.
                data.billed = billedRadioButton.Checked;
                data.manualBillingOnly = manualBillingCheckBox.Checked;
            }

            // check the existence of at least one criteria
            if (hasExitedForSelection == false)
            {
                // Answering No keeps the dialog open; Yes lets the search proceed with no
                // criteria.
                var res = MessageBox.Show(SchedulerResources.NoFindDataWarningString, SchedulerResources.WarningString, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (res == DialogResult.No) return false;
            }

            return true;
        }

        /// <summary>
        /// sets both date range pickers in accordance with the desired preset-note that none has to go through another method
        /// </summary>
        void applyDateRangePreset(DateRangePreset preset)
        {
            // Every branch yields a start at midnight and an end at 23:59:59 on the last day of
            // the period, except the default branch.
            DateTime localStart, localEnd;
            
            switch (preset)
            {
                    // today range preset
                case DateRangePreset.Today:
                    localStart = DateTime.Now.Date;
                    localEnd = localStart.Add(dayMaxDuration);
                    break;
                    // yesterday range preset
                case DateRangePreset.Yesterday:
                    localStart = DateTime.Now.Date.Subtract(new TimeSpan(1, 0, 0, 0));
                    localEnd = localStart.Add(dayMaxDuration);
                    break;
                    // tomorrow range preset
                case DateRangePreset.Tomorrow:
                    localStart = DateTime.Now.Date.AddDays(1);
                    localEnd = localStart.Add(dayMaxDuration);
                    break;
                    // this week range preset
                case DateRangePreset.ThisWeek:
                    // Steps back one day at a time until Monday, so weeks run Monday to Sunday:
                    // Wednesday the 10th gives Monday the 8th through Sunday the 14th 23:59:59.
                    localStart = DateTime.Now.Date;
                    while (localStart.DayOfWeek != DayOfWeek.Monday)
                        localStart = localStart.Subtract(new TimeSpan(1, 0, 0, 0));
                    localEnd = localStart.AddDays(6).Add(dayMaxDuration);
                    break;
                    // last week range preset
                case DateRangePreset.LastWeek:
                    localStart = DateTime.Now.Date;
                    while (localStart.DayOfWeek != DayOfWeek.Monday)
                        localStart = localStart.Subtract(new TimeSpan(1, 0, 0, 0));
                    // Last week is this week's Monday moved back seven days, and next week below
                    // is the same Monday moved forward seven.
                    localStart = localStart.Subtract(new TimeSpan(7, 0, 0, 0));
                    localEnd = localStart.AddDays(6).Add(dayMaxDuration);
                    break;
                    // next week range preset
                case DateRangePreset.NextWeek:
                    localStart = DateTime.Now.Date;
                    while (localStart.DayOfWeek != DayOfWeek.Monday)
                        localStart = localStart.Subtract(new TimeSpan(1, 0, 0, 0));
                    localStart = localStart.AddDays(7);
                    localEnd = localStart.AddDays(6).Add(dayMaxDuration);
                    break;
                    // this month range preset
                case DateRangePreset.ThisMonth:
                    localStart = DateTime.Now.Date;
                    // Subtracting Day - 1 days reaches the first of the month: the 15th minus 14
                    // days is the 1st; the end is the next month's first minus one second.
                    localStart = localStart.Subtract(new TimeSpan(localStart.Day - 1, 0, 0, 0));
                    localEnd = localStart.AddMonths(1);
                    // substract 00:00:01
                    localEnd = localEnd.Subtract(new TimeSpan(0, 0, 1));
                    break;
                    // last month range preset
                case DateRangePreset.LastMonth:
                    // From the 15th of March, subtracting 15 days lands on the last day of
                    // February, then subtracting that Day - 1 gives the 1st of February; the end
                    // is the 1st of March minus one second.
                    localStart = DateTime.Now.Date;
                    // last month last day
                    localStart = localStart.Subtract(new TimeSpan(localStart.Day, 0, 0, 0));
                    // last month first day
                    localStart = localStart.Subtract(new TimeSpan(localStart.Day - 1, 0, 0, 0));

                    localEnd = localStart.AddMonths(1);
                    // substract 00:00:01
                    localEnd = localEnd.Subtract(new TimeSpan(0, 0, 1));;
                    break;
                    // next month range preset
                case DateRangePreset.NextMonth:
                    // Next month starts from this month's first day, so AddMonths never has to
                    // clip a day number: from the 31st of January the 1st of January becomes the
                    // 1st of February.
                    localStart = DateTime.Now.Date;
                    // this month first day
                    localStart = localStart.Subtract(new TimeSpan(localStart.Day - 1, 0, 0, 0));
                    // next month first day
                    localStart = localStart.AddMonths(1);

                    localEnd = localStart.AddMonths(1);
                    // substract 00:00:01
                    localEnd = localEnd.Subtract(new TimeSpan(0, 0, 1));
                    break;
                    // this year range preset
                case DateRangePreset.ThisYear:
                    localStart = DateTime.Now.Date;
                    // Year presets build the first of January directly and end one second before
                    // the next year's first of January.
                    localStart = new DateTime(localStart.Year, 1, 1);
                    localEnd = localStart.AddYears(1).Subtract(new TimeSpan(0, 0, 1));
                    break;
                    // last year range preset
                case DateRangePreset.LastYear:
                    localStart = DateTime.Now.Date;
                    localStart = new DateTime(localStart.Year - 1, 1, 1);
                    localEnd = localStart.AddYears(1).Subtract(new TimeSpan(0, 0, 1));
                    break;
                    // next year range preset
                case DateRangePreset.NextYear:
                    localStart = DateTime.Now.Date;
                    localStart = new DateTime(localStart.Year + 1, 1, 1);
                    localEnd = localStart.AddYears(1).Subtract(new TimeSpan(0, 0, 1));
                    break;
                // Any other preset sets both pickers to the current date and time.
                default:
                    localStart = localEnd = DateTime.Now;
                    break;
            }

            // Setting these values fires the pickers' ValueChanged handlers, which mark
            // data.rangePreset as Custom.
            rangeStartPicker.Value = localStart;
            rangeEndPicker.Value = localEnd;
        }

        /// <summary>
        /// The Tag holds the selected location ID as a byte, and it is read back as the current
        /// selection elsewhere.
        /// </summary>
        void setLocation(byte locationID)
        {
            locationButton.Image = schedule.Options.GetLocationIcon(locationID, IconSize.Size24);
            locationLabel.Text = schedule.Options.GetLocationString(locationID);
            locationButton.Tag = locationID;
        }

        /// <summary>
        /// With no birth date the exact lookup is skipped, so this goes straight to the name search
        /// with empty surname and name.
        /// </summary>
        bool showClientInfo()
        {
            return showClientInfo("", "", null);
        }

        /// <summary>
        /// Returns true and fills the client fields when a client is found, otherwise marks
        /// checkClientButton with an error and returns false; a FindClientCancelledException from
        /// the supplier propagates to the caller.
        /// </summary>
        bool showClientInfo(string surname, string name, DateTime? birthDate)
        {
            errorProvider.Clear();

            Client client = null;

            try
            {
                // An exact match on surname, name and birth date is tried first, and the name-only
                // search runs only when that finds nothing.
                if (birthDate != null)
                    client = schedule.ScheduleDB.ClientSupplier.GetBaseClient(surname, name, (DateTime)birthDate);

                if (client == null)
                    client = schedule.ScheduleDB.ClientSupplier.FindBaseClient(surname, name);
            }
            catch (FindClientCancelledException ex)
            {
                throw ex;
            }
            
            if (client != null)
            {
                surnameTextBox.Text = client.Surname;
                nameTextBox.Text = client.Name;
                birthDatePicker.Value = client.BirthDate;
                return true;
            }

            errorProvider.SetError(checkClientButton, SchedulerResources.ClientNotFoundString);
            return false; 
        }
        #endregion

        #region EventHandlers
        /// <summary>
        /// Shows the group box only while its checkbox is ticked; the handlers below follow the
        /// same pattern for the other criteria groups.
        /// </summary>
        void clientCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            clientGroupBox.Visible = clientCheckBox.Checked;
        }

        void dateCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            dateGroupBox.Visible = dateCheckBox.Checked;
        }

        void descriptionCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            descriptionGroupBox.Visible = descriptionCheckBox.Checked;
        }

        void prestationsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            prestationsGroupBox.Visible = prestationsCheckBox.Checked;
        }

        void locationCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            locationGroupBox.Visible = locationCheckBox.Checked;
        }

        void durationCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            durationGroupBox.Visible = durationCheckBox.Checked;
        }

        void iconsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            iconsGroupBox.Visible = iconsCheckBox.Checked;
        }

        /// <summary>
        /// findButton is the form's AcceptButton, so Enter also lands here; setting DialogResult to
        /// None keeps the dialog open after a failed validation.
        /// </summary>
        void findButton_Click(object sender, EventArgs e)
        {
            if (setFindParameters() == false)
            {
                DialogResult = DialogResult.None;
                return;
            }
            else DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Cycles to the next location and wraps to 0 after the last one: with 3 locations, ID 2
        /// becomes 3, which equals the count and resets to 0.
        /// </summary>
        void locationButton_Click(object sender, EventArgs e)
        {
            byte lastLocationID = (byte)locationButton.Tag;
            ++lastLocationID;
            if (lastLocationID == schedule.Options.Locations.Count) lastLocationID = 0;
            setLocation(lastLocationID);
        }

        void colourCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            colourGroupBox.Visible = colourCheckBox.Checked;
        }

        void creationDateCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            creationDateGroupBox.Visible = creationDateCheckBox.Checked;
        }

        void billCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            billGroupBox.Visible = billCheckBox.Checked;
        }

        /// <summary>
        /// Any exception, including a cancelled lookup, is ignored here; a missing client is
        /// already reported through errorProvider by showClientInfo.
        /// </summary>
        void checkClientButton_Click(object sender, EventArgs e)
        {
            try
            {
                showClientInfo(surnameTextBox.Text.Trim(), nameTextBox.Text.Trim(), (DateTime)birthDatePicker.Value);
            }
            catch
            {
            }
        }

        void findClientButton_Click(object sender, EventArgs e)
        {
            try
            {
                showClientInfo();
            }
            catch
            {
            }
        }

        // event handler for the date range preset items in the dropdown button
        void datePresetsButton_DropDown_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            int value;
            // Items whose Tag does not parse as an integer are ignored.
            if (!Int32.TryParse((string)e.ClickedItem.Tag, out value))
                return;
            // The parsed tag is shifted by two before it is cast to the preset. The preset is
            // stored only after applyDateRangePreset, because changing the pickers sets
            // rangePreset to Custom and would otherwise overwrite the choice.
            DateRangePreset preset = (DateRangePreset)value + 2;
            applyDateRangePreset(preset);
            data.rangePreset = preset;
        }

        void addPrestationButton_Click(object sender, EventArgs e)
        {
            // The picker is given the current prestation list, and its database and parameter
            // requests are answered by this dialog's own handlers.
            PrestationListDialog dialog = new PrestationListDialog(null, true);
            dialog.GetPrestationsDB += getPrestationsDB;
            dialog.QueryParameterValue += getParameterValue;
            dialog.PrestationList = schedule.PrestationsSupplier.GetPrestationList(false);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                if (dialog.SelectedPrestation != null)
                {
                    PrestationInApp p = dialog.SelectedPrestation;
                    ListViewItem lvi = prestationsListView.Items.Add(p.Name);
                    // The Tag keeps the prestation ID that setFindParameters collects into
                    // prestationIDList.
                    lvi.Tag = p.PrestationID;
                }
            }
        }

        private string getParameterValue(string parameter)
        {
            // no parameter substitution, not needed
            return parameter;
        }

        /// <summary>
        /// SelectedItems[0] throws when nothing is selected, and that exception is ignored, so
        /// clicking with no selection does nothing.
        /// </summary>
        void removePrestationButton_Click(object sender, EventArgs e)
        {
            try
            {
                prestationsListView.Items.Remove(prestationsListView.SelectedItems[0]);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Any change to either picker, including one made by code, marks the range as Custom.
        /// </summary>
        void rangeStartPicker_ValueChanged(object sender, EventArgs e)
        {
            data.rangePreset = DateRangePreset.Custom;
        }

        void rangeEndPicker_ValueChanged(object sender, EventArgs e)
        {
            data.rangePreset = DateRangePreset.Custom;
        }

        /// <summary>
        /// The criteria are validated and written into data first; only then is a name asked for.
        /// </summary>
        void saveSearchButton_Click(object sender, EventArgs e)
        {
            // if there's still errors, return
            if (!setFindParameters()) return;

            SimpleTextInputDialog dialog = new SimpleTextInputDialog(SchedulerResources.SavedSearchString, SchedulerResources.SavedSearchInfoString, null);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // A clone of the current criteria, named from the user's input, is appended to the
                // saved searches and the schedule's saved-search menu is rebuilt to include it.
                FindAppointmentData newData = (FindAppointmentData)FindAppointmentData.Clone();
                newData.SavedPresetName = dialog.TextInput;
                schedule.Options.SavedSearches.Add(newData);
                schedule.RebuildSavedSearchMenu();
            }
            dialog.Dispose();
        }

        void addCategoryButton_Click(object sender, EventArgs e)
        {
            CategoryListDialog dialog = new CategoryListDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                if (dialog.SelectedCategory != null)
                {
                    // Every prestation whose category matches the chosen category gets its own
                    // row, with its ID in the Tag.
                    foreach (Prestation d in schedule.PrestationsSupplier.GetPrestationList(false))
                    {
                        if (d.CategoryID == dialog.SelectedCategory.ID)
                        {
                            ListViewItem lvi = prestationsListView.Items.Add(d.Name);
                            lvi.Tag = d.ID;
                        }
                    }
                }
            }
            dialog.Dispose();
        }
        #endregion

        /// <summary>
        /// Forwards the prestation picker's database request to whichever handler is attached to
        /// GetPrestationsDB.
        /// </summary>
        private Brividor.Prestations.PanelLibrary.IPrestationsDatabase getPrestationsDB() {
            return GetPrestationsDB();
        }
    }
}
