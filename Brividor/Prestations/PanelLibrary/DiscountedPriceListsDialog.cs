/*
 * Lets the user maintain a set of discounted price lists in a modal form. A combo box picks one
 * list, and its prices appear as rows of a list view whose Tag holds each DiscountedPrice. Row
 * edits act on those price objects directly. Additions, edits, removals and deleted lists are also
 * collected in four pending lists that stay readable after the dialog closes. Switching lists
 * first writes the rows back into the previously active list, so the view and mActiveList must
 * stay in step. The duplicate check, list merging and price unifying call IPrestationsDatabase at
 * once, and a nested comparer sorts rows by the clicked column.
 */
#region using

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using App;
using Brividor.VelriTra;
using Brividor.CommonElleliaHelpers;
using Brividor.GenericDatabaseLibrary;
using Brividor.Prestations;

#endregion using

namespace Brividor.Prestations.PanelLibrary
{
    /// <summary>
    /// Modal form built from the caller's lists and database; the pending changes are exposed
    /// through the four public read-only properties below.
    /// </summary>
    public class DiscountedPriceListsDialog : Form
    {
        /// <summary>
        /// Pending changes. Entries are only appended and never checked for duplicates, so editing
        /// the same price twice queues it twice.
        /// </summary>
        private List<DiscountedPriceList> _ListsToDelete;
        private List<DiscountedPrice> _PricesToDelete;
        private List<DiscountedPriceList> _ListsToModifyOrAdd;
        private List<DiscountedPrice> _PricesToModifyOrAdd;
        /// <summary>
        /// List whose prices are shown in mPrestationsView, or null when nothing is selected;
        /// UpdateActivePriceList copies the rows back into it.
        /// </summary>
        private DiscountedPriceList mActiveList;
        /// <summary>
        /// Database used to load prestations for the picker, fix duplicate lists, merge lists and
        /// unify prices.
        /// </summary>
        private IPrestationsDatabase mPrestationsDB;
        /// <summary>
        /// This is the caller's own list object, so adding or removing lists here changes the
        /// collection the caller passed in; the combo box is filled from it.
        /// </summary>
        private List<DiscountedPriceList> mLists;
        /// <summary>
        /// Sorts the rows when a column header is clicked; it is set as the view's
        /// ListViewItemSorter in the constructor.
        /// </summary>
        private ListViewColumnSorter mListViewItemSorter;

        /// <summary>
        /// Designer container, disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ToolStrip mToolStrip;
        private ToolStripLabel mPriceListLabel;
        private ToolStripComboBox mDiscountedPriceListCombobox;
        private ToolStripSeparator mSeparator1;
        private ToolStripDropDownButton mPriceListDropDown;
        private ToolStripMenuItem mNewPriceListMIt;
        private ToolStripMenuItem mEditPriceListMIt;
        private ToolStripMenuItem mDeletePriceListMIt;
        private ToolStripButton mAddButton;
        private ToolStripButton mRemoveButton;
        private ToolStripSeparator mSeparator2;
        private ToolStripButton mDepressButton;
        private ToolStripButton mResetButton;
        private ToolStripSeparator mSeparator3;
        private GroupBox mGroupBox;
        private Button mOkButton;
        private Button mCancelButton;
        private ListView mPrestationsView;
        private ColumnHeader mNameColumn;
        private ColumnHeader mCodeColumn;
        private ColumnHeader mCostColumn;
        private ColumnHeader mDiscountedCostColumn;
        private ColumnHeader mCostChangeColumn;
        private ColumnHeader mDoctorFeeColumn;
        private ColumnHeader mDiscountedDoctorFeeColumn;
        private ColumnHeader mDoctorColumn;
        private ToolStripSeparator mSeparator4;
        private ToolStripMenuItem mCheckDatabaseMIt;
        private ToolStripMenuItem mCopyPriceListMIt;
        private ToolStripMenuItem mMergeDiscountedPriceListMIt;
        private ToolStripSeparator mSeparator5;
        private ToolStripMenuItem mPrintPriceListMIt;
        private ToolStripMenuItem mUnifyPricesMIt;

        public DiscountedPriceListsDialog(List<DiscountedPriceList> lists, IPrestationsDatabase prestationsDB)
        {
            // Must run first so the combo box and list view exist before RefreshListCollection
            // fills them.
            InitializeComponent();
            mPrestationsDB = prestationsDB;
            mLists = lists;
            // The pending lists start empty for every dialog instance.
            this.ListsToDelete = new List<DiscountedPriceList>();
            this.PricesToDelete = new List<DiscountedPrice>();
            this.ListsToModifyOrAdd = new List<DiscountedPriceList>();
            this.PricesToModifyOrAdd = new List<DiscountedPrice>();
            RefreshListCollection();
            // Assigning the sorter makes every later Sort call on the view use
            // ListViewColumnSorter.Compare.
            mListViewItemSorter = new ListViewColumnSorter(mPrestationsView);
            mPrestationsView.ListViewItemSorter = mListViewItemSorter;
        }

        //-------------------------------------------------------------------
        /// <summary>
        /// <para>Liste der zu löschenden DiscountedPriceLists.</para>
        /// </summary>
        public List<DiscountedPriceList> ListsToDelete
        {
            get { return _ListsToDelete; }
            private set { _ListsToDelete= value; }
        }

        //-------------------------------------------------------------------
        /// <summary>
        /// <para>Liste der zu löschenden DiscountedPrices.</para>
        /// </summary>
        public List<DiscountedPrice> PricesToDelete
        {
            get { return _PricesToDelete; }
            private set { _PricesToDelete= value; }
        }

        //-------------------------------------------------------------------
        /// <summary>
        /// <para>Liste der zu modifizierenden oder neuen DiscountedPriceLists.</para>
        /// </summary>
        public List<DiscountedPriceList> ListsToModifyOrAdd
        {
            get { return _ListsToModifyOrAdd; }
            private set { _ListsToModifyOrAdd= value; }
        }

