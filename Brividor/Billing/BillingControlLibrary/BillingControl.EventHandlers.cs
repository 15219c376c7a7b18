/*
 * Handles the user's actions on a bill-editing control, which works on one bill at a time held in
 * currentBill. It looks up clients through the billing database and patients through an optional
 * provider delegate. It opens dialogs for bill details, payment date, advance payment, reports and
 * printing, and keeps the footer widgets (paid, advance payment, payment method) in step with
 * currentBill. Footer edits usually write into currentBill, set billChanged and then call
 * GetAndStoreCurrentBill. Switching tabs first stores the bill being left and then loads the one
 * selected. RefreshBill measures the tax-exempt total around a recalculation and uses it to choose
 * a total-rows preset.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Brividor.VelriTra;
using Brividor.ClientClassLibrary;
using Brividor.WarehouseClassLibrary;
using Brividor.Billing;
using Brividor.RichEditorControls;
using Brividor.GenericDatabaseLibrary;
using BillPrinting;

namespace Brividor.Billing.BillingControlLibrary
{
    public partial class BillingControl : UserControl
    {
        #region Configuration options
        /// <summary>
        /// Returns null when no billing database is attached, so callers must handle a missing
        /// client. This overload passes no bill date to FindClient.
        /// </summary>
        internal BillingClient FindBillingClient(string clientID, string controlNumber)
        {
            if (this.billingDatabase == null)
            {
                return null;
            }

            return this.billingDatabase.FindClient(clientID, controlNumber, default(DateTime?));
        }

        /// <summary>
        /// Same lookup as the overload above, but hands the bill date to FindClient as well.
        /// </summary>
        internal BillingClient FindBillingClient(string clientID, string controlNumber, DateTime billDate)
        {
            if (this.billingDatabase == null)
            {
                return null;
            }

            return this.billingDatabase.FindClient(clientID, controlNumber, billDate);
        }
        #endregion Configuration options

        #region Form Operations
        private void EditSelectedBill()
        {
            // Does nothing when bill editing is turned off.
            if (!canEditBill)
            {
                return;
            }

            Bill bill = currentBill;
            if (bill == null)
            {
                // With no bill selected, the user is offered a new progressive bill for the
                // current year instead of the details dialog.
                if (MessageBox.Show(this, BillingStrings.NoBillSelectedString, BillingStrings.BillDetailsString, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    CreateProgressiveBillForCurrentYear(BillType.Bill);
                }
                return;
            }

            // Copies what is on screen into the bill first, so the dialog starts from the values
            // being edited.
            GetAndStoreCurrentBill();
            // Gets the dates the bill's number may take within its own year, so the dialog can
            // limit the date to them.
            List<DateTime> availableDates = billingDatabase.GetAvailableDateIntervalForNumber(bill.Number, bill.Date.Year, BillType.Bill);
            BillDetailsDialog billDetailsDialog = new BillDetailsDialog(bill, availableDates, this);
            DialogResult result = billDetailsDialog.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // by hand.
            billDetailsDialog.Dispose();
            // Only Cancel throws the dialog away. Any other result counts as accepted.
            if (result == DialogResult.Cancel)
            {
                return;
            }

            // The tab caption and icon are refreshed and the editor is reloaded before the edited
            // bill is saved with ModifyBill.
            UpdateTabForBill(bill);
            LoadSelectedBill();
            billingDatabase.ModifyBill(bill);
        }
        #endregion Form Operations

        #region Display relative methods
        /// <summary>
        /// The selected tab carries the bill in its Tag and uses the image index as a status icon:
        /// an unpaid bill gets 0 and a paid one 1, an estimate 2, a refund 3 and an advance receipt
        /// 4. Any other type keeps its old icon.
        /// </summary>
        void UpdateTabForBill(Bill bill)
        {
            TabPage selectedTab = billTabs.SelectedTab;
            selectedTab.Tag = bill;
            selectedTab.Text = String.Format(ResourceStrings.GetString(3189),
                bill.Number, bill.ClientFullName, bill.Date);
            switch (bill.Type)
            {
                case BillType.Bill:
                    selectedTab.ImageIndex = bill.Paid ? 1 : 0;
                    break;
                case BillType.Estimate:
                    selectedTab.ImageIndex = 2;
                    break;
                case BillType.Refund:
                    selectedTab.ImageIndex = 3;
                    break;
                case BillType.AdvanceReceipt:
                    selectedTab.ImageIndex = 4;
                    break;
            }
        }

        /// <summary>
        /// Copies the paid checkbox into currentBill and its label. When the box is checked, no
        /// payment date is set and the footer can be edited, the payment date is stamped with the
        /// current time.
        /// </summary>
        void ApplyPaidStatus()
        {
            bool paid = this.paidCheckBox.Checked;
            if (paid)
            {
                string d = "";
                try
                {
                    if (currentBill.PaymentDate == null && footerEditable)
                    {
                        currentBill.PaymentDate = DateTime.Now;
                    }

                    // If PaymentDate is still null, for example on a read-only footer, .Value
                    // throws. The empty catch then leaves the label without a date.
                    d = ResourceStrings.GetString(973) + currentBill.PaymentDate.Value.ToShortDateString();
                }
                catch
                {
                }

                paidCheckBox.Text = BillingStrings.PaidString + d; // Incassato
                paidCheckBox.Image = ImageResources.billingmedium; 
            }
            else
            {
                // non incassato
                try
                {
                    // Unchecking clears the payment date. SetPaymentDate relies on this method
                    // too, so a date picked while the box is unchecked is cleared again here.
                    currentBill.PaymentDate = null;
                }
                catch
                {
                }
                paidCheckBox.Text = BillingStrings.NotPaidString; 
                paidCheckBox.Image = ImageResources.billingmediumnotpaid; 
            }

            // On a read-only footer only the label and image change. The bill's Paid flag and the
            // billChanged flag are left alone.
            if (!footerEditable)
            {
                return;
            }

            // traduco lo stato dell'incassatura rendendolo permanente
            try
            {
                currentBill.Paid = paid;
            }
            catch
            {
                // If setting Paid throws, the method stops and the bill is not marked as changed.
                return;
            }

            // Redraws the tab icon so it switches between 0 (unpaid) and 1 (paid), then marks the
            // bill changed and stores it.
            UpdateTabForBill(currentBill);
            billChanged = true;
            GetAndStoreCurrentBill();
        } // ApplyPaidStatus

        /// <summary>
        /// The date dialog starts from the bill's payment date, or from now if there is none. On OK
        /// the chosen date is stored and ApplyPaidStatus refreshes the label, keeping that date
        /// because it is no longer null.
        /// </summary>
        void SetPaymentDate()
        {
            DateDialog dateDialog = new DateDialog();
            dateDialog.Text = ResourceStrings.GetString(3809);
            if (currentBill.PaymentDate.HasValue)
            {
                dateDialog.Date = currentBill.PaymentDate.Value;
            }
            else
            {
                dateDialog.Date = DateTime.Now;
            }

            if (dateDialog.ShowDialog() == DialogResult.OK)
            {
                currentBill.PaymentDate = dateDialog.Date;
                ApplyPaidStatus();
            }
        }

        /// <summary>
        /// Builds the advance-payment label from the checkbox. When checked it joins the text, the
        /// bill's formatted advance amount and the currency symbol.
        /// </summary>
        void RefreshAdvancePaymentText()
        {
            bool paid = advancePaymentCheckBox.Checked;
            string s = "";

            if (paid)
            {
                try
                {
                    s = BillingStrings.AdvancedPaymentString + ResourceStrings.GetString(3838) + currentBill.AdvancedPaymentString + Options.CurrencySymbol;
                }
                catch
                {
                }
            }
            else
            {
                s = BillingStrings.NoAdvancedPaymentString;
            }

            advancePaymentCheckBox.Text = s;

            // As in ApplyPaidStatus, a read-only footer gets only the new label and the bill is
            // not marked as changed.
            if (!footerEditable)
            {
                return;
            }

            UpdateTabForBill(currentBill);
            billChanged = true;
            GetAndStoreCurrentBill();
        } // RefreshAdvancePaymentText

        /// <summary>
        /// Opens the advance-payment dialog, filled from the current bill. Cancel disposes it and
        /// leaves the bill as it was.
        /// </summary>
        void EditAdvancedPayment()
        {
            if (!footerEditable)
            {
                return;
            }

            bool createReceipt = false;
            AdvancedPaymentDialog advancedPaymentDialog = new AdvancedPaymentDialog();
            advancedPaymentDialog.AdvancedPayment = currentBill.AdvancedPayment;
            advancedPaymentDialog.AdvancePaymentMethod = currentBill.AdvancePaymentMethod;
            if (advancedPaymentDialog.ShowDialog() == DialogResult.Cancel)
            {
                advancedPaymentDialog.Dispose();
                return;
            }

            // The dialog values are read back before Dispose, because they are no longer used
            // after it.
            currentBill.AdvancedPayment = advancedPaymentDialog.AdvancedPayment;
            currentBill.AdvancePaymentMethod = advancedPaymentDialog.AdvancePaymentMethod;
            createReceipt = advancedPaymentDialog.CreateReceipt;

            advancedPaymentDialog.Dispose();

            // The checkbox follows the amount. A value of 0 unchecks it and shows the no-advance
            // text, and any nonzero value checks it.
            bool checkState = currentBill.AdvancedPayment != 0;
            advancePaymentCheckBox.Checked = checkState;
            RefreshAdvancePaymentText();

            // A receipt document is made only when an advance was actually entered and the user
            // asked for one. An amount of 0 with the receipt option set creates nothing.
            if (checkState && createReceipt)
            {
                CreateAdvancePaymentBill(currentBill);
            }
        }

        /// <summary>
        /// Saves the payment combo and code into the bill. No selection gives index -1, which is
        /// stored as method 0.
        /// </summary>
        void SavePaymentMethod()
        {
            if (!footerEditable)
            {
                return;
            }

            try
            {
                currentBill.PaymentMethod = paymentMethodCombo.SelectedIndex;
                currentBill.PaymentCode = paymentCodeTextBox.Text;
                if (currentBill.PaymentMethod == -1)
                {
                    currentBill.PaymentMethod = 0;
                }
            }
            catch
            {
                // If the bill rejects the values, the method returns before marking the bill
                // changed or checking the cash limit.
                return;
            }

            billChanged = true;
            GetAndStoreCurrentBill();
            // Checked after every payment-method change, so the cash warning follows the method
            // now chosen.
            CheckCashLimit();
        } // SavePaymentMethod

        /// <summary>
        /// Takes the net payable from the details controller's last value. The error provider is
        /// cleared first, so an old warning goes away when the method or amount changes.
        /// </summary>
        void CheckCashLimit()
        {
            double netPayable = billDetailsController.GetLastValue();
            errorProvider.Clear();
            if (currentBill.PaymentMethod == 5 /* la posizione di "Contanti" */)
            {
                // The limit counts as reached at equality. With a limit of 1000, a cash payment of
                // exactly 1000 already shows the warning.
                if (netPayable >= Options.CashWarningLimit)
                {
                    errorProvider.SetError(cashGroup, BillingStrings.CashLimitString);
                }
            }
        }
        #endregion Display relative methods

        /// <summary>
        /// Finds the client's bills over whole calendar years, ending with the current one, and
        /// shows them in a report dialog. Every document type is included unless allDocumentTypes
        /// is false.
        /// </summary>
        public void CreateBillingReport(Brividor.ClientClassLibrary.Client client, int years, bool allDocumentTypes = true)
        {
            BillFindData findData = new BillFindData();
            if (allDocumentTypes)
            {
                findData.EnableFindAll = true;
            }

            findData.clientID = client.ID;
            // With the current year Y and years = 3, the bounds run from 1 January of Y-2 to 31
            // December of Y. With years = 1 only year Y is covered.
            DateTime endDateTime = new DateTime(DateTime.Now.Year, 1, 1);
            findData.dateHigh = (endDateTime.AddYears(1).AddDays(-1));
            findData.dateLow = (endDateTime.AddYears(-(years - 1)));

            // The search is synchronous, so the dialog opens only after every matching bill has
            // been loaded.
            var resultList = billingDatabase.FindBillsSynchronous(findData);
            try
            {
                BillsReportDialog billsReportDialog = new BillsReportDialog(resultList, Options,
                                                                        BillsReportDialog.ReportType.EstimatesBillsItems);
                var result = billsReportDialog.ShowDialog();
                billsReportDialog.Dispose();
            }
            catch (ArgumentException ex) 
            {
                // An ArgumentException whose stack trace contains this resource string is dropped
                // quietly. Any other ArgumentException is thrown again to the caller.
                if (ex.StackTrace.Contains(ResourceStrings.GetString(3845)))
                {
                    return;
                }
                throw ex;
            }
        } // createBillingReport

        #region Child events management
        /// <summary>
        /// Patient data comes only from the provider delegate set from outside. Without one, the
        /// result is always null.
        /// </summary>
        internal Patient FindPatient(string clientID, string controlNumber, DateTime clientBillDate)
        {
            if (patientInfoProvider != null)
            {
                return patientInfoProvider(clientID, controlNumber, clientBillDate);
            }
            return null;
        }
        #endregion Child events management

        #region Form event manager
        /// <summary>
        /// Runs after the tab switch. It moves the shared background panel into the new tab and
        /// loads that tab's bill. Nothing happens while the footer is read-only.
        /// </summary>
        void OnBillTabSelected(object o, TabControlEventArgs e)
        {
            if (!footerEditable)
            {
                return;
            }
            this.backgroundPanel.Parent = billTabs.SelectedTab;
            LoadSelectedBill();
        } // OnBillTabSelected

        /// <summary>
        /// Runs before the tab switch, so the bill being left is stored before LoadSelectedBill
        /// replaces the editor contents.
        /// </summary>
        private void OnBillTabSelecting(object sender, TabControlCancelEventArgs e)
        {
            if (!footerEditable)
            {
                return;
            }
            GetAndStoreCurrentBill();
        }

        void OnNewBillClicked(object sender, EventArgs args)
        {
			// When manual billing is disabled, the user gets a help message and no bill is made.
			if (Options.DisableManualBilling)
			{
				DialogResult result = MessageBox.Show(BillingStrings.DisableManualBillingHelpString);
				return;
			}
            CreateProgressiveBillForCurrentYear(BillType.Bill);
        }

        void OnNewBillByDateClicked(object sender, EventArgs e)
        {
            NewBillDateChoiceDialog newBillDateChoiceDialog = new NewBillDateChoiceDialog();
            var dateTime = DateTime.Now;
            // The suggested date is today at midnight, because the time of day is subtracted from
            // the current moment.
            newBillDateChoiceDialog.BillDate = dateTime.Subtract(dateTime.TimeOfDay);
            if (newBillDateChoiceDialog.ShowDialog() == DialogResult.OK)
            {
                var b = CreateBillForDate(newBillDateChoiceDialog.BillDate);
            }
            newBillDateChoiceDialog.Dispose();
        }

        void OnBillsReloadClicked(object sender, EventArgs args)
        {
            DeleteCurrentBill();
        }

        private void OnCloseAllBillsClicked(object sender, EventArgs e)
        {
            CloseAllBills();
        }

        private void OnCloseCurrentBillClicked(object sender, EventArgs e)
        {
            CloseCurrentBill();
        }

        /// <summary>
        /// Hands the popped details to the heading control, then saves the heading settings at once
        /// so the change is kept.
        /// </summary>
        void OnDetailsHeadingPopped(object sender, EventArgs args)
        {
            detailsHeading.PopHeadingsDetails();
            StoreHeadingsSettings();
        }

        private void OnHeadingsSettingsChanged(object sender, EventArgs e)
        {
            StoreHeadingsSettings();
        }
        #endregion Form event manager

        #region format headings
        /// <summary>
        /// Tells the user which heading is about to be edited. If the bill's preset defines its own
        /// footer or notes heading for the control that asked, the message names that preset.
        /// Otherwise it says the default heading is edited.
        /// </summary>
        void OnHeadingEditRequested(object sender, EventArgs a)
        {
            if (currentBill != null)
            {
                if (!String.IsNullOrEmpty(currentBill.FormatPresetName))
                {
                    TotalRowsPreset preset = Options.GetPreset(currentBill.FormatPresetName);
                    if (preset != null)
                    {
                        if (sender == footerHeading && preset.FooterHeadingInfo != null)
                        {
                            DialogResult r =  MessageBox.Show(BillingStrings.EditingPresetHeadingString + currentBill.FormatPresetName, BillingStrings.BillFormatString);
                            return;
                        }
                        else if (sender == notesHeading && preset.NotesHeadingInfo != null)
                        {
                            DialogResult r = MessageBox.Show(BillingStrings.EditingPresetHeadingString + currentBill.FormatPresetName, BillingStrings.BillFormatString);
                            return;
                        }
                    }
                }
            }
            DialogResult r2 = MessageBox.Show(BillingStrings.EditingDefaultHeadingString, BillingStrings.BillFormatString);
        }
        #endregion format headings

        /// <summary>
        /// Same pattern as the details heading: pop, then save the settings.
        /// </summary>
        void OnFooterHeadingPopped(object sender, EventArgs args)
        {
            footerHeading.PopHeadingsDetails();
            StoreHeadingsSettings();
        }

        void OnNotesHeadingPopped(object sender, EventArgs args)
        {
            notesHeading.PopHeadingsDetails();
            StoreHeadingsSettings();
        }

        /// <summary>
        /// Changes to the payment fields only trigger a relayout, and only when the footer can be
        /// edited.
        /// </summary>
        void OnPaymentFieldChanged(object sender, EventArgs args)
        {
            if (!footerEditable)
            {
                return;
            }
            LayoutBillControls();
        }

        void OnPaymentCodeChanged(object sender, EventArgs args)
        {
            if (!footerEditable)
            {
                return;
            }
            LayoutBillControls();
        }

        /// <summary>
        /// Paints in two layers: the background panel draws the client layout's labels and the
        /// foreground draws its values.
        /// </summary>
        void OnLayoutBackgroundPaint(object sender, PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;
            clientLayout.DrawLabels(graphics);
        }

        void OnLayoutForegroundPaint(object sender, PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;
            clientLayout.DrawInfo(graphics);
        }

        void OnEditBillClicked(object sender, EventArgs args)
        {
            EditSelectedBill();
        }

        /// <summary>
        /// Sends the current bill's ID to the callback. With no bill selected, nothing is sent.
        /// </summary>
        void OnBillIdRequested(object sender, EventArgs args)
        {
            if (currentBill == null)
            {
                return;
            }
            billIdCallback(currentBill.ID);
        }

        void OnEditBillMenuClicked(object sender, EventArgs args)
        {
            EditSelectedBill();
        }

        void OnReloadBillRequested(object sender, EventArgs args)
        {
            AddEmptyBillItem();
        }

        /// <summary>
        /// The refresh is ignored while isInitialized is true.
        /// </summary>
        void OnBillRefreshRequested(object sender, EventArgs args)
        {
            if (isInitialized)
            {
                return;
            }
            RefreshBill();
        }

        void OnBillItemChanged(BillItem item)
        {
            ReturnItemToWarehouse(item);
        }

        /// <summary>
        /// Offers to put a changed item's quantity back into the warehouse. Items with no code or a
        /// quantity of 0 are skipped, as are codes the warehouse does not know. Nothing changes
        /// unless the user answers Yes.
        /// </summary>
        void ReturnItemToWarehouse(BillItem item)
        {
            if (String.IsNullOrEmpty(item.Code) || item.Quantity == 0)
            {
                return;
            }

            WarehouseItem warehouseItem = warehouseSupplier.FindItemByCode(item.Code);
            if (warehouseItem == null)
            {
                return;
            }

            if (MessageBox.Show(String.Format(ResourceStrings.GetString(3872), warehouseItem.Name), ResourceStrings.GetString(4014), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            // The quantity is handed to the warehouse as a float.
            warehouseSupplier.AddBackQuantity(warehouseItem, (float)item.Quantity);
        }

        /// <summary>
        /// The exempt total is read before and after the totals are recalculated, and only then are
        /// the changes collected. The tax preset is then chosen from the new figures, and the cash
        /// limit is checked against the new net payable.
        /// </summary>
        void RefreshBill()
        {
            double exemptBefore = GetExemptAmount();
            if (currentBill != null)
            {
                billDetailsController.RecalculateTotals(currentBill.TotalRows);
            }
            double exemptAfter = GetExemptAmount();
            GetBillChanges();
            ApplyTaxPreset(exemptBefore, exemptAfter);
            CheckCashLimit();
        }

        /// <summary>
        /// Reads the grid rows for the current doctor's index and adds up the amounts of items with
        /// 0% VAT. Rows of 100 at 0% and 50 at 22% give 100.
        /// </summary>
        double GetExemptAmount()
        {
            double exemptAmount = 0;
            List<BillItem> items = new List<BillItem>();
            billItemsGrid.ReadItems(items, billingDatabase.MainDB.CurrentDoctor.DoctorIndex);
            foreach (BillItem item in items)
            {
                if (item.VatPercent == 0)
                {
                    exemptAmount += item.Amount;
                }
            }
            return exemptAmount;
        }

        /// <summary>
        /// Chooses a total-rows preset. A bill with no exemption takes the no-exemption preset if
        /// that name resolves, and the method ends there. Otherwise stamp handling is skipped when
        /// the stamp minimum is 0 or no stamp preset is named.
        /// </summary>
        void ApplyTaxPreset(double exemptBefore, double exemptAfter)
        {
            if (!currentBill.HasExemption)
            {
                if (Options.NoTaxExemptionsPreset != null)
                {
                    TotalRowsPreset noExemptionsPreset = Options.GetPreset(Options.NoTaxExemptionsPreset);
                    if (noExemptionsPreset != null)
                    {
                        ApplyTotalRowsPreset(noExemptionsPreset);
                        return;
                    }
                }
            }

            if (Options.StampMinimumAmount == 0 || String.IsNullOrEmpty(Options.StampPresetName))
            {
                return;
            }

            // With a minimum of 100, an exempt total of 150 moves a bill that uses the default
            // preset to the stamp preset. A bill on any other preset is left alone.
            if (exemptAfter >= Options.StampMinimumAmount)
            {
                if (Options.StampPresetName != currentBill.FormatPresetName && currentBill.FormatPresetName == Options.TotalRowsDefaultPresetName)
                {
                    TotalRowsPreset stampPreset = Options.GetPreset(Options.StampPresetName);
                    if (stampPreset != null)
                    {
                        ApplyTotalRowsPreset(stampPreset);
                    }
                }
            }
            else if (exemptAfter < Options.StampMinimumAmount)
            {
                // Below the minimum, a bill on the stamp or no-exemption preset goes back to the
                // default preset, if that resolves.
                if (Options.StampPresetName == currentBill.FormatPresetName || Options.NoTaxExemptionsPreset == currentBill.FormatPresetName)
                {
                    TotalRowsPreset defaultPreset = Options.GetPreset(Options.TotalRowsDefaultPresetName);
                    if (defaultPreset != null)
                    {
                        ApplyTotalRowsPreset(defaultPreset);
                    }
                }
            }
        }

        void OnTabPanelFocusRequested(object sender, EventArgs e)
        {
            // Gives focus to the tab page that currently holds the shared background panel.
            this.backgroundPanel.Parent.Focus();
        } // OnTabPanelFocusRequested

        void OnPrintPreviewClicked(object sender, EventArgs args)
        {
            // Stores the on-screen edits first, so the preview shows what is being edited.
            GetAndStoreCurrentBill();
            if (currentBill == null)
            {
                return;
            }

            billPrinter.CurrentBill = currentBill;
            billPrinter.ShowPrintPreview();
        }

        /// <summary>
        /// Opens page setup for currentBill as it is held, without storing the editor contents
        /// first.
        /// </summary>
        void OnPrintClicked(object sender, EventArgs args)
        {
            if (currentBill == null)
            {
                return;
            }

            billPrinter.CurrentBill = currentBill;

            billPrinter.ShowPageSetup();
        }

        private void OnPrintAndExportClicked(object sender, EventArgs e)
        {
            GetAndStoreCurrentBill();
            if (currentBill == null)
            {
                return;
            }

            billPrinter.CurrentBill = currentBill;
            // Prints the stored bill. If the electronic-bill options ask for it, the bill is then
            // also exported as an electronic invoice.
            billPrinter.PrintBill(true);

            if (Options.FatturaElettronicaOptions != null)
            {
                if (Options.FatturaElettronicaOptions.AutoElectronicBillOnPrint)
                {
                    XmlExportHelper.ExportFattureElettroniche(currentBill, Options.FatturaElettronicaOptions, billingDatabase.MainDB, true);
                }
            }
        }

        private void OnExportElectronicBillClicked(object sender, EventArgs e)
        {
            GetAndStoreCurrentBill();
            if (currentBill == null)
            {
                return;
            }

            if (Options.FatturaElettronicaOptions != null)
            {
                string xmlDestinationPath = null;
                // Holding Ctrl asks for a number, whose string form is passed as the XML
                // destination. Cancelling shows a message and exports nothing. Without Ctrl, the
                // export uses its default destination.
                if (KeyboardHelper.IsControlKeyPressed)
                {
                    SimpleNumericInputDialog simpleNumericInputDialog = new SimpleNumericInputDialog(ResourceStrings.GetString(4033), "", 0, decimal.MaxValue, 0, null);
                    if (simpleNumericInputDialog.ShowDialog() == DialogResult.OK)
                    {
                        xmlDestinationPath = simpleNumericInputDialog.NumericInput.ToString();
                        XmlExportHelper.ExportFattureElettroniche(currentBill, Options.FatturaElettronicaOptions, billingDatabase.MainDB, true, xmlDestinationPath);
                    }
                    else
                    {
                        MessageBox.Show(ResourceStrings.GetString(4080));
                    }
                    simpleNumericInputDialog.Dispose();
                }
                else
                {
                    XmlExportHelper.ExportFattureElettroniche(currentBill, Options.FatturaElettronicaOptions, billingDatabase.MainDB, true);
                }
            }
        }
    }
}
