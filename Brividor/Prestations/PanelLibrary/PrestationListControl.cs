/*
 * A WinForms user control that lists Prestation objects in a details list view, with a collapsible
 * side panel holding two discounted-price list controls. Assigning PrestationList or calling
 * FilterByDoctorIndexes rebuilds the rows through RefreshPrestationListView, which filters each
 * entry and builds its row with CreateListViewItem. Each row's Tag holds its Prestation, and every
 * selection, click and lookup member reads it back from there. Selecting a single row loads
 * discounted prices through the GetPrestationsDB event and passes the same list to both price
 * controls. SelectedPrestationInApp combines the first selected row, the discount picked in either
 * price control, and parameter values requested through QueryParameterValue.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using App;
using Brividor.Prestations;
using Brividor.GenericDatabaseLibrary;
using Brividor.VelriTra;

using Brividor.ClientClassLibrary;

using Brividor.DorriVio;

namespace Brividor.Prestations.PanelLibrary
{
    public class PrestationListControl : UserControl
    {
        public event PrestationEventHandler PrestationDoubleClicked;
        public event PrestationEventHandler PrestationRightClicked;
        public event PrestationEventHandler PrestationSelected;
        /// <summary>
        /// Raised by SelectedPrestationInApp once per parameter name; if there is no subscriber or
        /// a subscriber returns null, that property returns null.
        /// </summary>
        public event ParameterValueHandler QueryParameterValue;
        /// <summary>
        /// Must have a subscriber before a single row is selected or discounts are refreshed,
        /// because GetPrestationsDBHandler invokes it without a null check.
        /// </summary>
        public event PrestationsDBHandler GetPrestationsDB;
        public event EventHandler DiscountedPricePanelVisibleChange;

        ColumnHeader columnHeaderDoctor = new ColumnHeader();
        ColumnHeader columnHeaderFee = new ColumnHeader();
        /// <summary>
        /// Defaults to true; when false, CreateListViewItem writes a fixed text in the cost column
        /// instead of the cost. Only rows built after the change are affected.
        /// </summary>
        bool billingPermission = true;
        ListViewColumnSorter columnSorter;

        /// <summary>
        /// Static, so one setting is shared by every instance of the control; it is read only while
        /// rows are built, so a change shows after the next refresh.
        /// </summary>
        static bool groupTasks;
        public static bool GroupTasks
        {
            get { return groupTasks; }
            set { groupTasks = value; }
        }

        private IPrestationsDatabase GetPrestationsDBHandler()
        {
            // Also passed as the GetPrestationsDB delegate to both price controls, so they reach
            // the same database through this control's subscriber.
            return GetPrestationsDB();
        }
        public bool BillingPermission
        {
            set { billingPermission = value; }
        }
        bool editPermission;
        public bool EditPermission
        {
            set { editPermission = value; }
        }
        bool feesPermission;
        public bool FeesPermission
        {
            set
            {
                feesPermission = value;
                // Setting true adds the fee column once, placed before the doctor column when that
                // column is present. This keeps it in the same order as the subitems, which
                // CreateListViewItem appends as fee first and then doctor.
                if (feesPermission)
                    if (listViewExtendedPrestations.Columns.Contains(columnHeaderFee) == false)
                    {
                        columnHeaderFee.Text = UiResources.FeeString;
                        columnHeaderFee.Width = 60;
                        columnHeaderFee.TextAlign = HorizontalAlignment.Right;
                        if (listViewExtendedPrestations.Columns.Contains(columnHeaderDoctor))
                            listViewExtendedPrestations.Columns.Insert(listViewExtendedPrestations.Columns.IndexOf(columnHeaderDoctor), columnHeaderFee);
                        else
                            listViewExtendedPrestations.Columns.Add(columnHeaderFee);
                    }
            }
        }
        bool overviewMode;
        public bool OverviewMode
        {
            get { return overviewMode; }
            set
            {
                // Adds the doctor column at the end, or removes it. Existing rows keep their old
                // subitems until the next refresh, which appends the doctor name only while this
                // flag is set.
                overviewMode = value;
                if (overviewMode)
                {
                    if (listViewExtendedPrestations.Columns.Contains(columnHeaderDoctor) == false)
                        listViewExtendedPrestations.Columns.Add(columnHeaderDoctor);
                }
                if (!overviewMode)
                {
                    if (listViewExtendedPrestations.Columns.Contains(columnHeaderDoctor) == true)
                        listViewExtendedPrestations.Columns.Remove(columnHeaderDoctor);
                }
            }
        }
        public bool MultiSelect
        {
            get { return listViewExtendedPrestations.MultiSelect; }
            set { listViewExtendedPrestations.MultiSelect = value; }
        }
        string nameFilter;
        public string NameFilter
        {
            get { return nameFilter; }
            // Changing this filter does not rebuild the rows by itself; call
            // RefreshPrestationListView afterwards. HideDisabled behaves the same way.
            set { nameFilter = value; }
        }
        bool hideDisabled = false;
        public bool HideDisabled
        {
            get { return hideDisabled; }
            set { hideDisabled = value; }
        }
        List<Prestation> prestationList;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<Prestation> PrestationList
        {
            // Setting the list rebuilds the view immediately; a null list leaves the view empty.
            set { prestationList = value; RefreshPrestationListView(); }
        }
        /// <summary>
        /// Clears the rows, both price controls and all groups before rebuilding. Groups must be
        /// cleared so CreateListViewItem creates fresh ones for the current rows.
        /// </summary>
        public void RefreshPrestationListView()
        {
            ClearPrestationList();
            discountedPriceListsControl1.ClearDiscountedPrices();
            discountedPriceListsControl2.ClearDiscountedPrices();
            listViewExtendedPrestations.Groups.Clear();

            if (prestationList == null)
                return;

            // The list is hidden while rows are built, sorted and grouped, and shown again at the
            // end.
            listViewExtendedPrestations.Visible = false;


            List<ListViewItem> LVItems = new List<ListViewItem>();
            foreach (Prestation P in prestationList)
            {
                if (HideDisabled == true)
                    if (P.Disabled == true)
                        continue;

                // A null doctor filter means no filtering; an empty list hides every row.
                if (doctorIndexFilter != null)
                    if (doctorIndexFilter.Contains(P.DoctorIndex) == false)
                        continue;

                // Case-insensitive substring match done by upper-casing both sides, so a filter of
                // "ab" keeps a name like "Cab".
                if (!string.IsNullOrEmpty(NameFilter))
                    if (P.Name.ToUpper().Contains(NameFilter.ToUpper()) == false)
                        continue;

                LVItems.Add(CreateListViewItem(P));

            }
            // Rows are added in one batch, then sorted by the ListViewColumnSorter set in the
            // constructor.
            listViewExtendedPrestations.Items.AddRange(LVItems.ToArray());
            listViewExtendedPrestations.SetGroupState(ListViewGroupState.Collapsible);
            listViewExtendedPrestations.Sort();
            listViewExtendedPrestations.Visible = true;
        }

        public PrestationListControl()
        {
            InitializeComponent();
            // Starts with the price panel collapsed; the visibility event it raises has no
            // subscribers yet at this point.
            HideDiscountedPricePanel();

            discountedPriceListsControl1.Enter += new EventHandler(discountedPriceListsControl1_Enter);
            discountedPriceListsControl2.Enter += new EventHandler(discountedPriceListsControl2_Enter);

            // Delegates
            discountedPriceListsControl1.GetPrestationsDB += new PrestationsDBHandler(GetPrestationsDBHandler);
            discountedPriceListsControl2.GetPrestationsDB += new PrestationsDBHandler(GetPrestationsDBHandler);

            // Runs after InitializeComponent, which sets both controls to false, so the first
            // control ends up with the company filter and the second without it.
            discountedPriceListsControl1.WithCompanyFilter = true;
            discountedPriceListsControl2.WithCompanyFilter = false;

            // Sorting listviews
            this.listViewExtendedPrestations.ListViewItemSorter = columnSorter = new ListViewColumnSorter(this.listViewExtendedPrestations);
            // The doctor column is only configured here; the OverviewMode setter adds it to the
            // list.
            columnHeaderDoctor.Text = UiResources.DoctorString;
            columnHeaderDoctor.Width = 80;
        }

        /// <summary>
        /// Builds one row whose subitems follow the column order: name, time, cost, code, category,
        /// auto callbacks, description, then optional fee and doctor. Adding or reordering a column
        /// here requires the same change to the headers.
        /// </summary>
        ListViewItem CreateListViewItem(Prestation P)
        {
            string autoCallbacksString = "";
            // If anything in the loop throws, a fixed marker text is appended after whatever
            // entries were already built, and the row is still created.
            try
            {
                foreach (AutoCallback AC in P.AutoCallbackList)
                    autoCallbacksString += AC.DaysLater.ToString() + EncodedStringTable.DecodeString(6226) + Prestation.FindPrestation(prestationList, AC.CallbackPrestationID).Name + EncodedStringTable.DecodeString(6235);
            }
            catch
            {
                autoCallbacksString += EncodedStringTable.DecodeString(6242);
            }

            string costString;
            if (billingPermission == false)
                costString = EncodedStringTable.DecodeString(6353);
            else
            {
                costString = P.CostString;
                // When VAT is non-zero, a gross price of Cost × (100 + Vat) / 100 is appended. For
                // example, a cost of 50 with a VAT of 20 gives 50 × 120 / 100 = 60.
                if (P.Vat != 0)
                    costString += string.Format(EncodedStringTable.DecodeString(6360), (P.Cost * (100 + P.Vat) / 100).ToString(EncodedStringTable.DecodeString(6373)));
            }

            ListViewItem LVI = new ListViewItem(P.Name);
            LVI.SubItems.Add(P.TimeMinutes.ToString());
            ListViewItem.ListViewSubItem costSubItem = LVI.SubItems.Add(costString);
            ListViewItem.ListViewSubItem codeSubItem = LVI.SubItems.Add(P.Code.ToString());
            ListViewItem.ListViewSubItem cat = LVI.SubItems.Add(P.Category.Name);

            LVI.SubItems.Add(autoCallbacksString);
            ListViewItem.ListViewSubItem descriptionSubItem = LVI.SubItems.Add(P.Description.Replace(EncodedStringTable.DecodeString(94), EncodedStringTable.DecodeString(6380)));

            // Added only while the fee column exists, so the fee value lines up under it.
            if (feesPermission)
            {
                ListViewItem.ListViewSubItem fee = LVI.SubItems.Add(P.DoctorFee.ToString(EncodedStringTable.DecodeString(6387)));
            }

            if (overviewMode)
            {
                ListViewItem.ListViewSubItem doc = LVI.SubItems.Add(Doctor.GetByDoctorIndex(P.DoctorIndex).ShortNameNoTitle);

            }
            // Every selection, click and lookup member gets the Prestation back from this Tag.
            LVI.Tag = P;
            LVI.ToolTipText = P.Name + EncodedStringTable.DecodeString(6396) + P.TimeMinutes + EncodedStringTable.DecodeString(6415) + costString
                + EncodedStringTable.DecodeString(6444) + Prestation.CurrencySymbol + EncodedStringTable.DecodeString(6447) + P.Code + EncodedStringTable.DecodeString(6468)
                + autoCallbacksString + EncodedStringTable.DecodeString(6493) + P.Description;

            if (P.Disabled == true)
                LVI.ForeColor = Color.LightGray;

            // The group name is the category name when any categories exist. Otherwise it is the
            // first word of the name, so "Crown ceramic" gives "Crown", and a name without a space
            // is used whole.
            if (GroupTasks == true)
            {
                string groupName = null;
                if (Prestation.Categories.Count > 0)
                {
                    groupName = P.Category.Name;
                }
                else if (string.IsNullOrEmpty(P.Name) == false)
                {
                    int spaceIndex = P.Name.IndexOf(' ');
                    if (spaceIndex == -1)
                        groupName = P.Name;
                    else
                        groupName = P.Name.Substring(0, spaceIndex);
                }

                if (string.IsNullOrEmpty(groupName) == false)
                {
                    ListViewGroup Group = null;
                    // Looks up the group by its key, so rows with the same group name share one
                    // group that is created on first use.
                    Group = listViewExtendedPrestations.Groups[groupName];
                    if (Group == null)
                    {
                        Group = new ListViewGroup(groupName, HorizontalAlignment.Left);
                        Group.Name = groupName;
                        listViewExtendedPrestations.Groups.Add(Group);
                    }
                    LVI.Group = Group;
                }
            }


            return LVI;
        }
        public void ClearPrestationList()
        {
            this.listViewExtendedPrestations.Items.Clear();
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<Prestation> SelectedPrestations
        {
            get
            {
                // Returns the Prestations in the order of the list view's SelectedItems
                // collection.
                List<Prestation> selectedPrestations = new List<Prestation>();
                foreach (ListViewItem LVI in listViewExtendedPrestations.SelectedItems)
                {
                    selectedPrestations.Add(LVI.Tag as Prestation);
                }
                return selectedPrestations;
            }
            set
            {
                // Selects exactly the rows whose Prestation is in the given list and deselects
                // every other row; the value must not be null.
                foreach (ListViewItem LVI in listViewExtendedPrestations.Items)
                {
                    if (value.Contains(LVI.Tag as Prestation))
                        LVI.Selected = true;
                    else
                        LVI.Selected = false;
                }
            }
        }
        private void listViewExtendedPrestations_SizeChanged(object sender, EventArgs e)
        {
        }

        private void listViewExtendedPrestations_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (PrestationDoubleClicked == null)
                return;

            // The hit test finds the row under the mouse, so the event is raised only when a row
            // was actually double-clicked.
            ListViewItem LVI = this.listViewExtendedPrestations.HitTest(e.Location).Item;
            if (LVI != null)
                if (LVI.Tag != null)
                    PrestationDoubleClicked(LVI.Tag as Prestation);
        }

        private void listViewExtendedPrestations_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;

            if (PrestationRightClicked == null)
                return;

            ListViewItem LVI = this.listViewExtendedPrestations.HitTest(e.Location).Item;
            if (LVI != null && LVI.Tag != null)
                PrestationRightClicked(LVI.Tag as Prestation);
        }

        private void listViewExtendedPrestations_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Passes the clicked column index to the sorter, which decides the column and
            // direction for sorting.
            columnSorter.SetSortColumn(e.Column);
        }

        private void listViewExtendedPrestations_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListViewItem selectedListViewItem = null;
            // Only the first selected row is taken, even when several are selected.
            if (this.listViewExtendedPrestations.SelectedItems.Count > 0)
                selectedListViewItem = this.listViewExtendedPrestations.SelectedItems[0];

            Prestation P = null;
            if (selectedListViewItem != null)
                if (selectedListViewItem.Tag != null)
                    P = selectedListViewItem.Tag as Prestation;


            // No single task selected
            if (P == null || this.listViewExtendedPrestations.SelectedItems.Count > 1)
            {
                discountedPriceListsControl1.ClearDiscountedPrices();
                discountedPriceListsControl2.ClearDiscountedPrices();

            }
            else
            {
                // Prices are loaded once and the same list is shared by both controls. The panel
                // is opened and focused only when the first control shows at least one price; this
                // handler never collapses it.
                var DiscountedPriceList = GetPrestationsDBHandler().LoadDiscountedPricesFromTask(P);
                discountedPriceListsControl1.SetDiscountedPrices(P, DiscountedPriceList);
                discountedPriceListsControl2.SetDiscountedPrices(P, DiscountedPriceList);
                if (discountedPriceListsControl1.VisibleDiscounts > 0)
                {
                    ShowDiscountedPricePanel();
                    discountedPriceListsControl1.Focus();
                }
            }
            // Raised with null when nothing is selected. With a multiple selection, subscribers
            // receive the first selected Prestation, although the discount controls were cleared.
            if (PrestationSelected != null)
                PrestationSelected(P);
        }
        /// <summary>
        /// Selects and focuses the first row whose code matches exactly, using a case-sensitive
        /// comparison, and leaves other rows selected as they were. Any exception is swallowed and
        /// the method returns false.
        /// </summary>
        internal bool SelectPrestationByCode(string code)
        {
            try
            {
                foreach (ListViewItem LVI in this.listViewExtendedPrestations.Items)
                {
                    if (String.Compare((LVI.Tag as Prestation).Code, code, false) == 0)
                    {
                        LVI.Selected = true;
                        LVI.Focused = true;
                        return true;
                    }
                }
            }
            catch { }
            return false;
        }
        Patient patient;
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Patient Patient
        {
            get { return patient; }
            set
            {
                patient = value;
                // Only the first price control receives the patient.
                discountedPriceListsControl1.Patient = patient;
            }
        }
        string discountNameFilter;
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string DiscountNameFilter
        {
            get { return discountNameFilter; }
            set
            {
                discountNameFilter = value;
                discountedPriceListsControl1.DiscountNameFilter = discountNameFilter;
                discountedPriceListsControl2.DiscountNameFilter = discountNameFilter;
            }
        }
        /// <summary>
        /// Reloads prices only when exactly one row is selected, and does not change whether the
        /// panel is visible.
        /// </summary>
        public void RefreshDiscountedPrices()
        {
            List<Prestation> prestations = this.SelectedPrestations;
            if (prestations.Count != 1)
                return;
            Prestation P = prestations[0];
            var DiscountedPriceList = GetPrestationsDBHandler().LoadDiscountedPricesFromTask(P);
            discountedPriceListsControl1.SetDiscountedPrices(P, DiscountedPriceList);
            discountedPriceListsControl2.SetDiscountedPrices(P, DiscountedPriceList);

        }
        public void ToggleDiscountedPricePanel()
        {
            if (splitContainerPrestationList.Panel2Collapsed)
                ShowDiscountedPricePanel();
            else
                HideDiscountedPricePanel();
        }
        /// <summary>
        /// Notifies subscribers with null event arguments; HideDiscountedPricePanel does the same.
        /// </summary>
        public void ShowDiscountedPricePanel()
        {
            splitContainerPrestationList.Panel2Collapsed = false;
            if (DiscountedPricePanelVisibleChange != null)
                DiscountedPricePanelVisibleChange(this, null);
        }
        public bool DiscounedPricePanelVisible
        {
            get { return (splitContainerPrestationList.Panel2Collapsed == false); }
        }
        public void HideDiscountedPricePanel()
        {
            splitContainerPrestationList.Panel2Collapsed = true;
            // Clearing both selections means a hidden panel leaves no discount for
            // SelectedPrestationInApp to pick up.
            discountedPriceListsControl1.ClearSelection();
            discountedPriceListsControl2.ClearSelection();
            if (DiscountedPricePanelVisibleChange != null)
                DiscountedPricePanelVisibleChange(this, null);
        }
        DiscountedPrice SelectedDiscountedPrice
        {
            get
            {
                // The first control takes precedence. The Enter handlers below clear the other
                // control's selection, so normally only one control holds a selected price.
                if (discountedPriceListsControl1.SelectedDiscountedPrice != null)
                    return discountedPriceListsControl1.SelectedDiscountedPrice;
                if (discountedPriceListsControl2.SelectedDiscountedPrice != null)
                    return discountedPriceListsControl2.SelectedDiscountedPrice;
                return null;
            }
        }
        Brividor.ClientClassLibrary.Client SelectedDiscountedPriceCompany
        {
            get
            {
                if (discountedPriceListsControl1.SelectedDiscountedPriceCompany != null)
                    return discountedPriceListsControl1.SelectedDiscountedPriceCompany;
                if (discountedPriceListsControl2.SelectedDiscountedPriceCompany != null)
                    return discountedPriceListsControl2.SelectedDiscountedPriceCompany;
                return null;
            }
        }
        /// <summary>
        /// Entering one price control clears the other's selection, so the two never offer
        /// competing discounts.
        /// </summary>
        void discountedPriceListsControl2_Enter(object sender, EventArgs e)
        {
            discountedPriceListsControl1.ClearSelection();
        }

        void discountedPriceListsControl1_Enter(object sender, EventArgs e)
        {
            discountedPriceListsControl2.ClearSelection();
        }


        public PrestationInApp SelectedPrestationInApp
        {
            get
            {
                // Returns null when no row is selected. Otherwise it uses the first selected
                // Prestation together with whichever discount and company are selected in the
                // price controls.
                if (this.SelectedPrestations.Count == 0)
                    return null;

                DiscountedPrice DiscountedPrice = SelectedDiscountedPrice;
                Client DiscountedPriceCompany = SelectedDiscountedPriceCompany;

                Prestation P = SelectedPrestations[0];

                PrestationInApp PInApp = new PrestationInApp(P, DiscountedPrice);
                PInApp.DiscountedPriceCompany = DiscountedPriceCompany;
                if (P.HasParameters)
                {
                    List<string> ParameterNames = P.GetParameters();
                    List<string> ParameterValues = new List<string>();
                    // Asks the host for each parameter in turn. A missing handler or a null answer
                    // cancels the whole result, and no partially filled object is returned.
                    foreach (string ParameterName in ParameterNames)
                    {
                        if (QueryParameterValue == null)
                            return null;
                        string result = QueryParameterValue(ParameterName);
                        if (result == null)
                            return null;
                        ParameterValues.Add(result);
                    }
                    // The collected values are joined into one string with a separator, in the
                    // order GetParameters returned the names.
                    PInApp.ParameterValues = string.Join(EncodedStringTable.DecodeString(6524), ParameterValues.ToArray());
                }

                return PInApp;
            }
        }
        List<int> doctorIndexFilter;
        /// <summary>
        /// Stores the list reference itself and rebuilds at once; passing null removes the doctor
        /// filter.
        /// </summary>
        public void FilterByDoctorIndexes(List<int> filter)
        {
            this.doctorIndexFilter = filter;
            this.RefreshPrestationListView();
        }

        private void listViewExtendedPrestations_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+A selects every row; each change in selection raises the usual selection
            // events.
            if (e.KeyCode == Keys.A)
                if (KeyboardHelper.IsControlKeyPressed == true)
                    foreach (ListViewItem LVI in listViewExtendedPrestations.Items)
                        LVI.Selected = true;
        }

        private void splitContainerDiscountedPrices_Panel2_Paint(object sender, PaintEventArgs e)
        {

        }
        /// <summary>
        /// Shows the selected discount's details in label1 with the default header, and returns
        /// whether a discount was given.
        /// </summary>
        bool SelectedDiscountedPriceChange(DiscountedPrice discountedPrice)
        {
            return SelectedDiscountedPriceChange(discountedPrice, EncodedStringTable.DecodeString(6527));
        }

        bool SelectedDiscountedPriceChange(DiscountedPrice discountedPrice, string header)
        {
            // A null discount puts a fixed text in the label and returns false.
            if (discountedPrice == null)
            {
                label1.Text = EncodedStringTable.DecodeString(6554);
                return false;
            }
            // The format has four placeholders: the header, the price notes, the price list name
            // and the price list notes.
            label1.Text = String.Format(EncodedStringTable.DecodeString(6617),
                header,
                discountedPrice.Notes,
                discountedPrice.DiscountedPriceList.Name,
                discountedPrice.DiscountedPriceList.Notes
            );
            return true;
        }
        /// <summary>
        /// The two selection handlers differ only in the header passed, so the label shows which
        /// control the discount came from.
        /// </summary>
        bool discountedPriceListsControl2_DiscountedPriceSelected(DiscountedPrice discountedPrice)
        {
            return SelectedDiscountedPriceChange(discountedPrice, EncodedStringTable.DecodeString(6680));
        }

        private bool discountedPriceListsControl1_DiscountedPriceSelected(DiscountedPrice discountedPrice)
        {
            return SelectedDiscountedPriceChange(discountedPrice);
        }

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // Disposes the component container when there is one, then lets the base class dispose
            // the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the outer split holds the list on the left and the inner split on the
        /// right. The inner split holds the first price control and, beside it, the second control
        /// plus a group box with the details label. Layout is suspended until every child is
        /// configured.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PrestationListControl));
            this.splitContainerPrestationList = new SplitContainer();
            this.listViewExtendedPrestations = new ListViewExtended();
            this.columnHeaderName = new ColumnHeader();
            this.columnHeaderTime = new ColumnHeader();
            this.columnHeaderCost = new ColumnHeader();
            this.columnHeaderCode = new ColumnHeader();
            this.columnHeaderCategory = new ColumnHeader();
            this.columnHeaderAutoCallbacks = new ColumnHeader();
            this.columnHeaderDescription = new ColumnHeader();
            this.splitContainerDiscountedPrices = new SplitContainer();
            this.discountedPriceListsControl1 = new DiscountedPriceListsControl();
            this.discountedPriceListsControl2 = new DiscountedPriceListsControl();
            this.groupBox1 = new GroupBox();
            this.label1 = new Label();
            this.splitContainerPrestationList.Panel1.SuspendLayout();
            this.splitContainerPrestationList.Panel2.SuspendLayout();
            this.splitContainerPrestationList.SuspendLayout();
            this.splitContainerDiscountedPrices.Panel1.SuspendLayout();
            this.splitContainerDiscountedPrices.Panel2.SuspendLayout();
            this.splitContainerDiscountedPrices.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerPrestationList
            // 
            resources.ApplyResources(this.splitContainerPrestationList, EncodedStringTable.DecodeString(6721));
            this.splitContainerPrestationList.Name = EncodedStringTable.DecodeString(6721);
            this.splitContainerPrestationList.Panel1.Controls.Add(this.listViewExtendedPrestations);
            this.splitContainerPrestationList.Panel2.Controls.Add(this.splitContainerDiscountedPrices);
            // 
            // listViewExtendedPrestations
            // 
            this.listViewExtendedPrestations.Activation = ItemActivation.OneClick;
            this.listViewExtendedPrestations.Columns.AddRange(new ColumnHeader[] {
                this.columnHeaderName,
                this.columnHeaderTime,
                this.columnHeaderCost,
                this.columnHeaderCode,
                this.columnHeaderCategory,
                this.columnHeaderAutoCallbacks,
                this.columnHeaderDescription});
            resources.ApplyResources(this.listViewExtendedPrestations, EncodedStringTable.DecodeString(1381));
            this.listViewExtendedPrestations.FullRowSelect = true;
            this.listViewExtendedPrestations.GridLines = true;
            this.listViewExtendedPrestations.HideSelection = false;
            this.listViewExtendedPrestations.Name = EncodedStringTable.DecodeString(1381);
            this.listViewExtendedPrestations.ShowItemToolTips = true;
            this.listViewExtendedPrestations.Sorting = SortOrder.Ascending;
            this.listViewExtendedPrestations.UseCompatibleStateImageBehavior = false;
            this.listViewExtendedPrestations.View = View.Details;
            this.listViewExtendedPrestations.ColumnClick += new ColumnClickEventHandler(this.listViewExtendedPrestations_ColumnClick);
            this.listViewExtendedPrestations.SelectedIndexChanged += new EventHandler(this.listViewExtendedPrestations_SelectedIndexChanged);
            this.listViewExtendedPrestations.SizeChanged += new EventHandler(this.listViewExtendedPrestations_SizeChanged);
            this.listViewExtendedPrestations.KeyDown += new KeyEventHandler(this.listViewExtendedPrestations_KeyDown);
            this.listViewExtendedPrestations.MouseClick += new MouseEventHandler(this.listViewExtendedPrestations_MouseClick);
            this.listViewExtendedPrestations.MouseDoubleClick += new MouseEventHandler(this.listViewExtendedPrestations_MouseDoubleClick);
            // 
            // column headers
            // 
            resources.ApplyResources(this.columnHeaderName, EncodedStringTable.DecodeString(460));
            resources.ApplyResources(this.columnHeaderTime, EncodedStringTable.DecodeString(487));
            resources.ApplyResources(this.columnHeaderCost, EncodedStringTable.DecodeString(514));
            resources.ApplyResources(this.columnHeaderCode, EncodedStringTable.DecodeString(541));
            resources.ApplyResources(this.columnHeaderCategory, EncodedStringTable.DecodeString(6752));
            resources.ApplyResources(this.columnHeaderAutoCallbacks, EncodedStringTable.DecodeString(568));
            resources.ApplyResources(this.columnHeaderDescription, EncodedStringTable.DecodeString(5278));
            // 
            // splitContainerDiscountedPrices
            // 
            resources.ApplyResources(this.splitContainerDiscountedPrices, EncodedStringTable.DecodeString(6781));
            this.splitContainerDiscountedPrices.FixedPanel = FixedPanel.Panel1;
            this.splitContainerDiscountedPrices.Name = EncodedStringTable.DecodeString(6781);
            this.splitContainerDiscountedPrices.Panel1.Controls.Add(this.discountedPriceListsControl1);
            this.splitContainerDiscountedPrices.Panel2.Controls.Add(this.discountedPriceListsControl2);
            this.splitContainerDiscountedPrices.Panel2.Controls.Add(this.groupBox1);
            this.splitContainerDiscountedPrices.Panel2.Paint += new PaintEventHandler(this.splitContainerDiscountedPrices_Panel2_Paint);
            // 
            // discountedPriceListsControl1
            // 
            resources.ApplyResources(this.discountedPriceListsControl1, EncodedStringTable.DecodeString(6812));
            this.discountedPriceListsControl1.Name = EncodedStringTable.DecodeString(6812);
            this.discountedPriceListsControl1.WithCompanyFilter = false;
            this.discountedPriceListsControl1.DiscountedPriceSelected += new DiscountedPriceHandler(this.discountedPriceListsControl1_DiscountedPriceSelected);
            // 
            // discountedPriceListsControl2
            // 
            resources.ApplyResources(this.discountedPriceListsControl2, EncodedStringTable.DecodeString(6879));
            this.discountedPriceListsControl2.Name = EncodedStringTable.DecodeString(6879);
            this.discountedPriceListsControl2.WithCompanyFilter = false;
            this.discountedPriceListsControl2.DiscountedPriceSelected += new DiscountedPriceHandler(this.discountedPriceListsControl2_DiscountedPriceSelected);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBox1, EncodedStringTable.DecodeString(1400));
            this.groupBox1.Name = EncodedStringTable.DecodeString(1400);
            this.groupBox1.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, EncodedStringTable.DecodeString(6942));
            this.label1.Name = EncodedStringTable.DecodeString(6942);
            // 
            // PrestationListControl
            // 
            resources.ApplyResources(this, EncodedStringTable.DecodeString(690));
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerPrestationList);
            this.Name = EncodedStringTable.DecodeString(6995);
            this.splitContainerPrestationList.Panel1.ResumeLayout(false);
            this.splitContainerPrestationList.Panel2.ResumeLayout(false);
            this.splitContainerPrestationList.ResumeLayout(false);
            this.splitContainerDiscountedPrices.Panel1.ResumeLayout(false);
            this.splitContainerDiscountedPrices.Panel2.ResumeLayout(false);
            this.splitContainerDiscountedPrices.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Designer-created child controls; the seven base column headers here are the ones
        /// CreateListViewItem fills in order.
        /// </summary>
        private ListViewExtended listViewExtendedPrestations;
        private ColumnHeader columnHeaderName;
        private ColumnHeader columnHeaderTime;
        private ColumnHeader columnHeaderCost;
        private ColumnHeader columnHeaderCode;
        private ColumnHeader columnHeaderAutoCallbacks;
        private ColumnHeader columnHeaderDescription;
        private SplitContainer splitContainerPrestationList;
        private ColumnHeader columnHeaderCategory;
        private SplitContainer splitContainerDiscountedPrices;
        private DiscountedPriceListsControl discountedPriceListsControl1;
        private DiscountedPriceListsControl discountedPriceListsControl2;
        private GroupBox groupBox1;
        private Label label1;
    }
}