        //-------------------------------------------------------------------
        /// <summary>
        /// <para>Liste der zu modifiziernden oder neuen DiscountedPrices.</para>
        /// </summary>
        public List<DiscountedPrice> PricesToModifyOrAdd
        {
            get { return _PricesToModifyOrAdd; }
            private set { _PricesToModifyOrAdd = value; }
        }

        //-------------------------------------------------------------------
        private void RefreshListCollection()
        {
            // When a list was selected, clearing the selection raises SelectedIndexChanged, which
            // saves the visible rows into that list and empties the view before the items are
            // replaced.
            this.mDiscountedPriceListCombobox.SelectedItem = null;
            this.mDiscountedPriceListCombobox.Items.Clear();
            // The combo box has Sorted = true, so its order follows each list's ToString and not
            // the order of mLists.
            this.mDiscountedPriceListCombobox.Items.AddRange(mLists.ToArray());
        }

        //-------------------------------------------------------------------
        private void mDiscountedPriceListCombobox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The "as" cast gives null when the selection is cleared, and
            // SetSelectedDiscountedPriceList then leaves the view empty.
            SetSelectedDiscountedPriceList(mDiscountedPriceListCombobox.SelectedItem as DiscountedPriceList);
        }

        //-------------------------------------------------------------------
        private void SetSelectedDiscountedPriceList(DiscountedPriceList list)
        {
            // Must run before the view is cleared, because it copies the current rows (including
            // added or removed ones) into the outgoing list; otherwise those changes would be lost
            // on switching.
            UpdateActivePriceList();

            mPrestationsView.Items.Clear();
            // From here on, UpdateActivePriceList writes into this list.
            mActiveList= list;

            if (list == null)
                return;

            // The array is sized to the price count, filled in list order and added in one
            // AddRange call.
            ListViewItem[] items= new ListViewItem[list.DiscountedPrices.Count];
            int i= 0;

            foreach (DiscountedPrice discountedPrice in list.DiscountedPrices)
            {
                ListViewItem item = CreateListViewItem(discountedPrice);
                items[i++]= item;
            }
            mPrestationsView.Items.AddRange(items);
        }

        //-------------------------------------------------------------------
        private static ListViewItem CreateListViewItem(DiscountedPrice discountedPrice)
        {
            // The sub-item order must match the eight columns, UpdateListViewItem and the sorter's
            // cases 0 to 7.
            ListViewItem item = new ListViewItem(discountedPrice.Prestation.Name)
            {
                SubItems =
                {
                    discountedPrice.Prestation.Code,
                    discountedPrice.Prestation.CostString,
                    discountedPrice.CostString,
                    discountedPrice.CostChange.ToString(),
                    discountedPrice.Prestation.DoctorFeeString,
                    discountedPrice.DoctorFeeString,
                    discountedPrice.Prestation.DoctorName
                }
            };
            // The Tag carries the price object, and every other method reads the price back from
            // here.
            item.Tag = discountedPrice;
            return item;
        }

        //-------------------------------------------------------------------
        public List<DiscountedPriceList> Lists
        {
            // Rebuilt from the combo box items on each read, so it follows the combo's sorted
            // order rather than the order of mLists.
            get
            {
                List<DiscountedPriceList> list = new List<DiscountedPriceList>();
                foreach (Object obj in mDiscountedPriceListCombobox.Items)
                {
                    list.Add(obj as DiscountedPriceList);
                }
                return list;
            }
        }

        //-------------------------------------------------------------------
        private void UpdateActivePriceList()
        {
            // Nothing to save before the first selection.
            if (mActiveList == null)
                return;

            // Replaces the list's prices with the rows in their current view order. For example, 5
            // prices with 1 row removed and 2 rows added leave 6 prices.
            mActiveList.DiscountedPrices.Clear();

            foreach (ListViewItem item in mPrestationsView.Items)
            {
                DiscountedPrice discountedPrice = item.Tag as DiscountedPrice;
                mActiveList.DiscountedPrices.Add(discountedPrice);
            }
        }

        //-------------------------------------------------------------------
        private void UpdateListViewItem(ListViewItem item, DiscountedPrice discountedPrice)
        {
            // Rewrites the eight texts of an existing row in place, in the same order as
            // CreateListViewItem; index 0 is the item text itself.
            int i = 0;
            item.SubItems[i++].Text = discountedPrice.Prestation.Name;
            item.SubItems[i++].Text = discountedPrice.Prestation.Code;
            item.SubItems[i++].Text = discountedPrice.Prestation.CostString;
            item.SubItems[i++].Text = discountedPrice.CostString;
            item.SubItems[i++].Text = discountedPrice.CostChange.ToString();
            item.SubItems[i++].Text = discountedPrice.Prestation.DoctorFeeString;
            item.SubItems[i++].Text = discountedPrice.DoctorFeeString;
            item.SubItems[i++].Text = discountedPrice.Prestation.DoctorName;
        }

