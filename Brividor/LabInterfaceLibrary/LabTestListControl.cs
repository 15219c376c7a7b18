/*
 * Shows LabTest objects as rows of a details ListView. SetList replaces the held list and
 * FilterList replaces the three filter strings; both rebuild every row through Fill, which keeps
 * only the tests accepted by Matches. Each row stores its LabTest in Tag, which SelectedLabTest
 * reads back, and FilterList hands that selection to Fill so it survives refiltering while it
 * still matches. Changing ShowHidden does not refill the rows by itself; it takes effect on the
 * next SetList or FilterList call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Brividor.LabClassLibrary;

namespace Brividor.LabInterfaceLibrary
{
    /// <summary>
    /// Lab test display control: the tests given to SetList, narrowed by FilterList; hidden tests
    /// are listed only when ShowHidden is set.
    /// </summary>
    public class LabTestListControl : UserControl
    {
        private ListView lvLabTests;
        /// <summary>
        /// Starts empty so that a Fill before any SetList lists nothing instead of failing.
        /// </summary>
        private List<LabTest> labTests = new List<LabTest>();
        /// <summary>
        /// The empty filter strings keep every test in Matches, since IndexOf of "" returns 0 and
        /// StartsWith("") is true.
        /// </summary>
        private string nameFilter = "";
        private string regionaleCodeFilter = "";
        private string numericCodeFilter = "";

        /// <summary>
        /// Fires when a test is confirmed with a double-click or Enter.
        /// </summary>
        public event EventHandler SelectionOK;

        public LabTestListControl()
        {
            lvLabTests = new ListView();
            lvLabTests.Dock = DockStyle.Fill;
            lvLabTests.View = View.Details;
            lvLabTests.FullRowSelect = true;
            lvLabTests.GridLines = true;
            lvLabTests.HideSelection = false;
            lvLabTests.MultiSelect = false;
            lvLabTests.Columns.Add("Num.", 60);
            lvLabTests.Columns.Add("Codice", 80);
            lvLabTests.Columns.Add("Descrizione", 250);
            lvLabTests.Columns.Add("Codice regionale", 100);
            lvLabTests.Columns.Add("Prezzo", 70);
            lvLabTests.Columns.Add("Giorni", 50);
            lvLabTests.DoubleClick += new EventHandler(lvLabTests_DoubleClick);
            lvLabTests.KeyDown += new KeyEventHandler(lvLabTests_KeyDown);
            Controls.Add(lvLabTests);
        }

        [DefaultValue(false)]
        public bool ShowHidden { get; set; }

        /// <summary>
        /// Lists the given tests under the current filter and selects selectedTest when it is
        /// listed.
        /// </summary>
        public void SetList(List<LabTest> tests, LabTest selectedTest)
        {
            // A null list becomes empty. The list is held by reference, so changes the caller
            // makes to it appear on the next Fill.
            labTests = tests ?? new List<LabTest>();
            Fill(selectedTest);
        }

        /// <summary>
        /// Keeps the tests whose description contains name, whose regional code starts with
        /// regionaleCode and whose numeric code starts with numericCode (case ignored; an empty
        /// value keeps every test).
        /// </summary>
        public void FilterList(string name, string regionaleCode, string numericCode)
        {
            nameFilter = name ?? "";
            regionaleCodeFilter = regionaleCode ?? "";
            numericCodeFilter = numericCode ?? "";
            // The selection is read before Fill clears the rows. Fill re-selects by ID, so nothing
            // is selected if that test no longer matches.
            Fill(SelectedLabTest);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public LabTest SelectedLabTest
        {
            get
            {
                if (lvLabTests.SelectedItems.Count == 0)
                    return null;
                // MultiSelect is off, so at most one item is selected. Its Tag is the LabTest that
                // Fill attached.
                return lvLabTests.SelectedItems[0].Tag as LabTest;
            }
        }

        private bool Matches(LabTest test)
        {
            if (test.Hidden && !ShowHidden)
                return false;
            // The description may contain the filter anywhere, ignoring case. A null description
            // counts as empty, so only an empty filter keeps it.
            if ((test.Description ?? "").IndexOf(nameFilter, StringComparison.CurrentCultureIgnoreCase) < 0)
                return false;
            if (!(test.RegionaleCode ?? "").StartsWith(regionaleCodeFilter, StringComparison.CurrentCultureIgnoreCase))
                return false;
            // Compares the code's decimal text by prefix. For example, filter "12" keeps 12, 120
            // and 1234 but not 312.
            return test.NumericCode.ToString().StartsWith(numericCodeFilter);
        }

        /// <summary>
        /// BeginUpdate and EndUpdate hold repainting while every row is rebuilt. A test whose ID
        /// equals selectedTest's ID is selected and scrolled into view.
        /// </summary>
        private void Fill(LabTest selectedTest)
        {
            lvLabTests.BeginUpdate();
            lvLabTests.Items.Clear();
            foreach (LabTest test in labTests)
            {
                if (!Matches(test))
                    continue;
                ListViewItem item = new ListViewItem(test.NumericCode.ToString());
                item.Tag = test;
                item.SubItems.Add(test.Code);
                item.SubItems.Add(test.Description);
                item.SubItems.Add(test.RegionaleCode);
                item.SubItems.Add(test.DefaultPrivatePriceString);
                item.SubItems.Add(test.DaysRequired.ToString());
                item.ForeColor = test.ListViewItemForeColour;
                item.ToolTipText = test.Notes;
                lvLabTests.Items.Add(item);
                if (selectedTest != null && test.ID == selectedTest.ID)
                {
                    item.Selected = true;
                    item.EnsureVisible();
                }
            }
            lvLabTests.EndUpdate();
        }

        /// <summary>
        /// Raises SelectionOK only when a row is selected and someone subscribes; the Enter handler
        /// below follows the same rule.
        /// </summary>
        private void lvLabTests_DoubleClick(object sender, EventArgs e)
        {
            if (SelectedLabTest != null && SelectionOK != null)
                SelectionOK(this, EventArgs.Empty);
        }

        private void lvLabTests_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && SelectedLabTest != null && SelectionOK != null)
                SelectionOK(this, EventArgs.Empty);
        }
    }
}
