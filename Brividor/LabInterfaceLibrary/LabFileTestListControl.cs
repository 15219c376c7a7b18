using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Brividor.LabClassLibrary;
using Brividor.IconsProvider.Properties;

namespace Brividor.LabInterfaceLibrary
{
    /// <summary>
    /// Lab file test display control
    /// </summary>
    public partial class LabFileTestListControl : UserControl
    {
        /// <summary>
        /// Event fires when the count of the items changes
        /// </summary>
        /// <param name="itemCount"></param>
        public delegate void ItemCountChangedHandler(int itemCount);
        public event ItemCountChangedHandler ItemCountChanged;

        /// <summary>
        /// Initialise a new instance of LabFileTestListControl
        /// </summary>
        public LabFileTestListControl()
        {
            InitializeComponent();

            ImageList ilItemImages = new ImageList();
            ilItemImages.ImageSize = new Size(16, 16);
            ilItemImages.ColorDepth = ColorDepth.Depth32Bit;
            // The order of Add calls fixes the ImageIndex values used in MakeListViewItem and
            // UpdateListViewItem; inserting an image before these shifts the icons.
            ilItemImages.Images.Add(Brividor.IconsProvider.Properties.Resources.potion_blue_16);              // Item 0 = Not Blood Sample
            ilItemImages.Images.Add(Brividor.IconsProvider.Properties.Resources.injection_16);                // Item 1 = Blood Sample
            lvLabFileTests.SmallImageList = ilItemImages;
        }

        /// <summary>
        /// Add a LabFileTest to the list
        /// </summary>
        /// <param name="labFileTest">Lab file test to add</param>
        /// <returns>Last item inserted</returns>
        public ListViewItem AddLabFileTest(LabFileTest labFileTest)
        {
            ListViewItem lvItem = MakeListViewItem(labFileTest);    // Make the list view item
            ListViewItem newItem = lvLabFileTests.Items.Add(lvItem);          // Add and store the newly inserted item

            // Fire the changed event if it is applicable
            if (ItemCountChanged != null) { ItemCountChanged(lvLabFileTests.Items.Count); }

            // The item passed to Add is the one stored in the collection, so returning lvItem
            // gives the same object as newItem.
            return lvItem;
        }

        /// <summary>
        /// Adds range of lab file tests to the list
        /// </summary>
        /// <param name="labFileTests">List of lab file tests to add</param>
        public void AddRange(List<LabFileTest> labFileTests)
        {
            List<ListViewItem> listViewItems = new List<ListViewItem>();    // List of the lab file tests to add

            // Add each lab file test
            foreach (LabFileTest labFileTest in labFileTests)
            {
                ListViewItem lvItem = MakeListViewItem(labFileTest);        // Make the lab file tests list view item
                listViewItems.Add(lvItem);                                  // Add it to the list to add
            }

            // Adding all rows in one AddRange call updates the list view once instead of once per
            // row.
            lvLabFileTests.Items.AddRange(listViewItems.ToArray());         // Add the lab file tests to the list

            // Fire the changed event if it is applicable
            if (ItemCountChanged != null) { ItemCountChanged(lvLabFileTests.Items.Count); }
        }