        //-------------------------------------------------------------------
        private void AddDiscountedPrices()
        {
            // Prices can only be added to a selected list.
            if (this.mDiscountedPriceListCombobox.SelectedItem == null)
            {
                return;
            }
            DiscountedPriceList list = this.mDiscountedPriceListCombobox.SelectedItem as DiscountedPriceList;

            // The picker gets the same database through the GetPrestationsDB handler, and its
            // choices come from GetPrestationList(false).
            PrestationListDialog dialog = new PrestationListDialog(null, false);
            dialog.GetPrestationsDB += new PrestationsDBHandler(GetFromPrestationsDB);
            dialog.PrestationList= mPrestationsDB.GetPrestationList(false);
            // Cancel disposes the picker and returns without any change.
            if (dialog.ShowDialog() == DialogResult.Cancel)
                { dialog.Dispose(); return; }

            foreach (Prestation prestation in dialog.SelectedPrestations)
            {
                // Duplicates are found by prestation code among the rows in the view, which also
                // holds rows added earlier in this loop. Each duplicate gets its own error box and
                // is skipped.
                if (Prestation_Exists(prestation))
                {
                    DialogResult result = MessageBox.Show(
                        String.Format("Die Prestation {0} ({1}) gibt es bereits.",
                                      prestation.Name, prestation.Code),
                                      "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // The row is what counts: UpdateActivePriceList later rebuilds
                    // list.DiscountedPrices from the rows.
                    DiscountedPrice discountedPrice = new DiscountedPrice(prestation, list);

                    //add to mPrestationsView
                    ListViewItem item = CreateListViewItem(discountedPrice);
                    mPrestationsView.Items.Add(item);

                    //add to this.PricesToModifyOrAdd
                    PricesToModifyOrAdd.Add(discountedPrice);
                }
            }

            // Disposed on the OK path; the cancel path disposes it above.
            dialog.Dispose();
        }

        //-------------------------------------------------------------------
        private void EditDiscountedPrice()
        {
            // Only the first selected row is edited, and nothing happens without a selection.
            if (mPrestationsView.SelectedItems.Count == 0)
                return;

            ListViewItem item = mPrestationsView.SelectedItems[0];
            DiscountedPrice discountedPrice = item.Tag as DiscountedPrice;
            DiscountedPriceDialog dialog = new DiscountedPriceDialog(true);
            dialog.SelectedDiscountedPrice = discountedPrice;
            // Only on OK is the returned price shown in the row and queued; Cancel leaves the row
            // text unchanged.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                discountedPrice = dialog.SelectedDiscountedPrice;
                UpdateListViewItem(item, discountedPrice);
                PricesToModifyOrAdd.Add(discountedPrice);
            }
            dialog.Dispose();
        }

        //-------------------------------------------------------------------
        /// <summary>
        /// Prüft, ob schon ein DiscountedPrice in der gerade erstellten Liste liegt für diese Prestation.
        /// </summary>
        private bool Prestation_Exists(Prestation prestation)
        {
            // Compares Code only, not ID, so two prestations sharing a code count as the same.
            foreach (ListViewItem item in mPrestationsView.Items)
            {
                if (((item.Tag as DiscountedPrice).Prestation.Code == prestation.Code))
                    return true;
            }
            return false;
        }

        //-------------------------------------------------------------------
        private void RemoveDiscountedPrices()
        {
            // The warning comes first, and Cancel stops without removing anything.
            DialogResult result = MessageBox.Show(
                "Die Preise werden zum Löschen vorgemerkt. Nach dem Bestätigen des Hauptdialoges werden die Preise tatsächlich gelöscht.",
                "", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            if (result == DialogResult.Cancel)
                return;

            // Rows are removed only if the Control key is held when the warning is confirmed;
            // otherwise nothing changes.
            if (!KeyboardHelper.IsControlKeyPressed)
                return;

            // Always takes index 0, because each removal shrinks SelectedItems until it is empty.
            while (mPrestationsView.SelectedItems.Count > 0)
            {
                DiscountedPrice discountedPrice = mPrestationsView.SelectedItems[0].Tag as DiscountedPrice;
                mPrestationsView.Items.Remove(mPrestationsView.SelectedItems[0]);
                // Queued for deletion; the price also drops out of mActiveList when
                // UpdateActivePriceList next rebuilds it from the rows.
                PricesToDelete.Add(discountedPrice); 
            }
        }

        //-------------------------------------------------------------------
        private void ResetDefaultCostAndFeeForDiscountedPrices()
        {
            // Acts on every selected row, and with no selection nothing changes.
            foreach (ListViewItem item in mPrestationsView.Items)
            {
                if (item.Selected)
                {
                    DiscountedPrice discountedPrice = item.Tag as DiscountedPrice;
                    // Resets the price object itself; the row and pending list are then brought in
                    // line.
                    discountedPrice.ResetCostAndFee();
                    UpdateListViewItem(item, discountedPrice);
                    PricesToModifyOrAdd.Add(discountedPrice);
                }
            }
        }

        //-------------------------------------------------------------------
        private void DepressDiscountedPriceByPercentage()
        {
            // Fixed value, so every click passes 10 to SetDiscountByPercentage for each selected
            // price.
            int percentage= 10;

            foreach (ListViewItem item in mPrestationsView.Items)
            {
                if (item.Selected)
                {
                    DiscountedPrice discountedPrice = item.Tag as DiscountedPrice;
                    discountedPrice.SetDiscountByPercentage(percentage);
                    UpdateListViewItem(item, discountedPrice);
                    PricesToModifyOrAdd.Add(discountedPrice);
                }
            }
        }

        //-------------------------------------------------------------------
        private void NewDiscountedPriceList_Clicked(object sender, EventArgs e)
        {
            // A new list starts with ID 0 and an empty name, which the dialog is expected to fill
            // in.
            DiscountedPriceList newList = new DiscountedPriceList(0, "");
            DiscountedPriceListDialog dialog = new DiscountedPriceListDialog(newList);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Added only on OK, and AddNewDiscountedPriceList also drops it if the name is
                // still empty.
                AddNewDiscountedPriceList(newList);
            }
            dialog.Dispose();
        }

        //-------------------------------------------------------------------
        private void AddNewDiscountedPriceList(DiscountedPriceList newList)
        {
            // A list left without a name is dropped without a message.
            if (!String.IsNullOrEmpty(newList.Name))
            {
                int index = this.mDiscountedPriceListCombobox.Items.Add(newList);
                mLists.Add(newList);
                // Selecting it raises SelectedIndexChanged, which saves the previous rows and
                // shows the new list.
                this.mDiscountedPriceListCombobox.SelectedItem = newList;
                ListsToModifyOrAdd.Add(newList);
            }
        }

