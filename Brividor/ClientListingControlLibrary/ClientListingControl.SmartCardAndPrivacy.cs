/*
 * Reads a patient from a smart card and either updates the matching stored patient or, after
 * confirmation, creates a new one, then selects it in the list. The same partial class also runs
 * quick searches, the saved-search menu, the recap panel that temporarily replaces the client
 * details, document viewing through temporary files, and privacy letter printing with PDF
 * archiving. The isFirstLoad flag controls whether import errors are shown. A non-null
 * patientRecapControl marks the recap as visible. clientOptions keeps the saved searches and the
 * letter layout between dialogs. The letter dialog's Tag carries the client ID from
 * ShowLetterDialog to the FormClosing archiving handler, which runs before the dialog is disposed.
 */
using App.Resources;
using Cryptware.NCNSAPI;
using Cryptware.NSCAPI;
using Brividor.AppointmentClassLibrary;
using Brividor.Billing;
using Brividor.Billing.BillingControlLibrary;
using Brividor.ClientClassLibrary;
using Brividor.VelriTra;
using Brividor.GenericDatabaseLibrary;
using Brividor.Prestations.PanelLibrary;
using Brividor.RichEditorControls;
using Brividor.VelriTra.Text;
using Brividor.CommonElleliaHelpers;
using Brividor.WeeklyScheduleControl;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Resources;
using System.Web;
using System.Windows.Forms;

