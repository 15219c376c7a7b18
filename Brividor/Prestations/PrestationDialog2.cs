/*
 * Implements a modal editor for a single Prestation and, through it, the prestation's
 * auto-callbacks, discounted prices, per-prestation availabilities and doctor fee. The Prestation
 * setter fills the controls, and the getter copies them back into the same object, so callers set
 * Prestation before showing the dialog and read it after OK. Data the form cannot reach on its own
 * comes through the events: existing codes, price lists, permission to touch a price in use, code
 * generation, and loading and saving prices and availabilities. Price changes are not written
 * anywhere here; they pile up in PricesToAddOrModify and PricesToDelete for the caller to apply.
 * Availabilities are loaded lazily when their tab is first opened, and they are saved through
 * SaveAvailabilities only if that happened.
 */
namespace Brividor.Prestations
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.IO;

    using Resources = Brividor.Prestations.Properties.Resources;
    using Brividor.IconsProvider;
    using Brividor.VelriTra;
    using Brividor.CommonElleliaHelpers;

    /// <summary>
    /// Dialog window to show and edit Prestation's data
    /// </summary>
    public partial class PrestationDialog2 : Form
    {
        #region Fields and Properties

        /// <summary>
        /// Stays null until the Prestation setter runs or the getter creates a fresh object with ID
        /// 0; several handlers test it to tell a new prestation from a loaded one.
        /// </summary>
        private Prestation __Prestation = null; // Not accessible from outside
        /// <summary>
        /// Raised by nearly every edit handler and cleared only at the end of the Prestation
        /// setter, so loading a prestation does not count as a change.
        /// </summary>
        private bool modified = false;
        /// <summary>
        /// Despite its name, this flag is set only when codeTextBox changes. It gates both the
        /// duplicate-code check in okButton_Click and the warning in codeTextBox_Enter.
        /// </summary>
        private bool nameModified = false;

        /// <summary>
        /// Supplies the prestations a callback can point to: it is the data source of
        /// doctorComboBox and the lookup list for FindPrestation. An empty list disables callback
        /// editing.
        /// </summary>
        private List<Prestation> prestationList = null;
        /// <summary>
        /// Passed to the Prestation constructor when the getter has to create a new object.
        /// </summary>
        private int prestationsTableIndex;
        private bool editPermission;

        /// <summary>
        /// Remains null until the availability tab is first selected. okButton_Click uses null to
        /// mean the availabilities were never loaded, so there is nothing to save.
        /// </summary>
        private List<PrestationAvailability> availabilityList = null;

        /// <summary>
        /// Forwarded unchanged to PrestationAvailabilityDialog when an availability is added.
        /// </summary>
        private List<string> appointmentLocations;

        /// <summary>
        /// Set only by DoctorFeeCalculation. On OK it decides whether the fee settings are pushed
        /// down to the discounted price rows.
        /// </summary>
        private bool doctorFeeRecalculated = false;
        /// <summary>
        /// Guard read by DoctorFeeCalculation. The constructor and the Prestation setter turn it
        /// off while they fill controls, so programmatic value changes do not recompute the fee or
        /// mark it as recalculated.
        /// </summary>
        private bool doctorFeeCalculationEnabled = true;

        /// <summary>
        /// Kept for the life of the form because it remembers the last sorted column and the
        /// current direction between header clicks.
        /// </summary>
        private PriceListViewSorter _priceListViewSorter = new PriceListViewSorter();

        /// <summary>
        /// Without edit permission this always reports false, whatever edits the handlers recorded,
        /// so a read-only dialog never asks to be saved.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]  
        public bool Modified
        {
            get
            {
                return editPermission && modified;
            }

            set
            {
                modified = value;
            }
        }

        /// <summary>
        /// This holds all the prices that have been added, modified or deleted since this dialog box was opened.
        /// </summary>
        public List<DiscountedPrice> PricesToAddOrModify = new List<DiscountedPrice>();
        /// <summary>
        /// Collects prices removed from the list view. It only gets entries that passed the
        /// CheckIfItsOkToModifyADiscountedPriceInUse check. As with PricesToAddOrModify, nothing is
        /// persisted here.
        /// </summary>
        public List<DiscountedPrice> PricesToDelete = new List<DiscountedPrice>();

        /// <summary>
        /// <para>Returns a prestation object with data from controls</para>
        /// <para>Or set all the controls adequatly with data from a given prestation</para>
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]  
        public Prestation Prestation
        {
            // Rebuilds the object from the controls on every read, so each access returns the same
            // instance updated with the current control values. ImportDiscountedScheduleFrom and
            // the availability handlers rely on this when they read it.
            get
            {
                if (__Prestation == null)
                {
                    __Prestation = new Prestation(0, prestationsTableIndex, nameTextBox.Text);
                }
                else
                {
                    __Prestation.Name = nameTextBox.Text;
                }

                __Prestation.Code = codeTextBox.Text;
                __Prestation.Cost = (double)Math.Round(costNumericUpDown.Value, 2);
                __Prestation.Vat = (double)vatNumericUpDown.Value;
                __Prestation.TimeMinutes = (int) timedNumericUpDown.Value;
                __Prestation.Description = infoTextBox.Text;
                __Prestation.Callback = callbackTextBox.Text;
                __Prestation.LongDescription = notesTextBox.Text;
                __Prestation.Disabled = disabledCheckBox.Checked;
                __Prestation.SkipBilling = skipBillingCheckBox.Checked;
                __Prestation.SkipNotice = skipAppointmentConfirmationCheckBox.Checked;
                // Assumes an item is selected; the constructor selects index 0
                // (Category.NoCategory), so a selection exists from the start.
                __Prestation.CategoryID = (categoryComboBox.SelectedItem as Category).ID;
                __Prestation.InternetBooking = internetBookingCheckBox.Checked;
                __Prestation.DoctorFee = (double)Math.Round(doctorFeeNumericUpDown.Value, 2);
                __Prestation.DoctorFeePercentage = calculateDoctorFeeCheckBox.Checked ? (int) doctorFeePercentageNumericUpDown.Value : 0;
                __Prestation.DoctorFeeFixedCost = (int) doctorFeeFixedCostNumericUpDown.Value;
                // custom icon
                __Prestation.CustomIconID = 0;
                // Item i of iconsListView was created from custom icon i in the constructor, so
                // the list index doubles as the icon index. The ID is reset first so that only the
                // currently checked icons remain.
                for (int i = 0; i < iconsListView.Items.Count; i++)
                {
                    if (iconsListView.Items[i].Checked)
                    {
                        __Prestation.AddCustomIcon(i);
                    }
                }
                // Auto-callback
                __Prestation.AutoCallbackList.Clear();
                // The callback list is rebuilt in display order from the AutoCallback objects kept
                // in each row's Tag. Edits in the side panel reach those objects only after
                // SaveAutoCallback has run.
                foreach (ListViewItem item in autoCallbackListView.Items)
                {
                    AutoCallback autoCallback = (item.Tag as AutoCallback);
                    __Prestation.AutoCallbackList.Add(autoCallback);
                }
                
                return __Prestation;
            }

            // The setter keeps the object passed in and maps its fields onto the controls. It
            // calls UpdateDiscountedPriceList, which invokes LoadDiscountedPrices, so that event
            // must be subscribed before this property is set.
            set
            {
                __Prestation = value;
                nameTextBox.Text = __Prestation.Name;
                timedNumericUpDown.Value = __Prestation.TimeMinutes;
                costNumericUpDown.Value = (decimal)__Prestation.Cost;
                vatNumericUpDown.Value = (decimal)__Prestation.Vat;
                try
                {
                    codeTextBox.Text = __Prestation.Code; // 2.2.4.9
                }
                catch // prime volte
                {
                    // If assigning the code throws, the text box receives only the first 29
                    // characters of the code.
                    codeTextBox.Text = __Prestation.Code.Remove(29);
                }
                callbackTextBox.Text = __Prestation.Callback;
                infoTextBox.Text = __Prestation.Description;
                notesTextBox.Text = __Prestation.LongDescription;
                disabledCheckBox.Checked = __Prestation.Disabled;
                skipBillingCheckBox.Checked = __Prestation.SkipBilling;
                skipAppointmentConfirmationCheckBox.Checked = __Prestation.SkipNotice;
                categoryComboBox.SelectedItem = __Prestation.Category;
                internetBookingCheckBox.Checked = __Prestation.InternetBooking;
                // The fee fields are written while calculation is off, so the stored DoctorFee is
                // shown as saved instead of being recomputed from cost, percentage and fixed cost.
                doctorFeeCalculationEnabled = false;
                doctorFeeNumericUpDown.Value = (decimal)__Prestation.DoctorFee;
                doctorFeePercentageNumericUpDown.Value = __Prestation.DoctorFeePercentage;
                doctorFeeFixedCostNumericUpDown.Value = (decimal)__Prestation.DoctorFeeFixedCost;
                // The checkbox is only ever set to true here. A zero percentage leaves it in
                // whatever state it already has.
                if (__Prestation.DoctorFeePercentage != 0)
                {
                    calculateDoctorFeeCheckBox.Checked = true;
                }
                doctorFeeCalculationEnabled = true;
                // icona
                for (int i = 0; i < iconsListView.Items.Count; i++)
                {
                    // Icons are only checked here, never unchecked, so the list starts from the
                    // unchecked state it has after construction.
                    if (__Prestation.HasCustomIcon(i))
                    {
                        iconsListView.Items[i].Checked = true;
                    }
                }
                // Autocallback
                UpdateAutoCallbackList();
                UpdateDiscountedPriceList();
                // End
                modified = false;
                nameModified = false;
            }
        }

        /// <summary>
        /// Expected to return a map from code to a text that describes its owner; okButton_Click
        /// searches that text for the task and warehouse resource strings.
        /// </summary>
        public event ExistingCodesHandler GetExistingCodesForAllDoctors;

        public event DiscountedPriceListHandler GetDiscountedPriceLists;

        /// <summary>
        /// Asked before any discounted price is edited, deleted or rewritten; a false result leaves
        /// that price untouched.
        /// </summary>
        public event DiscountedPriceHandler CheckIfItsOkToModifyADiscountedPriceInUse;

        public event CodeGenerationHandler AutoGenerateCode;

        /// <summary>
        /// Called both to fill the price list and, during import from the price-list dialog, to
        /// find the lists already assigned to this prestation.
        /// </summary>
        public event DiscountedPricesHandler LoadDiscountedPrices;
        /// <summary>
        /// LoadAvailabilities fills the list it is given. SaveAvailabilities receives the same
        /// list, with new entries appended and deleted ones flagged.
        /// </summary>
        public event PrestationAvailabilityHandler LoadAvailabilities;
        public event PrestationAvailabilityHandler SaveAvailabilities;

        #endregion

        #region Constructor and Initialization

        /// <summary>
        /// The three permissions only hide or disable controls: billing hides the discounted-price
        /// tab, edit makes the form read-only, and fees hides the doctor fee column and group.
        /// </summary>
        public PrestationDialog2(List<Prestation> prestationList, bool billingPermission, bool editPermission, bool feesPermission,
            int prestationsTableIndex, List<string> appointmentLocations)
        {
            // Turned off before InitializeComponent so that designer-set values raising
            // ValueChanged do not trigger a fee calculation; it is turned back on at the end of
            // the constructor.
            doctorFeeCalculationEnabled = false;
            InitializeComponent(); // All Winform programs need this

            this.prestationList = prestationList;
            this.editPermission = editPermission;
            this.prestationsTableIndex = prestationsTableIndex;
            this.appointmentLocations = appointmentLocations;

            // NoCategory is added first, so SelectedIndex 0 below selects it and the Prestation
            // getter always finds a Category.
            int idx = categoryComboBox.Items.Add(Category.NoCategory);
            foreach (Category cat in Prestation.Categories)
            {
                idx = categoryComboBox.Items.Add(cat);
            }
            categoryComboBox.SelectedIndex = 0;

            doctorFeeIconLabel.Text = Resources.discounted_prices_list + Prestation.CurrencySymbol + Resources.discounted_to_be_assigned_later;

            // show\hide pages
            if (!billingPermission)
            {
                discountedPricesGroupBox.Visible = false;
                tabControl1.TabPages.Remove(discountedPricingTabPage);
            }
            
            // read only
            if (!editPermission)
            {
                nameTextBox.ReadOnly = codeTextBox.ReadOnly = infoTextBox.ReadOnly = callbackTextBox.ReadOnly = 
                    costNumericUpDown.ReadOnly = timedNumericUpDown.ReadOnly = notesTextBox.ReadOnly =
                    doctorFeeNumericUpDown.ReadOnly = true;
                addCallbackButton.Enabled = deleteCallbackButton.Enabled = autoCallbackListView.Enabled
                    = priceListView.Enabled = vatNumericUpDown.Enabled = disabledCheckBox.Enabled
                    = iconsListView.Enabled = toolStrip1.Enabled = codeGenerationButton.Enabled
                    = categoryComboBox.Enabled = skipBillingCheckBox.Enabled = internetBookingCheckBox.Enabled
                    = skipAppointmentConfirmationCheckBox.Enabled = toolStrip2.Enabled
                    = doctorFeeGroupBox.Enabled = availabilityListView.Enabled = false;
            }

            // Without fee permission the fee column is shrunk to zero width, and the handler below
            // cancels any attempt to resize it, so the user cannot drag it back into view.
            if (!feesPermission)
            {
                doctorFeeGroupBox.Visible = false;
                doctorFeeColumnHeader.Width = 0;
                priceListView.ColumnWidthChanging += (s, ev) =>
                {
                    if (ev.ColumnIndex == doctorFeeColumnHeader.Index)
                    {
                        ev.Cancel = true;
                        ev.NewWidth = 0;
                    }
                };
            }

            // Icons
            for (byte idx2 = 0; idx2 < ScheduleIconsProvider.CustomIconsCount; idx2++)
            {
                // Items, images and ImageIndex are added in step, so item idx2 shows image idx2 of
                // imageList3 and stands for custom icon idx2.
                CustomIcon icon = ScheduleIconsProvider.CustomIcons16[idx2];
                ListViewItem item = iconsListView.Items.Add(icon.Meaning);
                imageList3.Images.Add(icon.Image);
                item.ImageIndex=idx2;
            }

            // Prices
            doctorComboBox.DataSource = prestationList;
            doctorComboBox.DisplayMember = "FullName";
            doctorComboBox.ValueMember = "ID";
            // With no prestations there is nothing a callback could point to, so the callback list
            // and editor are disabled; addCallbackButton_Click checks the same condition.
            if (prestationList.Count == 0)
            {
                autoCallbackListView.Enabled = autoCallbackEditGroupBox.Enabled = false;
            }
            
            // Assigning the sorter makes the ListView sort with it immediately and again after
            // each priceListView.Sort().
            priceListView.ListViewItemSorter = _priceListViewSorter;

            // Image list for the ListView
            ImageList priceListViewImageList = new ImageList();
            // Index 0 is currency_euro and index 1 is office_building; DiscountedPriceToRow always
            // uses index 1.
            priceListViewImageList.ImageSize = new Size(16, 16);
            priceListViewImageList.ColorDepth = ColorDepth.Depth32Bit;
            priceListViewImageList.Images.Add(Resources.currency_euro);
            priceListViewImageList.Images.Add(Resources.office_building);
            priceListView.SmallImageList = priceListViewImageList;

            // set dialog buttons
            AcceptButton = okButton;
            CancelButton = cancelButton;
            // Setting DialogResult on the buttons lets okButton_Click keep the form open simply by
            // resetting DialogResult to None.
            okButton.DialogResult = DialogResult.OK;
            cancelButton.DialogResult = DialogResult.Cancel;
            //
            MaximizeBox = false; FormBorderStyle = FormBorderStyle.FixedSingle;
            //
            disabledCheckBox.CheckedChanged += DisabledCheckBox_CheckedChanged;
            skipBillingCheckBox.CheckedChanged += SkipBillingCheckBox_CheckedChanged;
            skipAppointmentConfirmationCheckBox.CheckedChanged += SkipAppointmentConfirmationCheckBox_CheckedChanged;

            // Lista aggiuntiva icone per il tabcontrol
            toolStrip1.Visible = true;
            tabControl1.ImageList.Images.Add(Resources.information2);
            tabControl1.ImageList.Images.Add(Resources.currency_euro);
            tabControl1.ImageList.Images.Add(Resources.redo);
            tabControl1.ImageList.Images.Add(Resources.handshake);
            tabControl1.ImageList.Images.Add(Resources.flag_red);
            // Tab i gets image i of the tab control's image list, so the order of the tab pages
            // matters.
            for (int i = 0; i < tabControl1.TabCount; i++) tabControl1.TabPages[i].ImageIndex = i;
            autoCallbackListView.GridLines = true;
            autoCallbackListView.View = View.Details;
            autoCallbackListView.HideSelection = false;
            // fine
            doctorFeeCalculationEnabled = true;
        }

        #endregion

        /// <summary>
        /// Each validation failure sets DialogResult to None, which keeps the dialog open. Only
        /// when every check passes are the pending edits committed and OK set.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            // A name that is blank after trimming blocks closing; unlike the code, it cannot be
            // left empty.
            if (nameTextBox.Text.Trim().Length == 0)
            {
                nameErrorProvider.SetError(nameTextBox, "");
                DialogResult = DialogResult.None;
                return;
            }

            string code = codeTextBox.Text.Trim();
            if (string.IsNullOrEmpty(code))
            {
                DialogResult check = MessageBox.Show(Resources.no_prestation_code_will_be_set_for_this, Resources.WarningString, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (check == DialogResult.No)
                {
                    DialogResult = DialogResult.None;
                    return;
                }
            }
            // Check if all is well in the code, let's have a look at other prestations' initials if there's a clash
            if (nameModified)
            {
                Dictionary<string, string> findExistingCodes = GetExistingCodesForAllDoctors.Invoke();
                if (findExistingCodes.ContainsKey(code))
                {
                    string checkString1 = string.Empty;
                    // The owner text is tested for tasks first, then warehouse, and anything else
                    // gets the generic prestation warning; the user can still go ahead by
                    // answering Yes.
                    if (findExistingCodes[code].Contains(Resources.tasks))
                    {
                        checkString1 =
                            string.Format(Resources.ExistingCodeWarningString, Resources.TaskListString);
                    }
                    else if (findExistingCodes[code].Contains(Resources.warehouse))
                    {
                        checkString1 =
                            string.Format(Resources.ExistingCodeWarningString, Resources.WarehouseString);
                    }
                    else
                    {
                        checkString1 = Resources.existing_prestation_code_will_be_modified;
                    }
                    DialogResult check = MessageBox.Show(checkString1, Resources.WarningString, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (check == DialogResult.No)
                    {
                        DialogResult = DialogResult.None;
                        return;
                    }
                }
            }
            // Commits whatever is open in the callback edit panel to the selected row before the
            // dialog closes.
            SaveAutoCallback();
            // Save availability if any
            if (availabilityList != null)
            {
                // Loaded availabilities are already in availabilityList. Only rows with ID 0,
                // which were added in this session, are appended. Rows removed from the view keep
                // their ToDelete flag and stay in the list if they were loaded.
                foreach (ListViewItem item in availabilityListView.Items)
                {
                    PrestationAvailability def = item.Tag as PrestationAvailability;
                    if (def.ID == 0)
                    {
                        availabilityList.Add(def); // save new for Create Prestation
                    }
                }
                SaveAvailabilities(Prestation, availabilityList);
            }
            // Save "calcola compenso dottore" se c'è da salvarli e se i prezzi sono stati caricati dalla tabella
            if (doctorFeeRecalculated)
            {
                int percentageFee = (int)doctorFeePercentageNumericUpDown.Value;
                float fixedFee = (float)doctorFeeFixedCostNumericUpDown.Value;
                if (percentageFee > 0) // only if percentage is different from 0 - checkbox is checked
                {
                    if (priceListView.Items.Count > 0 && doctorFeeToolStripMenuItem.Checked) // aka 'For all rows'
                    {
                        foreach (ListViewItem item in priceListView.Items)
                        {
                            DiscountedPrice price = item.Tag as DiscountedPrice;
                            if (CheckIfItsOkToModifyADiscountedPriceInUse.Invoke(price))
                            {
                                price.DoctorFeePercentage = percentageFee; // set 
                                price.DoctorFeeFixedCost = fixedFee; // set 
                                // The fee is the share of the price left after the fixed cost.
                                // With cost 100, fixed cost 20 and 30 percent, this gives (100 -
                                // 20) * 0.30 = 24.
                                double result = (price.Cost - price.DoctorFeeFixedCost) * (price.DoctorFeePercentage / 100.00f);
                                price.DoctorFee = result;
                                modified = true;
                                DiscountedPriceToRow(price, item);
                                // A price can be added here even if an earlier action already
                                // listed it, so the same object may appear more than once in
                                // PricesToAddOrModify.
                                PricesToAddOrModify.Add(price);
                            }
                        }
                    }
                }
            }
            //
            DialogResult = DialogResult.OK;
        }

        // Event handler - a change happened, data must be saved
        private void textBox_TextChanged(object sender, EventArgs e)
        {
            modified = true;
            if (sender == codeTextBox)
            {
               nameModified = true;
            }
            if (calculateDoctorFeeCheckBox.Checked) DoctorFeeCalculation();
        }

        /// <summary>
        /// Availabilities are fetched only the first time their tab is opened; after that
        /// availabilityList is non-null and the rows are not reloaded.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // ottieni dati disponibilità e crea le gui
            if (tabControl1.SelectedTab == availabilityTabPage)
            {
                if (availabilityList == null)
                {
                    availabilityList = new List<PrestationAvailability>();
                    // Reading Prestation here rebuilds it from the controls, so the handler
                    // receives the current edits, or a new object with ID 0 when nothing was
                    // loaded.
                    LoadAvailabilities(Prestation, availabilityList);
                    foreach (PrestationAvailability p in availabilityList)
                    {
                        AddAvailabiiltyListItem(p);
                    }
                }
            }
        }

        private void nameTextBox_TextChanged(object sender, EventArgs e)
        {
            // The window title follows the name and falls back to the TaskString resource when the
            // name is empty.
            if (string.IsNullOrEmpty(nameTextBox.Text))
            {
                Text = Resources.TaskString;
            }
            else
            {
                Text = nameTextBox.Text;
            }
            modified = true;
        }

        /// <summary>
        /// With a zero cost there is nothing to take a percentage of, so focus is sent to the cost
        /// field instead of opening PercentDialog.
        /// </summary>
        private void hourlyNumericupdown_Keydown(object sender, EventArgs e)
        {
            if (costNumericUpDown.Value == 0)
            {
                costNumericUpDown.Focus();
            }
            else
            {
                PercentDialog form = new PercentDialog(costNumericUpDown.Value, doctorFeeNumericUpDown.Value);
                if (form.ShowDialog() == DialogResult.OK)
                {
                    doctorFeeNumericUpDown.Value = form.Fee;
                }
                form.Dispose();
            }
        }

        /// <summary>
        /// Rebuilds the callback rows from the prestation's list. Column 0 is the number of days
        /// later, column 1 the target prestation's name and column 2 the description, and each
        /// row's Tag is its AutoCallback.
        /// </summary>
        private void UpdateAutoCallbackList()
        {
            autoCallbackListView.Items.Clear();
            foreach (AutoCallback autoCallback in __Prestation.AutoCallbackList)
            {
                Prestation prestazione = Prestation.FindPrestation(this.prestationList, autoCallback.CallbackPrestationID);
                // A callback whose target prestation is not in prestationList gets a warning and
                // no row. The Prestation getter rebuilds the list from the rows, so such a
                // callback is not carried over.
                if (prestazione == null)
                {
                    DialogResult result = Win32MessageBox.Show("Warning: Prestazione effettiva non trovata!"); // shouldn't happen, never deleted
                }
                else
                {
                    ListViewItem item = new ListViewItem(autoCallback.DaysLater.ToString());
                    ListViewItem.ListViewSubItem subItem = item.SubItems.Add(prestazione.Name);
                    ListViewItem.ListViewSubItem subItem2 = item.SubItems.Add(autoCallback.Description);
                    item.Tag = autoCallback;
                    ListViewItem newitem = autoCallbackListView.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Removes only the first selected row. With no selection, indexing SelectedItems throws,
        /// the empty catch swallows it, and nothing happens.
        /// </summary>
        private void deleteCallbackButton_Click(object sender, EventArgs e)
        {
            try
            {
                autoCallbackListView.SelectedItems[0].Remove();
                modified = true;
            }
            catch { }
        }

        private void addCallbackButton_Click(object sender, EventArgs e)
        {
            // A new callback points by default to the first prestation in the list. Selecting the
            // row raises ItemSelectionChanged, which opens the edit panel for it.
            if (prestationList.Count == 0) return;
            AutoCallback autoCallback = new AutoCallback();
            Prestation prestazione = prestationList[0];
            autoCallback.CallbackPrestationID = prestazione.ID;
            ListViewItem item = new ListViewItem(autoCallback.DaysLater.ToString());
            item.Tag = autoCallback;
            item.SubItems.Add(prestazione.Name);
            ListViewItem.ListViewSubItem subItem = item.SubItems.Add(autoCallback.Description);
            ListViewItem newitem = autoCallbackListView.Items.Add(item);
            item.Selected = true;
            modified = true;
        }

        /// <summary>
        /// Writes the panel back into the first selected row, if any row is selected; otherwise it
        /// does nothing.
        /// </summary>
        private void SaveAutoCallback()
        {
            if (autoCallbackListView.SelectedIndices.Count > 0)
            {
                ListViewItem item = autoCallbackListView.SelectedItems[0];
                AutoCallback autoCallback = item.Tag as AutoCallback;
                SaveAutoCallback(autoCallback, item);
                item.Tag = autoCallback;
            }
        }

        /// <summary>
        /// Copies the edit panel into the AutoCallback and refreshes all three columns of its row,
        /// then hides the panel. Without a prestation chosen in doctorComboBox, nothing is saved.
        /// </summary>
        private void SaveAutoCallback(AutoCallback autoCallback, ListViewItem currentItem)
        {
            if (doctorComboBox.SelectedIndex == -1) return;
            autoCallback.DaysLater = (int)daysNumericUpDown.Value;
            // doctorComboBox is bound to prestationList with ValueMember "ID", so SelectedValue is
            // the target prestation's ID.
            autoCallback.CallbackPrestationID = (int) doctorComboBox.SelectedValue;
            currentItem.SubItems[2].Text = autoCallback.Description = descriptionTextBox.Text;
            autoCallback.AskConfirmation = chkAskForConfirmation.Checked;
            currentItem.Tag = autoCallback;
            currentItem.Text = autoCallback.DaysLater.ToString();
            currentItem.SubItems[1].Text = doctorComboBox.Text;
            autoCallbackEditGroupBox.Visible = false;
            modified = true;
        }

        /// <summary>
        /// Loads a callback into the edit panel and shows it. Setting SelectedValue selects the
        /// combo entry with the matching prestation ID.
        /// </summary>
        private void AutoCallbackForm(AutoCallback autoCallback)
        {
            autoCallbackEditGroupBox.Visible = true;
            doctorComboBox.SelectedValue = autoCallback.CallbackPrestationID;
            descriptionTextBox.Text = autoCallback.Description;
            daysNumericUpDown.Value = autoCallback.DaysLater;
            chkAskForConfirmation.Checked = autoCallback.AskConfirmation;
        }

        /// <summary>
        /// Selection changes drive the panel. When a row loses selection, the panel is saved into
        /// that row first; when a row gains selection, the panel is refilled from it. Moving from
        /// row A to row B therefore saves A before loading B.
        /// </summary>
        private void autoCallbackListView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (e.Item.Tag == null) return;
            AutoCallback item = e.Item.Tag as AutoCallback;
            // below, currentitem can be e's item as well, cause it's the same item
            if (e.IsSelected == false)
            {
                SaveAutoCallback(item, e.Item);
                return;
            }
            AutoCallbackForm(item);
            e.Item.Tag = item;
        }

        /// <summary>
        /// Despite the name, this also commits the panel to the selected row before hiding it.
        /// </summary>
        private void cancelautobutton_Click(object sender, EventArgs e)
        {
            SaveAutoCallback();
            autoCallbackEditGroupBox.Visible = false;
        }

        private void autoCallbackEditGroupBox_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows the prices returned by LoadDiscountedPrices for __Prestation, without selecting
        /// any and without adding them to PricesToAddOrModify, since they are already stored.
        /// </summary>
        private void UpdateDiscountedPriceList()
        {
            priceListView.Items.Clear();
            foreach (DiscountedPrice price in LoadDiscountedPrices(__Prestation))
            {
                ListViewItem newItem = AddDiscountedPriceItem(price, false);
            }
        }

        private void loadDiscountedPrices_Click(object sender, EventArgs e)
        {
            if (__Prestation == null) // Mai accada
            {
                DialogResult answer = MessageBox.Show(Resources.saved_prestation_ontained_only_by_these_prices);
                return;
            }

            // Offers the lists returned by GetDiscountedPriceLists. For each chosen list, a new
            // price is created unless this prestation already has one for it.
            DiscountedPriceListChoiceDialog dlpf = new DiscountedPriceListChoiceDialog(GetDiscountedPriceLists.Invoke());
            if (dlpf.ShowDialog() == DialogResult.OK)
            {
                List<string> alreadyAssignedList = new List<string>();
                // The check is made against the stored prices from LoadDiscountedPrices, not
                // against the rows shown, so a list added earlier in this session and not yet
                // saved is not detected.
                List<DiscountedPrice> existingPricesForThisPrestation = LoadDiscountedPrices(__Prestation);
                foreach (DiscountedPriceList item in dlpf.SelectedLists)
                {
                    DiscountedPriceList tmpList = item;
                    if (Prestation.FindDiscountedPriceInCollection(existingPricesForThisPrestation, tmpList))
                    {
                        alreadyAssignedList.Add(tmpList.Name);
                        continue;
                    }
                    DiscountedPrice dp = new DiscountedPrice(__Prestation, tmpList);
                    ListViewItem newItem = AddDiscountedPriceItem(dp);
                    PricesToAddOrModify.Add(dp);
                    newItem.Selected = true;
                    modified = true;
                }
                // The names of any lists that were skipped are joined with " - " and reported in a
                // single warning after the loop.
                if (alreadyAssignedList.Count > 0)
                {
                    string checkString =
                        string.Join(" - ", alreadyAssignedList.ToArray());
                    MessageBox.Show(string.Format(Resources.error_already_assigned_discounted_price, checkString)
                        , "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            dlpf.Dispose();
        }

        /// <summary>
        /// Returns true only if a row was selected, the in-use check allowed the edit and the user
        /// confirmed the dialog. The dialog edits the price object in place, so the row is redrawn
        /// from it.
        /// </summary>
        private bool EditSelectedDiscountedPrice()
        {
            if (priceListView.SelectedItems.Count == 0) return false;
            DiscountedPrice item = priceListView.SelectedItems[0].Tag as DiscountedPrice;
            if (!CheckIfItsOkToModifyADiscountedPriceInUse.Invoke(item)) return false; 
            DiscountedPriceDialog dialog = new DiscountedPriceDialog(true);
            dialog.SelectedDiscountedPrice = item;
            bool found = false;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                found = true;
                modified = true;
                DiscountedPriceToRow(item, priceListView.SelectedItems[0]);
                PricesToAddOrModify.Add(item);        
            }
            dialog.Dispose();
            return found;
        }

        /// <summary>
        /// Appends a row built by DiscountedPriceToRow and optionally selects it. The row is
        /// returned so callers can select it later or ignore it.
        /// </summary>
        private ListViewItem AddDiscountedPriceItem(DiscountedPrice item, bool select = false)
        {
            ListViewItem newItem = new ListViewItem();
            DiscountedPriceToRow(item, newItem);
            ListViewItem result = priceListView.Items.Add(newItem);
            if (select) newItem.Selected=true;
            return newItem;
        }

        /// <summary>
        /// Columns are, in order, list name, cost, VAT, doctor fee and notes, with the
        /// DiscountedPrice kept in Tag. Disabled prices are drawn in grey text.
        /// </summary>
        private static void DiscountedPriceToRow(DiscountedPrice item, ListViewItem row)
        {
            row.Text = item.DiscountedPriceList.Name;
            row.Tag = item;
            // A new ListViewItem holds one subitem for its own text, so a count of one or less
            // means the four extra columns still have to be added. Otherwise they are overwritten
            // in place.
            if (row.SubItems.Count <= 1) // positively untouched
            {
                row.SubItems.Add(item.Cost.ToString(Resources.number_format_2));
                row.SubItems.Add(item.VAT.ToString(Resources.number_format_2));
                row.SubItems.Add(item.DoctorFee.ToString(Resources.number_format_2));
                row.SubItems.Add(item.Notes);
            }
            else
            {
                row.SubItems[1].Text=item.Cost.ToString(Resources.number_format_2);
                row.SubItems[2].Text=item.VAT.ToString(Resources.number_format_2);
                row.SubItems[3].Text=item.DoctorFee.ToString(Resources.number_format_2);
                row.SubItems[4].Text=item.Notes;
            }
            row.ImageIndex = 1;
            if (item.Disabled)
            {
                row.ForeColor = SystemColors.GrayText;
            }
            else
            {
                row.ForeColor = SystemColors.ControlText;
            }
        }

        /// <summary>
        /// Deletes the selected prices after confirmation. Each pass removes or deselects the first
        /// selected row, so the loop ends when nothing is left selected. Refused prices simply stay
        /// in the list.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            if (priceListView.SelectedItems.Count == 0) return;
            if (MessageBox.Show(Resources.RemoveDiscountWarningString, Resources.WarningString, MessageBoxButtons.YesNo, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button2) == DialogResult.No) return;
            try
            {
                while (priceListView.SelectedItems.Count != 0)
                {
                    DiscountedPrice item = priceListView.SelectedItems[0].Tag as DiscountedPrice;
                    if (CheckIfItsOkToModifyADiscountedPriceInUse.Invoke(item))
                    {
                        priceListView.SelectedItems[0].Remove();
                        modified = true;
                        PricesToDelete.Add(item);
                    }
                    else
                    {
                        priceListView.SelectedItems[0].Selected = false;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Reads a list of DiscountedPrice written by button9_Click and merges it into the rows,
        /// matching on the price list name. The user confirms the count first, and any exception,
        /// whether from the file or from reading it, is shown as a message.
        /// </summary>
        private void ImportDiscountedScheduleFrom(string fileName)
        {
            BinaryFormatter b = new BinaryFormatter();
            // The binder lets only the types of an exported price list be read back.
            b.Binder = new Brividor.VelriTra.Serialization.AllowedTypesBinder(priceListTypes);
            FileStream fs = null;
            try
            {
                fs = File.OpenRead(fileName);
                List<DiscountedPrice> listItems = (List<DiscountedPrice>)b.Deserialize(fs);
                if (MessageBox.Show(string.Format(Resources.ConfirmDiscountImportString, listItems.Count), Resources.question, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }
                // Null means the user is asked about each conflict. Once the user ticks
                // SaveAction, the chosen action is reused for every later conflict in this import.
                ImportConflictDialog.Action? defaultResult = null;
                foreach (DiscountedPrice item in listItems)
                {
                    ListViewItem foundItem = priceListView.FindItemWithText(item.DiscountedPriceList.Name);
                    if (foundItem != null)
                    {
                        ImportConflictDialog.Action? result1 = defaultResult; // see at end
                        if (result1 == null)
                        {
                            ImportConflictDialog box = new ImportConflictDialog(item.DiscountedPriceList.Name);
                            // Cancelling stops the whole import, but rows added before the
                            // conflict remain and stay in PricesToAddOrModify.
                            if (box.ShowDialog() == DialogResult.Cancel || box.ActionTaken == ImportConflictDialog.Action.Cancel)
                            { box.Dispose(); break; }
                            result1 = box.ActionTaken;
                            if (box.SaveAction) defaultResult = result1;
                            box.Dispose();
                        }
                        switch (result1)
                        {
                            // Location leaves the switch and falls through to the code below, so
                            // the imported price is added as another row even though one with that
                            // name already exists.
                            case ImportConflictDialog.Action.Location:
                                break;
                            case ImportConflictDialog.Action.Prestation:
                                continue;
                            // Schedule keeps the existing row and copies only the imported notes
                            // into it; its cost, VAT and fee are left as they are.
                            case ImportConflictDialog.Action.Schedule:
                                DiscountedPrice prezzoScontato = (DiscountedPrice)foundItem.Tag;
                                prezzoScontato.Notes = item.Notes;
                                DiscountedPriceToRow(prezzoScontato, foundItem);
                                PricesToAddOrModify.Add(prezzoScontato);
                                modified = true;
                                continue;
                        }
                    }
                    // ID 0 marks the price as new. It is attached to the prestation rebuilt from
                    // the current controls, not to whatever prestation it belonged to in the file.
                    item.ID = 0;
                    item.Prestation = Prestation;
                    ListViewItem addedItem = AddDiscountedPriceItem(item, false);
                    PricesToAddOrModify.Add(item);
                    modified = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (fs != null) fs.Dispose();
            }
        }

        private void button7_Click(object sender, EventArgs e)
        {
            EditSelectedDiscountedPrice();
        }

        /// <summary>
        /// Exports the DiscountedPrice of every row, in the current display order, as a single
        /// binary-serialized List&lt;DiscountedPrice&gt;. ImportDiscountedScheduleFrom reads that
        /// shape back.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            string chosenPath = null;
            SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog();
            dialog.Filter = Resources.discounted_prices_list_or_prestations_filters;
            dialog.FileName = Resources.new_configuration_list_default_name;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                chosenPath = dialog.FileName;
            }
            dialog.Dispose();
            if (string.IsNullOrEmpty(chosenPath)) return;

            List<DiscountedPrice> itemsToSave = new List<DiscountedPrice>();
            foreach (ListViewItem item in priceListView.Items)
            {
                DiscountedPrice listino = item.Tag as DiscountedPrice;
                itemsToSave.Add(listino);
            }
            BinaryFormatter b = new BinaryFormatter();
            var memoryStream = new MemoryStream();
            b.Serialize(memoryStream, itemsToSave);
            File.WriteAllBytes(chosenPath, memoryStream.ToArray());
            memoryStream.Dispose();
        }

        private void buttonImportDiscountedSchedule_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
            dialog.Filter = Resources.discounted_prices_list_or_prestations_filters;
            dialog.FileName = Resources.new_configuration_list_default_name;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                string chosenPath = dialog.FileName;
                ImportDiscountedScheduleFrom(chosenPath);
            }
            dialog.Dispose();
        }

        /// <summary>
        /// Copies cost, doctor fee and VAT from the first selected price to every other row and
        /// queues each changed row, after one confirmation that shows the three values.
        /// </summary>
        private void modifyButton_Click(object sender, EventArgs e)
        {
            if (priceListView.SelectedItems.Count == 0) return;
            DiscountedPrice selectedItem = priceListView.SelectedItems[0].Tag as DiscountedPrice;
            if (MessageBox.Show(string.Format(Resources.confirm_change_prices_of_all_prestations, selectedItem.Cost, selectedItem.VAT, selectedItem.DoctorFee)
                , Resources.question, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
            foreach (ListViewItem item in priceListView.Items)
            {
                DiscountedPrice price = item.Tag as DiscountedPrice;
                if (price != selectedItem)
                {
                    price.Cost = selectedItem.Cost;
                    price.DoctorFee = selectedItem.DoctorFee;
                    price.VAT = selectedItem.VAT;
                    PricesToAddOrModify.Add(price);
                    DiscountedPriceToRow(price, item);
                }
            }
            modified = true;
        }

        /// <summary>
        /// Clicking the same header twice reverses the order. With the sorter's initial column of
        /// 0, the very first click on the name header already sorts descending.
        /// </summary>
        private void priceListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            _priceListViewSorter.SortColumn = e.Column;
            priceListView.Sort();
        }

        private void priceListView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            bool result = EditSelectedDiscountedPrice();
        }

        private void removeAllDiscountsButton_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Resources.ConfirmClearDiscountsString, Resources.WarningString, MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.No)
            {
                return;
            }
            // The loop walks backwards so that removing item i does not shift the indices of rows
            // not yet visited. Prices refused by the in-use check stay in place.
            for (int i = priceListView.Items.Count - 1; i >= 0; i--)
            {
                ListViewItem item = priceListView.Items[i];
                DiscountedPrice price = item.Tag as DiscountedPrice;
                if (CheckIfItsOkToModifyADiscountedPriceInUse.Invoke(price))
                {
                    this.PricesToDelete.Add(price);
                    item.Remove();
                    modified = true;
                }
            }
        }

        private void codeGenerationButton_Click(object sender, EventArgs e)
        {
            // The current name and the ID (0 for a prestation not yet loaded) are passed to
            // AutoGenerateCode, and its result replaces the code, which in turn marks it as
            // changed through textBox_TextChanged.
            codeTextBox.Text = AutoGenerateCode(this.nameTextBox.Text, __Prestation == null ? 0 : __Prestation.ID);
        }

        private void codeHelpButton_Click(object sender, EventArgs e)
        {
            ShowUsefulInformation(Resources.TaskHelpString3);
        }

        private void callbackHelpButton_Click(object sender, EventArgs e)
        {
            ShowUsefulInformation(Resources.TaskHelpString2);
        }

        private void shortDescriptionHelpbutton2_Click(object sender, EventArgs e)
        {
            ShowUsefulInformation(Resources.TaskHelpString1);
        }

        private void ShowUsefulInformation(string label, string caption = "Informazioni utili sul programma")
        {
            DialogResult result = MessageBox.Show(label, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        private void vatHelpButton_Click(object sender, EventArgs e)
        {
            ShowUsefulInformation(Resources.VatHelpString);
        }


        /// <summary>
        /// Protects an existing code. Unless it was already edited in this session, entering a
        /// non-empty code box asks for confirmation. The box keeps focus only if the user answers
        /// Yes while Ctrl is held; in every other case focus moves to the notes box.
        /// </summary>
        private void codeTextBox_Enter(object sender, EventArgs e)
        {
            if (nameModified) return;
            if (!string.IsNullOrEmpty(this.codeTextBox.Text))
            {
                DialogResult result = MessageBox.Show(Resources.CodeChangeWarningString, Resources.WarningString, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                if (result == DialogResult.Yes)
                {
                    if (KeyboardHelper.IsControlKeyPressed) return;
                }
                notesTextBox.Focus();
            }
        }

        private void searchPriceButton_Click(object sender, EventArgs e)
        {
            SimpleTextInputDialog dlg = new SimpleTextInputDialog(Resources.search_amongst_prices
                , Resources.search_label_string, null);
            if (dlg.ShowDialog()==DialogResult.OK)
            {
                // Matches a case-insensitive substring against the list name column and selects
                // and scrolls to the first match only; other selections are left as they are.
                foreach (ListViewItem item in priceListView.Items)
                {
                    if (item.Text.ToUpper().Contains(dlg.TextInput.ToUpper()))
                    {
                        item.Selected = true;
                        item.EnsureVisible();
                        break;
                    }
                }
            }
            dlg.Dispose();
        }

        /// <summary>
        /// Lets each price recompute its cost and fee from its discount list, then queues and
        /// redraws it. Unlike the other price actions, it does not set modified.
        /// </summary>
        private void resetDiscountsAndFeesFollowingNewDiscountList_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in priceListView.Items)
            {
                DiscountedPrice row = item.Tag as DiscountedPrice;
                row.ResetCostAndFeeByDiscountList();
                PricesToAddOrModify.Add(row);
                DiscountedPriceToRow(row, item);
            }
        }

        #region Frecce disponibilità di arrivo specifica per questa prestazione e orario

        private void addAvailabilityButton_Click(object sender, EventArgs e)
        {
            // Reading Prestation rebuilds it from the controls, so the dialog sees the current
            // edits.
            PrestationAvailabilityDialog dlg = new PrestationAvailabilityDialog(this.Prestation, this.appointmentLocations);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The new availability only gets a row here. okButton_Click picks it up later
                // through its ID of 0.
                AddAvailabiiltyListItem(dlg.PrestationAvailability);
            }
            dlg.Dispose();
        }

        /// <summary>
        /// Recurring availabilities show the weekday in column 0 and one-off ones show the date.
        /// The remaining columns are start time, end time, location and notes, and Tag holds the
        /// object itself.
        /// </summary>
        private void AddAvailabiiltyListItem(PrestationAvailability disponibilita)
        {
            ListViewItem item;
            if (disponibilita.DayOfTheWeek.HasValue)
            {
                item = availabilityListView.Items.Add(disponibilita.DayOfTheWeek.ToString());
            }
            else
            {
                item = availabilityListView.Items.Add(disponibilita.DateAndTime.ToShortDateString());
            }
            ListViewItem.ListViewSubItem subitem = item.SubItems.Add(disponibilita.DateAndTime.ToShortTimeString());
            ListViewItem.ListViewSubItem subitem2 = item.SubItems.Add(disponibilita.End.ToShortTimeString());
            ListViewItem.ListViewSubItem subitem3 = item.SubItems.Add(disponibilita.LocationString);
            ListViewItem.ListViewSubItem subitem4 = item.SubItems.Add(disponibilita.Notes);
            item.Tag = disponibilita;
        }

        /// <summary>
        /// Deleted rows are only flagged ToDelete and removed from the view; the actual deletion is
        /// left to SaveAvailabilities.
        /// </summary>
        private void deleteAvailabilityButton_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < availabilityListView.SelectedItems.Count; i++)
            {
                ListViewItem item = availabilityListView.SelectedItems[i];
                (item.Tag as PrestationAvailability).ToDelete = true;
                availabilityListView.Items.Remove(item);
            }
        }

        #endregion

        #region Calcolo Compenso Dottori e Responsabili

        /// <summary>
        /// While automatic calculation is on, the fee field becomes read-only because
        /// DoctorFeeCalculation owns its value.
        /// </summary>
        private void fixedDoctorFeeNumericUpDown_Click(object sender, EventArgs e)
        {
            doctorFeeNumericUpDown.ReadOnly = calculateDoctorFeeCheckBox.Checked;
            if(calculateDoctorFeeCheckBox.Checked) DoctorFeeCalculation();
        }

        private void doctorFeePercentageNumericUpDown_Click(object sender, EventArgs e)
        {
            if(calculateDoctorFeeCheckBox.Checked) DoctorFeeCalculation();
        }

        /// <summary>
        /// Used by checkbox changes such as turning automatic calculation on, so the fee is
        /// recomputed as soon as it is enabled.
        /// </summary>
        private void possibleCheckboxTrigger(object sender, EventArgs e)
        {
            modified = true;
            if (calculateDoctorFeeCheckBox.Checked) DoctorFeeCalculation();
        }

        private void doctorFeeFixedCostNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (calculateDoctorFeeCheckBox.Checked) DoctorFeeCalculation();
        }

        /// <summary>
        /// Computes the fee as (cost - fixed cost) * percentage / 100 in decimal, so cost 80, fixed
        /// cost 10 and 50 percent give 35. It also marks the fee as recalculated so that OK can
        /// push it to the price rows, and shows the warning label.
        /// </summary>
        private void DoctorFeeCalculation()
        {
            if (!doctorFeeCalculationEnabled) return;
            decimal result = (costNumericUpDown.Value - doctorFeeFixedCostNumericUpDown.Value) * (doctorFeePercentageNumericUpDown.Value / 100);
            doctorFeeNumericUpDown.Value = result;
            doctorFeeRecalculated = true;
            colorWarningLabel.Visible = true;
        }
        #endregion

        #region Prestation's icon

        /// <summary>
        /// Checking or unchecking an icon only marks the form modified; the Prestation getter reads
        /// the checked items when it is next accessed.
        /// </summary>
        private void iconsListView_ItemCheckedOrNot(object sender, ItemCheckedEventArgs e)
        {
            modified = true;
        }

        private void DisabledCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            modified = true;
        }

        private void SkipBillingCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            modified = true;
        }

        private void SkipAppointmentConfirmationCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            modified = true;
        }

        #endregion

        /// <summary>
        /// Orders price rows through their DiscountedPrice Tags: column 0 by list name, 1 by cost,
        /// 2 by VAT and 3 by doctor fee. Any other column makes every pair compare equal. sortOrder
        /// is 1 for ascending and -1 for descending.
        /// </summary>
        private class PriceListViewSorter : IComparer
        {
            private int sortColumn;
            private int sortOrder = 1;

            public int SortColumn
            {
                set
                {
                    // Selecting the column that is already active flips the direction; selecting a
                    // different column keeps the current direction.
                    if (sortColumn == value)
                    {
                        sortOrder *= -1;
                    }
                    sortColumn = value;
                }
            }

            public int Compare(object x, object y)
            {
                DiscountedPrice first = (DiscountedPrice)((ListViewItem)x).Tag;
                DiscountedPrice second = (DiscountedPrice)((ListViewItem)y).Tag;
                int result = 0;
                switch (sortColumn)
                {
                    case 0:
                        result = string.Compare(first.DiscountedPriceList.Name, second.DiscountedPriceList.Name);
                        break;
                    case 1:
                        result = first.Cost.CompareTo(second.Cost);
                        break;
                    case 2:
                        result = first.VAT.CompareTo(second.VAT);
                        break;
                    case 3:
                        result = first.DoctorFee.CompareTo(second.DoctorFee);
                        break;
                }
                result *= sortOrder;
                return result;
            }
        }

        // The types of an exported price list.
        private static readonly Type[] priceListTypes = new Type[] {
            typeof(List<DiscountedPrice>),
            typeof(DiscountedPrice),
            typeof(DiscountedPrice[]),
            typeof(DiscountedPriceList),
            typeof(Prestation),
            typeof(List<AutoCallback>),
            typeof(AutoCallback),
            typeof(AutoCallback[])
        };
    }
}
