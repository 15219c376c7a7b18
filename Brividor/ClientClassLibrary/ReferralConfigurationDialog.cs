/*
 * Lets a user browse and reshape a tree of ReferralLevel nodes one level at a time. A row of
 * breadcrumb buttons shows the path from the top down to the current level, and a list view shows
 * that level's children. Insert, rename, remove, move, merge and file import all change the list
 * items first. UpdateCurrentListViewToCurrentLevel copies the list back into the current level's
 * SubLevels before each navigation and on closing, so for the shown level the list is the copy
 * that counts. Removals and merges also record saved IDs in ReferralIDsToDelete and
 * ReferralIDsToJoin for the caller, and outside Full mode the dialog can return a picked level
 * through Selection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brividor.VelriTra;
using Brividor.VelriTra.Office;
using System.Resources;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using Brividor.VelriTra.Office;

namespace Brividor.ClientClassLibrary
{
    /// <summary>
    /// Built with the top level and an EditLevel; after ShowDialog the caller reads Selection,
    /// ReferralIDsToDelete and ReferralIDsToJoin.
    /// </summary>
    public class ReferralConfigurationDialog : Form
    {
        /// <summary>
        /// Top of the tree as handed in; btnBackUp navigation and the export both start from it.
        /// </summary>
        ReferralLevel _root;
        ReferralLevel _selected;
        /// <summary>
        /// Level whose children fill lstSubClients; its SubLevels can lag behind the list view
        /// until UpdateCurrentListViewToCurrentLevel runs.
        /// </summary>
        ReferralLevel _current;

        /// <summary>
        /// Levels recorded by the first press of tsbCopy; the second press moves them under
        /// whichever level is current then.
        /// </summary>
        List<ReferralLevel> _referralLevelsToCopy;
        /// <summary>
        /// True between the two presses; while set, GoToThisLevel refuses levels that CanPasteInto
        /// rejects, and the merge handler does nothing.
        /// </summary>
        bool _copying = false;

        /// <summary>
        /// List item for the level last passed as highlighted to DisplayLevel; a later call without
        /// a highlight leaves it as it is.
        /// </summary>
        ListViewItem _itemToHighlight;
        /// <summary>
        /// Cleared once the VisibleChanged handler has scrolled to a highlighted item.
        /// </summary>
        bool _highlightPending = true;

        /// <summary>
        /// IDs of saved levels (ID not 0) that were removed or merged away, including descendants
        /// of removed ones; DisplayLevel hides sublevels whose ID is listed here.
        /// </summary>
        List<Int32> _referralIDsToDelete = new List<int>();

        /// <summary>
        /// One array per merge, holding IDs in SelectedItems order; the level with the first ID
        /// stays and the others are removed. Unsaved levels contribute 0.
        /// </summary>
        List<Int32[]> _referralIDsToJoin = new List<int[]>();

        /// <summary>
        /// Shared with lstSubClients as its ListViewItemSorter; DisplayLevel resets it to name
        /// ascending on every level change.
        /// </summary>
        ListViewColumnSorter _lvwColumnSorter = new ListViewColumnSorter();

        public List<Int32> ReferralIDsToDelete { get { return _referralIDsToDelete; } }
        public List<Int32[]> ReferralIDsToJoin { get { return _referralIDsToJoin; } }

        /// <summary>
        /// Set only by the double-click, pick and quick-add handlers just before they close with
        /// OK; otherwise it stays null.
        /// </summary>
        public ReferralLevel Selection { get { return _selected; } private set { _selected = value; } }


        /// <summary>
        /// Full shows the main editing toolbar; QuickInsert and None show the small toolbar
        /// instead, and QuickInsert adds its quick-add button. Outside Full, double-clicking a leaf
        /// picks it.
        /// </summary>
        public enum EditLevel { Full, QuickInsert, None }

        private EditLevel _editLevel;

        #region Designer
        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private FlowLayoutPanel flowLayoutPanel1;
        private Button btnBackUp;
        private GroupBox gbReferralNames;
        private ToolStrip toolStrip1;
        private ToolStripButton tsbInsert;
        private ToolStripButton tsbEdit;
        private ToolStripButton tsbRemove;
        private ListView lstSubClients;
        private ColumnHeader colName;
        private ColumnHeader colClients;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton tsbCopy;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton tslPaste;
        private ToolStripLabel tslPasteLabel;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton tsbBackTop;
        private ToolStrip toolStripMini;
        private ToolStripButton tsbTallyUnassigned;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton tsbHowMany;
        private ToolStripButton tsbReferralsChassi;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton tsbSearchReferral;
        #endregion

        /// <summary>
        /// DisplayLevel runs while the form is still hidden and sets _current, which the
        /// FormClosing handler needs.
        /// </summary>
        public ReferralConfigurationDialog(ReferralLevel root, EditLevel editLevel)
        {
            InitializeComponent();

            _root = root;
            _editLevel = editLevel;

            FormClosing += new FormClosingEventHandler(ReferralConfigurationDialog_FormClosing);


            // Attached before DisplayLevel so its Sort call uses this sorter's column and
            // direction.
            this.lstSubClients.ListViewItemSorter = _lvwColumnSorter;

            DisplayLevel(_root);

            this.toolStrip1.Visible = (editLevel == EditLevel.Full);
            this.toolStripMini.Visible = editLevel != EditLevel.Full;
            this.tsbTallyUnassigned.Visible = (editLevel == EditLevel.QuickInsert);
        }

        /// <summary>
        /// Runs on every close, OK or cancel, so list edits on the shown level reach the tree even
        /// when the dialog is cancelled.
        /// </summary>
        private void ReferralConfigurationDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            UpdateCurrentListViewToCurrentLevel(); // Ensure current Level has latest modifications.
        }

        /// <summary>
        /// Replaces _current.SubLevels with the levels tagged on the list items, in list order, and
        /// sets each one's Parent to _current. Anything absent from the list drops out of the tree
        /// here, such as a removed item or a level hidden because its ID is queued for deletion.
        /// Levels created in this dialog join SubLevels only at this point.
        /// </summary>
        private void UpdateCurrentListViewToCurrentLevel()
        {
            _current.SubLevels.Clear();

            foreach (ListViewItem item in lstSubClients.Items)
            {
                ReferralLevel subLevel = item.Tag as ReferralLevel;
                subLevel.Parent = _current;

                _current.SubLevels.Add(subLevel);
            }
        }

        /// <summary>
        /// Makes l current, rebuilds the breadcrumb buttons and refills the list with l's children.
        /// It does not save the previous level's list, so every caller except the constructor goes
        /// through GoToThisLevel.
        /// </summary>
        private void DisplayLevel(ReferralLevel l, ReferralLevel _highlighted = null)
        {
            _current = l;

            #region BreadCrumbs
            // Walks Parent links upward and inserts each level at the front, so for the path Top >
            // A > B with l = B the list becomes [Top, A, B].
            List<ReferralLevel> breadCrumbs = new List<ReferralLevel>();

            ReferralLevel crumbElement = l;
            while (true)
            {
                breadCrumbs.Insert(0, crumbElement);
                if (crumbElement.Parent == null)
                {
                    break;
                }
                else
                {
                    crumbElement = crumbElement.Parent;
                }
            }

            flowLayoutPanel1.Controls.Clear();
            Button newestButton = null;
            foreach (ReferralLevel element in breadCrumbs)
            {
                Button breadcrumb = new Button();
                breadcrumb.Size = new System.Drawing.Size(72, 41);
                breadcrumb.AutoSize = true;
                breadcrumb.Text = element.Name;
                breadcrumb.Tag = element;
                breadcrumb.TextImageRelation = TextImageRelation.TextBeforeImage;
                // Only the level without a parent gets the caption font.
                if (element.Parent == null)
                {
                    breadcrumb.Font = System.Drawing.SystemFonts.CaptionFont;
                }
                breadcrumb.Image = Properties.Resources.nav_right_blue;
                breadcrumb.Click += new EventHandler(breadCrumb_Click);

                flowLayoutPanel1.Controls.Add(breadcrumb);

                newestButton = breadcrumb;
            }

            // newestButton cannot be null because breadCrumbs always holds l. The last button
            // stands for the current level, so it loses the arrow image and its handler; removing
            // a fresh delegate works because delegates compare equal by target and method.
            newestButton.Image = null;
            newestButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            newestButton.Click -= new EventHandler(breadCrumb_Click);

            #endregion

            #region Subclients
            lstSubClients.Items.Clear();
            foreach (ReferralLevel sublevel in _current.SubLevels)
            {
                // Levels already queued for deletion are skipped; new levels have ID 0, which is
                // never queued, so they always show.
                if (!_referralIDsToDelete.Contains(sublevel.ID))
                {
                    ListViewItem li = lstSubClients.Items.Add(sublevel.Name);
                    li.Tag = sublevel;

                    // Matched by reference, not by ID or name.
                    if (sublevel == _highlighted)
                    {
                        li.Selected = true;
                        _itemToHighlight = li;
                    }
                }
            }

            // Default Sort by Name:
            _lvwColumnSorter.SortColumn = 0;
            _lvwColumnSorter.Order = SortOrder.Ascending;
            // This replaces any column order chosen by a header click on the previous level.
            lstSubClients.Sort();

            if (_itemToHighlight != null)
            {
                _itemToHighlight.EnsureVisible();
            }
            #endregion
        }

        #region Breadcrumbs nav Event Handlers

        /// <summary>
        /// Every crumb except the last has this handler, so clicking a crumb jumps to that
        /// ancestor.
        /// </summary>
        private void breadCrumb_Click(object sender, EventArgs e)
        {
            Button b = (Button)sender;

            GoToThisLevel(b.Tag as ReferralLevel);
        }
        #endregion

        /// <summary>
        /// Single entry point for navigation. It saves the shown level's list into the tree first,
        /// even if the move is then refused. While a move is pending, it asks CanPasteInto and
        /// stays on the current level when the target is rejected.
        /// </summary>
        public void GoToThisLevel(ReferralLevel referralLevel, ReferralLevel highlighted = null)
        {
            UpdateCurrentListViewToCurrentLevel(); // Ensure current Level has latest modifications.

            if (_copying)
            {
                if (!CanPasteInto(referralLevel))
                {
                    return;
                }
            }

            DisplayLevel(referralLevel, highlighted);
        }

        /// <summary>
        /// Refuses a level with ID 0, and any level that is one of the moved levels or lies below
        /// one, since moving a level under itself would loop the Parent chain. For example, when
        /// moving A with target A &gt; B &gt; C, the walk up from C reaches A and the target is
        /// refused. The label text and tsbCopy.Enabled follow the answer, so the second press is
        /// blocked until an allowed level is reached.
        /// </summary>
        private bool CanPasteInto(ReferralLevel l)
        {
            // Levels created in this dialog carry ID 0.
            if (l.ID == 0)
            {
                tslPasteLabel.Text = Properties.Resources.CantPasteReferralsString;
                tsbCopy.Enabled = false;
                return false;
            }

            ReferralLevel ancestor = l;
            while (ancestor != null)
            {
                foreach (ReferralLevel copied in _referralLevelsToCopy)
                {
                    if (ancestor == copied)
                    {
                        tsbCopy.Enabled = false;
                        tslPasteLabel.Text = Properties.Resources.CantPasteReferralToItselfString + copied.Name;
                        return false;
                    }
                }

                ancestor = ancestor.Parent;
            }

            tslPasteLabel.Text = Properties.Resources.PasteReferralsString;
            tsbCopy.Enabled = true;
            return true;
        }

        #region Toggle Copy/Cut Event handlers
        /// <summary>
        /// When not copying, it records the selected levels and shows the paste label, doing
        /// nothing if nothing is selected. When copying, it moves each recorded level under
        /// _current in both SubLevels and the list, then hides the label. Levels already under
        /// _current are left in place.
        /// </summary>
        private void ToggleCopyPaste()
        {
            if (!_copying)
            {
                if (lstSubClients.SelectedItems.Count == 0)
                {
                    return;
                }

                _referralLevelsToCopy = new List<ReferralLevel>();

                for (int i = 0; i < lstSubClients.SelectedItems.Count; i++)
                {
                    _referralLevelsToCopy.Add(lstSubClients.SelectedItems[i].Tag as ReferralLevel);
                }

                tslPasteLabel.Visible = true;
                tslPasteLabel.Text = Properties.Resources.PasteReferralsString;

                _copying = true;
            }
            else
            {
                // Guard that just leaves copy mode when nothing was recorded.
                if (_referralLevelsToCopy == null || _referralLevelsToCopy.Count == 0)
                {
                    _copying = false;
                    tslPasteLabel.Visible = false;
                    return;
                }

                foreach (ReferralLevel refLevel in _referralLevelsToCopy)
                {
                    // oldParent is where the level sat when recorded; the continue covers a paste
                    // back into that same level.
                    ReferralLevel oldParent = refLevel.Parent;
                    if (oldParent == _current)
                    {
                        continue;
                    }
                    oldParent.SubLevels.Remove(refLevel);
                    refLevel.Parent = _current;
                    _current.SubLevels.Add(refLevel);

                    // The item is added to the list as well, because the next sync rebuilds
                    // _current.SubLevels from the list and would otherwise drop the moved level
                    // again.
                    lstSubClients.Items.Add(refLevel.Name).Tag = refLevel;

                    // Remove from oldParent
                    for (int i = 0; i < oldParent.SubLevels.Count; i++)
                    {
                        if (oldParent.SubLevels[i] == refLevel)
                        {
                            oldParent.SubLevels.RemoveAt(i);
                            i--;
                            // Don't break! In case there are two matching because it's recursive.
                        }
                    }
                }

                tslPasteLabel.Visible = false;
                _copying = false;
            }
        }

        /// <summary>
        /// tsbCopy serves both the record press and the paste press.
        /// </summary>
        private void tsbCopy_Click(object sender, EventArgs e)
        {
            ToggleCopyPaste();
        }
        #endregion

        #region ListView single-level insert/remove/edit Events
        /// <summary>
        /// Adds a new unsaved level (ID 0) under the shown level. A name of 126 characters or more
        /// triggers a warning and is cut to 125, so a 130-character name keeps characters 0 to 124.
        /// The level joins _current.SubLevels only at the next sync.
        /// </summary>
        private void tsbInsert_Click(object sender, EventArgs e)
        {
            SimpleTextInputDialog stid = new SimpleTextInputDialog("", "", null);

            if (stid.ShowDialog() == DialogResult.OK)
            {
                if (stid.TextInput.Length >= 126)
	            {
                    MessageBox.Show(Properties.Resources.TooLongReferralString);
                    stid.TextInput = stid.TextInput.Substring(0, 125);
	            }

                ListViewItem li = lstSubClients.Items.Add(stid.TextInput);
                ReferralLevel r = new ReferralLevel{ID = 0, Name = stid.TextInput,Parent = _current};
                li.Tag = r;
            }

            stid.Dispose();
        }

        /// <summary>
        /// Removes only the first selected item, after confirmation.
        /// </summary>
        private void tsbRemove_Click(object sender, EventArgs e)
        {
            if (lstSubClients.SelectedItems.Count ==  0)
            {
                return;
            }

            if (MessageBox.Show(Properties.Resources.ConfirmRemoveLevelString, Properties.Resources.Confirm, MessageBoxButtons.YesNo)
                == DialogResult.No)
            {
                return;
            }

            // All saved IDs in the removed subtree are queued before the list item goes; the
            // subtree leaves the tree at the next sync.
            ReferralLevel l = lstSubClients.SelectedItems[0].Tag as ReferralLevel;
            InitiateRemoveReferrals(l); // Also for children, recursively.

            lstSubClients.SelectedItems[0].Remove();
        }

        /// <summary>
        /// Pre-order walk that queues l's ID and then each descendant's, skipping ID 0. A chain 5
        /// &gt; 0 &gt; 8 queues 5 and 8.
        /// </summary>
        private void InitiateRemoveReferrals(ReferralLevel l)
        {
            if (l.ID != 0)
            {
                _referralIDsToDelete.Add(l.ID);
            }

            foreach (ReferralLevel child in l.SubLevels)
            {
                InitiateRemoveReferrals(child);
            }
        }

        /// <summary>
        /// Renames the first selected level after confirmation. The list text and the level's Name
        /// are set together so the next sync and the breadcrumbs agree.
        /// </summary>
        private void tsbEdit_Click(object sender, EventArgs e)
        {
            if (lstSubClients.SelectedItems.Count == 0)
            {
                return;
            }

            if (MessageBox.Show(Properties.Resources.ConfirmRenameLevelString, Properties.Resources.Confirm, MessageBoxButtons.YesNo)
                == DialogResult.No)
            {
                return;
            }


            SimpleTextInputDialog stid = new SimpleTextInputDialog("", "", null);
            ListViewItem li = lstSubClients.SelectedItems[0];
            stid.TextInput = li.Text;

            if (stid.ShowDialog() == DialogResult.OK)
            {
                li.Text = stid.TextInput;
                (li.Tag as ReferralLevel).Name = stid.TextInput;
            }

            stid.Dispose();
        }

        #endregion

        #region BackUp/Restore Event Handlers
        /// <summary>
        /// Wired to tsbBackTop. Imports a text file as new siblings, one unsaved level (ID 0) per
        /// line under the shown level. Lines of 126 characters or more are cut to 125 without a
        /// warning. File.ReadAllLines reads the whole file first, so a read error shows its message
        /// and adds nothing.
        /// </summary>
        private void tsbBackTop_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    string[] names = File.ReadAllLines(ofd.FileName);

                    for (int i = 0; i < names.Length; i++)
	                {
                        if (names[i].Length >= 126)
                        {
                            names[i] = names[i].Substring(0, 125);
                        }

                        ListViewItem li = lstSubClients.Items.Add(names[i]);

                        ReferralLevel r = new ReferralLevel { ID = 0, Name = names[i], Parent = _current };
                        li.Tag = r;
	                }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    ofd.Dispose();
                    return;
                }
            }
            ofd.Dispose();
        }
        #endregion

        #region "Subclients"
        /// <summary>
        /// Wired to btnBackUp in the breadcrumb panel. Goes through GoToThisLevel so edits are
        /// saved and a pending move is checked.
        /// </summary>
        private void tsbReferralsChassi_Click(object sender, EventArgs e)
        {
            GoToThisLevel(_root);
        }

        /// <summary>
        /// Outside Full, double-clicking a level without children picks it: Selection is set and
        /// DialogResult OK closes the modal dialog. Any other double-click, including every one in
        /// Full mode, opens the level, so in Full mode a leaf can be opened to give it children.
        /// </summary>
        private void lstSubClients_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lstSubClients.SelectedItems.Count == 0)
            {
                return;
            }

            ListViewItem li = lstSubClients.SelectedItems[0];
            ReferralLevel r = li.Tag as ReferralLevel;

            if (_editLevel != EditLevel.Full)
            {
                // It's a leaf node
                if (r.SubLevels.Count == 0)
                {
                    this.Selection = r;
                    this.DialogResult = DialogResult.OK;
                    return;
                }

            }

            GoToThisLevel(r);
        }

        /// <summary>
        /// The chosen order lasts until DisplayLevel resets it on the next level change.
        /// </summary>
        private void lstSubClients_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Determine if clicked column is already the column that is being sorted.
            if (e.Column == _lvwColumnSorter.SortColumn)
            {
                // Reverse the current sort direction for this column.
                if (_lvwColumnSorter.Order == SortOrder.Ascending)
                {
                    _lvwColumnSorter.Order = SortOrder.Descending;
                }
                else
                {
                    _lvwColumnSorter.Order = SortOrder.Ascending;
                }
            }
            else
            {
                // Set the column number that is to be sorted; default to ascending.
                _lvwColumnSorter.SortColumn = e.Column;
                _lvwColumnSorter.Order = SortOrder.Ascending;
            }

            // Perform the sort with these new sort options.
            lstSubClients.Sort();
        }


        /// <summary>
        /// Wired to tslPaste; merges the selected levels, but only with two or more selected and no
        /// pending move. All selected IDs go into one array in _referralIDsToJoin. Every selected
        /// item but the first is removed and its non-zero ID is queued for deletion. Selected IDs
        /// 7, 9 and 12 record {7, 9, 12}, queue 9 and 12, and keep 7.
        /// </summary>
        private void tsbHowMany_Click(object sender, EventArgs e)
        {
            if (lstSubClients.SelectedItems.Count <= 1)
                return;

            if (_copying)
                return;

            List<int> merged = new List<int>();
            for (int i = 0; i < lstSubClients.SelectedItems.Count; i++)
            {
                merged.Add((lstSubClients.SelectedItems[i].Tag as ReferralLevel).ID);
            }

            // Removing index 1 repeatedly shrinks SelectedItems until only the first item is left.
            while (lstSubClients.SelectedItems.Count > 1)
            {
                ReferralLevel gone = lstSubClients.SelectedItems[1].Tag as ReferralLevel;
                if (gone.ID != 0)
                {
                    _referralIDsToDelete.Add(gone.ID);
                }
                lstSubClients.SelectedItems[1].Remove();
            }

            _referralIDsToJoin.Add(merged.ToArray());
        }

        /// <summary>
        /// Wired to tsbHowMany on the small toolbar. Returns the first selected level, or the shown
        /// level when none is selected, and closes with OK; the FormClosing sync still runs.
        /// </summary>
        private void tsbTallyUnassigned_Click(object sender, EventArgs e)
        {
            if (lstSubClients.SelectedItems.Count > 0)
            {
                this.Selection = lstSubClients.SelectedItems[0].Tag as ReferralLevel;
            }
            else
            {
                this.Selection = _current;
            }

            this.DialogResult = DialogResult.OK;
        }
        #endregion

        /// <summary>
        /// Wired to tsbTallyUnassigned, which is visible only in QuickInsert. Adds a named ID 0
        /// level to the list under the shown level and returns it as Selection with OK. The
        /// FormClosing sync then adds it to _current.SubLevels, and long names are cut as in
        /// tsbInsert_Click.
        /// </summary>
        private void tsbNewWelcomeBackShortcutClient_Click(object sender, EventArgs e)
        {
            SimpleTextInputDialog stid = new SimpleTextInputDialog("", "", null);

            if (stid.ShowDialog() == DialogResult.OK)
            {
                if (stid.TextInput.Length >= 126)
	            {
                    MessageBox.Show(Properties.Resources.TooLongReferralString);
                    stid.TextInput = stid.TextInput.Substring(0, 125);
	            }

                ListViewItem li = lstSubClients.Items.Add(stid.TextInput);
                ReferralLevel r = new ReferralLevel { ID = 0, Name = stid.TextInput, Parent =  _current };
                stid.Dispose();
                li.Tag = r;
                li.Selected = true;

                this.Selection = r;
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                stid.Dispose();
            }
        }

        /// <summary>
        /// GoToThisLevel is public and can set a highlight before the form is shown. This repeats
        /// the scroll once, on the first visibility change that finds an item to highlight.
        /// </summary>
        private void ReferralConfigurationDialog_VisibleChanged(object sender, EventArgs e)
        {
            if (_highlightPending)
            {
                if (_itemToHighlight != null)
                {
                    _highlightPending = false;
                    _itemToHighlight.EnsureVisible();
                }
            }
        }

        #region Export constructed tree

        /// <summary>
        /// Wired to tsbReferralsChassi; exports the whole tree from the top.
        /// </summary>
        private void tsbReferralTreeView_Click(object sender, EventArgs e)
        {
            ExportTree(_root);
        }

        /// <summary>
        /// Lays the tree out as a grid with one column per depth and one row per leaf, then passes
        /// it to ExcelExporter.ExportToExcel. Rows are sized at the descendant count plus one,
        /// which is at least the leaf count, so spare rows stay null. For Top with children B (with
        /// children C and D) and E, maxElements is 4 and maxDepth is 3, giving a 5 by 3 grid. Row 0
        /// holds Top, B and C, row 1 holds D, and row 2 holds E.
        /// </summary>
        public static void ExportTree(ReferralLevel root)
        {
            int maxDepth = 0;
            int maxElements = 0;

            // First, determine max depth, to be able to define grid extent.
            GetMaxDepth(root, ref maxDepth);

            bool useTree = GetMaxWidth(root, ref maxElements);

            string[,] rr = new string[maxElements + 1, maxDepth];

            int row = 0;
            int col = 0;
            RecursivelyFillInRefs(root, rr, ref row, col);

            // A string[,] converts to object[,] by array covariance, without copying.
            Object[,] data = rr;
            ExcelExporter.ExportToExcel(data);
        }

        /// <summary>
        /// Adds one to maxElements for every node below l at any depth; returns true when l has
        /// children.
        /// </summary>
        private static bool GetMaxWidth(ReferralLevel l, ref int maxElements)
        {
            if (l.SubLevels.Count == 0)
            {
                return false;
            }

            foreach (ReferralLevel subLevel in l.SubLevels)
            {
                GetMaxWidth(subLevel, ref maxElements);
                maxElements++;
            }

            return true;
        }

        /// <summary>
        /// Writes l's name at (row, col) and its children one column to the right, starting on the
        /// same row. row advances only after a leaf child, so each leaf ends its own row and the
        /// next sibling's subtree starts below it. Returns false for a leaf, which tells the caller
        /// to move down a row.
        /// </summary>
        private static bool RecursivelyFillInRefs(ReferralLevel l, string[,] fillIn, ref int row, int col)
        {
            fillIn[row, col] = l.Name;
            if (l.SubLevels.Count == 0)
            {
                return false;
            }

            foreach (ReferralLevel subLevel in l.SubLevels)
            {
                if (!RecursivelyFillInRefs(subLevel, fillIn, ref row, col + 1))
                {
                    row++;
                }
            }

            return true;
        }

        /// <summary>
        /// Depth counts l and all its ancestors through Parent, so it is measured from the top of
        /// the whole tree rather than from the node ExportTree received; a node without a parent
        /// has depth 1.
        /// </summary>
        private static void GetMaxDepth(ReferralLevel l, ref int maxDepth)
        {
            ReferralLevel current = l;

            int myDepth = 1;
            while (current.Parent != null)
            {
                myDepth++;
                current = current.Parent;
            }

            if (myDepth > maxDepth)
            {
                maxDepth = myDepth;
            }

            foreach (ReferralLevel subLevel in l.SubLevels)
            {
                GetMaxDepth(subLevel, ref maxDepth);
            }
        }
        #endregion

        #region Search Referrals
        /// <summary>
        /// Asks for a name and opens the first level whose Name equals it exactly, using an
        /// ordinal, case-sensitive match in depth-first pre-order from the top. Cancel or empty
        /// input does nothing. The found level's own children are shown, and a pending move can
        /// still refuse the navigation.
        /// </summary>
        private void tsbSearchReferral_Click(object sender, EventArgs e)
        {
            SimpleTextInputDialog stid = new SimpleTextInputDialog(Properties.Resources.SearchReferralString, "", "");

            string result = null;
            if (stid.ShowDialog() == DialogResult.OK)
            {
                result = stid.TextInput;
            }

            stid.Dispose();

            if (string.IsNullOrEmpty(result))
            {
                return;
            }

            ReferralLevel found = GetDepthFirstSearch(_root, result);

            if (found != null)
            {
                GoToThisLevel(found);
            }
            else
            {
                DialogResult dr = MessageBox.Show(Properties.Resources.ReferralNameNotFound);
            }
        }

        /// <summary>
        /// Checks root before its children and returns the first hit, so within a branch a higher
        /// level beats deeper ones with the same name, and earlier siblings beat later ones.
        /// </summary>
        private ReferralLevel GetDepthFirstSearch(ReferralLevel root, string searchTerm)
        {
            if (root.Name == searchTerm)
            {
                return root;
            }

            foreach (ReferralLevel child in root.SubLevels)
            {
                ReferralLevel maybe = GetDepthFirstSearch(child, searchTerm);

                if (maybe != null)
                {
                    return maybe;
                }
            }
            return null;
        }
        #endregion

        #region Disposal
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region ListViewColumnSorter
        /// <summary>
        /// Orders list items by the text of one column, case-insensitively through
        /// CaseInsensitiveComparer with the current culture. Descending negates the result, and
        /// None treats all items as equal.
        /// </summary>
        public class ListViewColumnSorter : System.Collections.IComparer
        {
            private int ColumnToSort;
            private SortOrder OrderOfSort;
            private CaseInsensitiveComparer ObjectCompare;

            public ListViewColumnSorter()
            {
                ColumnToSort = 0;
                OrderOfSort = SortOrder.None;
                ObjectCompare = new CaseInsensitiveComparer();
            }

            public int Compare(object x, object y)
            {
                int compareResult;
                ListViewItem listviewX, listviewY;

                listviewX = (ListViewItem)x;
                listviewY = (ListViewItem)y;

                compareResult = ObjectCompare.Compare(listviewX.SubItems[ColumnToSort].Text, listviewY.SubItems[ColumnToSort].Text);

                if (OrderOfSort == SortOrder.Ascending)
                {
                    return compareResult;
                }
                else if (OrderOfSort == SortOrder.Descending)
                {
                    return (-compareResult);
                }
                else
                {
                    return 0;
                }
            }

            public int SortColumn
            {
                set
                {
                    ColumnToSort = value;
                }
                get
                {
                    return ColumnToSort;
                }
            }

            public SortOrder Order
            {
                set
                {
                    OrderOfSort = value;
                }
                get
                {
                    return OrderOfSort;
                }
            }
        }
        #endregion
        #endregion

        #region Designer Generated
        /// <summary>
        /// Several buttons run handlers whose names differ from theirs: tsbTallyUnassigned runs
        /// tsbNewWelcomeBackShortcutClient_Click, tsbHowMany runs tsbTallyUnassigned_Click,
        /// tslPaste runs tsbHowMany_Click, tsbReferralsChassi runs tsbReferralTreeView_Click, and
        /// btnBackUp runs tsbReferralsChassi_Click. Texts, sizes and layout come from the form's
        /// resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReferralConfigurationDialog));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnBackUp = new System.Windows.Forms.Button();
            this.gbReferralNames = new System.Windows.Forms.GroupBox();
            this.lstSubClients = new System.Windows.Forms.ListView();
            this.colName = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colClients = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.toolStripMini = new System.Windows.Forms.ToolStrip();
            this.tsbTallyUnassigned = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbHowMany = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbInsert = new System.Windows.Forms.ToolStripButton();
            this.tsbEdit = new System.Windows.Forms.ToolStripButton();
            this.tsbRemove = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbReferralsChassi = new System.Windows.Forms.ToolStripButton();
            this.tsbBackTop = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbCopy = new System.Windows.Forms.ToolStripButton();
            this.tslPaste = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tslPasteLabel = new System.Windows.Forms.ToolStripLabel();
            this.tsbSearchReferral = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.groupBox1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.gbReferralNames.SuspendLayout();
            this.toolStripMini.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.flowLayoutPanel1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Controls.Add(this.btnBackUp);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // btnBackUp
            // 
            resources.ApplyResources(this.btnBackUp, "btnBackUp");
            this.btnBackUp.Image = global::Brividor.ClientClassLibrary.Properties.Resources.users_back;
            this.btnBackUp.Name = "btnBackUp";
            this.btnBackUp.UseVisualStyleBackColor = true;
            this.btnBackUp.Click += new System.EventHandler(this.tsbReferralsChassi_Click);
            // 
            // gbReferralNames
            // 
            this.gbReferralNames.Controls.Add(this.lstSubClients);
            this.gbReferralNames.Controls.Add(this.toolStripMini);
            this.gbReferralNames.Controls.Add(this.toolStrip1);
            resources.ApplyResources(this.gbReferralNames, "gbReferralNames");
            this.gbReferralNames.Name = "gbReferralNames";
            this.gbReferralNames.TabStop = false;
            // 
            // lstSubClients
            // 
            this.lstSubClients.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colClients});
            resources.ApplyResources(this.lstSubClients, "lstSubClients");
            this.lstSubClients.FullRowSelect = true;
            this.lstSubClients.GridLines = true;
            this.lstSubClients.HideSelection = false;
            this.lstSubClients.Name = "lstSubClients";
            this.lstSubClients.UseCompatibleStateImageBehavior = false;
            this.lstSubClients.View = System.Windows.Forms.View.Details;
            this.lstSubClients.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lstSubClients_ColumnClick);
            this.lstSubClients.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstSubClients_MouseDoubleClick);
            // 
            // colName
            // 
            resources.ApplyResources(this.colName, "colName");
            // 
            // colClients
            // 
            resources.ApplyResources(this.colClients, "colClients");
            // 
            // toolStripMini
            // 
            this.toolStripMini.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStripMini.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbTallyUnassigned,
            this.toolStripSeparator5,
            this.tsbHowMany});
            resources.ApplyResources(this.toolStripMini, "toolStripMini");
            this.toolStripMini.Name = "toolStripMini";
            // 
            // tsbTallyUnassigned
            // 
            this.tsbTallyUnassigned.Image = global::Brividor.ClientClassLibrary.Properties.Resources.add2;
            resources.ApplyResources(this.tsbTallyUnassigned, "tsbTallyUnassigned");
            this.tsbTallyUnassigned.Name = "tsbTallyUnassigned";
            this.tsbTallyUnassigned.Click += new System.EventHandler(this.tsbNewWelcomeBackShortcutClient_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // tsbHowMany
            // 
            this.tsbHowMany.Image = global::Brividor.ClientClassLibrary.Properties.Resources.check;
            resources.ApplyResources(this.tsbHowMany, "tsbHowMany");
            this.tsbHowMany.Name = "tsbHowMany";
            this.tsbHowMany.Click += new System.EventHandler(this.tsbTallyUnassigned_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbInsert,
            this.tsbEdit,
            this.tsbRemove,
            this.toolStripSeparator2,
            this.tsbReferralsChassi,
            this.tsbBackTop,
            this.toolStripSeparator3,
            this.tsbCopy,
            this.toolStripSeparator4,
            this.tslPaste,
            this.tslPasteLabel,
            this.tsbSearchReferral,
            this.toolStripSeparator6});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // tsbInsert
            // 
            this.tsbInsert.Image = global::Brividor.ClientClassLibrary.Properties.Resources.add2;
            resources.ApplyResources(this.tsbInsert, "tsbInsert");
            this.tsbInsert.Name = "tsbInsert";
            this.tsbInsert.Click += new System.EventHandler(this.tsbInsert_Click);
            // 
            // tsbEdit
            // 
            this.tsbEdit.Image = global::Brividor.ClientClassLibrary.Properties.Resources.pencil2;
            resources.ApplyResources(this.tsbEdit, "tsbEdit");
            this.tsbEdit.Name = "tsbEdit";
            this.tsbEdit.Click += new System.EventHandler(this.tsbEdit_Click);
            // 
            // tsbRemove
            // 
            this.tsbRemove.Image = global::Brividor.ClientClassLibrary.Properties.Resources.delete2;
            resources.ApplyResources(this.tsbRemove, "tsbRemove");
            this.tsbRemove.Name = "tsbRemove";
            this.tsbRemove.Click += new System.EventHandler(this.tsbRemove_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // tsbReferralsChassi
            // 
            this.tsbReferralsChassi.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbReferralsChassi.Image = global::Brividor.ClientClassLibrary.Properties.Resources.document_out;
            resources.ApplyResources(this.tsbReferralsChassi, "tsbReferralsChassi");
            this.tsbReferralsChassi.Name = "tsbReferralsChassi";
            this.tsbReferralsChassi.Click += new System.EventHandler(this.tsbReferralTreeView_Click);
            // 
            // tsbBackTop
            // 
            this.tsbBackTop.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbBackTop.Image = global::Brividor.ClientClassLibrary.Properties.Resources.document_out;
            resources.ApplyResources(this.tsbBackTop, "tsbBackTop");
            this.tsbBackTop.Name = "tsbBackTop";
            this.tsbBackTop.Click += new System.EventHandler(this.tsbBackTop_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // tsbCopy
            // 
            this.tsbCopy.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbCopy.Image = global::Brividor.ClientClassLibrary.Properties.Resources.nav_right_blue;
            resources.ApplyResources(this.tsbCopy, "tsbCopy");
            this.tsbCopy.Name = "tsbCopy";
            this.tsbCopy.Click += new System.EventHandler(this.tsbCopy_Click);
            // 
            // tslPaste
            // 
            this.tslPaste.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tslPaste.Image = global::Brividor.ClientClassLibrary.Properties.Resources.elements_selection;
            resources.ApplyResources(this.tslPaste, "tslPaste");
            this.tslPaste.Name = "tslPaste";
            this.tslPaste.Click += new System.EventHandler(this.tsbHowMany_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // tslPasteLabel
            // 
            this.tslPasteLabel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.tslPasteLabel, "tslPasteLabel");
            this.tslPasteLabel.Name = "tslPasteLabel";
            this.tslPasteLabel.Padding = new System.Windows.Forms.Padding(0, 0, 200, 0);
            // 
            // tsbSearchReferral
            // 
            this.tsbSearchReferral.Image = global::Brividor.ClientClassLibrary.Properties.Resources.view;
            resources.ApplyResources(this.tsbSearchReferral, "tsbSearchReferral");
            this.tsbSearchReferral.Name = "tsbSearchReferral";
            this.tsbSearchReferral.Click += new System.EventHandler(this.tsbSearchReferral_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // ReferralConfigurationDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbReferralNames);
            this.Controls.Add(this.groupBox1);
            this.Name = "ReferralConfigurationDialog";
            this.VisibleChanged += new System.EventHandler(this.ReferralConfigurationDialog_VisibleChanged);
            this.groupBox1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.gbReferralNames.ResumeLayout(false);
            this.gbReferralNames.PerformLayout();
            this.toolStripMini.ResumeLayout(false);
            this.toolStripMini.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
