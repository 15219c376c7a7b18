/*
 * Shows the bills returned by a search in a modal dialog, warns about bills that share number,
 * year and suffix, and exports the list in several formats. The owning BillingControl is passed to
 * the constructor and supplies the options, the database and address fixing. The BillsList setter
 * must then be called to fill the list, set the title and run the duplicate check. The print
 * button opens an ExportFormatDialog and sends the chosen format to one of the private export
 * methods, most of which read the list in its displayed order from BillListControl. Two of the
 * exports write semicolon-separated files to the user's desktop.
 */
using System;
using System.IO;
using System.Linq;
using System.Diagnostics;
using Brividor.GenericDatabaseLibrary;
using BillPrinting;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;

namespace Brividor.Billing.BillingControlLibrary
{
    public class BillsFoundDialog : Form
    {
        /// <summary>
        /// Full list as set through BillsList; the report and the export dialog use it, while the
        /// other exports use the list control's SortedBills.
        /// </summary>
        private List<Bill> mBillsList;
        private BillingControl mBillingControl;
        private System.ComponentModel.IContainer components = null;

        Button okButton;
        Button cancelButton;
        Button btnPrintResults;
        BillListControl billListControl1;
        GroupBox groupBox1;
        Label HighlightedRecordsLabel;

        /// <summary>
        /// After InitializeComponent, the OK and Cancel results are set so both buttons close the
        /// modal dialog with those results. The print button is enabled only when the control's
        /// RecapEnabled is true.
        /// </summary>
        public BillsFoundDialog(BillingControl billingControl)
        {
            InitializeComponent();
            this.mBillingControl = billingControl;
            this.okButton.DialogResult = DialogResult.OK;
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.btnPrintResults.Enabled = billingControl.RecapEnabled;
            this.billListControl1.Initialize(billingControl);
        }

        /// <summary>
        /// Write-only, so it must be set before the dialog is shown. It prepends the count and a
        /// resource text to the current title; for example, 12 bills give a title starting with
        /// "12".
        /// </summary>
        public List<Bill> BillsList
        {
            set
            {
                this.mBillsList = value;
                this.billListControl1.BillsList = this.mBillsList;
                this.Text = this.mBillsList.Count.ToString() +
                    ResourceStrings.GetString(2387) + this.Text;
                this.CheckDuplicateNumbers();
            }
        }

        /// <summary>
        /// Compares every pair once, since j starts after i. Two bills clash when number, calendar
        /// year of the date and suffix all match. Each clashing pair is stored as two consecutive
        /// entries, so a bill in several pairs appears more than once: three matching bills A, B, C
        /// give A,B,A,C,B,C.
        /// </summary>
        private void CheckDuplicateNumbers()
        {
            var duplicates = new List<Bill>();
            for (int i = 0; i < mBillsList.Count; ++i)
            {
                for (int j = i + 1; j < mBillsList.Count; ++j)
                {
                    if ((mBillsList[i].Number == mBillsList[j].Number) && (mBillsList[i].Date.Year == mBillsList[j].Date.Year) && (mBillsList[i].Suffix == mBillsList[j].Suffix))
                    {
                        duplicates.Add(mBillsList[i]);
                        duplicates.Add(mBillsList[j]);
                    }
                }
            }
            // The warning group box is only ever made visible here; with no duplicates it keeps
            // the visibility it was given at start-up.
            if (duplicates.Count > 0)
            {
                this.groupBox1.Visible = true;
                var message = ResourceStrings.GetString(13310);
                // Steps by two to read each stored pair together, appending one formatted line per
                // pair after the header text.
                for (int i = 0; i < duplicates.Count; i += 2)
                    message += string.Format(ResourceStrings.GetString(13389), duplicates[i].ToString(), duplicates[i + 1]);
                this.HighlightedRecordsLabel.Text = message;
            }
        }

        /// <summary>
        /// Not cached: it reflects the list control's selection at the time of the call.
        /// </summary>
        public List<Bill> SelectedBills
        {
            get
            {
                return this.billListControl1.SelectedBills;
            }
        }

        private void ShowBillListReport()
        {
            BillPrinter.ShowBillListReport(this.billListControl1.SortedBills);
        }

