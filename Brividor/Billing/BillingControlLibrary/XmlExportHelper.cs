/*
 * Builds Italian electronic-invoice XML files in the FatturaElettronica v1.2 namespace from Bill
 * objects, saves them into an export folder and can then open that folder or e-mail the files. The
 * list overload first fills the shared static PEC dictionary, prepares the folder and calls
 * GenerateXML once per bill, collecting the returned paths for SendEmailWithAttachments.
 * GenerateXML reads that dictionary, writes the current options.ProgressivoInvio and then advances
 * it, so each following bill in the batch gets the next number. It builds the header
 * (transmission, supplier, customer) and the body (general data, lines, VAT summary, payment)
 * through CreateElement and AddSimpleItem, whose call order is the element order in the file.
 * Errors and missing customer data are reported through message boxes, and the alert flag keeps
 * its value across exports for the life of the process.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brividor.GenericDatabaseLibrary;
using Brividor.VelriTra;
using Brividor.CommonElleliaHelpers;
using System.Xml;
using System.Net.Mail;
using System.Web;
using System.Net;
using System.Diagnostics;
using System.IO;
using System.Net.Mime;
using System.Globalization;

namespace Brividor.Billing.BillingControlLibrary
{
    /// <summary>
    /// Static helper whose fields keep their values between exports: the PEC dictionary is rebuilt
    /// on each PEC-enabled export, while the missing-data alert flag is only ever switched off.
    /// </summary>
    public static class XmlExportHelper
    {
        /// <summary>
        /// Invariant culture keeps a dot as the decimal separator whatever the machine's regional
        /// settings, so 12.5 formatted with "#####0.00" gives "12.50" and never "12,50".
        /// </summary>
        static CultureInfo _ci = CultureInfo.InvariantCulture;

        /// <summary>
        /// Maps ClientID to a stored PEC or recipient code; keys are added with null values and
        /// passed to clientsDB.GetClientsPecs, and GenerateXML treats a value that is still null or
        /// empty as having no PEC.
        /// </summary>
        static Dictionary<int, string> _clientsPecs = new Dictionary<int, string>();
         
        /// <summary>
        /// Indexed directly by bill.PaymentMethod and read only when that value is above zero; it
        /// has 24 entries (indexes 0 to 23), and index 8 holds an empty string, which produces an
        /// empty ModalitaPagamento element.
        /// </summary>
        static string[] _paymentMethodsStrings = { "", "MP05", "MP05", "MP08", "MP01", "MP12", "MP05",
        "MP05", "", "MP08", "MP08", "MP08", "MP12", "MP12", "MP12", "MP12", "MP12", "MP12", "MP12",
        "MP05", "MP05", "MP08", "MP08", "MP05"};

        /// <summary>
        /// The missing address data alert is shown for every invoice
        /// until the user answers No to it
        /// </summary>
        static bool _firstClientIDTaxCode2Alert = true;

        /// <summary>
        /// Wraps the single bill in a one-element list, so every step, including the completion
        /// count of 1, is taken by the list overload.
        /// </summary>
        public static void ExportFattureElettroniche(Bill bill,
            FatturaElettronicaOptions options, IClientSupplier clientsDB, bool showCompletionAlert = true,
            string numeroOrdine = null)
        {
            ExportFattureElettroniche(new List<Bill>() { bill }, 
                options, clientsDB, showCompletionAlert, numeroOrdine);
        }
        /// <summary>
        /// Exports the bills in list order into a single folder and mutates
        /// options.ProgressivoInvio along the way, so the caller sees the advanced counter
        /// afterwards; the completion alert, folder opening and e-mail run even when the loop stops
        /// early.
        /// </summary>
        public static void ExportFattureElettroniche(List<Bill> bills, 
            FatturaElettronicaOptions options, IClientSupplier clientsDB, bool showCompletionAlert = true,
            string numeroOrdine = null)
        {
            //trasforma la lista di pecs in un dizionario in modo da recuperare le pec
            //con un unica query al DB
            if (options.UseClientPEC)
            {
                // Cleared on each export so only this batch's clients are looked up and a value
                // from an earlier export is not reused.
                _clientsPecs.Clear();
                foreach (var item in bills)
                {
                    // The key check is needed because Dictionary.Add throws on a duplicate key;
                    // bills for clients 5, 5 and 9 give the two keys 5 and 9.
                    if (!_clientsPecs.ContainsKey(item.ClientID))
                        _clientsPecs.Add(item.ClientID, null);
                }
                // GenerateXML reads these values only under the same UseClientPEC condition, so
                // with the option off the dictionary is neither refreshed nor consulted.
                clientsDB.GetClientsPecs(_clientsPecs);
            }

            string folder = options.ExportFolder;

            //crea la cartella di export
            if (!System.IO.Directory.Exists(folder))
            {
                // A failure creating the base folder aborts the whole export before any file is
                // written; creation of the timestamped subfolder further down is not wrapped, so
                // its exception reaches the caller.
                try
                {
                    System.IO.DirectoryInfo di = System.IO.Directory.CreateDirectory(folder);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Impossibile creare la cartella per l'export delle fatture elettroniche: " + ex.Message);
                    return;
                }
            }

            if (options.CreateSubFolder)
            {
                // Each export gets its own subfolder named with two-digit day, month, hour, minute
                // and second plus the four-digit year; two exports in the same second land in the
                // same folder.
                folder = string.Format("{0}\\{1:ddMMyyyyHHmmss}", options.ExportFolder, DateTime.Now);
            }

            if (!System.IO.Directory.Exists(folder))
            {
                System.IO.DirectoryInfo di = System.IO.Directory.CreateDirectory(folder);
            }

            // Holds paths only for bills whose XML was saved, and it is this list, not the bills,
            // that becomes the e-mail attachments.
            List<string> filenames = new List<string>();

            foreach (Bill bill in bills)
            {
                try
                {
                    string fileName = GenerateXML(bill, options, folder, numeroOrdine);
                    filenames.Add(fileName);
                }
                catch (Exception ex)
                {

                    // Yes continues with the next bill and No leaves the loop; GenerateXML has
                    // already shown its own error box before this prompt appears.
                    if (MessageBox.Show("Errore: " + ex.Message, "Errore",
                        MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                    {
                        break;
                    }
                }
            }

            if (showCompletionAlert)
            {
                // Reports bills.Count, the number of bills passed in, not the number of files
                // written.
                DialogResult dr = MessageBox.Show(string.Format("Esportazione di {0} fatture elettroniche completata", bills.Count));
            }

            if (options.OpenFolderAfterExporting)
            {
                // Passing a folder path to Process.Start opens it in the Windows shell.
                Process.Start(folder);
            }
            if (options.SendViaEmail)
            {
                // Only the successfully written paths are sent; with none written the mail is
                // still sent without attachments.
                SendEmailWithAttachments(options, filenames);
            }
        }

        /// <summary>
        /// Restituisce il path 
        /// </summary>
        private static string GenerateXML(Bill bill,
            FatturaElettronicaOptions options, string exportFolder, 
            string numeroOrdine = null)
        {
            // Builds one invoice document, saves it and returns its path; side effects are the
            // ProgressivoInvio increment and the possible missing-data alert, and any exception is
            // shown in a message box and then rethrown to the export loop.
            try
            {
                XmlDocument doc = new XmlDocument();
                // Only the root carries the "p" prefix and namespace; children are created without
                // a namespace, and because no default namespace is declared they serialize
                // unprefixed and outside it.
                XmlElement el = doc.CreateElement("p:FatturaElettronica", "http://ivaservizi.agenziaentrate.gov.it/docs/xsd/fatture/v1.2");
                el.SetAttribute("xmlns:ds", "http://www.w3.org/2000/09/xmldsig#");
                el.SetAttribute("xmlns:p", "http://ivaservizi.agenziaentrate.gov.it/docs/xsd/fatture/v1.2");
                el.SetAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
                //il parametro FormatoTrasmissione definisce il tipo di fattura
                el.SetAttribute("versione", options.FormatoTrasmissione);

                // Created with its namespace so it serializes as xsi:schemaLocation, bound to the
                // xsi prefix declared just above.
                XmlAttribute att = doc.CreateAttribute("xsi", "schemaLocation", "http://www.w3.org/2001/XMLSchema-instance");
                att.Value = "http://www.w3.org/2001/XMLSchema-instance";
                el.Attributes.Append(att);

                XmlNode node = doc.AppendChild(el);

                    // The variable named datiTrasmissione holds the header element;
                    // DatiTrasmissione, CedentePrestatore and CessionarioCommittente are all
                    // appended to it, and indentation follows the XML nesting.
                    XmlElement datiTrasmissione = doc.CreateElement("FatturaElettronicaHeader");
                    XmlNode xdt = el.AppendChild(datiTrasmissione);
                        XmlElement dt = doc.CreateElement("DatiTrasmissione");
                        datiTrasmissione.AppendChild(dt);
                            XmlElement idTrasmittente = CreateElement(doc, dt, "IdTrasmittente");
                                CreateElement(doc, idTrasmittente, "IdPaese", options.PaeseTrasmittente);
                                CreateElement(doc, idTrasmittente, "IdCodice", options.CodiceTrasmittente);

                            //incrementa il progressivo invio
                            string progr = options.ProgressivoInvio;
                            // A numeric value is zero-padded to five digits, so "42" becomes
                            // "00042"; a non-numeric value is written unchanged and also used
                            // unchanged in the short file name.
                            int progrIntero = 0;
                            if (int.TryParse(progr, out progrIntero))
                                progr = string.Format("{0:00000}", progrIntero);
                            
                            CreateElement(doc, dt, "ProgressivoInvio", progr);
                            CreateElement(doc, dt, "FormatoTrasmissione", options.FormatoTrasmissione);

                            // With UseClientPEC the recipient data comes from the per-client
                            // dictionary filled by the caller; a client missing from it is handled
                            // like an empty PEC.
                            if (options.UseClientPEC)
                            {
                                string pec = null;
                                if (_clientsPecs.ContainsKey(bill.ClientID))
                                {
                                    pec = _clientsPecs[bill.ClientID];
                                }
                                // An empty PEC, or any e-mail address, means no
                                // recipient code: the seven-zero code is written, followed by the
                                // PEC only when one exists. Any other stored value is taken to be
                                // the recipient code itself and written as CodiceDestinatario.
                                if (string.IsNullOrEmpty(pec) || pec.Contains("@"))
                                {
                                    //tipicamente se pec è vuota
                                    XmlElement cod = CreateElement(doc, dt, "CodiceDestinatario", "0000000");

                                    if (!string.IsNullOrEmpty(pec))
                                    CreateElement(doc, dt, "PECDestinatario", pec);
                                }
                                else
                                {
                                    CreateElement(doc, dt, "CodiceDestinatario", pec);
                                }

                            }
                            else
                            {
                                // Without UseClientPEC every invoice in the batch gets the same
                                // recipient code and optional PEC taken from options.
                                XmlElement cod = CreateElement(doc, dt, "CodiceDestinatario", options.CodiceDestinatario);

                                if (!string.IsNullOrEmpty(options.PecDestinatario))
                                {
                                    XmlElement pec = CreateElement(doc, dt, "PECDestinatario", options.PecDestinatario);
                                }
                            	
                            }

                            // The counter is advanced only after it has been written, so after
                            // "00042" the next bill in the same batch gets 43, written as "00043";
                            // a non-numeric value is left unchanged.
                            int i = 0;
                            if (int.TryParse(options.ProgressivoInvio, out i))
                            {
                                i++;
                                options.ProgressivoInvio = i.ToString();
                            }

                        // Supplier data comes entirely from options and is identical for every
                        // bill.
                        XmlElement cedentePrestatore = CreateElement(doc, datiTrasmissione, "CedentePrestatore");
                            XmlElement datiAnagrafici1 = CreateElement(doc, cedentePrestatore, "DatiAnagrafici");
                                XmlElement idFiscaleIva1 = CreateElement(doc, datiAnagrafici1, "IdFiscaleIVA");
                                    XmlElement idPaese = CreateElement(doc, idFiscaleIva1, "IdPaese", options.PartitaIVAPaese);
                                    XmlElement iva = CreateElement(doc, idFiscaleIva1, "IdCodice", options.PartitaIVA);
                                // CodiceFiscale is added only when configured, and it sits between
                                // IdFiscaleIVA and Anagrafica inside DatiAnagrafici.
                                if (!string.IsNullOrEmpty(options.PrestatoreCodiceFiscale))
                                {                                
                                    XmlElement cf = CreateElement(doc, datiAnagrafici1, "CodiceFiscale", options.PrestatoreCodiceFiscale);
                                }
                                // The empty string, like null, makes CreateElement add no text, so
                                // Anagrafica is a pure container.
                                XmlElement anagrafica = CreateElement(doc, datiAnagrafici1, "Anagrafica", "");
                                    XmlElement denominazione = CreateElement(doc, anagrafica, "Denominazione", options.Denominazione);
                            // Despite its indentation, RegimeFiscale is appended to DatiAnagrafici
                            // after Anagrafica, not to CedentePrestatore.
                            XmlElement indCedente = CreateElement(doc, datiAnagrafici1, "RegimeFiscale", options.RegimeFiscale);

                            XmlElement sede1 = CreateElement(doc, cedentePrestatore, "Sede", null);
                                XmlElement indirizzo1 = CreateElement(doc, sede1, "Indirizzo", options.Indirizzo);
                                XmlElement cap1 = CreateElement(doc, sede1, "CAP", options.CAP);
                                XmlElement comune1 = CreateElement(doc, sede1, "Comune", options.Comune);
                                // The province is uppercased, so "mi" becomes "MI"; a null or
                                // empty value passes through and yields an empty Provincia
                                // element.
                                string provinciaCedente = options.Provincia;
                                if (!string.IsNullOrEmpty(provinciaCedente))
                                {
                                    provinciaCedente = provinciaCedente.ToUpper();
                                }
                                XmlElement provincia1 = CreateElement(doc, sede1, "Provincia", provinciaCedente);
                                XmlElement nazione1 = CreateElement(doc, sede1, "Nazione", options.Nazione);

                    // Customer block; the supplier variables below are reused for it, which does
                    // not disturb the supplier elements already attached to the document.
                    XmlElement cessionarioCommittente = CreateElement(doc, datiTrasmissione, "CessionarioCommittente", null);

                    datiAnagrafici1 = CreateElement(doc, cessionarioCommittente, "DatiAnagrafici");

                    //come prima gestisco il tax code 2 diverso dall' IdFiscaleIVA - certe volte può succedere (es. client 12)
                    //e va specificato in un elemento a parte
                    //Dovrebbe essere formato da un prefisso internazionale di due lettere
                    //seguito da 11 numeri - come la prima gestisco un eccezione
                    if (!string.IsNullOrEmpty(bill.ClientTaxIDNumber2))
                    {
                        // IdFiscaleIVA is written for the customer only when a second tax number
                        // exists; otherwise only CodiceFiscale identifies them.
                        idFiscaleIva1 = CreateElement(doc, datiAnagrafici1, "IdFiscaleIVA");
                        string stringPaese = "IT";
                        string codiceFiscale = bill.ClientTaxIDNumber2;
                        
                        //gestisce gli internazionali
                        if (char.IsLetter(bill.ClientTaxIDNumber2[0]))
                        {
                            // A leading letter marks a country prefix, so "DE123456789" gives
                            // IdPaese "DE" and IdCodice "123456789", while "01234567890" keeps
                            // "IT"; a value of a single letter makes Substring throw and the bill
                            // fails through the catch.
                            stringPaese = codiceFiscale.Substring(0, 2);
                            codiceFiscale = codiceFiscale.Substring(2);
                        }

                        idPaese = CreateElement(doc, idFiscaleIva1, "IdPaese", stringPaese);
                        iva = CreateElement(doc, idFiscaleIva1, "IdCodice", codiceFiscale);
                    }

                    // The tax code is stripped of spaces and uppercased, so "ab 12 cd" is written
                    // as "AB12CD"; without one, no CodiceFiscale element is created.
                    string taxCodeFixed = bill.ClientTaxIDNumber;
                    
                    if (!string.IsNullOrEmpty(taxCodeFixed))
                    {
                        taxCodeFixed = taxCodeFixed.Replace(" ", "").ToUpper();
                        XmlElement cf = CreateElement(doc, datiAnagrafici1, "CodiceFiscale", taxCodeFixed);
                    }
                        anagrafica = CreateElement(doc, datiAnagrafici1, "Anagrafica", null);
                        // Companies get a single Denominazione from the full name, while people
                        // get separate Nome and Cognome elements.
                        if (bill.ClientIsSociety)
                        {
                            denominazione = CreateElement(doc, anagrafica, "Denominazione", bill.ClientFullName);
                        }
                        else
                        {
                            XmlElement nome = CreateElement(doc, anagrafica, "Nome", bill.ClientName);
                            XmlElement cognome = CreateElement(doc, anagrafica, "Cognome", bill.ClientSurname);
                        }

                    // Starts as null; string += on null yields just the appended text, so each
                    // missing field adds one line and the result stays null when nothing is
                    // missing.
                    string billAddressWarnings = null;

                    sede1 = CreateElement(doc, cessionarioCommittente, "Sede", null);
                    
                    indirizzo1 = CreateElement(doc, sede1, "Indirizzo", bill.ClientAddressNoNumber);
                    // NumeroCivico is omitted entirely when empty, and that absence is recorded as
                    // a warning.
                    if (!string.IsNullOrEmpty(bill.ClientAddressNumber))
                    {
                        XmlElement civico1 = CreateElement(doc, sede1, "NumeroCivico", bill.ClientAddressNumber);
                    }
                    else
                    {
                        billAddressWarnings += "\r\n - numero civico non presente";
                    }

                    cap1 = CreateElement(doc, sede1, "CAP", bill.ClientPostalCode);
                    XmlElement comune3 = CreateElement(doc, sede1, "Comune", bill.ClientCity);
                    provinciaCedente = bill.ClientProvince;
                    if (!string.IsNullOrEmpty(provinciaCedente))
                    {
                        provinciaCedente = provinciaCedente.ToUpper();
                    }
                    else
                    {
                        billAddressWarnings += "\r\n - provincia non presente";
                    }

                    XmlElement provincia3 = CreateElement(doc, sede1, "Provincia", provinciaCedente);
                    // Nazione is always "IT" for the customer, even when a foreign prefix was read
                    // from the second tax number above.
                    XmlElement nazione3 = CreateElement(doc, sede1, "Nazione", "IT");

                    // These checks only add warnings; the CAP, Comune and Indirizzo elements have
                    // already been written, empty if the data is missing.
                    if (string.IsNullOrEmpty(bill.ClientPostalCode))
                    {
                        billAddressWarnings += "\r\n - CAP non presente";
                    }

                    if (string.IsNullOrEmpty(bill.ClientCity))
                    {
                        billAddressWarnings += "\r\n - Comune non presente";
                    }

                    if (string.IsNullOrEmpty(bill.ClientAddressNoNumber))
                    {
                        billAddressWarnings += "\r\n - Indirizzo non presente";
                    }

                // The body holds DatiGenerali, DatiBeniServizi and, when enabled, DatiPagamento,
                // in that order.
                XmlElement corpoFattura = doc.CreateElement("FatturaElettronicaBody");
                XmlNode corpo = el.AppendChild(corpoFattura);
                    XmlElement xdg = doc.CreateElement("DatiGenerali");
                    corpoFattura.AppendChild(xdg);
                        XmlElement doct = CreateElement(doc, xdg, "DatiGeneraliDocumento", null);
                        //BillType
                        if (bill.Type == BillType.Bill)
                        {
                            // Ordinary bills use the configured document code and refunds a fixed
                            // one; any other BillType gets no TipoDocumento element.
                            XmlElement td = CreateElement(doc, doct, "TipoDocumento", options.CodiceFattura);
                        }
                        else if (bill.Type == BillType.Refund)
                        {
                            XmlElement td = CreateElement(doc, doct, "TipoDocumento", "TD04");
                        }
                        XmlElement div = CreateElement(doc, doct, "Divisa", options.Divisa);
                        XmlElement data = CreateElement(doc, doct, "Data", bill.Date.ToString("yyyy-MM-dd"));

                        XmlElement numero = CreateElement(doc, doct, "Numero", bill.NumberWithSuffix);

                    //se numero ordine allora
                    if (numeroOrdine != null)
                    {
                        // DatiOrdineAcquisto goes into DatiGenerali after DatiGeneraliDocumento,
                        // and the one order number is used for every bill in the batch; later
                        // blocks that target doct still end up inside DatiGeneraliDocumento.
                        XmlElement datiOrdine = CreateElement(doc, xdg, "DatiOrdineAcquisto", null);
                        XmlElement IdDocumento = CreateElement(doc, datiOrdine, "IdDocumento", numeroOrdine);
                    }

                if (bill.HasRitenuta)
                {
                    // The rate defaults to 20 and is replaced by the first total row whose
                    // uppercased name contains RITENUTA and whose operation is Percent; a row
                    // "Ritenuta" with percent 4 gives an AliquotaRitenuta of 4.00.
                    double ritenutaVal = 20d;
                    double ritenuta = bill.Ritenuta;

                    foreach (TotalRow row in bill.TotalRows)
                    {
                        if (row.Name.ToUpper().Contains("RITENUTA"))
                        {
                            if (row.OperationToPerform == Operation.Percent)
                            {
                                ritenutaVal = row.CustomValue;
                                break;
                            }
                        }
                        
                    }

                    XmlElement ritenutaA = CreateElement(doc, doct, "DatiRitenuta", null);
                    XmlElement ritenutaA0 = CreateElement(doc, ritenutaA, "TipoRitenuta", options.RitenutaTipoRitenuta);
                    // The amount comes straight from bill.Ritenuta and is not recomputed from the
                    // rate found above.
                    XmlElement ritenutaA1 = CreateElement(doc, ritenutaA, "ImportoRitenuta", ritenuta.ToString("#####0.00", _ci));
                    XmlElement ritenutaA2 = CreateElement(doc, ritenutaA, "AliquotaRitenuta", ritenutaVal.ToString("#####0.00", _ci));
                    XmlElement ritenutaA3 = CreateElement(doc, ritenutaA, "CausalePagamento", options.RitenutaCausalePagamento);

                }


                if (bill.HasStamp)
                {
                    XmlElement dati = CreateElement(doc, doct, "DatiBollo", null);
                    // BolloVirtuale is written as "SI" or "NO" from the VirtualStamp option, and
                    // ImportoBollo is the bill's stamp amount.
                    XmlElement imbollo0 = CreateElement(doc, dati, "BolloVirtuale", options.VirtualStamp ? "SI" : "NO");
                    XmlElement imbollo1 = CreateElement(doc, dati, "ImportoBollo", bill.Stamps.ToString("#####0.00", _ci));
                }

                double totDoc;
                // Without withholding the document total is FinalTotal as is; with it, the
                // withheld amount is added back in the branch below.
                if (!bill.HasRitenuta)
                {
                    XmlElement importoTotale = CreateElement(doc, doct, "ImportoTotaleDocumento", bill.FinalTotal.ToString("#####0.00", _ci));
                }
                else
                {
                    totDoc = bill.FinalTotal;
                    // The total is rebuilt by adding back the bill's withholding amount.
                    // For example, FinalTotal 800 and Ritenuta 200 give 1000.00.
                    double ritenutaDouble = bill.Ritenuta;
                    totDoc += ritenutaDouble;

                    XmlElement importoTotale = CreateElement(doc, doct, "ImportoTotaleDocumento", totDoc.ToString("#####0.00", _ci));
                }

                XmlElement causale = CreateElement(doc, doct, "Causale", options.Causale);

                xdg = doc.CreateElement("DatiBeniServizi");
                corpoFattura.AppendChild(xdg);

                // Keyed by VAT percentage and holding the sum of item.Amount; items at 22% of 100
                // and 50 plus one at 0% of 30 give {22: 150, 0: 30}, one DatiRiepilogo each.
                Dictionary<double, double> vatPercentages = new Dictionary<double, double>();
                int lineCounter = 0;
                foreach (BillItem item in bill.Items)
                {
                    if (!vatPercentages.ContainsKey(item.VatPercent))
                    {
                        vatPercentages.Add(item.VatPercent, item.Amount);
                    }
                    else
                    {
                        vatPercentages[item.VatPercent] += item.Amount;
                    }

                    // The placeholder becomes a CRLF, and the replacement is stored back into the
                    // bill item, so the caller's Bill object is changed too.
                    if (item.Description.Contains("<$PrestazioniSeconda>"))
                    {
                        item.Description = item.Description.Replace("<$PrestazioniSeconda>", "\r\n");
                    }

                    // lineCounter++ + 1 yields 1-based line numbers (1, 2, 3...), and the nature
                    // code is "N" plus NaturaEsenzione + 1, so 0 gives "N1"; the line total passed
                    // is UnitPrice × Quantity, while the summary above sums Amount.
                    AddSimpleItem(doc, xdg, lineCounter++ + 1, item.Description,
                        item.Quantity, item.UnitPrice, item.UnitPrice * item.Quantity,
                        item.VatPercent, "N" + (options.NaturaEsenzione + 1), bill.HasRitenuta);
                }

                //bollo inserito come articolo della fattura
                if (bill.HasStamp)
                {
                    // The stamp becomes an invoice line only with UseStampLine; otherwise it
                    // appears only in DatiBollo.
                    if (options.UseStampLine)
                    {
                        // With NaturaEsenzione 0 the stamp amount is merged into the 0% summary
                        // entry; with any other setting it gets a separate summary block after the
                        // loop below.
                        if (options.NaturaEsenzione == 0)
                            vatPercentages[0.0] += bill.Stamps;

                        // The stamp line has quantity 1, unit price and total equal to the stamp
                        // amount, 0% VAT and a nature code taken from NaturaEsenzioneBollo.
                        AddSimpleItem(doc, xdg, lineCounter++ + 1, options.VirtualStamp ? "Imposta di bollo" : "Bollo Assolto",
                            1.0, bill.Stamps, bill.Stamps,
                            0.0, "N" + (options.NaturaEsenzioneBollo + 1), bill.HasRitenuta);
                    }
                }
                

                //qui viene autogenerato il riepilogo in base alle varie percentuali
                foreach (KeyValuePair<double, double> pair in vatPercentages)
                {
                    // Summary entries come out in the dictionary's order, which here follows the
                    // order in which each rate first appeared among the items.
                    double perc = pair.Key;
                    double val = pair.Value;

                    XmlElement datiRiepilogo = CreateElement(doc, xdg, "DatiRiepilogo", null);
                    var aliquotaIVA = CreateElement(doc, datiRiepilogo, "AliquotaIVA", perc.ToString("#####0.00", _ci));

                    // Natura is written only for the 0% entry and always uses NaturaEsenzione,
                    // even when stamps were merged into it.
                    if (perc == 0.0)
                    {
                        var natura = CreateElement(doc, datiRiepilogo, "Natura", "N" + (options.NaturaEsenzione + 1));
                    }

                    XmlElement imponibileImporto = CreateElement(doc, datiRiepilogo, "ImponibileImporto", val.ToString("#####0.00", _ci));
                    // Tax is computed on the summed taxable amount, so 150 at 22% gives 33.00;
                    // rounding happens only in the two-decimal format.
                    XmlElement imposta = CreateElement(doc, datiRiepilogo, "Imposta", (val * perc / 100.0).ToString("#####0.00", _ci));

                    if (perc != 0)
                    {
                        // options.EsigibilitaIVA indexes this array, so 0, 1 and 2 select "I", "D"
                        // and "S" and any other value throws.
                        string[] esigibilitaIVA = { "I", "D", "S" };
                        XmlElement esigibilita = CreateElement(doc, datiRiepilogo, "EsigibilitaIVA", esigibilitaIVA[options.EsigibilitaIVA]);
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(options.RiferimentoNormativo))
                        {
                            XmlElement riferimento = CreateElement(doc, datiRiepilogo, "RiferimentoNormativo",
                                options.RiferimentoNormativo);
                        }
                    }
                }


                if (bill.HasStamp)
                {
                    if (options.UseStampLine)
                    {
                        if (options.NaturaEsenzione != 0)
                        {
                            // Separate 0% summary for the stamp line, mirroring the line's
                            // NaturaEsenzioneBollo nature code and carrying a zero tax.
                            XmlElement datiRiepilogo = CreateElement(doc, xdg, "DatiRiepilogo", null);
                            XmlElement aliquotaIVA = CreateElement(doc, datiRiepilogo, "AliquotaIVA", 0.0.ToString("#####0.00", _ci));
                            XmlElement naturaBollo = CreateElement(doc, datiRiepilogo, "Natura", "N" + (options.NaturaEsenzioneBollo + 1));
                            XmlElement imponibileImporto = CreateElement(doc, datiRiepilogo, "ImponibileImporto", bill.Stamps.ToString("#####0.00", _ci));
                            XmlElement imposta = CreateElement(doc, datiRiepilogo, "Imposta", 0.0.ToString("#####0.00", _ci));

                            // NaturaEsenzioneBollo 3 (written as "N4") gets a fixed reference
                            // text; every other value gets a single space, which is not empty, so
                            // CreateElement still writes it as text.
                            if (options.NaturaEsenzioneBollo == 3)
                            {
                                var riferimento = CreateElement(doc, datiRiepilogo, "RiferimentoNormativo", "Escluso ex-art.15 c. 1 n. 13 Dpr 633/72");
                            }
                            else
                            {
                                var riferimento = CreateElement(doc, datiRiepilogo, "RiferimentoNormativo", " ");
                            }
                        }
                    }
                }


                // DatiPagamento is written only when the bill has a payment method above zero and
                // the option is on, and it always uses the fixed condition code "TP02".
                if (bill.PaymentMethod > 0)
                {
                    if (options.IncludePaymentMethod)
                    {
                        XmlElement dp = doc.CreateElement("DatiPagamento");
                        XmlNode s = corpoFattura.AppendChild(dp);

                        XmlElement condizioniPagamento = CreateElement(doc, dp, "CondizioniPagamento", "TP02");

                            XmlElement dettaglioPagamento = doc.CreateElement("DettaglioPagamento");
                            dp.AppendChild(dettaglioPagamento);

                            XmlElement modalitaPagamento = CreateElement(doc, dettaglioPagamento, "ModalitaPagamento", _paymentMethodsStrings[bill.PaymentMethod]);
                            // The payment amount is FinalTotal, without the withholding added back
                            // that ImportoTotaleDocumento includes.
                            XmlElement importoPagamento = CreateElement(doc, dettaglioPagamento, "ImportoPagamento", bill.FinalTotal.ToString("#####0.00", _ci));
                    }
                }

                // Paths are joined with a backslash, so exportFolder must not end with one or the
                // name gets a doubled separator.
                string outputFilename = "";
                
                if (options.UseExtendedFileName)
                {
                    // The extended name combines the bill date, number, suffix and client name, so
                    // number 15, suffix "B" and client "ClientName" end in
                    // "_n_15B_ClientName.xml".
                    outputFilename = string.Format("{0}\\{1:dd-MM-yyyy}_n_{2}{3}_{4}.xml",
                        exportFolder, bill.Date, bill.Number, bill.Suffix, bill.ClientFullName);
                }
                else
                {

                    // The short name combines the supplier country, VAT number and the padded
                    // progressive, so "IT", "01234567890" and "00042" give
                    // "IT01234567890_00042.xml".
                    outputFilename = string.Format("{0}\\{1}{2}_{3}.xml",
                        exportFolder, options.PartitaIVAPaese, options.PartitaIVA, progr);
                }

                // The file is saved before the missing-data alert, so it exists whatever the user
                // answers.
                doc.Save(outputFilename);

                // The alert appears only while the static flag is still true; Yes keeps alerts on
                // for the next bills, and neither answer stops the export or removes the saved
                // file.
                if (!string.IsNullOrEmpty(billAddressWarnings) && _firstClientIDTaxCode2Alert)
                {
                    string message = billAddressWarnings + "\r\n \r\nVuoi interrompere l'export?";
                    if (MessageBox.Show(message,
                        string.Format("Fatt. n. {0} del {1} - {2} - dati mancanti", bill.NumberWithSuffix, bill.Date.ToShortDateString(),
                        bill.ClientFullName), MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                    {
                        // Because the flag is static and never set back to true here, answering No
                        // silences these alerts for all later exports in the same process.
                        _firstClientIDTaxCode2Alert = false;
                    }
                }

                return outputFilename;
            }
            catch (Exception ex)
            {
                // The error is shown here and then rethrown, so the export loop shows its own
                // Yes/No prompt next.
                DialogResult dr = MessageBox.Show("Errore: " + ex.Message);
                throw ex;
            }

        }


        /// <summary>
        /// Appends one DettaglioLinee under DatiBeniServizi; its child elements are created in a
        /// fixed order, ending with the optional Ritenuta and Natura elements.
        /// </summary>
        private static void AddSimpleItem(XmlDocument doc, XmlElement xDatiDettaglioLinea, int lineNumber,
            string description, double qty, double unitPrice, double totalValue, 
            double vatPercentage, string naturaEsenzione, bool hasRitenuta = false)
        {
            XmlElement dettaglioLinee = CreateElement(doc, xDatiDettaglioLinea, "DettaglioLinee", null);
            XmlElement numeroLinea = CreateElement(doc, dettaglioLinee, "NumeroLinea", lineNumber.ToString());
            // A description shorter than 1000 characters is written once; a longer one is split
            // into the first 1000 and up to 1000 more, so a 2500-character text loses its last 500
            // and one of exactly 1000 gets an empty second Descrizione.
            if (description.Length < 1000)
            {
                XmlElement descrizione = CreateElement(doc, dettaglioLinee, "Descrizione", description);
            }
            else
            {
                XmlElement descrizione = CreateElement(doc, dettaglioLinee, "Descrizione", description.Substring(0, 1000));
                XmlElement descrizioneSeguito = CreateElement(doc, dettaglioLinee, "Descrizione",
                    description.Substring(1000, Math.Min(1000, description.Length - 1000)));
            }
            XmlElement quantita = CreateElement(doc, dettaglioLinee, "Quantita", qty.ToString("#####0.00", _ci));
            XmlElement prezzoUnitario = CreateElement(doc, dettaglioLinee, "PrezzoUnitario", unitPrice.ToString("#####0.00", _ci));
            XmlElement prezzoTotale = CreateElement(doc, dettaglioLinee, "PrezzoTotale", totalValue.ToString("#####0.00", _ci));
            XmlElement aliquotaIVA = CreateElement(doc, dettaglioLinee, "AliquotaIVA", vatPercentage.ToString("#####0.00", _ci));

            // Every line of a bill with withholding is flagged, including the stamp line added by
            // GenerateXML.
            if (hasRitenuta)
            {
                XmlElement ritenuta = CreateElement(doc, dettaglioLinee, "Ritenuta", "SI");
            }

            // Natura is added only for zero-VAT lines, using the code the caller built.
            if (vatPercentage == 0.0)
            {
                XmlElement natura = CreateElement(doc, dettaglioLinee, "Natura", naturaEsenzione);
            }
        }

        /// <summary>
        /// The new element is appended to its parent at once, so the order of calls sets the order
        /// in the file; a null or empty value leaves it without text, which serializes as an empty
        /// element such as &lt;Provincia /&gt;.
        /// </summary>
        private static XmlElement CreateElement(XmlDocument doc, XmlElement parent, string newNodeTag, string value = null)
        {
            XmlElement f = doc.CreateElement(newNodeTag);
            XmlNode xsdi = parent.AppendChild(f);

            if (!string.IsNullOrEmpty(value))
            {
                XmlNode istat = f.AppendChild(doc.CreateTextNode(value));
            }
            
            return f;
        }

        /// <summary>
        /// Sends all exported files in one message through the configured SMTP account, with a
        /// splash screen shown during the synchronous send and the result reported in a message
        /// box.
        /// </summary>
        public static void SendEmailWithAttachments(FatturaElettronicaOptions options, List<string> attachmentFilenames)
        {
            
            // With invalid e-mail settings the user is told to configure an account and nothing is
            // sent.
            if (!options.EmailSettings.Valid)
            {
                DialogResult dr = MessageBox.Show("Per poter inviare la mail bisogna prima selezionare un account email corretto!" +
                    "\r\nDal menù Anagrafiche -> Account Email - configurare un nuovo profilo funzionante. Grazie.");
                return;
            }

            // The splash screen starts before the message is built; both the success and failure
            // branches of the send close it.
            SplashScreen.StatusText = @"Attendere, trasferimento in corso... ";
            SplashScreen.AutoAdvanceProgress = 4;
            SplashScreen.StartSplashScreen(true, false, false, true);


            SmtpClient SmtpServer = new SmtpClient();

            NetworkCredential basicCredential =
                new NetworkCredential(options.EmailSettings.UserName,
                    options.EmailSettings.Password);

            MailMessage mail = new MailMessage();
            // The sender address is the account's user name, which must therefore be a valid
            // e-mail address.
            MailAddress myAddress = new MailAddress(options.EmailSettings.UserName);

            //configurazione smpt server
            SmtpServer.Host = options.EmailSettings.SmtpServer;
            SmtpServer.UseDefaultCredentials = false;
            SmtpServer.Credentials = basicCredential;
            // Five minutes (300000 ms) allows large batches of attachments to upload.
            SmtpServer.Timeout = 5 * 60 * 1000;
            SmtpServer.EnableSsl = options.EmailSettings.UseSSL;
            // A port of 0 leaves SmtpClient's default port in place.
            if (options.EmailSettings.Port != 0)
            {
                SmtpServer.Port = options.EmailSettings.Port;
            }
            //configurazione mail

            mail.From = myAddress;
            mail.Subject = "Invio automatico fatture elettroniche";
            mail.IsBodyHtml = false;

            mail.Body = "Grazie per aver inviato le fatture elettroniche";

            // Only a single configured recipient receives the invoices.
            mail.To.Add(options.EmailRecipient);

            // With a null list the mail is sent with no attachments.
            if (attachmentFilenames != null)
            {
                foreach (string filename in attachmentFilenames)
                {
                    mail.Attachments.Add(new System.Net.Mail.Attachment(filename));
                }
            }

            try
            {
                // Send blocks until the server accepts the message or the timeout expires.
                SmtpServer.Send(mail);
                SplashScreen.CloseForm();
                DialogResult dr = MessageBox.Show("Messaggio inviato correttamente!");
                
            }
            catch (Exception ex)
            {
                // Any sending error closes the splash screen and is shown to the user; it is not
                // rethrown.
                SplashScreen.CloseForm();
                DialogResult dr =
                    MessageBox.Show(ex.Message, "Attenzione, errore interno all'applicazione");
            }
        }
    }
}
