/*
 * Shows bills in a tab control where each TabPage carries its Bill in Tag, and a single
 * backgroundPanel of shared controls is moved onto whichever tab is selected. DisplayBills adds
 * bills and selects one. SelectBillById stores the outgoing bill, switches tab and calls
 * LoadSelectedBill, which fills the grids, labels and headings and then calls LayoutBillControls
 * to position everything. The footerEditable flag is saved, cleared and restored around these
 * programmatic updates, and a tab whose Tag is null counts as empty. Search dialogs and a client
 * address correction loop round out the part.
 */
namespace Brividor.Billing.BillingControlLibrary
{
    using System;
    using System.Drawing;
    using System.Collections.Generic;
    using System.Windows.Forms;

	using Brividor.Prestations;
	using Brividor.ClientClassLibrary;
	using Brividor.CommonElleliaHelpers;
	using App.Appointments;
	using Brividor.AppointmentClassLibrary;
	using Brividor.RichEditorControls;
	using Brividor.Billing;

	using BillPrinting;

	/// <summary>
	/// Control to allow the input and viewing of Bills.
	/// </summary>
	public partial class BillingControl : System.Windows.Forms.UserControl
    {
        #region Private methods

        /// <summary>
        /// Looks up every prestation matching each item's code and shows a tooltip for each one
        /// that has a long description; count grows only for tips actually shown, so the tips fill
        /// consecutive slots. Does nothing when no bill is loaded.
        /// </summary>
        void ShowPrestationTooltips()
        {
            if (currentBill == null)
                return;
            int count = 0;
            foreach (var item in currentBill.Items)
            {
                var preslist = prestationsSupplier.FindPrestationByCode(item.Code, 0);
                foreach (var p in preslist)
                {
                    if (!string.IsNullOrEmpty(p.LongDescription))
                        ShowToolTip(count++, p.Name, p.LongDescription);
                }
            }
        }

		
		/// <summary>
		/// Creates a new ToolTip on each call and shows it for 20000 ms at a slot picked by
		/// instanceNo; the optional colour only overrides the background when given. Returns the
		/// point used.
		/// </summary>
		Point ShowToolTip(int instanceNo, string title, string tipText, Color? bc = null)
		{
			ToolTip tt = new ToolTip();
			tt.ToolTipTitle = title;
			if (bc.HasValue)
				tt.BackColor = bc.Value;
			tt.UseAnimation = true;
			tt.UseFading = true;
			tt.ToolTipIcon = ToolTipIcon.Info;
			tt.ShowAlways = true;
						
			// Even slots go in the left column and odd ones in the right, two per 200-pixel row;
			// with Width 1000 and Top 0, instance 0 lands at (200,0), 1 at (700,0) and 2 at
			// (200,200).
			Point p = new Point(Width / 5 + (Width / 2) * (instanceNo % 2), Top + ((instanceNo / 2) * 200));
			tt.Show(tipText, this, p, 20000);
			return p;
		}

        /// <summary>
        /// Stores the selected bill first so its pending edits are in the list, then collects the
        /// Bill of every tab, skipping cleared tabs whose Tag is null.
        /// </summary>
        List<Bill> GetOpenBills()
        {
            List<Bill> billList = new List<Bill>();
            GetAndStoreCurrentBill();
            foreach (TabPage tp in billTabs.TabPages)
            {
                Bill bill = tp.Tag as Bill;
                if (bill != null)
                {
                    billList.Add(bill);
                }
            }
            return billList;
        }
		
		/// <summary>
		/// Displays the list of bills provided in the tabbed control and selects the specified one for display.
		/// </summary>
		/// <param name="billList"></param>
		/// <param name="selectionID"></param>
        public void DisplayBills(List<Brividor.Billing.Bill> billList, int selectionID)
        {
			// An empty list adds and selects nothing; a selectionID of -1 picks the first bill,
			// and an ID with no matching tab leaves the selection unchanged because SelectBillById
			// then returns false.
			bool oldModified = footerEditable;
			footerEditable = false;
			if (billList.Count > 0)
            {
                foreach (var bill in billList)
                    AddBillToControl(bill,false);

                if (selectionID == -1)
                    SelectBillById(billList[0].ID);
                else
                    SelectBillById(selectionID);
            }
			footerEditable = oldModified;
		}