        /// <summary>
        /// Opens the export dialog modally on the full list and disposes it afterwards; its result
        /// is not inspected.
        /// </summary>
        private void DoExportToTeamSystem()
        {
            var dialog = new TeamSystemExportDialog(this.mBillingControl, this.mBillsList);
            var result = dialog.ShowDialog();
            dialog.Dispose();
        }
        /// <summary>
        /// index is cast straight to BillsReportDialog.ReportType, so it has to follow the order of
        /// the ReportTypeNames given to the format chooser.
        /// </summary>
        private void PrintResults(int index = 0)
        {
            try{
                var resultsReportDialog = new BillsReportDialog(this.mBillsList, this.mBillingControl.Options, (BillsReportDialog.ReportType)index);
                var result = resultsReportDialog.ShowDialog();
                resultsReportDialog.Dispose();
            }
            catch (ArgumentException e)
            {
                // An ArgumentException is swallowed only when its stack trace contains the
                // resource text; any other is thrown on to the caller.
                if (e.StackTrace.Contains(ResourceStrings.GetString(3845)))
                {
                    //ignore
                }
                else throw e;
            }
        }

        private void btnPrintResults_Click(object sender, EventArgs e)
        {
            // The flags list every format the chooser may offer, and the two strings label the two
            // spreadsheet variants. The using block disposes the chooser after the dispatch.
            using (ExportFormatDialog exportFormatDialog = new ExportFormatDialog(TargetExportFormat.Report | TargetExportFormat.PlainText | TargetExportFormat.Excel1 | TargetExportFormat.Excel2 | TargetExportFormat.TeamSystem | TargetExportFormat.Fattura730 | TargetExportFormat.FatturaElettronica | TargetExportFormat.CompleteData, BillsReportDialog.ReportTypeNames, new string[2] { BillingStrings.ExcelExport1String, BillingStrings.ExcelExport2String }))
            {
                if (exportFormatDialog.ShowDialog() == DialogResult.OK)
                {
                    // A format with no case below does nothing.
                    switch (exportFormatDialog.TargetExportFormat)
                    {
                        case TargetExportFormat.Report:
                            this.PrintResults(exportFormatDialog.ReportIndex);
                            break;
                        case TargetExportFormat.PlainText:
                            this.ShowBillListReport();
                            break;
                        // Excel2 exports at bill-item level and Excel1 at bill level, both in
                        // displayed order.
                        case TargetExportFormat.Excel2:
                            ExportHelper.ExportToExcelOrCSV(ExportHelper.ExportLevel.BillItems, this.billListControl1.SortedBills, this.mBillingControl, false, null);
                            break;
                        case TargetExportFormat.Excel1:
                            ExportHelper.ExportToExcelOrCSV(ExportHelper.ExportLevel.BillsOnly, this.billListControl1.SortedBills, this.mBillingControl, false, null);
                            break;
                        case TargetExportFormat.TeamSystem:
                            this.DoExportToTeamSystem();
                            break;
                        case TargetExportFormat.CompleteData:
                            this.ExportClientsCsv();
                            break;
                        case TargetExportFormat.Fattura730:
                            this.Export730TXT();
                            break;
                        case TargetExportFormat.FatturaElettronica:
                            this.DoExportFatturaElettronica();
                            break;

                    }
                }
            }
        }

        private void DoExportFatturaElettronica()
        {
            // Creates default options when they are missing, so the dialog and the exporter below
            // receive a non-null object. The new object is stored on the shared options.
            if (mBillingControl.Options.FatturaElettronicaOptions == null)
            {
                // assures that the FatturaElettronica object is always present
                mBillingControl.Options.FatturaElettronicaOptions = new FatturaElettronicaOptions();
            }

            FatturaElettronicaExportDialog dialog = new FatturaElettronicaExportDialog(this.mBillingControl.Options.FatturaElettronicaOptions, this.billListControl1.SortedBills.Count);
            var result = dialog.ShowDialog();
            // Client addresses are fixed on the sorted bills before the XML export reads them; a
            // cancelled dialog exports nothing.
            if (result == DialogResult.OK)
            {
                this.mBillingControl.FixClientAddresses(this.billListControl1.SortedBills);
                XmlExportHelper.ExportFattureElettroniche(this.billListControl1.SortedBills, mBillingControl.Options.FatturaElettronicaOptions, mBillingControl.BillingDB.MainDB, true, null);
            }
            dialog.Dispose();
        }

