/*
 * Drives the client list's toolbar and letter index, and builds the data that letters and exports
 * are made from. Letter buttons and the search box pick an initial, and SetCurrentLetter refills
 * the list view with the clients it is given, keeping currentLetterIndex in step. Toolbar buttons
 * mostly act on the client shown in clientInfoPanel and hand it to delegates set by the host.
 * Before that, several of them call GetAndStoreCurrentClient so pending edits are saved first.
 * BuildTemplateParameters maps placeholder tokens to values from the current patient, the current
 * doctor and the options, and text templates use that map to fill themselves in.
 * ExportClientsToCsv writes one quoted line per patient.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Brividor.GenericDatabaseLibrary;
using Brividor.ClientClassLibrary;
using Brividor.RichEditorControls;
using System.Threading;
using System.Text;
using System.IO;

namespace Brividor.ClientListingControlLibrary
{
    public partial class ClientListingControl : UserControl
    {
        #region Event handlers
        /// <summary>
        /// This method gets called when a selection in the Listbox is made
        /// </summary>
        /// <param name="sender">The sender object</param>
        /// <param name="e">The arguments</param>
        private void OnClientListClick(object sender, MouseEventArgs e)
        {
            // Any exception from waiting, hit testing or the delegates is shown in a message box
            // rather than thrown out of the mouse handler.
            try
            {
                //Wait a little and check that there is no backworker busy loading patients
                //Otherwise simply stop
                for (int i = 0; i < 10; i++)
                {
                    if (!clientDatabase.BackWorker.IsBusy)
                        break;
                    Thread.Sleep(500);
                }
                // If the worker is still loading after the wait, the click is dropped so the list
                // is not read while it may be refilled.
                if (clientDatabase.BackWorker.IsBusy)
                    return;

                // The hit test maps the mouse position to a list item, and a click on empty space
                // leaves Item null so nothing happens.
                ListViewHitTestInfo hitObject = clientListView.HitTest(e.Location);  //After a mouse double click event on the client list view, we calculate the hit object for the mouse
                if (hitObject.Item != null)
                {
                    // The Client was stored in the item's Tag by SetCurrentLetter, which is how
                    // the row is mapped back to its record.
                    Client clickedClient = hitObject.Item.Tag as Client;

                    //Wait until we pick the right client even if the client picking routine is asynch
                    for (int i = 0; i < 10; i++)
                    {
                        // The sleep comes before the check, so this always waits at least 500 ms
                        // and at most about 5 seconds. If the panel never shows the clicked
                        // client, the code still goes on with whatever the panel holds.
                        Thread.Sleep(500);
                        if (!clientInfoPanel.ClientIsNull)
                            if (((Client)clientInfoPanel.Patient).ID == clickedClient.ID)
                                break;
                    }

                    //If the client button is visible and the info handler is set, then call the delegate (otherwise toggle the recap)
                    if (clientButton.Visible && clientInfoRequestedHandler != null)
                    {
                        // The delegate gets the panel's patient, not clickedClient, so it relies
                        // on the wait above having synced the panel. Its return value is ignored.
                        bool Dummy = clientInfoRequestedHandler(clientInfoPanel.Patient);
                    }
                    else if (clientActivated != null)
                        ToggleRecap();
                }
            }
            catch (System.Exception ex)
            {
                // The result of the message box is not used.
                DialogResult retVal = MessageBox.Show("Error selecting client: " + ex.Message);
            }
        }

        /// <summary>
        /// This method gets a char and returns a zero based integer 
        /// which can be used to fetch data from within an array)
        /// </summary>
        /// <param name="letter">Any character from A to Z</param>
        /// <returns>A zero based index relative to 'A'</returns>
        public static short GetIndexFromLetter(char letter)
        {
            // Upper-cases before subtracting, so 'c' and 'C' both give 'C' - 'A' = 2. Nothing
            // checks the range: '#' (35) gives 35 - 65 = -30.
            return (short)(char.ToUpper(letter) - 'A');
        }
        /// <summary>
        /// This method gets an index which is zero based on a literal alphabet 
        /// (not starting from 'a') and returns the char corresponding to that index
        /// </summary>
        /// <param name="index">The zero based index (0 to AlphabetLength)</param>
        /// <returns>The letter in its normal English representation</returns>
        public static char GetCharFromLetterIndex(short index)
        {
            // The inverse of GetIndexFromLetter for upper case, so 2 gives 'C' and 25 gives 'Z'.
            return (char)('A' + index);
        }

        /// <summary>
        /// Returns the first ToolStripButton whose text matches exactly, skipping separators and
        /// other item types, or null if none matches.
        /// </summary>
        private ToolStripButton FindLetterButton(String searchedText)
        {
            foreach (ToolStripItem item in letterToolStrip.Items)  //For each toolstrip button object
            {
                ToolStripButton tsb = item as ToolStripButton;
                if (tsb != null)
                {
                    if (tsb.Text == searchedText)
                        return tsb;
                }
            }

            return null;
        }

        /// <summary>
        /// This method gets fired whenever we want to see a different list of clients
        /// </summary>
        /// <param name="newLetterIndex">Should be a zero based index from 0 to AlphabetLength</param>
        /// <param name="clientList">The client list we wish to use</param>
        public void SetCurrentLetter(short newLetterIndex, List<Client> clientList)
        {
            // Stays null unless the new index lands on one of the toolbar's letter buttons, and
            // the unchecking loop below spares only that button.
            ToolStripButton negotiatedButton = null;
            char newLetter = GetCharFromLetterIndex(newLetterIndex);

            //Check if we changed the current button selection
            if (newLetterIndex != currentLetterIndex)
            {
                // Indexes from 0 up to MaxVisibleRows - 1 have toolbar buttons. Indexes outside
                // that range, other than MaxVisibleRows itself, go through the search box instead.
                if (newLetterIndex >= 0 && newLetterIndex < MaxVisibleRows)
                {
                    String searchedText = newLetter.ToString();
                    negotiatedButton = FindLetterButton(searchedText);

                    if (negotiatedButton != null)
                        if (negotiatedButton.CheckState == CheckState.Unchecked)
                            negotiatedButton.CheckState = CheckState.Checked;
                }
                else if (newLetterIndex != MaxVisibleRows)
                {
                    // Writes the letter into the search box only when the box is empty or starts
                    // with a different character, so text already typed for that letter is kept.
                    if (letterSearchBox.Text.Length == 0 || letterSearchBox.Text[0] != newLetter) // otherwise we ignore it since we are already searching the right letters
                        SetLetterTextSilently(newLetter.ToString());
                }

                //No matter what the negotiated button settings are, the current checked button should always be unchecked
                foreach (object item in letterToolStrip.Items)
                {
                    // Non-button items in the strip are skipped by the as-cast.
                    ToolStripButton btt = item as ToolStripButton;
                    if (btt != null)
                    {
                        if (negotiatedButton == null || item != negotiatedButton)
                            btt.CheckState = CheckState.Unchecked;
                    }
                }

                // MaxVisibleRows works as a no-letter state: all buttons end up unchecked, the
                // index is stored, and the list view is left as it was.
                if (newLetterIndex == MaxVisibleRows)
                {
                    currentLetterIndex = newLetterIndex;
                    return;
                }
            }

            // Saves the client being edited before ClearClientList empties the view, because
            // otherwise delayed changes would be lost when the selection goes away.
            bool Dummy = GetAndStoreCurrentClient();  //When we arrive here, since we are changing the letter, we need to process changes which may have been delayed
            ClearClientList();

            // Items are gathered first and added with one AddRange call instead of one Add per
            // client.
            List<ListViewItem> itemList = new List<ListViewItem>();
            foreach (Client cl in clientList)
            {
                Client c = cl;
                ListViewItem newListItem = new ListViewItem();
                newListItem.Tag = c;  //The original client object is stored in the tag
                newListItem.Text = c.Surname;  //The original client surname
                newListItem.SubItems.Add(c.Name);  //The original client name
                // Custom format with day and month without leading zeros, so 5 March 1980 gives
                // 5/3/1980, with '/' taking the culture's date separator.
                newListItem.SubItems.Add(c.BirthDate.ToString("d/M/yyyy"));  //The original client birthdate
                newListItem.ForeColor = c.Colour;

                // Every row uses the first image of the list view's image list.
                newListItem.ImageIndex = 0;

                itemList.Add(newListItem);
            }

            // currentLetterIndex is updated only after the view has been refilled.
            clientListView.Items.AddRange(itemList.ToArray());

            //At the end, we set the current letter index to the one we selected
            currentLetterIndex = newLetterIndex;
        }
        private void OnLetterButtonClick(object sender, EventArgs e)
        {
            ToolStripButton button = (ToolStripButton)sender;

            // A first click only checks the button. A click on a button that is already checked
            // clears the letter search text and calls SelectClient with that button's letter
            // index.
            if (button.CheckState == CheckState.Unchecked)
                button.CheckState = CheckState.Checked;
            else
            {
                SetLetterTextSilently("");  //Removes sorting performed by letter
                // button.Text[0] converts through GetIndexFromLetter, so button "M" gives index
                // 12. The result of SelectClient is ignored.
                bool Dummy = SelectClient(0, GetIndexFromLetter(button.Text[0]), false);
            }
        }
        private void OnNewClientClick(object sender, EventArgs e)
        {
            // The returned flag is ignored, and the new client is created even if storing fails.
            bool Dispose = GetAndStoreCurrentClient(); //Store pending changes of the current client before creating a new one
            CreateNewClient();
        }
        private void OnOpenClientClick(object sender, EventArgs e)
        {
            ShowFindClientDialog(null);
        }

        private void OnFindClientsClick(object sender, EventArgs e)
        {
            // Does nothing until the clientList field has been set.
            if (clientList != null)
                FindClientsResponse(clientList);
        }

        private void OnClientInfoClick(object sender, EventArgs e)
        {
            // Both the panel and the host delegate must be present, otherwise the click is a
            // no-op.
            if (!clientInfoPanel.ClientIsNull)
                if (clientInfoRequestedHandler != null)
                {
                    bool Clicked = clientInfoRequestedHandler(clientInfoPanel.Patient);
                }
        }

        private void OnPatientInfoClick(object sender, EventArgs e)
        {
            if (!clientInfoPanel.ClientIsNull)
                if (patientInfoRequestedHandler != null)
                {
                    bool Clicked = patientInfoRequestedHandler(clientInfoPanel.Patient);
                }
        }

        private void OnPatientEditClick(object sender, EventArgs e)
        {
            if (!clientInfoPanel.ClientIsNull)
                if (patientEdited != null)
                {
                    // Stores pending edits before the host edits the patient, so the host works on
                    // saved data.
                    GetAndStoreCurrentClient();
                    bool Clicked = patientEdited(clientInfoPanel.Patient);
                }
        }

        private void OnClientSaveClick(object sender, EventArgs e)
        {
            // The patient is stored and then passed to clientChanged, but only when a host has
            // subscribed. Without a subscriber, Save stores nothing.
            if (!clientInfoPanel.ClientIsNull && clientChanged != null)
            {
                bool Stored = GetAndStoreCurrentClient();
                clientChanged(clientInfoPanel.Patient);
            }
        }

        private void OnClientExportClick(object sender, EventArgs e)
        {
            if (!clientInfoPanel.ClientIsNull)
                if (clientExported != null)
                {
                    // Persists edits first so the exported data matches what is on screen.
                    GetAndStoreCurrentClient();
                    bool Clicked = clientExported(clientInfoPanel.Patient);
                }
        }

        private void OnReloadClick(object sender, EventArgs e)
        {
            ReloadClientsSynchronous(true);
        }

        private void OnDeleteClientClick(object sender, EventArgs e)
        {
            if (!clientInfoPanel.ClientIsNull)
                if (clientDatabase.DeleteClientSynchronous(clientInfoPanel.Patient, true, false, true))
                {
                    clientInfoPanel.Patient = null;
                    bool Updated = clientDatabase.RefreshClients();
                }
        }

        private void OnManageTemplatesClick(object sender, EventArgs e)
        {
            // Assumes MainDB implements ICustomListSupplier, and the cast throws if it does not.
            ICustomListSupplier dp = (ICustomListSupplier)clientDatabase.MainDB;

            TextTemplateManagerDialog dlg = new TextTemplateManagerDialog(dp.LoadTextTemplates(true));
            // The dialog gets the same placeholder map that ReplaceTemplateParameters uses, filled
            // from the current client.
            dlg.PresetParameters = BuildTemplateParameters();

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Templates are saved only when the dialog closes with OK. Cancel discards all
                // edits.
                List<TextTemplate> modifiedTextTemplates = dlg.GetTextTemplates();
                dp.SaveTextTemplates(modifiedTextTemplates.ToArray());

                // Subscribers are told that templates changed so any cached copies can be
                // reloaded.
                templatesChanged.Invoke(this, null);  //In case we changed a template which was used by the program, we should refresh it
            }

            // Disposed on both the OK and the cancel path.
            dlg.Dispose();
        }

        #region RichEditorEvents
        /// <summary>
        /// Loads templates and subscribes each one to ReplaceTemplateParameters and
        /// GetCustomListEntries, so placeholders and custom lists are resolved when the template
        /// asks for them.
        /// </summary>
        private TextTemplate[] AttachTemplateHandlers()
        {
            TextTemplate[] textTemplates = ((ICustomListSupplier)clientDatabase.MainDB).LoadTextTemplates(false);
            foreach (TextTemplate t in textTemplates)
            {
                t.ProcessFixedParameters += ReplaceTemplateParameters;
                t.LoadListItems += GetCustomListEntries;
            }
            return textTemplates;
        }
        private string[] GetCustomListEntries(String name)
        {
            // Returns the string entries of the named custom list from the main database.
            return ((ICustomListSupplier)clientDatabase.MainDB).GetCustomListEntriesAsString(name);
        }
        private String ReplaceTemplateParameters(TextTemplate input)
        {
            // The map is rebuilt on each call, so the text reflects the client and doctor at the
            // moment the template is used.
            Dictionary<string, string> transformerTable = BuildTemplateParameters();

            //Then for each replacement, we replace it if it is within the input text
            String currentContent = input.Content;
            // Every token is wrapped in %[...], so no token is a substring of another and the
            // order of replacement does not matter. For example, "%[local_taxidnumber]" does not
            // match inside "%[local_taxidnumber2]".
            foreach (KeyValuePair<string, string> t in transformerTable)
                if (currentContent.Contains(t.Key))
                    currentContent = currentContent.Replace(t.Key, t.Value);

            return currentContent;
        }
        #endregion

        private Dictionary<string, string> BuildTemplateParameters()
        {
            Dictionary<string, string> fixedStrings = new Dictionary<string, string>();
            Patient cl;
            // When the control is hidden, the editor's patient is preferred if an editor exists.
            // Otherwise the info panel's patient is used.
            if (!Visible)
            {
                if (clientInfoEditor != null)
                    cl = clientInfoEditor.Patient;
                else
                    cl = clientInfoPanel.Patient;
            }
            else
                cl = clientInfoPanel.Patient;
            // With no patient the map is empty, so templates pass through unchanged and the doctor
            // fields are not added either.
            if (cl == null)
                return fixedStrings;
            fixedStrings.Add("%[local_surname]", cl.Surname);
            fixedStrings.Add("%[local_name]", cl.Name);
            fixedStrings.Add("%[local_fullname]", cl.FullName);
            // Uses the same d/M/yyyy format as the list view, while the doctor's birth date below
            // uses the culture's short date.
            fixedStrings.Add("%[local_birthdate]", cl.BirthDate.ToString("d/M/yyyy"));
            // Written as "True" for male and "False" for any other gender, from bool.ToString.
            fixedStrings.Add("%[local_gender]", (cl.Gender == Gender.Male).ToString());
            fixedStrings.Add("%[local_birthplace]", cl.BirthPlace);
            fixedStrings.Add("%[local_profession]", cl.Profession);
            fixedStrings.Add("%[local_referral]", cl.Referral);
            fixedStrings.Add("%[local_creationdate]", cl.CreationDate.ToString());
            fixedStrings.Add("%[local_email]", cl.Email);
            fixedStrings.Add("%[local_pec]", cl.PEC);
            fixedStrings.Add("%[local_address]", cl.Address);
            fixedStrings.Add("%[local_postalcode]", cl.PostalCode);
            fixedStrings.Add("%[local_city]", cl.City);
            fixedStrings.Add("%[local_province]", cl.Province);
            // Multi-line addresses become one line, so a street line and a city line joined by
            // CRLF become "street, city".
            fixedStrings.Add("%[local_fulladdress]", cl.FullAddress.Replace("\r\n", ", "));
            fixedStrings.Add("%[local_nationality]", cl.Nationality);
            fixedStrings.Add("%[local_phonenumber]", cl.PhoneNumber);
            fixedStrings.Add("%[local_mobilephone]", cl.MobileNumber);
            fixedStrings.Add("%[local_officenumber]", cl.OfficeNumber);
            fixedStrings.Add("%[local_taxidnumber]", cl.TaxIDNumber);
            fixedStrings.Add("%[local_taxidnumber2]", cl.TaxIDNumber2);
            fixedStrings.Add("%[local_ssnumber]", cl.SSNumber);
            fixedStrings.Add("%[local_otherid]", cl.OtherID);
            fixedStrings.Add("%[local_insuranceasl]", cl.InsuranceAsl);
            fixedStrings.Add("%[local_insurancename]", cl.InsuranceName);
            fixedStrings.Add("%[local_insurancetype]", cl.InsuranceType);
            // Doctor values come from the database's current doctor, not from the patient.
            Doctor doc = clientDatabase.CurrentDoctor;
            fixedStrings.Add("%[doctor_title]", doc.Title);
            fixedStrings.Add("%[doctor_name]", doc.FullName);
            fixedStrings.Add("%[doctor_surname]", doc.Surname);
            fixedStrings.Add("%[doctor_fullname]", doc.FullName);
            fixedStrings.Add("%[doctor_birthdate]", doc.BirthDate.ToShortDateString());
            fixedStrings.Add("%[doctor_birthplace]", doc.BirthPlace);
            fixedStrings.Add("%[doctor_profession]", doc.Profession);
            fixedStrings.Add("%[doctor_taxidnumber]", doc.TaxID1);
            fixedStrings.Add("%[doctor_taxidnumber2]", doc.TaxID2);
            fixedStrings.Add("%[doctor_email]", doc.Email);
            fixedStrings.Add("%[doctor_address]", doc.AddressStreet);
            fixedStrings.Add("%[doctor_postalcode]", doc.AddressPostalCode);
            fixedStrings.Add("%[doctor_city]", doc.AddressCity);
            fixedStrings.Add("%[doctor_province]", doc.AddressProvince);
            fixedStrings.Add("%[doctor_phonenumber]", doc.Phone);
            fixedStrings.Add("%[doctor_mobilephone]", doc.Mobile);
            // Date and time are taken when the map is built, so each template use gets the current
            // time.
            fixedStrings.Add("%[common_today_date]", DateTime.Now.ToShortDateString());
            fixedStrings.Add("%[common_today_time]", DateTime.Now.ToShortTimeString());
            fixedStrings.Add("%[local_privacyform_owner]", clientOptions.PrivacyFormOwner);

            return fixedStrings;
        }

        public void LoadProfileTemplates()
        {
            richEditor.ReloadTemplates();
        }

        public void ReloadTextPresets()
        {
            // Casts each number from 0 to count - 1 to TextPresetTypes, so this relies on the enum
            // values being numbered contiguously from 0.
            for (int i = 0; i < Enum.GetValues(typeof(TextPresetTypes)).Length; i++)
            {
                clientInfoPanel.SetTextPresets((TextPresetTypes)i, clientDatabase.LoadTextPresets((TextPresetTypes)i).ToArray());
            }
        }
        #endregion

        #region Commonly used methods
        public List<Client> GetAllClients()
        {
            // The control is disabled during the synchronous load so the user cannot act on it
            // meanwhile.
            this.Enabled = false;
            List<Client> allClients = new List<Client>();
            // Passes '%' as the letter argument together with true.
            allClients.AddRange(clientDatabase.GetAllBaseClientsWithLetter('%', true).ToArray());
            this.Enabled = true;

            return allClients;
        }

        #endregion

        private void ExportClientsToCsv(List<Patient> list)
        {
            // Phone numbers are split into prefix and number on '-', '\' or '/'.
            char[] seps = { '-', '\\', '/' };
            string[] addressSeparator = { "\r\n" };

            // Nothing is built or written if the save dialog is cancelled.
            if (exportDialog.ShowDialog() == DialogResult.Cancel)
                return;

            StringBuilder output = new StringBuilder();
            foreach (Patient item in list)
            {
                string[] address = null;
                // A multi-line address is broken into parts only when the postal code is empty and
                // the address contains CRLF. Each line is then taken in order as street, postal
                // code, city and province.
                if (string.IsNullOrEmpty(item.PostalCode) && item.Address != null)
                    if (item.Address.Contains(addressSeparator[0])) //Try to decompose address
                    {
                        try
                        { address = item.Address.Split(addressSeparator, StringSplitOptions.None); }
                        catch (NullReferenceException) //Should be a string.empty or emptystring, but we never can know
                        { address = "".Split(','); }
                        
                        // The checks below pad the split to at least four parts with empty
                        // strings, so address[0] to address[3] are always valid. One line gives
                        // {line, "", "", ""}, and extra lines beyond the fourth are not written.
                        if (address.Length == 0)
                            address = "".Split(',');
                        if (address.Length < 2)
                            address = new[] {
                            address[0],
                            "",
                            "",
                            ""
                            };
                        if (address.Length < 3)
                            address = new[] {
                            address[0],
                            address[1],
                            "",
                            ""
                            };
                        if (address.Length < 4)
                            address = new[] {
                            address[0],
                            address[1],
                            address[2],
                            ""
                            };
                    }
                // Otherwise the stored fields are used: the one-line address, postal code, city
                // and province.
                if (address == null)
                    address = new[] { item.OneLineAddress, item.PostalCode, item.City, item.Province };

                string[] phoneNumber;
                // The first non-empty number wins, in the order phone, mobile, office.
                if ((!string.IsNullOrEmpty(item.PhoneNumber)))
                    phoneNumber = item.PhoneNumber.Split(seps);
                else if (!string.IsNullOrEmpty(item.MobileNumber))
                    phoneNumber = item.MobileNumber.Split(seps);
                else if (!string.IsNullOrEmpty(item.OfficeNumber))
                    phoneNumber = item.OfficeNumber.Split(seps);
                else
                    phoneNumber = new[] { "", "" };

                // A number with no separator is treated as having no prefix: "021234" becomes {"",
                // "021234"}. With more than two parts only the first two are written, so
                // "02/12/34" gives "02" and "12".
                if (phoneNumber.Length < 2)
                    phoneNumber = new[] { "", phoneNumber[0] };

                string taxCode = "";
                if (!string.IsNullOrEmpty(item.TaxIDNumber))
                {
                    // Removes every "AUTO " marker from the tax code before export.
                    taxCode = item.TaxIDNumber.Replace("AUTO ", "");
                }

                // Each field is quoted and fields are joined by CsvExportSeparator. The four
                // address parts share one column position, quoted separately and joined by spaces,
                // and each line ends with \n.
                if (!clientOptions.EBridgeToUppercase)
                    output = output.AppendFormat("\"{0}\"{9}\"{1}\"{9}\"{2}\"{9}\"{3}\" \"{4}\" \"{5}\" \"{6}\"{9}\"{7}\"{9}\"{8}\"\n", taxCode, item.Surname, item.Name, address[0], address[1], address[2], address[3], phoneNumber[0], phoneNumber[1], clientOptions.CsvExportSeparator);
                else
                    output = output.AppendFormat("\"{0}\"{9}\"{1}\"{9}\"{2}\"{9}\"{3}\" \"{4}\" \"{5}\" \"{6}\"{9}\"{7}\"{9}\"{8}\"\n", taxCode.ToUpper(), item.Surname.ToUpper(), item.Name.ToUpper(), address[0].ToUpper(), address[1].ToUpper(), address[2].ToUpper(), address[3].ToUpper(), phoneNumber[0], phoneNumber[1], clientOptions.CsvExportSeparator);
            }

            // Writes with Encoding.Default and overwrites any existing file at the chosen path.
            File.WriteAllText(exportDialog.FileName, output.ToString(), Encoding.Default);
        }
    }
}