        /// <summary>
        /// Remove a LabFileTest
        /// </summary>
        /// <param name="labFileTest">LabFileTest to remove</param>
        /// <returns>True if item is removed</returns>
        public bool RemoveLabFileTest(LabFileTest labFileTest)
        {
            // The loop returns at once after Remove, so the collection is never enumerated after
            // it changes. Only the first row with a matching ID is removed.
            foreach (ListViewItem item in lvLabFileTests.Items)
            {
                // Every row's Tag is expected to be a LabFileTest; a null labFileTest argument
                // throws here unless the list is empty.
                if (((LabFileTest)item.Tag).ID == labFileTest.ID)
                {
                    item.Remove();

                    // Fire the changed event if it is applicable
                    if (ItemCountChanged != null) { ItemCountChanged(lvLabFileTests.Items.Count); }

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Make a list view item from a LabFileTest
        /// </summary>
        /// <param name="labFileTest">LabFileTest to convert to a list view item</param>
        /// <returns>List view item</returns>
        private ListViewItem MakeListViewItem(LabFileTest labFileTest)
        {
            // Value for the list view item
            ListViewItem lvItem = new ListViewItem();
            // The Tag holds the LabFileTest itself; every lookup, update and selection getter
            // reads it back from here.
            lvItem.Tag = labFileTest;
            lvItem.Text = labFileTest.LabTest.NumericCode.ToString();

            // Code
            lvItem.SubItems.Add(labFileTest.LabTest.Code);

            // Description
            ListViewItem.ListViewSubItem lvDescription = lvItem.SubItems.Add(labFileTest.LabTest.Description);

            // Days required sits between Description and Quantity, matching colDaysRequired in the
            // designer column order.
            lvItem.SubItems.Add(labFileTest.LabTest.DaysRequired.ToString());

            // Quantity
            lvItem.SubItems.Add(labFileTest.Quantity.ToString());

            // Price
            ListViewItem.ListViewSubItem lvPrice = lvItem.SubItems.Add(labFileTest.PriceString);

            // Total cost
            ListViewItem.ListViewSubItem lvTotal = lvItem.SubItems.Add(labFileTest.TotalPriceString);

            // VAT
            ListViewItem.ListViewSubItem lvVat = lvItem.SubItems.Add(labFileTest.VATString);

            // Blood sample code
            ListViewItem.ListViewSubItem lvBloodSample = lvItem.SubItems.Add(labFileTest.LabTest.BloodSampleCode);

            // Lab Material Code
            ListViewItem.ListViewSubItem lvLabMaterialCode = lvItem.SubItems.Add(labFileTest.LabTest.LabMaterialCode);

            // Regionale Code
            lvItem.SubItems.Add(labFileTest.LabTest.RegionaleCode);

            // Official description
            ListViewItem.ListViewSubItem lvOfficialDesc = lvItem.SubItems.Add(labFileTest.LabTest.OfficialDescription);

            // Notes
            ListViewItem.ListViewSubItem lvNotes = lvItem.SubItems.Add(labFileTest.LabTest.Notes);

            // If this is a blood sample the icon of this item is needle
            if (labFileTest.LabTest.IsBloodSample)
            {
                lvItem.ImageIndex = 1;
            }

            // Else potion
            else
            {
                lvItem.ImageIndex = 0;
            }

            // Colour comes from the lab test, so tests can be highlighted without the control
            // knowing why.
            lvItem.ForeColor = labFileTest.LabTest.ListViewItemForeColour;
            lvItem.ToolTipText = labFileTest.LabTest.Notes;

            return lvItem;
        }

        /// <summary>
        /// Clears the list
        /// </summary>
        internal void Clear()
        {
            // Raises ItemCountChanged with 0 even when the list was already empty.
            lvLabFileTests.Items.Clear();

            // Fire the changed event if it is applicable
            if (ItemCountChanged != null) { ItemCountChanged(lvLabFileTests.Items.Count); }
        }

        /// <summary>
        /// Get the selected lab file test
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public LabFileTest SelectedLabFileTest
        {
            get
            {
                // With several rows selected, the getter below returns only the first in selection
                // order.
                if (lvLabFileTests.SelectedItems.Count == 0)
                    return null;

                return lvLabFileTests.SelectedItems[0].Tag as LabFileTest;
            }
        }

        /// <summary>
        /// Get the selected labFileTests
        /// </summary>
        public List<LabFileTest> SelectedLabFileTests
        {
            get
            {
                // A new list on every read; adding to or removing from it does not change the
                // control.
                List<LabFileTest> labFileTests = new List<LabFileTest>();

                foreach (ListViewItem item in lvLabFileTests.SelectedItems)
                {
                    labFileTests.Add(item.Tag as LabFileTest);
                }

                return labFileTests;
            }
        }

        /// <summary>
        /// Find a lab file test by its code
        /// </summary>
        /// <param name="code">Code to search for</param>
        /// <returns>Found lab file test, else null if not found</returns>
        public LabFileTest FindByCode(string code)
        {
            // Returns the first row whose code equals the argument with an ordinal, case-sensitive
            // compare; a null code matches only a test with a null Code.
            foreach (ListViewItem item in lvLabFileTests.Items)
            {
                LabFileTest labTest = item.Tag as LabFileTest;

                if (labTest.LabTest.Code == code)
                    return labTest;
            }

            return null;
        }

        /// <summary>
        /// Update the list view item for this lab file test
        /// </summary>
        /// <param name="labFileTest">Lab file test to update</param>
        /// <returns>True if found to update, else false</returns>
        internal bool UpdateListViewItem(LabFileTest labFileTest)
        {
            ListViewItem itemToUpdate = null;

            // Look for the item to update
            foreach (ListViewItem item in lvLabFileTests.Items)
            {
                // Matches by reference, not by ID: only the same LabFileTest instance that was
                // added is found, so an equal copy returns false.
                if (item.Tag == labFileTest)
                {
                    itemToUpdate = item;
                    break;
                }
            }

            if (itemToUpdate == null)
                return false;

            // Same instance as the Tag already holds, since the match above was by reference; the
            // row text is refreshed from its current values.
            itemToUpdate.Tag = labFileTest;
            itemToUpdate.Text = labFileTest.LabTest.NumericCode.ToString();

            // Subitem order and count must match MakeListViewItem and the column order in the
            // designer (Code, Description, DaysRequired, Quantity, Price, Total, VAT, BloodSample,
            // LabMaterial, Regionale, OfficialDescription, Notes); index 0 is the item Text, so
            // updating starts at 1 and ends at 12.
            int subItemCount = 1;

            // Code
            itemToUpdate.SubItems[subItemCount++].Text = labFileTest.LabTest.Code;

            // Description
            itemToUpdate.SubItems[subItemCount++].Text = labFileTest.LabTest.Description;

            itemToUpdate.SubItems[subItemCount++].Text = labFileTest.LabTest.DaysRequired.ToString();
            itemToUpdate.SubItems[subItemCount++].Text = labFileTest.Quantity.ToString();

            // Price
            itemToUpdate.SubItems[subItemCount++].Text = labFileTest.PriceString;

            // Total cost - Quantity x price
            itemToUpdate.SubItems[subItemCount++].Text = labFileTest.TotalPriceString;

            // VAT
            itemToUpdate.SubItems[subItemCount++].Text = labFileTest.VATString;

            // Blood sample code
            itemToUpdate.SubItems[subItemCount++].Text = labFileTest.LabTest.BloodSampleCode;

            // Lab Material Code
            itemToUpdate.SubItems[subItemCount++].Text = labFileTest.LabTest.LabMaterialCode;

            // Regionale Code
            itemToUpdate.SubItems[subItemCount++].Text = labFileTest.LabTest.RegionaleCode;

            // Official description
            itemToUpdate.SubItems[subItemCount++].Text = labFileTest.LabTest.OfficialDescription;

            // ForeColor is not refreshed here, unlike in MakeListViewItem, so a colour change on
            // the lab test shows only when the row is rebuilt.
            itemToUpdate.SubItems[subItemCount++].Text = labFileTest.LabTest.Notes;
            itemToUpdate.ToolTipText = labFileTest.LabTest.Notes;

            // If the item is a blood sample use the needle icon, else use the potion icon
            if (labFileTest.LabTest.IsBloodSample)
            {
                itemToUpdate.ImageIndex = 1;
            }
            else
            {
                itemToUpdate.ImageIndex = 0;
            }

            return true;
        }

        /// <summary>
        /// Get or sets the list of labFileTests for this control
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<LabFileTest> LabFileTestList
        {
            get
            {
                List<LabFileTest> fileTests = new List<LabFileTest>();

                // Fill the return list with all the labFileTest items
                foreach (ListViewItem item in this.lvLabFileTests.Items)
                {
                    LabFileTest labFileTest = item.Tag as LabFileTest;
                    fileTests.Add(labFileTest);
                }


                return fileTests;
            }
            set
            {
                // Clear raises ItemCountChanged with 0 before AddRange raises it again with the
                // new count, so handlers see two events on each set.
                this.Clear();
                // A null value throws in AddRange after the list has already been cleared.
                this.AddRange(value);
            }
        }

        /// <summary>
        /// Remove a lab test from the list
        /// </summary>
        /// <param name="labTest">Lab test whose lab file test is removed</param>
        /// <returns>Removed lab file test</returns>
        internal LabFileTest RemoveLabFileTestByLabTest(LabTest labTest)
        {
            // Matches by LabTest ID, so when the same lab test appears on several rows only the
            // first is removed.
            foreach (ListViewItem item in lvLabFileTests.Items)
            {
                LabFileTest removingLabFileTest = item.Tag as LabFileTest;

                // If the lab file tests match
                if (removingLabFileTest.LabTest.ID == labTest.ID)
                {
                    item.Remove();

                    // Fire the changed event if it is applicable
                    if (ItemCountChanged != null) { ItemCountChanged(lvLabFileTests.Items.Count); }

                    // The removed LabFileTest is returned so the caller can still use it after its
                    // row is gone.
                    return removingLabFileTest;
                }
            }

            return null;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