        /// <summary>
        /// Returns the first tab whose bill has the given ID, or null when none matches.
        /// </summary>
        TabPage FindBillTabPage(int id)
        {
            TabPage tab = null;
            foreach (TabPage tp in this.billTabs.TabPages)
            {
                Brividor.Billing.Bill bill = tp.Tag as Brividor.Billing.Bill;
                if (bill != null && bill.ID == id)
                {
                    tab = tp;
                    break;
                }
            }
            return tab;
        }
		
		/// <summary>
		/// Close / delete from list the currently displayed bill.
		/// </summary>
		private void CloseCurrentBillTab()
		{			
			// A tab without a bill is left alone; the last remaining tab is cleared rather than
			// removed, so the control keeps at least one tab.
			TabPage tp = billTabs.SelectedTab;
            if (!(tp.Tag is Brividor.Billing.Bill))
                return;
            if (billTabs.TabCount == 1)
                ClearBillDisplay();
            else
			    billTabs.TabPages.Remove(tp);
		}

		/// <summary>
		/// Selects the bill with the specified identifier and loads it into the control.
		/// </summary>
		/// <param name="id"></param>
        private bool SelectBillById(int id)
        {
            // Returns false without side effects when no tab holds that bill.
            TabPage tab = FindBillTabPage(id);
            if (tab == null || tab.Tag == null)
                return false;

			bool oldModified = footerEditable;
			footerEditable = false;
            // The outgoing bill is stored only when the tab actually changes; re-selecting the
            // current tab just reloads it.
            if (tab != billTabs.SelectedTab)
            {
                GetAndStoreCurrentBill();
                billTabs.SelectTab(tab);
            }

            currentBill = (Brividor.Billing.Bill)tab.Tag;
            LoadSelectedBill();
            footerEditable = oldModified;
            // billChanged is reset after loading, so the load itself does not count as a change.
            billChanged = false;
            return true;
        }

		/// <summary>
		/// Passed a false argument hides the current bill and all label controls in the BillingControl,
		/// otherwise they are shown.
		/// </summary>
		/// <param name="newValue"></param>
		private void SetBillControlsVisible(bool newValue)
		{
			totalLabel.Visible = clientPanel.Visible = amountLabel.Visible =  
				cashGroup.Visible = rightPanel.Visible = 
                closeButton.Visible = applyButton.Visible = actionPanel.Visible = newValue;
            // The && short-circuits, so currentBill.IDRef is read only when showing, which lets
            // this run with no bill when hiding.
            idRefButton.Visible = newValue && currentBill.IDRef != 0;
            advancePaymentCheckBox.Visible = newValue;
            detailsHeading.Visible = newValue && Options.ShowBillHeading;
            footerHeading.Visible = newValue && Options.ShowBillFooter;
            notesHeading.Visible = newValue && Options.ShowEndNotes;
            searchButton.Visible = newValue && !Options.BillItemsFromTaskListOnly;
        }

		/// <summary>
		/// Refreshes the items and totals of the bill in the selected tab.
		/// </summary>
		/// <returns></returns>
		bool RefreshCurrentBillTotals()
		{
			// Uses the bill held by the selected tab, not the currentBill field, and returns false
			// when either is missing.
			TabPage selectedPage = billTabs.SelectedTab;
			if (currentBill == null || selectedPage == null)
				return false;

			Bill bill = selectedPage.Tag as Bill;
			if (bill == null)
				return false;

			// The grid is brought in line with the bill's items before totals are recalculated
			// from the bill.
			billItemsGrid.ReadItems(bill.Items, billingDatabase.BillsTableIndex);
			CalculateBillTotals(bill);
			return true;
		}