namespace Brividor.ClientListingControlLibrary
{
    public partial class ClientListingControl : UserControl
    {
        /// <summary>
        /// The patient is built from the card and matched on surname, name and birth date. A match
        /// has its identity and address fields overwritten from the card and is saved. Otherwise
        /// the user is asked whether to insert a new patient. Errors are reported only while
        /// isFirstLoad is true.
        /// </summary>
        private void ImportSmartCard(Reader aReader)
        {
            Cryptware.NSCAPI.SmartCard tSmartCard;
            int tProgress;
            CNS tCNS;


            try
            {
                tSmartCard = aReader.Connect();
            }
            catch (Exception e)
            {
                // The exception text is searched for NO_SMARTCARD so that an empty reader gets its
                // own message instead of the general failure prompt.
                if (e.Message.Contains("NO_SMARTCARD"))
                {
                    MessageBox.Show("Non è presente una smartcard nel lettore.");
                }
                else if (isFirstLoad)
                {
                    // Answering No clears isFirstLoad, which silences this prompt and the patient
                    // construction prompt below for every later read.
                    if (MessageBox.Show("Impossibile leggere la smartcard, vuoi essere avvisato per il prossimo errore?\n" + e.Message, "", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                    {
                        isFirstLoad = false;
                    }
                }
                return;
            }
            // tProgress is a breadcrumb shown in the error dialog. It gains 1 per step, plus 100
            // on the found path or 200 on the new-patient path. For example, an exception thrown
            // by ModifyPatient on the found path shows 104 (1+1+1+100+1), while one thrown by
            // CreateNewClientSynchronous shows 205.
            tProgress = 0;
            tCNS = null;
            try
            {

                tCNS = new CNS(tSmartCard);


                tProgress += 1;
                Patient tNewPatient = PatientImporter.CreatePatientFromCard(tCNS);
                tProgress += 1;

                // The tax ID is not part of the lookup key, so a card whose surname, name and
                // birth date differ from the stored record leads to the new-patient branch.
                Patient tFound = clientDatabase.GetPatient(tNewPatient.Surname, tNewPatient.Name, tNewPatient.BirthDate, true);
                tProgress += 1;

                if (tFound != null)
                {
                    tProgress += 100;

                    // Only these fields are copied from the card; the surname, name and birth date
                    // used for matching stay as stored, and fields the card does not supply are
                    // left alone.
                    tFound.Nationality = tNewPatient.Nationality;
                    tFound.TaxIDNumber = tNewPatient.TaxIDNumber;
                    tFound.BirthPlace = tNewPatient.BirthPlace;
                    tFound.City = tNewPatient.City;
                    tFound.Province = tNewPatient.Province;
                    tFound.Address = tNewPatient.Address;
                    tFound.PostalCode = tNewPatient.PostalCode;
                    tFound.Address = tNewPatient.Address;
                    tFound.Gender = tNewPatient.Gender;

                    tProgress += 1;
                    bool tRes = clientDatabase.ModifyPatient(tFound, true);
                    tProgress += 1;

                    // The surname's first character selects the alphabetical page. An empty
                    // surname makes the indexer throw, and the catch below handles it.
                    SelectClient(tFound.ID, tFound.Surname[0], false);
                    tProgress += 1;
                }
                else
                {
                    tProgress += 200;

                    // The format string uses only placeholder {1}, so the patient details are
                    // inserted and the first argument does not appear in the text.
                    string tMessage = String.Format("Il paziente descritto dalla smartcard non è presente nel database. \nLettura dati completata:\n\n{1}\nInserire il nuovo paziente?", ResourceStrings.NewClientFromSmartcardString, tNewPatient.GetCompleteDetails(false));

                    tProgress += 1;
                    // Answering No returns before any database call, leaving the database
                    // unchanged.
                    if (MessageBox.Show(tMessage, ResourceStrings.NewClientString, MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return;
                    }

                    tProgress += 1;
                    // The new patient is created and then passed to ModifyPatient as the same
                    // object. Its ID is read only after both calls, for the selection below.
                    bool tRes = clientDatabase.CreateNewClientSynchronous(tNewPatient, true, false);
                    tProgress += 1;
                    bool tRes2 = clientDatabase.ModifyPatient(tNewPatient, true);
                    tProgress += 1;

                    // When the new patient's letter page is the one already shown, the list is
                    // reloaded synchronously so the new row exists before the list view selects
                    // it. Otherwise SelectClient switches pages.
                    if (GetIndexFromLetter(tNewPatient.Surname[0]) == currentLetterIndex)
                    {
                        ReloadClientsSynchronous(false);
                        SelectClientFromListView(tNewPatient.ID);
                    }
                    else
                    {
                        SelectClient(tNewPatient.ID, tNewPatient.Surname[0], false);
                    }

                    tProgress += 1;
                }
            }
            catch (Exception ex)
            {
                if (isFirstLoad)
                {
                    if (MessageBox.Show("Anomalia durante la costruzione del paziente, dettagli:\n" + tProgress.ToString() + "\n" + ex.Message, "", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                    {
                        isFirstLoad = false;
                    }
                    // The raw personal data lines from the card are shown whenever the card was
                    // opened, even if the user has just answered No above. This is because the
                    // check sits inside the isFirstLoad branch entered before that answer.
                    if(tCNS != null)
                    {
                        String[] tCNSContent = tCNS.ReadDatiPersonali();
                        DialogResult tResult = MessageBox.Show(string.Join("\n", tCNSContent), "Dati letti");
                    }
                }
            }
        }

        private void SearchTodaysClients(object sender, EventArgs e)
        {
            // The query text is month*100+day, so 3 March gives "303" and 25 December gives
            // "1225".
            List<Client> tList = clientDatabase.FindBaseClients("" + (DateTime.Now.Month * 100 + DateTime.Now.Day).ToString());


            FindClientsResponse(tList);
        }

        private void RaiseClientChanged(object sender, EventArgs e)
        {
            // The null check avoids invoking the delegate when nothing is subscribed; the event
            // arguments passed are null.
            if (clientChanged2 != null)
            {
                clientChanged2(this, null);
            }
        }

        private void HandleReloadRequest(object sender, EventArgs e)
        {
            RefreshClientList();
        }

        private void SearchSocieties(object sender, EventArgs e)
        {

            // The current client is stored before the society search is issued. The request's
            // result is not used here.
            GetAndStoreCurrentClient();

            FindClientData tData = new FindClientData();
            tData.isSociety = true;

            bool tResult = clientDatabase.FindClientsRequest(tData);

        }

        /// <summary>
        /// Builds one mailto URI with the addresses joined by ';' and skips patients without an
        /// email. For two addresses a and b, the result is "mailto:a;b".
        /// </summary>
        internal void SendEmailToClients(List<Client> aList)
        {
            List<Patient> tList = GetPatientListFromClientList(aList, true);

            String tMail = @"mailto:";

            foreach (Patient lPatient in tList)
            {
                if (!String.IsNullOrEmpty(lPatient.Email))
                    tMail = tMail + lPatient.Email + ';';
            }

            // If no patient has an email, the string is still just the prefix, and no mail client
            // is opened.
            if (tMail.EndsWith(@"mailto:"))
                return;

            // Drops the trailing ';' added after the last address.
            tMail = tMail.Remove(tMail.Length - 1);

            // Starting a mailto URI hands it to whatever handler the shell has registered for that
            // scheme.
            Process tProcess = Process.Start(tMail);

        }

        private void ShowClientIdSearchDialog(object sender, EventArgs e)
        {
            // Without a handler, the accounting menu item is disabled and no dialog is shown.
            if (clientIdListHandler == null)
            {
                accountingMenuItem.Enabled = false;
                return;
            }


            List<int> tIDList = clientIdListHandler(this);


            ClientsFoundDialog tDialog = new ClientsFoundDialog(this);

            // The IDs must be loaded into the data set first, because the next call reads the
            // clients from that data set.
            clientDatabase.LoadRangeOfBaseClientsInDataSet(tIDList);



            List<Client> tResults = clientDatabase.GetRangeOfBaseClientsFromDataSet(tIDList);

            tDialog.ClientList = tResults;

            if (tDialog.ShowDialog() == DialogResult.OK)
            {
                if (tDialog.SelectedClient != null)
                {
                    SelectClient(tDialog.SelectedClient.ID, tDialog.SelectedClient.Surname[0], false);
                }
            }
            // A modal form is not disposed when it closes, so it is disposed explicitly on every
            // path after ShowDialog.
            tDialog.Dispose();
        }

        private void ShowClientListDialog(object sender, EventArgs e)
        {


            if (clientListHandler == null)
            {
                clientListMenuItem.Enabled = false;
                return;
            }

            List<Client> tResults = clientListHandler();


            // A null result from the handler cancels silently. An empty list still opens the
            // dialog.
            if (tResults == null)
                return;


            ClientsFoundDialog tDialog = new ClientsFoundDialog(this);

            tDialog.ClientList = tResults;

            if (tDialog.ShowDialog() == DialogResult.OK)
            {
                if (tDialog.SelectedClient != null)
                {
                    SelectClient(tDialog.SelectedClient.ID, tDialog.SelectedClient.Surname[0], false);
                }
            }

            tDialog.Dispose();
        }

        private void SetLetterTextSilently(string aText)
        {
            // The handler is detached during the assignment so that setting the text does not
            // store the current client, clear the list or issue a new letter request.
            letterSearchBox.TextChanged -= this.OnLetterSearchTextChanged;
            letterSearchBox.Text = aText;
            letterSearchBox.TextChanged += this.OnLetterSearchTextChanged;
        }


        private void OnLetterSearchTextChanged(object sender, EventArgs e)
        {

            // Empty text is ignored. The first character picks the letter index, and the whole
            // text is passed along with it. The current client is stored before the list is
            // cleared.
            if (letterSearchBox.Text.Length != 0)
            {
                bool tEdited = GetAndStoreCurrentClient();


                ClearClientList();

                Int16 tFindIndex = GetIndexFromLetter(letterSearchBox.Text[0]);



                bool tResult = clientDatabase.ChangeLetterAndClientRequest(tFindIndex, letterSearchBox.Text, 0, false);
            }
        }

        internal void RebuildSavedSearchMenu()
        {
            // Items are collected first and removed afterwards because changing DropDownItems
            // inside its own foreach throws. Only entries tagged with FindClientData are removed,
            // so fixed menu items stay.
            List<ToolStripItem> tRemoveList = new List<ToolStripItem>();

            foreach (ToolStripItem tItem in letterSplitButton.DropDownItems)
            {
                if (tItem.Tag is FindClientData)
                {
                    tRemoveList.Add(tItem);
                }
            }

            foreach (var tItem in tRemoveList)
            {
                letterSplitButton.DropDownItems.Remove(tItem);
            }

            // Adds one item per saved search, in stored order. The Tag holds the FindClientData
            // that the click and right-click handlers read back.
            foreach (FindClientData tData in clientOptions.SavedSearches)
            {
                ToolStripMenuItem tItem = new ToolStripMenuItem(tData.SavedPresetName);
                tItem.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                tItem.Image = ResourceStrings.search;

                tItem.Click += this.OnSavedSearchClick;
                tItem.MouseUp += this.OnSavedSearchMouseUp;
                tItem.Tag = tData;

                int tIndex = letterSplitButton.DropDownItems.Add(tItem);
            }
        }


        private void OnSavedSearchMouseUp(object sender, MouseEventArgs e)
        {
            // A right click offers deletion. The search is removed from
            // clientOptions.SavedSearches by the tagged instance, and the menu is rebuilt so the
            // item disappears.
            if (e.Button == MouseButtons.Right)
            {
                DialogResult tResult = MessageBox.Show(ResourceStrings.DeleteSavedSearchString, ResourceStrings.SavedSearchString, MessageBoxButtons.YesNo);

                if (tResult == DialogResult.Yes)
                {
                    FindClientData tData = (sender as ToolStripMenuItem).Tag as FindClientData;
                    bool tRemoved = clientOptions.SavedSearches.Remove(tData);

                    RebuildSavedSearchMenu();
                }
            }
        }

        private void OnSavedSearchClick(object sender, EventArgs e)
        {
            ToolStripMenuItem tItem = sender as ToolStripMenuItem;

            ShowFindClientDialog(tItem.Tag as FindClientData);
        }

        private void OnDefaultSearchClick(object sender, EventArgs e)
        {
            ShowFindClientDialog(defaultSearch);
        }

        private void OnRecapToggleClick(object sender, EventArgs e)
        {
            ToggleRecap();
        }

        /// <summary>
        /// The check state is flipped before acting. ShowRecap may set it back to false when no
        /// saved client is selected.
        /// </summary>
        private void ToggleRecap()
        {
            this.recapToggleButton.Checked = !this.recapToggleButton.Checked;

            if (recapToggleButton.Checked)
                ShowRecap();
            else
                HideRecap();
        }


        private void ShowRecap()
        {
            // A non-null recap control means the recap is already shown, so a second one is never
            // added.
            if (patientRecapControl != null)
                return;

            // An ID of 0 counts as no stored client, so the recap stays hidden and the button is
            // unchecked.
            if (CurrentClientInfo == null || CurrentClientInfo.ID == 0)
            {
                recapToggleButton.Checked = false;
                return;
            }

            recapToggleButton.Checked = true;

            // The recap takes the place of clientInfoSplitter: the splitter is hidden and the
            // recap is docked to fill the same panel.
            patientRecapControl = new PatientRecapControl(ScheduleControl, BillingControl, PrestationsControl);
            patientRecapControl.Size = clientInfoSplitter.Size;
            patientRecapControl.Dock = DockStyle.Fill;
            clientInfoSplitter.Visible = false;


            clientListSplitter.Panel2.Controls.Add(patientRecapControl);

            List<Appointment> tAppointments = ScheduleControl.ScheduleDB.GetClientAppointments(CurrentClientInfo.ID, true);
            patientRecapControl.SetAppointmentList(tAppointments);


            // Bills are looked up synchronously by client ID, with both search flags set.
            // Appointments and bills are loaded once, when the recap opens.
            BillFindData tData = new BillFindData();
            tData.EnableFindAll = true;
            tData.AnyBillNumbering = true;

            tData.clientID = CurrentClientInfo.ID;
            List<Bill> tBills = BillingControl.BillingDB.FindBillsSynchronous(tData);

            patientRecapControl.SetBillList(tBills);
        }

        private void HideRecap()
        {
            // Reverses ShowRecap. Disposing the control and clearing the field lets the next
            // ShowRecap build a fresh recap with current data.
            if (patientRecapControl != null)
            {
                clientInfoSplitter.Visible = true;
                clientListSplitter.Panel2.Controls.Remove(patientRecapControl);

                patientRecapControl.Dispose();

                patientRecapControl = null;
            }

            recapToggleButton.Checked = false;
        }

        internal void OpenFile(string aPdfName)
        {
            // Bytes come from loadMediaHandler by name. A null result is reported by the overload
            // below.
            byte[] tData = loadMediaHandler(aPdfName);

            OpenFile(aPdfName, tData);
        }

        internal void OpenFile(string aPdfName, byte[] aData)
        {
            if (aData == null)
            {
                MessageBox.Show("Impossibile visualizzare il documento richiesto.");
                return;
            }

            // The file is written to the temp directory under the given name, overwriting any
            // existing file with that name.
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), aPdfName);

            System.IO.File.WriteAllBytes(path, aData);

            Process pdf = new Process
            {
                StartInfo = new ProcessStartInfo
                {
                    FileName = path
                }
            };
            // The file is opened with its associated application, and this thread blocks until
            // that process exits. If Start reports that no new process was started, there is no
            // wait and deletion follows at once.
            bool started = pdf.Start();

            if (started)
                pdf.WaitForExit();


            try
            {
                // Deletion failures, such as a file still held open, are ignored, which leaves the
                // temp copy in place.
                System.IO.File.Delete(path);
            }
            catch
            {

            }
        }

        internal void PrintPrivacyForm(Object sender)
        {
            Client lClientFound;

            // The sender decides which control supplies the patient. When it is the embedded
            // panel, clientInfoEditor is cleared; otherwise the sender is used as the editor.
            if (sender == this.clientInfoPanel)
            {
                this.clientInfoEditor = null;
                lClientFound = clientInfoPanel.Patient;
            }
            else
            {
                this.clientInfoEditor = sender as ClientInfoControl;
                lClientFound = clientInfoEditor.Patient;
            }

            LetterDialog tDialog = CreatePrivacyLetterDialog();

            // Holding Ctrl lets the user choose a template before the first attempt. The loop
            // below reads clientOptions.PrivacyFormTemplateID on every pass.
            if (KeyboardHelper.IsControlKeyPressed)
            {
                bool tProces = SelectPrivacyFormTemplate();
            }


            // Templates are reloaded before the first attempt and after every selection, so a
            // template just chosen can be found.
            tDialog.LetterControl.LetterEditorControl.ReloadTemplates();
            // The loop retries until the template processes. It stops when SelectPrivacyFormTemplate
            // returns false, and the dialog is closed without printing.
            while (!tDialog.LetterControl.LetterEditorControl.ProcessTextTemplate(clientOptions.PrivacyFormTemplateID))
            {
                if (!SelectPrivacyFormTemplate())
                {
                    tDialog.Dispose();
                    return;
                }
                tDialog.LetterControl.LetterEditorControl.ReloadTemplates();
            }

            // The signature template check runs against the main database connection before the
            // dialog is shown.
            SignatureHelper.CheckForSignatureTemplate(lClientFound, tDialog.LetterControl.LetterEditorControl.AdvRichEditComponent, clientDatabase.MainDB.Connection);

            // Passing true subscribes the privacy closing handler, which archives the letter as a
            // PDF when the option is set.
            this.ShowLetterDialog(lClientFound.ID, tDialog, true);
        }

        private void RequestSignature(object sender, EventArgs e)
        {
            Client tClient = CurrentClientInfo;

            SignatureHelper.RequestAndInsertSignature((sender as RichEditorControl).AdvRichEditComponent,tClient, clientDatabase.MainDB.Connection);
        }

        /// <summary>
        /// The client ID goes into Tag for the closing handlers to read back as an int. After the
        /// modal dialog closes, the heading, footer, saved heading lists and page settings are
        /// copied into clientOptions so the next letter starts with them. They are copied before
        /// Dispose because they come from the dialog's controls.
        /// </summary>
        public void ShowLetterDialog(int clientID, LetterDialog letterDialog = null, bool isPrivacy = false)
        {
            if (letterDialog == null)
                letterDialog = CreatePrivacyLetterDialog();

            letterDialog.Tag = clientID;

            if (isPrivacy)
                letterDialog.FormClosing += OnPrivacyFormClosing;
            else
                letterDialog.FormClosing += OnPrivacyLetterFormClosing;

            DialogResult result = letterDialog.ShowDialog();

            clientOptions.PrivacyFormHeading = letterDialog.LetterControl.LetterHeadingInfo;

            clientOptions.PrivacyFormFooter = letterDialog.LetterControl.LetterFooterInfo;

            clientOptions.SavedPrivacyFooterInfo = letterDialog.LetterControl.FooterSavedHeadingInfos;
            clientOptions.SavedPrivacyHeadingInfo = letterDialog.LetterControl.HeaderSavedHeadingInfos;

            clientOptions.PrivacyPageSettings = letterDialog.LetterControl.LetterEditorControl.PageSettings;


            letterDialog.Dispose();
        }

        /// <summary>
        /// This runs during FormClosing while the dialog is still alive, so its print document can
        /// still be rendered.
        /// </summary>
        private void OnPrivacyFormClosing(object sender, FormClosingEventArgs e)
        {
            if (clientOptions.ArchivePrivacyPDF)
            {
                ArchiveLetterAsPdf(sender as LetterDialog, true);
            }
        }

        /// <summary>
        /// The archive name is built first. A privacy letter for client 42 becomes
        /// "42_informativaprivacy.pdf". Other letters prompt for a text, insert an extra letter
        /// record and are named after the returned ID, so ID 17 becomes "17.pdf". The document is
        /// then printed to a temp PDF, its bytes are passed to saveMediaHandler, and the temp file
        /// is deleted. Every failure path closes the splash screen and returns.
        /// </summary>
        private void ArchiveLetterAsPdf(LetterDialog aLetterDialog, bool aPrivacy)
        {
            // The Tag must hold a boxed int, which ShowLetterDialog sets.
            int tLetterID = (int)aLetterDialog.Tag;

            string lDocumentName;

            if (aPrivacy)
            {

                SplashScreen.StatusText = "Aggiorno l'archivio delle consegne dell'informativa privacy...";

                lDocumentName = string.Format("{0}_informativaprivacy.pdf", tLetterID);

            }
            else
            {
                SplashScreen.StatusText = "Archiviazione del documento in corso...";

                SimpleTextInputDialog tDialog = new SimpleTextInputDialog(ResourceStrings.PromptingForExtraLetter, null);

                // Cancelling returns before any record is inserted and before the splash screen
                // starts, so there is nothing to close.
                if (tDialog.ShowDialog() == DialogResult.Cancel)
                {
                    tDialog.Dispose();
                    return;
                }

                int lPostaID = clientDatabase.InsertExtraLetter(tLetterID, tDialog.TextInput);


                tDialog.Dispose();

                lDocumentName = string.Format("{0}.pdf", lPostaID);
            }



            // The splash screen starts only after naming, so the cancel path never leaves it open.
            SplashScreen.StartSplashScreen();

            System.Drawing.Printing.PrintDocument lDocument = aLetterDialog.LetterControl.LetterEditorControl.PrintDocumentRTF;

            string lPath = System.IO.Path.GetTempPath();
            string lOldPath = Path.Combine(lPath, lDocumentName);

            // The printing helper is created lazily once and kept in the field for later archives.
            if (printingHelper == null)
                printingHelper = new Brividor.GenericDatabaseLibrary.PrintingHelper();

            string LogInfo = printingHelper.PrintToPdf(lDocument, lDocumentName, lPath, true);

            // If the PDF does not appear within the wait that WaitForPdfPrinting applies with 10
            // as its limit, the else branch reports a generation error and nothing is archived.
            if (printingHelper.WaitForPdfPrinting(lOldPath, 10, true))
            {
                byte[] tData = null;

                try
                {
                    using (FileStream fs = File.OpenRead(lOldPath))
                    {
                        // The buffer is sized from the file length, which the int cast limits to
                        // files under 2 GB.
                        tData = new byte[fs.Length];
                        fs.Read(tData, 0, (int)fs.Length);

                        fs.Close();
                    }

                }
                catch (Exception e)
                {
                    SplashScreen.CloseForm();
                    DialogResult pResult = MessageBox.Show("Problema durante la lettura del documento da archiviare:\n" + e.Message);
                    return;
                }

                try
                {
                    // A false return and a thrown exception both stop the archive, and the temp
                    // PDF is kept.
                    bool pRes = this.saveMediaHandler(tData, lDocumentName);
                    if (!pRes)
                    {
                        SplashScreen.CloseForm();
                        MessageBox.Show("Impossibile archiviare il documento.");
                        return;
                    }
                }
                catch (Exception e)
                {
                    SplashScreen.CloseForm();
                    DialogResult pResult = MessageBox.Show("Problema durante la rimozione del documento archiviato:\n" + e.Message);
                    return;
                }

                try
                {
                    // The temp PDF is deleted only after the save succeeds.
                    File.Delete(lOldPath);
                }
                catch (Exception e)
                {
                    SplashScreen.CloseForm();
                    DialogResult pResult = MessageBox.Show("Problema durante la rimozione del documento archiviato:\n" + e.Message);
                    return;
                }
            }
            else
            {
                SplashScreen.CloseForm();

                MessageBox.Show("Errore durante la generazione del documento, non archiviato.");

                return;
            }

            // Reached only on the success path; every error path has already closed the splash
            // screen.
            SplashScreen.CloseForm();
        }
    }
}
