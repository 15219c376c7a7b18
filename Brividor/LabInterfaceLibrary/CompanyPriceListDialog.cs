/*
 * Edits the per-company price list for a cached set of lab tests: a company is picked, its stored
 * prices are matched against each test, and every test becomes one row whose Tag holds either a
 * LabTestCompanyPrice (active) or the bare LabTest (inactive). All row objects live in lvwItems,
 * and lvwData shows that set or a search-filtered subset of the same objects. In-place editors,
 * menu actions and toggles change the tag object and then rewrite columns 4 to 7 from it.
 * SaveToDatabase writes the active tags for c_Client and runs on many events: selection change,
 * leaving the list, search, toggling the filter, switching company and closing. Copying reads the
 * current company's saved prices and writes clones of them for another company.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Brividor.LabDatabaseLibrary;
using Brividor.DorriVio;
using Brividor.LabClassLibrary;
using Brividor.ClientClassLibrary;
using Brividor.VelriTra;
using Brividor.LabInterfaceLibrary.Reports;
using Resource = A.Resources;

namespace Brividor.LabInterfaceLibrary
{
    public class CompanyPriceListDialog : Form
    {
        private LabDatabase damDB;
        /// <summary>
        /// Fixed at construction. FillPriceList and CopyCompanyPriceListFromClient both walk this
        /// list, so its order is the row order and it bounds which tests can be priced or copied.
        /// </summary>
        private List<LabTest> lTests;
        /// <summary>
        /// Null until a company is selected. SaveToDatabase and CopyPriceListFrom return early
        /// while it is null, and EnableLine stamps it on every new LabTestCompanyPrice it creates.
        /// </summary>
        private Client c_Client;
        private System.ComponentModel.IContainer components = null;
        private ToolStrip toolStrip1;
        private ToolStripLabel toolStripLabel1;
        private ToolStripComboBox toolStripcboCompanies;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripLabel toolStripLabel2;
        private ToolStripButton toolStripcmdReset;
        private ToolStripButton toolStripcmdAcceptAll;
        private ToolStripSeparator toolStripSeparator3;
        private Brividor.DorriVio.ListViewEx lvwData;
        private System.Windows.Forms.ColumnHeader colNumericCode;
        private System.Windows.Forms.ColumnHeader colCode;
        private System.Windows.Forms.ColumnHeader colDescription;
        private System.Windows.Forms.ColumnHeader colPrice;
        private System.Windows.Forms.ColumnHeader colCompanyPrice;
        private System.Windows.Forms.ColumnHeader colDiffEuro;
        private System.Windows.Forms.ColumnHeader colDiffPerc;
        private ToolStripDropDownButton toolStripcmdPercentages;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripMenuItem toolStripMenuItem6;
        private ToolStripLabel toolStripLabel3;
        private ToolStripTextBox toolStripSearchBox;
        private ToolStripDropDownButton toolStripcmdMenu;
        private ToolStripMenuItem exportToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem10;
        private ToolStripMenuItem exportAllToolStripMenuItem;
        /// <summary>
        /// Checkable item. While checked, FillPriceList skips tests that have no stored company
        /// price.
        /// </summary>
        private ToolStripMenuItem toolStripMenuItem7;
        private ToolStripButton toolStripcmdSelectCompany;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem copyPriceListFromToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem toolStripMenuItem8;
        private ToolStripMenuItem toolStripMenuItem9;
        private ToolStripMenuItem setAllUnitPricesVATTo4ToolStripMenuItem;
        private ToolStripMenuItem setAllUnitPricesVATTo10ToolStripMenuItem;
        private ToolStripMenuItem setAllUnitPricesVATTo22ToolStripMenuItem;

        private NumericUpDown grdPriceEditor = new NumericUpDown();
        private NumericUpDown grdVATEditor = new NumericUpDown();
        /// <summary>
        /// Holds the same ListViewItem objects that lvwData displays, so an edit made through the
        /// visible list is also seen here by SaveToDatabase.
        /// </summary>
        private List<ListViewItem> lvwItems = new List<ListViewItem>();

        /// <summary>
        /// Builds the dialog from the lab test cache and the company list. The price and VAT
        /// editors are created once here and reused for every in-place edit in the list.
        /// </summary>
        public CompanyPriceListDialog(LabDatabase labDB)
        {
            // Must run first because it creates lvwData and toolStripcboCompanies, which the
            // following lines fill.
            InitializeComponent();
            this.damDB = labDB;
            // Each company's price list is shown against this cached set of tests. Tests outside
            // it never get a row and are never copied.
            this.lTests = labDB.LabTestCacheWithBloodSamples;

            // The combo holds Client objects, which toolStripCompanies_SelectionChangeCommitted
            // casts back from SelectedItem. Nothing is selected yet, so the list stays empty until
            // a company is chosen.
            List<Client> lstCompanies = labDB.ClientSupplier.GetCompanies();
            this.toolStripcboCompanies.Items.AddRange(lstCompanies.ToArray());
            // Image index 0 marks an active row (one that has a company price) and index 1 marks
            // an inactive one. GetListViewItem, EnableLine and DisableLine depend on this order.
            ImageList lstImages = new ImageList();
            lstImages.ColorDepth = ColorDepth.Depth32Bit;
            lstImages.ImageSize = new Size(16, 16);
            lstImages.Images.Add(Resource.potion_blue);
            lstImages.Images.Add(Resource.forbidden);

            lvwData.SmallImageList = lstImages;

            // The price editor allows 0 to 10000 with two decimals, so the text it returns always
            // parses as a float.
            this.grdPriceEditor.DecimalPlaces = 2;
            this.grdPriceEditor.Maximum = 10000;
            this.grdPriceEditor.Minimum = 0;
            this.grdPriceEditor.TextAlign = HorizontalAlignment.Right;
            this.grdPriceEditor.Visible = false;
            // Both editors are added to the form hidden. The same two instances are handed to
            // lvwData.StartEditing for every edited cell.
            this.Controls.Add(grdPriceEditor);
            // The VAT editor allows whole numbers from 0 to 100, so the text it returns always
            // fits in the byte that lvwData_SubItemEndEditing parses.
            this.grdVATEditor.DecimalPlaces = 0;
            this.grdVATEditor.Maximum = 100;
            this.grdVATEditor.Minimum = 0;
            this.grdVATEditor.TextAlign = HorizontalAlignment.Right;
            this.grdVATEditor.Visible = false;
            this.Controls.Add(grdVATEditor);
        }

        /// <summary>
        /// Rebuilds lvwItems, the full set of rows for c_Client, in the order of lTests.
        /// ApplySearchFilter later adds and removes rows from this set, so it must be rebuilt
        /// before the visible list.
        /// </summary>
        private void FillPriceList()
        {
            // Reads the stored prices for the company that is now current. Callers set c_Client
            // before calling, and they save the previous company's rows before that.
            List<LabTestCompanyPrice> lstCompanyPrices = damDB.LoadLabTestCompanyPrices(c_Client);
            // Old rows are discarded here together with any edits on their tags. This is why every
            // caller saves first.
            lvwItems.Clear();
            foreach (LabTest test in this.lTests)
            {
                // Prices are matched to tests by ID. List.Find returns the first match, so a
                // duplicate stored price for the same test is ignored.
                LabTestCompanyPrice cp = lstCompanyPrices.Find(cb => cb.LabTest.ID == test.ID);
                ListViewItem i;
                if (cp != null)
                {
                    i = GetListViewItem(cp);
                }
                else
                {
                    // When toolStripMenuItem7 is checked, tests without a company price get no row
                    // at all, so they cannot be enabled until it is unchecked.
                    if (toolStripMenuItem7.Checked)
                        continue;
                    i = GetListViewItem(test);
                }
                lvwItems.Add(i);
            }
            // The visible list gets every row in lvwItems, whatever the search box holds.
            // ApplySearchFilter runs only when the search text changes.
            this.lvwData.Items.Clear();
            this.lvwData.Items.AddRange(lvwItems.ToArray());
        }

        /// <summary>
        /// Writes only the rows that are active in lvwItems, including rows hidden by the search
        /// filter. Disabled rows carry a
        /// LabTest tag and are left out of cpList, so their company price is not saved.
        /// </summary>
        private void SaveToDatabase()
        {
            // Many handlers call this before any company is chosen, for example selection change
            // or closing the form right after opening, so this guard makes those calls do nothing.
            if (c_Client == null)
                return;
            List<LabTestCompanyPrice> cpList = new List<LabTestCompanyPrice>();
            // A row's state is held only in its Tag. A LabTestCompanyPrice tag means active and a
            // LabTest tag means inactive, and IsActive checks nothing else.
            foreach (ListViewItem i in this.lvwItems)
            {
                if (IsActive(i))
                {
                    LabTestCompanyPrice cp = i.Tag as LabTestCompanyPrice;
                    // The tag object itself is passed on, so changes made to it by editing,
                    // percentage, reset or VAT actions are what get written.
                    cpList.Add(cp);
                }
            }
            // Receives the whole active set at once, possibly empty when every row is disabled.
            damDB.SaveCompanyPrices(c_Client, cpList);
        }

        /// <summary>
        /// Inactive row. It has the same eight columns as an active row (text plus seven subitems),
        /// so indices 4 to 7 are valid for both kinds.
        /// </summary>
        private ListViewItem GetListViewItem(LabTest test)
        {
            ListViewItem lvi = new ListViewItem() { ImageIndex = 1 };
            lvi.ForeColor = Color.LightGray;
            // Column 0 is the numeric code, then code, description and private price in subitems 1
            // to 3, matching the column order set in InitializeComponent.
            lvi.Text = test.NumericCode.ToString();
            lvi.Tag = test;
            lvi.SubItems.Add(test.Code);
            ListViewItem.ListViewSubItem p0 = lvi.SubItems.Add(test.Description);
            ListViewItem.ListViewSubItem p1 = lvi.SubItems.Add(test.DefaultPrivatePriceString);
            // Columns 4 to 7 of an inactive row all hold a formatted zero. DisableLine writes the
            // same value back when a row is turned off.
            ListViewItem.ListViewSubItem p2 = lvi.SubItems.Add(0.0F.Price());
            ListViewItem.ListViewSubItem pD = lvi.SubItems.Add(0.0F.Price());
            lvi.SubItems.Add(0.0F.Price());
            lvi.SubItems.Add(0.0F.Price());
            return lvi;
        }

        /// <summary>
        /// Active row. Subitems 4 to 7 hold company price, difference, difference percentage and
        /// VAT. UpdateListViewCompanyPriceItem and the editing handlers address them by these
        /// indices.
        /// </summary>
        private ListViewItem GetListViewItem(LabTestCompanyPrice labTestCompanyPrice)
        {
            ListViewItem lvi = new ListViewItem() { ImageIndex = 0 };
            lvi.Text = labTestCompanyPrice.LabTest.NumericCode.ToString();
            lvi.Tag = labTestCompanyPrice;
            ListViewItem.ListViewSubItem p0 = lvi.SubItems.Add(labTestCompanyPrice.LabTest.Code);
            ListViewItem.ListViewSubItem p1 = lvi.SubItems.Add(labTestCompanyPrice.LabTest.Description);
            ListViewItem.ListViewSubItem p2 = lvi.SubItems.Add(labTestCompanyPrice.LabTest.DefaultPrivatePriceString);
            // Subitem 4 is the company price, the only price column lvwData_SubItemClicked opens
            // for editing.
            lvi.SubItems.Add(labTestCompanyPrice.PriceString);
            ListViewItem.ListViewSubItem pD = lvi.SubItems.Add(labTestCompanyPrice.PriceDifferenceString);
            lvi.SubItems.Add(labTestCompanyPrice.PriceDifferencePercentageString);
            // Subitem 7 is the VAT column, shown under the unnamed columnHeader1.
            ListViewItem.ListViewSubItem p3 = lvi.SubItems.Add(labTestCompanyPrice.VATString);
            return lvi;
        }

        /// <summary>
        /// Applies one direction to the whole selection. If any selected row is inactive, every
        /// selected row is enabled. Rows are disabled only when all selected rows are already
        /// active.
        /// </summary>
        private void ToggleEnabled()
        {
            // An empty selection does nothing. Already active rows keep their current prices,
            // because EnableLine returns early for them.
            bool toActivate = false;
            foreach (ListViewItem lvi in lvwData.SelectedItems)
            {
                if (!IsActive(lvi))
                {
                    toActivate = true;
                    break;
                }
            }
            foreach (ListViewItem lvi in lvwData.SelectedItems)
            {
                if (toActivate)
                    EnableLine(lvi);
                else
                    DisableLine(lvi);
            }
        }

        // restituisce true se c'è stata un'attivazione per la linea indicata
        private bool ToggleEnabled(ListViewItem lvi)
        {
            if (lvi.Tag is LabTest)
            {
                EnableLine(lvi);
                return true;
            }
            else if (lvi.Tag is LabTestCompanyPrice)
            {
                DisableLine(lvi);
                return false;
            }
            // Reached only if a row's Tag is neither type, which breaks the two-state rule above.
            throw new Exception(Resource.ToggleEnabledItemNotFound);
        }

        private void DisableLine(ListViewItem lvi)
        {
            // Returns early for an inactive row, so disabling twice is harmless.
            if (!IsActive(lvi))
                return;
            LabTestCompanyPrice cp = lvi.Tag as LabTestCompanyPrice;
            lvi.ImageIndex = 1;
            lvi.ForeColor = Color.LightGray;
            // Swapping the tag back to the bare LabTest turns the row inactive. The company price
            // object is dropped from the row.
            lvi.Tag = cp.LabTest;
            // The chained assignment writes the same formatted zero into all four derived columns,
            // matching what GetListViewItem(LabTest) builds.
            lvi.SubItems[4].Text = lvi.SubItems[5].Text = lvi.SubItems[6].Text = lvi.SubItems[7].Text = 0.0F.Price();
        }

        private void EnableLine(ListViewItem lvi)
        {
            // Returns early for an active row, so re-enabling never replaces an existing company
            // price with defaults.
            if (IsActive(lvi))
                return;

            LabTest test = lvi.Tag as LabTest;
            lvi.ImageIndex = 0;
            lvi.ForeColor = Color.Black;
            // A newly enabled row starts from the test's private price and VAT, so its difference
            // columns show zero until it is edited.
            LabTestCompanyPrice cp = new LabTestCompanyPrice();
            cp.LabTest = test;
            // The new price object belongs to the current company. It reaches the database only on
            // the next SaveToDatabase.
            cp.Company = c_Client;
            cp.Price = test.DefaultPrivatePrice;
            cp.VAT = test.DefaultPrivateVAT;
            lvi.Tag = cp;
            UpdateListViewCompanyPriceItem(lvi, cp);
        }

        /// <summary>
        /// Rewrites only the derived columns 4 to 7 from cp. Columns 0 to 3 come from the test and
        /// never change after the row is built. Every code path that changes a price or VAT on a
        /// tag calls this so the text matches the tag.
        /// </summary>
        private static void UpdateListViewCompanyPriceItem(ListViewItem lvi, LabTestCompanyPrice cp)
        {
            lvi.SubItems[4].Text = cp.PriceString;
            lvi.SubItems[5].Text = cp.PriceDifferenceString;
            lvi.SubItems[6].Text = cp.PriceDifferencePercentageString;
            lvi.SubItems[7].Text = cp.VATString;
        }


        private void ResetPrice(ListViewItem lvi)
        {
            if (lvi.Tag is LabTest)
                return;
            // Only active rows reach here, because inactive rows return above.
            LabTestCompanyPrice cp = lvi.Tag as LabTestCompanyPrice;
            // The reset itself is done by the price object. This method only refreshes the row
            // afterwards.
            cp.ResetPriceToDefault();
            UpdateListViewCompanyPriceItem(lvi, cp);
        }

        //reset and set the price as a percentage of the default price
        private void PercentageChange(ListViewItem lvi, float percentage100)
        {
            if (!IsActive(lvi))
                return;
            // percentage100 is passed through unchanged. The menu sends positive values from 20 to
            // 60, while CustomPercentageDiscount sends negated ones.
            LabTestCompanyPrice cp = lvi.Tag as LabTestCompanyPrice;
            // The price object computes the new price. This method only guards the row state and
            // refreshes the columns.
            cp.SetPercentageOfDefaultPrice(percentage100);
            UpdateListViewCompanyPriceItem(lvi, cp);
        }

        private void CustomPercentageDiscount()
        {
            SimpleNumericInputDialog dlg = new SimpleNumericInputDialog(
                Resource.CustomPercentage,
                Resource.ImpostareUnValorePercentualeDISCONTODaApplicareSulPrezzoAlPrivato,
                0, 100, 0, null);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The dialog asks for a discount from 0 to 100 and it is applied as a negative
                // percentage. For example, an input of 15 passes -15.
                float v = (float)dlg.NumericInput * (-1f);
                // Acts on the selected rows only. Inactive rows in the selection are skipped
                // inside PercentageChange.
                foreach (ListViewItem lvi in lvwData.SelectedItems)
                    PercentageChange(lvi, v);
            }
            // Disposed whatever the dialog result was.
            dlg.Dispose();
        }

        #region Event management

        /// <summary>
        /// Wired to toolStripcmdReset's Click in InitializeComponent.
        /// </summary>
        private void toggleEnabled_Click(object sender, EventArgs e)
        {
            ToggleEnabled();
        }

        private bool IsActive(ListViewItem i)
        {
            // This type test is the only definition of an active row used by every save, toggle
            // and edit path.
            return (i.Tag is LabTestCompanyPrice);
        }

        /// <summary>
        /// Wired to toolStripcmdAcceptAll's Click. Inactive rows in the selection are skipped
        /// inside ResetPrice.
        /// </summary>
        private void resetPricesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem i in lvwData.SelectedItems)
                ResetPrice(i);
        }

        /// <summary>
        /// Wired to the combo's SelectedIndexChanged in InitializeComponent, so setting
        /// SelectedItem from code also runs it.
        /// </summary>
        private void toolStripCompanies_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The previous company's edits must be written before c_Client is replaced. Otherwise
            // they would be saved under the new company.
            if (c_Client != null)
                SaveToDatabase();
            // If the selected item is not a Client, the as cast gives null.
            c_Client = this.toolStripcboCompanies.SelectedItem as Client;
            FillPriceList();
        }

        /// <summary>
        /// Every selection change also saves, so edits are persisted while the user moves through
        /// the list.
        /// </summary>
        private void lvwData_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The reset, percentage and accept buttons are usable only while at least one row is
            // selected.
            bool anySelected = (this.lvwData.SelectedIndices.Count > 0);
            this.toolStripcmdReset.Enabled = this.toolStripcmdPercentages.Enabled = anySelected;
            this.toolStripcmdAcceptAll.Enabled = anySelected;
            SaveToDatabase();
        }

        private void lvwData_SubItemClicked(object sender, SubItemEventArgs e)
        {
            // Only active rows can be edited, and only the company price (4) and VAT (7) columns.
            if (!(e.Item.Tag is LabTestCompanyPrice))
                return;

            if (e.SubItem == 4)
            {
                // Column 4 opens the two-decimal price editor.
                this.lvwData.StartEditing(this.grdPriceEditor, e.Item, e.SubItem);
            }
            else if (e.SubItem == 7)
            {
                // Column 7 opens the whole-number VAT editor.
                this.lvwData.StartEditing(this.grdVATEditor, e.Item, e.SubItem);
            }
        }

        private void lvwData_SubItemEndEditing(object sender, SubItemEndEditingEventArgs e)
        {
            // The row may have been disabled since editing began. In that case the edited text is
            // dropped and columns 4 to 7 keep what DisableLine wrote.
            if (!(e.Item.Tag is LabTestCompanyPrice))
                return;
            if (e.SubItem == 4)
            {
                // float.Parse uses the current culture. The editor limits the value to 0 to 10000
                // with two decimals.
                float price = float.Parse(e.DisplayText);
                LabTestCompanyPrice cp = e.Item.Tag as LabTestCompanyPrice;
                // Only the tag is changed. The refresh that follows rewrites the difference
                // columns from the new price.
                cp.Price = price;
                UpdateListViewCompanyPriceItem(e.Item, cp);
            }
            else if (e.SubItem == 7)
            {
                byte vat = byte.Parse(e.DisplayText);
                LabTestCompanyPrice cp = e.Item.Tag as LabTestCompanyPrice;
                cp.VAT = vat;
                UpdateListViewCompanyPriceItem(e.Item, cp);
            }
        }

        /// <summary>
        /// Final save when the dialog closes. It does nothing if no company was ever selected.
        /// </summary>
        private void LabTestPriceListDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveToDatabase();
        }

        private void mnuPercentElement_Click(object sender, EventArgs e)
        {
            // The percentage comes from the menu item's Tag string, which is "20" to "60" in
            // InitializeComponent.
            int v = int.Parse((sender as ToolStripMenuItem).Tag as string);
            foreach (ListViewItem i in lvwData.SelectedItems)
                PercentageChange(i, v);
        }

        /// <summary>
        /// Wired to copyPriceListFromToolStripMenuItem's Click. It opens the custom discount input
        /// and applies it to the selection.
        /// </summary>
        private void toolStripcmdPercentages_Click(object sender, EventArgs e)
        {
            CustomPercentageDiscount();
        }

        private void toolStripSearchBox_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Wired to exportToolStripMenuItem's Click. It starts the copy of the current company's
        /// price list.
        /// </summary>
        private void toolStripcmdAcceptAll_Click(object sender, EventArgs e)
        {
            CopyPriceListFrom();
        }

        /// <summary>
        /// CheckOnClick flips Checked and raises this handler. Saving before refilling keeps edits
        /// on rows that the refill would otherwise discard.
        /// </summary>
        private void toolStripMenuItem7_CheckedChanged(object sender, EventArgs e)
        {
            SaveToDatabase();
            FillPriceList();
        }

        private void toolStripcmdSelectCompany_Click(object sender, EventArgs e)
        {
            ClientChoiceDialog ccd = new ClientChoiceDialog();
            ccd.Clients = damDB.ClientSupplier.GetCompanies();
            // Setting SelectedItem changes the combo selection, and that raises its
            // SelectedIndexChanged handler, which saves the old company and fills the list for the
            // new one.
            if (ccd.ShowDialog() == DialogResult.OK)
                this.toolStripcboCompanies.SelectedItem = ccd.SelectedClient;
            // Disposed whether or not a company was chosen.
            ccd.Dispose();
        }

        private void toolStripSearchBox_TextChanged(object sender, EventArgs e)
        {
            // Saving runs before filtering so pending edits are persisted.
            SaveToDatabase();
            ApplySearchFilter();
        }

        private void ApplySearchFilter()
        {
            // The match is a case-insensitive substring search on the description only. An empty
            // box shows every row in lvwItems.
            string searchText = this.toolStripSearchBox.Text.ToUpper();
            // Walks lvwItems, not lvwData. Rows left out by FillPriceList, such as tests skipped
            // while toolStripMenuItem7 is checked, can never be shown by searching.
            foreach (ListViewItem lvi in lvwItems)
            {
                LabTest test;
                if (lvi.Tag is LabTest)
                    test = lvi.Tag as LabTest;
                else
                    test = (lvi.Tag as LabTestCompanyPrice).LabTest;
                // Example: typing "gluc" gives "GLUC", which matches a description such as
                // "Glucose" because both sides are upper-cased.
                bool visible = searchText == "" || test.Description.ToUpper().Contains(searchText);
                if (visible)
                {
                    // Rows are added back, not rebuilt, so their tags and edits are kept. Add
                    // appends at the end, which is why the list is sorted afterwards.
                    if (!this.lvwData.Items.Contains(lvi))
                        this.lvwData.Items.Add(lvi);
                }
                else if (this.lvwData.Items.Contains(lvi))
                {
                    // A hidden row stays in lvwItems with its tag, so SaveToDatabase still writes
                    // it if it is active.
                    this.lvwData.Items.Remove(lvi);
                }
            }
            this.lvwData.Sort();
        }

        /// <summary>
        /// The current company is the source. Its edits are saved first so the copy reads them from
        /// the database. The chosen company is the target.
        /// </summary>
        private void CopyPriceListFrom()
        {
            if (c_Client == null)
                return;
            // Without this save, on-screen edits to the current company would not be part of the
            // copy, because the copy reloads from the database.
            SaveToDatabase();
            ClientChoiceDialog ccd = new ClientChoiceDialog();
            ccd.Clients = damDB.ClientSupplier.GetCompanies();
            if (ccd.ShowDialog() == DialogResult.OK)
            {
                // The copy runs only when a company was picked and the user confirms the message
                // naming the source and target companies.
                if (ccd.SelectedClient != null)
                    if (MessageBox.Show(string.Format(Resource.CopiareListinoDa, c_Client.FullName, ccd.SelectedClient.FullName), string.Empty, MessageBoxButtons.OKCancel) == DialogResult.OK)
                        CopyCompanyPriceListFromClient(c_Client, ccd.SelectedClient);
            }
            ccd.Dispose();
        }

        /// <summary>
        /// Copies the prices stored for fromClient, which is the current company here, into
        /// toClient.
        /// </summary>
        private void CopyCompanyPriceListFromClient(Client fromClient, Client toClient)
        {
            // Reads stored data, not the rows on screen. The preceding save makes the two the
            // same.
            List<LabTestCompanyPrice> srcClientPrices = damDB.LoadLabTestCompanyPrices(fromClient);
            List<LabTestCompanyPrice> lstList = new List<LabTestCompanyPrice>();
            foreach (LabTest test in lTests)
            {
                // Only tests in lTests that have a stored source price are copied. Source prices
                // for other tests are left out.
                LabTestCompanyPrice srcCompPrice = srcClientPrices.Find(cb => cb.LabTest.ID == test.ID);
                if (srcCompPrice != null)
                {
                    // Clone returns object, so the cast is required. Changes to the clone do not
                    // touch srcCompPrice.
                    LabTestCompanyPrice newComPrice = (LabTestCompanyPrice)srcCompPrice.Clone();
                    // ID is reset to 0 and Company is retargeted on each clone so the rows are
                    // stored for toClient. The source company's rows are left unchanged.
                    newComPrice.ID = 0;
                    newComPrice.Company = toClient;
                    lstList.Add(newComPrice);
                }
            }
            // The target's list is written in one call. The display still shows fromClient, so no
            // refresh is needed.
            damDB.SaveCompanyPrices(toClient, lstList);
        }

        private void exportAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The report reloads prices from the database, so pending edits are saved first.
            SaveToDatabase();
            // The save above has its own null guard. This check keeps the report from opening
            // without a company.
            if (c_Client == null)
                return;
            // The report receives a fresh load of the stored prices for the current company
            // together with its full name.
            LabTestListReportDialog dlg = new LabTestListReportDialog(damDB.LoadLabTestCompanyPrices(c_Client), c_Client.FullName);
            DialogResult result = dlg.ShowDialog();
            dlg.Dispose();
        }

        private void lvwData_Leave(object sender, EventArgs e)
        {
            // Saves whenever focus leaves the list, for example when the user clicks the toolbar.
            SaveToDatabase();
        }

        /// <summary>
        /// Changes only active rows currently in lvwData. Rows hidden by the search filter keep
        /// their VAT.
        /// </summary>
        private void SetAllVATTo(byte value)
        {
            for (int index = 0; index < lvwData.Items.Count; index++)
            {
                // Rows whose tag is a bare LabTest give null here and are skipped.
                LabTestCompanyPrice lt = lvwData.Items[index].Tag as LabTestCompanyPrice;
                if (lt != null)
                {
                    lt.VAT = value;
                    UpdateListViewCompanyPriceItem(lvwData.Items[index], lt);
                }
            }
        }

        private void setAllUnitPricesVATTo0ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Wired to toolStripMenuItem9's Click.
            SetAllVATTo(0);
        }

        private void setAllUnitPricesVATTo4ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // 4, 10 and 22 all lie within the 0 to 100 range the VAT editor allows, so these
            // values display and edit the same way as typed ones.
            SetAllVATTo(4);
        }

        private void setAllUnitPricesVATTo10ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetAllVATTo(10);
        }

        private void setAllUnitPricesVATTo22ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetAllVATTo(22);
        }
        #endregion

        /// <summary>
        /// The two editors created in the field initializers are in this form's Controls, so the
        /// base Form disposes them along with the other child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up the toolbar, menus and list. Columns are added in subitem order 0 to 7, and
        /// AllowColumnReorder changes only their on-screen order, not the subitem indices the
        /// handlers use.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CompanyPriceListDialog));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripcboCompanies = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripcmdPercentages = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.copyPriceListFromToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripcmdReset = new System.Windows.Forms.ToolStripButton();
            this.toolStripcmdAcceptAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripcmdSelectCompany = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripcmdMenu = new System.Windows.Forms.ToolStripDropDownButton();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSearchBox = new System.Windows.Forms.ToolStripTextBox();
            this.lvwData = new Brividor.DorriVio.ListViewEx();
            this.colNumericCode = new System.Windows.Forms.ColumnHeader();
            this.colCode = new System.Windows.Forms.ColumnHeader();
            this.colDescription = new System.Windows.Forms.ColumnHeader();
            this.colPrice = new System.Windows.Forms.ColumnHeader();
            this.colCompanyPrice = new System.Windows.Forms.ColumnHeader();
            this.colDiffEuro = new System.Windows.Forms.ColumnHeader();
            this.colDiffPerc = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.setAllUnitPricesVATTo4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setAllUnitPricesVATTo10ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setAllUnitPricesVATTo22ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.toolStripcboCompanies,
            this.toolStripSeparator1,
            this.toolStripcmdPercentages,
            this.toolStripcmdReset,
            this.toolStripcmdAcceptAll,
            this.toolStripLabel2,
            this.toolStripSeparator3,
            this.toolStripcmdSelectCompany,
            this.toolStripSeparator6,
            this.toolStripcmdMenu,
            this.toolStripSeparator2,
            this.toolStripLabel3,
            this.toolStripSearchBox});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            // 
            // toolStripcboCompanies
            // 
            this.toolStripcboCompanies.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripcboCompanies.Name = "toolStripcboCompanies";
            resources.ApplyResources(this.toolStripcboCompanies, "toolStripcboCompanies");
            this.toolStripcboCompanies.SelectedIndexChanged += new System.EventHandler(this.toolStripCompanies_SelectionChangeCommitted);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripcmdPercentages
            // 
            this.toolStripcmdPercentages.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripcmdPercentages.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.toolStripMenuItem4,
            this.toolStripMenuItem5,
            this.toolStripMenuItem6,
            this.toolStripSeparator4,
            this.copyPriceListFromToolStripMenuItem});
            resources.ApplyResources(this.toolStripcmdPercentages, "toolStripcmdPercentages");
            this.toolStripcmdPercentages.Image = Resource.percent;
            this.toolStripcmdPercentages.Name = "toolStripcmdPercentages";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.Tag = "20";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.mnuPercentElement_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            this.toolStripMenuItem2.Tag = "30";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.mnuPercentElement_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            this.toolStripMenuItem3.Tag = "40";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.mnuPercentElement_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
            this.toolStripMenuItem4.Tag = "45";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.mnuPercentElement_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            resources.ApplyResources(this.toolStripMenuItem5, "toolStripMenuItem5");
            this.toolStripMenuItem5.Tag = "50";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.mnuPercentElement_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            resources.ApplyResources(this.toolStripMenuItem6, "toolStripMenuItem6");
            this.toolStripMenuItem6.Tag = "60";
            this.toolStripMenuItem6.Click += new System.EventHandler(this.mnuPercentElement_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // copyPriceListFromToolStripMenuItem
            // 
            this.copyPriceListFromToolStripMenuItem.Name = "copyPriceListFromToolStripMenuItem";
            resources.ApplyResources(this.copyPriceListFromToolStripMenuItem, "copyPriceListFromToolStripMenuItem");
            this.copyPriceListFromToolStripMenuItem.Click += new System.EventHandler(this.toolStripcmdPercentages_Click);
            // 
            // toolStripcmdReset
            // 
            this.toolStripcmdReset.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.toolStripcmdReset, "toolStripcmdReset");
            this.toolStripcmdReset.Image = Resource.forbidden;
            this.toolStripcmdReset.Name = "toolStripcmdReset";
            this.toolStripcmdReset.Click += new System.EventHandler(this.toggleEnabled_Click);
            // 
            // toolStripcmdAcceptAll
            // 
            this.toolStripcmdAcceptAll.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.toolStripcmdAcceptAll, "toolStripcmdAcceptAll");
            this.toolStripcmdAcceptAll.Image = Resource._equals;
            this.toolStripcmdAcceptAll.Name = "toolStripcmdAcceptAll";
            this.toolStripcmdAcceptAll.Click += new System.EventHandler(this.resetPricesToolStripMenuItem_Click);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel2.Name = "toolStripLabel2";
            resources.ApplyResources(this.toolStripLabel2, "toolStripLabel2");
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // toolStripcmdSelectCompany
            // 
            this.toolStripcmdSelectCompany.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripcmdSelectCompany.Image = Resource.view;
            resources.ApplyResources(this.toolStripcmdSelectCompany, "toolStripcmdSelectCompany");
            this.toolStripcmdSelectCompany.Name = "toolStripcmdSelectCompany";
            this.toolStripcmdSelectCompany.Click += new System.EventHandler(this.toolStripcmdSelectCompany_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // toolStripcmdMenu
            // 
            this.toolStripcmdMenu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripcmdMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportToolStripMenuItem,
            this.toolStripMenuItem10,
            this.exportAllToolStripMenuItem,
            this.toolStripMenuItem7,
            this.toolStripSeparator5,
            this.toolStripMenuItem8});
            this.toolStripcmdMenu.Image = Resource.gear;
            resources.ApplyResources(this.toolStripcmdMenu, "toolStripcmdMenu");
            this.toolStripcmdMenu.Name = "toolStripcmdMenu";
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.Image = Resource.documents;
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            resources.ApplyResources(this.exportToolStripMenuItem, "exportToolStripMenuItem");
            this.exportToolStripMenuItem.Click += new System.EventHandler(this.toolStripcmdAcceptAll_Click);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            resources.ApplyResources(this.toolStripMenuItem10, "toolStripMenuItem10");
            // 
            // exportAllToolStripMenuItem
            // 
            this.exportAllToolStripMenuItem.Image = Resource.export1;
            this.exportAllToolStripMenuItem.Name = "exportAllToolStripMenuItem";
            resources.ApplyResources(this.exportAllToolStripMenuItem, "exportAllToolStripMenuItem");
            this.exportAllToolStripMenuItem.Click += new System.EventHandler(this.exportAllToolStripMenuItem_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.CheckOnClick = true;
            this.toolStripMenuItem7.Image = Resource.ghost;
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            resources.ApplyResources(this.toolStripMenuItem7, "toolStripMenuItem7");
            this.toolStripMenuItem7.CheckedChanged += new System.EventHandler(this.toolStripMenuItem7_CheckedChanged);
            this.toolStripMenuItem7.Click += new System.EventHandler(this.toolStripSearchBox_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            resources.ApplyResources(this.toolStripLabel3, "toolStripLabel3");
            // 
            // toolStripSearchBox
            // 
            this.toolStripSearchBox.Name = "toolStripSearchBox";
            resources.ApplyResources(this.toolStripSearchBox, "toolStripSearchBox");
            this.toolStripSearchBox.TextChanged += new System.EventHandler(this.toolStripSearchBox_TextChanged);
            // 
            // lvwData
            // 
            this.lvwData.AllowColumnReorder = true;
            resources.ApplyResources(this.lvwData, "lvwData");
            this.lvwData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colNumericCode,
            this.colCode,
            this.colDescription,
            this.colPrice,
            this.colCompanyPrice,
            this.colDiffEuro,
            this.colDiffPerc,
            this.columnHeader1});
            this.lvwData.DoubleClickActivation = false;
            this.lvwData.FullRowSelect = true;
            this.lvwData.GridLines = true;
            this.lvwData.HideSelection = false;
            this.lvwData.Name = "lvwData";
            this.lvwData.UseCompatibleStateImageBehavior = false;
            this.lvwData.View = System.Windows.Forms.View.Details;
            this.lvwData.SelectedIndexChanged += new System.EventHandler(this.lvwData_SelectedIndexChanged);
            this.lvwData.SubItemClicked += new Brividor.DorriVio.SubItemEventHandler(this.lvwData_SubItemClicked);
            this.lvwData.SubItemEndEditing += new Brividor.DorriVio.SubItemEndEditingEventHandler(this.lvwData_SubItemEndEditing);
            this.lvwData.Leave += new System.EventHandler(this.lvwData_Leave);
            // 
            // colNumericCode
            // 
            this.colNumericCode.Text = Resource.NumericCode;
            resources.ApplyResources(this.colNumericCode, "colNumericCode");
            // 
            // colCode
            // 
            this.colCode.Text = Resource.Code;
            resources.ApplyResources(this.colCode, "colCode");
            // 
            // colDescription
            // 
            this.colDescription.Text = Resource.Description;
            resources.ApplyResources(this.colDescription, "colDescription");
            // 
            // colPrice
            // 
            this.colPrice.Text = Resource.Private_Price;
            resources.ApplyResources(this.colPrice, "colPrice");
            // 
            // colCompanyPrice
            // 
            this.colCompanyPrice.Text = Resource.CompanyPrice;
            resources.ApplyResources(this.colCompanyPrice, "colCompanyPrice");
            // 
            // colDiffEuro
            // 
            this.colDiffEuro.Text = Resource.DifferenceEuro;
            resources.ApplyResources(this.colDiffEuro, "colDiffEuro");
            // 
            // colDiffPerc
            // 
            this.colDiffPerc.Text = Resource.DifferencePercent;
            resources.ApplyResources(this.colDiffPerc, "colDiffPerc");
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem9,
            this.setAllUnitPricesVATTo4ToolStripMenuItem,
            this.setAllUnitPricesVATTo10ToolStripMenuItem,
            this.setAllUnitPricesVATTo22ToolStripMenuItem});
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            resources.ApplyResources(this.toolStripMenuItem8, "toolStripMenuItem8");
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            resources.ApplyResources(this.toolStripMenuItem9, "toolStripMenuItem9");
            this.toolStripMenuItem9.Click += new System.EventHandler(this.setAllUnitPricesVATTo0ToolStripMenuItem_Click);
            // 
            // setAllUnitPricesVATTo4ToolStripMenuItem
            // 
            this.setAllUnitPricesVATTo4ToolStripMenuItem.Name = "setAllUnitPricesVATTo4ToolStripMenuItem";
            resources.ApplyResources(this.setAllUnitPricesVATTo4ToolStripMenuItem, "setAllUnitPricesVATTo4ToolStripMenuItem");
            this.setAllUnitPricesVATTo4ToolStripMenuItem.Click += new System.EventHandler(this.setAllUnitPricesVATTo4ToolStripMenuItem_Click);
            // 
            // setAllUnitPricesVATTo10ToolStripMenuItem
            // 
            this.setAllUnitPricesVATTo10ToolStripMenuItem.Name = "setAllUnitPricesVATTo10ToolStripMenuItem";
            resources.ApplyResources(this.setAllUnitPricesVATTo10ToolStripMenuItem, "setAllUnitPricesVATTo10ToolStripMenuItem");
            this.setAllUnitPricesVATTo10ToolStripMenuItem.Click += new System.EventHandler(this.setAllUnitPricesVATTo10ToolStripMenuItem_Click);
            // 
            // setAllUnitPricesVATTo22ToolStripMenuItem
            // 
            this.setAllUnitPricesVATTo22ToolStripMenuItem.Name = "setAllUnitPricesVATTo22ToolStripMenuItem";
            resources.ApplyResources(this.setAllUnitPricesVATTo22ToolStripMenuItem, "setAllUnitPricesVATTo22ToolStripMenuItem");
            this.setAllUnitPricesVATTo22ToolStripMenuItem.Click += new System.EventHandler(this.setAllUnitPricesVATTo22ToolStripMenuItem_Click);
            // 
            // CompanyPriceListDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvwData);
            this.Controls.Add(this.toolStrip1);
            this.Name = "CompanyPriceListDialog";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LabTestPriceListDialog_FormClosing);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