		/// <summary>
		/// Loads the bill of the selected tab into the control. This method does not store the line being edited
		/// if it has focus at the time, use GetAndStoreCurrentBill() to do this manually.
		/// </summary>
		/// <returns></returns>
		bool LoadSelectedBill()
		{
			TabPage selectedPage = billTabs.SelectedTab;				
			
			// This local shadows the currentBill field, which is only assigned once the tab is
			// confirmed to hold a bill.
			Brividor.Billing.Bill currentBill = selectedPage.Tag as Brividor.Billing.Bill;
			if (currentBill == null)
				return false;

			this.currentBill = currentBill;
            // Reparenting the shared panel moves all bill controls onto the selected tab.
            this.backgroundPanel.Parent = selectedPage;
            // isInitialized stays true for the whole load and is cleared again before layout.
            isInitialized = true;

            //Setup last bill footers..
            TotalRowsPreset currentPreset = Options.GetPreset(this.currentBill.FormatPresetName);
            HeadingInfo ftrInfo = Options.BillFooterInfo;
            HeadingInfo notInfo = Options.BillNotesInfo;

			// Falls back to the generic presets caption when the bill's preset name finds no
			// preset; a preset's own footer and notes heading info override the option defaults
			// only when set.
			optionsDropDownButton.Text = BillingStrings.BillPresetsString;
            if (currentPreset != null)
            {
                optionsDropDownButton.Text = currentPreset.name;
                if (currentPreset.FooterHeadingInfo != null)
                    ftrInfo = currentPreset.FooterHeadingInfo;
                if (currentPreset.NotesHeadingInfo != null)
                    notInfo = currentPreset.NotesHeadingInfo;
            }
            
            // only set them if they are not already the same..
            if (footerHeading.HeadingInfo != ftrInfo)
                footerHeading.HeadingInfo = ftrInfo;
            if (notesHeading.HeadingInfo != notInfo)
                notesHeading.HeadingInfo = notInfo;
           

			billItemsGrid.ApplyBill(currentBill);
            billDetailsController.ApplyBill(currentBill);
           
            totalLabel.Text = string.Format(ResourceStrings.GetString(3732),
                BillingStrings.DateString, currentBill.Date);
            totalLabel.Font = Options.DateFont;
            clientLayout.SetClientInformation(currentBill);

            bool oldM = footerEditable;
            footerEditable = false;
            // Setting Checked to the value it already has changes nothing, so when both are paid
            // ApplyPaidStatus is called directly.
            if (paidCheckBox.Checked && currentBill.Paid)
                ApplyPaidStatus();
                
            paidCheckBox.Checked = currentBill.Paid;
			
            // Any nonzero advance payment, compared exactly to 0.0, ticks the checkbox.
            advancePaymentCheckBox.Checked = currentBill.AdvancedPayment != 0.0;
            RefreshAdvancePaymentText();

            footerEditable = oldM;

            // A nonzero IDRef shows the button and turns the menu entry into the remove action;
            // zero hides it and offers adding one.
            if (currentBill.IDRef != 0)
            {
                idRefButton.Visible=true;
                idRefMenuItem.Text = BillingStrings.RemoveIDRefString;
            }
            else
            {
                idRefButton.Visible = false;
                idRefMenuItem.Text = BillingStrings.AddIDRefString;
            }

			// Bill type chooses the background and the number label; a bill type other than these
			// four leaves both as the previous bill set them.
			switch (currentBill.Type)
			{
				case Brividor.Billing.BillType.Bill:
					backgroundPanel.BackColor = Options.BackgroundColour;
                    // A suffix is appended straight after the number, so label "No.", number 12
                    // and suffix "A" give "No. 12A".
                    if (String.IsNullOrEmpty(currentBill.Suffix))
                        amountLabel.Text = string.Format("{0} {1}", Options.BillNumberLabel, currentBill.Number);
                    else
                        amountLabel.Text = string.Format("{0} {1}{2}", Options.BillNumberLabel, currentBill.Number, currentBill.Suffix);
					break;
				case Brividor.Billing.BillType.Refund:
					backgroundPanel.BackColor = darkerBackground;
					amountLabel.Text = string.Format("{0} {1}", Options.RefundNumberLabel, currentBill.Number);
                    break;
                case Brividor.Billing.BillType.Estimate:
                    backgroundPanel.BackColor = lighterBackground;
                    amountLabel.Text = string.Format("{0} {1}", Options.EstimateNumberLabel, currentBill.Number);
					break;
				case Brividor.Billing.BillType.AdvanceReceipt:
					backgroundPanel.BackColor = lighterBackground;
					amountLabel.Text = string.Format("{0} {1}", BillingStrings.AdvanceReceiptString, currentBill.Number);
					break;
			}
			amountLabel.Font = Options.BillNumberFont;

            bool modifiedOld = footerEditable;
            footerEditable = false;
            // The stored payment method is used directly as the combo index.
            paymentMethodCombo.SelectedIndex = currentBill.PaymentMethod;
            paymentCodeTextBox.Text = currentBill.PaymentCode;
            footerEditable = modifiedOld;

            billItemsGrid.LoadItems(currentBill.Items);
            billDetailsController.RecalculateTotals(currentBill.TotalRows);
			CheckCashLimit();            
            isInitialized = false;
            
            modifiedOld = footerEditable;
            footerEditable = false;
            LayoutBillControls();
			footerEditable = modifiedOld;

            SetBillControlsVisible(true);

            // The warning shows only for a bill dated on an earlier day: a bill from yesterday
            // 23:00 viewed today at 01:00 shows it, while one dated later today or in the future
            // hides it.
            if (DateTime.Now > currentBill.Date && DateTime.Now.Date != currentBill.Date.Date)
                ShowWarningOverlay();
            else
                HideWarningOverlay();
			return true;

        }		
		