        /// <summary>
        /// Writes one line per bill under the fixed header. Semicolons are stripped from text
        /// fields so they cannot split columns. Amounts swap a point for a comma: under a
        /// point-separator culture, 1234.5 becomes "1234,50".
        /// </summary>
        private void Export730TXT()
        {
            var s = new StringBuilder("DATAOP;NUMERO_FATTURA_INT;TOTALEFATTURA;IVA;CODICE_FISC_MITT;COGNOME;NOME;PAGAMENTO;ALIQUOTA;DIVIDENDO_DETRAZ;ISARCHIVIATO\n");
            foreach (Bill bill in this.billListControl1.SortedBills)
            {
                string name = bill.ClientName.Replace(";", "");
                string surname = bill.ClientSurname.Replace(";", "");
                string taxId = bill.ClientTaxIDNumber1Or2.Replace(";", "").Replace(Environment.NewLine, "");
                string paymentMethod = bill.PaymentMethodString;
                bool paymentTraced = bill.IsPaymentTraced;
                string val = "";
                string dividendColumn = "";
                string str = "";
                // PaymentDate is nullable; without one, the last column stays empty.
                if (bill.PaymentDate != null)
                {
                    DateTime value = bill.PaymentDate.Value;
                    str = value.ToString("dd/MM/yyyy");
                }
                // A bill with no VAT gets NO_IVA in the dividend column and an empty rate.
                // Otherwise the rate column holds the first VAT rate truncated to an integer, so
                // 22.0 gives "22".
                if (bill.VatSum == 0)
                {
                    dividendColumn = "NO_IVA";
                }
                else
                {
                    // Bills with mixed rates are reported in a message box and left out of the
                    // file, because continue skips the append below.
                    if (bill.HasDifferentVatRates)
                    {
                        MessageBox.Show($"Fattura {bill.NumberWithSuffix}: non è possibile esportare il TXT 730 in quanto sono presenti aliquote IVA differenti");
                        val = "0";
                        continue;
                    }
                    val = ((int)bill.VATRates[0]).ToString();
                }
                s.AppendFormat("{0};{1};{2};{3};{4};{5};{6};{7};{8};{9};{10}\n",
                    //0
                    bill.Date.ToString("dd/MM/yyyy"),
                    bill.NumberWithSuffix.Replace(";", ""),
                    bill.AmountsSum.ToString("0.00").Replace(".", ","),
                    //3
                    bill.VatSum.ToString("0.00").Replace(".", ","),
                    taxId,
                    surname,
                    name,
                    paymentTraced ? "TRACCIATO" : "DA_TRACCIARE",
                    val,
                    dividendColumn,
                    str
                );

            }
            // Overwrites output730TXT.csv on the desktop. The message box blocks until closed, so
            // the field description file is written and opened with its default program only
            // afterwards.
            File.WriteAllText(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "output730TXT.csv"), s.ToString());
            DialogResult dialogResult = MessageBox.Show("Fine recap! Sono stati creati 2 file - output730TXT.csv e info_campi_output_730TXT.txt - sul desktop");
            string infoFileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "info_campi_output_730TXT.txt");
            File.WriteAllText(infoFileName, BillingStrings.Fattura730Info);
            Process.Start(infoFileName);
        }

        /// <summary>
        /// Builds one line per bill with no header row. Most text fields are right-padded to fixed
        /// widths (16, 11, 40, 5, 30); PadRight never truncates longer values.
        /// </summary>
        private void ExportClientsCsv()
        {
            var s = new StringBuilder("");
            foreach (Bill bill in this.billListControl1.SortedBills)
            {
                string name = bill.ClientName.Replace(";", "");
                string surname = bill.ClientSurname.Replace(";", "");
                string paymentMethod = bill.PaymentMethodString;
                bool paymentTraced = bill.IsPaymentTraced;
                s.Append("INTESTAZIONE;");
                // Falls back to the second tax id when the first is null or empty.
                var taxId = string.IsNullOrEmpty(bill.ClientTaxIDNumber) ? bill.ClientTaxIDNumber2 : bill.ClientTaxIDNumber;
                taxId = taxId.PadRight(16);
                s.Append(taxId + ";");
                s.Append(bill.ClientTaxIDNumber2.PadRight(11) + ";");
                s.Append(surname.PadRight(40) + ";");
                s.Append(name.PadRight(40) + ";");
                s.Append("".PadRight(40) + ";");
                // These three flag characters are written with no separator between them and one
                // separator after, so a company yields "SS1" and a person "FF2".
                s.Append(bill.ClientIsSociety ? "S" : "F");     //FORMA_GIURIDICA
                s.Append(bill.ClientIsSociety ? "S" : "F");     //SEGNO_SPESE_PER_CLI
                s.Append(bill.ClientIsSociety ? "1" : "2");     //TIPO_CLIENTE
                s.Append(";");
                s.Append(";"); //TELEFONO
                // In .NET format strings "YYYY" is not a year specifier, so the lowercase "yyyy"
                // is used for the year.
                s.Append(String.Format("{0:ddMMyyyy}", bill.ClientBirthDate)); //DATA_NASCITA

                if (paymentTraced)
                    s.Append("" + ";");       //TIPOLOGIA_SPESA_SAN
                else
                    s.Append("" + ";");       //TIPOLOGIA_SPESA_SAN

                s.Append("" + ";");       //PROMEMORIA_SPESA
                s.Append("" + ";");       //FORMA_POSSESSO_RIL
                s.Append("" + ";");       //OPERAZIONE_STRAORD
                s.Append("" + ";");       //SPESE_PERCORSI_AUTO
                s.Append("" + ";");       //NAZIONE
                s.Append(bill.ClientAddress.PadRight(40) + ";");       //ESTERO_ADDRESS_1
                s.Append("" + ";");       //ESTERO_ADDRESS_2
                s.Append(bill.ClientPostalCode.PadRight(5) + ";");       //CAP
                s.Append(bill.ClientAddress.PadRight(30) + ";");       //COMUNE
                // Takes the first two characters of the province when it has at least two; a
                // one-character or empty value gives an empty column.
                if (bill.ClientProvince.Length > 1)
                    s.Append(bill.ClientProvince.Substring(0, 2).PadRight(2) + ";");      //PROVINCIA
                else
                    s.Append("" + ";");       //PROVINCIA

                s.Append("" + ";");       //NUM_CIV
                s.Append("" + ";");       //ESTERO_VAT_PAESE
                s.Append("" + ";");       //ESTERO_VAT_CODICE
                s.Append("" + ";");       //ESTERO_STATO_AGGIUNTIVO
                s.Append("" + ";");       //ESTERO_CAP_AGGIUNTIVO
                s.Append("" + ";");       //ESTERO_CITTA_AGGIUNTIVA
                s.Append("" + ";");       //ESTERO_INDIRIZZO_AGGIUNTIVO
                s.Append("" + ";");       //ESTERO_NUM_CIV_AGGIUNTIVO
                s.Append("0;");                 //FORZ_CALC_TASSAZIONE
                // The last column has no trailing separator, and AppendLine ends the record with
                // Environment.NewLine.
                s.Append("N");                  //ZTL_SCADENTI

                s.AppendLine();

            }
            // Overwrites Clienti.csv on the desktop.
            File.WriteAllText(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "Clienti.csv"), s.ToString());
            DialogResult dialogResult = MessageBox.Show("Fine recap! Sono stati creati 2 file - Clienti.csv e info_campi_Clienti.txt - sul desktop");

        }

        /// <summary>
        /// Also wired to the list control's SelectionOK event, so confirming a selection in the
        /// list closes the modal dialog with OK, just like the button.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Disposes the designer component container, when present, before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sizes, positions and texts come from the form's resource file through ApplyResources.
        /// Only the print button's Click and the list's SelectionOK handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BillsFoundDialog));
            this.cancelButton = new Button();
            this.okButton = new Button();
            this.btnPrintResults = new Button();
            this.billListControl1 = new BillListControl();
            this.groupBox1 = new GroupBox();
            this.HighlightedRecordsLabel = new Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // btnPrintResults
            // 
            resources.ApplyResources(this.btnPrintResults, "btnPrintResults");
            this.btnPrintResults.Image = ImageResources.printer2;
            this.btnPrintResults.Name = "btnPrintResults";
            this.btnPrintResults.UseVisualStyleBackColor = true;
            this.btnPrintResults.Click += new EventHandler(this.btnPrintResults_Click);
            // 
            // billListControl1
            // 
            resources.ApplyResources(this.billListControl1, "billListControl1");
            this.billListControl1.Name = "billListControl1";
            this.billListControl1.SelectionOK += new EventHandler(this.okButton_Click);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.HighlightedRecordsLabel);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // HighlightedRecordsLabel
            // 
            resources.ApplyResources(this.HighlightedRecordsLabel, "HighlightedRecordsLabel");
            this.HighlightedRecordsLabel.Name = "HighlightedRecordsLabel";
            // 
            // BillsFoundDialog
            // 
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.billListControl1);
            this.Controls.Add(this.btnPrintResults);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Name = "BillsFoundDialog";
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
