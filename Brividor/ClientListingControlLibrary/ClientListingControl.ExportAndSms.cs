/*
 * Exports a list of patients to a rich-text document or a spreadsheet grid, wires an SMS gateway
 * to fill message templates with patient data, and handles several other control features:
 * introductory hints, label reports, a submenu for moving a client to another doctor, and a smart
 * card reader. Most paths start from a list of clients, which GetPatientListFromClientList turns
 * into full patient records before any export or SMS step. The SMS flow needs its calls in order.
 * InitializeSmsServices registers the placeholder callbacks with the gateway. SendSmsToClients
 * then sets the patientList and singlePatientToSendSmsTo fields before it opens the send dialog,
 * and those callbacks read both fields. The smart card reader is created once, held in cardReader
 * and released when the control is disposed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using System.Xml.Serialization;

using Brividor.GenericDatabaseLibrary;
using Brividor.ClientClassLibrary;
using Brividor.VelriTra.Office;
using Brividor.RichEditorControls;
using Brividor.SmsProviderGateway;
using Brividor.ClientListingControlLibrary.Reports;

using Cryptware.NSCAPI;

using App.Resources;


namespace Brividor.ClientListingControlLibrary
{
    public partial class ClientListingControl : UserControl
    {
        /// <summary>
        /// Builds one rich-text document in which each patient gets a heading line in the export
        /// name font, followed by the full details in the normal font. The document is shown in a
        /// modal editor. An empty list produces an empty document.
        /// </summary>
        void ExportPatientsToRtf(List<Patient> patientList)
        {
            AdvRichTextBox rtfBuilder = new AdvRichTextBox();

            foreach (Patient p in patientList)
            {
                rtfBuilder.AppendTextAsRtf(p.Surname + " " + p.Name + Environment.NewLine, clientOptions.ExportNameFont);

                string content = p.GetCompleteDetails(clientOptions.ReplaceNewLineWhenExportingToText);

                rtfBuilder.AppendTextAsRtf(content + Environment.NewLine, clientOptions.ExportNormalFont);
            }

            // The RTF string is copied into the form before the builder is disposed. The form
            // itself is disposed only after the modal dialog has closed.
            RichEditorForm f = new RichEditorForm();
            f.RTFText = rtfBuilder.Rtf;
            rtfBuilder.Dispose();
            f.ShowDialog();
            f.Dispose();
        }

        /// <summary>
        /// Fills an object grid with one row per patient, in list order, and passes it with the
        /// header array to the Excel exporter. The settings the exporter returns replace the stored
        /// settings for that format, so the next export of the same format reuses them.
        /// </summary>
        void ExportPatientsToSpreadsheet(List<Patient> patientList, TargetExportFormat format)
        {
            // The fixed headers come from one comma-separated resource string. Their count and
            // order must match the fixed fields written into each row below, or values end up
            // under the wrong headers.
            List<string> col = new List<string>();
            col.AddRange(ResourceStrings.ExportFieldsHeaders.Split(','));

            // Depth counts the levels below the root, so a chain of depth 2 contributes two extra
            // columns; the root itself is never written to a column.
            maxReferralDepth = 0;
            // get deapest depthe level
            foreach (Patient p in patientList)
            {
                if (p.ReferralLevel != null)
                {
                    System.Diagnostics.Debug.Assert(p.ReferralLevel.Depth > 0);

                    if (p.ReferralLevel.Depth > maxReferralDepth)
                        maxReferralDepth = p.ReferralLevel.Depth;
                }
            }

            // Example: a deepest chain of depth 3 appends three referral headers, formatted with
            // indices 1, 2 and 3.
            for (int i = 0; i < maxReferralDepth; i++)
            {
                col.Add(string.Format(ResourceStrings.ExportReferralLevelHeaderNameIndexed, i + 1));
            }

            // Referral cells that a patient's chain does not reach stay null. For example, a
            // depth-1 patient in a grid whose deepest chain is 3 fills only the first referral
            // column.
            object[,] data = new object[patientList.Count, col.Count];

            int j = 0;
            int k = 0;
            foreach (Patient p in patientList)
            {
                // The column index restarts for each row. After the fixed fields it points at the
                // first referral column, which the referral loop below uses as its base.
                j = 0;
                data[k, j++] = p.Surname;
                data[k, j++] = p.Name;
                data[k, j++] = p.BirthDate;
                data[k, j++] = p.BirthPlace;
                data[k, j++] = p.GenderString;
                // The option writes a single-line address so that embedded line breaks do not
                // split the cell.
                if (clientOptions.ReplaceNewLineWhenExportingToText)
                    data[k, j++] = p.OneLineAddress;
                else
                    data[k, j++] = p.Address;
                data[k, j++] = p.PostalCode;
                data[k, j++] = p.City;
                data[k, j++] = p.Province;
                data[k, j++] = p.PhoneNumber;
                data[k, j++] = p.MobileNumber;
                data[k, j++] = p.OfficeNumber;
                data[k, j++] = p.TaxIDNumber;
                data[k, j++] = p.TaxIDNumber2;
                data[k, j++] = p.SSNumber;
                data[k, j++] = p.OtherID;
                data[k, j++] = p.Email;
                data[k, j++] = p.PEC;
                data[k, j++] = p.Profession;
                data[k, j++] = p.ReferralFullPath;
                data[k, j++] = p.Category;
                data[k, j++] = p.Nationality;
                data[k, j++] = p.IsSociety ? ResourceStrings.CompanyString : ResourceStrings.PatientString;
                data[k, j++] = p.InsuranceAsl;
                data[k, j++] = p.InsuranceType;
                data[k, j++] = p.InsuranceName;
                data[k, j++] = p.CreationDate;
                data[k, j++] = p.ID.ToString();

                // Walks from the patient's own level up to the root and writes names in reverse,
                // so the level nearest the root lands in the first referral column. Example: Depth
                // 2, chain C -> B -> A(root): rev = 1, C goes to j + 1, B to j, A is skipped
                // because it has no parent.
                if (p.ReferralLevel != null)
                {
                    ReferralLevel ref_ = p.ReferralLevel;
                    int rev = ref_.Depth - 1;
                    int i = 0;
                    while (ref_ != null)
                    {
                        if (ref_.Parent != null)
                        {
                            data[k, j + (rev - i)] = ref_.Name;
                        }
                        i++;
                        ref_ = ref_.Parent;
                    }
                }

                k++;
            }

            // Only the two spreadsheet formats are written here; any other format value leaves the
            // grid unused.
            if (format == TargetExportFormat.Excel1)
                clientOptions.PatientExportSettingsExcel = Brividor.VelriTra.Office.ExcelExporter.Export(data, col.ToArray(), clientOptions.PatientExportSettingsExcel);
            else if (format == TargetExportFormat.Excel2)
                clientOptions.PatientExportSettingsCSV = Brividor.VelriTra.Office.ExcelExporter.Export(data, col.ToArray(), clientOptions.PatientExportSettingsCSV);
        }

        /// <summary>
        /// Reloads every client and passes the full list to the same response method a search
        /// result goes through.
        /// </summary>
        private void RefreshClientList()
        {
            FindClientsResponse(GetAllClients());
        }

        /// <summary>
        /// The control is disabled while patient records are loaded, so user input cannot
        /// interleave with the load. It is enabled again before any export window opens. The format
        /// then selects the exporter; the DOSaveFile and CompleteData formats go to handler
        /// delegates held in fields.
        /// </summary>
        internal void ExportClients(List<Client> clientListToExport, TargetExportFormat exportFormat)
        {
            this.Enabled = false;
            List<Patient> patientList = this.GetPatientListFromClientList(clientListToExport, true);
            this.Enabled = true;
            switch (exportFormat)
            {
                case TargetExportFormat.PlainText:
                    this.ExportPatientsToRtf(patientList);
                    break;
                case TargetExportFormat.Html:
                    this.ExportClientsToCsv(patientList);
                    break;
                case TargetExportFormat.Excel1:
                case TargetExportFormat.Excel2:
                    this.ExportPatientsToSpreadsheet(patientList, exportFormat);
                    break;
                case TargetExportFormat.DOSaveFile:
                    this.exportPatientsHandler(patientList);
                    break;
                case TargetExportFormat.CompleteData:
                    this.exportCompleteDataHandler(patientList);
                    break;
                default:
                    // Do nothing
                    break;
            }
        }

        public void InitializeSmsServices(SmsBaseGateway smsGateway)
        {
            // The gateway is stored on both the control and the info panel even when it is null,
            // so passing null turns off SMS in both places.
            this.smsGateway = smsGateway;
            this.clientInfoPanel.smsGateway = smsGateway;
            if (smsGateway == null)
                return;

            // Removing each handler before adding it keeps exactly one registration when this
            // method is called again with the same gateway.
            smsGateway.ProcessPlaceholders -= ReplacePlaceholdersForSingle;
            smsGateway.ProcessPlaceholders += ReplacePlaceholdersForSingle;

            smsGateway.ProcessPlaceholdersMulti -= ReplacePlaceholdersForAll;
            smsGateway.ProcessPlaceholdersMulti += ReplacePlaceholdersForAll;
        }

        /// <summary>
        /// Returns one filled message per patient in the patientList field, in the same order as
        /// the mobile numbers SendSmsToClients passes to the gateway, so index i matches recipient
        /// i. A null list yields a single empty string. If one patient fails, an error box is shown
        /// and only that entry is left empty; the other patients are still processed.
        /// </summary>
        string[] ReplacePlaceholdersForAll(string content)
        {
            if (patientList == null)
                return new string[] { "" };

            string[] names = new string[patientList.Count];
            for (int i = 0; i < patientList.Count; i++)
            {
                try
                {
                    names[i] = ReplacePlaceholders(content, patientList[i]);
                }
                catch (Exception x)
                {
                    DialogResult ddf = MessageBox.Show(x.Message, "Error");
                    names[i] = "";
                }
            }

            return names;
        }

        private string ReplacePlaceholdersForSingle(string content)
        {
            // With no single patient selected, the template is returned unchanged, with its
            // placeholders still in it.
            if (singlePatientToSendSmsTo == null)
                return content;
            return ReplacePlaceholders(content, singlePatientToSendSmsTo);
        }

        /// <summary>
        /// Does plain text substitution, one token at a time. Tokens with no mapped field are
        /// replaced by an empty string so that they never reach the sent text. The order of TAXID
        /// and TAXID2 does not matter: the closing percent sign stops "%CLIENT_TAXID%" from
        /// matching inside "%CLIENT_TAXID2%". The same holds for OTHER_ID and OTHER_ID_INFO.
        /// </summary>
        private string ReplacePlaceholders(string content, Patient patientInfo)
        {
            content = content.Replace("%CLIENT_FIRSTNAME%", patientInfo.Name);
            content = content.Replace("%CLIENT_LASTNAME%", patientInfo.Surname);
            content = content.Replace("%CLIENT_FULLADRESS%", patientInfo.FullAddress);
            // The birth date is written with the dd/MM/yyyy custom pattern.
            content = content.Replace("%CLIENT_BIRTHDATE%", patientInfo.BirthDate.ToString("dd/MM/yyyy"));
            content = content.Replace("%CLIENT_BIRTHPLACE%", patientInfo.BirthPlace);
            content = content.Replace("%CLIENT_EMAIL%", patientInfo.Email);
            content = content.Replace("%CLIENT_CELLPHONE%", patientInfo.MobileNumber);
            content = content.Replace("%CLIENT_OFFICEPHONE%", patientInfo.OfficeNumber);
            content = content.Replace("%CLIENT_PHONE%", patientInfo.PhoneNumber);
            content = content.Replace("%CLIENT_PROFESSION%", patientInfo.Profession);
            content = content.Replace("%CLIENT_TAXID%", patientInfo.TaxIDNumber);
            content = content.Replace("%CLIENT_TAXID2%", patientInfo.TaxIDNumber2);
            content = content.Replace("%CLIENT_SSN%", patientInfo.SSNumber);
            content = content.Replace("%CLIENT_OTHER_ID%", "");
            content = content.Replace("%CLIENT_OTHER_ID_INFO%", "");
            content = content.Replace("%CLIENT_REFERRAL%", "");
            content = content.Replace("%CLIENT_REFERRALCATEGORY%", "");
            content = content.Replace("%CLIENT_FISCALCODE%", "");
            content = content.Replace("%CLIENT_REFERRALCATEGORY%", "");
            content = content.Replace("%CLIENT_FISCALCODE%", "");
            content = content.Replace("%CLIENT_INSURANCEASL%", "");
            content = content.Replace("%CLIENT_INSURANCETYPE%", "");
            return content;
        }

        internal void SendSmsToClients(List<Client> clientListToExport)
        {
            // Without a configured gateway the user is told, and nothing else happens.
            if (smsGateway == null)
            {
                DialogResult r = MessageBox.Show(ResourceStrings.NoGatewayString, "ExportSpecifiedClientsViaSms");
                return;
            }

            List<Patient> patientList = this.GetPatientListFromClientList(clientListToExport, true);

            List<Patient> ok = new List<Patient>();
            List<string> mobiles = new List<string>();

            // Only patients with a non-empty mobile number are kept. The ok and mobiles lists grow
            // together, so their indices stay aligned.
            foreach (Patient p in patientList)
            {
                if (!string.IsNullOrEmpty(p.MobileNumber))
                {
                    mobiles.Add(p.MobileNumber);
                    ok.Add(p);
                }
            }

            // Replaces the patientList field so that the multi-recipient placeholder callback sees
            // exactly these recipients.
            this.patientList = ok;
            try
            {
                // When no patient has a mobile number, ok is empty and indexing it throws, so the
                // catch falls back to the current client.
                singlePatientToSendSmsTo = ok[0];
            }
            catch
            {
                singlePatientToSendSmsTo = CurrentClientInfo;
            }

            // While this dialog is open, the gateway calls back into the placeholder methods to
            // fill the message for each recipient.
            SmsRequestResult resultSms = smsGateway.ShowSendDialogMultiple(mobiles.ToArray(), "", false);
        }

        public int PendingSms
        {
            // Reports zero when no gateway has been configured; otherwise it returns the gateway's
            // own count.
            get
            {
                if (smsGateway == null)
                {
                    return 0;
                }

                return smsGateway.PendingSms;
            }
        }
        #region General init stuff

        /// <summary>
        /// Marks the control as initialized, and attaches the hint handler only when automatic
        /// hints are enabled.
        /// </summary>
        private void SubscribeHelpTipsOnShow()
        {
            isInitialized = true;

            if (clientOptions.autoShowHints)
            {
                VisibleChanged += new EventHandler(OnVisibleChangedShowHints);
            }
        }

        #endregion

        #region Intro hints

        /// <summary>
        /// Shows the hints when the control becomes visible. Once they have been shown, the handler
        /// removes itself so later visibility changes do nothing. Removing a newly created delegate
        /// works because delegates compare equal by target and method.
        /// </summary>
        void OnVisibleChangedShowHints(object sender, EventArgs e)
        {
            if (Visible)
                ShowHelpTips(false);

            if (helpTipsShown)
            {
                this.VisibleChanged -= new EventHandler(OnVisibleChangedShowHints);
            }
        }

        /// <summary>
        /// Passing true shows the dialog regardless of the setting and of whether hints were
        /// already shown. If the user cancels the dialog, automatic hints are switched off in the
        /// options.
        /// </summary>
        public void ShowHelpTips(bool overrideCount)
        {
            bool ok;
            if (overrideCount)
                ok = true;
            else
                ok = (clientOptions.autoShowHints && !helpTipsShown);

            if (ok)
            {
                helpTipsShown = true;

                IntroductionDialog d = new IntroductionDialog();

                if (d.ShowDialog() == DialogResult.Cancel)
                    clientOptions.autoShowHints = false;

                d.Dispose();
            }
        }

        #endregion

        void OpenLabelReport(object sender, EventArgs e)
        {
            // The context menu's Tag holds the client that was right-clicked. A null Tag means no
            // client is selected.
            if (clientContextMenu.Tag == null)
            {
                // no client selected!
                return;
            }

            // The current client is stored before the patient record is read from the database.
            bool checkSaveCurrentClient_Ok = GetAndStoreCurrentClient();

            Client c = (Client)clientContextMenu.Tag;
            Patient p = clientDatabase.GetPatient(c.ID, false);
            LabelReportDialog dlg = new LabelReportDialog(p, clientOptions);
            // Each Retry closes the dialog and opens a new one with the same patient and options.
            // Any other result ends the loop.
            while (dlg.ShowDialog() == DialogResult.Retry)
            {
                dlg.Dispose();
                dlg = new LabelReportDialog(p, clientOptions);
            }
            dlg.Dispose();
        }

        /// <summary>
        /// Rebuilds the doctor submenu each time it is requested. It is cleared first, so while the
        /// menu is locked it stays empty.
        /// </summary>
        void PopulateDoctorMenu(object sender, EventArgs e)
        {
            adminMenuItem.DropDown.Items.Clear();

            if (isDoctorMenuLocked)
                return;

            foreach (Doctor d in Doctor.List_Enabled_NoAllDoctors)
            {
                // The current doctor is left out. Each item's Tag carries the doctor index, which
                // SelectDoctorForClient reads back when the item is clicked.
                if (d.DoctorIndex != clientDatabase.MainDB.CurrentDoctor.DoctorIndex)
                {
                    ToolStripMenuItem mnClientOpsMoveToDoctorItem = (ToolStripMenuItem)adminMenuItem.DropDown.Items.Add(d.FullName);
                    mnClientOpsMoveToDoctorItem.Tag = d.DoctorIndex;
                    mnClientOpsMoveToDoctorItem.Click += new EventHandler(SelectDoctorForClient);
                }
            }
        }

        void SelectDoctorForClient(object sender, EventArgs e)
        {
            if (clientListView.SelectedItems.Count == 0)
                return;

            // The Tag was set to an int when the item was created, so the cast matches it.
            int doctorIndex = (int)((ToolStripMenuItem)sender).Tag;
            Client c = (Client)clientContextMenu.Tag;
            // The copy runs only when a handler has been supplied; the value it returns is not
            // used here.
            if (clientCopyHandler != null)
            {
                bool ok = clientCopyHandler(c.ID, doctorIndex);
            }
        }

        #region SmartCard management
        /// <summary>
        /// Returns early if a reader is already held, so repeat calls reuse it. Only the first
        /// plugged reader is used. Events are enabled on it so that card insertion refreshes the
        /// control, and disposal of the control is hooked to release the reader.
        /// </summary>
        private void InitializeSmartCardReader()
        {
            if (cardReader != null)
                return;

            try
            {
                SmartCardManager.Licensee = "YOUR_LICENSEE";
                SmartCardManager.ProductKey = "YOUR_PRODUCT_KEY";

                // Create a SmartCardManager instance. This example only works with  one reader
                Readers r = new SmartCardManager().PluggedReaders;

                if (r.Count == 0)
                {
                    Console.WriteLine("Firma digitale: nessun lettore collegato");
                    return;
                }

                cardReader = r[0];
                cardReader.EnableEvents = true;
                Console.Out.WriteLine(" using reader " + cardReader.Name);

                // Enable smart card inserted events
                cardReader.OnSmartCardInserted += new SmartCardInsertedEventHandler(OnSmartCardInserted);

                Disposed += new EventHandler(OnControlDisposed);
            }
            catch (Exception ex)
            {
                // For PC/SC errors the user is offered an installer. The code waits for the
                // installer to exit and then calls this method again to retry. Any other error is
                // just shown to the user.
                if (ex.Message.Contains("PC/SC Error"))
                {
                    if (MessageBox.Show("Per poter utilizzare la firma digitale è necessario installare eOp Signature Tool. Lanciare l'installazione adesso?",
                        "firma digitale", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.Yes)
                    {
                        System.Diagnostics.Process.Start("brividor_support\\setupSignatureTool.exe", "/s").WaitForExit();

                        InitializeSmartCardReader();
                    }
                }
                else
                {
                    DialogResult dir = MessageBox.Show(ex.Message);
                }
            }
        }

        void OnSmartCardInserted(Reader sender)
        {
            // Invoke runs RefreshReader on the thread that owns the control's handle.
            this.Invoke(new MethodInvoker(delegate
            {
                RefreshReader();
            }));
        }

        private void OnControlDisposed(object sender, EventArgs e)
        {
            ReleaseSmartCardReader();
        }
        /// <summary>
        /// Turns off events and cancels any pending wait before dropping the reference. A later
        /// call to InitializeSmartCardReader can then create a new reader.
        /// </summary>
        void ReleaseSmartCardReader()
        {
            if (cardReader != null)
            {
                cardReader.EnableEvents = false;
                int iErr = cardReader.CancelWaiting();
                cardReader = null;
            }
        }
        #endregion
    }
}