		/// <summary>
		///		Clears the current bill tab and displays no bill in it.
		/// </summary>
		private void ClearBillDisplay()
		{
			// Hiding goes first and works with no bill; the early return covers a grid that does
			// not exist yet.
			SetBillControlsVisible(false);

			if (billItemsGrid == null)
				return;
			
			// clear these.. 
			billItemsGrid.ClearRows();
			billDetailsController.ApplyBill(null);

            billTabs.SelectedTab.Text = BillingStrings.NoBillString;
            // A null Tag marks the tab as empty, so GetOpenBills and FindBillTabPage skip it.
            billTabs.SelectedTab.Tag = null;
			billChanged = false;
			currentBill = null;
			HideWarningOverlay();
        }		
																			
		/// <summary>
		/// Resizes content to fit client area of controls
		/// </summary>
		private void LayoutBillControls()
		{
            // current Bill
            Brividor.Billing.Bill bill = billTabs.SelectedTab.Tag 
                                                    as Brividor.Billing.Bill;
            // Nothing is laid out when the selected tab holds no bill.
            if (bill == null)
                return;

            // Client area width
            int docWidth = backgroundPanel.ClientSize.Width;
            bool heightChange = false;
            bool oldResizeCall = footerEditable;
            // The panel stays hidden while controls are moved and is shown again at the end.
            backgroundPanel.Visible = false;
            footerEditable = false;
			
            // calculate relative offsets
            int yTopHeading = backgroundPanel.Padding.Top + 5;  // 5 is gap from top of tab
            int yOffsetPos = yTopHeading;

            // The bill heading occupies the top area only when enabled in the options.
            int yTopFromHeading;
            if (Options.ShowBillHeading)
                yTopFromHeading = detailsHeading.Height + yOffsetPos;
            else
                yTopFromHeading = yOffsetPos;

            int clientInfoTop = yOffsetPos + totalLabel.Height + 5;
            int billNoTop = clientInfoTop + clientPanel.Height;

            // When the heading reaches lower than the client block, the block is pushed down by
            // the difference: padding 10 gives yTopHeading 15, a heading of 80 gives 95, a
            // 20-pixel label gives clientInfoTop 40 and a 40-pixel panel gives billNoTop 80, so
            // both move down 15, to 55 and 95.
            if (yTopFromHeading > billNoTop)
            {
                clientInfoTop += yTopFromHeading - billNoTop;
                billNoTop = clientInfoTop + clientPanel.Height;
            }

            // The bill number sits half a margin below the client block, but never higher than
            // half a margin below the heading.
            int yHeadingTop = billNoTop + componentsMargin/2;
            if (yHeadingTop < yTopFromHeading + componentsMargin/2)
                yHeadingTop = yTopFromHeading + componentsMargin/2;
            
            int itemsPageTop = yHeadingTop + 42 + componentsMargin / 2;
			
			int detailsScreenHeight = itemsPageTop + searchButton.Height;

            int dataGridViewLineHeight = 1+(Options.DrawItemsGrid ? 1 : 0);
            // Counts one row per layout row except one, adding a pixel per row when the items grid
            // is drawn, plus the column header and line heights.
            int itemRowsHeight = (billLayoutPanel.RowCount -1) *
				(BillingSheetBase.DefaultCellWidth + (Options.DrawItemsGrid ? 1 : 0)) 
                 + Options.ColumnHeadersHeight + dataGridViewLineHeight;

            // One row per total plus one, each a pixel taller when the totals grid is drawn; 3
            // totals with 20-pixel cells and the grid on give 4 × 21 = 84.
            int totalRowsHeight =  (bill.TotalRows.Count + 1) * (BillingSheetBase.DefaultCellHeight
                                            + ( Options.DrawTotalsGrid ? 1 : 0 ));

            int billPaySummaryHeight = BillingSheetBase.DefaultCellWidth;

            int docHeight = detailsScreenHeight +5;

            // If everything fits in the tab page, the panel fills it and rightPanel stretches to
            // use the spare height; otherwise the panel is docked to the top at its full content
            // height.
            if (docHeight + totalRowsHeight + itemRowsHeight + billPaySummaryHeight + this.footerHeading.Height + backgroundPanel.Padding.Vertical + componentsMargin <= backgroundPanel.Parent.ClientSize.Height)
            {
                this.rightPanel.Height = this.backgroundPanel.Parent.ClientSize.Height - docHeight -
                    this.footerHeading.Height - componentsMargin - this.backgroundPanel.Padding.Bottom;

                backgroundPanel.Dock = DockStyle.Fill;
                backgroundPanel.PerformLayout();
            }
            else
            {
                // heightChange is set only when switching into top docking, which triggers one
                // more layout pass below; on that pass Dock is already Top, so the recursion
                // stops.
                heightChange = backgroundPanel.Dock != DockStyle.Top;
                backgroundPanel.Dock = DockStyle.Top;
                
                rightPanel.Height = itemRowsHeight + totalRowsHeight + BillingSheetBase.DefaultCellWidth;

                backgroundPanel.Height = docHeight + rightPanel.Height + componentsMargin
                    + footerHeading.Height + backgroundPanel.Padding.Bottom ;

                backgroundPanel.PerformLayout();

                // set heading text position and size BEFORE data viewer grid as positioned here
                // at bottom
                this.footerHeading.Top = this.backgroundPanel.ClientSize.Height - 
                    this.backgroundPanel.Padding.Bottom - this.footerHeading.Height;
            }
            
            // The items area starts below the header block and spans the padded width.
            rightPanel.Left = this.backgroundPanel.Padding.Left;
            rightPanel.Top = docHeight;
            rightPanel.Width = docWidth - this.backgroundPanel.Padding.Horizontal;
			
            footerTable.Height = totalRowsHeight;
            billLayoutPanel.Height = (int)itemRowsHeight;

            detailsHeading.Left = this.backgroundPanel.Padding.Left;
            detailsHeading.Top = yTopHeading;
            
            // The date label, client panel and cash group are right-aligned against the padding.
            totalLabel.Left = docWidth - totalLabel.Width -
                this.backgroundPanel.Padding.Right;
			totalLabel.Top = yOffsetPos;

            clientPanel.Left = docWidth - this.backgroundPanel.Padding.Right - clientPanel.Width;
            clientPanel.Top = clientInfoTop;

            // The action panel sits just below the client panel, shifted left by the paid
            // checkbox's offset.
            actionPanel.Left = clientPanel.Left - paidCheckBox.Left;
            actionPanel.Top = clientPanel.Bottom + 7;
			
            amountLabel.Left = this.backgroundPanel.Padding.Left;
            amountLabel.Top = yHeadingTop;
			
			// set ID ref button beside the bill number label
            idRefButton.Left = amountLabel.Right + 20;
            idRefButton.Top = amountLabel.Bottom - idRefButton.Height;

            cashGroup.Left = docWidth - cashGroup.Width -
                this.backgroundPanel.Padding.Right;
            cashGroup.Top = actionPanel.Top;

			searchButton.Left = rightPanel.Left;
            // Search, close and apply buttons share one row at itemsPageTop, 4 pixels apart.
            searchButton.Top = closeButton.Top = applyButton.Top = itemsPageTop;
            closeButton.Left = searchButton.Right + 4;
            applyButton.Left = closeButton.Right + 4;

            // The footer heading is centred and bottom-aligned inside the padding.
            footerHeading.Left = (docWidth - footerHeading.Width) / 2;
            footerHeading.Top = this.backgroundPanel.ClientSize.Height - 
                this.backgroundPanel.Padding.Bottom - this.footerHeading.Height;

			backgroundPanel.Visible = true;
            // footerEditable is restored before the possible second pass, which saves and restores
            // it again.
            this.footerEditable = oldResizeCall;
            if (heightChange)
                LayoutBillControls();
            // Sent to back so overlapping controls stay on top of the heading.
            detailsHeading.SendToBack();
        }

