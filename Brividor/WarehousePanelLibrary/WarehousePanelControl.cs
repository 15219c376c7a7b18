/*
 * Shows warehouse stock from an IWarehouseDatabase in warehouseListControl, with a detail box for
 * the selected item and toolbar and menu commands to create, edit, delete, adjust quantities,
 * filter, and import or export items. Each change is written through WarehouseDatabase and then
 * the item list is read back into the list control. WarehouseDB must be assigned before
 * ReloadWarehouse or any command runs, because they all read from it. The first reload also runs
 * the expiration and low-quantity checks, and the Options property carries column layout, hint and
 * alert settings back to the host.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Brividor.WarehouseClassLibrary;
using Brividor.GenericDatabaseLibrary;


namespace Brividor.WarehousePanelLibrary
{
	/// <summary>
	/// A complete Warehouse - control. This UserControl allows to view the content of
	/// a Warehouse in a ListView as well as creating new entries, editing them, and
	/// removing entries. It should be enough to instantiate this control and assign a
	/// database (implementing the DB-Lib's IWarehouseDatabase interface) in order to use...
	/// 
	/// As WarehouseDB must be set AFTER any specific settings, the Loaded- or Activated-
	/// events should be used to call ReloadWarehouse()!!
	/// </summary>
	public class WarehousePanelControl : UserControl
	{
		/// <summary>
		/// Null until the WarehouseDB setter runs; every command and ReloadWarehouse dereference it
		/// without checking.
		/// </summary>
		private IWarehouseDatabase WarehouseDatabase;	// the currently used Database
		/// <summary>
		/// Gates cost display in the detail box, zeroing of price and VAT in the report and Excel
		/// exports, and is passed to each item dialog; it stays false until BillingPermission is
		/// set.
		/// </summary>
		private bool BillingPermissionGiven = false;
		private bool overviewMode = false;
		/// <summary>
		/// Set by the first Options assignment so the VisibleChanged hint hook is attached at most
		/// once, however often Options is reassigned.
		/// </summary>
		private bool alreadyLoaded = false;
		/// <summary>
		/// Lets only the first ReloadWarehouse call run the expiration and low-quantity checks;
		/// later reloads after edits or imports skip them.
		/// </summary>
		private bool showedHintsAlready = false;
		/// <summary>
		/// Limits the automatic introduction dialog to once per control instance;
		/// ShowHelpToolTips(true) bypasses it.
		/// </summary>
		private bool showedIntroductionAlready = false;

		public WarehousePanelControl()
		{
			// The designer code must run first so warehouseListControl exists before its
			// doctor-name callback is hooked up.
			InitializeComponent();
			// The list control asks this handler for a doctor's surname by index when it needs
			// one.
			warehouseListControl.GetDoctorName += new DoctorNameHandler(WI_WarehouseDoctorInfoHandler);
		}

		/// <summary>
		/// When activated, the control only shows items, no modification are allowed.
		/// </summary>
		public bool OverviewMode
		{
			get
			{
				return overviewMode;
			}
			set
			{
				// Seven items are toggled here: new, edit and remove on the toolbar and in the
				// context menu, plus the deserialize import; all are disabled while overview mode
				// is on.
				overviewMode = value;
				this.newToolStripButton.Enabled = this.toolStripButtonRemove.Enabled = this.toolStripButtonEdit.Enabled = 
					this.toolStripMenuItemAdd.Enabled = this.toolStripMenuItemRemove.Enabled = 
					this.importDeserializeMenu.Enabled = this.toolStripMenuItemEdit.Enabled = !overviewMode;
				// The list control gets the same flag so it can apply its own restrictions.
				warehouseListControl.OverviewMode = value;
			}
		}

		/// <summary>
		/// when set to false, pricing-related information will be kept hidden
		/// </summary>
		public bool BillingPermission
		{
			set
			{
				// The field is kept locally because this class also uses it for the detail box,
				// exports and item dialogs.
				BillingPermissionGiven = value;
				warehouseListControl.BillingPermission = value;
			}
		}

		
		/// <summary>
		/// Starts with default options so the getter and the alert checks work even if the host
		/// never assigns Options.
		/// </summary>
		private WarehouseOptions warehouseOptions = new WarehouseOptions();
		/// <summary>
		/// anything like column widths, whether the FilterBox has been shown, ...and more
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public WarehouseOptions Options
		{
			get
			{
				// Copies the current column order and widths from the list control on every read,
				// so a host saving Options gets the layout the user has now.
				warehouseOptions.ColumnOrders = warehouseListControl.ColumnsOrder;
				warehouseOptions.ColumnWidths = warehouseListControl.ColumnsWidth;
				return warehouseOptions;
			}
			set
			{
				warehouseOptions = value;
				// A null width array or a first width of 0 leaves the designer's default column
				// layout in place instead of applying the stored one.
				if (warehouseOptions.ColumnWidths != null	&& 
					warehouseOptions.ColumnWidths[0] != 0)	// not Beta, or Beta-ColumnState*
				{
					warehouseListControl.ColumnsOrder = warehouseOptions.ColumnOrders;
					warehouseListControl.ColumnsWidth = warehouseOptions.ColumnWidths;
				}

				// Runs only on the first assignment, so the hint handler is not subscribed twice.
				if (!alreadyLoaded)
				{
					alreadyLoaded = true;

					// With autoShowHints on, the introduction is deferred until the control first
					// becomes visible.
					if (warehouseOptions.autoShowHints)
						this.VisibleChanged += new EventHandler(WarehousePanelControl_VisibleChanged);
				}
				// Syncs the expiration menu checks and the low-quantity menu check with the values
				// just assigned.
				updateExpirationDateCheckMenu();

				showQuantityWarningToolStripMenuItem.Checked = warehouseOptions.ShowWarningForQuantityTresholds;
			}
		}

		/// <summary>
		/// Upon assigning the correct database to this object,
		/// all upcoming database change- and read-operations are available.
		/// </summary>
		public IWarehouseDatabase WarehouseDB
		{
			set
			{
				// Assigning also seeds the item dialog's category and supplier quick lists with up
				// to 100 of the most used values from the database.
				WarehouseDatabase = value;

				WarehouseItemDialog.CategoryQuickList.AddRange(WarehouseDatabase.GetMostUsedStringsInField("CATEGORY", 100, true).ToArray());
				WarehouseItemDialog.SupplierQuickList.AddRange(WarehouseDatabase.GetMostUsedStringsInField("SUPPLIERNAME", 100, true).ToArray());
			}
		}

		
		/// <summary>
		/// Replaces the displayed list with a fresh read; on the first call it then runs both alert
		/// checks, which read the list control, so the list has to be loaded before them.
		/// </summary>
		public void ReloadWarehouse()
		{
			// reload the Warehouse-List in GUI
			warehouseListControl.WarehouseList = WarehouseDatabase.GetItemsList(true);

			if (!showedHintsAlready)
			{
				showedHintsAlready = true;
				CheckExpirationDates();
				CheckLowQuantities();
			}
		}

		/// <summary>
		/// Opens the item dialog on a new blank item; only on OK is it created in the database.
		/// </summary>
		private void doCreateNewWarehouseItem()
		{
			// ID 0 marks an item not yet stored; the database assigns the real ID.
			WarehouseItem wiNew = new WarehouseItem(0, WarehouseDatabase.WarehouseTableIndex, String.Empty, 0f);
			WarehouseItemDialog wid = new WarehouseItemDialog(wiNew, BillingPermissionGiven);
			// Both the create and edit dialogs get the codes already used across all doctors
			// through this handler.
			wid.GetExistingCodesForAllDoctors += new ExistingCodesHandler(wid_GetExistingCodesForAllDoctors);
			if (wid.ShowDialog() == DialogResult.OK)
			{
				wiNew = wid.WarehouseItem;
				wiNew.ID = WarehouseDatabase.CreateWarehouseItem(wiNew, true);
				// A returned ID of 0 is treated as failure, and the list is then left as it was.
				if (wiNew.ID != 0)	// everything worked out okay
					warehouseListControl.WarehouseList = WarehouseDatabase.GetItemsList(false);
			}
			wid.Dispose();
		}

		/// <summary>
		/// Edits the first selected item only, even when several are selected; nothing happens with
		/// an empty selection.
		/// </summary>
		private void doEditChosenWarehouseItem()
		{
			if (warehouseListControl.SelectedItems.Count == 0)
				return;
			WarehouseItem wi = (WarehouseItem)this.warehouseListControl.SelectedItems[0];
			WarehouseItemDialog wid = new WarehouseItemDialog(wi, BillingPermissionGiven);
			wid.GetExistingCodesForAllDoctors += new ExistingCodesHandler(wid_GetExistingCodesForAllDoctors);
			if (wid.ShowDialog() == DialogResult.OK)
			{
				// The database is written only when the dialog reports OK and a change, and the
				// list is reloaded only if ModifyWarehouseItem succeeds.
				if (wid.Modified)
				{
					if (WarehouseDatabase.ModifyWarehouseItem(wid.WarehouseItem))
					{
						warehouseListControl.WarehouseList = WarehouseDatabase.GetItemsList(false);

						// Re-highlight the same item as used to be...
						bool selected = warehouseListControl.SelectSingleItem(wi);
						// The list was rebuilt, so the previously chosen item is selected again
						// and scrolled into view.
						warehouseListControl.ScrollToSelectedItem();
					}
				}
			}     
			wid.Dispose();
		}

		private void doDeleteItems()
		{
			if (warehouseListControl.SelectedItems.Count == 0)
				return;
			// The No button is the default, so pressing Enter cancels the removal.
			if (MessageBox.Show(Language.SureToRemoveString, Language.AllDataWillBeLostString,
				MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
			{
				// After answering Yes, the deletion only goes ahead if the Control key is held;
				// otherwise the method returns without deleting.
				if (!VelriTra.KeyboardHelper.IsControlKeyPressed)
					return;
				// Each selected item is deleted by ID in turn, and the list is read back once
				// after all deletes.
				foreach (WarehouseItem wi in warehouseListControl.SelectedItems)
				{
					WarehouseDatabase.DeleteWarehouseItem(wi.ID);    
				}
				warehouseListControl.WarehouseList = WarehouseDatabase.GetItemsList(false);
			}
		}

		private void WarehousePanelControl_VisibleChanged(object sender, EventArgs e)
		{
			// Ignores the event when the control is hidden; on the first time it becomes visible
			// it shows the introduction once and then unsubscribes itself.
			if (this.Visible)
			{
				ShowHelpToolTips(false);
				// A new delegate for the same method and target compares equal, so this removes
				// the subscription added in the Options setter.
				this.VisibleChanged -= new EventHandler(WarehousePanelControl_VisibleChanged);
			}
		}

		


		#region event handlers for Menu and Toolbar

		private void newToolStripButton_Click(object sender, EventArgs e)
		{
			doCreateNewWarehouseItem();
		}


		private void toolStripButtonEdit_Click(object sender, EventArgs e)
		{
			doEditChosenWarehouseItem();
		}

		private void toolStripButtonRemove_Click(object sender, EventArgs e)
		{
			doDeleteItems();
		}


		#endregion


		#region handler for checking for introductory hints

		/// <summary>
		/// The condition reads as overrideCount || (autoShowHints &amp;&amp;
		/// !showedIntroductionAlready); passing true always shows the dialog.
		/// </summary>
		public void ShowHelpToolTips(bool overrideCount)
		{
			if (overrideCount || warehouseOptions.autoShowHints && !showedIntroductionAlready)
			{
				showedIntroductionAlready = true;
				IntroductionDialog dlg = new IntroductionDialog();
				// Cancelling the introduction turns off automatic hints in the options, which the
				// host keeps when it saves Options.
				if (dlg.ShowDialog() == DialogResult.Cancel)
					warehouseOptions.autoShowHints = false;
				dlg.Dispose();
			}
		}

		#endregion


		#region handler for (de)serializing and importing/exporting

		private void exportSerializeWarehouseMenu_Click(object sender, EventArgs e)
		{
			// Writes the whole displayed list, which may be a filtered result from the find
			// dialog.
			List<WarehouseItem> whl = this.warehouseListControl.WarehouseList;
			SerializeWarehouse(whl);
		}

		private void exportSerializeSelectionMenu_Click(object sender, EventArgs e)
		{
			SerializeWarehouse(this.warehouseListControl.SelectedItems);
		}

		private void SerializeWarehouse(List<WarehouseItem> whl)
		{
			// Writes the list with the binary formatter to a user-chosen file with the .swhl
			// extension; importDeserializeMenu_Click reads these files back.
			System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
			System.IO.FileStream fs = null;
			SaveFileDialog sfd = new SaveFileDialog();
			sfd.Filter = "Brividor Warehouse|*.swhl";
			// The default file name is built from the localized warehouse word followed by
			// "-List.swhl".
			sfd.FileName = string.Format(@"{0}-List.swhl", Language.WarehouseString);
			if (sfd.ShowDialog() == DialogResult.OK)
			{
				try
				{
					fs = System.IO.File.Create(sfd.FileName);
					bf.Serialize(fs, whl);
				}
				catch (Exception ex)
				{
					// Any error while creating or writing the file is shown to the user in a
					// message box and is not rethrown.
					DialogResult da = MessageBox.Show(ex.Message);
				}
				finally
				{
					// The stream is closed in finally whether or not serialization succeeded; fs
					// stays null if File.Create threw.
					if (fs != null)
					{
						fs.Dispose();
					}
				}
			}
			sfd.Dispose();
		}

		private void exportExcelMenu_Click(object sender, EventArgs e)
		{
			// The sixteen headings must stay in the same order as the sixteen assignments in the
			// loop below, because they share column indexes.
			string[]	columnHeadingEN = new string[]	{
														"ID",
														"Name",
														"Description",
														"Unit",
														"Available",
														"Added",
														"Removed",
														"First added",
														"Last added",
														"Last removed",
														"Code",
														"Category",
														"Internal cost",
														"Costs",
														"VAT",
														"Expiration date"	
													};
			// One row per displayed item and one column per heading; an empty list gives a
			// zero-row array.
			object[,] exportArray = new object[warehouseListControl.WarehouseList.Count, columnHeadingEN.Length];
			int index = 0;
			foreach (WarehouseItem wi in this.warehouseListControl.WarehouseList)
			{
				// Without billing permission, retail cost and VAT are set to 0 on each item before
				// it is copied into the row.
				if (BillingPermissionGiven == false)
				{
					wi.CostRetail = wi.CustomVAT = 0;
				}
				// column runs from 0 to 15 for each row and is reset for the next item.
				int column = 0;
				exportArray[index, column++] = wi.ID;
				exportArray[index, column++] = wi.Name;
				exportArray[index, column++] = wi.Description;
				exportArray[index, column++] = wi.UnitName;
				exportArray[index, column++] = wi.QuantityAvailable;
				exportArray[index, column++] = wi.QuantityAdded;
				exportArray[index, column++] = wi.QuantityRemoved;
				exportArray[index, column++] = wi.FirstAdded;
				exportArray[index, column++] = wi.LastAdded;
				exportArray[index, column++] = wi.LastRemoved;
				exportArray[index, column++] = wi.Code;
				exportArray[index, column++] = wi.Category;
				exportArray[index, column++] = wi.CostInternal;
				exportArray[index, column++] = wi.CostRetail;
				exportArray[index, column++] = wi.CustomVAT;
				exportArray[index, column++] = wi.ExpirationDate;
				
				index++;
			}
			// The array and headings go to the shared Excel exporter with default import/export
			// options.
			Brividor.VelriTra.Office.ExcelExporter.Export(exportArray, columnHeadingEN,
				new Brividor.VelriTra.Office.ImportExportOptions(), null, null, false, null);
		}

		private void importDeserializeMenu_Click(object sender, EventArgs e)
		{
			// Reads a .swhl file written by SerializeWarehouse and creates each contained item in
			// the database.
			System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
			// The binder lets only the types of an exported warehouse list be read back.
			bf.Binder = new Brividor.VelriTra.Serialization.AllowedTypesBinder(warehouseListTypes);
			System.IO.FileStream fs = null;
			OpenFileDialog ofd = new OpenFileDialog();
			ofd.Filter = "Brividor Warehouse|*.swhl";
			ofd.FileName = string.Format(@"{0}-List.swhl", Language.WarehouseString);
			if (ofd.ShowDialog() == DialogResult.OK)
			{
				try
				{
					fs = System.IO.File.OpenRead(ofd.FileName);
					// The cast requires the file to hold a List of WarehouseItem; anything else
					// throws and is reported in the catch below.
					foreach (WarehouseItem wi in (List<WarehouseItem>)bf.Deserialize(fs))
					{
						// Items are created one by one; an exception stops the loop, and
						// ReloadWarehouse is then not reached.
						int newID = WarehouseDatabase.CreateWarehouseItem(wi, false);
					}
					this.ReloadWarehouse();
				}
				catch (Exception ex)
				{
					// Errors from opening, reading or creating items are shown to the user and not
					// rethrown.
					DialogResult da = MessageBox.Show(ex.Message);
				}
				finally
				{
					if (fs != null)
					{
						fs.Dispose();
					}
				}
			}
			ofd.Dispose();
		}

		// The types of an exported warehouse list.
		private static readonly Type[] warehouseListTypes = new Type[] {
			typeof(List<WarehouseItem>),
			typeof(WarehouseItem),
			typeof(WarehouseItem[]),
			typeof(DateTime?)
		};

		#endregion


		#region event handler for Warehouse-List

		Dictionary<string, string> wid_GetExistingCodesForAllDoctors()
		{
			// Answers the item dialog's request for codes already in use by passing it straight to
			// the database.
			return WarehouseDatabase.GetExistingCodesForAllDoctors();
		}

		string WI_WarehouseDoctorInfoHandler(int doctorIndex)
		{
			// Looks up the doctor by index and returns only the surname for the list control.
			return Doctor.GetByDoctorIndex(doctorIndex).Surname;
		}


		bool wl_ItemDoubleClicked(WarehouseItem wi)
		{
			// Edits the selected item rather than the passed one, so a double click acts on the
			// first selected row.
			doEditChosenWarehouseItem();
			return true;
		}

		bool wl_ItemRightClicked(WarehouseItem wi)
		{
			// Shows the context menu at the mouse position in screen coordinates.
			this.contextMenuStrip.Show(Cursor.Position);
			return true;
		}

		private bool wl_ItemSelected(WarehouseItem wi)
		{
			// The detail box follows the list selection; a null item clears it.
			return ShowGroupBoxInfosForItem(wi);
		}


		private bool ShowGroupBoxInfosForItem(WarehouseItem wi)
		{
			// With no item, all detail labels are blanked and the box with its quantity buttons is
			// disabled.
			if (wi == null)
			{
				labelName.Text = labelCode.Text =
					labelSupplier.Text = labelExpirationDate.Text = labelCosts.Text =
					labelCategory.Text = labelAvailableNow.Text = 
					labelQuantityAdded.Text = labelQuantityRemoved.Text = "";
				itemDataGroupBox.Enabled = false;
			}
			else
			{
				labelName.Text = wi.Name;
				labelCode.Text = wi.Code;
				labelSupplier.Text = wi.SupplierName;
				labelCategory.Text = wi.Category;
				// Without billing permission the cost label shows a dash instead of the retail
				// price.
				if (this.BillingPermissionGiven)
					this.labelCosts.Text = wi.CostRetailString;
				else
					this.labelCosts.Text = "-";
				labelExpirationDate.Text = wi.ExpirationDateString;
				labelAvailableNow.Text = wi.QuantityAvailableString;
				labelQuantityAdded.Text = wi.QuantityAddedString;
				labelQuantityRemoved.Text = wi.QuantityRemovedString;
				
				// Enabling the box makes the add, remove and set-availability buttons usable for
				// this item.
				itemDataGroupBox.Enabled = true;
			}
			return true;
		}

		#endregion


		#region Handler for In- and Decreasing "Available Now"

		/// <summary>
		/// Sets the available quantity of the first selected item to an exact value given in the
		/// dialog.
		/// </summary>
		private void buttonSetAvailability_Click(object sender, EventArgs e)
		{
			if (warehouseListControl.SelectedItems == null	||
				warehouseListControl.SelectedItems.Count == 0)
				return;
			WarehouseItem wi = warehouseListControl.SelectedItems[0];
			SetAvailabilityDialog dlg = new SetAvailabilityDialog(wi.QuantityAvailable, wi.DefaultStep);
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				float newAvailability = dlg.NewAvailability;
				// The change is recorded as an addition or a removal of the difference, not by
				// writing the available amount; with 10 available, entering 14 adds 4 to
				// QuantityAdded and entering 6 adds 4 to QuantityRemoved.
				if (newAvailability > wi.QuantityAvailable)
					wi.QuantityAdded += (newAvailability - wi.QuantityAvailable);
				else if (newAvailability < wi.QuantityAvailable)
					wi.QuantityRemoved += (wi.QuantityAvailable - newAvailability);

				// The item is written even when the value is unchanged; neither counter moves in
				// that case.
				WarehouseDatabase.ModifyWarehouseItem(wi);
				ReloadWarehouse();

				// Re-highlight the same item as used to be...
				bool selected = warehouseListControl.SelectSingleItem(wi);
				warehouseListControl.ScrollToSelectedItem();

				// Checks the locally changed item against its threshold after the reload.
				checkRemoveQuantityWarning(wi);
			}
			dlg.Dispose();
		}

		/// <summary>
		/// Adds the dialog's quantity to the item's added total; no low-quantity warning follows an
		/// addition.
		/// </summary>
		private void buttonAddQuantity_Click(object sender, EventArgs e)
		{
			if (warehouseListControl.SelectedItems == null	||
				warehouseListControl.SelectedItems.Count == 0)
				return;
			WarehouseItem wi = warehouseListControl.SelectedItems[0];
			AddQuantityDialog dlg = new AddQuantityDialog(wi.QuantityAvailable, wi.DefaultStep);
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				float deltaQuantity = dlg.AddedQuantity;
				// The delta is added to the running QuantityAdded total; 5 added to a total of 20
				// stores 25.
				wi.QuantityAdded += deltaQuantity;
				WarehouseDatabase.ModifyWarehouseItem(wi);
				ReloadWarehouse();

				// Re-highlight the same item as used to be...
				bool selected = warehouseListControl.SelectSingleItem(wi);
				warehouseListControl.ScrollToSelectedItem();
			}
			dlg.Dispose();
		}

		/// <summary>
		/// Adds the dialog's quantity to the item's removed total, then warns if the item is now at
		/// or below its threshold.
		/// </summary>
		private void buttonRemoveQuantity_Click(object sender, EventArgs e)
		{
			if (warehouseListControl.SelectedItems == null	||
				warehouseListControl.SelectedItems.Count == 0)
				return;
			WarehouseItem wi = warehouseListControl.SelectedItems[0];
			RemoveQuantityDialog dlg = new RemoveQuantityDialog(wi.QuantityAvailable, wi.DefaultStep);
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				float deltaQuantity = dlg.RemovedQuantity;
				wi.QuantityRemoved += deltaQuantity;
				WarehouseDatabase.ModifyWarehouseItem(wi);
				ReloadWarehouse();

				// Re-highlight the same item as used to be...
				bool selected = warehouseListControl.SelectSingleItem(wi);
				warehouseListControl.ScrollToSelectedItem();

				checkRemoveQuantityWarning(wi);
			}
			dlg.Dispose();
		}

		/// <summary>
		/// This warning appears whenever the threshold is reached, regardless of the
		/// ShowWarningForQuantityTresholds option used by CheckLowQuantities.
		/// </summary>
		private void checkRemoveQuantityWarning(WarehouseItem wi)
		{
			// show warning if below treshold
			if (wi.QuantityAvailable <= wi.WarningTreshold)
			{
				DialogResult dr = MessageBox.Show(
					String.Format("The item \"{0}\" is low on quantity: {1} left (warning threshold: {2}).", wi.Name, wi.QuantityAvailable, wi.WarningTreshold),
					"Low quantity");
			}
		}


		#endregion


		#region Export / Import

		/// <summary>
		/// Builds a new list of the displayed items for the report dialog; the items are not
		/// cloned.
		/// </summary>
		private void exportReportMenu_Click(object sender, EventArgs e)
		{
			List<WarehouseItem> newWarehouseList = new List<WarehouseItem>();
			foreach (WarehouseItem wi in this.warehouseListControl.WarehouseList)
			{
				// Without billing permission, retail cost and VAT are zeroed on each item before
				// it goes into the report.
				if (BillingPermissionGiven == false)
				{
					wi.CostRetail = wi.CustomVAT = 0f;
				}
				newWarehouseList.Add(wi);
			}
			WarehouseReportDialog wrd = new WarehouseReportDialog(newWarehouseList);
			wrd.ShowDialog();
			wrd.Dispose();
		}

		private void importFromExcelMenu_Click(object sender, EventArgs e)
		{
			// A null result means no data was returned, and nothing is imported.
			object[,] importArray = VelriTra.Office.ExcelImporter.ImportFromExcel(null, 0, 0);
			if (importArray == null)
				return;

			importFromAnyFormat(importArray);
		}

		private void importFromCSV_Click(object sender, EventArgs e)
		{
			// The CSV import passes an explicit separator character to the shared importer.
			object[,] importArray = VelriTra.Office.ExcelImporter.ImportFromCSV(null, (char)167, false);
			if (importArray == null)
				return;

			importFromAnyFormat(importArray);
		}

		/// <summary>
		/// Expects one item per row with columns 0 to 10 in the fixed order below: name,
		/// description, category, code, long description, supplier, unit, added quantity, retail
		/// cost, pathology and dosage.
		/// </summary>
		private void importFromAnyFormat(object[,] importArray)
		{
			// import all data contained in the import array
			int counter = 0;
			List<WarehouseItem> itemCollection = new List<WarehouseItem>();

			CommonElleliaHelpers.SplashScreen.StatusText = "Importing...";
			// total is the number of rows, skipped ones included, and is used as the denominator
			// for both the reading and the saving progress text.
			int total = importArray.GetLength(0);
			CommonElleliaHelpers.SplashScreen.StartSplashScreen(false, true, true);
			for (int index = 0; index < importArray.GetLength(0); index++)
			{
				// Every tenth row updates the splash text and pumps messages so the screen stays
				// responsive; rows 0, 10, 20 and so on trigger it.
				if (index % 10 == 0)
				{
					CommonElleliaHelpers.SplashScreen.StatusText = "Importing " + index.ToString() + " / " + total.ToString();
					Application.DoEvents();
				}

				// Each row starts from a fresh item; the assignments below overwrite its fields.
				WarehouseItem newWarehouseItem = new WarehouseItem(0, WarehouseDatabase.WarehouseTableIndex, String.Empty, 1f);
				// A failed cast stops filling this row, but fields set before it keep their
				// values, and the row is still kept if its name was read.
				try
				{
					newWarehouseItem.Name = (string)importArray[index, 0];
					newWarehouseItem.Description = (string)importArray[index, 1];
					newWarehouseItem.Category = (string)importArray[index, 2];
					newWarehouseItem.Code = (string)importArray[index, 3];
					newWarehouseItem.LongDescription = (string)importArray[index, 4];
					newWarehouseItem.SupplierName = (string)importArray[index, 5];
					newWarehouseItem.UnitName = (string)importArray[index, 6];
					newWarehouseItem.QuantityAdded = GetFloatFromNumber(importArray[index, 7]);
					newWarehouseItem.CostRetail = GetFloatFromNumber(importArray[index, 8]);
					newWarehouseItem.Pathology = (string)importArray[index, 9];
					newWarehouseItem.Dosage = (string)importArray[index, 10];
				}
				catch
				{
				}
				// Rows whose name is null or empty are counted and left out of the save.
				if (String.IsNullOrEmpty(newWarehouseItem.Name))
				{
					counter++;
					continue; // item must have a title
				}
				itemCollection.Add(newWarehouseItem);
			}

			// Saving starts only after every row is read, so a row that fails to read never blocks
			// the others.
			int counter2 = 0;
			foreach (WarehouseItem newWarehouseItem in itemCollection)
			{
				if (counter2 % 10 == 0)
				{
					CommonElleliaHelpers.SplashScreen.StatusText = "Saving " + counter2.ToString() + " / " + total.ToString();
					Application.DoEvents();
				}
				// Each kept item is created with false as the second argument, as in the binary
				// import, and the new ID is not checked.
				int newID = WarehouseDatabase.CreateWarehouseItem(newWarehouseItem, false);
				counter2++;
			}
			CommonElleliaHelpers.SplashScreen.StatusText = "";
			// The splash screen is closed before the reload so that any alert boxes are not hidden
			// behind it.
			CommonElleliaHelpers.SplashScreen.CloseForm(true);
			this.ReloadWarehouse();	// Reload list of items	
		}

		/// <summary>
		/// Turns a cell value into a float: a float is used as is, an int or double is converted
		/// (2.5 gives 2.5f), a string is parsed, and anything else gives 0.
		/// </summary>
		private float GetFloatFromNumber(object obj)
		{
			float result;
			if (obj is float)
				result = (float)obj;
			else if (obj is int)
				result = (int)obj;
			else if (obj is double)
				result = (float)(double)obj;
			else
			{
				try
				{
					// TryParse leaves 0 in result when the text does not parse, so "abc" and null
					// both give 0.
					bool success = float.TryParse((string)obj, out result);
				}
				catch { result = 0; }
			}

			return result;
		}

		#endregion


		#region buttons Find...

		private void doFindItems()
		{
			// The database runs the search, and its result replaces the displayed list only when
			// the dialog returns OK.
			FindWarehouseItemDialog fwid = new FindWarehouseItemDialog();
			if (fwid.ShowDialog() == DialogResult.OK)
			{
				// do find everything 
				WarehouseItemFindData imfd = fwid.FindData;
				List<WarehouseItem> newWarehouseList = WarehouseDatabase.FindItems(imfd);
				warehouseListControl.WarehouseList = newWarehouseList;
			}

			fwid.Dispose();
		}

		private void toolStripButtonFilter_CheckedChanged(object sender, EventArgs e)
		{
			// Checking the filter button opens the find dialog; unchecking it reloads the full
			// list through ReloadWarehouse.
			if (toolStripButtonFilter.Checked)
				this.doFindItems();
			else
				this.ReloadWarehouse();
		}


		#endregion


		#region handlers for Expiration Dates Checking

		private void expiration_Click(object sender, EventArgs e)
		{
			// The designer puts the day count as a string in each menu item's Tag, from "0" for no
			// alert to "60".
			int daysToCheck = int.Parse((sender as ToolStripMenuItem).Tag as string);
			// Only the stored option and the menu checks change; the alert itself runs on the next
			// first reload.
			warehouseOptions.DaysBeforeExpirationAlert = daysToCheck;
			updateExpirationDateCheckMenu();
		}

		// assume that menus show checks when enabled...
		private void updateExpirationDateCheckMenu()
		{
			// Clears every check first so that exactly one item, or none, is checked afterwards.
			expiration60DaysToolStripMenuItem.Checked =
			expiration30DaysToolStripMenuItem.Checked =
			expiration20DaysToolStripMenuItem.Checked =
			expiration10DaysToolStripMenuItem.Checked =
			expiration7DaysToolStripMenuItem.Checked =
			expiration5DaysToolStripMenuItem.Checked =
			expiration3DaysToolStripMenuItem.Checked =
			expiration2DaysToolStripMenuItem.Checked =
			expiration1DayToolStripMenuItem.Checked =
			expirationNoDaysToolStripMenuItem.Checked = false;

			// Values 0, 1, 2, 3, 5, 7, 10, 20, 30 and 60 check their menu item; 4, 6, 8, 9 and any
			// other value leave all items unchecked.
			switch (warehouseOptions.DaysBeforeExpirationAlert)
			{
				case 0: expirationNoDaysToolStripMenuItem.Checked = true; break;
				case 1: expiration1DayToolStripMenuItem.Checked = true; break;
				case 2: expiration2DaysToolStripMenuItem.Checked = true; break;
				case 3: expiration3DaysToolStripMenuItem.Checked = true; break;
				case 4: break;
				case 5: expiration5DaysToolStripMenuItem.Checked = true; break;
				case 6: break;
				case 7: expiration7DaysToolStripMenuItem.Checked = true; break;
				case 8: break;
				case 9: break;
				case 10: expiration10DaysToolStripMenuItem.Checked = true; break;
				case 20: expiration20DaysToolStripMenuItem.Checked = true; break;
				case 30: expiration30DaysToolStripMenuItem.Checked = true; break;
				case 60: expiration60DaysToolStripMenuItem.Checked = true; break;
			}
		}

		private void showQuantityWarningToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Flips the check by hand and stores it in the options; the change affects only the
			// next CheckLowQuantities call.
			this.showQuantityWarningToolStripMenuItem.Checked = !showQuantityWarningToolStripMenuItem.Checked;
			warehouseOptions.ShowWarningForQuantityTresholds = this.showQuantityWarningToolStripMenuItem.Checked;
		}

		public void CheckExpirationDates()
		{
			// A setting of 0 turns the expiration alert off.
			if (warehouseOptions.DaysBeforeExpirationAlert == 0)
				return;

			string msg = String.Empty;
			bool needMessage = false;
			foreach (WarehouseItem wi in this.warehouseListControl.WarehouseList)
			{
				// Only items with stock and an expiration date are checked.
				if (wi.QuantityAvailable > 0f)
				{
					if (wi.ExpirationDate != null)
					{
						// Items already expired have negative days left and are always listed;
						// with a setting of 7, an item expiring in 5.5 days is listed and one
						// expiring in 8 days is not.
						if ((wi.ExpirationDate.Value - DateTime.Now).TotalDays <= this.warehouseOptions.DaysBeforeExpirationAlert)
						{
							needMessage = true;
							// Each line gives the name and short date, plus the supply notes when
							// there are any.
							msg += String.Format(" * \"{0}\" - \"{1}\"{2}\r\n",
								wi.Name, wi.ExpirationDate.Value.ToShortDateString(),
								String.IsNullOrEmpty(wi.SupplyNotes) ? "" : (" in " + wi.SupplyNotes));
						}
					}
				}
			}

			// All matching items are collected into one message box rather than one box per item.
			if (needMessage)
			{
				DialogResult dr = MessageBox.Show(msg, "Products will expire");
			}
		}

		public void CheckLowQuantities()
		{
			// Runs only when the low-quantity warning option is on.
			if (!warehouseOptions.ShowWarningForQuantityTresholds)
				return;

			string msg = String.Empty;
			bool needMessage = false;
			foreach (WarehouseItem wi in this.warehouseListControl.WarehouseList)
			{
				// The comparison includes equality, so an item with 0 available and a threshold of
				// 0 is listed.
				if (wi.QuantityAvailable <= wi.WarningTreshold)
				{
					needMessage = true;
					msg += String.Format(" * \"{0}\" {1} / {2}\r\n",
						wi.Name, wi.QuantityAvailable, wi.WarningTreshold);
				}
			}

			if (needMessage)
			{
				// All low items appear in one message, each line showing available over threshold.
				DialogResult dr = MessageBox.Show(msg, "Stock low on quantity");
			}
		}


		#endregion

	
		#region boilerplate code for disposing and desinger handling

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only on an explicit Dispose are the designer components released, which includes the
			// context menu created with this container.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary>
		/// Owns components created with it, such as contextMenuStrip, so they are released together
		/// in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolStrip toolStrip;
		private System.Windows.Forms.ToolStripButton newToolStripButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorDatabase1;
		private System.Windows.Forms.ToolStripButton toolStripButtonEdit;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorCrud1;
		private System.Windows.Forms.ToolStripButton toolStripButtonRemove;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorCrud2;
		private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButtonImportExport;
		private System.Windows.Forms.ToolStripMenuItem exportSerializeWarehouseMenu;
		private System.Windows.Forms.ToolStripMenuItem importDeserializeMenu;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorImportExport2;
		private System.Windows.Forms.ToolStripMenuItem exportReportMenu;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorFind;
		private System.Windows.Forms.GroupBox groupBoxWarehouse;
		private Brividor.WarehouseClassLibrary.WarehouseListControl warehouseListControl;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAdd;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemEdit;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRemove;
		private System.Windows.Forms.GroupBox itemDataGroupBox;
		private System.Windows.Forms.Label labelCosts;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label labelAvailableNow;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label labelExpirationDate;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label labelCategory;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label labelCode;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label labelSupplier;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label labelQuantityRemoved;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label labelQuantityAdded;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button buttonRemoveQuantity;
		private System.Windows.Forms.Button buttonAddQuantity;
		private System.Windows.Forms.Button buttonSetAvailability;
		private System.Windows.Forms.ToolStripMenuItem importFromExcelMenu;
		private System.Windows.Forms.ToolStripMenuItem importfromCSVToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorImportExport;
		private System.Windows.Forms.ToolStripButton toolStripButtonFilter;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorFind2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorHelp;
		private System.Windows.Forms.ToolStripMenuItem exportSerializeSelectionMenu;
		private System.Windows.Forms.ToolStripMenuItem importToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem loadToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHelp;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHelpIntro;
		private System.Windows.Forms.ToolStripMenuItem expirationChecksToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem expiration4DaysToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem expiration1DayToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem expiration2DaysToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem expiration3DaysToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem expiration5DaysToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem expiration7DaysToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem expiration10DaysToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem expiration20DaysToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem expiration30DaysToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem expiration60DaysToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorExpiration;
		private System.Windows.Forms.ToolStripMenuItem expirationNoDaysToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exportExcelMenu;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorHelp2;
		private System.Windows.Forms.ToolStripMenuItem showQuantityWarningToolStripMenuItem;

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WarehousePanelControl));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.newToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparatorDatabase1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonEdit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparatorCrud1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonRemove = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparatorCrud2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripDropDownButtonImportExport = new System.Windows.Forms.ToolStripDropDownButton();
            this.importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importFromExcelMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.importfromCSVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorImportExport = new System.Windows.Forms.ToolStripSeparator();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportReportMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.exportExcelMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorImportExport2 = new System.Windows.Forms.ToolStripSeparator();
            this.loadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importDeserializeMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.exportSerializeWarehouseMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.exportSerializeSelectionMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.expirationChecksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.expiration4DaysToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.expiration1DayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.expiration2DaysToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.expiration3DaysToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.expiration5DaysToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.expiration7DaysToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.expiration10DaysToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.expiration20DaysToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.expiration30DaysToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.expiration60DaysToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorExpiration = new System.Windows.Forms.ToolStripSeparator();
            this.expirationNoDaysToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorFind = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparatorFind2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonFilter = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparatorHelp = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBoxWarehouse = new System.Windows.Forms.GroupBox();
            this.warehouseListControl = new Brividor.WarehouseClassLibrary.WarehouseListControl();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.itemDataGroupBox = new System.Windows.Forms.GroupBox();
            this.buttonRemoveQuantity = new System.Windows.Forms.Button();
            this.buttonAddQuantity = new System.Windows.Forms.Button();
            this.buttonSetAvailability = new System.Windows.Forms.Button();
            this.labelCode = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.labelSupplier = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.labelQuantityRemoved = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.labelQuantityAdded = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labelCategory = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelCosts = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelAvailableNow = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.labelExpirationDate = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.toolStripMenuItemHelpIntro = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorHelp2 = new System.Windows.Forms.ToolStripSeparator();
            this.showQuantityWarningToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip.SuspendLayout();
            this.groupBoxWarehouse.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.itemDataGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripButton,
            this.toolStripSeparatorDatabase1,
            this.toolStripButtonEdit,
            this.toolStripSeparatorCrud1,
            this.toolStripButtonRemove,
            this.toolStripSeparatorCrud2,
            this.toolStripDropDownButtonImportExport,
            this.toolStripSeparatorFind,
            this.toolStripSeparatorFind2,
            this.toolStripButtonFilter,
            this.toolStripSeparatorHelp});
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.Name = "toolStrip";
            // 
            // newToolStripButton
            // 
            this.newToolStripButton.Image = ((System.Drawing.Image)(Language.add2));
            resources.ApplyResources(this.newToolStripButton, "newToolStripButton");
            this.newToolStripButton.Name = "newToolStripButton";
            this.newToolStripButton.Click += new System.EventHandler(this.newToolStripButton_Click);
            // 
            // toolStripSeparatorDatabase1
            // 
            this.toolStripSeparatorDatabase1.Name = "toolStripSeparatorDatabase1";
            resources.ApplyResources(this.toolStripSeparatorDatabase1, "toolStripSeparatorDatabase1");
            // 
            // toolStripButtonEdit
            // 
            this.toolStripButtonEdit.Image = ((System.Drawing.Image)(Language.pencil2));
            resources.ApplyResources(this.toolStripButtonEdit, "toolStripButtonEdit");
            this.toolStripButtonEdit.Name = "toolStripButtonEdit";
            this.toolStripButtonEdit.Click += new System.EventHandler(this.toolStripButtonEdit_Click);
            // 
            // toolStripSeparatorCrud1
            // 
            this.toolStripSeparatorCrud1.Name = "toolStripSeparatorCrud1";
            resources.ApplyResources(this.toolStripSeparatorCrud1, "toolStripSeparatorCrud1");
            // 
            // toolStripButtonRemove
            // 
            this.toolStripButtonRemove.Image = ((System.Drawing.Image)(Language.navigate_minus));
            resources.ApplyResources(this.toolStripButtonRemove, "toolStripButtonRemove");
            this.toolStripButtonRemove.Name = "toolStripButtonRemove";
            this.toolStripButtonRemove.Click += new System.EventHandler(this.toolStripButtonRemove_Click);
            // 
            // toolStripSeparatorCrud2
            // 
            this.toolStripSeparatorCrud2.Name = "toolStripSeparatorCrud2";
            resources.ApplyResources(this.toolStripSeparatorCrud2, "toolStripSeparatorCrud2");
            // 
            // toolStripDropDownButtonImportExport
            // 
            this.toolStripDropDownButtonImportExport.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripDropDownButtonImportExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importToolStripMenuItem,
            this.toolStripSeparatorImportExport,
            this.exportToolStripMenuItem,
            this.toolStripSeparatorImportExport2,
            this.loadToolStripMenuItem,
            this.toolStripSeparatorHelp2,
            this.expirationChecksToolStripMenuItem,
            this.showQuantityWarningToolStripMenuItem});
            this.toolStripDropDownButtonImportExport.Image = ((System.Drawing.Image)(Language.toolbox));
            resources.ApplyResources(this.toolStripDropDownButtonImportExport, "toolStripDropDownButtonImportExport");
            this.toolStripDropDownButtonImportExport.Name = "toolStripDropDownButtonImportExport";
            // 
            // importToolStripMenuItem
            // 
            this.importToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importFromExcelMenu,
            this.importfromCSVToolStripMenuItem});
            this.importToolStripMenuItem.Image = ((System.Drawing.Image)(Language.import1));
            this.importToolStripMenuItem.Name = "importToolStripMenuItem";
            resources.ApplyResources(this.importToolStripMenuItem, "importToolStripMenuItem");
            // 
            // importFromExcelMenu
            // 
            this.importFromExcelMenu.Name = "importFromExcelMenu";
            resources.ApplyResources(this.importFromExcelMenu, "importFromExcelMenu");
            this.importFromExcelMenu.Click += new System.EventHandler(this.importFromExcelMenu_Click);
            // 
            // importfromCSVToolStripMenuItem
            // 
            this.importfromCSVToolStripMenuItem.Name = "importfromCSVToolStripMenuItem";
            resources.ApplyResources(this.importfromCSVToolStripMenuItem, "importfromCSVToolStripMenuItem");
            this.importfromCSVToolStripMenuItem.Click += new System.EventHandler(this.importFromCSV_Click);
            // 
            // toolStripSeparatorImportExport
            // 
            this.toolStripSeparatorImportExport.Name = "toolStripSeparatorImportExport";
            resources.ApplyResources(this.toolStripSeparatorImportExport, "toolStripSeparatorImportExport");
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportReportMenu,
            this.exportExcelMenu});
            this.exportToolStripMenuItem.Image = ((System.Drawing.Image)(Language.export1));
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            resources.ApplyResources(this.exportToolStripMenuItem, "exportToolStripMenuItem");
            // 
            // exportReportMenu
            // 
            this.exportReportMenu.Name = "exportReportMenu";
            resources.ApplyResources(this.exportReportMenu, "exportReportMenu");
            this.exportReportMenu.Click += new System.EventHandler(this.exportReportMenu_Click);
            // 
            // exportExcelMenu
            // 
            this.exportExcelMenu.Name = "exportExcelMenu";
            resources.ApplyResources(this.exportExcelMenu, "exportExcelMenu");
            this.exportExcelMenu.Click += new System.EventHandler(this.exportExcelMenu_Click);
            // 
            // toolStripSeparatorImportExport2
            // 
            this.toolStripSeparatorImportExport2.Name = "toolStripSeparatorImportExport2";
            resources.ApplyResources(this.toolStripSeparatorImportExport2, "toolStripSeparatorImportExport2");
            // 
            // loadToolStripMenuItem
            // 
            this.loadToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importDeserializeMenu,
            this.exportSerializeWarehouseMenu,
            this.exportSerializeSelectionMenu});
            this.loadToolStripMenuItem.Image = ((System.Drawing.Image)(Language.disk_blue));
            this.loadToolStripMenuItem.Name = "loadToolStripMenuItem";
            resources.ApplyResources(this.loadToolStripMenuItem, "loadToolStripMenuItem");
            // 
            // importDeserializeMenu
            // 
            this.importDeserializeMenu.Name = "importDeserializeMenu";
            resources.ApplyResources(this.importDeserializeMenu, "importDeserializeMenu");
            this.importDeserializeMenu.Click += new System.EventHandler(this.importDeserializeMenu_Click);
            // 
            // exportSerializeWarehouseMenu
            // 
            this.exportSerializeWarehouseMenu.Name = "exportSerializeWarehouseMenu";
            resources.ApplyResources(this.exportSerializeWarehouseMenu, "exportSerializeWarehouseMenu");
            this.exportSerializeWarehouseMenu.Click += new System.EventHandler(this.exportSerializeWarehouseMenu_Click);
            // 
            // exportSerializeSelectionMenu
            // 
            this.exportSerializeSelectionMenu.Name = "exportSerializeSelectionMenu";
            resources.ApplyResources(this.exportSerializeSelectionMenu, "exportSerializeSelectionMenu");
            this.exportSerializeSelectionMenu.Click += new System.EventHandler(this.exportSerializeSelectionMenu_Click);
            // 
            // expirationChecksToolStripMenuItem
            // 
            this.expirationChecksToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.expiration4DaysToolStripMenuItem,
            this.expiration1DayToolStripMenuItem,
            this.expiration2DaysToolStripMenuItem,
            this.expiration3DaysToolStripMenuItem,
            this.expiration5DaysToolStripMenuItem,
            this.expiration7DaysToolStripMenuItem,
            this.expiration10DaysToolStripMenuItem,
            this.expiration20DaysToolStripMenuItem,
            this.expiration30DaysToolStripMenuItem,
            this.expiration60DaysToolStripMenuItem,
            this.toolStripSeparatorExpiration,
            this.expirationNoDaysToolStripMenuItem});
            this.expirationChecksToolStripMenuItem.Name = "expirationChecksToolStripMenuItem";
            resources.ApplyResources(this.expirationChecksToolStripMenuItem, "expirationChecksToolStripMenuItem");
            // 
            // expiration4DaysToolStripMenuItem
            // 
            this.expiration4DaysToolStripMenuItem.Name = "expiration4DaysToolStripMenuItem";
            resources.ApplyResources(this.expiration4DaysToolStripMenuItem, "expiration4DaysToolStripMenuItem");
            this.expiration4DaysToolStripMenuItem.Tag = "4";
            this.expiration4DaysToolStripMenuItem.Click += new System.EventHandler(this.expiration_Click);
            // 
            // expiration1DayToolStripMenuItem
            // 
            this.expiration1DayToolStripMenuItem.Name = "expiration1DayToolStripMenuItem";
            resources.ApplyResources(this.expiration1DayToolStripMenuItem, "expiration1DayToolStripMenuItem");
            this.expiration1DayToolStripMenuItem.Tag = "1";
            this.expiration1DayToolStripMenuItem.Click += new System.EventHandler(this.expiration_Click);
            // 
            // expiration2DaysToolStripMenuItem
            // 
            this.expiration2DaysToolStripMenuItem.Name = "expiration2DaysToolStripMenuItem";
            resources.ApplyResources(this.expiration2DaysToolStripMenuItem, "expiration2DaysToolStripMenuItem");
            this.expiration2DaysToolStripMenuItem.Tag = "2";
            this.expiration2DaysToolStripMenuItem.Click += new System.EventHandler(this.expiration_Click);
            // 
            // expiration3DaysToolStripMenuItem
            // 
            this.expiration3DaysToolStripMenuItem.Name = "expiration3DaysToolStripMenuItem";
            resources.ApplyResources(this.expiration3DaysToolStripMenuItem, "expiration3DaysToolStripMenuItem");
            this.expiration3DaysToolStripMenuItem.Tag = "3";
            this.expiration3DaysToolStripMenuItem.Click += new System.EventHandler(this.expiration_Click);
            // 
            // expiration5DaysToolStripMenuItem
            // 
            this.expiration5DaysToolStripMenuItem.Name = "expiration5DaysToolStripMenuItem";
            resources.ApplyResources(this.expiration5DaysToolStripMenuItem, "expiration5DaysToolStripMenuItem");
            this.expiration5DaysToolStripMenuItem.Tag = "5";
            this.expiration5DaysToolStripMenuItem.Click += new System.EventHandler(this.expiration_Click);
            // 
            // expiration7DaysToolStripMenuItem
            // 
            this.expiration7DaysToolStripMenuItem.Name = "expiration7DaysToolStripMenuItem";
            resources.ApplyResources(this.expiration7DaysToolStripMenuItem, "expiration7DaysToolStripMenuItem");
            this.expiration7DaysToolStripMenuItem.Tag = "7";
            this.expiration7DaysToolStripMenuItem.Click += new System.EventHandler(this.expiration_Click);
            // 
            // expiration10DaysToolStripMenuItem
            // 
            this.expiration10DaysToolStripMenuItem.Name = "expiration10DaysToolStripMenuItem";
            resources.ApplyResources(this.expiration10DaysToolStripMenuItem, "expiration10DaysToolStripMenuItem");
            this.expiration10DaysToolStripMenuItem.Tag = "10";
            this.expiration10DaysToolStripMenuItem.Click += new System.EventHandler(this.expiration_Click);
            // 
            // expiration20DaysToolStripMenuItem
            // 
            this.expiration20DaysToolStripMenuItem.Name = "expiration20DaysToolStripMenuItem";
            resources.ApplyResources(this.expiration20DaysToolStripMenuItem, "expiration20DaysToolStripMenuItem");
            this.expiration20DaysToolStripMenuItem.Tag = "20";
            this.expiration20DaysToolStripMenuItem.Click += new System.EventHandler(this.expiration_Click);
            // 
            // expiration30DaysToolStripMenuItem
            // 
            this.expiration30DaysToolStripMenuItem.Name = "expiration30DaysToolStripMenuItem";
            resources.ApplyResources(this.expiration30DaysToolStripMenuItem, "expiration30DaysToolStripMenuItem");
            this.expiration30DaysToolStripMenuItem.Tag = "30";
            this.expiration30DaysToolStripMenuItem.Click += new System.EventHandler(this.expiration_Click);
            // 
            // expiration60DaysToolStripMenuItem
            // 
            this.expiration60DaysToolStripMenuItem.Name = "expiration60DaysToolStripMenuItem";
            resources.ApplyResources(this.expiration60DaysToolStripMenuItem, "expiration60DaysToolStripMenuItem");
            this.expiration60DaysToolStripMenuItem.Tag = "60";
            this.expiration60DaysToolStripMenuItem.Click += new System.EventHandler(this.expiration_Click);
            // 
            // toolStripSeparatorExpiration
            // 
            this.toolStripSeparatorExpiration.Name = "toolStripSeparatorExpiration";
            resources.ApplyResources(this.toolStripSeparatorExpiration, "toolStripSeparatorExpiration");
            // 
            // expirationNoDaysToolStripMenuItem
            // 
            this.expirationNoDaysToolStripMenuItem.Name = "expirationNoDaysToolStripMenuItem";
            resources.ApplyResources(this.expirationNoDaysToolStripMenuItem, "expirationNoDaysToolStripMenuItem");
            this.expirationNoDaysToolStripMenuItem.Tag = "0";
            this.expirationNoDaysToolStripMenuItem.Click += new System.EventHandler(this.expiration_Click);
            // 
            // toolStripSeparatorFind
            // 
            this.toolStripSeparatorFind.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparatorFind.Name = "toolStripSeparatorFind";
            resources.ApplyResources(this.toolStripSeparatorFind, "toolStripSeparatorFind");
            // 
            // toolStripSeparatorFind2
            // 
            this.toolStripSeparatorFind2.Name = "toolStripSeparatorFind2";
            resources.ApplyResources(this.toolStripSeparatorFind2, "toolStripSeparatorFind2");
            // 
            // toolStripButtonFilter
            // 
            this.toolStripButtonFilter.CheckOnClick = true;
            this.toolStripButtonFilter.Image = ((System.Drawing.Image)(Language.view));
            resources.ApplyResources(this.toolStripButtonFilter, "toolStripButtonFilter");
            this.toolStripButtonFilter.Name = "toolStripButtonFilter";
            this.toolStripButtonFilter.CheckedChanged += new System.EventHandler(this.toolStripButtonFilter_CheckedChanged);
            // 
            // toolStripSeparatorHelp
            // 
            this.toolStripSeparatorHelp.Name = "toolStripSeparatorHelp";
            resources.ApplyResources(this.toolStripSeparatorHelp, "toolStripSeparatorHelp");
            // 
            // toolStripMenuItemHelp
            // 
            this.toolStripMenuItemHelp.Name = "toolStripMenuItemHelp";
            resources.ApplyResources(this.toolStripMenuItemHelp, "toolStripMenuItemHelp");
            // 
            // groupBoxWarehouse
            // 
            resources.ApplyResources(this.groupBoxWarehouse, "groupBoxWarehouse");
            this.groupBoxWarehouse.Controls.Add(this.warehouseListControl);
            this.groupBoxWarehouse.Name = "groupBoxWarehouse";
            this.groupBoxWarehouse.TabStop = false;
            // 
            // warehouseListControl
            // 
            resources.ApplyResources(this.warehouseListControl, "warehouseListControl");
            this.warehouseListControl.ColumnsOrder = new int[] {
        0,
        1,
        2,
        3,
        4,
        5,
        6,
        7,
        8,
        9,
        10,
        11,
        12,
        13,
        14,
        15,
        16};
            this.warehouseListControl.ColumnsWidth = new int[] {
        129,
        229,
        130,
        77,
        81,
        60,
        60,
        60,
        60,
        60,
        60,
        81,
        88,
        70,
        70,
        77,
        100};
            this.warehouseListControl.MultiSelect = true;
            this.warehouseListControl.Name = "warehouseListControl";
            this.warehouseListControl.NameFilter = null;
            this.warehouseListControl.PathologyFilter = null;
            this.warehouseListControl.ItemDoubleClicked += new Brividor.WarehouseClassLibrary.WarehouseEventHandler(this.wl_ItemDoubleClicked);
            this.warehouseListControl.ItemRightClicked += new Brividor.WarehouseClassLibrary.WarehouseEventHandler(this.wl_ItemRightClicked);
            this.warehouseListControl.ItemSelected += new Brividor.WarehouseClassLibrary.WarehouseEventHandler(this.wl_ItemSelected);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemAdd,
            this.toolStripMenuItemEdit,
            this.toolStripMenuItemRemove});
            this.contextMenuStrip.Name = "contextMenuStrip";
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            // 
            // toolStripMenuItemAdd
            // 
            this.toolStripMenuItemAdd.Image = ((System.Drawing.Image)(Language.add2));
            this.toolStripMenuItemAdd.Name = "toolStripMenuItemAdd";
            resources.ApplyResources(this.toolStripMenuItemAdd, "toolStripMenuItemAdd");
            this.toolStripMenuItemAdd.Click += new System.EventHandler(this.newToolStripButton_Click);
            // 
            // toolStripMenuItemEdit
            // 
            this.toolStripMenuItemEdit.Image = ((System.Drawing.Image)(Language.pencil2));
            this.toolStripMenuItemEdit.Name = "toolStripMenuItemEdit";
            resources.ApplyResources(this.toolStripMenuItemEdit, "toolStripMenuItemEdit");
            this.toolStripMenuItemEdit.Click += new System.EventHandler(this.toolStripButtonEdit_Click);
            // 
            // toolStripMenuItemRemove
            // 
            this.toolStripMenuItemRemove.Image = ((System.Drawing.Image)(Language.navigate_minus));
            this.toolStripMenuItemRemove.Name = "toolStripMenuItemRemove";
            resources.ApplyResources(this.toolStripMenuItemRemove, "toolStripMenuItemRemove");
            this.toolStripMenuItemRemove.Click += new System.EventHandler(this.toolStripButtonRemove_Click);
            // 
            // itemDataGroupBox
            // 
            resources.ApplyResources(this.itemDataGroupBox, "itemDataGroupBox");
            this.itemDataGroupBox.Controls.Add(this.buttonRemoveQuantity);
            this.itemDataGroupBox.Controls.Add(this.buttonAddQuantity);
            this.itemDataGroupBox.Controls.Add(this.buttonSetAvailability);
            this.itemDataGroupBox.Controls.Add(this.labelCode);
            this.itemDataGroupBox.Controls.Add(this.label12);
            this.itemDataGroupBox.Controls.Add(this.labelSupplier);
            this.itemDataGroupBox.Controls.Add(this.label17);
            this.itemDataGroupBox.Controls.Add(this.labelQuantityRemoved);
            this.itemDataGroupBox.Controls.Add(this.label22);
            this.itemDataGroupBox.Controls.Add(this.labelQuantityAdded);
            this.itemDataGroupBox.Controls.Add(this.label1);
            this.itemDataGroupBox.Controls.Add(this.labelCategory);
            this.itemDataGroupBox.Controls.Add(this.label2);
            this.itemDataGroupBox.Controls.Add(this.labelCosts);
            this.itemDataGroupBox.Controls.Add(this.label3);
            this.itemDataGroupBox.Controls.Add(this.labelAvailableNow);
            this.itemDataGroupBox.Controls.Add(this.label5);
            this.itemDataGroupBox.Controls.Add(this.labelExpirationDate);
            this.itemDataGroupBox.Controls.Add(this.label8);
            this.itemDataGroupBox.Controls.Add(this.labelName);
            this.itemDataGroupBox.Controls.Add(this.label9);
            this.itemDataGroupBox.Name = "itemDataGroupBox";
            this.itemDataGroupBox.TabStop = false;
            // 
            // buttonRemoveQuantity
            // 
            resources.ApplyResources(this.buttonRemoveQuantity, "buttonRemoveQuantity");
            this.buttonRemoveQuantity.Image = ((System.Drawing.Image)(Language.navigate_minus1));
            this.buttonRemoveQuantity.Name = "buttonRemoveQuantity";
            this.buttonRemoveQuantity.UseVisualStyleBackColor = true;
            this.buttonRemoveQuantity.Click += new System.EventHandler(this.buttonRemoveQuantity_Click);
            // 
            // buttonAddQuantity
            // 
            resources.ApplyResources(this.buttonAddQuantity, "buttonAddQuantity");
            this.buttonAddQuantity.Image = ((System.Drawing.Image)(Language.add21));
            this.buttonAddQuantity.Name = "buttonAddQuantity";
            this.buttonAddQuantity.UseVisualStyleBackColor = true;
            this.buttonAddQuantity.Click += new System.EventHandler(this.buttonAddQuantity_Click);
            // 
            // buttonSetAvailability
            // 
            resources.ApplyResources(this.buttonSetAvailability, "buttonSetAvailability");
            this.buttonSetAvailability.Image = ((System.Drawing.Image)(Language.equals));
            this.buttonSetAvailability.Name = "buttonSetAvailability";
            this.buttonSetAvailability.UseVisualStyleBackColor = true;
            this.buttonSetAvailability.Click += new System.EventHandler(this.buttonSetAvailability_Click);
            // 
            // labelCode
            // 
            resources.ApplyResources(this.labelCode, "labelCode");
            this.labelCode.Name = "labelCode";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // labelSupplier
            // 
            resources.ApplyResources(this.labelSupplier, "labelSupplier");
            this.labelSupplier.Name = "labelSupplier";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // labelQuantityRemoved
            // 
            resources.ApplyResources(this.labelQuantityRemoved, "labelQuantityRemoved");
            this.labelQuantityRemoved.Name = "labelQuantityRemoved";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // labelQuantityAdded
            // 
            resources.ApplyResources(this.labelQuantityAdded, "labelQuantityAdded");
            this.labelQuantityAdded.Name = "labelQuantityAdded";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // labelCategory
            // 
            resources.ApplyResources(this.labelCategory, "labelCategory");
            this.labelCategory.Name = "labelCategory";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // labelCosts
            // 
            resources.ApplyResources(this.labelCosts, "labelCosts");
            this.labelCosts.Name = "labelCosts";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // labelAvailableNow
            // 
            resources.ApplyResources(this.labelAvailableNow, "labelAvailableNow");
            this.labelAvailableNow.Name = "labelAvailableNow";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // labelExpirationDate
            // 
            resources.ApplyResources(this.labelExpirationDate, "labelExpirationDate");
            this.labelExpirationDate.Name = "labelExpirationDate";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // labelName
            // 
            resources.ApplyResources(this.labelName, "labelName");
            this.labelName.Name = "labelName";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // toolStripMenuItemHelpIntro
            // 
            this.toolStripMenuItemHelpIntro.Name = "toolStripMenuItemHelpIntro";
            resources.ApplyResources(this.toolStripMenuItemHelpIntro, "toolStripMenuItemHelpIntro");
            // 
            // toolStripSeparatorHelp2
            // 
            this.toolStripSeparatorHelp2.Name = "toolStripSeparatorHelp2";
            resources.ApplyResources(this.toolStripSeparatorHelp2, "toolStripSeparatorHelp2");
            // 
            // showQuantityWarningToolStripMenuItem
            // 
            this.showQuantityWarningToolStripMenuItem.Name = "showQuantityWarningToolStripMenuItem";
            resources.ApplyResources(this.showQuantityWarningToolStripMenuItem, "showQuantityWarningToolStripMenuItem");
            this.showQuantityWarningToolStripMenuItem.Click += new System.EventHandler(this.showQuantityWarningToolStripMenuItem_Click);
            // 
            // WarehousePanelControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.itemDataGroupBox);
            this.Controls.Add(this.groupBoxWarehouse);
            this.Controls.Add(this.toolStrip);
            this.Name = "WarehousePanelControl";
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.groupBoxWarehouse.ResumeLayout(false);
            this.contextMenuStrip.ResumeLayout(false);
            this.itemDataGroupBox.ResumeLayout(false);
            this.itemDataGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
		}
			#endregion
			#endregion
	}
}
