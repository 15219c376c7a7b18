/*
 * Edits the export settings kept on billingControl.Options.TeamSystemExportSettings and writes the
 * given bills to a fixed-width text file, one group of records per bill. The constructor fills in
 * missing settings, SettingsToControls copies them into the form, and ControlsToSettings copies
 * them back both when the form closes and when an export starts. An export empties the target
 * file, runs ProcessSingleBill for each bill, and writes the whole result at the end.
 * ProcessSingleBill and its Append helpers all add to the shared stringbuilder and update the
 * shared counters. GetBillItemCode looks up revenue accounts and, for the Stop choice, can abort
 * the whole loop by throwing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Brividor.Billing;
using Brividor.DorriVio;
using Brividor.VelriTra;
using Brividor.CommonElleliaHelpers;
using Brividor.ClientClassLibrary;
using BillPrinting;

namespace Brividor.Billing.BillingControlLibrary
{
    public class TeamSystemExportDialog : Form
    {
        /// <summary>
        /// Bills supplied by the caller; they are exported in list order.
        /// </summary>
        private List<Bill> bills;
        /// <summary>
        /// Owner of the options object and of the database used to look up each bill's patient.
        /// </summary>
        private BillingControl billingControl;
        /// <summary>
        /// Output buffer for the file being built. Each export creates a new one, and it is written
        /// to disk only after every bill has been processed.
        /// </summary>
        private StringBuilder stringbuilder; 
        /// <summary>
        /// Per-export counters, reset when an export starts and shown in the closing summary: bills
        /// written, bad phone numbers, item codes missing from the table, bills with no patient,
        /// and bills with no items.
        /// </summary>
        private int correct, incorrect, invalidMobileCount, codeBill, missingCode;
        /// <summary>
        /// Buffer length just after the last line break. AppendEndOfLine(int) measures the current
        /// column from here.
        /// </summary>
        private int lastLogLineEnd;

        private ColumnHeader codeHeader;
        private ColumnHeader linkHeader;

        /// <summary>
        /// Hidden text box that listView1 uses as its in-place editor when a cell is edited.
        /// </summary>
        private TextBox editBox;
        /// <summary>
        /// Column sorter for the code table. The column-click handler and the add-code handler
        /// change its state.
        /// </summary>
        private BillPrinting.ListViewItemComparer sorter = new BillPrinting.ListViewItemComparer();

        /// <summary>
        /// Shows the dialog with the settings panel collapsed. InitializeComponent must run first
        /// because every later line touches the controls it creates, and the defaults must be set
        /// before SettingsToControls reads them.
        /// </summary>
        public TeamSystemExportDialog(BillingControl billingControl, List<Bill> bills) {
            this.bills = bills;
            this.billingControl = billingControl;
            InitializeComponent();
            splitContainer1.Panel1Collapsed = true;

            editBox = new TextBox();
            editBox.Visible = false;

            this.Controls.Add(editBox);

            listView1.ListViewItemSorter = sorter;

            // Creates the settings object when none exists, so the code below and the export never
            // dereference null.
            if (billingControl.Options.TeamSystemExportSettings == null) {
                billingControl.Options.TeamSystemExportSettings = new TeamSystemExportSettings();
            }

            // Both SettingsToControls and GetBillItemCode read codeLinks, so it is never left
            // null.
            if (billingControl.Options.TeamSystemExportSettings.codeLinks == null) {
                billingControl.Options.TeamSystemExportSettings.codeLinks = new Dictionary<string, int>();
            }

            // A zero stamp value is taken as unset and replaced with 2.0, so a stamp of 0 can't be
            // kept between sessions.
            if (billingControl.Options.TeamSystemExportSettings.StampValue == 0.0f) {
                billingControl.Options.TeamSystemExportSettings.StampValue = 2.0f;
            }

            // Loads the stored settings into the controls. The close handler is attached only
            // after this, so loading can't trigger it.
            SettingsToControls(billingControl.Options.TeamSystemExportSettings);
            FormClosing += new FormClosingEventHandler(TeamSystemDialog_FormClosing);

            // The first log line is always this warning.
            AppendLogText(Translations.BillTranslations.Bill_TeamSystem_ExportWarning);
        }

        private void TeamSystemDialog_FormClosing(object sender, FormClosingEventArgs e) {
            // Settings are saved on every close. A bad code table cancels the close, so the dialog
            // stays open until the table is fixed.
            bool result= ControlsToSettings(billingControl.Options.TeamSystemExportSettings);
            e.Cancel = !result;
        }

        /// <summary>
        /// Returns false when the code table is invalid. The return happens before any settings
        /// field is assigned, so on failure the whole settings object, not only the code links,
        /// stays as it was.
        /// </summary>
        private bool ControlsToSettings(TeamSystemExportSettings settings) {
            
            // Clears the marker from an earlier failed attempt, so a corrected table no longer
            // shows an error.
            errorProvider1.Clear();
            // A fresh dictionary is built and assigned only after every row parses, so a failing
            // row leaves the saved code links as they were. Duplicate codes raise
            // ArgumentException, and that is reported as a duplicate key.
            Dictionary<string, int> dict = new Dictionary<string, int>();
            // code and link are declared outside the try so the catch blocks can name the row that
            // failed.
            int code = 0;
            string link = null;
            try {
                foreach (ListViewItem item in listView1.Items) {
                    link = item.Text;
                    // A number too large for an int throws OverflowException, which the generic
                    // catch below reports. A row without a second column throws
                    // ArgumentOutOfRangeException, which derives from ArgumentException and
                    // therefore takes the duplicate-key branch.
                    code = int.Parse(item.SubItems[1].Text);
                    dict.Add(link, code);
                }
            }
            catch (FormatException) {
                errorProvider1.SetError(listView1, Translations.BillTranslations.Bill_TeamSystem_ErrorBadFormat + link);
                return false;
            }
            catch (ArgumentException) {
                errorProvider1.SetError(listView1, Translations.BillTranslations.Bill_TeamSystem_ErrorDuplicateKey + link);
                return false;
            }
            catch (Exception ex) {
                errorProvider1.SetError(listView1, ex.Message+Translations.BillTranslations.Bill_TeamSystem_ErrorGenericProblem + link + Translations.BillTranslations.Bill_TeamSystem_ErrorReport);
                return false;
            }

            // The path is stored without any check; it is first tested when an export empties the
            // file.
            settings.filePath = textBoxExportClipboard.Text;
            // SettingsToControls in the constructor makes sure the array has eight slots, so
            // indexes 0 to 5 are valid here.
            settings.fixedParamters[0] = numericUpDownClinicSystemCode.Value;
            // Slots 1 and 2 are always written with fixed values; SettingsToControls never reads
            // them back into the form.
            settings.fixedParamters[1] = 3;
            settings.fixedParamters[2] = 0;
            settings.fixedParamters[3] = numericUpDownSospensione.Value;
            settings.fixedParamters[4]=numericUpDownCausale.Value;
            settings.fixedParamters[5] = numericUpDownCodiceAliquota.Value;
            // The decimal is narrowed to float to match StampValue. The constructor then treats a
            // stored 0 as unset.
            settings.StampValue = (float)numericUpDownBollo.Value;
            settings.ContoRicavoBollo = (int)numericUpDownContaRicavoBollo.Value;
            settings.CodiceEsenteIVA = (int)numericUpDownCodiceAliquotaEsente.Value;
            settings.CodiceBollo = (int)numericUpDownCodiceBollo.Value;
            settings.UseTesseraSanitaria = checkBoxTesseraSanitaria.Checked;
            // This stores -1 when nothing is selected; the export later forces that to index 0.
            settings.TesseraSanitariaTipoSpesa = comboBoxTesseraSanitaria.SelectedIndex;
            // Any state other than Costo checked is stored as 2, which includes neither button
            // being checked.
            settings.TesseraSanitariaFlagSpesa = radioButtonTesseraSanitariaCosto.Checked? 1:2;

            settings.showPhoneNumberFormatErrors = checkBoxShowPhoneNumberFormatErrors.Checked;

            // If no radio button is checked, the stored behaviour keeps its earlier value.
            if (radioButtonStop.Checked) {
                settings.missingCodeLinkBehaviour = MissingCodeLinkBehaviour.Stop;
            }
            else if (radioButtonConvert.Checked) {
                settings.missingCodeLinkBehaviour = MissingCodeLinkBehaviour.Convert;
            }
            else if (radioButtonZero.Checked) {
                settings.missingCodeLinkBehaviour = MissingCodeLinkBehaviour.SetZero;
            }
            else if (radioButtonSkip.Checked) {
                settings.missingCodeLinkBehaviour = MissingCodeLinkBehaviour.Skip;
            }

            settings.codeLinks = dict;

            return true;
        }

        /// <summary>
        /// Called once, from the constructor. The NumericUpDown.Value setter throws
        /// ArgumentOutOfRangeException when a stored value is outside that control's Minimum and
        /// Maximum. For example, a saved Sospensione of 100 exceeds the designer maximum of 99.
        /// </summary>
        private void SettingsToControls(TeamSystemExportSettings settings) {
            // Older or empty settings may lack the array, so an eight-slot one is created to keep
            // the indexes below valid.
            if (settings.fixedParamters == null || settings.fixedParamters.Length != 8)
                settings.fixedParamters = new decimal[8];
            numericUpDownClinicSystemCode.Value = settings.fixedParamters[0];
            numericUpDownSospensione.Value = settings.fixedParamters[3];
            numericUpDownCausale.Value = settings.fixedParamters[4];
            numericUpDownCodiceAliquota.Value = settings.fixedParamters[5];
            numericUpDownBollo.Value = (decimal)settings.StampValue;
            numericUpDownContaRicavoBollo.Value = (decimal)settings.ContoRicavoBollo;
            numericUpDownCodiceAliquotaEsente.Value = (decimal)settings.CodiceEsenteIVA;
            numericUpDownCodiceBollo.Value = (decimal)settings.CodiceBollo;
            checkBoxTesseraSanitaria.Checked = settings.UseTesseraSanitaria;
            // -1 leaves the combo box empty. Any index of 12 or more is outside the A–L items and
            // throws.
            comboBoxTesseraSanitaria.SelectedIndex = settings.TesseraSanitariaTipoSpesa;
            // A flag other than 1 or 2 unchecks both buttons, including Incasso, which the
            // designer checks. ControlsToSettings then saves 2.
            radioButtonTesseraSanitariaCosto.Checked = settings.TesseraSanitariaFlagSpesa == 1;
            radioButtonTesseraSanitariaIncasso.Checked = settings.TesseraSanitariaFlagSpesa == 2;

            textBoxExportClipboard.Text = settings.filePath;
            checkBoxShowPhoneNumberFormatErrors.Checked = settings.showPhoneNumberFormatErrors;
            MissingCodeLinkBehaviour e = settings.missingCodeLinkBehaviour;
            // No radio button starts out checked, so an unknown value leaves all four unchecked,
            // and ControlsToSettings keeps that value on save.
            switch (e) {
                case MissingCodeLinkBehaviour.Stop: radioButtonStop.Checked=true; break;
                case MissingCodeLinkBehaviour.Convert: radioButtonConvert.Checked = true; break;
                case MissingCodeLinkBehaviour.SetZero: radioButtonZero.Checked = true; break;
                case MissingCodeLinkBehaviour.Skip: radioButtonSkip.Checked = true; break;
            }

            // Rows appear in the dictionary's enumeration order. Each key becomes column 0 and its
            // number becomes column 1.
            foreach (KeyValuePair<string, int> pair in settings.codeLinks) {
                listView1.Items.Add(pair.Key).SubItems.Add(pair.Value.ToString());
            }
        }

        /// <summary>
        /// Saves the settings first, so an invalid code table stops the export before the file is
        /// touched.
        /// </summary>
        private void buttonExport_Click(object sender, EventArgs e) {
            if (!ControlsToSettings(billingControl.Options.TeamSystemExportSettings))
                return;

            // Counters start at zero on every run, so the summary covers only this export.
            correct = incorrect = invalidMobileCount = codeBill = missingCode = 0;

            try {
                // Empties the target file first, to check that the path can be written before any
                // work starts. An invalid path stops the export here.
                File.WriteAllText(textBoxExportClipboard.Text,"");
            }
            catch (Exception ex) {
                LogErrorLine(Translations.BillTranslations.Bill_TeamSystem_ErrorFile + ex.Message);
                return;
            }

            AppendLogText(Translations.BillTranslations.Bill_TeamSystem_Start);
            // The buffer is created fresh here, so records from an earlier run are never carried
            // into this file.
            stringbuilder = new StringBuilder();
            SplashScreen.Position = SplashScreen.PositionPresets.CenterForm;
            SplashScreen.AutoAdvanceProgress = 0;
            SplashScreen.Progress = 0;
            SplashScreen.StatusText = Translations.CommonTranslations.Splash_ProcessingClosings;
            // The bar maximum equals the bill count, and it advances by one per bill, including
            // bills skipped for errors.
            SplashScreen.ProgressBarMaximum = bills.Count;
            SplashScreen.StartSplashScreen();

            try {
                // Any exception other than StopBecauseOfCodeException leaves this method after the
                // finally block closes the splash screen. The file then stays empty, as emptied
                // above.
                foreach (Bill bill in bills) {
                    SplashScreen.Progress++;
                    ProcessSingleBill(bill);
                }
            }
            catch (StopBecauseOfCodeException) {
                // The Stop choice ends the run here. Nothing from the buffer is written, so the
                // file stays empty even for bills that were already processed.
                SplashScreen.CloseForm();
                AppendLogText(Translations.BillTranslations.Bill_TeamSystem_ExportStopped);
                return;
            }
            finally {
                SplashScreen.CloseForm();
            }
            
            try {
                // The only write of the export content: every record goes to the file at once.
                File.WriteAllText(textBoxExportClipboard.Text, stringbuilder.ToString());
            }
            catch (Exception ex) {
                LogErrorLine(ex.Message);
                DialogResult = DialogResult.None;
            }

            // The summary's placeholders follow this order: written, bad phones, missing codes, no
            // patient, no items.
            AppendLogText(string.Format(Translations.BillTranslations.Bill_TeamSystem_Done, correct, invalidMobileCount, missingCode, incorrect, codeBill));
        }

        /// <summary>
        /// Builds two records for a bill, plus a third when the health-card option is on. Both
        /// early returns come before anything is appended, so a skipped bill leaves no partial
        /// line.
        /// </summary>
        private void ProcessSingleBill(Bill bill) {
            var patient = billingControl.BillingDB.MainDB.GetPatient(bill.ClientID, false);
            if (patient == null) {
                LogErrorLine(string.Format(Translations.BillTranslations.Bill_TeamSystem_ErrorNoCF, bill.ClientFullName), bill);
                incorrect++;
                return;
            }

            if (bill.Items == null || bill.Items.Count == 0) {
                LogErrorLine(Translations.BillTranslations.Bill_TeamSystem_ErrorNoItems, bill);
                codeBill++;
                return;
            }

            // Record header: the company code padded to five digits, ';', the record type '0',
            // then five zeros. For example, code 42 gives "00042;000000".
            stringbuilder=stringbuilder.Append(numericUpDownClinicSystemCode.Value.ToString().PadLeft(5,'0'));
            stringbuilder=stringbuilder.Append(";");
            stringbuilder=stringbuilder.Append("0");
            stringbuilder=stringbuilder.Append('0', 5);

            string surname;
            string fullName;
            string address;
            string postalCode;
            string city;
            string province;
            string cf;
            string pi;
            bool isSociety;
            // A non-empty billing address is parsed and takes the place of every name, address and
            // tax field from the patient record.
            if (!string.IsNullOrEmpty(patient.BillingAddress)) {
                var splitBillingAddress = new SplittedBillingAddress(patient.BillingAddress);
                surname = splitBillingAddress.surname;
                fullName = splitBillingAddress.FullName;
                address = splitBillingAddress.streetAddress;
                postalCode = splitBillingAddress.postalCode;
                province = splitBillingAddress.province;
                city = splitBillingAddress.city;
                cf = splitBillingAddress.taxID1;
                pi = splitBillingAddress.taxID2;
                isSociety = splitBillingAddress.isSociety;
            }
            else {
                surname = patient.Surname;
                fullName = patient.FullName;
                address = patient.Address;
                postalCode = patient.PostalCode;
                province = patient.Province;
                city = patient.City;
                cf = patient.TaxIDNumber;
                pi = patient.TaxIDNumber2;
                isSociety = patient.IsSociety;
            }

            // The degree sign is replaced with a space so it never reaches the output.
            if (!string.IsNullOrEmpty(address)) {
                address = address.Replace('°', ' ');
            }
            if (!string.IsNullOrEmpty(cf)) {
                // Removes every "IT", not just a leading country prefix, before the 16-character
                // tax code field is written.
                cf = cf.Replace("IT", "");
            }

            // AppendString cuts or right-pads with spaces to the width. The AppendInteger string
            // overload writes zeros when the text is not a number, so a postal code with letters
            // becomes "00000".
            AppendString(fullName,32);
            AppendString(address, 30);
            AppendInteger(postalCode,5);
            AppendString(city,25);
            AppendString(province,2);
            AppendString(cf,16);
            AppendInteger(pi, 11);
            // One letter: S when the client is a company, P otherwise.
            AppendString(isSociety ? "S" : "P", 1);
            // Writes the surname length plus one. The split-address branch must therefore give a
            // non-null surname, or this line throws.
            AppendInteger(surname.Length+1,2);
            // The filler fields below keep the later fields at fixed columns: zeros for numeric
            // fields, spaces for text.
            AppendInteger(0, 4);
            AppendString("", 12);
            AppendString("", 20);
            AppendString("", 1);
            AppendInteger(0, 8);
            AppendString("", 25);
            AppendString("", 2);
            // Phone numbers must be written as "prefix-number", with exactly one '-'. A null
            // number also lands in the catch, but it is not counted as an error; only non-empty
            // bad numbers are counted. The fallback text is written so the field widths stay the
            // same.
            try {
                AppendMobile(patient.PhoneNumber, 4, 20);
            }
            catch (Exception ) {
                if (!string.IsNullOrEmpty(patient.PhoneNumber)) {
                    if (checkBoxShowPhoneNumberFormatErrors.Checked) {
                        AppendLogText(string.Format(Translations.BillTranslations.Bill_TeamSystem_ErrorPhoneNumber, patient.FullName, patient.PhoneNumber));
                    }
                    invalidMobileCount++;
                }
                // The fallback text must contain exactly one '-' as well; otherwise this call
                // throws out of the catch and ends the export.
                AppendMobile(Translations.BillTranslations.Bill_TeamSystem_DefaultMobileForError, 4, 20);
            }

            try {
                // The office number uses the same prefix-number split, with a 9-character number
                // part.
                AppendMobile(patient.OfficeNumber,4,9);
            }
            catch (Exception ) {
                if(!string.IsNullOrEmpty(patient.OfficeNumber))
                {
                    if (checkBoxShowPhoneNumberFormatErrors.Checked) {
                        AppendLogText(string.Format( Translations.BillTranslations.Bill_TeamSystem_ErrorPhoneNumberOtherNumbers,patient.FullName, patient.OfficeNumber));
                    }
                    invalidMobileCount++;
                    
                }
                AppendMobile(Translations.BillTranslations.Bill_TeamSystem_DefaultMobileForError, 4, 9);
            }
            // Zero filler, then the VAT code set in the dialog, three digits wide.
            AppendInteger(0, 22);
            AppendInteger(numericUpDownCodiceAliquota.Value, 3);
            AppendString(Translations.BillTranslations.Bill_TeamSystem_Reference, 15);
            // The bill number as text, left-aligned and padded with spaces to 18.
            AppendString(bill.Number.ToString(), 18);
            AppendString("", 68);
            AppendInteger(numericUpDownCausale.Value, 8);
            // Nine characters: two-digit day, two-digit month, four-digit year, then a space.
            AppendBillDate(bill.Date);
            AppendInteger(0, 8);
            // The bill number again, this time as a five-digit zero-padded field. A longer number
            // keeps only its first five digits.
            AppendInteger(bill.Number.ToString(), 5);
            AppendInteger(numericUpDownSospensione.Value, 2);
            AppendInteger(0, 72);

            // Writes the VAT rate block, the final total and the revenue-account block, and
            // returns how wide the revenue block is.
            int count= AppendBillLines(bill);

            // Pads the first record with zeros so its total length is fixed; count is the width
            // already taken by the per-bill tail from AppendBillLines, which starts at 735 and
            // grows by 19 per revenue entry. Example: one stamp and two codes give 735+57 = 792,
            // so 6289-792 = 5497 zeros. If count ever passes 6289 the pad goes negative and
            // PadLeft throws.
            AppendInteger(0,6289-count);

            // The closing part of record 0: a 'P', 709 zeros, then S or N depending on the
            // health-card option.
            AppendString("P", 1);
            AppendInteger(0, 709);

            AppendString(checkBoxTesseraSanitaria.Checked ? "S" : "N", 1);

            AppendEndOfLine();

            // Record type '1' uses the same five-digit company code header.
            stringbuilder=stringbuilder.Append(numericUpDownClinicSystemCode.Value.ToString().PadLeft(5, '0'));
            stringbuilder=stringbuilder.Append(";");
            stringbuilder=stringbuilder.Append("1");

            AppendString("", 5887);
            // The bill number and the Sospensione value joined as text in 15 columns. For example,
            // bill 123 with Sospensione 5 gives "1235".
            AppendString(bill.Number.ToString()+ numericUpDownSospensione.Value.ToString(), 15);
            AppendString("",1091);

            AppendEndOfLine();

            if (checkBoxTesseraSanitaria.Checked) {
                // The health-card record adds an empty type character, so its content starts right
                // after the ';'.
                stringbuilder=stringbuilder.Append(numericUpDownClinicSystemCode.Value.ToString().PadLeft(5, '0'));
                stringbuilder=stringbuilder.Append(";");
                stringbuilder=stringbuilder.Append("");

                // The health-card record is placed by absolute column: spaces up to 1242, then the
                // total, then spaces up to 6724, then the expense fields, then spaces up to 7000.
                AppendEndOfLine(1242);
                // With the 6-character header, padding to 1242 adds 1236 spaces. The 14-digit
                // total brings the line to 1256, so padding to 6724 adds 5468 spaces.
                AppendDecimal(bill.FirstTotal, 14);
                AppendEndOfLine(6724);

                // The letters follow the combo box items in the same order, so the selected index
                // picks the same letter that is shown to the user.
                string[] s = new string[] { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L" };
                // Setting the index also changes the visible combo box, and the new index is saved
                // the next time settings are stored.
                if (comboBoxTesseraSanitaria.SelectedIndex == -1)
                    comboBoxTesseraSanitaria.SelectedIndex = 0;
                // Four characters in all: a space, the letter padded to two, and '1' for Costo or
                // '2' otherwise. The line reaches 6728, so padding to 7000 adds 272 spaces.
                AppendString("", 1);
                AppendString(s[comboBoxTesseraSanitaria.SelectedIndex], 2);
                AppendString(radioButtonTesseraSanitariaCosto.Checked ? "1" : "2", 1);
                
                AppendEndOfLine(7000);

                // Ends the record and moves lastLogLineEnd, so the next bill's columns are
                // measured from a new line.
                AppendEndOfLine();
            }

            // A bill counts as written only after all of its records have been appended.
            correct++;
        }

        private int AppendBillLines(Bill bill) {
            // footerLen starts at 475 and grows by 31 per rate line (12+3+3+2+11 chars), so the
            // zero pad below fills the rate block to a fixed width. Example: two VAT rates plus a
            // stamp give 475+93 = 568, leaving 723-568 = 155 zeros. Too many distinct rates would
            // make the pad negative.
            int footerLen = 475;
            int numeroContoRicavoBollo = (int)numericUpDownContaRicavoBollo.Value;

            double adecuatedStampValue;
            bool hasStamp = bill.HasStamp;
            if (bill.HasStamp)
                adecuatedStampValue = bill.Stamps;
            else
                adecuatedStampValue = (double)numericUpDownBollo.Value;


            // Amounts are summed per VAT percent, so each rate gets one line however many items
            // share it. Dictionary order decides the line order in the file.
            Dictionary<double, double> aliquoteimporti = new Dictionary<double, double>();

            // Items are grouped by the exact double value of VatPercent, so two rates that differ
            // in the smallest digits produce separate lines.
            foreach (var billItem in bill.Items) {
                if (!aliquoteimporti.ContainsKey(billItem.VatPercent))
                    aliquoteimporti.Add(billItem.VatPercent, 0);
                aliquoteimporti[billItem.VatPercent] += billItem.Amount;
            }

            foreach (KeyValuePair<double, double> kv in aliquoteimporti) {
                AppendRateLine(kv.Value, kv.Key, false);
                footerLen += 31;
            }

            // A stamp line is written only when the bill itself carries stamps. Without them, the
            // value set in the dialog is used only as the stamp amount and no line is added.
            if (hasStamp) {
                AppendRateLine(adecuatedStampValue, 0,true);
                footerLen += 31;
            }

            AppendInteger(0, 723 - footerLen);

            // The bill's final total in hundredths, twelve digits wide.
            AppendDecimal(bill.FinalTotal,12);

            // Amounts are summed per revenue account. Skip returns -1, which leaves that item out
            // of these totals, but it still counts in the VAT totals above.
            Dictionary<int, double> codiceimporti = new Dictionary<int, double>();
            foreach (var billItem in bill.Items) {
                var intcode=GetBillItemCode( bill, billItem);
                if (intcode != -1) {
                    if (!codiceimporti.ContainsKey(intcode)) {
                        codiceimporti.Add(intcode, 0);
                    }
                    codiceimporti[intcode] += billItem.Amount;
                }
            }

            // Resets the counter to the fixed width of the revenue block; the caller uses it to
            // pad the rest of the record. Each entry adds 19: a 7-digit account and a 12-digit
            // amount.
            footerLen = 735;

            // The stamp entry, when there is one, always comes before the per-account entries.
            if (hasStamp) {
                AppendInteger((int)numericUpDownContaRicavoBollo.Value,7);
                AppendDecimal(adecuatedStampValue,12);
                footerLen += 19;
            }
            foreach (KeyValuePair<int,double> kv in codiceimporti) {
                AppendInteger(kv.Key, 7);
                AppendDecimal(kv.Value, 12);
                footerLen += 19;
            }

            return footerLen;

        }

        /// <summary>
        /// Writes one 31-character rate entry: a 12-digit amount, a 3-character rate or code, 3 and
        /// 2 zeros, and an 11-digit computed value. For example, an amount of 100 at 22 writes
        /// "000000010000", then "220", then "00000", then 22.00 as "00000002200".
        /// </summary>
        private void AppendRateLine(double amount, double percentage, bool isStamps) {
            AppendDecimal(amount,12);

            int codiceEsente = (int)numericUpDownCodiceAliquotaEsente.Value;
            int codiceBollo = (int)numericUpDownCodiceBollo.Value;

            double ratetoappend;
            if (isStamps)
                ratetoappend = codiceBollo;
            else if (percentage == 0)
                ratetoappend = codiceEsente;
            else
                ratetoappend = percentage;

            // The rate column holds either a percent or a code. AppendDecimal multiplies by 100,
            // so a code of 308 becomes 30800, and a three-digit field keeps only its first three
            // digits, "308".
            AppendDecimal(ratetoappend,3);
            AppendInteger(0,3);
            AppendInteger(0, 2);

            double imponibile = 0;
            // A zero base is written when the rate column holds the stamp code or the exempt code.
            // Since these are compared as numbers, a real VAT percent equal to one of those codes
            // would also give zero.
            if(ratetoappend!=codiceBollo&&ratetoappend!=codiceEsente)
                imponibile = amount * percentage / 100;
            AppendDecimal(imponibile,11);
           
        }

        /// <summary>
        /// Maps an item code to a revenue account through the settings table. A miss is counted
        /// once per item, so the same missing code on two items adds 2 to missingCode. The outcome
        /// then depends on the chosen behaviour.
        /// </summary>
        private int GetBillItemCode(Bill bill, BillItem billItem) {
            TeamSystemExportSettings settings = billingControl.Options.TeamSystemExportSettings;
            // Starts at 0, so a Convert that fails, and any behaviour value without a case below,
            // return account 0.
            int codetoreturn = 0;
            // A null item code would throw here, since the dictionary does not accept null keys.
            if (settings.codeLinks.ContainsKey(billItem.Code)) {
                codetoreturn = settings.codeLinks[billItem.Code];
            }
            else {
                missingCode++;
                LogErrorLine(string.Format(Translations.BillTranslations.Bill_TeamSystem_ErrorCodeLink,billItem.Code), bill, billItem);
                // For SetZero and Skip, a miss logs two lines: the general one above and the
                // specific one in the case.
                switch (settings.missingCodeLinkBehaviour) {
                    case MissingCodeLinkBehaviour.Stop:
                        throw new StopBecauseOfCodeException();
                    case MissingCodeLinkBehaviour.Convert:
                        // If conversion fails, the code stays 0, so the item is booked to account
                        // 0, as with SetZero.
                        try {
                            codetoreturn = int.Parse(billItem.Code);
                        }
                        catch {
                            LogErrorLine(string.Format(Translations.BillTranslations.Bill_TeamSystem_ErrorCodeLinkConvert, billItem.Code), bill, billItem);
                        }
                        break;
                    case MissingCodeLinkBehaviour.SetZero:
                        codetoreturn = 0;
                        LogErrorLine(string.Format(Translations.BillTranslations.Bill_TeamSystem_ErrorCodeLinkZero, billItem.Code), bill, billItem);
                        break;
                    case MissingCodeLinkBehaviour.Skip:
                        LogErrorLine(string.Format( Translations.BillTranslations.Bill_TeamSystem_ErrorCodeLinkSkip,billItem.Code), bill, billItem);
                        return -1;
                }
            }
            
            return codetoreturn;


        }

        /// <summary>
        /// Picks one of three log formats: with bill and item, with bill only, or plain. An item
        /// passed without a bill uses the plain format.
        /// </summary>
        private void LogErrorLine(string text, Bill bill = null, BillItem item = null, Exception ex = null) {
            if (bill != null) {
                if (item != null) {
                    AppendLogText(string.Format(Translations.BillTranslations.Bill_TeamSystem_LogLineErrorBillItem,text,bill.Number,bill.Date.ToShortDateString(),item.Description));
                    return;
                }
            }
            if (bill != null) {
                AppendLogText(string.Format(Translations.BillTranslations.Bill_TeamSystem_LogLineErrorBill,text,bill.Number,bill.Date.ToShortDateString()));
                return;
            }
            else {
                AppendLogText(Translations.BillTranslations.Bill_TeamSystem_LogLineError + text);
                return;
            }
        }

        private void AppendLogText(string text) {
            // The whole log text is reassigned on each call, so a long log costs more with every
            // line added.
            textBoxLog.Text += text + Environment.NewLine;
            // Moving the caret to the end and scrolling keeps the newest line in view.
            textBoxLog.Select(textBoxLog.TextLength - 1, 0);
            textBoxLog.ScrollToCaret();
        }

        private void AppendDecimal(double value,int digits) {
            // Amounts are written in hundredths, with no decimal point, and cut toward zero.
            // Example: 12.345 becomes 1234. The width counts those hundredths digits.
            AppendInteger((decimal)(value*100), digits);
        }

        /// <summary>
        /// Splits "prefix-number" on '-'. For example, "06-1234567" writes "06" padded to 4, then
        /// "1234567" padded to 20. The throw happens before anything is appended, so the caller's
        /// fallback never follows half a field.
        /// </summary>
        private void AppendMobile(string mobile, int placeholderlen, int mobilelen) {
            string[] mobilesplitted = mobile.Split('-');
            if (mobilesplitted.Length != 2)
                throw new Exception(Translations.BillTranslations.Bill_TeamSystem_ErrorPhoneFormat);
            AppendString(mobilesplitted[0], placeholderlen);
            AppendString(mobilesplitted[1], mobilelen);
        }

        private void AppendBillDate(DateTime date) {
            stringbuilder=stringbuilder.AppendFormat("{0:D2}{1:D2}{2:D4} ", date.Day, date.Month, date.Year);
        }

        /// <summary>
        /// The string overload writes 0 when the text fails to parse, for example for empty or
        /// non-numeric text.
        /// </summary>
        private void AppendInteger(string number, int lenght) {
            int result = 0;
            bool success=Int32.TryParse(number, out result);
            AppendInteger(result, lenght);
        }

        /// <summary>
        /// The cast to int truncates toward zero, so 12.99 is written as 12.
        /// </summary>
        private void AppendInteger(decimal val,int digits) {
            AppendInteger((int)val, digits);
        }

        /// <summary>
        /// Numbers shorter than the width are padded with leading zeros. For example, 42 in 5 gives
        /// "00042", 123456 in 4 gives "1234", and -5 in 3 gives "0-5".
        /// </summary>
        private void AppendInteger(int val, int digits) {
            string cut = val.ToString();
            // Too-long values keep their leading digits and lose the trailing ones, so an
            // oversized number is silently wrong rather than rejected. Negative values keep their
            // '-' sign within the width.
            if (cut.Length > digits)
                cut = cut.Remove(digits);
            stringbuilder=stringbuilder.Append(cut.PadLeft(digits, '0'));
        }


        /// <summary>
        /// A null value is written as spaces. Longer text keeps its first characters, and shorter
        /// text is padded with spaces on the right.
        /// </summary>
        private void AppendString(string val, int digits) {
            if (val == null)
                val = "";
            if (val.Length > digits)
                val = val.Remove(digits);
            stringbuilder=stringbuilder.Append(val.PadRight(digits));
        }

        /// <summary>
        /// lastLogLineEnd points just past the newline, so column counts start at 0 at the
        /// beginning of the next record.
        /// </summary>
        private void AppendEndOfLine() {
            stringbuilder.Append(Environment.NewLine);
            lastLogLineEnd = stringbuilder.Length;
        }

        private void AppendEndOfLine(int chars,bool w = false) {
            // Pads the current record with spaces out to column chars, counted from the last line
            // break. lastLogLineEnd is only updated by AppendEndOfLine(), so each record must end
            // with one of those before a padded position can be measured.
            int currentlineLenght = stringbuilder.Length - lastLogLineEnd;
            // A target column lower than the current length gives a negative count.
            int toappend = chars-currentlineLenght;
            if (w) {
                AppendInteger(0, toappend);
                return;
            }
            AppendString(" ", toappend);
        }


        /// <summary>
        /// Changes only the text box; the path is stored in settings the next time
        /// ControlsToSettings runs.
        /// </summary>
        private void buttonSaveAs_Click(object sender, EventArgs e) {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.FileName = textBoxExportClipboard.Text;
            saveFileDialog.DefaultExt = "txt";
            saveFileDialog.Filter = "TXT (.txt)|*.txt|Tutti i file (*.*)|*.*";
            if (saveFileDialog.ShowDialog() == DialogResult.OK) {
                textBoxExportClipboard.Text = saveFileDialog.FileName;
            }
            saveFileDialog.Dispose();
        }

        /// <summary>
        /// Shows or hides the settings panel. The constructor starts it collapsed.
        /// </summary>
        private void toolStripButtonExport_Click(object sender, EventArgs e) {
            splitContainer1.Panel1Collapsed = !splitContainer1.Panel1Collapsed;
        }

        /// <summary>
        /// The toolbar button runs the same export as the main export handler.
        /// </summary>
        private void buttonExport_Click_1(object sender, EventArgs e) {
            buttonExport_Click(sender, e);
        }

        /// <summary>
        /// Closing raises FormClosing, so an invalid code table keeps the dialog open.
        /// </summary>
        private void toolStripButtonNext_Click(object sender, EventArgs e) {
            Close();
        }

        private void listView1_SubItemClicked(object sender, SubItemEventArgs e) {

        }

        private void buttonAddCode_Click(object sender, EventArgs e) {
            // Sorting is turned off first, so the new row stays at the bottom where EnsureVisible
            // and editing can find it.
            sorter.CurrentSortOrder=SortOrder.None;
            sorter.ColumnIndex=0;
            listView1.Sort();

            // If the placeholder "Numero" is left unchanged, int.Parse fails when settings are
            // saved and the close is cancelled.
            var newitem = listView1.Items.Add("Codice");
            var newitemsubitem1 = newitem.SubItems.Add("Numero");
            newitem.EnsureVisible();
            listView1.StartEditing(editBox, newitem, 0);
        }

        /// <summary>
        /// Removes only the first selected row.
        /// </summary>
        private void buttonDeleteCode_Click(object sender, EventArgs e) {
            if (listView1.SelectedItems.Count > 0)
                listView1.SelectedItems[0].Remove();
        }

        /// <summary>
        /// Gives the list focus before it opens the editor on the clicked cell.
        /// </summary>
        private void listView1_SubItemClicked_1(object sender, SubItemEventArgs e) {
            bool result = listView1.Focus();
            listView1.StartEditing(editBox, e.Item, e.SubItem);
        }

        /// <summary>
        /// Runs only on a change. If settings load with the box unchecked, the four controls stay
        /// enabled until the box is toggled. During loading, SettingsToControls sets the box before
        /// the combo index, so the saved index replaces the 0 set here.
        /// </summary>
        private void checkBoxTesseraSanitaria_CheckedChanged(object sender, EventArgs e) {
            comboBoxTesseraSanitaria.Enabled = checkBoxTesseraSanitaria.Checked;
            labelTesseraSanitaria.Enabled = checkBoxTesseraSanitaria.Checked;
            radioButtonTesseraSanitariaCosto.Enabled = checkBoxTesseraSanitaria.Checked;
            radioButtonTesseraSanitariaIncasso.Enabled = checkBoxTesseraSanitaria.Checked;
            if (comboBoxTesseraSanitaria.SelectedIndex == -1) {
                comboBoxTesseraSanitaria.SelectedIndex = 0;
            }
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e) {
            
            listView1.EndEditing(true);
        }

        private void listView1_SubItemEndEditing(object sender, SubItemEndEditingEventArgs e) {

        }

        /// <summary>
        /// Clicking the sorted column again flips its order. Clicking a new column starts with
        /// descending order.
        /// </summary>
        private void listView1_ColumnClick(object sender, ColumnClickEventArgs e) {
            if (sorter.ColumnIndex == e.Column) {
                sorter.ToggleSortOrder();
            }
            else {
                this.sorter.ColumnIndex = e.Column;
                sorter.CurrentSortOrder = SortOrder.Descending;
            }
            this.listView1.Sort();
        }

        /// <summary>
        /// Imported rows are appended after the existing ones without checking for repeats;
        /// duplicates show up only when settings are next saved. Fields beyond the second comma are
        /// ignored, and both fields are trimmed.
        /// </summary>
        private void buttonImportCodes_Click(object sender, EventArgs e) {
            var ofd = new OpenFileDialog();
            if (ofd.ShowDialog() == DialogResult.OK) {
                try {
                    foreach (string line in File.ReadAllLines(ofd.FileName)) {
                        var split = line.Split(',');
                        // Each line must read "code,number". A line without a comma throws, and
                        // rows read before it stay in the list.
                        listView1.Items.Add(split[0].Trim()).SubItems.Add(split[1].Trim());
                    }
                }
                catch (Exception ex) {
                    DialogResult tmp = MessageBox.Show("Errore: " + ex.Message);
                }
            }
            ofd.Dispose();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Holds components such as errorProvider1, which Dispose releases.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private GroupBox groupBoxParameters;
        private TextBox textBoxExportClipboard;
        private Button buttonSaveAs;
        private NumericUpDown numericUpDownClinicSystemCode;
        private Label labelClinicSystemCode;
        private NumericUpDown numericUpDownSospensione;
        private NumericUpDown numericUpDownCausale;
        private NumericUpDown numericUpDownCodiceAliquota;
        private Label labelSospensione;
        private Label labelCausale;
        private Label labelCodiceAliquota;
        private GroupBox groupBoxLog;
        private TextBox textBoxLog;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButtonStart;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButtonSettings;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolStripButtonNext;
        private ToolStripSeparator toolStripSeparator3;
        private SplitContainer splitContainer1;
        private GroupBox groupBoxCodeLinks;
        private GroupBox groupBoxFile;
        private Label labelCodeLinksHint;
        private RadioButton radioButtonZero;
        private RadioButton radioButtonConvert;
        private Label labelMissingCode;
        private RadioButton radioButtonStop;
        private Button buttonAddCode;
        private ListViewEx listView1;
        private Button buttonDeleteCode;
        private Panel panelMissingCode;
        private ErrorProvider errorProvider1;
        private Panel panelPhoneErrors;
        private Label labelPhoneErrors;
        private CheckBox checkBoxShowPhoneNumberFormatErrors;
        private RadioButton radioButtonSkip;
        private Button buttonImportCodes;
        private NumericUpDown numericUpDownBollo;
        private Label labelBollo;
        private NumericUpDown numericUpDownCodiceBollo;
        private Label labelCodiceBollo;
        private NumericUpDown numericUpDownCodiceAliquotaEsente;
        private Label labelCodiceAliquotaEsente;
        private NumericUpDown numericUpDownContaRicavoBollo;
        private Label labelContaRicavoBollo;
        private GroupBox groupBoxBollo;
        private GroupBox groupBoxTesseraSanitaria;
        private CheckBox checkBoxTesseraSanitaria;
        private Label labelTesseraSanitaria;
        private ComboBox comboBoxTesseraSanitaria;
        private RadioButton radioButtonTesseraSanitariaIncasso;
        private RadioButton radioButtonTesseraSanitariaCosto;

        /// <summary>
        /// Builds the controls and their designer values. SettingsToControls overwrites the numeric
        /// values, check boxes and radio buttons right after this runs.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TeamSystemExportDialog));
            this.groupBoxParameters = new GroupBox();
            this.groupBoxTesseraSanitaria = new GroupBox();
            this.radioButtonTesseraSanitariaIncasso = new RadioButton();
            this.radioButtonTesseraSanitariaCosto = new RadioButton();
            this.labelTesseraSanitaria = new Label();
            this.comboBoxTesseraSanitaria = new ComboBox();
            this.checkBoxTesseraSanitaria = new CheckBox();
            this.numericUpDownCodiceAliquotaEsente = new NumericUpDown();
            this.labelCodiceAliquotaEsente = new Label();
            this.numericUpDownSospensione = new NumericUpDown();
            this.numericUpDownCausale = new NumericUpDown();
            this.numericUpDownCodiceAliquota = new NumericUpDown();
            this.labelSospensione = new Label();
            this.labelCausale = new Label();
            this.labelCodiceAliquota = new Label();
            this.numericUpDownClinicSystemCode = new NumericUpDown();
            this.labelClinicSystemCode = new Label();
            this.numericUpDownCodiceBollo = new NumericUpDown();
            this.labelCodiceBollo = new Label();
            this.textBoxExportClipboard = new TextBox();
            this.buttonSaveAs = new Button();
            this.groupBoxLog = new GroupBox();
            this.textBoxLog = new TextBox();
            this.toolStrip1 = new ToolStrip();
            this.toolStripButtonStart = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolStripButtonSettings = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.toolStripButtonNext = new ToolStripButton();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.splitContainer1 = new SplitContainer();
            this.groupBoxCodeLinks = new GroupBox();
            this.buttonImportCodes = new Button();
            this.panelPhoneErrors = new Panel();
            this.checkBoxShowPhoneNumberFormatErrors = new CheckBox();
            this.labelPhoneErrors = new Label();
            this.panelMissingCode = new Panel();
            this.radioButtonSkip = new RadioButton();
            this.labelMissingCode = new Label();
            this.radioButtonStop = new RadioButton();
            this.radioButtonConvert = new RadioButton();
            this.radioButtonZero = new RadioButton();
            this.buttonDeleteCode = new Button();
            this.buttonAddCode = new Button();
            this.listView1 = new ListViewEx();
            this.codeHeader = new ColumnHeader();
            this.linkHeader = new ColumnHeader();
            this.labelCodeLinksHint = new Label();
            this.groupBoxBollo = new GroupBox();
            this.labelBollo = new Label();
            this.numericUpDownContaRicavoBollo = new NumericUpDown();
            this.numericUpDownBollo = new NumericUpDown();
            this.labelContaRicavoBollo = new Label();
            this.groupBoxFile = new GroupBox();
            this.errorProvider1 = new ErrorProvider(this.components);
            this.groupBoxParameters.SuspendLayout();
            this.groupBoxTesseraSanitaria.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCodiceAliquotaEsente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSospensione)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCausale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCodiceAliquota)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownClinicSystemCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCodiceBollo)).BeginInit();
            this.groupBoxLog.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBoxCodeLinks.SuspendLayout();
            this.panelPhoneErrors.SuspendLayout();
            this.panelMissingCode.SuspendLayout();
            this.groupBoxBollo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownContaRicavoBollo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBollo)).BeginInit();
            this.groupBoxFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxParameters
            // 
            this.groupBoxParameters.Controls.Add(this.groupBoxTesseraSanitaria);
            this.groupBoxParameters.Controls.Add(this.numericUpDownCodiceAliquotaEsente);
            this.groupBoxParameters.Controls.Add(this.labelCodiceAliquotaEsente);
            this.groupBoxParameters.Controls.Add(this.numericUpDownSospensione);
            this.groupBoxParameters.Controls.Add(this.numericUpDownCausale);
            this.groupBoxParameters.Controls.Add(this.numericUpDownCodiceAliquota);
            this.groupBoxParameters.Controls.Add(this.labelSospensione);
            this.groupBoxParameters.Controls.Add(this.labelCausale);
            this.groupBoxParameters.Controls.Add(this.labelCodiceAliquota);
            this.groupBoxParameters.Controls.Add(this.numericUpDownClinicSystemCode);
            this.groupBoxParameters.Controls.Add(this.labelClinicSystemCode);
            this.groupBoxParameters.Dock = DockStyle.Top;
            this.groupBoxParameters.Location = new System.Drawing.Point(0, 0);
            this.groupBoxParameters.Name = "groupBoxParameters";
            this.groupBoxParameters.Size = new System.Drawing.Size(723, 99);
            this.groupBoxParameters.TabIndex = 2;
            this.groupBoxParameters.TabStop = false;
            this.groupBoxParameters.Text = "Parametri";
            // 
            // groupBoxTesseraSanitaria
            // 
            this.groupBoxTesseraSanitaria.Controls.Add(this.radioButtonTesseraSanitariaIncasso);
            this.groupBoxTesseraSanitaria.Controls.Add(this.radioButtonTesseraSanitariaCosto);
            this.groupBoxTesseraSanitaria.Controls.Add(this.labelTesseraSanitaria);
            this.groupBoxTesseraSanitaria.Controls.Add(this.comboBoxTesseraSanitaria);
            this.groupBoxTesseraSanitaria.Controls.Add(this.checkBoxTesseraSanitaria);
            this.groupBoxTesseraSanitaria.Location = new System.Drawing.Point(445, 0);
            this.groupBoxTesseraSanitaria.Name = "groupBoxTesseraSanitaria";
            this.groupBoxTesseraSanitaria.Size = new System.Drawing.Size(276, 99);
            this.groupBoxTesseraSanitaria.TabIndex = 16;
            this.groupBoxTesseraSanitaria.TabStop = false;
            // 
            // radioButtonTesseraSanitariaIncasso
            // 
            this.radioButtonTesseraSanitariaIncasso.AutoSize = true;
            this.radioButtonTesseraSanitariaIncasso.Checked = true;
            this.radioButtonTesseraSanitariaIncasso.Location = new System.Drawing.Point(142, 63);
            this.radioButtonTesseraSanitariaIncasso.Name = "radioButtonTesseraSanitariaIncasso";
            this.radioButtonTesseraSanitariaIncasso.Size = new System.Drawing.Size(80, 30);
            this.radioButtonTesseraSanitariaIncasso.TabIndex = 4;
            this.radioButtonTesseraSanitariaIncasso.TabStop = true;
            this.radioButtonTesseraSanitariaIncasso.Text = "Incasso";
            this.radioButtonTesseraSanitariaIncasso.UseVisualStyleBackColor = true;
            // 
            // radioButtonTesseraSanitariaCosto
            // 
            this.radioButtonTesseraSanitariaCosto.AutoSize = true;
            this.radioButtonTesseraSanitariaCosto.Location = new System.Drawing.Point(32, 63);
            this.radioButtonTesseraSanitariaCosto.Name = "radioButtonTesseraSanitariaCosto";
            this.radioButtonTesseraSanitariaCosto.Size = new System.Drawing.Size(104, 30);
            this.radioButtonTesseraSanitariaCosto.TabIndex = 3;
            this.radioButtonTesseraSanitariaCosto.Text = "Costo";
            this.radioButtonTesseraSanitariaCosto.UseVisualStyleBackColor = true;
            // 
            // labelTesseraSanitaria
            // 
            this.labelTesseraSanitaria.AutoSize = true;
            this.labelTesseraSanitaria.Location = new System.Drawing.Point(205, 22);
            this.labelTesseraSanitaria.Name = "labelTesseraSanitaria";
            this.labelTesseraSanitaria.Size = new System.Drawing.Size(61, 13);
            this.labelTesseraSanitaria.TabIndex = 2;
            this.labelTesseraSanitaria.Text = "Tipo spesa";
            // 
            // comboBoxTesseraSanitaria
            // 
            this.comboBoxTesseraSanitaria.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxTesseraSanitaria.FormattingEnabled = true;
            this.comboBoxTesseraSanitaria.Items.AddRange(new object[] {
            "A",
            "B",
            "C",
            "D",
            "E",
            "F",
            "G",
            "H",
            "I",
            "J",
            "K",
            "L"});
            this.comboBoxTesseraSanitaria.Location = new System.Drawing.Point(13, 36);
            this.comboBoxTesseraSanitaria.Name = "comboBoxTesseraSanitaria";
            this.comboBoxTesseraSanitaria.Size = new System.Drawing.Size(253, 21);
            this.comboBoxTesseraSanitaria.TabIndex = 1;
            // 
            // checkBoxTesseraSanitaria
            // 
            this.checkBoxTesseraSanitaria.AutoSize = true;
            this.checkBoxTesseraSanitaria.Location = new System.Drawing.Point(4, 8);
            this.checkBoxTesseraSanitaria.Name = "checkBoxTesseraSanitaria";
            this.checkBoxTesseraSanitaria.Size = new System.Drawing.Size(191, 17);
            this.checkBoxTesseraSanitaria.TabIndex = 0;
            this.checkBoxTesseraSanitaria.Text = "Tessera Sanitaria";
            this.checkBoxTesseraSanitaria.UseVisualStyleBackColor = true;
            this.checkBoxTesseraSanitaria.CheckedChanged += new EventHandler(this.checkBoxTesseraSanitaria_CheckedChanged);
            // 
            // numericUpDownCodiceAliquotaEsente
            // 
            this.numericUpDownCodiceAliquotaEsente.Location = new System.Drawing.Point(371, 42);
            this.numericUpDownCodiceAliquotaEsente.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownCodiceAliquotaEsente.Name = "numericUpDownCodiceAliquotaEsente";
            this.numericUpDownCodiceAliquotaEsente.Size = new System.Drawing.Size(58, 20);
            this.numericUpDownCodiceAliquotaEsente.TabIndex = 14;
            this.numericUpDownCodiceAliquotaEsente.TextAlign = HorizontalAlignment.Right;
            this.numericUpDownCodiceAliquotaEsente.Value = new decimal(new int[] {
            308,
            0,
            0,
            0});
            // 
            // labelCodiceAliquotaEsente
            // 
            this.labelCodiceAliquotaEsente.AutoSize = true;
            this.labelCodiceAliquotaEsente.Location = new System.Drawing.Point(256, 46);
            this.labelCodiceAliquotaEsente.Name = "labelCodiceAliquotaEsente";
            this.labelCodiceAliquotaEsente.Size = new System.Drawing.Size(92, 13);
            this.labelCodiceAliquotaEsente.TabIndex = 15;
            this.labelCodiceAliquotaEsente.Text = "Codice esente IVA";
            // 
            // numericUpDownSospensione
            // 
            this.numericUpDownSospensione.Location = new System.Drawing.Point(124, 44);
            this.numericUpDownSospensione.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numericUpDownSospensione.Name = "numericUpDownSospensione";
            this.numericUpDownSospensione.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownSospensione.TabIndex = 5;
            this.numericUpDownSospensione.TextAlign = HorizontalAlignment.Right;
            // 
            // numericUpDownCausale
            // 
            this.numericUpDownCausale.Location = new System.Drawing.Point(348, 68);
            this.numericUpDownCausale.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.numericUpDownCausale.Name = "numericUpDownCausale";
            this.numericUpDownCausale.Size = new System.Drawing.Size(81, 20);
            this.numericUpDownCausale.TabIndex = 4;
            this.numericUpDownCausale.TextAlign = HorizontalAlignment.Right;
            // 
            // numericUpDownCodiceAliquota
            // 
            this.numericUpDownCodiceAliquota.Location = new System.Drawing.Point(371, 16);
            this.numericUpDownCodiceAliquota.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numericUpDownCodiceAliquota.Name = "numericUpDownCodiceAliquota";
            this.numericUpDownCodiceAliquota.Size = new System.Drawing.Size(58, 20);
            this.numericUpDownCodiceAliquota.TabIndex = 3;
            this.numericUpDownCodiceAliquota.TextAlign = HorizontalAlignment.Right;
            // 
            // labelSospensione
            // 
            this.labelSospensione.AutoSize = true;
            this.labelSospensione.Location = new System.Drawing.Point(11, 46);
            this.labelSospensione.Name = "labelSospensione";
            this.labelSospensione.Size = new System.Drawing.Size(63, 13);
            this.labelSospensione.TabIndex = 13;
            this.labelSospensione.Text = "Sospensione";
            // 
            // labelCausale
            // 
            this.labelCausale.AutoSize = true;
            this.labelCausale.Location = new System.Drawing.Point(191, 73);
            this.labelCausale.Name = "labelCausale";
            this.labelCausale.Size = new System.Drawing.Size(151, 13);
            this.labelCausale.TabIndex = 12;
            this.labelCausale.Text = "Causale";
            // 
            // labelCodiceAliquota
            // 
            this.labelCodiceAliquota.AutoSize = true;
            this.labelCodiceAliquota.Location = new System.Drawing.Point(256, 18);
            this.labelCodiceAliquota.Name = "labelCodiceAliquota";
            this.labelCodiceAliquota.Size = new System.Drawing.Size(80, 13);
            this.labelCodiceAliquota.TabIndex = 11;
            this.labelCodiceAliquota.Text = "Codice aliquota";
            // 
            // numericUpDownClinicSystemCode
            // 
            this.numericUpDownClinicSystemCode.Location = new System.Drawing.Point(124, 16);
            this.numericUpDownClinicSystemCode.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.numericUpDownClinicSystemCode.Name = "numericUpDownClinicSystemCode";
            this.numericUpDownClinicSystemCode.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownClinicSystemCode.TabIndex = 0;
            this.numericUpDownClinicSystemCode.TextAlign = HorizontalAlignment.Right;
            // 
            // labelClinicSystemCode
            // 
            this.labelClinicSystemCode.AutoSize = true;
            this.labelClinicSystemCode.Location = new System.Drawing.Point(11, 20);
            this.labelClinicSystemCode.Name = "labelClinicSystemCode";
            this.labelClinicSystemCode.Size = new System.Drawing.Size(63, 13);
            this.labelClinicSystemCode.TabIndex = 3;
            this.labelClinicSystemCode.Text = "Codice ditta";
            // 
            // numericUpDownCodiceBollo
            // 
            this.numericUpDownCodiceBollo.Location = new System.Drawing.Point(630, 14);
            this.numericUpDownCodiceBollo.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownCodiceBollo.Name = "numericUpDownCodiceBollo";
            this.numericUpDownCodiceBollo.Size = new System.Drawing.Size(58, 20);
            this.numericUpDownCodiceBollo.TabIndex = 16;
            this.numericUpDownCodiceBollo.TextAlign = HorizontalAlignment.Right;
            this.numericUpDownCodiceBollo.Value = new decimal(new int[] {
            315,
            0,
            0,
            0});
            // 
            // labelCodiceBollo
            // 
            this.labelCodiceBollo.AutoSize = true;
            this.labelCodiceBollo.Location = new System.Drawing.Point(465, 16);
            this.labelCodiceBollo.Name = "labelCodiceBollo";
            this.labelCodiceBollo.Size = new System.Drawing.Size(55, 13);
            this.labelCodiceBollo.TabIndex = 17;
            this.labelCodiceBollo.Text = "Codice bollo";
            // 
            // textBoxExportClipboard
            // 
            this.textBoxExportClipboard.Location = new System.Drawing.Point(11, 19);
            this.textBoxExportClipboard.Name = "textBoxExportClipboard";
            this.textBoxExportClipboard.Size = new System.Drawing.Size(610, 20);
            this.textBoxExportClipboard.TabIndex = 6;
            this.textBoxExportClipboard.Text = "";
            // 
            // buttonSaveAs
            // 
            this.buttonSaveAs.Location = new System.Drawing.Point(636, 17);
            this.buttonSaveAs.Name = "buttonSaveAs";
            this.buttonSaveAs.Size = new System.Drawing.Size(75, 23);
            this.buttonSaveAs.TabIndex = 7;
            this.buttonSaveAs.Text = "Sfoglia...";
            this.buttonSaveAs.UseVisualStyleBackColor = true;
            this.buttonSaveAs.Click += new EventHandler(this.buttonSaveAs_Click);
            // 
            // groupBoxLog
            // 
            this.groupBoxLog.Controls.Add(this.textBoxLog);
            this.groupBoxLog.Dock = DockStyle.Fill;
            this.groupBoxLog.Location = new System.Drawing.Point(0, 52);
            this.groupBoxLog.Name = "groupBoxLog";
            this.groupBoxLog.Size = new System.Drawing.Size(723, 147);
            this.groupBoxLog.TabIndex = 3;
            this.groupBoxLog.TabStop = false;
            this.groupBoxLog.Text = "Log";
            // 
            // textBoxLog
            // 
            this.textBoxLog.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.textBoxLog.Location = new System.Drawing.Point(11, 19);
            this.textBoxLog.Multiline = true;
            this.textBoxLog.Name = "textBoxLog";
            this.textBoxLog.ReadOnly = true;
            this.textBoxLog.ScrollBars = ScrollBars.Vertical;
            this.textBoxLog.Size = new System.Drawing.Size(700, 116);
            this.textBoxLog.TabIndex = 0;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripButtonStart,
            this.toolStripSeparator1,
            this.toolStripButtonSettings,
            this.toolStripSeparator2,
            this.toolStripButtonNext,
            this.toolStripSeparator3});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(727, 25);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonStart
            // 
            this.toolStripButtonStart.Image = ImageResources.document_into;
            this.toolStripButtonStart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonStart.Name = "toolStripButtonStart";
            this.toolStripButtonStart.Size = new System.Drawing.Size(111, 22);
            this.toolStripButtonStart.Text = "Esporta";
            this.toolStripButtonStart.Click += new EventHandler(this.buttonExport_Click_1);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonSettings
            // 
            this.toolStripButtonSettings.Image = ImageResources.preferences;
            this.toolStripButtonSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSettings.Name = "toolStripButtonSettings";
            this.toolStripButtonSettings.Size = new System.Drawing.Size(170, 22);
            this.toolStripButtonSettings.Text = "Impostazioni";
            this.toolStripButtonSettings.Click += new EventHandler(this.toolStripButtonExport_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonNext
            // 
            this.toolStripButtonNext.Alignment = ToolStripItemAlignment.Right;
            this.toolStripButtonNext.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButtonNext.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNext.Image")));
            this.toolStripButtonNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNext.Name = "toolStripButtonNext";
            this.toolStripButtonNext.Size = new System.Drawing.Size(40, 22);
            this.toolStripButtonNext.Text = "Chiudi";
            this.toolStripButtonNext.Click += new EventHandler(this.toolStripButtonNext_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Alignment = ToolStripItemAlignment.Right;
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = BorderStyle.Fixed3D;
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 25);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.groupBoxCodeLinks);
            this.splitContainer1.Panel1.Controls.Add(this.groupBoxBollo);
            this.splitContainer1.Panel1.Controls.Add(this.groupBoxParameters);
            this.splitContainer1.Panel2.Controls.Add(this.groupBoxLog);
            this.splitContainer1.Panel2.Controls.Add(this.groupBoxFile);
            this.splitContainer1.Size = new System.Drawing.Size(727, 549);
            this.splitContainer1.SplitterDistance = 342;
            this.splitContainer1.TabIndex = 5;
            // 
            // groupBoxCodeLinks
            // 
            this.groupBoxCodeLinks.Controls.Add(this.buttonImportCodes);
            this.groupBoxCodeLinks.Controls.Add(this.panelPhoneErrors);
            this.groupBoxCodeLinks.Controls.Add(this.panelMissingCode);
            this.groupBoxCodeLinks.Controls.Add(this.buttonDeleteCode);
            this.groupBoxCodeLinks.Controls.Add(this.buttonAddCode);
            this.groupBoxCodeLinks.Controls.Add(this.listView1);
            this.groupBoxCodeLinks.Controls.Add(this.labelCodeLinksHint);
            this.groupBoxCodeLinks.Dock = DockStyle.Fill;
            this.groupBoxCodeLinks.Location = new System.Drawing.Point(0, 139);
            this.groupBoxCodeLinks.Name = "groupBoxCodeLinks";
            this.groupBoxCodeLinks.Size = new System.Drawing.Size(723, 199);
            this.groupBoxCodeLinks.TabIndex = 16;
            this.groupBoxCodeLinks.TabStop = false;
            this.groupBoxCodeLinks.Text = "Codici";
            // 
            // buttonImportCodes
            // 
            this.buttonImportCodes.Location = new System.Drawing.Point(327, 130);
            this.buttonImportCodes.Name = "buttonImportCodes";
            this.buttonImportCodes.Size = new System.Drawing.Size(135, 37);
            this.buttonImportCodes.TabIndex = 10;
            this.buttonImportCodes.Text = "Importa codici";
            this.buttonImportCodes.UseVisualStyleBackColor = true;
            this.buttonImportCodes.Click += new EventHandler(this.buttonImportCodes_Click);
            // 
            // panelPhoneErrors
            // 
            this.panelPhoneErrors.BorderStyle = BorderStyle.FixedSingle;
            this.panelPhoneErrors.Controls.Add(this.checkBoxShowPhoneNumberFormatErrors);
            this.panelPhoneErrors.Controls.Add(this.labelPhoneErrors);
            this.panelPhoneErrors.Location = new System.Drawing.Point(468, 139);
            this.panelPhoneErrors.Name = "panelPhoneErrors";
            this.panelPhoneErrors.Size = new System.Drawing.Size(243, 52);
            this.panelPhoneErrors.TabIndex = 9;
            // 
            // checkBoxShowPhoneNumberFormatErrors
            // 
            this.checkBoxShowPhoneNumberFormatErrors.AutoSize = true;
            this.checkBoxShowPhoneNumberFormatErrors.Location = new System.Drawing.Point(17, 28);
            this.checkBoxShowPhoneNumberFormatErrors.Name = "checkBoxShowPhoneNumberFormatErrors";
            this.checkBoxShowPhoneNumberFormatErrors.Size = new System.Drawing.Size(210, 17);
            this.checkBoxShowPhoneNumberFormatErrors.TabIndex = 2;
            this.checkBoxShowPhoneNumberFormatErrors.Text = "Mostra errori numeri di telefono";
            this.checkBoxShowPhoneNumberFormatErrors.UseVisualStyleBackColor = true;
            // 
            // labelPhoneErrors
            // 
            this.labelPhoneErrors.AutoSize = true;
            this.labelPhoneErrors.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPhoneErrors.Location = new System.Drawing.Point(14, 8);
            this.labelPhoneErrors.Name = "labelPhoneErrors";
            this.labelPhoneErrors.Size = new System.Drawing.Size(62, 13);
            this.labelPhoneErrors.TabIndex = 1;
            this.labelPhoneErrors.Text = "Telefoni";
            // 
            // panelMissingCode
            // 
            this.panelMissingCode.BorderStyle = BorderStyle.FixedSingle;
            this.panelMissingCode.Controls.Add(this.radioButtonSkip);
            this.panelMissingCode.Controls.Add(this.labelMissingCode);
            this.panelMissingCode.Controls.Add(this.radioButtonStop);
            this.panelMissingCode.Controls.Add(this.radioButtonConvert);
            this.panelMissingCode.Controls.Add(this.radioButtonZero);
            this.panelMissingCode.Location = new System.Drawing.Point(468, 14);
            this.panelMissingCode.Name = "panelMissingCode";
            this.panelMissingCode.Size = new System.Drawing.Size(243, 126);
            this.panelMissingCode.TabIndex = 8;
            // 
            // radioButtonSkip
            // 
            this.radioButtonSkip.AutoSize = true;
            this.radioButtonSkip.Location = new System.Drawing.Point(17, 98);
            this.radioButtonSkip.Name = "radioButtonSkip";
            this.radioButtonSkip.Size = new System.Drawing.Size(80, 17);
            this.radioButtonSkip.TabIndex = 4;
            this.radioButtonSkip.TabStop = true;
            this.radioButtonSkip.Text = "Salta";
            this.radioButtonSkip.UseVisualStyleBackColor = true;
            // 
            // labelMissingCode
            // 
            this.labelMissingCode.AutoSize = true;
            this.labelMissingCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMissingCode.Location = new System.Drawing.Point(14, 9);
            this.labelMissingCode.Name = "labelMissingCode";
            this.labelMissingCode.Size = new System.Drawing.Size(209, 13);
            this.labelMissingCode.TabIndex = 1;
            this.labelMissingCode.Text = "Codice mancante";
            // 
            // radioButtonStop
            // 
            this.radioButtonStop.AutoSize = true;
            this.radioButtonStop.Location = new System.Drawing.Point(17, 29);
            this.radioButtonStop.Name = "radioButtonStop";
            this.radioButtonStop.Size = new System.Drawing.Size(121, 17);
            this.radioButtonStop.TabIndex = 0;
            this.radioButtonStop.TabStop = true;
            this.radioButtonStop.Text = "Interrompi";
            this.radioButtonStop.UseVisualStyleBackColor = true;
            // 
            // radioButtonConvert
            // 
            this.radioButtonConvert.AutoSize = true;
            this.radioButtonConvert.Location = new System.Drawing.Point(17, 52);
            this.radioButtonConvert.Name = "radioButtonConvert";
            this.radioButtonConvert.Size = new System.Drawing.Size(213, 17);
            this.radioButtonConvert.TabIndex = 2;
            this.radioButtonConvert.TabStop = true;
            this.radioButtonConvert.Text = "Converti";
            this.radioButtonConvert.UseVisualStyleBackColor = true;
            // 
            // radioButtonZero
            // 
            this.radioButtonZero.AutoSize = true;
            this.radioButtonZero.Location = new System.Drawing.Point(17, 75);
            this.radioButtonZero.Name = "radioButtonZero";
            this.radioButtonZero.Size = new System.Drawing.Size(122, 17);
            this.radioButtonZero.TabIndex = 3;
            this.radioButtonZero.TabStop = true;
            this.radioButtonZero.Text = "Imposta a zero";
            this.radioButtonZero.UseVisualStyleBackColor = true;
            // 
            // buttonDeleteCode
            // 
            this.buttonDeleteCode.Location = new System.Drawing.Point(327, 73);
            this.buttonDeleteCode.Name = "buttonDeleteCode";
            this.buttonDeleteCode.Size = new System.Drawing.Size(135, 37);
            this.buttonDeleteCode.TabIndex = 7;
            this.buttonDeleteCode.Text = "Elimina codice";
            this.buttonDeleteCode.UseVisualStyleBackColor = true;
            this.buttonDeleteCode.Click += new EventHandler(this.buttonDeleteCode_Click);
            // 
            // buttonAddCode
            // 
            this.buttonAddCode.Location = new System.Drawing.Point(327, 27);
            this.buttonAddCode.Name = "buttonAddCode";
            this.buttonAddCode.Size = new System.Drawing.Size(135, 37);
            this.buttonAddCode.TabIndex = 6;
            this.buttonAddCode.Text = "Aggiungi codice";
            this.buttonAddCode.UseVisualStyleBackColor = true;
            this.buttonAddCode.Click += new EventHandler(this.buttonAddCode_Click);
            // 
            // listView1
            // 
            this.listView1.AllowColumnReorder = true;
            this.listView1.Columns.AddRange(new ColumnHeader[] {
            this.codeHeader,
            this.linkHeader});
            this.listView1.DoubleClickActivation = true;
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(14, 27);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(307, 140);
            this.listView1.TabIndex = 5;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = View.Details;
            this.listView1.SubItemClicked += new SubItemEventHandler(this.listView1_SubItemClicked_1);
            this.listView1.SubItemEndEditing += new SubItemEndEditingEventHandler(this.listView1_SubItemEndEditing);
            this.listView1.ColumnClick += new ColumnClickEventHandler(this.listView1_ColumnClick);
            this.listView1.SelectedIndexChanged += new EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // codeHeader
            // 
            this.codeHeader.Text = "Codice";
            this.codeHeader.Width = 181;
            // 
            // linkHeader
            // 
            this.linkHeader.Text = "Numero";
            this.linkHeader.TextAlign = HorizontalAlignment.Right;
            this.linkHeader.Width = 105;
            // 
            // labelCodeLinksHint
            // 
            this.labelCodeLinksHint.AutoSize = true;
            this.labelCodeLinksHint.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCodeLinksHint.Location = new System.Drawing.Point(35, 170);
            this.labelCodeLinksHint.Name = "labelCodeLinksHint";
            this.labelCodeLinksHint.Size = new System.Drawing.Size(262, 13);
            this.labelCodeLinksHint.TabIndex = 4;
            this.labelCodeLinksHint.Text = "Fare clic su una cella per modificarla";
            // 
            // groupBoxBollo
            // 
            this.groupBoxBollo.Controls.Add(this.numericUpDownCodiceBollo);
            this.groupBoxBollo.Controls.Add(this.labelCodiceBollo);
            this.groupBoxBollo.Controls.Add(this.labelBollo);
            this.groupBoxBollo.Controls.Add(this.numericUpDownContaRicavoBollo);
            this.groupBoxBollo.Controls.Add(this.numericUpDownBollo);
            this.groupBoxBollo.Controls.Add(this.labelContaRicavoBollo);
            this.groupBoxBollo.Dock = DockStyle.Top;
            this.groupBoxBollo.Location = new System.Drawing.Point(0, 99);
            this.groupBoxBollo.Name = "groupBoxBollo";
            this.groupBoxBollo.Size = new System.Drawing.Size(723, 40);
            this.groupBoxBollo.TabIndex = 21;
            this.groupBoxBollo.TabStop = false;
            this.groupBoxBollo.Text = "Bollo";
            // 
            // labelBollo
            // 
            this.labelBollo.AutoSize = true;
            this.labelBollo.Location = new System.Drawing.Point(16, 16);
            this.labelBollo.Name = "labelBollo";
            this.labelBollo.Size = new System.Drawing.Size(81, 13);
            this.labelBollo.TabIndex = 17;
            this.labelBollo.Text = "Valore bollo";
            // 
            // numericUpDownContaRicavoBollo
            // 
            this.numericUpDownContaRicavoBollo.Location = new System.Drawing.Point(367, 12);
            this.numericUpDownContaRicavoBollo.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.numericUpDownContaRicavoBollo.Name = "numericUpDownContaRicavoBollo";
            this.numericUpDownContaRicavoBollo.Size = new System.Drawing.Size(71, 20);
            this.numericUpDownContaRicavoBollo.TabIndex = 20;
            this.numericUpDownContaRicavoBollo.TextAlign = HorizontalAlignment.Right;
            // 
            // numericUpDownBollo
            // 
            this.numericUpDownBollo.DecimalPlaces = 2;
            this.numericUpDownBollo.Location = new System.Drawing.Point(124, 12);
            this.numericUpDownBollo.Name = "numericUpDownBollo";
            this.numericUpDownBollo.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownBollo.TabIndex = 18;
            this.numericUpDownBollo.TextAlign = HorizontalAlignment.Right;
            this.numericUpDownBollo.Value = new decimal(new int[] {
            200,
            0,
            0,
            131072});
            // 
            // labelContaRicavoBollo
            // 
            this.labelContaRicavoBollo.AutoSize = true;
            this.labelContaRicavoBollo.Location = new System.Drawing.Point(256, 16);
            this.labelContaRicavoBollo.Name = "labelContaRicavoBollo";
            this.labelContaRicavoBollo.Size = new System.Drawing.Size(90, 13);
            this.labelContaRicavoBollo.TabIndex = 19;
            this.labelContaRicavoBollo.Text = "Numero";
            // 
            // groupBoxFile
            // 
            this.groupBoxFile.Controls.Add(this.textBoxExportClipboard);
            this.groupBoxFile.Controls.Add(this.buttonSaveAs);
            this.groupBoxFile.Dock = DockStyle.Top;
            this.groupBoxFile.Location = new System.Drawing.Point(0, 0);
            this.groupBoxFile.Name = "groupBoxFile";
            this.groupBoxFile.Size = new System.Drawing.Size(723, 52);
            this.groupBoxFile.TabIndex = 15;
            this.groupBoxFile.TabStop = false;
            this.groupBoxFile.Text = "File";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // TeamSystemExportDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(727, 574);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TeamSystemExportDialog";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Esportazione TeamSystem";
            this.groupBoxParameters.ResumeLayout(false);
            this.groupBoxParameters.PerformLayout();
            this.groupBoxTesseraSanitaria.ResumeLayout(false);
            this.groupBoxTesseraSanitaria.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCodiceAliquotaEsente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSospensione)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCausale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCodiceAliquota)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownClinicSystemCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCodiceBollo)).EndInit();
            this.groupBoxLog.ResumeLayout(false);
            this.groupBoxLog.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.groupBoxCodeLinks.ResumeLayout(false);
            this.groupBoxCodeLinks.PerformLayout();
            this.panelPhoneErrors.ResumeLayout(false);
            this.panelPhoneErrors.PerformLayout();
            this.panelMissingCode.ResumeLayout(false);
            this.panelMissingCode.PerformLayout();
            this.groupBoxBollo.ResumeLayout(false);
            this.groupBoxBollo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownContaRicavoBollo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBollo)).EndInit();
            this.groupBoxFile.ResumeLayout(false);
            this.groupBoxFile.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