	#endregion

		/// <summary>
		/// Lets the user correct the client addresses of the given bills whose address number needs fixing.
		/// </summary>
		/// <param name="bills"></param>
		internal void FixClientAddresses(List<Brividor.Billing.Bill> bills)
		{
			// Each bill whose address number needs fixing gets its own dialog; on OK the bill is
			// saved with the corrected address, on cancel it is left as is, and the dialog is
			// disposed either way.
			foreach (var bill in bills)
			{
				if (GenericClient.ClientAddressNumberNeedsFixing(bill.ClientAddress))
				{
					string oldAdd = bill.ClientAddress;
					var fixDlg = new FixAddressNumberDialog(bill.ClientFullName, bill.ClientAddress);
					if (fixDlg.ShowDialog() == DialogResult.OK)
					{
						bill.ClientAddress = fixDlg.CorrectAddress;
						BillingDB.ModifyBill(bill);
						var client = BillingDB.GetClient(bill.ClientID);
						// ModifyClient is not any good, as it will check which address is in the client panel and overwrite our corrected 
						// entry. So now we check the first address and if it's still the old one, we fix it.
						if (oldAdd == client.Address)
							BillingDB.MainDB.ModifyGenericClientAddress(bill.ClientID, fixDlg.CorrectAddress);
					}
					fixDlg.Dispose();
				}
			}
		}

