/*
 * Builds and manages the bills shown in this control: advance-payment receipts, bill lines made
 * from lab tests, prestations, warehouse items or blank rows, the tab for each open bill, and the
 * active bill numbering. The fields currentBill, billChanged and footerEditable are shared across
 * these methods. GetAndStoreCurrentBill writes to the database only while billChanged is set.
 * Row-adding methods turn footerEditable off and hide the bill controls, add the row, redo the
 * layout, then show the controls and turn footerEditable back on. Switching numbering saves the
 * old options, closes every bill, then loads the new options and database index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using Brividor.Prestations;
using Brividor.WarehouseClassLibrary;
using Brividor.LabClassLibrary;
using Brividor.ClientClassLibrary;
using Brividor.AppointmentClassLibrary;
using Brividor.ExtendedElleliaControls;
using BillPrinting;
using Brividor.GenericDatabaseLibrary;

namespace Brividor.Billing.BillingControlLibrary
{
    public partial class BillingControl : UserControl
    {
        #region BillingControl methods

        /// <summary>
        /// Returns true only when the user confirms the details dialog, and false for a null bill,
        /// a failed creation or a cancel. The pending edits of the current bill are stored first,
        /// before the new receipt changes tabs.
        /// </summary>
        private bool CreateAdvancePaymentBill(Bill b)
        {
            bool returnstatement = false;
            if (b == null)
                return returnstatement;
            GetAndStoreCurrentBill();
            // The receipt is created and stored before the dialog is shown, so a cancel has to
            // delete it again. A null result or an ID of 0 counts as a failed creation.
            Bill newbill = billingDatabase.CreateProgressiveBill(Options.BillNumberSuffix, BillType.AdvanceReceipt);
            if ((newbill == null) || (newbill.ID == 0))
            {
                return returnstatement;
            }

            // The date interval the database reports as available for this receipt number and year
            // is handed to the details dialog.
            List<DateTime> dates =
                billingDatabase.GetAvailableDateIntervalForNumber(newbill.Number, newbill.Date.Year, BillType.AdvanceReceipt);


            // The receipt takes the source bill's client and format preset, points back to it
            // through IDRef, and is marked paid today with the source bill's payment method and
            // code.
            Bill.CopyClient(b, newbill);
            newbill.FormatPresetName = b.FormatPresetName;
            newbill.IDRef = b.ID;
            newbill.Paid = true;
            newbill.PaymentDate = System.DateTime.Now.Date;
            newbill.PaymentMethod = b.PaymentMethod;
            newbill.PaymentCode = b.PaymentCode;

            BillDetailsDialog dlg = new BillDetailsDialog(newbill, dates, this);
            DialogResult result = dlg.ShowDialog();
            dlg.Dispose();

            // Only Cancel discards the receipt; any other dialog result goes on to fill it.
            if (result == DialogResult.Cancel)
            {
                billingDatabase.DeleteBill(newbill);
                return returnstatement;
            }

            // Adding with select true selects the receipt's tab; the line below comes from
            // CreateNewBillItemForSelectedBill, which works on currentBill.
            AddBillToControl(newbill, true);

            billChanged = true;
            footerEditable = false;
            SetBillControlsVisible(false);

            BillItem item = CreateNewBillItemForSelectedBill();
            // The receipt gets a single line whose description joins two resource strings with the
            // source bill's number and short date, and whose amount is the source bill's
            // AdvancedPayment.
            item.Description = ResourceStrings.GetString(3016) + b.Number.ToString() + ResourceStrings.GetString(3049) + b.Date.ToShortDateString();
            item.Amount = b.AdvancedPayment;
            billItemsGrid.AddRow(item);


            LayoutBillControls();

            SetBillControlsVisible(true);

            footerEditable = true;
            billChanged = true;

            returnstatement = true;

            // billChanged was set just above, so this call recalculates totals and writes the
            // receipt.
            GetAndStoreCurrentBill();

            // Stores the receipt's ID on the source bill, so each of the two bills now refers to
            // the other through IDRef.
            b.IDRef = newbill.ID;
            billingDatabase.ModifyBill(b);

            return returnstatement;
        }

        /// <summary>
        /// Makes one bill line per lab test. When the Quantity column is shown, a test matching an
        /// existing line by code, description and price adds 1 to that line's quantity. For
        /// example, three tests with the same code, description and price end up as one line with
        /// quantity 3 if the first test's quantity is 1.
        /// </summary>
        private List<BillItem> BuildItemsFromLabTests(List<LabFileTest> tests)
        {
            List<BillItem> items = new List<BillItem>();
            foreach (LabFileTest lft in tests)
            {
                BillItem item = null;
                if (Convert.ToBoolean(Options.BillColumnsToShow & BillColumnFlags.Quantity))
                {
                    item = BillItem.FindInList(items, lft.LabTest.Code, lft.LabTest.Description, lft.Price);
                    if (item != null)
                    {
                        item.Quantity += 1;
                        item.CalculateAmount();
                        continue;
                    }
                }
                // New lines are created with the current BillsTableIndex. The amount is calculated
                // from unit price and quantity before the VAT percent is set, and the
                // VAT-inclusive amount is then scaled by 1 + VatPercent/100.
                item = new BillItem(billingDatabase.BillsTableIndex);
                item.Code = lft.LabTest.Code;
                item.Description = lft.LabTest.Description;
                item.UnitPrice = lft.Price;
                item.Quantity = lft.Quantity;
                item.CalculateAmount();
                item.VatPercent = lft.VAT;
                item.AmountPlusVat = item.Amount * (1 + item.VatPercent / 100);
                items.Add(item);
            }
            return items;
        }

        /// <summary>
        /// Turns an appointment's prestations into bill lines, skipping any marked SkipBilling.
        /// With the Quantity column shown, a prestation that FindTaskInList matches to an existing
        /// line adds 1 to that line's quantity. Its amount and VAT-inclusive amount are then
        /// recomputed.
        /// </summary>
        private List<BillItem> BuildItemsFromPrestations(List<PrestationInApp> tasks,
            Appointment altApp = null)
        {
            List<string> wrongbilling = new List<string>();

            List<BillItem> items = new List<BillItem>();
            foreach (PrestationInApp pia in tasks)
            {
                if (pia.SkipBilling)
                    continue;


                BillItem item = null;

                double ItemCost, ItemCostDoctor;

                if (Convert.ToBoolean( Options.BillColumnsToShow & BillColumnFlags.Quantity))
                {
                    // With the quantity column shown, a prestation that matches an existing line
                    // raises that line's quantity by 1 and its amount is recalculated.
                    item = BillItem.FindTaskInList(items, pia);
                    if (item != null)
                    {
                        item.Quantity += 1;
                        item.CalculateAmount();
                        item.AmountPlusVat = item.Amount * (1 + item.VatPercent / 100);
                        continue;
                    }
                }

                item = new BillItem(billingDatabase.BillsTableIndex);
                item.Code = pia.Code;
                // The description can carry the doctor's short name, the notes, or both, through
                // resource format strings. The doctor is looked up by the prestation's
                // DoctorIndex. The final format argument is resource string 973 when
                // AddDoctorInfoOnNewLine is set, otherwise empty.
                if (this.Options.AddDoctorToBillItemFromTask)
                {
                    Doctor doc = Doctor.GetByDoctorIndex(pia.DoctorIndex);
                    if (this.Options.AddDoctorNotesToBillItemFromTask)
                    {
                        item.Description = String.Format(ResourceStrings.GetString(3060), 
                            pia.Description, doc.ShortName, doc.Notes, (this.Options.AddDoctorInfoOnNewLine ? 
                            ResourceStrings.GetString(973) : ""));
                    }
                    else
                    {
                        item.Description = String.Format(ResourceStrings.GetString(3095), pia.Description, doc.ShortName, (this.Options.AddDoctorInfoOnNewLine ?  ResourceStrings.GetString(973) : ""));
                    }
                }
                else if (this.Options.AddDoctorNotesToBillItemFromTask)
                {
                    Doctor doc = Doctor.GetByDoctorIndex(pia.DoctorIndex);
                    item.Description = String.Format(ResourceStrings.GetString(3095), pia.Description, doc.Notes, (this.Options.AddDoctorInfoOnNewLine ? ResourceStrings.GetString(973) : ""));
                }
                else
                {
                    item.Description = pia.Description;
                }

                // Descriptions longer than 500 characters are cut to their first 500.
                if (item.Description.Length > 500) item.Description = item.Description.Substring(0, 500);

                ItemCost =  pia.Cost;
                ItemCostDoctor = pia.DoctorFee;
                // A new line always starts with quantity 1, with unit price and amount both equal
                // to the prestation cost.
                item.UnitPrice = item.Amount = ItemCost;
                item.Quantity = 1;
                item.VatPercent = pia.VAT;
                item.AmountPlusVat = item.Amount * (1 + item.VatPercent / 100);
                // The line gets its own Clone() of the discounted price, and the discount company
                // is assigned directly alongside it.
                if (pia.DiscountedPrice != null)
                {
                    item.DiscountedPrice = (DiscountedPrice)pia.DiscountedPrice.Clone();
                    item.DiscountedPriceCompany = pia.DiscountedPriceCompany;    
                }
                
                items.Add(item);
            }

            if (wrongbilling.Count > 0)
            {
                DialogResult res = MessageBox.Show(String.Format(ResourceStrings.GetString(3120), String.Join(ResourceStrings.GetString(973), wrongbilling.ToArray())));
            }

            return items;
        }

        /// <summary>
        /// Shows a bill in a tab. A tab that already holds this bill ID is reused. Otherwise the
        /// selected tab is reused if its Tag is null, as with the blank first tab, and a new tab is
        /// added only when the selected tab already holds a bill.
        /// </summary>
        public void AddBillToControl(Bill bill, bool select)
        {
            TabPage selTab = billTabs.SelectedTab;
            TabPage tab = FindBillTabPage(bill.ID);
            if (tab != null)
            {
                selTab = tab;
            }
            else if ((selTab == null) || (selTab.Tag != null))
            {
                selTab = new TabPage();

                // footerEditable is held false while the tab is added, then set back to whatever
                // it was before.
                bool oldIgnore = footerEditable;
                footerEditable = false;
                selTab.AutoScroll = true;
                billTabs.TabPages.Add(selTab);
                footerEditable = oldIgnore;

            }

            selTab.Tag = bill;
            selTab.Text = String.Format(ResourceStrings.GetString(3189), bill.Number, bill.ClientFullName, bill.Date);
            // Unpaid bills get icon 0 and paid bills icon 1, estimates 2, refunds 3 and advance
            // receipts 4. Any other type keeps the tab's existing icon.
            switch (bill.Type)
            {
                case BillType.Bill:
                    selTab.ImageIndex = bill.Paid ? 1 : 0;
                    break;
                case BillType.Estimate:
                    selTab.ImageIndex = 2;
                    break;
                case BillType.Refund:
                    selTab.ImageIndex = 3;
                    break;
                case BillType.AdvanceReceipt:
                    selTab.ImageIndex = 4;
                    break;
            }

            // The bill is selected when asked to, or when it sits in the only tab.
            if ((select) || (billTabs.TabCount == 1))
            {
                bool o = SelectBillById(bill.ID);
            }
        }

        /// <summary>
        /// The first tab is kept as the blank tab. It takes the background panel, loses its bill
        /// Tag and is selected, and every other tab is removed. footerEditable is held false during
        /// this and then restored.
        /// </summary>
        public void ClearControlBills(bool checkCache)
        {
            TabPage blank = billTabs.TabPages[0];
            backgroundPanel.Parent = blank;
            blank.Tag = null;
            bool oldIgnore = footerEditable;
            footerEditable = false;
            billTabs.SelectTab(blank);
            ClearBillDisplay();
            foreach (TabPage tp in billTabs.TabPages)
            {
                if (tp == blank)
                    continue;

                billTabs.TabPages.Remove(tp);
            }
            footerEditable = oldIgnore;

            if (checkCache)
                billingDatabase.CheckCacheLevel();
        }

        #region billingOptions
        /// <summary>
        /// Adds one drop-down entry per bill numbering, tagged with its BillNumbering, then starts
        /// on the numbering with key 0. Its options are loaded before the bill controls and layout
        /// are built, and the database is switched to index 0. This requires an entry with key 0.
        /// </summary>
        public void SetupBillNumberings()
        {
            foreach (KeyValuePair<int, BillNumbering> bn in BillingDB.BillNumberings)
            {
                ToolStripItem citem = billNumberingButton.DropDownItems.Add(bn.Value.Name);
                citem.Tag = bn.Value;
                citem.Click += OnBillNumberingItemClick;
            }

            CurrentBillNumbering = BillingDB.BillNumberings[0];
            CurrentBillNumbering.Options = BillingDB.LoadBillNumberingOptions(0);
            InitializeBillControls();
            ConfigureBillLayout();
            billingDatabase.ChangeBillingIndex(0);

            UpdateBillNumberingButtonText();
            RefreshBillView();
        }

        public BillNumbering CurrentBillNumbering
        {
            get { return billNumbering; }
            private set { billNumbering = value; }
        }

        /// <summary>
        /// Picks the numbering whose key is the doctor's bills-table index.
        /// </summary>
        public void ChangeDoctor(Doctor currentDoctor)
        {
            int billindex = currentDoctor.objectIndexes[DoctorTables.BillsTable];
            ChangeBillNumbering(billindex);
        }

        public void ChangeBillNumbering(int billingIndex)
        {
            ChangeBillNumbering(BillingDB.BillNumberings[billingIndex]);
        }

        /// <summary>
        /// Returns early when the numbering is already current. The outgoing numbering's options
        /// are saved and all bills are stored and closed while the database still uses the old
        /// index. Its options are then disposed, and the new numbering's options and database index
        /// are loaded.
        /// </summary>
        public void ChangeBillNumbering(BillNumbering billNumbering)
        {
            if (CurrentBillNumbering == billNumbering)
                return;

            if (CurrentBillNumbering != null)
            {
                billingDatabase.SaveBillingOptions(CurrentBillNumbering);

                CloseAllBills();
                this.CurrentBillNumbering.Options.Dispose();
                CurrentBillNumbering.Options = null;
            }
            CurrentBillNumbering = billNumbering;
            CurrentBillNumbering.Options = billingDatabase.LoadBillNumberingOptions(CurrentBillNumbering.BillTableIndex);
            billingDatabase.ChangeBillingIndex(billNumbering.BillTableIndex);


            UpdateBillNumberingButtonText();
            RefreshBillView();
        }

        /// <summary>
        /// A numbering without a name shows resource string 3236 on the button.
        /// </summary>
        private void UpdateBillNumberingButtonText()
        {
            string name = CurrentBillNumbering.Name;
            if (name != null) { this.billNumberingButton.Text = name; }
            else { this.billNumberingButton.Text = ResourceStrings.GetString(3236); }
        }

        /// <summary>
        /// The Tag was set to the BillNumbering in SetupBillNumberings.
        /// </summary>
        private void OnBillNumberingItemClick(object sender, EventArgs e)
        {
            BillNumbering bn = (BillNumbering)((ToolStripItem)sender).Tag;
            ChangeBillNumbering(bn);
        }

        #endregion

        /// <summary>
        /// Works only on a bill that has been stored (ID not 0), and asks a Yes/No question whose
        /// default is No. Every line is returned to the warehouse before the bill is deleted and
        /// its tab closed.
        /// </summary>
        private void DeleteCurrentBill()
        {
            if ((currentBill == null) || (currentBill.ID == 0))
                return;

            if (MessageBox.Show(BillingStrings.BillDeletionWarningString,
                BillingStrings.BillDeletionConfirmString,
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2)
                != DialogResult.Yes)
                return;

            foreach (BillItem item in currentBill.Items)
            {
                ReturnItemToWarehouse(item);
            }
            billingDatabase.DeleteBill(currentBill);


            CloseCurrentBillTab();
        }

        #region flow

        /// <summary>
        /// Pending edits are stored before the tab goes away.
        /// </summary>
        public void CloseCurrentBill()
        {
            GetAndStoreCurrentBill();
            CloseCurrentBillTab();
        }

        /// <summary>
        /// Stores pending edits, then clears every tab and checks the cache level.
        /// </summary>
        public void CloseAllBills()
        {
            GetAndStoreCurrentBill();
            ClearControlBills(true);
        }

        /// <summary>
        /// The found list is kept in foundBills whether or not the user confirms. Only on OK are
        /// the chosen bills displayed, with -1 passed as the second argument.
        /// </summary>
        public void BillsFoundResponse(List<Bill> billList)
        {
            BillsFoundDialog bfoundDialog = new BillsFoundDialog(this);
            bfoundDialog.BillsList = billList;

            foundBills = billList;

            if (bfoundDialog.ShowDialog() == DialogResult.OK)
            {
                DisplayBills(bfoundDialog.SelectedBills, -1);
            }
            bfoundDialog.Dispose();
        }
        #endregion
        /// <summary>
        /// Unsaved edits are written before the bills are reloaded.
        /// </summary>
        public void ReloadEverything()
        {
            GetAndStoreCurrentBill();
            billingDatabase.ReloadBills();
        }
        /// <summary>
        /// Writes only when a bill is current and billChanged is set. Totals are refreshed first,
        /// then the bill is saved and the flag cleared. The refresh result is not used.
        /// </summary>
        public void GetAndStoreCurrentBill()
        {
            if (currentBill == null)
                return;

            if (!billChanged)
                return;

            bool ss = RefreshCurrentBillTotals();

            billingDatabase.ModifyBill(currentBill);
            billChanged = false;
        }

        /// <summary>
        /// Recalculates totals only; nothing is saved and billChanged is left as it was.
        /// </summary>
        public void GetBillChanges()
        {
            if (currentBill == null)
                return;

            bool ss = RefreshCurrentBillTotals();
        }

        /// <summary>
        /// Shows a message and returns false when no bill has this ID; otherwise the bill is shown
        /// and selected.
        /// </summary>
        public bool ShowBill(int billID)
        {
            Bill showBill = billingDatabase.GetBillByID(billID);
            if (showBill == null)
            {
                MessageBox.Show(ResourceStrings.GetString(3251));
                return false;
            }

            AddBillToControl(showBill, true);

            return true;
        }

        /// <summary>
        /// Nothing is returned here; the search by client is handed to billingDatabase.
        /// </summary>
        public void ShowPatientBills(int clientID)
        {
            BillFindData findData = new BillFindData();
            findData.clientID = clientID;
            billingDatabase.FindBillsRequest(findData);
        }


        /// <summary>
        /// Same as ShowPatientBills except that EnableFindAll is set on the search.
        /// </summary>
        public void ShowPatientDocuments(int clientID)
        {
            BillFindData findData = new BillFindData();
            findData.EnableFindAll = true;
            findData.clientID = clientID;
            billingDatabase.FindBillsRequest(findData);
        }

        #region totals
        /// <summary>
        /// Rebuilds the options menu from scratch, with one entry per total-rows preset. The preset
        /// whose name matches the default, compared without regard to case, gets a suffix. A
        /// separator and the print setup item always come last.
        /// </summary>
        private void RebuildTotalRowsMenu()
        {
            optionsDropDownButton.DropDown.Items.Clear();
            foreach (TotalRowsPreset trp in Options.TotalRowsPresets)
            {
                ToolStripItem item = optionsDropDownButton.DropDown.Items.Add(trp.name);
                item.Tag = trp;
                item.Image = BillingStrings.percent;
                item.Click += ApplyTotalRowsPreset;
                if (string.Compare(trp.name, Options.TotalRowsDefaultPresetName, true) == 0)
                {
                    item.Text += String.Format(ResourceStrings.GetString(3585), BillingStrings.DefaultString);

                }
            }
            optionsDropDownButton.DropDown.Items.Add(new ToolStripSeparator());
            int ni = optionsDropDownButton.DropDown.Items.Add(printSetupMenuItem);
        }

        /// <summary>
        /// Needs a current bill. Focus is saved and pending edits stored first. A preset holding
        /// discounts is replaced by a copy with its discounts reset. Its total rows and name go
        /// onto the bill, which is reloaded and then saved whether or not anything changed.
        /// </summary>
        private void ApplyTotalRowsPreset(TotalRowsPreset preset)
        {
            billItemsGrid.SaveFocus();

            GetAndStoreCurrentBill();

            if (preset.ContainsDiscount)
            {
                preset = preset.CloneResettingDiscounts();
            }

            currentBill.TotalRows = preset.totalRows;
            currentBill.FormatPresetName = preset.name;


            bool ss = LoadSelectedBill();
            billingDatabase.ModifyBill(currentBill);
            billItemsGrid.RestoreFocus();
        }

        /// <summary>
        /// True when the bill is null, no preset has its format name, or that preset has no notes
        /// heading info.
        /// </summary>
        private bool IsNotesHeadingEmpty(Bill bill)
        {
            bool returnVal = true;
            TotalRowsPreset trp = null;
            if (bill != null)
            {
                trp = Options.GetPreset(bill.FormatPresetName);
                if (trp != null)
                {
                    if (trp.NotesHeadingInfo != null)
                    {
                        returnVal = false;
                    }
                }
            }

            return returnVal;
        }

        /// <summary>
        /// True when the bill is null, no preset has its format name, or that preset has no footer
        /// heading info.
        /// </summary>
        private bool IsFooterHeadingEmpty(Bill bill)
        {
            bool returnVal = true;
            TotalRowsPreset trp = null;
            if (bill != null)
            {
                trp = Options.GetPreset(bill.FormatPresetName);
                if (trp != null)
                {
                    if (trp.FooterHeadingInfo != null)
                    {
                        returnVal = false;
                    }
                }
            }

            return returnVal;
        }

        /// <summary>
        /// Null when there is no current bill, its preset name is null or empty, or Options has no
        /// preset by that name.
        /// </summary>
        private TotalRowsPreset GetCurrentPreset()
        {
            TotalRowsPreset ret = null;
            if (currentBill != null)
            {
                if (!string.IsNullOrEmpty(currentBill.FormatPresetName))
                {
                    ret = Options.GetPreset(currentBill.FormatPresetName);
                }
            }
            return ret;
        }

        /// <summary>
        /// The preset's own string when set, otherwise the default total rows string.
        /// </summary>
        public string FirstTotalString
        {
            get
            {
                TotalRowsPreset p = GetCurrentPreset();
                if (p != null)
                {
                    if (p.FirstTotalString != null)
                        return p.FirstTotalString;
                }
                return BillingStrings.DefaultTotalRowsString;
            }
        }

        /// <summary>
        /// Defaults to true when there is no preset or it leaves the value unset.
        /// </summary>
        public bool FirstTotalByAmount
        {
            get
            {
                TotalRowsPreset p = GetCurrentPreset();
                if (p != null)
                {
                    if (p.FirstTotalByAmount.HasValue)
                        return p.FirstTotalByAmount.Value;
                }
                return true;
            }
        }

        /// <summary>
        /// A preset value overrides Options.BillColumnsToShow. BuildItemsFromLabTests and
        /// BuildItemsFromPrestations read Options directly, so a preset override does not change
        /// their merging.
        /// </summary>
        public BillColumnFlags BillColumnsToShow
        {
            get
            {
                TotalRowsPreset p = GetCurrentPreset();
                if (p != null)
                {
                    if (p.BillColumnsToShow.HasValue)
                        return p.BillColumnsToShow.Value;
                }
                return Options.BillColumnsToShow;
            }
        }

        /// <summary>
        /// A preset value overrides Options.BillColumnsToPrint.
        /// </summary>
        public BillColumnFlags BillColumnsToPrint
        {
            get
            {
                TotalRowsPreset p = GetCurrentPreset();
                if (p != null)
                {
                    if (p.BillColumnsToPrint.HasValue)
                        return p.BillColumnsToPrint.Value;
                }
                return Options.BillColumnsToPrint;
            }
        }
        #endregion

        /// <summary>
        /// Returns null when there is no current bill or it has not been stored (ID 0); otherwise
        /// the database creates the line for that bill ID.
        /// </summary>
        public BillItem CreateNewBillItemForSelectedBill()
        {
            if ((currentBill == null) || (currentBill.ID == 0))
                return null;

            return billingDatabase.CreateBillItem(currentBill.ID);
        }

        /// <summary>
        /// Loads the bill's patient together with its contact links, so the prestation picker can
        /// use them. In overview mode, prestations of all doctors are offered.
        /// </summary>
        private void AddPrestationToBill()
        {
            PrestationInApp selectedTask = null;

            Patient bc = billingDatabase.MainDB.GetPatient(currentBill.ClientID, false);
            if (bc != null)
            {
                bc.ContactLinks = billingDatabase.MainDB.GetAllContactLinks(bc.ID);
            }

            if (!inOverviewMode)
            {
                selectedTask = prestationsSupplier.SelectPrestation(bc);
            }
            else
            {
                selectedTask = prestationsSupplier.SelectPrestationInOverview(Doctor.AllDoctorsValue, bc);
            }

            if (selectedTask == null)
                return;

            footerEditable = false;
            SetBillControlsVisible(false);
            BillItem item = CreateNewBillItemForSelectedBill();

            item.Code = selectedTask.Code;

            Brividor.GenericDatabaseLibrary.Doctor doctor = Brividor.GenericDatabaseLibrary.Doctor.GetByDoctorIndex(selectedTask.DoctorIndex);
            // Doctor details are added only when the doctor's ExtraDetailsInBilling is true, which
            // BuildItemsFromPrestations does not check.
            if (this.Options.AddDoctorToBillItemFromTask == true && doctor.ExtraDetailsInBilling == true)
            {
                if (this.Options.AddDoctorNotesToBillItemFromTask)
                {
                    item.Description = String.Format(ResourceStrings.GetString(3060),
                        selectedTask.Description, doctor.ShortName, doctor.Notes, (this.Options.AddDoctorInfoOnNewLine ?
                        ResourceStrings.GetString(973) : ""));
                }
                else
                {
                    item.Description = String.Format(ResourceStrings.GetString(3095), selectedTask.Description, doctor.ShortName, (this.Options.AddDoctorInfoOnNewLine ? ResourceStrings.GetString(973) : ""));
                }
            }
            else if (this.Options.AddDoctorNotesToBillItemFromTask == true && doctor.ExtraDetailsInBilling == true)
            {
                item.Description = String.Format(ResourceStrings.GetString(3095), selectedTask.Description, doctor.Notes, (this.Options.AddDoctorInfoOnNewLine ? ResourceStrings.GetString(973) : ""));
            }
            else
            {
                item.Description = selectedTask.Description;
            }            

            // Descriptions longer than 500 characters are cut to their first 500.
            if (item.Description.Length > 500) item.Description = item.Description.Substring(0, 500);



            double preservedcost = selectedTask.Cost;

            double ItemCost = preservedcost;
            double ItemCostDoctor = selectedTask.DoctorFee;
            item.UnitPrice = item.Amount = ItemCost;
            item.Quantity = 1;
            item.VatPercent = selectedTask.VAT;
            if (selectedTask.DiscountedPrice != null)
            {
                item.DiscountedPrice = (DiscountedPrice)selectedTask.DiscountedPrice.Clone();
                if (selectedTask.DiscountedPriceCompany != null)
                {
                    item.DiscountedPriceCompany = selectedTask.DiscountedPriceCompany; 
                }
            }

            billItemsGrid.AddRow(item);

            LayoutBillControls();
            SetBillControlsVisible(true);
            footerEditable = true;
            
            // The new line is stored at once; prestation tooltips follow only when ShowTaskNotes
            // is set.
            billChanged = true;
            GetAndStoreCurrentBill();

            if (Options.ShowTaskNotes)
            {
                ShowPrestationTooltips();
            }
        }

        /// <summary>
        /// Adds the picked warehouse item with its retail cost, unit name, selected quantity and
        /// custom VAT, then stores the bill. A stock warning follows when the available quantity is
        /// at or below the threshold. For example, 5 available against a threshold of 5 still
        /// warns.
        /// </summary>
        private void AddWarehouseItemToBill()
        {
            SelectedWarehouseItem selected = null;

            selected = warehouseSupplier.SelectItem(true, null);

            if (selected == null)
                return;

            footerEditable = false;
            SetBillControlsVisible(false);
            WarehouseItem wi = selected.SelectedItem;
            BillItem item = CreateNewBillItemForSelectedBill();
            item.Code = wi.Code;
            item.Description = wi.Description;
            item.UnitPrice = item.Amount = wi.CostRetail;
            item.UnitName = wi.UnitName;
            item.Quantity = selected.QuantitySelected;
            item.VatPercent = wi.CustomVAT;


            billItemsGrid.AddRow(item);

            LayoutBillControls();
            SetBillControlsVisible(true);
            footerEditable = true;
            billChanged = true;
            GetAndStoreCurrentBill();

            if (wi.QuantityAvailable <= wi.WarningTreshold)
            {
                DialogResult r = MessageBox.Show(
                    String.Format(ResourceStrings.GetString(3598),
                    wi.Name, wi.QuantityAvailable, wi.WarningTreshold),
                    ResourceStrings.GetString(3713));
            }
        }

        /// <summary>
        /// The blank line marks the bill changed but is not stored here; it is written on the next
        /// GetAndStoreCurrentBill.
        /// </summary>
        private void AddEmptyBillItem()
        {
            footerEditable = false;
            SetBillControlsVisible(false);
            billItemsGrid.AddRow(CreateNewBillItemForSelectedBill());
            LayoutBillControls();
            SetBillControlsVisible(true);
            footerEditable = true;

            billChanged = true;
        }

        #endregion
    }
}
