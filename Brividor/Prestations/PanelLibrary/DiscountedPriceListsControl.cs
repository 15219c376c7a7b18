/*
 * Lists the discounted prices of a prestation in a sortable list view and reports the user's
 * choices through events. Callers set DiscountNameFilter, WithCompanyFilter and Patient first,
 * then call SetDiscountedPrices, which rebuilds the rows either one per price or one per matching
 * price and company pair, and sorts them by name ascending. Each row's Tag holds its
 * DiscountedPrice, and itemsToCompany maps each row to the company it was built for, which
 * SelectedDiscountedPriceCompany reads back. The nested ColumnSorter compares the prices' own
 * values rather than the displayed text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brividor.ClientClassLibrary;
using Brividor.Prestations.PanelLibrary;

namespace Brividor.Prestations.PanelLibrary
{
    public partial class DiscountedPriceListsControl : UserControl
    {
        /// <summary>
        /// Holds the current sort column, which starts at 0, and reads the sort direction from the
        /// list view itself.
        /// </summary>
        private ColumnSorter itemlvwItemComparer;
        private string mDiscountNameFilter;
        private Patient mPatient;
        private bool mWithCompanyFilter;

        public DiscountedPriceListsControl()
        {
            InitializeComponent();
            // The sorter must be attached as ListViewItemSorter so that every Sort call, including
            // the ones the sorter makes itself, goes through Compare.
            itemlvwItemComparer = new ColumnSorter(lvwList);
            lvwList.ListViewItemSorter = itemlvwItemComparer;
        }

        #region Events

        public event PrestationsDBHandler GetPrestationsDB;
        public event DiscountedPriceHandler DiscountedPriceDoubleClicked;

        #endregion

        #region Methods and Properties

        /// <summary>
        /// Only the rows are removed; the itemsToCompany entries are left in place.
        /// </summary>
        public void ClearDiscountedPrices()
        {
            lvwList.Items.Clear();
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string DiscountNameFilter
        {
            get { return mDiscountNameFilter; }
            set { mDiscountNameFilter = value; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DiscountedPrice SelectedDiscountedPrice
        {
            get
            {
                if (lvwList.SelectedItems.Count > 0)
                    return (lvwList.SelectedItems[0].Tag as DiscountedPrice);
                return null;
            }
        }

        public void SetDiscountedPrices(Prestation prestation, List<DiscountedPrice> prices)
        {
            ClearDiscountedPrices();

            // The filter mode is read here on each refill, so changing WithCompanyFilter has no
            // effect on the rows until the next call.
            if (WithCompanyFilter)
                SetDiscountedPricesByCompany(prestation, prices);
            else
                SetDiscountedPricesNormal(prestation, prices);

            // SetSortColumn(0) makes column 0 the sort column, toggling the order if it already
            // was; the order is then set to ascending, so every refill lists the names A to Z.
            itemlvwItemComparer.SetSortColumn(0);
            lvwList.Sorting = SortOrder.Ascending;
            lvwList.Sort();
        }

        //Don't filter for prices from client's companies
        private void SetDiscountedPricesNormal(Prestation prestation, List<DiscountedPrice> prices)
        {
            List<ListViewItem> items = new List<ListViewItem>();
            foreach (DiscountedPrice price in prices)
            {
                // A null or empty filter keeps every price. Otherwise the match is a
                // case-insensitive substring test on the price list name, so a filter of "sen"
                // keeps a list named "Seniors".
                if (!String.IsNullOrEmpty(DiscountNameFilter))
                {
                    if (!price.DiscountedPriceList.Name.ToUpper().Contains(DiscountNameFilter.ToUpper()))
                        continue;
                }

                items.Add(CreateDiscountedPriceItem(price));
            }
            lvwList.Items.AddRange(items.ToArray());
        }

        private void SetDiscountedPricesByCompany(Prestation prestation, List<DiscountedPrice> prices)
        {
            // Needs a handler on GetPrestationsDB, because the database is obtained by raising
            // that event.
            IPrestationsDatabase db = GetPrestationsDB();
            itemsToCompany.Clear();

            List<Client> contacts = null;

            // With a patient, the candidate clients are the patient's linked contacts plus the
            // patient. Without one, every company that uses the price list gets a row.
            if (Patient != null)
            {
                contacts = Patient.GetLinkedContacts();
                contacts.Add(Patient);
            }

            List<ListViewItem> items = new List<ListViewItem>();
            foreach (DiscountedPrice price in prices)
            {
                if (!String.IsNullOrEmpty(DiscountNameFilter))
                {
                    if (!price.DiscountedPriceList.Name.ToUpper().Contains(DiscountNameFilter.ToUpper()))
                        continue;
                }

                // The company lookup is run once for each price that passes the name filter.
                List<Client> companies = db.GetCompaniesWithDiscountedPriceList(price.DiscountedPriceList.ID);
                if (contacts != null)
                {
                    foreach (Client contact in contacts)
                    {
                        // A price gets one row for each contact that is also a company using its
                        // list. For example, two matching contacts give two rows sharing the same
                        // DiscountedPrice, and no matching contacts give no row.
                        if (companies.Find((c) => contact.ID == c.ID) != null)
                        {
                            ListViewItem item = CreateDiscountedPriceItem(price, contact);
                            items.Add(item);
                        }
                    }
                }
                else
                {
                    foreach (Client contact in companies)
                    {
                        ListViewItem item = CreateDiscountedPriceItem(price, contact);
                        items.Add(item);
                    }
                }
            }
            lvwList.Items.AddRange(items.ToArray());
        }

        /// <summary>
        /// Builds a row whose Tag is the price. With a company, the name cell names both the list
        /// and the company through the template string.
        /// </summary>
        private ListViewItem CreateDiscountedPriceItem(DiscountedPrice price, Client company = null)
        {
            ListViewItem item = new ListViewItem();
            if (company == null)
                item.Text = price.DiscountedPriceList.Name;
            else
                item.Text = String.Format(Strings.PrincingForClientListViewTemplate, price.DiscountedPriceList.Name, company.FullName);
            item.SubItems.Add(price.FullCostString);
            item.SubItems.Add(price.Notes);
            item.Tag = price;
            // Disabled prices stay listed but are drawn in the grey text colour.
            if (price.Disabled)
                item.ForeColor = SystemColors.GrayText;
            else
                item.ForeColor = SystemColors.ControlText;
            // Normal mode records the row with a null company, so SelectedDiscountedPriceCompany
            // returns null for those rows.
            itemsToCompany.Add(item, company);
            return item;
        }

        #endregion
        #region ListView Behaviours

        /// <summary>
        /// Keys are ListViewItem instances, so each new row is a distinct key even when it shows
        /// the same price and company.
        /// </summary>
        private Dictionary<ListViewItem, Client> itemsToCompany = new Dictionary<ListViewItem, Client>();

        private void lvwList_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Clicking the current sort column flips the direction, and clicking another column
            // keeps the direction. For example, after sorting column 0 ascending, a click on
            // column 0 gives descending, and a click on column 1 then sorts by cost, still
            // descending.
            itemlvwItemComparer.SetSortColumn(e.Column);
        }

        private void lvwList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lvwList.SelectedItems.Count == 0)
                return;

            if (DiscountedPriceDoubleClicked != null)
                DiscountedPriceDoubleClicked(lvwList.SelectedItems[0].Tag as DiscountedPrice);
        }

        /// <summary>
        /// Compares ListView rows through the DiscountedPrice in each Tag, taking the column from
        /// SetSortColumn and the direction from the list view's Sorting property.
        /// </summary>
        internal class ColumnSorter : IComparer
        {
            #region Fields

            private int _col;
            private ListView _listView;

            #endregion

            #region CTOR

            public ColumnSorter(ListView list)
            {
                _listView = list;
            }

            #endregion

            #region Instance methods

            public void SetSortColumn(int column)
            {
                //Toggle?
                if (_col == column)
                {
                    if (_listView.Sorting == SortOrder.Descending)
                        _listView.Sorting = SortOrder.Ascending;
                    else
                        _listView.Sorting = SortOrder.Descending;
                }

                _col = column;
                // Sort is called even when only the column changed, so one header click both picks
                // the column and reorders the rows.
                _listView.Sort();
            }

            #endregion

            #region IComparer implementation

            public int Compare(object x, object y)
            {
                ListViewItem item1 = x as ListViewItem;
                ListViewItem item2 = y as ListViewItem;
                DiscountedPrice price1 = item1.Tag as DiscountedPrice;
                DiscountedPrice price2 = item2.Tag as DiscountedPrice;

                // Rows without a DiscountedPrice tag compare as equal, so they keep no particular
                // order among the others.
                if (price1 == null || price2 == null)
                    return 0;

                // An ascending sort returns the comparison unchanged, and descending negates it.
                // For example, if "A" is compared with "B" under descending, String.Compare gives
                // -1, which becomes 1.
                int compare = 1;
                if (_listView.Sorting == SortOrder.Descending)
                    compare = -1;

                switch (_col)
                {
                    case 0:
                        return String.Compare(price1.DiscountedPriceList.Name, price2.DiscountedPriceList.Name) * compare;
                    case 1:
                        // The price column compares the Cost values rather than the cost text, so
                        // 9 sorts before 10.
                        return price1.Cost.CompareTo(price2.Cost) * compare;
                    case 2:
                        return String.Compare(price1.Notes, price2.Notes) * compare;
                    default:
                        // The three columns built by the designer are handled by the cases above,
                        // so this branch only sorts columns added beyond them.
                        if (_col >= _listView.Columns.Count)
                            return 0;
                        else
                            return String.Compare(item1.SubItems[_col].Text, (item2.SubItems[_col].Text));
                }
            
            }

            #endregion
        }

        #endregion

        #region Properties

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Patient Patient
        {
            get { return mPatient; }
            set { mPatient = value; }
        }

        public bool WithCompanyFilter
        {
            get { return mWithCompanyFilter; }
            set
            {
                mWithCompanyFilter = value;
                // Only the header text of the first column changes here.
                if (mWithCompanyFilter)
                    lvwList.Columns[0].Text = Strings.DiscountListName;
                else
                    lvwList.Columns[0].Text = Strings.DiscountListNameCompany;
            }
        }

        #endregion

        #region Ohter stuff

        /// <summary>
        /// Counts rows, not prices. In company mode one price can give several rows, or none.
        /// </summary>
        public int VisibleDiscounts
        {
            get { return lvwList.Items.Count; }
        }

        internal void ClearSelection()
        {
            foreach (ListViewItem item in lvwList.SelectedItems)
                item.Selected = false;
        }

        internal void SelectFirstItem()
        {
            // Expects at least one row, because indexing an empty Items collection throws.
            lvwList.Items[0].Selected = true;
        }



        #endregion

        public event DiscountedPriceHandler DiscountedPriceSelected;

        private void lvwList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A null price is raised when the selection becomes empty, for example after
            // ClearSelection or a refill, so handlers can clear whatever they show for the
            // selection.
            DiscountedPrice price = null;
            if (lvwList.SelectedItems.Count > 0)
                price = lvwList.SelectedItems[0].Tag as DiscountedPrice;

            if (DiscountedPriceSelected != null)
                DiscountedPriceSelected(price);
        }

        public Client SelectedDiscountedPriceCompany
        {
            get
            {
                if (lvwList.SelectedItems.Count > 0)
                {
                    var item = lvwList.SelectedItems[0];
                    // Every row goes through CreateDiscountedPriceItem, so a selected row always
                    // has an entry here. The value is null for rows built in normal mode.
                    return itemsToCompany[item];
                }
                return null;
            }
        }
    }
}