        //-------------------------------------------------------------------
        private void EditDiscountedPriceList()
        {
            // With the DropDownList style, Text is empty when nothing is selected, so this guard
            // means "no list selected".
            if (string.IsNullOrEmpty(this.mDiscountedPriceListCombobox.Text))
                return;

            DiscountedPriceList list = this.mDiscountedPriceListCombobox.SelectedItem as DiscountedPriceList;

            DiscountedPriceListDialog dialog = new DiscountedPriceListDialog(list);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                if (!String.IsNullOrEmpty(list.Name))
                {
                    // Clearing and re-setting the selection saves the rows into the list and
                    // reloads the view through SetSelectedDiscountedPriceList.
                    mDiscountedPriceListCombobox.SelectedItem = null;
                    this.mDiscountedPriceListCombobox.SelectedItem = list;

                    // Queued only when the name is non-empty; changes the dialog made to the
                    // object remain either way.
                    ListsToModifyOrAdd.Add(list);
                }
                // Rebuilds the combo box so a renamed list sorts into place; this clears the
                // selection again and leaves the view empty.
                RefreshListCollection();
            }
            dialog.Dispose();
        }

        //-------------------------------------------------------------------
        private void mDeletePriceListMIt_Click(object sender, EventArgs e)
        {
            // Same "no list selected" guard as in EditDiscountedPriceList.
            if (string.IsNullOrEmpty(mDiscountedPriceListCombobox.Text))
                return;

            DiscountedPriceList list = this.mDiscountedPriceListCombobox.SelectedItem as DiscountedPriceList;

            // First confirmation; No stops here.
            DialogResult result = MessageBox.Show("Möchtest du die Kostenliste " + list.Name,
                "", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            if (result == DialogResult.No)
                return;

            // Second confirmation; Cancel stops here.
            result = MessageBox.Show(
                "Die Liste wird zum Löschen vorgemerkt. Nach dem Bestätigen des Hauptdialoges wird die Liste tatsächlich gelöscht.",
                "", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
            if (result == DialogResult.Cancel)
                return;

            // As with row removal, the list is marked only while Control is held. The list and all
            // its prices are then queued, and the combo is rebuilt from mLists, which clears the
            // selection and the view.
            if (KeyboardHelper.IsControlKeyPressed)
            {
                ListsToDelete.Add(list);
                PricesToDelete.AddRange(list.DiscountedPrices.ToArray());
                RefreshListCollection();
            }
        }

        //-------------------------------------------------------------------
        private void mAddButton_Click(object sender, EventArgs e)
        {
            AddDiscountedPrices();
        }

        //-------------------------------------------------------------------
        private void mRemoveButton_Click(object sender, EventArgs e)
        {
            RemoveDiscountedPrices();
        }

        //-------------------------------------------------------------------
        private void mDepressButton_Click(object sender, EventArgs e)
        {
            DepressDiscountedPriceByPercentage();
        }

        //-------------------------------------------------------------------
        private void mResetButton_Click(object sender, EventArgs e)
        {
            ResetDefaultCostAndFeeForDiscountedPrices();
        }

        //-------------------------------------------------------------------
        private void mEditPriceListMIt_Click(object sender, EventArgs e)
        {
            EditDiscountedPriceList();
        }

        //-------------------------------------------------------------------
        private void mCheckDatabaseMIt_Click(object sender, EventArgs e)
        {
            // The menu check always passes true, so prices are compared with
            // EqualsIgnoringNotesAndAgreement.
            FixInconsistentPricelists(true);
        }

        //-------------------------------------------------------------------
        /// <summary>
        /// Run a database inconsistency check.
        /// </summary>
        private void FixInconsistentPricelists(bool comparePrestations)
        {
            // Clearing the selection saves the current rows into their list and empties the view
            // before the lists are compared.
            this.mDiscountedPriceListCombobox.SelectedItem = null;
            SplashScreen.Position = SplashScreen.PositionPresets.LowerRight;
            SplashScreen.AutoAdvanceProgress = 1;
            SplashScreen.StatusText = "database_check";
            SplashScreen.StartSplashScreen(true, true, true);

            //iterate over the existing lists
            for (int i= 0; i < this.mLists.Count; i++)
            {
                // Each source list is compared only with the lists after it, so each pair is
                // checked once; the status key carries the position, e.g. 2 and 5 for the second
                // of five lists.
                SplashScreen.StatusText = String.Format("database_check_discountedpricelists_{0}_{1}", (i + 1), this.mLists.Count);
                DiscountedPriceList source= this.mLists[i];

                List<DiscountedPriceList> duplicates= new List<DiscountedPriceList>();
                for (int n = i + 1; n < this.mLists.Count; n++)
                {
                    DiscountedPriceList target = this.mLists[n];
                    // Cheap filters first: equal price counts, then an equal
                    // DefaultDiscountPercent.
                    if (source.DiscountedPrices.Count == target.DiscountedPrices.Count)
                    {
                        if (source.DefaultDiscountPercent == target.DefaultDiscountPercent)
                        {
                            // Every source price must find some match in the target; the check
                            // runs in one direction only and relies on the counts being equal.
                            Boolean all_equal = true;
                            foreach (DiscountedPrice priceSource in source.DiscountedPrices)
                            {
                                if (!target.DiscountedPrices.Exists(delegate(DiscountedPrice p)
                                {
                                    // comparePrestations selects the looser comparison; otherwise
                                    // plain Equals is used.
                                    if (comparePrestations)
                                        return p.EqualsIgnoringNotesAndAgreement(priceSource);
                                    else
                                        return p.Equals(priceSource);
                                }))
                                { all_equal = false; break; }
                            }

                            if (all_equal)
                            {
                                //Found a duplicate! (equal is not 100% !)
                                duplicates.Add(target);
                                // Removing the target shifts later lists down by one, so n-- makes
                                // the loop revisit the same index. With [A,B,C,D] and C
                                // duplicating A, n goes 2, 1, 2 and next checks D.
                                Boolean success = this.mLists.Remove(target); //delete from lists collection
                                n--;
                            }
                        }
                    }
                }

                //Cleanup
                if (duplicates.Count != 0)
                {
                    // Each duplicate is handed to the database together with the list it
                    // duplicates; only mLists was changed here, not the combo box.
                    foreach (DiscountedPriceList toBeDeleted in duplicates)
                    {
                        SplashScreen.StatusText = String.Format("database_check_discountedpricelists_{0}_{1}_2", (i + 1), this.mLists.Count);
                        mPrestationsDB.FixDuplicateDiscountedPriceList(source, toBeDeleted);
                    }
                }
            }

            SplashScreen.CloseForm();
        }

        //-------------------------------------------------------------------
        private void UnifyAllDB_Pricelist_Clicked(object sender, EventArgs e)
        {
            // Copying needs a selected list.
            if (this.mDiscountedPriceListCombobox.SelectedItem == null)
                return;
            // Copies the selected list and renames the copy, e.g. "Standard" becomes
            // "Standard-COPY"; the dialog may change the name further.
            DiscountedPriceList oldList = (DiscountedPriceList)(this.mDiscountedPriceListCombobox.SelectedItem as DiscountedPriceList).Clone();
            // ID 0 is the value MergeDiscountedPriceLists treats as not yet stored in the
            // database.
            oldList.ID = 0;
            oldList.Name += "-COPY";
            DiscountedPriceListDialog dialog = new DiscountedPriceListDialog(oldList);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // The copy is added and queued only on OK and with a non-empty name.
                AddNewDiscountedPriceList(oldList);
            }
            dialog.Dispose();
        }

        //-------------------------------------------------------------------
        private void mMergeDiscountedPriceListMIt_Click(object sender, EventArgs e)
        {
            if (this.mDiscountedPriceListCombobox.SelectedItem == null)
                return;

            // The selected list is the merge target that the other chosen lists are merged into.
            DiscountedPriceList newList = this.mDiscountedPriceListCombobox.SelectedItem as DiscountedPriceList;
            
            // Clearing the selection saves the rows into the target and empties the view before
            // merging.
            this.mDiscountedPriceListCombobox.SelectedItem = null;

            DiscountedPriceListChoiceDialog dialog = new DiscountedPriceListChoiceDialog(mLists);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                List<DiscountedPriceList> allLists = dialog.SelectedLists;
                // The target is taken out of the choice so a list is never merged into itself.
                if (allLists.Contains(newList))
                    allLists.Remove(newList);

                SplashScreen.Position = SplashScreen.PositionPresets.LowerRight;
                // The progress bar advances one step per merged list.
                SplashScreen.ProgressBarMaximum= allLists.Count;
                SplashScreen.AutoAdvanceProgress = 0;
                SplashScreen.Progress = 0;
                SplashScreen.StatusText = "database_check";
                SplashScreen.StartSplashScreen(true, true, true);
                foreach (DiscountedPriceList oldList in allLists)
                {
                    // Each successful merge removes the old list from mLists.
                    MergeDiscountedPriceLists(oldList, newList);
                    SplashScreen.Progress++;
                }
                // The combo is rebuilt from mLists, so merged lists disappear from it.
                RefreshListCollection();
                SplashScreen.CloseForm();
            }
        }

        //-------------------------------------------------------------------
        private void MergeDiscountedPriceLists(DiscountedPriceList _old, DiscountedPriceList _new)
        {
            // Both lists need a database ID. ID 0 marks an unsaved list, such as a new or copied
            // one, and the merge is abandoned after a message.
            if (_new.ID == 0 || _old.ID == 0)
            {
                DialogResult dlgResult = MessageBox.Show("Es wurden (noch) nicht alle Kostenlisten in die Datenbank eingetragen. Vermutlich hast du kurz nach einem Update nicht daran gedacht, die Verbindung neu herzustellen. Es muss leider getrennt und eine detaillierte Fehlermeldung ausgegeben werden.");
                return;
            }

            #region update c.a; old and new are equal with new following values

            // For each prestation present in both lists (matched by Prestation.ID), differing
            // prices are settled before the database merge.
            foreach (DiscountedPrice price in _old.DiscountedPrices)
            {
                DiscountedPrice p = _new.DiscountedPrices.Find(delegate(DiscountedPrice pp) { return pp.Prestation.ID == price.Prestation.ID; });
                if (p != null)
                {
                    if (!price.EqualsIgnoringNotesAndAgreement(p))
                    {
                        DialogResult dlgResult = MessageBox.Show(String.Format("Zu der Prestation {0} gibt es unterschiedliche Preise in den Listen {1} und {2}. Soll Preis {3} durch Preis {4} ersetzt werden?",
                            price.Prestation, _new.Name, _old.Name, p.ToString(), price.ToString()), "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        // No returns at once: this old list is not merged and stays in mLists.
                        if (dlgResult == DialogResult.No)
                            return;

                        // Yes copies the target list's Cost and DoctorFee onto the old list's
                        // price, so both agree before merging.
                        price.Cost = p.Cost;
                        price.DoctorFee = p.DoctorFee;
                    } //else: everything is fine
                }
            }

            #endregion

            // After the database merge, the old list is dropped from mLists.
            mPrestationsDB.MergeDiscountedPriceLists(_new, _old);

            bool success = mLists.Remove(_old);
        }

        //-------------------------------------------------------------------
        private void mDataGrid_HeadClicked(object sender, ColumnClickEventArgs e)
        {
            // A header click hands the column index to the sorter.
            mListViewItemSorter.SortByColumn(e.Column);
        }

        //-------------------------------------------------------------------
        private void mPrintPriceListMIt_Click(object sender, EventArgs e)
        {
            // Printing needs a selected list.
            if (this.mDiscountedPriceListCombobox.SelectedItem == null)
                return;

            // Syncs the rows into the list first, so the report includes unsaved additions and
            // removals.
            UpdateActivePriceList();
            DiscountedPriceList list = this.mDiscountedPriceListCombobox.SelectedItem as DiscountedPriceList;
            List<SimpleDiscountedPrice> prices = new List<SimpleDiscountedPrice>();
            foreach (DiscountedPrice discountedPrice in list.DiscountedPrices)
            {
                prices.Add(new SimpleDiscountedPrice(discountedPrice));
            }
            // Sorted by prestation name with culture-aware String.Compare, whatever the current
            // view sort is.
            prices.Sort(delegate(SimpleDiscountedPrice x, SimpleDiscountedPrice y) { return String.Compare(x.PrestationName, y.PrestationName); });

            DiscountedPricesReportDialog2 dialog = new DiscountedPricesReportDialog2(prices);
            DialogResult result = dialog.ShowDialog();
            dialog.Dispose();
        }

        //-------------------------------------------------------------------
        private void mDataGrid_DoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click edits the first selected row.
            EditDiscountedPrice();
        }

        //-------------------------------------------------------------------
        private void mClosingHandler_Clicked(object sender, EventArgs e)
        {
            // Scans each list in the combo box for pairs of prices that have different IDs, are
            // Equal and share a Prestation.ID, and asks the database to unify each pair; the local
            // lists are not changed.
            foreach (DiscountedPriceList dpl in this.Lists)
            {
                for (int i = 0; i < dpl.DiscountedPrices.Count; i++)
                {
                    // n starts at i + 1, so each pair is visited once; for example, 4 prices give
                    // 6 pairs.
                    int n = i + 1;
                    while (n < dpl.DiscountedPrices.Count)
                    {
                        if (n != i)
                        {
                            DiscountedPrice price1 = dpl.DiscountedPrices[i];
                            DiscountedPrice price2 = dpl.DiscountedPrices[n];

                            if (price1.ID != price2.ID && price2.Equals(price1))
                            {
                                if (price1.Prestation.ID == price2.Prestation.ID)
                                {
                                    bool unified = mPrestationsDB.UnifyDiscountedPrices(price1, price2);
                                }
                            }
                        }
                        n++;
                    }
                }
            }

            MessageBox.Show("count of double DiscountedPrices: ");
        }

        //-------------------------------------------------------------------
        private IPrestationsDatabase GetFromPrestationsDB()
        {
            // Handed to PrestationListDialog through its GetPrestationsDB event, so the picker
            // uses this dialog's database.
            return mPrestationsDB;
        }

        //-------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // Standard disposal of the designer components before the base form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //-------------------------------------------------------------------
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiscountedPriceListsDialog));
            this.mToolStrip = new System.Windows.Forms.ToolStrip();
            this.mPriceListLabel = new System.Windows.Forms.ToolStripLabel();
            this.mDiscountedPriceListCombobox = new System.Windows.Forms.ToolStripComboBox();
            this.mSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mResetButton = new System.Windows.Forms.ToolStripButton();
            this.mDepressButton = new System.Windows.Forms.ToolStripButton();
            this.mSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mRemoveButton = new System.Windows.Forms.ToolStripButton();
            this.mAddButton = new System.Windows.Forms.ToolStripButton();
            this.mSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mPriceListDropDown = new System.Windows.Forms.ToolStripDropDownButton();
            this.mNewPriceListMIt = new System.Windows.Forms.ToolStripMenuItem();
            this.mEditPriceListMIt = new System.Windows.Forms.ToolStripMenuItem();
            this.mDeletePriceListMIt = new System.Windows.Forms.ToolStripMenuItem();
            this.mPrintPriceListMIt = new System.Windows.Forms.ToolStripMenuItem();
            this.mSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.mMergeDiscountedPriceListMIt = new System.Windows.Forms.ToolStripMenuItem();
            this.mCopyPriceListMIt = new System.Windows.Forms.ToolStripMenuItem();
            this.mSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.mCheckDatabaseMIt = new System.Windows.Forms.ToolStripMenuItem();
            this.mUnifyPricesMIt = new System.Windows.Forms.ToolStripMenuItem();
            this.mGroupBox = new System.Windows.Forms.GroupBox();
            this.mPrestationsView = new System.Windows.Forms.ListView();
            this.mNameColumn = new System.Windows.Forms.ColumnHeader();
            this.mCodeColumn = new System.Windows.Forms.ColumnHeader();
            this.mCostColumn = new System.Windows.Forms.ColumnHeader();
            this.mDiscountedCostColumn = new System.Windows.Forms.ColumnHeader();
            this.mCostChangeColumn = new System.Windows.Forms.ColumnHeader();
            this.mDoctorFeeColumn = new System.Windows.Forms.ColumnHeader();
            this.mDiscountedDoctorFeeColumn = new System.Windows.Forms.ColumnHeader();
            this.mDoctorColumn = new System.Windows.Forms.ColumnHeader();
            this.mOkButton = new System.Windows.Forms.Button();
            this.mCancelButton = new System.Windows.Forms.Button();
            this.mToolStrip.SuspendLayout();
            this.mGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // mToolStrip
            // 
            resources.ApplyResources(this.mToolStrip, "mToolStrip");
            this.mToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mPriceListLabel,
            this.mDiscountedPriceListCombobox,
            this.mSeparator1,
            this.mResetButton,
            this.mDepressButton,
            this.mSeparator2,
            this.mRemoveButton,
            this.mAddButton,
            this.mSeparator3,
            this.mPriceListDropDown});
            this.mToolStrip.Name = "mToolStrip";
            // 
            // mPriceListLabel
            // 
            resources.ApplyResources(this.mPriceListLabel, "mPriceListLabel");
            this.mPriceListLabel.Name = "mPriceListLabel";
            // 
            // mDiscountedPriceListCombobox
            // 
            resources.ApplyResources(this.mDiscountedPriceListCombobox, "mDiscountedPriceListCombobox");
            this.mDiscountedPriceListCombobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mDiscountedPriceListCombobox.Name = "mDiscountedPriceListCombobox";
            this.mDiscountedPriceListCombobox.Sorted = true;
            this.mDiscountedPriceListCombobox.SelectedIndexChanged += new System.EventHandler(this.mDiscountedPriceListCombobox_SelectedIndexChanged);
            // 
            // mSeparator1
            // 
            resources.ApplyResources(this.mSeparator1, "mSeparator1");
            this.mSeparator1.Name = "mSeparator1";
            // 
            // mResetButton
            // 
            resources.ApplyResources(this.mResetButton, "mResetButton");
            this.mResetButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.mResetButton.Image = UiResources.undo;
            this.mResetButton.Name = "mResetButton";
            this.mResetButton.Click += new System.EventHandler(this.mResetButton_Click);
            // 
            // mDepressButton
            // 
            resources.ApplyResources(this.mDepressButton, "mDepressButton");
            this.mDepressButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.mDepressButton.Image = UiResources.currency_euro1;
            this.mDepressButton.Name = "mDepressButton";
            this.mDepressButton.Click += new System.EventHandler(this.mDepressButton_Click);
            // 
            // mSeparator2
            // 
            resources.ApplyResources(this.mSeparator2, "mSeparator2");
            this.mSeparator2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.mSeparator2.Name = "mSeparator2";
            // 
            // mRemoveButton
            // 
            resources.ApplyResources(this.mRemoveButton, "mRemoveButton");
            this.mRemoveButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.mRemoveButton.Image = UiResources.delete2;
            this.mRemoveButton.Name = "mRemoveButton";
            this.mRemoveButton.Click += new System.EventHandler(this.mRemoveButton_Click);
            // 
            // mAddButton
            // 
            resources.ApplyResources(this.mAddButton, "mAddButton");
            this.mAddButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.mAddButton.Image = UiResources.add21;
            this.mAddButton.Name = "mAddButton";
            this.mAddButton.Click += new System.EventHandler(this.mAddButton_Click);
            // 
            // mSeparator3
            // 
            resources.ApplyResources(this.mSeparator3, "mSeparator3");
            this.mSeparator3.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.mSeparator3.Name = "mSeparator3";
            // 
            // mPriceListDropDown
            // 
            resources.ApplyResources(this.mPriceListDropDown, "mPriceListDropDown");
            this.mPriceListDropDown.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mNewPriceListMIt,
            this.mEditPriceListMIt,
            this.mDeletePriceListMIt,
            this.mPrintPriceListMIt,
            this.mSeparator4,
            this.mMergeDiscountedPriceListMIt,
            this.mCopyPriceListMIt,
            this.mSeparator5,
            this.mCheckDatabaseMIt,
            this.mUnifyPricesMIt});
            this.mPriceListDropDown.Image = UiResources.gear;
            this.mPriceListDropDown.Name = "mPriceListDropDown";
            // 
            // mNewPriceListMIt
            // 
            resources.ApplyResources(this.mNewPriceListMIt, "mNewPriceListMIt");
            this.mNewPriceListMIt.Image = UiResources.add21;
            this.mNewPriceListMIt.Name = "mNewPriceListMIt";
            this.mNewPriceListMIt.Click += new System.EventHandler(this.NewDiscountedPriceList_Clicked);
            // 
            // mEditPriceListMIt
            // 
            resources.ApplyResources(this.mEditPriceListMIt, "mEditPriceListMIt");
            this.mEditPriceListMIt.Image = UiResources.edit1;
            this.mEditPriceListMIt.Name = "mEditPriceListMIt";
            this.mEditPriceListMIt.Click += new System.EventHandler(this.mEditPriceListMIt_Click);
            // 
            // mDeletePriceListMIt
            // 
            resources.ApplyResources(this.mDeletePriceListMIt, "mDeletePriceListMIt");
            this.mDeletePriceListMIt.Image = UiResources.delete2;
            this.mDeletePriceListMIt.Name = "mDeletePriceListMIt";
            this.mDeletePriceListMIt.Click += new System.EventHandler(this.mDeletePriceListMIt_Click);
            // 
            // mPrintPriceListMIt
            // 
            resources.ApplyResources(this.mPrintPriceListMIt, "mPrintPriceListMIt");
            this.mPrintPriceListMIt.Name = "mPrintPriceListMIt";
            this.mPrintPriceListMIt.Click += new System.EventHandler(this.mPrintPriceListMIt_Click);
            // 
            // mSeparator4
            // 
            resources.ApplyResources(this.mSeparator4, "mSeparator4");
            this.mSeparator4.Name = "mSeparator4";
            // 
            // mMergeDiscountedPriceListMIt
            // 
            resources.ApplyResources(this.mMergeDiscountedPriceListMIt, "mMergeDiscountedPriceListMIt");
            this.mMergeDiscountedPriceListMIt.Name = "mMergeDiscountedPriceListMIt";
            this.mMergeDiscountedPriceListMIt.Click += new System.EventHandler(this.mMergeDiscountedPriceListMIt_Click);
            // 
            // mCopyPriceListMIt
            // 
            resources.ApplyResources(this.mCopyPriceListMIt, "mCopyPriceListMIt");
            this.mCopyPriceListMIt.Name = "mCopyPriceListMIt";
            this.mCopyPriceListMIt.Click += new System.EventHandler(this.UnifyAllDB_Pricelist_Clicked);
            // 
            // mSeparator5
            // 
            resources.ApplyResources(this.mSeparator5, "mSeparator5");
            this.mSeparator5.Name = "mSeparator5";
            // 
            // mCheckDatabaseMIt
            // 
            resources.ApplyResources(this.mCheckDatabaseMIt, "mCheckDatabaseMIt");
            this.mCheckDatabaseMIt.Name = "mCheckDatabaseMIt";
            this.mCheckDatabaseMIt.Click += new System.EventHandler(this.mCheckDatabaseMIt_Click);
            // 
            // mUnifyPricesMIt
            // 
            resources.ApplyResources(this.mUnifyPricesMIt, "mUnifyPricesMIt");
            this.mUnifyPricesMIt.Name = "mUnifyPricesMIt";
            this.mUnifyPricesMIt.Click += new System.EventHandler(this.mClosingHandler_Clicked);
            // 
            // mGroupBox
            // 
            resources.ApplyResources(this.mGroupBox, "mGroupBox");
            this.mGroupBox.Controls.Add(this.mPrestationsView);
            this.mGroupBox.Name = "mGroupBox";
            this.mGroupBox.TabStop = false;
            // 
            // mPrestationsView
            // 
            resources.ApplyResources(this.mPrestationsView, "mPrestationsView");
            this.mPrestationsView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mNameColumn,
            this.mCodeColumn,
            this.mCostColumn,
            this.mDiscountedCostColumn,
            this.mCostChangeColumn,
            this.mDoctorFeeColumn,
            this.mDiscountedDoctorFeeColumn,
            this.mDoctorColumn});
            this.mPrestationsView.FullRowSelect = true;
            this.mPrestationsView.GridLines = true;
            this.mPrestationsView.HideSelection = false;
            this.mPrestationsView.Name = "mPrestationsView";
            this.mPrestationsView.UseCompatibleStateImageBehavior = false;
            this.mPrestationsView.View = System.Windows.Forms.View.Details;
            this.mPrestationsView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.mDataGrid_HeadClicked);
            this.mPrestationsView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.mDataGrid_DoubleClick);
            // 
            // columns
            // 
            resources.ApplyResources(this.mNameColumn, "mNameColumn");
            resources.ApplyResources(this.mCodeColumn, "mCodeColumn");
            resources.ApplyResources(this.mCostColumn, "mCostColumn");
            resources.ApplyResources(this.mDiscountedCostColumn, "mDiscountedCostColumn");
            resources.ApplyResources(this.mCostChangeColumn, "mCostChangeColumn");
            resources.ApplyResources(this.mDoctorFeeColumn, "mDoctorFeeColumn");
            resources.ApplyResources(this.mDiscountedDoctorFeeColumn, "mDiscountedDoctorFeeColumn");
            resources.ApplyResources(this.mDoctorColumn, "mDoctorColumn");
            // 
            // mOkButton
            // 
            resources.ApplyResources(this.mOkButton, "mOkButton");
            this.mOkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.mOkButton.Name = "mOkButton";
            this.mOkButton.UseVisualStyleBackColor = true;
            // 
            // mCancelButton
            // 
            resources.ApplyResources(this.mCancelButton, "mCancelButton");
            this.mCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mCancelButton.Name = "mCancelButton";
            this.mCancelButton.UseVisualStyleBackColor = true;
            // 
            // DiscountedPriceListsDialog
            // 
            this.AcceptButton = this.mOkButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mCancelButton;
            this.Controls.Add(this.mCancelButton);
            this.Controls.Add(this.mOkButton);
            this.Controls.Add(this.mGroupBox);
            this.Controls.Add(this.mToolStrip);
            this.Name = "DiscountedPriceListsDialog";
            this.mToolStrip.ResumeLayout(false);
            this.mToolStrip.PerformLayout();
            this.mGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        //-------------------------------------------------------------------
        internal class ListViewColumnSorter : System.Collections.IComparer
        {
            /// <summary>
            /// Compares rows by the DiscountedPrice in their Tag, using the column last passed to
            /// SortByColumn; mColumn starts at 0, the name column.
            /// </summary>
            private int mColumn;
            private ListView mListView;

            /// <summary>
            /// Keeps the view so it can read and change its Sorting and call Sort.
            /// </summary>
            public ListViewColumnSorter(ListView listView)
            {
                mListView = listView;
            }

            /// <summary>
            /// Clicking the current column again flips Sorting between Descending and Ascending,
            /// while a new column keeps the current Sorting. Sort then reorders the rows through
            /// Compare.
            /// </summary>
            public void SortByColumn(int column)
            {
                if (mColumn == column)
                {
                    if (mListView.Sorting == SortOrder.Descending)
                        mListView.Sorting = SortOrder.Ascending;
                    else
                        mListView.Sorting = SortOrder.Descending;
                }
                mColumn = column;
                mListView.Sort();
            }

            public int Compare(object x, object y)
            {
                // Rows without a DiscountedPrice tag compare as equal.
                ListViewItem itemX = x as ListViewItem;
                ListViewItem itemY = y as ListViewItem;
                DiscountedPrice priceX = itemX.Tag as DiscountedPrice;
                DiscountedPrice priceY = itemY.Tag as DiscountedPrice;
                if (priceX == null || priceY == null)
                    return 0;

                // Each case result is multiplied by 1 when Sorting is Descending and by -1
                // otherwise.
                int direction;
                if (mListView.Sorting == SortOrder.Descending)
                    direction = 1;
                else
                    direction = -1;

                switch (mColumn)
                {
                    case 0:
                        return String.Compare(priceX.Prestation.Name, priceY.Prestation.Name) * direction;
                    case 1:
                        return String.Compare(priceX.Prestation.Code, priceY.Prestation.Code) * direction;
                    case 2:
                        // Money differences are rounded up to an int: 12.50 and 10.00 give
                        // Ceiling(2.5) = 3, while a difference such as -0.4 gives 0 and counts as
                        // equal.
                        return (int)Math.Ceiling(priceX.Prestation.Cost - priceY.Prestation.Cost) * direction;
                    case 3:
                        return (int)Math.Ceiling(priceX.Cost - priceY.Cost) * direction;
                    case 4:
                        return (int)Math.Ceiling(priceX.CostChange - priceY.CostChange) * direction;
                    case 5:
                        return (int)Math.Ceiling(priceX.Prestation.DoctorFee - priceY.Prestation.DoctorFee) * direction;
                    case 6:
                        return (int)Math.Ceiling(priceX.DoctorFee - priceY.DoctorFee) * direction;
                    case 7:
                        return String.Compare(priceX.Prestation.DoctorName, priceY.Prestation.DoctorName) * direction;
                    default:
                        // Columns past 7 compare their sub-item texts directly when they exist,
                        // without the direction factor.
                        if (mColumn >= mListView.Columns.Count)
                            return 0;
                        return String.Compare(itemX.SubItems[mColumn].Text, itemY.SubItems[mColumn].Text);
                }
            }
        }
    }
}
