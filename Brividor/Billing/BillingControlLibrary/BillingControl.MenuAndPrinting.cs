/*
 * Handles the billing control's menu, toolbar and mouse events. Most handlers first call
 * GetAndStoreCurrentBill so that edits in the grid reach the current bill before it is printed,
 * saved to PDF, emailed, linked or shown in a dialog. The print, PDF and email paths share one
 * billPrinter: each sets CurrentBill and then prints or saves, and when the electronic-bill
 * options exist with AutoElectronicBillOnPrint set, each also exports that bill to XML. Bills open
 * in tabs are stored in each TabPage's Tag, and the multi-bill handlers walk billTabs.TabPages in
 * tab order. CalculateBillTotals is public and computes a bill's first and final totals from its
 * total rows.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Data;

using Brividor.VelriTra;
using Brividor.ClientClassLibrary;
using Brividor.DorriVio;

using BillPrinting;

namespace Brividor.Billing.BillingControlLibrary
{
    /// <summary>
    /// A special control to configure and edit a bill in several different ways.
    /// </summary>
    public partial class BillingControl : UserControl
    {

        #region Constructors, setup and teardown

        /// <summary>
        /// Sets hintsSubscribed even when no handler is attached. The VisibleChanged handler is
        /// attached only if autoShowHints is on at this moment, so turning the option on later does
        /// not subscribe it.
        /// </summary>
        private void InitializeHintTips()
        {
            hintsSubscribed = true;
            if (Options.autoShowHints)
                this.VisibleChanged += new EventHandler(OnVisibleChangedShowHints);
        }

        private void OnVisibleChangedShowHints(object sender, EventArgs e)
        {
            // VisibleChanged fires both when the control is shown and when it is hidden, so only
            // the shown case can open the hints.
            if (this.Visible)
                ShowHelpTips(false);
        }

        /// <summary>
        /// Shows the introduction dialog at most once per control instance, through helpTipsShown,
        /// unless overrideCount forces it. Cancelling the dialog turns automatic hints off in
        /// Options.
        /// </summary>
        public void ShowHelpTips(bool overrideCount)
        {
            bool shouldShow;
            if (overrideCount)
                shouldShow = true;
            else
                shouldShow = (Options.autoShowHints && helpTipsShown == false);
            if (shouldShow)
            {
                // The flag is set before the modal dialog opens, so a VisibleChanged event raised
                // while the dialog is up cannot open a second one.
                helpTipsShown = true;
                IntroductionDialog dialogi = new IntroductionDialog();
                if (dialogi.ShowDialog() == DialogResult.Cancel)
                    Options.autoShowHints = false;
                dialogi.Dispose();
            }
        }

        #endregion

        /// <summary>
        /// Prints every bill displayed in the tabs, one after the other.
        /// </summary>
        private void PrintAllBillTabs(object sender, EventArgs e)
        {
            // Stores the edits of the displayed bill into its Tag before the tabs are read.
            GetAndStoreCurrentBill();
            bool firstBill = true;
            foreach (TabPage tp in billTabs.TabPages)
            {
                // A Tag that is not a Bill throws on the cast, and that tab is skipped without
                // being selected or printed.
                try
                {
                    billPrinter.CurrentBill = (Bill)tp.Tag;
                }
                catch
                {
                    continue;
                }
                // Each tab is selected before it is printed, so the displayed bill follows the
                // print loop.
                billTabs.SelectedTab = tp;
                // Only the first bill that is actually printed gets true. Skipped tabs do not
                // consume the flag.
                billPrinter.PrintBill(firstBill);
                firstBill = false;
                // This block manages the export of the bill to xml
                if (Options.FatturaElettronicaOptions != null)
                {
                    if (Options.FatturaElettronicaOptions.AutoElectronicBillOnPrint)
                    {
                        // The export runs once per printed bill, right after that bill is printed.
                        XmlExportHelper.ExportFattureElettroniche(
                            billPrinter.CurrentBill,
                            Options.FatturaElettronicaOptions,
                            billingDatabase.MainDB,
                            true
                            );

                    }
                }
            }
        }

        private void PrintCurrentBill(object sender, EventArgs e)
        {
            // The bill is stored first so the printout includes unsaved edits. With no current
            // bill, nothing is printed or exported.
            GetAndStoreCurrentBill();
            if (currentBill == null)
                return;
            billPrinter.CurrentBill = currentBill;
            // Passes false as the first argument, unlike the first bill in PrintAllBillTabs, which
            // passes true.
            billPrinter.PrintBill(false);
            // This block manages the export of the bill to xml
            if (Options.FatturaElettronicaOptions != null)
            {
                if (Options.FatturaElettronicaOptions.AutoElectronicBillOnPrint)
                {
                    XmlExportHelper.ExportFattureElettroniche(
                        currentBill,
                        Options.FatturaElettronicaOptions,
                        billingDatabase.MainDB,
                        true
                        );

                }
            }
        }

        /// <summary>
        /// Works the same way as PrintCurrentBill, but passes 2 as the second argument to
        /// PrintBill.
        /// </summary>
        private void PrintCurrentBillSecondMode(object sender, EventArgs e)
        {
            GetAndStoreCurrentBill();
            if (currentBill == null)
                return;
            billPrinter.CurrentBill = currentBill;
            billPrinter.PrintBill(false, 2);
            // This block manages the export of the bill to xml
            if (Options.FatturaElettronicaOptions != null)
            {
                if (Options.FatturaElettronicaOptions.AutoElectronicBillOnPrint)
                {
                    XmlExportHelper.ExportFattureElettroniche(
                        currentBill,
                        Options.FatturaElettronicaOptions,
                        billingDatabase.MainDB,
                        true
                        );

                }
            }
        }

        /// <summary>
        /// Works the same way as PrintCurrentBill, but passes 3 as the second argument to
        /// PrintBill.
        /// </summary>
        private void PrintCurrentBillThirdMode(object sender, EventArgs e)
        {
            GetAndStoreCurrentBill();
            if (currentBill == null)
                return;
            billPrinter.CurrentBill = currentBill;
            billPrinter.PrintBill(false, 3);
            // This block manages the export of the bill to xml
            if (Options.FatturaElettronicaOptions != null)
            {
                if (Options.FatturaElettronicaOptions.AutoElectronicBillOnPrint)
                {
                    XmlExportHelper.ExportFattureElettroniche(
                        currentBill,
                        Options.FatturaElettronicaOptions,
                        billingDatabase.MainDB,
                        true
                        );

                }
            }
        }

        private void ClearCurrentSelection(object sender, EventArgs e)
        {
            // Passes null to ShowFindBillsDialog.
            ShowFindBillsDialog(null);
        }

        private void ShowFoundBills(object sender, EventArgs e)
        {
            // Shows the bills from the last search again. Before any search has run, foundBills is
            // null and nothing happens.
            if (foundBills != null)
                BillsFoundResponse(foundBills);
        }

        /// <summary>
        /// Must be paired with ResumeBillLayout. suppressRefresh records whether the panel was
        /// visible, so that ResumeBillLayout shows it again only in that case.
        /// </summary>
        private void SuspendBillLayout(object sender, EventArgs e)
        {
            // Hiding a visible panel while many child controls change avoids a redraw after each
            // change.
            suppressRefresh = billLayoutPanel.Visible;
            if (suppressRefresh)
                billLayoutPanel.Visible = false;
            billLayoutPanel.SuspendLayout();
        }

        private void ResumeBillLayout(object sender, EventArgs e)
        {
            // LayoutBillControls and re-showing run only if SuspendBillLayout hid the panel. A
            // panel that was already hidden stays hidden.
            billLayoutPanel.ResumeLayout();
            if (suppressRefresh)
            {
                LayoutBillControls();
                billLayoutPanel.Visible = true;
            }
        }

        private void ReloadBillTabs(object sender, EventArgs e)
        {
            // Delegates to ApplyPaidStatus.
            ApplyPaidStatus();
        }

        private void HandleRightClickMenu(object sender, MouseEventArgs e)
        {
            // Reacts only to the right mouse button, and only when the bill is marked paid.
            if (e.Button == MouseButtons.Right && paidCheckBox.Checked)
                SetPaymentDate();
        }

        private void ShowBillsOverview(object sender, EventArgs e)
        {
            // Delegates to SavePaymentMethod.
            SavePaymentMethod();
        }

        private void PaymentCodeChanged(object sender, KeyEventArgs e)
        {
            // Runs on every key event of the text box. It copies the whole text into the bill and
            // sets billChanged. Without a current bill, the typed text is not stored.
            if (currentBill != null)
            {
                currentBill.PaymentCode = paymentCodeTextBox.Text;
                billChanged = true;
            }
        }

        private void ShowBillMenu(object sender, MouseEventArgs e)
        {
            // Delegates to EditAdvancedPayment for any mouse event.
            EditAdvancedPayment();
        }

        /// <summary>
        /// Displays a number selection form and creates
        /// the bill with the chosen number and year.
        /// </summary>
        private void CreateNumberedBill(object sender, EventArgs e)
        {
            // creates the form and sets the default number for the year selection
            NewBillNumberChoiceDialog numForm = new NewBillNumberChoiceDialog();
            // Preloads the dialog with the current calendar year.
            numForm.Year = DateTime.Now.Year;
            if (numForm.ShowDialog() == DialogResult.OK)
            {
                int n = numForm.Number;
                int y = numForm.Year;
                // A zero number or a zero year shows an error message and creates no bill. For
                // example, number 12 with year 0 is rejected.
                if (n != 0 && y != 0)
                {
                    // The success flag returned by CreateBillByNumber is not checked here.
                    bool res = CreateBillByNumber(n, y, BillType.Bill);
                }
                else
                //i invalidate result and show error if selection was erroneous
                {
                    DialogResult resultMsg = MessageBox.Show(ResourceStrings.GetString(4123));
                }
            }//ok result of form
            numForm.Dispose();
        }

        /// <summary>
        /// A method to show the recap of a bill.
        /// </summary>
        private void ShowBillingRecap(object sender, EventArgs e)
        {
            // Stores the current bill first so the recap reads up-to-date data. The cast throws
            // InvalidCastException if billingDatabase does not implement IBillingRecapDatabase.
            GetAndStoreCurrentBill();
            BillingRecapForm recapForm = new BillingRecapForm((IBillingRecapDatabase)billingDatabase, this);
            DialogResult res = recapForm.ShowDialog();
            recapForm.Dispose();
        }

        private void StoreCurrentBill(object sender, EventArgs e)
        {
            // Stores column contents in the current bill.
            GetAndStoreCurrentBill();
        }

        /// <summary>
        /// A method to reload everything in the billing control.
        /// </summary>
        private void ReloadAll(object sender, EventArgs e)
        {
            // Delegates to ReloadEverything.
            ReloadEverything();
        }

        private void ClearBillDisplay(object sender, EventArgs e)
        {
            // Delegates to AddPrestationToBill.
            AddPrestationToBill();
        }

        private void ApplyBillSettings(object sender, EventArgs e)
        {
            // Delegates to AddWarehouseItemToBill.
            AddWarehouseItemToBill();
        }

        /// <summary>
        /// Event method to apply a total row preset to the displayed bill.
        /// </summary>
        private void ApplyTotalRowsPreset(object sender, EventArgs e)
        {
            // Without a displayed bill, no preset is applied.
            if (currentBill == null)
                return;
            // The preset travels in the Tag of the clicked menu item. If the sender is not a
            // ToolStripItem, the as-cast yields null and reading Tag throws. If the Tag is not a
            // TotalRowsPreset, null is passed on.
            TotalRowsPreset preset = (sender as ToolStripItem).Tag as TotalRowsPreset;
            ApplyTotalRowsPreset(preset);
        }

        private void ToggleBillHeading(object sender, EventArgs e)
        {
            // The chained assignment flips the menu check and copies the new state into Options in
            // one step. The setting is then stored, and the view is redrawn with it.
            Options.ShowBillHeading = showBillHeadingMenuItem.Checked = !showBillHeadingMenuItem.Checked;
            StoreHeadingsSettings();
            RefreshBillView();
        }

        private void ToggleBillFooter(object sender, EventArgs e)
        {
            Options.ShowBillFooter = showBillFooterMenuItem.Checked = !showBillFooterMenuItem.Checked;
            StoreHeadingsSettings();
            RefreshBillView();
        }

        private void ToggleEndNotes(object sender, EventArgs e)
        {
            Options.ShowEndNotes = showEndNotesMenuItem.Checked = !showEndNotesMenuItem.Checked;
            StoreHeadingsSettings();
            RefreshBillView();
        }

        /// <summary>
        /// Shows the list of the displayed bills, so that
        /// some of them can be chosen and displayed again.
        /// </summary>
        private void ShowBillsFoundDialog(object sender, EventArgs e)
        {
            // Stores the displayed bill first so the list holds current data.
            GetAndStoreCurrentBill();
            List<Bill> bills = new List<Bill>();
            foreach (TabPage tp in billTabs.TabPages)
            {
                // Tags that are null are skipped. The empty catch skips tags that are not bills.
                if (tp.Tag != null)
                {
                    try
                    {
                        bills.Add((Bill)tp.Tag);
                    }
                    catch
                    {
                    }
                }
            }

            BillsFoundDialog bf = new BillsFoundDialog(this);
            bf.BillsList = bills;

            if (bf.ShowDialog() == DialogResult.OK)
            {
                // Redisplays only the bills chosen in the dialog, passing -1 as the second
                // argument.
                DisplayBills(bf.SelectedBills, -1);
            }

            bf.Dispose();
        }

        private void LoadPatientForBill(object sender, EventArgs e)
        {
            // A ClientID of 0 is treated as "no client", so nothing is opened.
            if (currentBill == null || currentBill.ClientID == 0)
                return;
            // goToPatientHandler is an optional delegate. When it is not set, the click does
            // nothing.
            if (goToPatientHandler != null)
            {
                Patient p = goToPatientHandler(currentBill.ClientID);
            }
        }

        #region Pdf printing methods.

        private void PrintCurrentBillToFile(object sender, EventArgs e)
        {
            // When the PDF creator is missing, the user is only prompted to install it, and
            // nothing is saved or exported.
            if (!billPrinter.IsPdfCreatorAvailable)
            {
                BillPrinter.PromptInstallPdfCreator();
                return;
            }
            GetAndStoreCurrentBill();
            if (currentBill == null)
                return;
            billPrinter.CurrentBill = currentBill;
            // Passes null as the target directory to SaveBillAsPdf.
            string pdfFilePath = billPrinter.SaveBillAsPdf(null);
            // This block manages the export of the bill to xml
            if (Options.FatturaElettronicaOptions != null)
            {
                if (Options.FatturaElettronicaOptions.AutoElectronicBillOnPrint)
                {
                    XmlExportHelper.ExportFattureElettroniche(
                        currentBill,
                        Options.FatturaElettronicaOptions,
                        billingDatabase.MainDB,
                        true
                        );

                }
            }
        }

        /// <summary>
        /// Method to print all the displayed bills to pdf
        /// and optionally export them into xml
        /// </summary>
        private void PrintAllBillsToPdf(object sender, EventArgs e)
        {
            // Returns without saving when the PDF creator is unavailable.
            if (!billPrinter.IsPdfCreatorAvailable)
            {
                BillPrinter.PromptInstallPdfCreator();
                return;
            }
            // With no stored folder, a notice is shown first and the folder dialog below then
            // opens. With a stored folder, holding Ctrl clears it so the user must choose a new
            // one.
            if (String.IsNullOrEmpty(Options.PDFSaveDirectory))
            {
                DialogResult noticeMsg = MessageBox.Show(BillingStrings.PDFExportFolderNoticeString);
            }
            else if (Brividor.VelriTra.KeyboardHelper.IsControlKeyPressed)
            {
                Options.PDFSaveDirectory = null;
            }
            // Also covers a stored folder that no longer exists. Cancelling the folder dialog
            // falls back to the user's personal documents folder, and that folder is kept in
            // Options.
            if (String.IsNullOrEmpty(Options.PDFSaveDirectory) || !Directory.Exists(Options.PDFSaveDirectory))
            {
                FolderBrowserDialog folderDialog = new FolderBrowserDialog();
                if (folderDialog.ShowDialog() == DialogResult.OK)
                    Options.PDFSaveDirectory = folderDialog.SelectedPath;
                else
                    Options.PDFSaveDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                folderDialog.Dispose();
            }
            // The displayed bill is stored once, before the loop, because the loop changes the
            // selected tab.
            GetAndStoreCurrentBill();
            foreach (TabPage tp in billTabs.TabPages)
            {
                // The Tag is read with as, so a tab holding something else gives a null bill to
                // the printer.
                Bill tabBill = tp.Tag as Bill;
                billTabs.SelectedTab = tp;
                billPrinter.CurrentBill = tabBill;
                string pdfFilePath = billPrinter.SaveBillAsPdf(Options.PDFSaveDirectory);
                // If the file does not appear within the wait passed as 10, the user is asked
                // whether to go on. Answering No stops at once: this bill is not exported, and
                // later tabs are not saved.
                if (!billPrinter.WaitForFile(pdfFilePath, 10))
                {
                    if (MessageBox.Show(
                        ResourceStrings.GetString(4138) + pdfFilePath + ResourceStrings.GetString(4207),
                        ResourceStrings.GetString(4236),
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Hand) == DialogResult.No)
                        return;
                }
                // This block manages the export of the bill to xml
                if (Options.FatturaElettronicaOptions != null)
                {
                    if (Options.FatturaElettronicaOptions.AutoElectronicBillOnPrint)
                    {
                        XmlExportHelper.ExportFattureElettroniche(
                            tabBill,
                            Options.FatturaElettronicaOptions,
                            billingDatabase.MainDB,
                            true
                            );

                    }
                }
            }
        }

        /// <summary>
        /// Looks up the client's address as the default recipient, then produces the PDF and hands
        /// it to the email handler.
        /// </summary>
        private void EmailCurrentBill(object sender, EventArgs e)
        {
            if (!billPrinter.IsPdfCreatorAvailable)
            {
                BillPrinter.PromptInstallPdfCreator();
                return;
            }
            GetAndStoreCurrentBill();
            if (currentBill == null)
                return;
            string defaultEmail = "";
            try
            {
                // Any failure in the lookup, such as a missing patient, is swallowed and leaves
                // the recipient empty.
                defaultEmail = billingDatabase.BillingClientSupplier.GetPatient(currentBill.ClientID, false).Email;
            }
            catch { }
            PrintToPdfAndEmail(currentBill, defaultEmail);
            // This block manages the export of the bill to xml
            if (Options.FatturaElettronicaOptions != null)
            {
                if (Options.FatturaElettronicaOptions.AutoElectronicBillOnPrint)
                {
                    XmlExportHelper.ExportFattureElettroniche(
                        currentBill,
                        Options.FatturaElettronicaOptions,
                        billingDatabase.MainDB,
                        true
                        );

                }
            }
        }

        /// <summary>
        /// Public so other parts of the program can email any bill. It replaces
        /// billPrinter.CurrentBill, so the printer no longer points at the displayed bill
        /// afterwards.
        /// </summary>
        public void PrintToPdfAndEmail(Bill billToPrint, string email)
        {
            billPrinter.CurrentBill = billToPrint;

            // The PDF goes to the system temp folder. An empty or null path means nothing was
            // produced, so no email is sent.
            string pdfFilePath = billPrinter.SaveBillAsPdf(Path.GetTempPath());
            if (String.IsNullOrEmpty(pdfFilePath))
                return;
            // If the file does not appear within the wait passed as 10, an error message is shown
            // and no email is sent.
            if (!billPrinter.WaitForFile(pdfFilePath, 10))
            {
                DialogResult resultMsgFalse = MessageBox.Show(ResourceStrings.GetString(4283));
                return;
            }
            string filename = pdfFilePath;

            string emailToSendTo = email;

            string billNumberString = ResourceStrings.GetString(4340);
            string emailSubject = ResourceStrings.GetString(4375);

            // emailHandler is called synchronously with the subject, recipient, client name,
            // bill-number text and a one-item attachment list.
            emailHandler(emailSubject, emailToSendTo, billToPrint.ClientFullName, billNumberString, new List<string>() { filename });
            try
            {
                // The temp file is deleted as soon as the handler returns, so the handler must be
                // finished with the attachment by then. A failed delete is ignored and leaves the
                // file in the temp folder.
                File.Delete(pdfFilePath);
            }
            catch { }
        }

        #endregion

        #region New Billing Number Creation methods

        // New bill creation by different methods
        private void CreateProgressiveBill(object sender, EventArgs e)
        {
            // A normal click creates the next progressive bill for the current year. Holding Ctrl
            // instead opens the number dialog, with the same checks as CreateNumberedBill.
            if (Brividor.VelriTra.KeyboardHelper.IsControlKeyPressed == false)
            {
                bool res = CreateProgressiveBillForCurrentYear(BillType.Bill);
            }
            else
            {
                NewBillNumberChoiceDialog numForm = new NewBillNumberChoiceDialog();
                numForm.Year = DateTime.Now.Year;
                if (numForm.ShowDialog() == DialogResult.OK)
                {
                    int n = numForm.Number;
                    int y = numForm.Year;
                    // As in CreateNumberedBill, a zero number or year only shows the error
                    // message.
                    if (n != 0 && y != 0)
                    {
                        bool res = CreateBillByNumber(n, y, BillType.Bill);
                    }
                    else
                    //i invalidate result and show error if selection was erroneous
                    {
                        DialogResult resultMsg = MessageBox.Show(ResourceStrings.GetString(4123));
                    }
                }//ok result of form
                numForm.Dispose();

            }
        }

        private void CreateBillTypeTwo(object sender, EventArgs e)
        {
            // Creates a progressive document of type Estimate for the current year.
            bool res = CreateProgressiveBillForCurrentYear(BillType.Estimate);
        }

        private void CreateBillTypeThree(object sender, EventArgs e)
        {
            // Creates a progressive document of type AdvanceReceipt for the current year.
            bool res = CreateProgressiveBillForCurrentYear(BillType.AdvanceReceipt);
        }

        // Method to free up a bill from its linked bill (IDREF),
        // or to link it to a chosen one if it has none.
        private void ToggleBillIdRef(object sender, EventArgs e)
        {
            // The link is two-way: each bill's IDRef holds the other bill's ID, and 0 means "no
            // link".
            if (currentBill == null)
                return;
            if (currentBill.IDRef != 0)
            {
                // Unlinking clears IDRef on the partner in the database and on the current bill,
                // then stores the current bill and switches the button and menu text.
                Bill childBill = billingDatabase.GetBillByID(currentBill.IDRef);
                childBill.IDRef = 0;
                billingDatabase.ModifyBill(childBill);
                currentBill.IDRef = 0;
                billChanged = true;
                GetAndStoreCurrentBill();
                idRefButton.Visible = false;
                idRefMenuItem.Text = BillingStrings.AddIDRefString;
            }
            else
            {
                // Linking uses the first selected bill. Nothing changes if the search is cancelled
                // or returns no bills.
                List<Bill> selectedBills = FindAndSelectBills();
                if (selectedBills == null || selectedBills.Count == 0)
                    return;
                currentBill.IDRef = selectedBills[0].ID;
                billChanged = true;
                // The current bill is stored with its new IDRef before the partner's IDRef is
                // written, so both sides end up pointing at each other.
                GetAndStoreCurrentBill();
                idRefButton.Visible = true;
                idRefMenuItem.Text = BillingStrings.RemoveIDRefString;
                selectedBills[0].IDRef = currentBill.ID;
                billingDatabase.ModifyBill(selectedBills[0]);
                // Updates the in-memory copy of the partner if it is open in a tab, so that a
                // later store of that tab keeps the link. The search stops at the first match.
                foreach (TabPage tp in billTabs.TabPages)
                {
                    if (tp.Tag != null)
                    {
                        if (tp.Tag is Bill)
                        {
                            Bill tabBill = (Bill)tp.Tag;
                            if (tabBill.ID == currentBill.IDRef)
                            {
                                tabBill.IDRef = currentBill.ID;
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Method to view the bill linked to
        /// the displayed one (which can mean it is either
        /// the child or the parent).
        /// </summary>
        private void ShowLinkedBill(object sender, EventArgs e)
        {
            // Nothing is shown when there is no bill or when IDRef is 0.
            if (currentBill == null || currentBill.IDRef == 0)
                return;
            int idSearched = currentBill.IDRef;
            Bill found = billingDatabase.GetBillByID(idSearched);
            // The linked bill is loaded from the database and displayed, then its tab is selected
            // by ID.
            DisplayBills(new List<Bill>() { found }, idSearched);
            // Now i have to find the tab containing the bill
            bool res = SelectBillById(idSearched);
        }

        private void ValidateCurrentBill(object sender, EventArgs e)
        {
            // Delegates to CreateCorrectedBill with the current bill, which may be null here.
            bool res = CreateCorrectedBill(currentBill);
        }

        private void CheckBillPrintable(object sender, EventArgs e)
        {
            // Delegates to CreateBillFromBill with the current bill.
            bool res = CreateBillFromBill(currentBill);
        }

        #endregion

        // This method calculates the totals of the bill.
        // It can be called and used externally by the program.
        public void CalculateBillTotals(Bill bill)
        {
            // First i have to find out how to fill the bill
            TotalRowsPreset preset = Options.GetPreset(bill.FormatPresetName);
            // Only a preset whose FirstTotalByAmount is explicitly false starts from amounts plus
            // VAT. A missing preset, a null value or true starts from the plain amounts sum.
            if (preset != null && preset.FirstTotalByAmount.HasValue && !preset.FirstTotalByAmount.Value)
            {
                bill.FirstTotal = bill.AmountsPlusVatSum;
            }
            else
            {
                bill.FirstTotal = bill.AmountsSum;
            }

            
            // if there are no total rows (yikes!?) we just cut the sausage here
            if (bill.TotalRows == null)
            {
                // With a null total-row list, the final total equals the first total. An empty
                // list gives the same result through the loop.
                bill.FinalTotal = bill.FirstTotal;
                return;
            }
            // i gather the total row values
            double[] totalOperands = new double[(bill.TotalRows.Count) + 1];
            // totalOperands slot 0 holds the first total, and slot k holds the result of the k-th
            // total row (1-based). Operand indexes refer to these slots. An index of a row not yet
            // computed reads 0, and an index past the array throws.
            totalOperands[0] = bill.FirstTotal;
            double operable_1 = totalOperands[0];
            double operable_2 = totalOperands[0];
            int operableIndex = 1;
            bill.FinalTotal = bill.FirstTotal;
            foreach (TotalRow tr in bill.TotalRows)
            {
                // An operand index of -1 takes the row's CustomValue instead of an earlier result.
                if (tr.FirstOperandRowIndex == -1)
                    operable_1 = (double)tr.CustomValue;
                else
                    operable_1 = totalOperands[tr.FirstOperandRowIndex];
                if (tr.SecondOperandRowIndex == -1)
                    operable_2 = (double)tr.CustomValue;
                else
                    operable_2 = totalOperands[tr.SecondOperandRowIndex];
                // Example: with FirstTotal 100, a Percent row with operands 0 and -1 and
                // CustomValue 22 gives 22 in slot 1. An Addiction row with operands 0 and 1 then
                // gives 122, which is the final total.
                switch (tr.OperationToPerform)
                {
                    // None, Discount and Stamp all take only the second operand and ignore the
                    // first.
                    case Operation.None:
                        {
                            bill.FinalTotal = operable_2;
                        } break;
                    case Operation.Addiction:
                        {
                            bill.FinalTotal = operable_1 + operable_2;
                        } break;
                    case Operation.Subtraction:
                        {
                            bill.FinalTotal = operable_1 - operable_2;
                        } break;
                    case Operation.Division:
                        {
                            // Division on doubles does not throw: a zero divisor yields infinity
                            // or NaN.
                            bill.FinalTotal = operable_1 / operable_2;
                        } break;
                    case Operation.Multiplication:
                        {
                            bill.FinalTotal = operable_1 * operable_2;
                        } break;
                    case Operation.Power:
                        {
                            bill.FinalTotal = Math.Pow(operable_1,operable_2);
                        } break;
                    case Operation.Percent:
                        {
                            // Assuming the percentage in operable_2
                            bill.FinalTotal = operable_1 * (operable_2/100);
                        } break;
                    // The Show rows ignore both operands and take the bill's own sums. Their value
                    // still goes into the next slot.
                    case Operation.ShowTotalAmount:
                        bill.FinalTotal = bill.AmountsSum;
                        break;
                    case Operation.ShowTotalAmountPlusVat:
                        bill.FinalTotal = bill.AmountsPlusVatSum;
                        break;
                    case Operation.ShowTotalVAT:
                        bill.FinalTotal = bill.VatSum;
                        break;
                    #region NEWTOTALROWTYPES

                    case Operation.Discount:
                        bill.FinalTotal = operable_2;
                        break;

                    case Operation.Stamp:
                        bill.FinalTotal = operable_2;
                        break;
                    #endregion
                }
                // Every row writes its result into the next slot in order, so later rows can use
                // it, and FinalTotal keeps the last row's value. An operation not matched by any
                // case stores the previous FinalTotal again.
                totalOperands[operableIndex++] = bill.FinalTotal;
            }
        }
    }
}
