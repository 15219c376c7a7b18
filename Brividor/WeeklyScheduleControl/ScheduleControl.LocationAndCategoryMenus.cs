/*
 * Builds and maintains the schedule control's toolbar pickers for locations, location groups and
 * appointment categories, and turns clicks on them into changes to the shared options object
 * followed by a view refresh. RebuildLocationMenus is the entry point for locations: it removes
 * what an earlier build added, fills the two per-location drop-downs, and then builds either the
 * old-style button row or the newer drop-down, plus the group menu when groups exist. Location
 * choices are byte positions in options.Locations, and 255 stands for the all-locations or
 * multi-location view. Category choices live in options.CategoryFilter, where -1 means every
 * category, and the menu's checked items are read back into that filter on each click.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

using Brividor.AppointmentClassLibrary;
using Brividor.Prestations;
using System.Data;
using Brividor.IconsProvider;

namespace Brividor.WeeklyScheduleControl
{
    public partial class ScheduleControl : UserControl
    {
        #region Control structure

        /// <summary>
        /// Tears down the previous build before adding anything, so calling it again after the
        /// location list changes does not leave duplicate buttons or menu entries on the strip.
        /// </summary>
        private void RebuildLocationMenus()
        {
            
            // locationItems holds only what BuildLocationButtons added, namely the per-location
            // buttons and the split button. Each one is taken off the strip and disposed, and a
            // failed Remove is ignored so disposal still happens.
            foreach (ToolStripItem item in locationItems)
            {
                try
                {
                    mainToolStrip.Items.Remove(item);
                }

                catch (Exception) { }
                
                item.Dispose();
            }

            locationItems.Clear();

            // locationDropDown is non-null only after BuildMultiLocationMenu has run. Removing and
            // nulling it here stops a second drop-down from appearing, and multiLocationMenuItem
            // is disposed with it because both are created in the same build.
            if (locationDropDown != null)
            {
                mainToolStrip.Items.Remove(locationDropDown);
                locationDropDown.Dispose();
                locationDropDown = null;

                multiLocationMenuItem.Dispose();
            }

            // Both drop-downs are emptied so that the loop below replaces their per-location
            // entries instead of appending to the old ones.
            pasteMenuItem.DropDown.Items.Clear();
            copyMenuItem.DropDown.Items.Clear();

            // If the remembered location index is past the end of the current list, for example 3
            // when only 2 locations remain, selection falls back to location 0. The value 255 is
            // exempt because it means the all-locations view, and any exception from the fallback
            // is swallowed.
            if (callbackLocationId >= options.Locations.Count)
            {
                if (callbackLocationId != 255)
                {
                    try
                    {
                        SetSelectedLocation(0);
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            // With zero or one location no picker is built. Location 0 is selected and the method
            // returns early, so neither the group menu build nor HideLocationGroupButton runs in
            // this case.
            if (options.Locations.Count <= 1)
            {
                SetSelectedLocation(0);
                return;
            }

            // IDs are assigned 0, 1, 2… in enumeration order and stored as byte tags, matching the
            // (byte)255 tag on the all-locations entries below.
            byte locationID = 0;

            foreach (AppointmentLocation location in options.Locations)
            {
                string name = location.Name;

                Bitmap img = (Bitmap)options.GetLocationIcon(locationID, IconSize.Size16);

                // Each menu needs its own item because a ToolStripItem can belong to only one
                // owner at a time. The two items share the image and differ only in their click
                // handler: day printing for the paste drop-down and week printing for the copy
                // drop-down.
                ToolStripMenuItem item1 = new ToolStripMenuItem();
                item1.Image = img;
                item1.Text = name;
                item1.Tag = locationID;
                item1.Click += new EventHandler(this.OnPrintDayForLocationClick);

                pasteMenuItem.DropDown.Items.Add(item1);

                item1 = new ToolStripMenuItem();
                item1.Image = img;
                item1.Text = name;
                item1.Tag = locationID;
                item1.Click += new EventHandler(this.OnPrintWeekForLocationClick);

                copyMenuItem.DropDown.Items.Add(item1);

                locationID++;
            }

            // The all-locations entries go after the per-location ones and carry the tag 255, with
            // separate day and week handlers.
            Bitmap imgAll = (Bitmap)ScheduleIconsProvider.GetStandardIcon(StandardIcon.All, IconSize.Size16);

            ToolStripMenuItem item11 = new ToolStripMenuItem();
            item11.Image = imgAll;
            item11.Text = Scheduling.SchedulerResources.AllLocationsString;
            item11.Tag = (byte)255;
            item11.Click += new EventHandler(this.OnPrintDayAllLocationsClick);
            pasteMenuItem.DropDown.Items.Add(item11);

            item11 = new ToolStripMenuItem();
            item11.Image = imgAll;
            item11.Text = Scheduling.SchedulerResources.AllLocationsString;
            item11.Tag = (byte)255;
            item11.Click += new EventHandler(this.OnPrintWeekAllLocationsClick);
            copyMenuItem.DropDown.Items.Add(item11);

            // Only one of the two location pickers is built, depending on the options flag.
            if (options.UseOldLocationsInterface)
            {
                BuildLocationButtons();
            }
            else
            {
                BuildMultiLocationMenu();
            }

            // The group menu is shown only when the group list exists and is not empty; otherwise
            // the group button is hidden.
            if (options.LocationGroups != null)
            {
                if (options.LocationGroups.Count > 0)
                {
                    BuildLocationGroupMenu();
                    return;
                }
            }

            HideLocationGroupButton();
        }

        /// <summary>
        /// Rebuilds the group drop-down with one button per group, each tagged with its group,
        /// followed by a final entry tagged null that means no group. The button text defaults to
        /// localized string 68885 and is replaced by a group's name when that group's ID matches
        /// the group stored in the button's Tag.
        /// </summary>
        private void BuildLocationGroupMenu()
        {
            AppointmentLocationGroup currentItem = null;

            if (locationGroupButton.Tag != null)
            {
                currentItem = (AppointmentLocationGroup)locationGroupButton.Tag;
            }

            locationGroupButton.Text = Scheduling.LocalizedStrings.GetString(68885);
            locationGroupButton.DropDown.Items.Clear();

            foreach (AppointmentLocationGroup g in options.LocationGroups)
            {
                ToolStripButton newItem = new ToolStripButton(g.Name);
                newItem.Click += new EventHandler(OnLocationGroupClick);
                int imenuBranchPickerIndex = locationGroupButton.DropDown.Items.Add(newItem);
                newItem.Tag = g;

                if (currentItem != null)
                {
                    if (currentItem.ID == g.ID)
                    {
                        locationGroupButton.Text = currentItem.Name; 
                    }
                }
            }

            // The no-group entry uses the same localized text as the default caption and a null
            // Tag, which OnLocationGroupClick turns into a null selection.
            ToolStripButton newNoLocationGroup = new ToolStripButton(Scheduling.LocalizedStrings.GetString(68885));
            newNoLocationGroup.Click += new EventHandler(OnLocationGroupClick);
            int iNoLocationGooup = locationGroupButton.DropDown.Items.Add(newNoLocationGroup);
            newNoLocationGroup.Tag = null;

            // Removing and re-adding the button moves it to the end of mainToolStrip, after any
            // location items that were just added.
            mainToolStrip.Items.Remove(locationGroupButton);

            int iIndex = mainToolStrip.Items.Add(locationGroupButton);
            locationGroupButton.Visible = true;
        }

        /// <summary>
        /// A non-null Tag is the AppointmentLocationGroup set in BuildLocationGroupMenu. The
        /// no-group entry clears the selection.
        /// </summary>
        private void OnLocationGroupClick(object sender, EventArgs e)
        {
            ToolStripButton button = sender as ToolStripButton;

            if (button.Tag != null)
            {
                SelectedGroup = button.Tag as AppointmentLocationGroup;
            }
            else
            {
                SelectedGroup = null;
            }
        }

        /// <summary>
        /// Backed by options.SelectedLocationGroup. Every assignment updates the button caption and
        /// refreshes the week view, even when the same group is assigned again.
        /// </summary>
        private AppointmentLocationGroup SelectedGroup 
        {
            get
            {
                return options.SelectedLocationGroup;
            }
            set
            {
                options.SelectedLocationGroup = value;

                if (options.SelectedLocationGroup == null)
                {
                    locationGroupButton.Text = Scheduling.LocalizedStrings.GetString(68885);
                }
                else
                {
                    locationGroupButton.Text = options.SelectedLocationGroup.Name;
                }

                RefreshCurrentWeekView();
            }
        }

        private void HideLocationGroupButton()
        {
            locationGroupButton.Visible = false;
        }

        /// <summary>
        /// Adds a new drop-down button at the end of the strip with one item per location, tagged
        /// with its byte index. The item whose index equals callbackLocationId is checked, and its
        /// name and icon are copied onto the drop-down button.
        /// </summary>
        private void BuildMultiLocationMenu()
        {
            byte locationID = 0;

            locationDropDown = new ToolStripDropDownButton();
            int iPresCatDropDown = mainToolStrip.Items.Add(locationDropDown);

            multiLocationMenuItem = new ToolStripMenuItem();
            multiLocationMenuItem.Text = Scheduling.SchedulerResources.MultiLocationsShownString;

            foreach (AppointmentLocation location in options.Locations)
            {
                string name = location.Name;

                Bitmap imgLocation = (Bitmap)options.GetLocationIcon(locationID, IconSize.Size16);

                ToolStripMenuItem item = new ToolStripMenuItem();

                item.Image = imgLocation;
                item.Tag = locationID;
                item.Text = name;

                item.Click += new EventHandler(OnSetLocationFromMenuClick);

                if (locationID == this.callbackLocationId)
                {
                    locationDropDown.Text = name;
                    locationDropDown.Image = imgLocation;
                    item.Checked = true;
                }

                int iMenuAddAll = locationDropDown.DropDown.Items.Add(item);

                locationID++;
            }

            // After the location items come two separators and then the multi-location entry
            // tagged 255, whose icon is taken from GetLocationIcon with that same 255 value.
            int iMenuSep = locationDropDown.DropDown.Items.Add(new ToolStripSeparator());
            int iMenuSep2 = locationDropDown.DropDown.Items.Add(new ToolStripSeparator());

            Bitmap imgAll = (Bitmap)options.GetLocationIcon(255, IconSize.Size16);

            ToolStripMenuItem twAll = new ToolStripMenuItem(Scheduling.SchedulerResources.MultiLocationsViewString);
            twAll.Image = imgAll;
            twAll.Tag = (byte)255;
            twAll.Click += new EventHandler(OnClearLocationClick);

            int iMenuAll = locationDropDown.DropDown.Items.Add(twAll);

            // When the all-locations view is active, this entry is checked and its text and icon
            // become the drop-down's caption, in place of any single location's.
            if (callbackLocationId == 255)
            {
                locationDropDown.Image = imgAll;
                locationDropDown.Text = twAll.Text;
                twAll.Checked = true;
            }

            int iMenuSep3 = locationDropDown.DropDown.Items.Add(new ToolStripSeparator());

            // The last entry opens the locations dialog through OnOpenLocationsDialog and reuses
            // the all-locations icon.
            ToolStripMenuItem twMultiLoc = new ToolStripMenuItem(Scheduling.LocalizedStrings.GetString(68912), imgAll);
            twMultiLoc.Click += new EventHandler(OnOpenLocationsDialog);
            int ishowLocationList = locationDropDown.DropDown.Items.Add(twMultiLoc);

        }

        /// <summary>
        /// Rebuilds the category checklist from Prestation.Categories. Each item is tagged with its
        /// int category ID, and two sentinel items are added: All, tagged int.MaxValue, and None,
        /// tagged -int.MaxValue. With no categories at all, the button is hidden and nothing is
        /// built.
        /// </summary>
        private void RebuildCategoryMenu()
        {
            if (Prestation.Categories.Count == 0)
            {
                categoryButton.Visible = false;
                return;
            }

            categoryButton.Visible = true;

            categoryButton.DropDownItems.Clear();

            foreach (Category cat in Prestation.Categories)
            {
                string name = cat.Name;

                ToolStripMenuItem toolSwitch = new ToolStripMenuItem();

                toolSwitch.Tag = cat.ID;
                toolSwitch.Text = name;

                toolSwitch.Click += new EventHandler(OnCategoryItemClick);

                // A category starts checked if the filter holds -1, meaning all, or holds its own
                // ID.
                if ((options.CategoryFilter.Contains(-1) || options.CategoryFilter.Contains(cat.ID)))
                {
                    toolSwitch.Checked = true;
                }

                int toolSwitchIndex = categoryButton.DropDown.Items.Add(toolSwitch);
            }

            int iMenuSep = categoryButton.DropDown.Items.Add(new ToolStripSeparator());
            int iMenuSep2 = categoryButton.DropDown.Items.Add(new ToolStripSeparator());

            ToolStripMenuItem menuShowAll = new ToolStripMenuItem(Scheduling.SchedulerResources.AllString);
            // The sentinel items get a Name so that OnCategoryItemClick can locate them with
            // DropDownItems.Find.
            menuShowAll.Name = Scheduling.SchedulerResources.AllString;
            menuShowAll.Tag = int.MaxValue;
            menuShowAll.Click += new EventHandler(OnCategoryItemClick);

            int imenuShowAll = categoryButton.DropDown.Items.Add(menuShowAll);

            // A filter that lists as many IDs as there are categories is normalized to {-1}. For
            // example, with 3 categories and a filter of {2,5,7}, it becomes {-1}, which also
            // checks All just below.
            if (options.CategoryFilter.Count == Prestation.Categories.Count)
            {
                options.CategoryFilter.Clear();
                options.CategoryFilter.Add(-1);
            }

            if (options.CategoryFilter.Contains(-1))
            {
                menuShowAll.Checked = true;
            }

            int iMenuSep3 = categoryButton.DropDown.Items.Add(new ToolStripSeparator());

            ToolStripMenuItem menuShowNone = new ToolStripMenuItem(Scheduling.SchedulerResources.NoneString);
            menuShowNone.Name = Scheduling.SchedulerResources.NoneString;
            menuShowNone.Tag = -int.MaxValue;
            menuShowNone.Click += new EventHandler(OnCategoryItemClick);

            int imenuShowNone = categoryButton.DropDown.Items.Add(menuShowNone);

            // None is checked only when the filter is empty.
            if (options.CategoryFilter.Count == 0)
            {
                menuShowNone.Checked = true;
            }

            UpdateCategoryButtonText();
        }

        /// <summary>
        /// Chooses the caption from the filter. If the filter holds at least as many entries as
        /// there are categories, or contains -1, the caption shows All. A single ID shows that
        /// category's name through format 68943. An empty filter shows None, and any other filter
        /// shows the count. For example, {-1} has Count 1 but reaches All first, while {2,4} out of
        /// 5 categories yields "2".
        /// </summary>
        private void UpdateCategoryButtonText()
        {
            string catCount = "";

            if (options.CategoryFilter.Count >= Prestation.Categories.Count || options.CategoryFilter.Contains(-1))
            {
                catCount = Scheduling.SchedulerResources.AllString;
                
            }
            else
            {
                if (options.CategoryFilter.Count == 1)
                {
                    categoryButton.Text = string.Format(Scheduling.LocalizedStrings.GetString(68943), Prestation.Categories.Find(IsCategoryMatchingFilter).Name);
                    return;
                }
                else if (options.CategoryFilter.Count == 0)
                {
                    catCount = Scheduling.SchedulerResources.NoneString;
                }
                else
                {
                    catCount = options.CategoryFilter.Count.ToString();
                }
            }

            categoryButton.Text = string.Format(Scheduling.LocalizedStrings.GetString(68950), Scheduling.SchedulerResources.CategoriesString, catCount);
        }

        /// <summary>
        /// Every non-separator item's Tag is an int, which the casts rely on. All checks itself and
        /// every category and unchecks None. None does the reverse. A category click toggles that
        /// category and unchecks both sentinels.
        /// </summary>
        void OnCategoryItemClick(object sender, EventArgs e)
        {
            ToolStripMenuItem twClicked = (ToolStripMenuItem)sender;

            int iTag = (int)twClicked.Tag;

            if (iTag == int.MaxValue)
            {
                twClicked.Checked = true;
                ((ToolStripMenuItem)categoryButton.DropDownItems.Find(Scheduling.SchedulerResources.NoneString, true)[0]).Checked = false;

                for (int i = 0; i < categoryButton.DropDownItems.Count; i++)
                {
                    if (!(categoryButton.DropDownItems[i] is ToolStripSeparator))
                    {
                        int iTag2 = (int)categoryButton.DropDownItems[i].Tag;

                        if (iTag2 != int.MaxValue && iTag2 != -int.MaxValue)
                        {
                            ((ToolStripMenuItem)categoryButton.DropDownItems[i]).Checked = true;
                        }
                    }
                }
            }
            else if (iTag == -int.MaxValue)
            {
                twClicked.Checked = true;
                ((ToolStripMenuItem)categoryButton.DropDownItems.Find(Scheduling.SchedulerResources.AllString, true)[0]).Checked = false;

                for (int i = 0; i < categoryButton.DropDownItems.Count; i++)
                {
                    if (!(categoryButton.DropDownItems[i] is ToolStripSeparator))
                    {
                        int iTag2 = (int)categoryButton.DropDownItems[i].Tag;

                        if (iTag2 != int.MaxValue && iTag2 != -int.MaxValue)
                        {
                            ((ToolStripMenuItem)categoryButton.DropDownItems[i]).Checked = false;
                        }
                    }
                }
            }
            else
            {
                twClicked.Checked = !twClicked.Checked;
                ((ToolStripMenuItem)categoryButton.DropDownItems.Find(Scheduling.SchedulerResources.AllString, true)[0]).Checked = false;
                ((ToolStripMenuItem)categoryButton.DropDownItems.Find(Scheduling.SchedulerResources.NoneString, true)[0]).Checked = false;
            }

            // The filter is rebuilt from scratch out of the checked category items, so the menu
            // state is the source of truth here. This loop never adds -1: clicking All with 3
            // categories gives three IDs, which UpdateCategoryButtonText shows as All because of
            // its count test, and the next RebuildCategoryMenu normalizes to {-1}.
            options.CategoryFilter.Clear();

            for (int i = 0; i < categoryButton.DropDownItems.Count; i++)
            {
                if (!(categoryButton.DropDownItems[i] is ToolStripSeparator))
                {
                    int iTag2 = (int)categoryButton.DropDownItems[i].Tag;

                    if (iTag2 != int.MaxValue && iTag2 != -int.MaxValue)
                    {
                        if (((ToolStripMenuItem)categoryButton.DropDownItems[i]).Checked)
                        {
                            options.CategoryFilter.Add((int)categoryButton.DropDownItems[i].Tag);
                        }
                    }
                }
            }

            // The caption is updated from the new filter before the week view is redrawn with it.
            UpdateCategoryButtonText();

            RefreshCurrentWeekView();
        }



        /// <summary>
        /// Shows the locations dialog modally, passing this control, ignores its result and
        /// disposes it once it closes.
        /// </summary>
        private void OnOpenLocationsDialog(object sender, EventArgs e)
        {
            LocationsListDialog locationsListDialog = new LocationsListDialog(this);
            DialogResult result = locationsListDialog.ShowDialog();
            locationsListDialog.Dispose();
        }

        #region Old-style location picker


        /// <summary>
        /// Old-style picker: adds one image-only toolbar button per location, with the location
        /// name as its tooltip and the current location checked. Each button is recorded in
        /// locationItems so that RebuildLocationMenus can remove it later.
        /// </summary>
        private void BuildLocationButtons()
        {
            byte locationID = 0;

            foreach (AppointmentLocation location in options.Locations)
            {
                string name = location.Name;

                Bitmap imgLocation = (Bitmap)options.GetLocationIcon(locationID, IconSize.Size16);

                ToolStripButton item = new ToolStripButton();

                item.Image = imgLocation;
                item.Checked = locationID == this.callbackLocationId;

                item.Tag = locationID;
                item.ToolTipText = name;

                int iBox = mainToolStrip.Items.Add(item);
                locationItems.Add(item);

                item.Click += new EventHandler(this.OnSetLocationFromMenuClick);

                locationID++;
            }

            locationSplitButton = new ToolStripSplitButton(Scheduling.LocalizedStrings.GetString(68969));

            // With the all-locations view active, the split button shows the All icon together
            // with its text; otherwise it shows only a gray office icon.
            if (callbackLocationId == 255)
            {
                locationSplitButton.Image = ScheduleIconsProvider.GetStandardIcon(StandardIcon.All, IconSize.Size32);
                locationSplitButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            }
            else
            {
                locationSplitButton.Image = ScheduleIconsProvider.GetStandardIcon(StandardIcon.Office1Gray, IconSize.Size32);
                locationSplitButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            }


            // Clicking the split button's main part calls OnClearLocationClick. Its drop-down
            // holds the entry that opens the locations dialog.
            locationSplitButton.Tag = (byte)255;
            locationSplitButton.ToolTipText = Scheduling.SchedulerResources.AllLocationsString;

            int locationIndex = mainToolStrip.Items.Add(locationSplitButton);
            locationItems.Add(locationSplitButton);

            locationSplitButton.ButtonClick += new EventHandler(OnClearLocationClick);

            ToolStripMenuItem showButton = new ToolStripMenuItem(Scheduling.LocalizedStrings.GetString(68912), ScheduleIconsProvider.GetStandardIcon(StandardIcon.All, IconSize.Size32));
            showButton.Click += new EventHandler(OnOpenLocationsDialog);

            int iMenuButton = locationSplitButton.DropDown.Items.Add(showButton);
        }

        #endregion

        #endregion

        /// <summary>
        /// Replaces the multi-location set with the given indexes, dropping any value at or above
        /// the location count, and then switches to the 255 view. For example, with 3 locations,
        /// {0,2,5} becomes {0,2}.
        /// </summary>
        public void SetMultiLocation(List<int> list)
        {
            Options.multiLocations.Clear();
           
            foreach (var t in list)
            {
                if (t < options.Locations.Count)
                {
                    Options.multiLocations.Add(t);
                }
            }

            SetSelectedLocation(255);
        }

        /// <summary>
        /// Refills the multi-location set with every location's IndexBaseZero. The 255 view is
        /// re-selected only when it is already current, so a single-location view is left as it is.
        /// </summary>
        public void ResetMultiLocationView()
        {
            Options.multiLocations.Clear();

            foreach (AppointmentLocation l in options.Locations)
            {
                Options.multiLocations.Add(l.IndexBaseZero);
            }

            if (CurrentLocation == 255)
            {
                SetSelectedLocation(255);
            }
        }

        /// <summary>
        /// Refreshes the appointment list only once the list view exists.
        /// </summary>
        private void RefreshListView()
        {
            if (appointmentListView != null)
            {
                RefreshAppointmentList();
            }
        }
    
        /// <summary>
        /// Dimensions are recalculated first, the appointment caches are rebuilt after that, and
        /// Invalidate then repaints the control.
        /// </summary>
        private void HandleResize(object sender, EventArgs e)
        {
            CalculateDimensions();
            RebuildAppointmentCaches();
            Invalidate();
        }
    }
}
