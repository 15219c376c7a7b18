/*
 * Manages the saved-search drop-down, an overlay that blocks clicks on the billing control while
 * it is being edited, and a batch import of bill files from a folder. Saved searches live in
 * Options.SavedSearches, and RefreshSavedSearchMenu rebuilds the menu entries from that list.
 * Clicking an entry opens the find dialog with that search, and right-clicking it can delete the
 * search. ShowWarningOverlay and HideWarningOverlay attach and detach one shared TransparentPanel,
 * and a click on that panel asks for confirmation before it is removed. The import goes from
 * folder selection to ImportBillFiles, which reads each file as XML, creates any missing client,
 * bill and bill items through billingDatabase, and then passes one summary row per file to
 * ExcelExporter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Brividor.DorriVio;
using Brividor.GenericDatabaseLibrary;
using Brividor.Prestations;
using Brividor.VelriTra;

using Brividor.VelriTra.Office;
using System.Xml;
using System.Xml.Linq;
using System.IO;
using Brividor.ClientClassLibrary;
using BillPrinting;

namespace Brividor.Billing.BillingControlLibrary
{
    public partial class BillingControl : UserControl
    {
        /// <summary>
        /// Rebuilds only the entries whose Tag is a BillFindData, so any other items in the
        /// drop-down stay in place. It must be called again after Options.SavedSearches changes, or
        /// the menu will show the old list.
        /// </summary>
        internal void RefreshSavedSearchMenu()
        {
            // The matching items are gathered first and removed in a second loop, because removing
            // from DropDownItems while enumerating it would invalidate the enumerator.
            List<ToolStripItem> oldItems = new List<ToolStripItem>();

            foreach (ToolStripItem menuItem in savedSearchesButton.DropDownItems)
            {
                if (menuItem.Tag is BillFindData)
                {
                    oldItems.Add(menuItem);
                }
            }

            foreach (ToolStripItem oldItem in oldItems)
            {
                savedSearchesButton.DropDownItems.Remove(oldItem);
            }

            // Adds one menu item per saved search, in list order, and labels it with
            // SavedPresetName.
            foreach (BillFindData find in Options.SavedSearches)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(find.SavedPresetName);
                item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                item.Image = ImageResources.view;
                item.Click += new EventHandler(SavedSearchClick);
                item.MouseUp += new MouseEventHandler(SavedSearchMouseUp);
                // The Tag holds the search object itself, which the click and mouse-up handlers
                // read back and RefreshSavedSearchMenu uses to recognise entries to remove.
                item.Tag = find;
                savedSearchesButton.DropDownItems.Add(item);
            }
        }

        /// <summary>
        /// Only a right-button release acts here, and it deletes the search only after the user
        /// answers Yes.
        /// </summary>
        private void SavedSearchMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                var result = MessageBox.Show(BillingStrings.DeleteSavedSearchString,
                    BillingStrings.SavedSearchString,
                    MessageBoxButtons.YesNo);

                if(result == DialogResult.Yes)
                {
                    // The entry's Tag is removed from Options.SavedSearches using the list's
                    // equality. The menu is then rebuilt so the deleted entry disappears.
                    BillFindData find = (sender as ToolStripMenuItem).Tag as BillFindData;
                    bool removed = Options.SavedSearches.Remove(find);
                    RefreshSavedSearchMenu();
                }
            }
        }

        /// <summary>
        /// Opens the find-bills dialog, prefilled with the BillFindData stored on the clicked
        /// entry.
        /// </summary>
        private void SavedSearchClick(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            this.ShowFindBillsDialog(item.Tag as BillFindData);
        }

        /// <summary>
        /// Reopens the find dialog with the control's current billFindData rather than with a saved
        /// preset.
        /// </summary>
        private void OnCurrentSearchClick(object sender, EventArgs e)
        {
            ShowFindBillsDialog(billFindData);
        }

        #region Editor being visible while modifying control

        /// <summary>
        /// Does nothing while Options.WarnWhenModifying is off. Otherwise it puts a transparent
        /// panel over backgroundPanel so that clicks land on the overlay instead of the controls
        /// beneath it.
        /// </summary>
        private void ShowWarningOverlay()
        {
            if (!Options.WarnWhenModifying)
                return;


            // The panel is created lazily and then reused, so its click handler is attached only
            // once, however often the overlay is shown.
            if (mainPanel == null)
            {
                mainPanel = new TransparentPanel();
                mainPanel.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                    | AnchorStyles.Left)
                    | AnchorStyles.Right)));
                mainPanel.MouseClick += new MouseEventHandler(this.OverlayMouseClick);
            }

            // Parent is null on first use and after HideWarningOverlay has detached the panel.
            // Only then is the panel sized to cover backgroundPanel from its top-left corner and
            // added back.
            if (mainPanel.Parent == null)
            {
                mainPanel.Size = backgroundPanel.Size;
                mainPanel.Location = Point.Empty;
                backgroundPanel.Controls.Add(mainPanel);
            }

            /// ordinare
            backgroundPanel.Controls.SetChildIndex(mainPanel, 0);
            // Each SetChildIndex(…, 0) moves a control to the top of the z-order. After these
            // three calls actionPanel is on top, cashGroup is below it and the overlay is below
            // both, so those two stay usable above the overlay.
            backgroundPanel.Controls.SetChildIndex(cashGroup, 0);
            backgroundPanel.Controls.SetChildIndex(actionPanel, 0);
        }

        /// <summary>
        /// Detaches the panel but keeps the instance in mainPanel, so the next ShowWarningOverlay
        /// re-adds the same panel.
        /// </summary>
        private void HideWarningOverlay()
        {
            this.backgroundPanel.Controls.Remove(mainPanel);
        }

        /// <summary>
        /// Decides whether a click on the overlay removes it.
        /// </summary>
        private void OverlayMouseClick(object sender, MouseEventArgs e)
        {
            bool removePanels = false;

            if (Options.WarnWhenModifying)
            {
                // The default button is Button2, so pressing Enter answers No.
                removePanels = MessageBox.Show(BillingStrings.OldBillWarningString, BillingStrings.WarningString,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button2) == DialogResult.Yes;
                
                // Even after a Yes, the overlay is removed only if
                // KeyboardHelper.IsControlKeyPressed is also true, and that check happens after
                // the dialog has closed.
                removePanels &= Brividor.VelriTra.KeyboardHelper.IsControlKeyPressed;
            }
            else
            {
                // With the warning option off, any click removes the overlay at once.
                removePanels = true;
            }

            if (removePanels)
            {
                HideWarningOverlay();
            }
        }
        #endregion

        /// <summary>
        /// Cancelling the folder dialog imports nothing.
        /// </summary>
        private void BrowseImportFolder(object sender, EventArgs e)
        {
            var dlg = new FolderBrowserDialog();

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Directory.GetFiles without a SearchOption searches only the chosen folder, not
                // its subfolders, and matches file names against the pattern from the resource
                // string.
                string[] csvFileList = Directory.GetFiles(dlg.SelectedPath, ResourceStrings.GetString(4517));

                ImportBillFiles(csvFileList);
            }
        }

        /// <summary>
        /// For each file this parses the XML, builds the bill items, resolves or creates the
        /// client, and creates the bill. A summary row for the file goes into csvLines, which is
        /// exported after all files have been processed.
        /// </summary>
        private void ImportBillFiles(string[] fileList)
        {
            // The types, columnNames and per-file row arrays all use this width. Their positions
            // must stay aligned, for example column 3 is the gross amount and is typed Decimal.
            int fields = 9;
            object[,] csvLines = new object[fileList.Length, fields];
            int currentLine = 0;


            Brividor.VelriTra.Office.ExcelExporter.ColumnType[] types = new Brividor.VelriTra.Office.ExcelExporter.ColumnType[fields];
            int typeIndex = 0;
            types[typeIndex++] = Brividor.VelriTra.Office.ExcelExporter.ColumnType.DateTime;
            types[typeIndex++] = Brividor.VelriTra.Office.ExcelExporter.ColumnType.String;
            types[typeIndex++] = Brividor.VelriTra.Office.ExcelExporter.ColumnType.String;
            types[typeIndex++] = Brividor.VelriTra.Office.ExcelExporter.ColumnType.Decimal;
            types[typeIndex++] = Brividor.VelriTra.Office.ExcelExporter.ColumnType.String;
            types[typeIndex++] = Brividor.VelriTra.Office.ExcelExporter.ColumnType.Decimal;
            types[typeIndex++] = Brividor.VelriTra.Office.ExcelExporter.ColumnType.String;
            types[typeIndex++] = Brividor.VelriTra.Office.ExcelExporter.ColumnType.String;
            types[typeIndex++] = Brividor.VelriTra.Office.ExcelExporter.ColumnType.String;

            string[] columnNames = new string[fields];
            typeIndex = 0;
            columnNames[typeIndex++] = ResourceStrings.GetString(4528);
            columnNames[typeIndex++] = ResourceStrings.GetString(4537);
            columnNames[typeIndex++] = ResourceStrings.GetString(4550);
            columnNames[typeIndex++] = ResourceStrings.GetString(4565);
            columnNames[typeIndex++] = ResourceStrings.GetString(4580);
            columnNames[typeIndex++] = ResourceStrings.GetString(4587);
            columnNames[typeIndex++] = ResourceStrings.GetString(4598);
            columnNames[typeIndex++] = ResourceStrings.GetString(4621);
            columnNames[typeIndex++] = ResourceStrings.GetString(4628);

            // Asked once before the loop. A Yes makes every file whose client is not found prompt
            // before that client is created.
            bool evaluateClientChanging = MessageBox.Show(ResourceStrings.GetString(4663), "",
                    MessageBoxButtons.YesNo) == DialogResult.Yes;

            foreach (string file in fileList)
            {
                XDocument xdoc;
                // DTDs are skipped and no XmlResolver is set, so no external resources are loaded
                // while a file is read.
                XmlReaderSettings readerSettings = new XmlReaderSettings();
                readerSettings.DtdProcessing = DtdProcessing.Ignore;
                readerSettings.XmlResolver = null;
                using (XmlReader reader = XmlReader.Create(file, readerSettings))
                {
                    xdoc = XDocument.Load(reader);
                }

                // These lookups have no try/catch. XElement.Element returns null for a missing
                // element, so the following .Value throws and the exception leaves the method,
                // ending the import at that file.
                string patientName = xdoc.Root.Element(ResourceStrings.GetString(4979))
                    .Element(ResourceStrings.GetString(5028)).Element(ResourceStrings.GetString(5061)).Value;
                string patientSSN = xdoc.Root.Element(ResourceStrings.GetString(4979))
                    .Element(ResourceStrings.GetString(5028)).Element(ResourceStrings.GetString(5094)).Value;
                var elements = xdoc.Root.Element(ResourceStrings.GetString(5131))
                    .Element(ResourceStrings.GetString(5176))
                    .Elements(ResourceStrings.GetString(5207));
                
                List<string> prestationList = new List<string>();
                int prestationCount = 0;
                List<BillItem> billItems = new List<BillItem>();

                // Each matching child element becomes one BillItem, and its description is also
                // collected in prestationList for the summary row.
                foreach(XElement entry in elements)
                {
                    string itemDescr = entry.Element(ResourceStrings.GetString(5236)).Value;
                    string itemAmount = entry.Element(ResourceStrings.GetString(5259)).Value;
                    string itemPercentage = entry.Element(ResourceStrings.GetString(5284)).Value;
                    prestationList.Add(itemDescr);
                    
                    // The item is tied to the current doctor's index. Before float.Parse, which
                    // uses the current culture, the VAT and amount strings have one resource
                    // string replaced by another.
                    BillItem billItem = new BillItem(billingDatabase.MainDB.CurrentDoctor.DoctorIndex);
                    billItem.Description = itemDescr;
                    billItem.VatPercent = float.Parse(itemPercentage.Replace(ResourceStrings.GetString(5307), ResourceStrings.GetString(5310)));
                    billItem.Amount = float.Parse(itemAmount.Replace(ResourceStrings.GetString(5307), ResourceStrings.GetString(5310)));

                    // here we look for a code
                    Prestation prestation = billingDatabase.FindTaskByName(itemDescr);

                    // When no prestation has a matching name, Code keeps whatever value the
                    // BillItem constructor gave it.
                    if (prestation != null)
                    {
                        billItem.Code = prestation.Code;
                    }

                    billItems.Add(billItem);

                    prestationCount++;
                }

                string firstName;
                string lastName;
                string allName;
                
                // The structured first and last name are tried first, joined with a
                // resource-string separator. If either element is missing, .Value throws and the
                // catch falls back to a single full-name element.
                try
                {
                    // name is first, separator, last
                    firstName = xdoc.Root.Element(ResourceStrings.GetString(4979))
                       .Element(ResourceStrings.GetString(5313))
                       .Element(ResourceStrings.GetString(5358))
                       .Element(ResourceStrings.GetString(5387))
                       .Element(ResourceStrings.GetString(5408)).Value;

                    lastName = xdoc.Root.Element(ResourceStrings.GetString(4979))
                      .Element(ResourceStrings.GetString(5313))
                      .Element(ResourceStrings.GetString(5358))
                      .Element(ResourceStrings.GetString(5387))
                      .Element(ResourceStrings.GetString(5417)).Value;

                    allName = firstName + ResourceStrings.GetString(2387) + lastName;
                }
                catch
                {
                    allName = xdoc.Root.Element(ResourceStrings.GetString(4979))
                      .Element(ResourceStrings.GetString(5313))
                      .Element(ResourceStrings.GetString(5358))
                      .Element(ResourceStrings.GetString(5387))
                      .Element(ResourceStrings.GetString(5432)).Value;

                    // The fallback splits at the first space. For example, "First Second Third"
                    // gives firstName "First" and lastName "Second Third", and a name with no
                    // space becomes firstName with an empty lastName.
                    int firstWhite = allName.IndexOf(' ');

                    if (firstWhite < 0)
                    {
                        firstName = allName;
                        lastName = "";
                    }
                    else
                    {
                        firstName = allName.Substring(0, firstWhite);
                        lastName = allName.Substring(firstWhite).Trim();
                    }
                }


                // SSN joins two sub-elements. If either one is missing, the catch leaves SSN as
                // the empty string.
                string SSN = "";

                try
                {
                    string item1 = xdoc.Root.Element(ResourceStrings.GetString(4979))
                      .Element(ResourceStrings.GetString(5313))
                      .Element(ResourceStrings.GetString(5358))
                      .Element(ResourceStrings.GetString(5459))
                      .Element(ResourceStrings.GetString(5484)).Value;
                    string item2 = xdoc.Root.Element(ResourceStrings.GetString(4979))
                      .Element(ResourceStrings.GetString(5313))
                      .Element(ResourceStrings.GetString(5358))
                      .Element(ResourceStrings.GetString(5459))
                      .Element(ResourceStrings.GetString(5499)).Value;
                    SSN = item1 + item2;

                }
                catch
                {
                }


                // SSN2 is optional in the same way and stays empty if its element is missing.
                string SSN2 = "";
                try
                {
                    SSN2 = xdoc.Root.Element(ResourceStrings.GetString(4979))
                      .Element(ResourceStrings.GetString(5313))
                      .Element(ResourceStrings.GetString(5358))
                      .Element(ResourceStrings.GetString(5516)).Value;
                }
                catch
                {

                }

                // The address, postal code, city and province are required: if one is missing, the
                // import stops at this file.
                string address = xdoc.Root.Element(ResourceStrings.GetString(4979))
                    .Element(ResourceStrings.GetString(5313))
                    .Element(ResourceStrings.GetString(5543))
                    .Element(ResourceStrings.GetString(5552)).Value;
                string postalCode = xdoc.Root.Element(ResourceStrings.GetString(4979))
                    .Element(ResourceStrings.GetString(5313))
                    .Element(ResourceStrings.GetString(5543))
                    .Element(ResourceStrings.GetString(5571)).Value;
                string myCity = xdoc.Root.Element(ResourceStrings.GetString(4979))
                    .Element(ResourceStrings.GetString(5313))
                    .Element(ResourceStrings.GetString(5543))
                    .Element(ResourceStrings.GetString(5578)).Value;
                string myProvince = xdoc.Root.Element(ResourceStrings.GetString(4979))
                    .Element(ResourceStrings.GetString(5313))
                    .Element(ResourceStrings.GetString(5543))
                    .Element(ResourceStrings.GetString(5591)).Value;

                string myDate = xdoc.Root.Element(ResourceStrings.GetString(5131))
                    .Element(ResourceStrings.GetString(5610))
                    .Element(ResourceStrings.GetString(5635))
                    .Element(ResourceStrings.GetString(4528)).Value;
                
                string myBillNumber = xdoc.Root.Element(ResourceStrings.GetString(5131))
                    .Element(ResourceStrings.GetString(5610))
                    .Element(ResourceStrings.GetString(5635))
                    .Element(ResourceStrings.GetString(4537)).Value;

                // The total gets the same resource-string replacement as the item amounts before
                // it is parsed.
                string myAmount = xdoc.Root.Element(ResourceStrings.GetString(5131))
                    .Element(ResourceStrings.GetString(5610))
                    .Element(ResourceStrings.GetString(5635))
                    .Element(ResourceStrings.GetString(5678)).Value.Replace(ResourceStrings.GetString(5307), ResourceStrings.GetString(5310));

                // The bill number is split at backslash, slash or hyphen, and empty pieces are
                // dropped. For example, "45/19" gives number 45 and year "19", while "45" has no
                // separator, is parsed whole and gets a null year.
                string[] numberSplit = myBillNumber.Split(new char[] { '\\', '/', '-' },
                    StringSplitOptions.RemoveEmptyEntries);

                int billNumber;
                string billYear;

                if (numberSplit.Length > 1)
                {
                    billNumber = int.Parse(numberSplit[0]);
                    billYear = numberSplit[1];
                }
                else
                {
                    billNumber = int.Parse(myBillNumber);
                    billYear = null;
                }


                // Fills this file's summary row in the column order of types and columnNames.
                int id = 0;

                csvLines[currentLine, id++] = DateTime.Parse(myDate);
                csvLines[currentLine, id++] = myBillNumber;
                csvLines[currentLine, id++] = allName;
                float amount = float.Parse(myAmount);
                csvLines[currentLine, id++] = amount;
                csvLines[currentLine, id++] = 22;
                // Column 4 holds the constant 22, and the net value divides the gross by 1.22. For
                // example, a total of 122 gives about 100.
                csvLines[currentLine, id++] = amount / (1 + (22 / 100f));
                // The whole list of item descriptions is stored as one cell object, not as a
                // joined string.
                csvLines[currentLine, id++] = prestationList;
                csvLines[currentLine, id++] = patientSSN;
                csvLines[currentLine, id++] = patientName;

                // The row counter advances before the client and bill steps, so a file that is
                // skipped below still keeps its row in the export.
                currentLine++;

                // but is it there already?
                BillingClient pat = billingDatabase.GetClientFromFullName(allName);

                // Clients are matched by full name only. If no client is found, a new patient is
                // created from the parsed fields.
                if (pat == null)
                {
                    if (evaluateClientChanging)
                    {
                        var res = MessageBox.Show(
                            String.Format(ResourceStrings.GetString(5723), allName),
                            ResourceStrings.GetString(5790), 
                            MessageBoxButtons.YesNo);

                        // Answering No skips this file's client, bill and items, but its summary
                        // row has already been written.
                        if (res == DialogResult.No)
                            continue;
                    }

                    // SSN2 and SSN are passed into the split billing address and also stored as
                    // TaxIDNumber and TaxIDNumber2.
                    Patient patCreation = new Patient();
                    patCreation.Surname = lastName;
                    patCreation.Name = firstName;
                    patCreation.BillingAddress = SplittedBillingAddress.GetCSVBillingAddress(
                        patCreation.Surname, 
                        patCreation.Name,
                        false, // doublename
                        address,   // address
                        postalCode, // cap 
                        myCity,  // city
                        myProvince, // province
                        SSN2, // CF
                        SSN);
                    patCreation.Address = address;
                    // The birth date is set to a fixed value, because the file supplies none.
                    patCreation.BirthDate = new DateTime(1950, 1, 1);
                    patCreation.City = myCity;
                    patCreation.Colour = System.Drawing.Color.Black;
                    patCreation.CreationDate = DateTime.Now;
                    patCreation.PostalCode = postalCode;
                    patCreation.Province = myProvince;
                    patCreation.TaxIDNumber = SSN2;
                    patCreation.TaxIDNumber2 = SSN;

                    // If the patient cannot be created, the file produces no bill.
                    bool result = billingDatabase.CreatePatient(patCreation);

                    if (!result)
                    {
                        continue;
                    }
                    // The new patient, as a billing client, becomes the bill's client.
                    pat = (BillingClient)patCreation;
                }


                // The bill uses the parsed number and year, the file's date and the resolved
                // client. A null result means the items are not written.
                Bill newBill = billingDatabase.CreateBill(billNumber, billYear, 
                    DateTime.Parse(myDate), pat, BillType.Bill);

                if (newBill != null)
                {
                    foreach (BillItem billItem in billItems)
                    {
                        // Each item gets the new bill's ID before it is inserted, linking it to
                        // that bill.
                        billItem.BillID = newBill.ID;
                        bool result = billingDatabase.CreateBillItem(billItem);
                    }
                }
            }

            // Marks every column from 0 to 8 for export in its original position, so the output
            // order matches the row layout.
            ImportExportOptions theOptions = new ImportExportOptions();

            for (int i = 0; i < fields; i++)
            {
                theOptions.ColumnIndexesToExport.Add(i);
                theOptions.Columns.Add(new ImportExportColumn()
                {
                    originalPosition = i,
                    useMe = true
                });
            }

            // With FirstRowIsHeader set, columnNames is passed for the header row, along with the
            // rows and the column types.
            theOptions.FirstRowIsHeader = true;

            ImportExportOptions output = ExcelExporter.Export(
                csvLines, columnNames, theOptions, types);
        }

        /// <summary>
        /// Disposes the designer components container only on an explicit Dispose. The base class
        /// is always called so it can release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