		void UpdateButtonsEnabled()
		{
			// In overview mode editing depends on the main database sharing its billing, and is
			// off when there is no main database; outside overview mode it is always allowed.
			if (inOverviewMode)
				if (billingDatabase.MainDB != null)
					canEditBill = billingDatabase.MainDB.BillingIsShared;
				else
					canEditBill = false;
			else
				canEditBill = true;

			// Every listed button and panel takes the same enabled state.
			newBillButton.Enabled = saveToolButton.Enabled = searchButton.Enabled =
				layoutDropDownButton.Enabled = closeButton.Enabled = applyButton.Enabled =
				paidCheckBox.Enabled = idRefButton.Enabled = advancePaymentCheckBox.Enabled =
				refreshNotesButton.Enabled = reprintButton.Enabled = cancelButton.Enabled =
				optionsDropDownButton.Enabled = cashGroup.Enabled =
                canEditBill;
											
		}

		/// <summary>
		/// Stores and commits the current bill before searching; optional criteria prefill the
		/// dialog, and only on OK are they remembered in billFindData and passed to
		/// FindBillsRequest.
		/// </summary>
		void ShowFindBillsDialog(BillFindData fData = null)
		{
			GetAndStoreCurrentBill();
			bool ok = billingDatabase.CommitToDatabase();
            FindBillsDialog searchForm = new FindBillsDialog(Options, this);
            if (fData != null)
                searchForm.FindData = fData;
           
            if (searchForm.ShowDialog() == DialogResult.OK)
            {
                billFindData = searchForm.FindData;
                billingDatabase.FindBillsRequest(billFindData);
            }
            searchForm.Dispose();
		}
		
		/// <summary>
		/// Runs the search synchronously and lets the user pick from the results; returns the
		/// selected bills, or null when either dialog is cancelled.
		/// </summary>
		List<Brividor.Billing.Bill> FindAndSelectBills()
		{
			GetAndStoreCurrentBill();
			bool ok = billingDatabase.CommitToDatabase();
            FindBillsDialog searchForm = new FindBillsDialog(Options, this);
			if (searchForm.ShowDialog() == DialogResult.OK)
			{
				BillFindData fd = searchForm.FindData;
				searchForm.Dispose();
				var billList = billingDatabase.FindBillsSynchronous(fd);
                
                BillsFoundDialog bfd = new BillsFoundDialog(this);
                bfd.BillsList = billList;
				if (bfd.ShowDialog()==DialogResult.OK)
				{
					var slist = bfd.SelectedBills;
					bfd.Dispose();
					return slist;
				}
			}
			searchForm.Dispose();
			return null;
		}
            
	}
}
