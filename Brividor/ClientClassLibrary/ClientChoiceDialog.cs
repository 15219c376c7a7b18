/*
 * Shows a filterable list of clients, split across tabs titled by surname ranges, so the user can
 * pick one. Setting Clients, or typing in the filter box, runs FillTabList. It filters by full
 * name, picks a tab count from the number of results, builds the tabs and shows the first page. A
 * single ListView is shared by all tabs: on each tab change it is moved into the selected page,
 * and FillListView reloads it with that page's slice of filteredClients. Column clicks sort only
 * the visible slice through ListViewItemComparer, and the caller reads the choice through
 * SelectedClient or SelectedClientID.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;

namespace Brividor.ClientClassLibrary
{
    public partial class ClientChoiceDialog : Form
    {
        /// <summary>
        /// Shared with the ListView as its sorter, so changing SortColumn or Order here and then
        /// calling Sort applies the new order.
        /// </summary>
        private ListViewItemComparer _listViewItemComparer;
        /// <summary>
        /// Unfiltered list from the Clients setter; FillTabList rebuilds filteredClients from it
        /// each time, and both the tab titles and the page slices index into filteredClients in
        /// this list's order.
        /// </summary>
        private List<Client> clients;
        private List<Client> filteredClients = new List<Client>();
        private int tabsCount = 1;
        /// <summary>
        /// Page size used by FillListView to slice filteredClients; FillTabList recomputes it
        /// together with tabsCount whenever the list or the filter changes.
        /// </summary>
        private int clientsByTab = 30;

        public ClientChoiceDialog()
        {
            InitializeComponent();

            // Create an instance of a ListView column sorter and assign it 
            // to the ListView control.
            _listViewItemComparer = new ListViewItemComparer();
            this.clientListView.ListViewItemSorter = _listViewItemComparer;
        }

        public List<Client> Clients
        {
            set
            {
                clients = value;
                // Assigning the list is what fills the dialog, because it rebuilds the tabs and
                // the first page at once.
                FillTabList();
            }
        }

        private void FillTabList()
        {
            // Filtering of the clients list
            filteredClients = clients.FindAll(delegate(Client c) { return c.FullName.ToUpper().Contains(filterTextBox.Text.ToUpper()); });

            // Matching is a case-insensitive substring test on FullName, so an empty filter keeps
            // every client, in the order of the clients list.
            int nbResults = filteredClients.Count;

            // Number of tabs
            if (nbResults <= 30)
            {
                this.tabsCount = 1;
            }
            else if (nbResults <= 80)
            {
                this.tabsCount = 2;
            }
            else if (nbResults <= 150)
            {
                this.tabsCount = 3;
            }
            else if (nbResults <= 300)
            {
                this.tabsCount = 4;
            }
            else if (nbResults <= 500)
            {
                this.tabsCount = 5;
            }
            else if (nbResults <= 1000)
            {
                this.tabsCount = 6;
            }
            else
            {
                this.tabsCount = 7;
            }

            // Number of clients by tab
            this.clientsByTab = (int)Math.Ceiling((decimal)nbResults / this.tabsCount);

            // Adapt the Tabs to replace the lonely Tab by two tabs (if this tab will be empty)
            if (this.tabsCount != 1 && nbResults % this.clientsByTab < 5)
            {
                // When the last tab would hold fewer than 5 clients, one fewer tab absorbs them.
                // Example: 81 results give 3 tabs of 27; 81 % 27 is 0, below 5, so this drops to 2
                // tabs of 41. With 100 results, 3 tabs of 34 leave a remainder of 32, so 3 tabs
                // are kept.
                this.tabsCount--;
                this.clientsByTab = (int)Math.Ceiling((decimal)nbResults / this.tabsCount);
            }

            // Building of the Tabs
            tabsControl.TabPages.Clear();
            // TabPages.Clear above detached every page, including the one holding clientListView,
            // so each branch re-parents the list into a new page before filling it.
            if (this.tabsCount == 1)
            {
                // tab with a list view with all results
                TabPage tabPage = new TabPage("Tous");
                tabsControl.TabPages.Add(tabPage);
                if (this.clientListView.Parent != null)
                {
                    this.clientListView.Parent.Controls.Remove(this.clientListView);
                }
                tabPage.Controls.Add(this.clientListView);
                this.FillListView(0);
                return;
            }
            else
            {
                // One tab for each group of clientsByTab Clients
                List<string> tabTitle = new List<string>();

                // First Title
                tabTitle.Add(FirstFourLetters(filteredClients[0].Surname));

                // Middle Titles
                for (int i = this.clientsByTab; i < filteredClients.Count; i += this.clientsByTab)
                {
                    // Each page boundary adds the surname prefix of the last client before it and
                    // of the first client after it, so titles come in pairs: entries 2k and 2k+1
                    // bound page k. Example: 100 results at 34 per tab take titles from indices 0,
                    // 33, 34, 67, 68 and 99.
                    tabTitle.Add(FirstFourLetters(filteredClients[i - 1].Surname));
                    tabTitle.Add(FirstFourLetters(filteredClients[i].Surname));
                }

                // Last Title
                tabTitle.Add(FirstFourLetters(filteredClients[filteredClients.Count - 1].Surname));

                for (int i = 0; i < this.tabsCount; i++)
                {
                    TabPage tabPage = new TabPage(string.Format("{0} à {1}", tabTitle[i * 2], tabTitle[i * 2 + 1]));
                    tabsControl.TabPages.Add(tabPage);
                    // Only the first page receives the ListView here; the other pages get it when
                    // selected, through TabsControl_SelectedIndexChanged.
                    if (i == 0)
                    {
                        if (this.clientListView.Parent != null)
                        {
                            this.clientListView.Parent.Controls.Remove(this.clientListView);
                        }
                        tabPage.Controls.Add(this.clientListView);
                    }
                }
            }
            this.FillListView(0);
        }

        /// <summary>
        /// Cuts the surname to at most four characters for tab titles; shorter surnames are
        /// returned unchanged.
        /// </summary>
        private static string FirstFourLetters(string surname)
        {
            string title = surname;
            if (title.Length > 4)
            {
                title = title.Remove(4);
            }
            return title;
        }

        /// <summary>
        /// Loads page tabPageIndex, starting at tabPageIndex * clientsByTab and stopping after
        /// clientsByTab items or at the end of the list. Example: page 2 at 34 per page shows
        /// indices 68 to 99 of 100. Items are gathered first and added in one AddRange while the
        /// control is hidden.
        /// </summary>
        private void FillListView(int tabPageIndex)
        {
            List<ListViewItem> items = new List<ListViewItem>();
            this.clientListView.Visible = false;
            this.clientListView.Items.Clear();
            int counter = 0;
            for (int i = tabPageIndex * this.clientsByTab; i < filteredClients.Count; i++)
            {
                Client client = (Client)filteredClients[i];
                ListViewItem listViewItem = new ListViewItem(client.Surname + " " + client.Name);
                // Image 0 is the client icon in imageList; the Tag keeps the Client so the
                // selection accessors and the birth-date sort can reach it.
                listViewItem.ImageIndex = 0;
                listViewItem.Tag = client;
                listViewItem.SubItems.Add(string.Format("{0:dd/MM/yyyy}", client.BirthDate));

                listViewItem.ForeColor = client.Colour;

                items.Add(listViewItem);

                if (++counter >= this.clientsByTab)
                {
                    break;
                }
            }
            clientListView.Items.AddRange(items.ToArray());
            this.clientListView.Visible = true;
        }

        #region Public Accessors

        /// <summary>
        /// 0 stands for no selection; otherwise this is the ID of the Client in the first selected
        /// item's Tag.
        /// </summary>
        public int SelectedClientID
        {
            get
            {
                if (this.clientListView.SelectedItems.Count == 0) { return 0; }
                ListViewItem item = this.clientListView.SelectedItems[0];
                if (item != null)
                {
                    return ((Client)item.Tag).ID;
                }
                else return 0;
            }
        }

        /// <summary>
        /// Null when nothing is selected; otherwise the Client stored in the first selected item's
        /// Tag.
        /// </summary>
        public Client SelectedClient
        {
            get
            {
                if (this.clientListView.SelectedItems.Count == 0) { return null; }
                ListViewItem item = this.clientListView.SelectedItems[0];
                if (item != null)
                {
                    return (Client)item.Tag;
                }
                else return null;
            }
        }
        #endregion

        /// <summary>
        /// Clicking the current sort column flips its direction, and clicking another column
        /// switches to that column in ascending order. Only the items of the current page are
        /// reordered.
        /// </summary>
        private void List_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Determine if clicked column is already the column that is being sorted.
            if (_listViewItemComparer.SortColumn == e.Column)
            {
                // Reverse the current sort direction for this column.
                if (_listViewItemComparer.Order == SortOrder.Ascending)
                {
                    _listViewItemComparer.Order = SortOrder.Descending;
                }
                else
                {
                    _listViewItemComparer.Order = SortOrder.Ascending;
                }
            }
            else
            {
                // Set the column number that is to be sorted; default to ascending.
                _listViewItemComparer.Order = SortOrder.Ascending;
                _listViewItemComparer.SortColumn = e.Column;
            }

            // Perform the sort with these new sort options.
            this.clientListView.Sort();
        }

        private void ClientListView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A left double-click on a selected row accepts the dialog like the OK button does,
            // since setting DialogResult closes a modal form.
            if (e.Button == MouseButtons.Left)
            {
                if (this.clientListView.SelectedItems.Count > 0)
                {
                    DialogResult = DialogResult.OK;
                }
            }

        }

        /// <summary>
        /// Moves the shared ListView into the newly selected page and loads that page's slice; the
        /// tab index is the page number FillListView slices by.
        /// </summary>
        private void TabsControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // change parentControl of listView
            if (this.clientListView.Parent != null)
            {
                ((TabPage)this.clientListView.Parent).Controls.Remove(this.clientListView);
            }
            if (this.tabsControl.SelectedTab != null)
            {
                this.tabsControl.SelectedTab.Controls.Add(this.clientListView);
                // Listview filling
                FillListView(this.tabsControl.SelectedIndex);
            }
        }

        /// <summary>
        /// The text length is read before FillTabList rebuilds the tabs, then focus and the caret
        /// are put back at the end of the text so typing can go on.
        /// </summary>
        private void filterTextBox_TextChanged(object sender, EventArgs e)
        {
            // place the focus at the end of the Text
            int filterLength = this.filterTextBox.TextLength;
            this.FillTabList();
            this.filterTextBox.Focus();
            this.filterTextBox.Select(filterLength, 0);
        }

    }

    /// <summary>
    /// Orders ListView items by the column in SortColumn: column 1 compares the birth dates of the
    /// Clients in each item's Tag, and any other column compares sub-item text without regard to
    /// case.
    /// </summary>
    internal class ListViewItemComparer : IComparer
    {
        private CaseInsensitiveComparer compare;
        private SortOrder sortOrder;
        private int sortColumn;

        public ListViewItemComparer()
        {
            sortOrder = SortOrder.Ascending;
            sortColumn = 0;
            compare = new CaseInsensitiveComparer();
        }

        #region IComparer Members

        public int Compare(object x, object y)
        {
            ListViewItem itemX = (ListViewItem)x;
            ListViewItem itemY = (ListViewItem)y;

            int result;
            if (sortColumn != 1)
            {
                result = compare.Compare(itemX.SubItems[sortColumn].Text, itemY.SubItems[sortColumn].Text);
            }
            else // sort the birth dates
            {
                // Any exception, such as one from an item whose Tag is not a Client, makes the two
                // items compare equal.
                try
                {
                    Client clientX = itemX.Tag as Client;
                    Client clientY = itemY.Tag as Client;
                    if (clientX.BirthDate < clientY.BirthDate)
                        result = -1;
                    else if (clientY.BirthDate < clientX.BirthDate)
                        result = 1;
                    else
                        result = 0;
                }
                catch (Exception)
                {
                    result = 0;
                }
            }

            // Descending negates the result, and None makes every pair compare equal.
            if (sortOrder == SortOrder.Descending)
                result *= -1;
            else if (sortOrder == SortOrder.None)
                result = 0;

            return result;
        }

        #endregion

        #region Accessors

        public int SortColumn
        {
            set { sortColumn = value; }
            get { return sortColumn; }
        }

        public SortOrder Order
        {
            set { sortOrder = value; }
            get { return sortOrder; }
        }
        #endregion
    }

    /// <summary>
    /// Provides the usual exception constructors, including the protected one that serialization
    /// uses to rebuild the exception.
    /// </summary>
    [Serializable()]
    public class FindClientCancelledException : Exception
    {
        public FindClientCancelledException() : base() { }
        public FindClientCancelledException(string message) : base(message) { }
        public FindClientCancelledException(string message, Exception inner) : base(message, inner) { }
        protected FindClientCancelledException(
        System.Runtime.Serialization.SerializationInfo info,
        System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }
}
