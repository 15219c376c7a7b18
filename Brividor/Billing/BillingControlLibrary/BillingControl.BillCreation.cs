/*
 * Wires the bill items grid and totals view into the billing control, reapplies the current
 * numbering's options to the whole view, exports the day's electronic invoices at shutdown, and
 * creates bills in several ways. Most creation paths follow one sequence: store the bill being
 * edited with GetAndStoreCurrentBill, create a database record, show BillDetailsDialog, delete the
 * record if the dialog is cancelled, otherwise add the bill to the control, set billChanged and
 * store again. Paths that fill a new bill with rows hide the bill controls and lock the footer
 * while rows are added, then lay out and restore them. The appointment and lab-test
 * CreateBillWithDetails overloads turn their input into BillItem lists and delegate to the
 * overload that takes those lists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

using Brividor.ExtendedElleliaControls;
using Brividor.RichEditorControls;
using Brividor.CommonElleliaHelpers;
using Brividor.VelriTra;
using Brividor.ClientClassLibrary;
using Brividor.LabClassLibrary;
using Brividor.AppointmentClassLibrary;
using BillPrinting;



namespace Brividor.Billing.BillingControlLibrary
{
	public partial class BillingControl : UserControl
	{
		#region Constructor and related methods
		/// <summary>
		/// Builds the totals view and the items grid over the same layout panel and tables, and
		/// hooks the grid's events so that layout is suspended and resumed around grid changes and
		/// the bill is refreshed on edits or deletions. The handlers are attached before ApplyBill,
		/// so any of these events raised while the bill is applied reach this control.
		/// </summary>
		private void InitializeBillControls()
		{
			clientLayout.ClearRows();


			billDetailsController = new BillTotalsView(footerTable, Options, billLayoutPanel, itemsTable);
			billItemsGrid = new BillItemsGrid(billLayoutPanel, Options, itemsTable, footerTable, null);

			billDetailsController.ParentControl = this;
			billItemsGrid.ParentControl = this;

			billItemsGrid.LayoutChanging += new EventHandler(SuspendBillLayout);
			billItemsGrid.LayoutChanged += new EventHandler(ResumeBillLayout);
			billItemsGrid.ItemsModified += new EventHandler(OnBillRefreshRequested);
			billItemsGrid.ItemDeleted += new BillItemHandler(OnBillItemChanged);

			ClearBillDisplay();

			detailsHeading.FormatHeading();
			footerHeading.FormatHeading();
			notesHeading.FormatHeading();

			// Each chained assignment gives a heading the same text background and back colour;
			// RefreshBillView later replaces WhiteSmoke with the configured headings colour.
			detailsHeading.TextBackground = detailsHeading.BackColor = Color.WhiteSmoke;
			footerHeading.TextBackground = footerHeading.BackColor = Color.WhiteSmoke;
			notesHeading.TextBackground = notesHeading.BackColor = Color.WhiteSmoke;

			detailsHeading.HeadingTitle = BillingStrings.HeadingDetailsString;
			footerHeading.HeadingTitle = BillingStrings.FooterDetailsString;
			notesHeading.HeadingTitle = BillingStrings.NotesDetailsString;

			billItemsGrid.ApplyBill(currentBill);
			billDetailsController.ApplyBill(currentBill);


			LayoutBillControls();
			// The PDF creator used for printing is closed when this control is disposed.
			this.Disposed += new EventHandler(OnControlDisposed);
		}

		void OnControlDisposed(object sender, EventArgs e)
		{
			BillPrinter.ClosePdfCreator();
		}
		#endregion //Constructor and related methods




		public void OptionsPermissionChanged(bool recapPermission)
		{
			RecapEnabled = recapPermission;
		}

		#region Methods
		/// <summary>
		/// Causes some data to be refreshed a reloaded from the database, rebuilding the view.
		/// Should be called when the options change
		/// </summary>
		private void RefreshBillView()
		{

			// Every configuration value applied below comes from this one snapshot of the current
			// numbering's options.
			BillConfigurationOptions tmpOptions = CurrentBillNumbering.Options;

			//First thing, save the current billing info and clear the control
			Bill savedBill = currentBill;
			// The open bills and the selected bill's ID are captured before clearing, so
			// DisplayBills can reopen the same tabs afterwards; the ID is 0 when no bill is
			// selected.
			List<Bill> savedBills = GetOpenBills();
			int toBeSelectedBillID = savedBill != null ? savedBill.ID : 0;

			ClearControlBills(true);

			billDetailsController.Configuration = tmpOptions;
			billItemsGrid.Configuration = tmpOptions;
			billItemsGrid.ApplyBill(currentBill);

			billDetailsController.ApplyBill(currentBill);

			RefreshSavedSearchMenu();

			billPrinter.Options = tmpOptions;
			billPrinter.EndNotesHeading = notesHeading;

			detailsHeading.TextBackground = detailsHeading.BackColor = footerHeading.TextBackground = footerHeading.BackColor = tmpOptions.HeadingsBackgroundColour;
			notesHeading.BackColor = notesHeading.TextBackground = tmpOptions.HeadingsBackgroundColour;

            // The payment code box and its label are shown only when the options ask for the
            // payment code to be shown and printed.
            noteLabel.Visible=paymentCodeTextBox.Visible = tmpOptions.ShowAndPrintPaymentCode;

			// A null configured heading leaves the heading's existing info in place rather than
			// clearing it.
			if (tmpOptions.BillHeadingInfo != null)
			{
				detailsHeading.HeadingInfo = tmpOptions.BillHeadingInfo;
			}
			detailsHeading.SavedHeadingInfos = tmpOptions.SavedBillHeadingInfos;
			detailsHeading.FormatHeading();

			HeadingInfo footerInfo = null;
			// If the current bill's footer heading is empty, the global footer is used; otherwise
			// the footer of the preset named by the bill's FormatPresetName is used. The notes
			// heading below is chosen the same way.
			if (IsFooterHeadingEmpty(currentBill))
				footerInfo = tmpOptions.BillFooterInfo;
			else
				footerInfo = tmpOptions.GetPreset(currentBill.FormatPresetName).FooterHeadingInfo;

			if (footerInfo != null)
			{
				footerHeading.HeadingInfo = footerInfo;
			}
			footerHeading.SavedHeadingInfos = tmpOptions.SavedBillFooterInfos;
			footerHeading.FormatHeading();

			HeadingInfo notesInfo = null;
			if (IsNotesHeadingEmpty(currentBill))
				notesInfo = tmpOptions.BillNotesInfo;
			else
				notesInfo = tmpOptions.GetPreset(currentBill.FormatPresetName).NotesHeadingInfo;

			if (notesInfo != null)
			{
				notesHeading.HeadingInfo = notesInfo;
			}
			notesHeading.SavedHeadingInfos = tmpOptions.SavedBillNotesInfos;
			notesHeading.FormatHeading();

			// Tabs are rebuilt only after headings and configuration are applied, and the
			// previously selected bill is reselected by ID.
			DisplayBills(savedBills, toBeSelectedBillID);

			backgroundPanel.BackColor = tmpOptions.BackgroundColour;

			// Lighter and darker shades are the background moved by 10 per channel, clamped to
			// 0..255. For example, background (250, 5, 128) gives lighter (255, 15, 138) and
			// darker (240, 0, 118); both results are opaque.
			int rTmp = tmpOptions.BackgroundColour.R + 10;
			int gTmp = tmpOptions.BackgroundColour.G + 10;
			int bTmp = tmpOptions.BackgroundColour.B + 10;

			if (rTmp > 255) rTmp = 255;
			if (gTmp > 255) gTmp = 255;
			if (bTmp > 255) bTmp = 255;

			lighterBackground = Color.FromArgb(rTmp, gTmp, bTmp);

			rTmp = tmpOptions.BackgroundColour.R - 10;
			gTmp = tmpOptions.BackgroundColour.G - 10;
			bTmp = tmpOptions.BackgroundColour.B - 10;

			if (rTmp < 0) rTmp = 0;
			if (gTmp < 0) gTmp = 0;
			if (bTmp < 0) bTmp = 0;
			darkerBackground = Color.FromArgb(rTmp, gTmp, bTmp);

			this.infoPanel.BackColor = this.labelPanel.BackColor = this.clientPanel.BackColor = tmpOptions.ClientBackgroundColour;


			clientLayout.options = tmpOptions;

			billTabs.Multiline = tmpOptions.MultiLineTabs;

			// Controls are made visible again only when a bill is selected after the refresh.
			if (currentBill != null)
			{
				SetBillControlsVisible(true);
			}

			RebuildTotalRowsMenu();

			// Hint tips are initialized only while hintsSubscribed is false.
			if (!hintsSubscribed)
				InitializeHintTips();
		}




		#region ShutDown
		/// <summary>
		/// Stores the bill being edited, then, if daily export at shutdown is enabled, looks up
		/// bills dated from today's midnight to the next midnight and exports them as electronic
		/// invoices. The store call is outside the try, so its exceptions propagate; any exception
		/// from the lookup or export is swallowed so shutdown continues.
		/// </summary>
		public void ShutDown()
		{
			GetAndStoreCurrentBill();

			try
			{
				if (Options.FatturaElettronicaOptions != null)
				{
					//ExportDailyAtShutdown
					if (Options.FatturaElettronicaOptions.ExportDailyAtShutdown)
					{
						BillFindData FE_info = new BillFindData();
						FE_info.dateLow = DateTime.Now.Date;
						FE_info.dateHigh = DateTime.Now.Date.AddDays(1);
						List<Bill> tomorrowBills = billingDatabase.FindBillsSynchronous(FE_info);
						if (tomorrowBills != null)
							if (tomorrowBills.Count > 0)
								XmlExportHelper.ExportFattureElettroniche(tomorrowBills, Options.FatturaElettronicaOptions, billingDatabase.MainDB, false);
					}
				}
			}
			catch
			{
				//silently fail
			}
		}
		#endregion //ShutDown

		#region Bill creation and editing




		#region CreateProgressiveBillForCurrentYear
		/// <summary>
		/// Creates the next progressive bill with the configured suffix and lets the user confirm
		/// its details. Returns false if the database gives no bill or ID 0, or if the dialog is
		/// cancelled, in which case the new record is deleted.
		/// </summary>
		public bool CreateProgressiveBillForCurrentYear(BillType billType)
		{
			//first of all see if there's a bill that is being edited
			GetAndStoreCurrentBill();

			//then follow the standard bill creation procedure
			Bill aBill = billingDatabase.CreateProgressiveBill(Options.BillNumberSuffix, billType);

			if (aBill == null || aBill.ID == 0)
				return false;

			// The interval of dates allowed for this number within its year is passed to the
			// dialog, so the chosen date stays valid for the numbering sequence.
			List<DateTime> avail = billingDatabase.GetAvailableDateIntervalForNumber(aBill.Number, aBill.Date.Year, billType);
			BillDetailsDialog newdialog = new BillDetailsDialog(aBill, avail, this);
			DialogResult dlgResult = newdialog.ShowDialog();
			// SelectedClient is read before Dispose, while the dialog object still holds the
			// user's choice.
			BillingClient chosenClient = newdialog.SelectedClient;
			newdialog.Dispose();

			if (dlgResult == DialogResult.Cancel)
			{
				billingDatabase.DeleteBill(aBill);
				return false;
			}

			if (chosenClient != null)
			{
				// A chosen client sets both the payment method and the advance payment method to
				// that client's stored method.
				aBill.PaymentMethod = aBill.AdvancePaymentMethod = (int)billingDatabase.GetPaymentMethodForClient(chosenClient);
			}

			AddBillToControl(aBill, true);
			billChanged = true;
			//then see if there was a bill that was being edited and store it again

			GetAndStoreCurrentBill();
			return true;
		}
		#endregion //CreateProgressiveBillForCurrentYear


		#region CreateBillWithDetails
		/// <summary>
		/// Appointment-based creation. With the Control key held, the user picks the numbering from
		/// all configured numberings; otherwise the first numbering config matching the
		/// appointment's doctor and location is applied, and the current numbering stays if none
		/// matches. Rows are built only when both prestationsInApp and prestationsSupplier are
		/// non-null. The bill is printed to PDF and emailed only if it was created and emailPDF is
		/// non-empty.
		/// </summary>
		public IBillBaseInfo CreateBillWithDetails(DateTime date, Client client, List<Prestations.PrestationInApp> prestationsInApp,
			Appointment appointment = null, BillType billType = BillType.Bill, AppointmentLocationGroup locationGroup = null,
			bool askConfirmation = true, string emailPDF = null, bool markPaid = false, int paymentMethod = -1)
		{
			AppointmentBillFilter appointmentFilter = new AppointmentBillFilter();
			appointmentFilter.Appointment = appointment;

			BillNumberingConfig chosenConfig = null;
			BillNumbering chosenNumbering = null;


			if (KeyboardHelper.IsControlKeyPressed)
			{
				string title, text;
				title = BillingStrings.ChooseBillNumberingTitleString;
				text = BillingStrings.ChooseBillNumberingTextString;

				SimpleListInputDialog selectDialog = new SimpleListInputDialog(title, text, BillingDB.BillNumberings.Values.ToArray());

				if (selectDialog.ShowDialog() == DialogResult.OK)
				{
					if (selectDialog.SelectedObject != null)
					{
						chosenNumbering = (BillNumbering)selectDialog.SelectedObject;
						ChangeBillNumbering(chosenNumbering);
					}
				}
				// The dialog is disposed whether the user confirmed, cancelled or picked nothing.
				selectDialog.Dispose();
				
			}
			else
			{
				chosenConfig = BillingDB.BillNumberingConfigs.Find(appointmentFilter.MatchesDoctorLocation);
				if (chosenConfig != null)
				{
					ChangeBillNumbering(chosenConfig.BillTableIndex);
				}
			}


			List<BillItem> billItems = new List<BillItem>();
			if ((prestationsInApp != null) && (prestationsSupplier != null))
			{
				billItems = BuildItemsFromPrestations(prestationsInApp, appointment);
			}
			else
			{
				billItems = new List<BillItem>();
			}
			
			Bill newBill =CreateBillWithDetails(date, client,billItems, billType, 0, locationGroup, askConfirmation, markPaid, paymentMethod);
			if ((newBill != null)&&(!string.IsNullOrEmpty(emailPDF)))
				PrintToPdfAndEmail(newBill, emailPDF);

			return newBill;
		}

		/// <summary>
		/// Lab-test overload: forceNumber becomes the preferred number, confirmation is always
		/// asked, the bill is not marked paid and the payment method is left as created.
		/// </summary>
		public IBillBaseInfo CreateBillWithDetails(DateTime date, Client client, List<LabFileTest> labTests,
			BillType billType = BillType.Bill, int forceNumber = 0)
		{
			List<BillItem> billItems = BuildItemsFromLabTests(labTests);

			return CreateBillWithDetails(date, client, billItems, billType, forceNumber, null, true, false, -1);
		}

		/// <summary>
		/// Picks a bill number, creates and optionally confirms the bill, then writes each item to
		/// the database and to the grid. Returns null when no number can be chosen, the database
		/// gives no bill or ID 0, or confirmation is cancelled, in which case the created record is
		/// deleted.
		/// </summary>
		public Bill CreateBillWithDetails(DateTime date, Client client, List<BillItem> billItems = null,
			BillType billType = BillType.Bill, int preferredNumber = 0, AppointmentLocationGroup locationGroup = null,
			bool askConfirmation = true, bool markPaid = false, int paymentMethod = -1)
		{

			// The time of day is dropped so number and date lookups work on whole days.
			date = date.Date;
			List<int> availableNumbers = billingDatabase.GetAvailableNumbersForDate(date, billType);

			int billNumber = 0;

			// A preferred number that is available wins outright: with available [12, 15] and
			// preferred 15, the list becomes [15] and 15 is used.
			if (availableNumbers.Contains(preferredNumber))
			{
				availableNumbers.Clear();
				availableNumbers.Add(preferredNumber);
			}

			switch (availableNumbers.Count)
			{
				// An empty list leaves billNumber at 0, which triggers the warning below.
				case 0:

					break;
				case 1:
					billNumber = availableNumbers[0];
					break;
				default:
					if (KeyboardHelper.IsControlKeyPressed)
					{
						ChooseBillNumberDialog choosedialog = new ChooseBillNumberDialog(date, availableNumbers);
						if (choosedialog.ShowDialog() == DialogResult.OK)
							billNumber = choosedialog.GetChosenNumber();
						choosedialog.Dispose();
						// With the Control key held, cancelling the chooser or choosing 0 returns
						// null without the warning.
						if (billNumber == 0)
							return null;
					}
					else
						billNumber = availableNumbers[0];
					break;
			}
			if (billNumber == 0)
			{
				MessageBox.Show(BillingStrings.NoBillNumberAvailableString1, BillingStrings.CantCreateBillString, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return null;
			}

			BillingClient clientRef = null;

			if (client != null)
			{
				// The incoming client is resolved to its billing record by ID; a null client
				// creates a bill without one.
				clientRef = billingDatabase.GetClient(client.ID);
			}

			Bill nuovaFattura = billingDatabase.CreateBill(billNumber, Options.BillNumberSuffix, date, clientRef, billType);
			if (nuovaFattura == null || nuovaFattura.ID == 0)
			{

				DialogResult errorDialogResult = MessageBox.Show(BillingStrings.DatabaseErrorString, BillingStrings.CantCreateBillString, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return null;
			}
				

			List<DateTime> availableDates = billingDatabase.GetAvailableDateIntervalForNumber(nuovaFattura.Number, nuovaFattura.Date.Year, billType);

			if (locationGroup != null)
			{
				nuovaFattura.LocationGroupID = locationGroup.ID;
			}

			// When askConfirmation is false no dialog is shown and the bill is kept as created.
			if (askConfirmation)
			{
				BillDetailsDialog newdialog = new BillDetailsDialog(nuovaFattura, availableDates, this);
				DialogResult dlgResult = newdialog.ShowDialog();
				newdialog.Dispose();

				if (dlgResult == DialogResult.Cancel)
				{
					billingDatabase.DeleteBill(nuovaFattura);
					return null;
				}
			}

			AddBillToControl(nuovaFattura, true);
			billChanged = true;

			if (billItems != null)
			{
				// While rows are added, the footer is locked, the bill controls are hidden and
				// isInitialized is forced to true; its previous value is restored after the loop.
				footerEditable = false;
				SetBillControlsVisible(false);

				bool oldInsidePreload = isInitialized;

				isInitialized = true;

				foreach (BillItem bi in billItems)
				{
					// Each item is bound to the new bill's ID before being saved, then shown as a
					// grid row.
					bi.BillID = nuovaFattura.ID;
					bool itemAdded = billingDatabase.CreateBillItem(bi);
					billItemsGrid.AddRow(bi);
				}

				isInitialized = oldInsidePreload;

				RefreshBill();
				LayoutBillControls();
				SetBillControlsVisible(true);
				footerEditable = true;
				billChanged = true;
			}

			if (markPaid)
			{
				nuovaFattura.Paid = true;
				// Marking paid sets today's date, without time, as the payment date.
				nuovaFattura.PaymentDate = DateTime.Now.Date;

			}

			// -1 means no payment method override.
			if (paymentMethod != -1)
			{
				nuovaFattura.PaymentMethod = paymentMethod;
			}

			// Storing happens after the paid flag and payment method are set, so they are included
			// in what is stored.
			GetAndStoreCurrentBill();


			if (Options.ShowTaskNotes)
				ShowPrestationTooltips();
			

			return nuovaFattura;
		}
		#endregion //CreateBillWithDetails

		#region CreateBillForDate
		/// <summary>
		/// Creates a bill for the given day with no client and no items; true when a bill was
		/// created.
		/// </summary>
		private bool CreateBillForDate(DateTime date)
		{
			return CreateBillWithDetails(date.Date, null) != null;
		}
		#endregion //CreateBillForDate

		#region CreateBillByNumber

		/// <summary>
		/// Creates a bill with an explicit number and year. If bills with that number already
		/// exist, the user must agree to continue and then enter a suffix not already taken; an
		/// exact, case-sensitive match with a taken suffix, a No answer or a cancelled prompt
		/// returns false.
		/// </summary>
		public bool CreateBillByNumber(int number, int year,BillType billType=BillType.Bill )
		{
			string billNumberSuffix = Options.BillNumberSuffix;


			List<Bill> bills = billingDatabase.GetSingleBillWithoutItems(number, year, billType);
			if (bills != null)
			{
				if (MessageBox.Show(BillingStrings.BillNumberAlreadyExistingString, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
					return false;

				List<string> alreadyTakenSuffixes = new List<string>();
				string suffixes = null;
				foreach (Bill b in bills)
				{
					alreadyTakenSuffixes.Add(b.Suffix);
					// The join is rebuilt on each pass, so after the loop it lists every taken
					// suffix, for example "A, B".
					suffixes = string.Join(", ", alreadyTakenSuffixes.ToArray());
				}

				SimpleTextInputDialog suffixTextBox = new SimpleTextInputDialog(BillingStrings.BillNumberAlreadyTakenTitleString, string.Format(BillingStrings.BillNumberAlreadyExistingString2, number, year, suffixes), BillingStrings.ReuseSuffixString);

				if (suffixTextBox.ShowDialog() == DialogResult.OK)
				{
					if (alreadyTakenSuffixes.Contains(suffixTextBox.TextInput))
					{
						MessageBox.Show(BillingStrings.BillAlreadyExistsMessage);
						return false;
					}
					billNumberSuffix = suffixTextBox.TextInput;
				}
				else
					return false;
			}
			// The first date of the interval becomes the bill's initial date; the list must hold
			// at least one date, or indexing throws.
			List<DateTime> availableDates = billingDatabase.GetAvailableDateIntervalForNumber(number, year, billType);


			Bill nuovaFattura = billingDatabase.CreateBill(number, billNumberSuffix, availableDates[0], null, billType);
			BillDetailsDialog newdialog = new BillDetailsDialog(nuovaFattura, availableDates, this);
			DialogResult dlgResult = newdialog.ShowDialog();
			BillingClient chosenClient = newdialog.SelectedClient;
			newdialog.Dispose();

			if (dlgResult == DialogResult.Cancel)
			{
				billingDatabase.DeleteBill(nuovaFattura);
				return false;
			}

			if (chosenClient != null)
			{
				nuovaFattura.PaymentMethod = nuovaFattura.AdvancePaymentMethod = (int)billingDatabase.GetPaymentMethodForClient(chosenClient);
			}

			AddBillToControl(nuovaFattura, true);
			billChanged = true;
			//then see if there was a bill that was being edited and store it again

			GetAndStoreCurrentBill();

			return true;
		}
		#endregion //CreateBillByNumber
		#endregion //Bill creation and editing









		#region CreateCorrectedBill

		/// <summary>
		/// Turns an estimate into a progressive bill. Returns false for null or non-estimate input,
		/// a failed creation or a cancelled dialog. The new bill copies the estimate's client,
		/// preset, payment state and code, and points to it through IDRef; after confirmation each
		/// estimate item is copied into a new row and the estimate's totals preset is applied.
		/// </summary>
		private bool CreateCorrectedBill(Bill fatturaSelezionata)
		{


			if (fatturaSelezionata == null || fatturaSelezionata.Type != BillType.Estimate)
				return false;


			//first of all see if there's a bill that is being edited
			GetAndStoreCurrentBill();

			//then follow the standard bill creation procedure
			Bill aBill = billingDatabase.CreateProgressiveBill(Options.BillNumberSuffix, BillType.Bill);

			if (aBill == null || aBill.ID == 0)
				return false;

			List<DateTime> avail = billingDatabase.GetAvailableDateIntervalForNumber(aBill.Number, aBill.Date.Year, BillType.Bill);

			Bill.CopyClient(fatturaSelezionata, aBill);
			aBill.FormatPresetName = fatturaSelezionata.FormatPresetName;
			aBill.IDRef = fatturaSelezionata.ID;

			aBill.Paid = fatturaSelezionata.Paid;
			aBill.PaymentDate = fatturaSelezionata.PaymentDate;
			aBill.PaymentMethod = fatturaSelezionata.PaymentMethod;
            aBill.PaymentCode = fatturaSelezionata.PaymentCode;

			BillDetailsDialog newdialog = new BillDetailsDialog(aBill, avail, this);
			
			DialogResult dlgResult = newdialog.ShowDialog();

			newdialog.Dispose();

			if (dlgResult == DialogResult.Cancel)
			{
				billingDatabase.DeleteBill(aBill);
				return false;
			}

			AddBillToControl(aBill, true);
			billChanged = true;

			footerEditable = false;
			SetBillControlsVisible(false);

			// CreateNewBillItemForSelectedBill is called once per source item, and CopyItemData
			// fills the new item from the source item before it is added to the grid.
			foreach (BillItem oldBillItem in fatturaSelezionata.Items)
			{
				BillItem nuovaNota = CreateNewBillItemForSelectedBill();
				BillItem.CopyItemData(oldBillItem, nuovaNota);
				billItemsGrid.AddRow(nuovaNota);
			}


			LayoutBillControls();

			SetBillControlsVisible(true);
			footerEditable = true;
			billChanged = true;


			// A preset that cannot be found for the estimate's name leaves the totals rows
			// unchanged.
			TotalRowsPreset aRecap = Options.GetPreset(fatturaSelezionata.FormatPresetName);
			if (aRecap != null)
			{
				ApplyTotalRowsPreset(aRecap);
			}

			GetAndStoreCurrentBill();

			// After the new bill is stored, the estimate is updated to point back to it, so each
			// of the two refers to the other.
			fatturaSelezionata.IDRef = aBill.ID;
			billingDatabase.ModifyBill(fatturaSelezionata);




			return true;
		}
		#endregion //CreateCorrectedBill

		#region CreateBillFromBill

		/// <summary>
		/// Creates a refund from a bill, with no suffix, copying the bill's client, preset, payment
		/// state and items, and cross-linking the two through IDRef. Unlike CreateCorrectedBill, it
		/// does not apply a totals rows preset. Returns false for null or non-bill input, a failed
		/// creation or a cancelled dialog.
		/// </summary>
		private bool CreateBillFromBill(Bill fatturaSelezionata)
		{
			if (fatturaSelezionata == null || fatturaSelezionata.Type != BillType.Bill)
				return false;


			//first of all see if there's a bill that is being edited
			GetAndStoreCurrentBill();

			//then follow the standard bill creation procedure
			Bill aBill = billingDatabase.CreateProgressiveBill(null, BillType.Refund);

			if (aBill == null || aBill.ID == 0)
				return false;

			List<DateTime> avail = billingDatabase.GetAvailableDateIntervalForNumber(aBill.Number, aBill.Date.Year, BillType.Refund);

			Bill.CopyClient(fatturaSelezionata, aBill);
			aBill.FormatPresetName = fatturaSelezionata.FormatPresetName;
			aBill.IDRef = fatturaSelezionata.ID;
			aBill.Paid = fatturaSelezionata.Paid;
			aBill.PaymentDate = fatturaSelezionata.PaymentDate;
			aBill.PaymentMethod = fatturaSelezionata.PaymentMethod;
            aBill.PaymentCode = fatturaSelezionata.PaymentCode;


			BillDetailsDialog newdialog = new BillDetailsDialog(aBill, avail, this);
			DialogResult dlgResult = newdialog.ShowDialog();

			newdialog.Dispose();

			if (dlgResult == DialogResult.Cancel)
			{
				billingDatabase.DeleteBill(aBill);
				return false;
			}

			AddBillToControl(aBill, true);
			billChanged = true;

			footerEditable = false;
			SetBillControlsVisible(false);

			foreach (BillItem oldBillItem in fatturaSelezionata.Items)
			{
				BillItem nuovaNota = CreateNewBillItemForSelectedBill();
				BillItem.CopyItemData(oldBillItem, nuovaNota);
				billItemsGrid.AddRow(nuovaNota);
			}


			LayoutBillControls();

			SetBillControlsVisible(true);
			footerEditable = true;
			billChanged = true;

			GetAndStoreCurrentBill();


			fatturaSelezionata.IDRef = aBill.ID;
			billingDatabase.ModifyBill(fatturaSelezionata);

			return true;
		}
		#endregion //CreateBillFromBill
		#endregion //Methods
	}//class BillingControl
}
