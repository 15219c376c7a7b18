/*
 * Shows a modal settings dialog for exporting electronic invoices and edits a
 * FatturaElettronicaOptions object that the caller owns. The constructor builds the controls,
 * shows a one-time notice and then copies every option into a control. The OK button's click
 * handler checks the required fields, the sending number and, for batches, manual numbering, and
 * resets DialogResult to None to keep the form open when a check fails. When the form closes with
 * OK still set, the closing handler copies every control back into the same options object. Small
 * information buttons each show one resource-string message, and the e-mail button edits the mail
 * account and recipient on the options directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using BillPrinting;

namespace Brividor.Billing.BillingControlLibrary
{
    /// <summary>
    /// Dialog that edits a FatturaElettronicaOptions in place. The constructor fills the controls
    /// from the options, and the values go back to the same object only when the dialog closes with
    /// OK. The e-mail settings and recipient are the exception: they are written as soon as their
    /// sub-dialogs are confirmed.
    /// </summary>
    public class FatturaElettronicaExportDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shared options object, changed in place. The caller sees the edits through its own
        /// reference, with no copy made.
        /// </summary>
        private FatturaElettronicaOptions _options;
        /// <summary>
        /// Number of bills about to be exported. It is only used to decide whether to warn about a
        /// manual sending number when there is more than one bill.
        /// </summary>
        private int _nBills;

        /// <summary>
        /// InitializeComponent as shown never assigns this container, so it stays null and Dispose
        /// skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.GroupBox groupBox_datigenerali;
        /// <summary>
        /// Stored as PecDestinatario. It is not part of the OK check, so an empty address is saved
        /// as empty.
        /// </summary>
        private System.Windows.Forms.TextBox textBox_emailpec;
        private System.Windows.Forms.Label label_emailpec;
        private System.Windows.Forms.TextBox textBox_codicedestinatario;
        private System.Windows.Forms.Label label_codicedestinatario;
        /// <summary>
        /// Stored as text in ProgressivoInvio. The OK handler requires it to be non-empty and to
        /// parse as an int.
        /// </summary>
        private System.Windows.Forms.TextBox textBox_progressivoinvio;
        private System.Windows.Forms.Label label_progressivoinvio;
        private System.Windows.Forms.Label label_codicetrasmittente;
        private System.Windows.Forms.GroupBox groupBox_emittente;
        private System.Windows.Forms.TextBox textBox_indirizzo;
        private System.Windows.Forms.Label label_indirizzo;
        private System.Windows.Forms.Label label_regimefiscale;
        private System.Windows.Forms.TextBox textBox_emittentedenominazione;
        private System.Windows.Forms.Label label_emittentedenominazione;
        private System.Windows.Forms.TextBox textBox_emittenteidfiscale;
        private System.Windows.Forms.Label label_emittenteidfiscale;
        private System.Windows.Forms.TextBox textBox_paesetrasmittente;
        private System.Windows.Forms.TextBox textBox_emittenteidfiscalepaese;
        private System.Windows.Forms.TextBox textBox_idnazione;
        private System.Windows.Forms.TextBox textBox_idprovincia;
        private System.Windows.Forms.Label label_idprovincia;
        private System.Windows.Forms.TextBox textBox_idcomune;
        private System.Windows.Forms.Label label_idcomune;
        private System.Windows.Forms.TextBox textBox_cap;
        private System.Windows.Forms.Label label_cap;
        private System.Windows.Forms.GroupBox groupBox_fatturaelettronica;
        private System.Windows.Forms.Label label_esigibilitaiva;
        private System.Windows.Forms.TextBox textBox_exportfolder;
        private System.Windows.Forms.Label label_exportfolder;
        private System.Windows.Forms.TextBox textBox_causale;
        private System.Windows.Forms.Label label_causale;
        private System.Windows.Forms.Button button_exportfolderbrowse;
        /// <summary>
        /// DropDownList with three entries, so EsigibilitaIVA must be -1, 0, 1 or 2 when the form
        /// loads.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_esigibilitaiva;
        /// <summary>
        /// DropDownList of nineteen resource-string entries. The stored RegimeFiscale is matched
        /// against them by text on load and is saved back as the selected text.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_regimefiscale;
        /// <summary>
        /// Its DialogResult is OK and it is also the form's AcceptButton, so pressing Enter runs
        /// the same validation as a click.
        /// </summary>
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Button button_cancel;
        /// <summary>
        /// DropDownList with the two entries FPA12 and FPR12. Only the index is mapped to the two
        /// label constants of the options class.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_formatotrasmissione;
        private System.Windows.Forms.Label label_formatotrasmissione;
        /// <summary>
        /// When this is unchecked and the batch holds more than one bill, OK asks for confirmation
        /// before closing.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_progressivoinvio;
        private System.Windows.Forms.Button button_codicedestinatario;
        private System.Windows.Forms.Button button_codicetrasmittente;
        private System.Windows.Forms.TextBox textBox_codicetrasmittente;
        private System.Windows.Forms.Button button_progressivoinvio;
        private System.Windows.Forms.GroupBox groupBox_altrientrimetodopagamento;
        private System.Windows.Forms.Button button_causale;
        private System.Windows.Forms.Label label_divisa;
        private System.Windows.Forms.Button button_emaildestinatario;
        private System.Windows.Forms.CheckBox checkBox_createsubfolder;
        private System.Windows.Forms.Button button_visualizzaexportfolder;
        private System.Windows.Forms.CheckBox checkBox_openfolderafterexporting;
        /// <summary>
        /// Its CheckedChanged handler is wired by the designer before AfterConstruct runs, so
        /// loading a stored true value already triggers it.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_usepeclient;
        private System.Windows.Forms.CheckBox checkBox_electronicbillonprint;
        /// <summary>
        /// Editable combo that limits typed input to three characters, so a code other than the
        /// four listed ones can be entered. It must be non-empty on OK.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_divisa;
        private System.Windows.Forms.Button button_regimefiscale;
        private System.Windows.Forms.Button button_note;
        private System.Windows.Forms.Label label_note;
        private System.Windows.Forms.Button button_rimborso;
        /// <summary>
        /// DropDownList of twenty-four entries. The stored value is matched by text, and the box
        /// must be non-empty on OK.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_rimborso_causalepagamento;
        private System.Windows.Forms.Label label_rimborso_causalepagamento;
        /// <summary>
        /// Has exactly two entries, so indexes 0 and 1 are the only values that AfterConstruct and
        /// CheckAndCopyData exchange with the options.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_rimborso_tiporitenuta;
        private System.Windows.Forms.Label label_rimborso_tiporitenuta;
        private System.Windows.Forms.CheckBox checkBox_includepaymentmethod;
        private System.Windows.Forms.GroupBox groupBox_rimborso;
        private System.Windows.Forms.GroupBox groupBox_naturaesenzioneiva;
        private System.Windows.Forms.Label label_naturaesenzioneiva;
        /// <summary>
        /// Seven entries. Its index is stored in NaturaEsenzione and is not part of the OK check.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_naturaesenzioneiva;
        private System.Windows.Forms.CheckBox checkBox_useextendedfilename;
        private System.Windows.Forms.CheckBox checkBox_usestampline;
        /// <summary>
        /// Its Click event is wired to button3_Click.
        /// </summary>
        private System.Windows.Forms.Button button_usertype;
        private System.Windows.Forms.TextBox textBox_riferimentonormativo;
        private System.Windows.Forms.Label label2_riferimentonormativo;
        /// <summary>
        /// Editable combo with two suggested entries and a three-character limit on typed input.
        /// Empty text passes the OK check.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_codicefattura;
        private System.Windows.Forms.Label label_codicefattura;
        private System.Windows.Forms.Button button_emailsettings;
        private System.Windows.Forms.CheckBox checkBox_sendviaemail;
        private System.Windows.Forms.CheckBox checkBox_exportdailyatshutdown;
        private System.Windows.Forms.TextBox textBox_emittenteidfiscalecodice;
        private System.Windows.Forms.Label label_emittenteidfiscalecodice;
        /// <summary>
        /// Lists the same seven texts as comboBox_naturaesenzioneiva. Its index goes to
        /// NaturaEsenzioneBollo, not to a field of its own name.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_tipodocumento;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radioButton_realstamp;
        /// <summary>
        /// The designer checks this button by default, but AfterConstruct always overrides it from
        /// VirtualStamp.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButton_virtualstamp;

        /// <summary>
        /// options must not be null, because WarningShown and every option are read from it.
        /// billCount only feeds the batch warning in the OK handler.
        /// </summary>
        public FatturaElettronicaExportDialog( FatturaElettronicaOptions options, int billCount )
        {
            // Creates the controls with designer defaults, such as IT in the country boxes.
            // AfterConstruct overwrites these defaults.
            InitializeComponent();

            _options = options;
            _nBills = billCount;

            // The flag is set before the message box is shown, so the warning appears once per
            // options object, even if this dialog is later cancelled.
            if (! options.WarningShown)
            {
                options.WarningShown = true;
                // The message box is modal, so construction pauses here until the user dismisses
                // it, before any control is filled.
                DialogResult dr = MessageBox.Show(ResourceStrings.GetString(36290), ResourceStrings.GetString(36852));
            }

            // Must run after InitializeComponent, because it writes into controls that only exist
            // from that point on.
            AfterConstruct();
        }

        /// <summary>
        /// Mirror of CheckAndCopyData: every option read here is written back there. A new option
        /// therefore needs a line in both, with matching mappings for index and flag fields.
        /// </summary>
        private void AfterConstruct()
        {
            textBox_paesetrasmittente.Text = _options.PaeseTrasmittente;
            textBox_codicetrasmittente.Text = _options.CodiceTrasmittente;
            // Assigned as plain text. No parsing happens until the OK handler runs.
            textBox_progressivoinvio.Text = _options.ProgressivoInvio;
            checkBox_progressivoinvio.Checked = _options.AutoProgressivoInvio;
            // An index is chosen first so the list has a valid selection. The Text assignment that
            // follows can only pick an entry that already exists in the DropDownList.
            if (_options.FormatoTrasmissione == FatturaElettronicaOptions.LabelTextFirst)
            {
                comboBox_formatotrasmissione.SelectedIndex = 0;
            }
            else
            {
                comboBox_formatotrasmissione.SelectedIndex = 1;
            }
            comboBox_formatotrasmissione.Text = _options.FormatoTrasmissione;
            textBox_codicedestinatario.Text = _options.CodiceDestinatario;
            textBox_emailpec.Text = _options.PecDestinatario;
            // If the stored flag is true, the change fires checkBox_usepeclient_CheckedChanged and
            // disables the recipient code and PEC boxes. If it is false, no event fires and both
            // boxes keep the enabled state set by the designer.
            checkBox_usepeclient.Checked = _options.UseClientPEC;
            textBox_emittenteidfiscalepaese.Text = _options.PartitaIVAPaese;
            textBox_emittenteidfiscale.Text = _options.PartitaIVA;
            textBox_emittenteidfiscalecodice.Text = _options.PrestatoreCodiceFiscale;
            textBox_emittentedenominazione.Text = _options.Denominazione;
            comboBox_regimefiscale.Text = _options.RegimeFiscale;
            textBox_indirizzo.Text = _options.Indirizzo;
            textBox_cap.Text = _options.CAP;
            textBox_idprovincia.Text = _options.Provincia;
            textBox_idcomune.Text = _options.Comune;
            textBox_idnazione.Text = _options.Nazione;
            textBox_causale.Text = _options.Causale;
            // The stored integer is used directly as an index. It must lie between -1 and the item
            // count minus one, or ComboBox throws ArgumentOutOfRangeException.
            comboBox_esigibilitaiva.SelectedIndex = _options.EsigibilitaIVA;
            // The currency combo is editable, so the stored text is shown even when it is not one
            // of the four listed entries.
            comboBox_divisa.Text = _options.Divisa;
            // An empty or null stored code falls back to the first entry of the code list.
            if( string.IsNullOrEmpty(_options.CodiceFattura))
            {
                comboBox_codicefattura.Text = ResourceStrings.GetString(19708);
            }
            else
            {
                comboBox_codicefattura.Text = _options.CodiceFattura;
            }
            // Only the value equal to resource 19717 maps to index 1. Every other stored value,
            // including empty, shows index 0 and is saved back as resource 19726.
            comboBox_rimborso_tiporitenuta.SelectedIndex = (_options.RitenutaTipoRitenuta == ResourceStrings.GetString(19717)) ? 1 : 0;
            comboBox_rimborso_causalepagamento.Text = _options.RitenutaCausalePagamento;
            // Shown as stored. Whether the folder exists is only checked by the open-folder
            // button.
            textBox_exportfolder.Text = _options.ExportFolder;
            checkBox_createsubfolder.Checked = _options.CreateSubFolder;
            checkBox_openfolderafterexporting.Checked = _options.OpenFolderAfterExporting;
            checkBox_electronicbillonprint.Checked = _options.AutoElectronicBillOnPrint;
            checkBox_exportdailyatshutdown.Checked = _options.ExportDailyAtShutdown;
            checkBox_includepaymentmethod.Checked = _options.IncludePaymentMethod;
            // Same range rule as above: the stored index must fit the seven entries of this list.
            comboBox_naturaesenzioneiva.SelectedIndex = _options.NaturaEsenzione;
            textBox_riferimentonormativo.Text = _options.RiferimentoNormativo;
            // Same range rule as above, for the seven entries of the document-type list.
            comboBox_tipodocumento.SelectedIndex = _options.NaturaEsenzioneBollo;
            // Both radio buttons share one group box, so checking one clears the other. Only
            // VirtualStamp is stored, and it is read back from the virtual button.
            if (_options.VirtualStamp)
                radioButton_virtualstamp.Checked = true;
            else
                radioButton_realstamp.Checked = true;
            checkBox_useextendedfilename.Checked = _options.UseExtendedFileName;
            checkBox_usestampline.Checked = _options.UseStampLine;
            // Only the flag is loaded here. The account and recipient that go with it are edited
            // through button_emailsettings_Click_1.
            checkBox_sendviaemail.Checked = _options.SendViaEmail;
        }

        private void FatturaElettronicaForm_Load(object sender, System.EventArgs ev)
        {
        }

        /// <summary>
        /// Lets the user pick the export folder. The choice goes into the text box only, and the
        /// option itself changes on OK.
        /// </summary>
        private void button_exportfolderbrowse_Click(object sender, System.EventArgs ev)
        {
            // A new browser is created on each click and disposed after it closes.
            System.Windows.Forms.FolderBrowserDialog dialog = new System.Windows.Forms.FolderBrowserDialog();
            try
            {
                // The current text may be empty or not a usable path. If setting SelectedPath
                // throws, the browser simply opens at its default location.
                dialog.SelectedPath = textBox_exportfolder.Text;
            }
            catch { }

            // Cancelling the browser leaves the text box as it was.
            if( dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                textBox_exportfolder.Text = dialog.SelectedPath;
            }
            dialog.Dispose();
        }

        /// <summary>
        /// Runs for every kind of close. Values are copied only when DialogResult is still OK, so
        /// Cancel, the close box, or a click handler that reset the result to None leaves the
        /// options untouched.
        /// </summary>
        private void FatturaElettronicaForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs ev)
        {
            // If the OK handler has reset DialogResult to None, the modal form does not close and
            // this handler does not run. Reaching here with OK therefore means the validation
            // passed, while Cancel and the close box skip the copy.
            if (DialogResult == DialogResult.OK)
            {
                // Writes into the caller's object. The e-mail settings and recipient are the only
                // values changed before this point.
                CheckAndCopyData();
            }
        }

        /// <summary>
        /// Writes every control back into _options without any checks of its own. It depends on the
        /// OK click handler having already rejected missing or non-numeric values.
        /// </summary>
        private void CheckAndCopyData()
        {
            _options.PaeseTrasmittente = textBox_paesetrasmittente.Text;
            _options.CodiceTrasmittente = textBox_codicetrasmittente.Text;
            // The text is stored, not the parsed int, so a value typed as 00012 keeps its leading
            // zeros.
            _options.ProgressivoInvio = textBox_progressivoinvio.Text;
            _options.AutoProgressivoInvio = checkBox_progressivoinvio.Checked;
            // Index 0 stores the first label constant and any other index stores the second. This
            // mirrors the mapping used when the form is loaded.
            _options.FormatoTrasmissione = ((comboBox_formatotrasmissione.SelectedIndex == 0) ? FatturaElettronicaOptions.LabelTextFirst : FatturaElettronicaOptions.LabelTextSecond);
            _options.CodiceDestinatario = textBox_codicedestinatario.Text;
            _options.PecDestinatario = textBox_emailpec.Text;
            _options.UseClientPEC = checkBox_usepeclient.Checked;
            _options.PartitaIVAPaese = textBox_emittenteidfiscalepaese.Text;
            _options.PartitaIVA = textBox_emittenteidfiscale.Text;
            _options.PrestatoreCodiceFiscale = textBox_emittenteidfiscalecodice.Text;
            _options.Denominazione = textBox_emittentedenominazione.Text;
            // Saves the selected entry's text, the same form that the loading code matches by
            // text.
            _options.RegimeFiscale = comboBox_regimefiscale.Text;
            _options.Indirizzo = textBox_indirizzo.Text;
            _options.CAP = textBox_cap.Text;
            _options.Provincia = textBox_idprovincia.Text;
            _options.Comune = textBox_idcomune.Text;
            _options.Nazione = textBox_idnazione.Text;
            _options.Causale = textBox_causale.Text;
            // The OK check requires non-empty text for this combo, so the saved index is 0, 1 or
            // 2.
            _options.EsigibilitaIVA = comboBox_esigibilitaiva.SelectedIndex;
            _options.Divisa = comboBox_divisa.Text;
            // May be saved empty. The next load then shows the first list entry instead, so an
            // empty code does not survive a round trip.
            _options.CodiceFattura = comboBox_codicefattura.Text;
            // The index-to-string mapping must stay the inverse of the one used when loading the
            // form, or the withholding type changes on each save.
            _options.RitenutaTipoRitenuta = (comboBox_rimborso_tiporitenuta.SelectedIndex == 0) ? ResourceStrings.GetString(19726) : ResourceStrings.GetString(19717);
            // Saved as the selected text of a required DropDownList, so it is one of the
            // twenty-four listed entries.
            _options.RitenutaCausalePagamento = comboBox_rimborso_causalepagamento.Text;
            // Saved even if the folder does not exist, because the OK check only requires the box
            // to be non-empty.
            _options.ExportFolder = textBox_exportfolder.Text;
            _options.CreateSubFolder = checkBox_createsubfolder.Checked;
            _options.OpenFolderAfterExporting = checkBox_openfolderafterexporting.Checked;
            _options.AutoElectronicBillOnPrint = checkBox_electronicbillonprint.Checked;
            _options.ExportDailyAtShutdown = checkBox_exportdailyatshutdown.Checked;
            _options.IncludePaymentMethod = checkBox_includepaymentmethod.Checked;
            // Not checked on OK, so -1 is saved when nothing is selected. AfterConstruct accepts
            // -1 and loads it back as no selection.
            _options.NaturaEsenzione = comboBox_naturaesenzioneiva.SelectedIndex;
            _options.RiferimentoNormativo = textBox_riferimentonormativo.Text;
            // Follows the same rule as NaturaEsenzione: -1 is possible and loads back as no
            // selection.
            _options.NaturaEsenzioneBollo = comboBox_tipodocumento.SelectedIndex;
            // Reading the virtual button alone is enough, because the two buttons are mutually
            // exclusive.
            _options.VirtualStamp = radioButton_virtualstamp.Checked;
            _options.UseExtendedFileName = checkBox_useextendedfilename.Checked;
            _options.UseStampLine = checkBox_usestampline.Checked;
            _options.SendViaEmail = checkBox_sendviaemail.Checked;
        }

        /// <summary>
        /// Each information button only shows one resource-string message. The returned result is
        /// not used and no option changes.
        /// </summary>
        private void button_codicedestinatario_Click(object sender, System.EventArgs ev)
        {
            DialogResult dr = MessageBox.Show(ResourceStrings.GetString(19735));
        }

        private void button_codicetrasmittente_Click(object sender, System.EventArgs ev)
        {
            DialogResult dr = MessageBox.Show(ResourceStrings.GetString(21189));
        }

        private void button_progressivoinvio_Click(object sender, System.EventArgs ev)
        {
            DialogResult dr = MessageBox.Show(ResourceStrings.GetString(21296));
        }

        private void button_causale_Click(object sender, System.EventArgs ev)
        {
            MessageBox.Show(ResourceStrings.GetString(21534));
        }

        private void button_emaildestinatario_Click(object sender, System.EventArgs ev)
        {
            DialogResult dr = MessageBox.Show(ResourceStrings.GetString(21625));
        }

        private void checkBox_createsubfolder_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Checks existence first, so an empty or missing path does nothing and shows no message.
        /// </summary>
        private void button_visualizzaexportfolder_Click(object sender, EventArgs e)
        {
            // Hands the path to the shell, which opens it in its default handler, usually the file
            // explorer window for a folder.
            if (System.IO.Directory.Exists(textBox_exportfolder.Text))
                Process.Start(textBox_exportfolder.Text);
        }

        /// <summary>
        /// Runs on every change of the box, whether from a click or from AfterConstruct. It only
        /// toggles Enabled and never clears the text.
        /// </summary>
        private void checkBox_usepeclient_CheckedChanged(object sender, EventArgs e)
        {
            // When the customer's own references are used, the recipient code and PEC fields are
            // disabled. Their text is still saved on OK.
            textBox_codicedestinatario.Enabled = textBox_emailpec.Enabled = !checkBox_usepeclient.Checked;
        }

        /// <summary>
        /// Handles the OK button, whose DialogResult is OK. Setting DialogResult back to None
        /// cancels the close, so the user stays on the form to correct the input.
        /// </summary>
        private void button_setvalidivalues_Click(object sender, EventArgs e)
        {
            // These are the required fields. Recipient code, PEC address, fiscal code, regulatory
            // reference and the invoice code are not part of the check and may be empty.
            if (textBox_paesetrasmittente.Text == "" ||
                textBox_codicetrasmittente.Text == "" ||
                textBox_progressivoinvio.Text == "" ||
                comboBox_formatotrasmissione.Text == "" ||
                textBox_emittenteidfiscalepaese.Text == "" ||
                textBox_emittenteidfiscale.Text == "" ||
                textBox_emittentedenominazione.Text == "" ||
                comboBox_regimefiscale.Text == "" ||
                textBox_indirizzo.Text == "" ||
                textBox_cap.Text == "" ||
                textBox_idprovincia.Text == "" ||
                textBox_idcomune.Text == "" ||
                textBox_idnazione.Text == "" ||
                textBox_causale.Text == "" ||
                comboBox_esigibilitaiva.Text == "" ||
                comboBox_divisa.Text == "" ||
                comboBox_rimborso_tiporitenuta.Text == "" ||
                comboBox_rimborso_causalepagamento.Text == "" ||
                textBox_exportfolder.Text == "")
            {
                MessageBox.Show(ResourceStrings.GetString(21771));
                // Without this reset the OK button's own DialogResult would close the form and
                // save the incomplete data.
                DialogResult = DialogResult.None;
                return;
            }

            // The sending number must parse as a 32-bit int. For example "00012" passes, while
            // "12A" or a value above 2147483647 is rejected. The parsed value itself is not used
            // afterwards.
            int progressivo = 0;
            if (!int.TryParse(textBox_progressivoinvio.Text, out progressivo))
            {
                // int.TryParse with its default styles also accepts a leading sign and surrounding
                // spaces, so -5 or " 12 " pass this check.
                MessageBox.Show(ResourceStrings.GetString(22053));
                // Same reset as for missing fields, so the form stays open with the user's input
                // intact.
                DialogResult = DialogResult.None;
                return;
            }

            // With automatic numbering off, every bill in the batch would carry the same sending
            // number. For more than one bill the user must confirm, and answering No keeps the
            // dialog open.
            if (!checkBox_progressivoinvio.Checked && _nBills > 1)
            {
                // The question has an empty caption and Yes/No buttons. Yes falls through with
                // DialogResult still OK, so the form closes and FormClosing saves the data. For
                // example, three bills with Auto unchecked trigger the question, while one bill or
                // Auto checked skips it.
                if (MessageBox.Show(ResourceStrings.GetString(22140),"", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    DialogResult = DialogResult.None;
                    return;
                }
            }
        }

        private void button_regimefiscale_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show(ResourceStrings.GetString(22474));
        }

        private void button_rimborso_Click(object sender, System.EventArgs ev)
        {
            DialogResult dr = MessageBox.Show(ResourceStrings.GetString(24910));
        }

        /// <summary>
        /// Shows the help text for the stamp group. It is wired to button_usertype.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            MessageBox.Show(ResourceStrings.GetString(31340));
        }

        /// <summary>
        /// Runs two dialogs in turn: the mail account dialog first, then a text prompt for the
        /// recipient.
        /// </summary>
        private void button_emailsettings_Click_1(object sender, EventArgs e)
        {
            // The account settings are applied to _options right away, not on OK, so they persist
            // even if the main dialog is later cancelled.
            Brividor.VelriTra.Mail.SimpleEmailAccountDialog dialog = new Brividor.VelriTra.Mail.SimpleEmailAccountDialog(_options.EmailSettings);
            // Cancelling the account dialog stops here, and neither the settings nor the recipient
            // is changed.
            if (dialog.ShowDialog() == DialogResult.Cancel) return;
            // Replaces the whole settings object with the one returned by the account dialog.
            _options.EmailSettings = dialog.Settings;
            dialog.Dispose();

            // The first two arguments are resource strings, and the third is passed as null.
            Brividor.VelriTra.SimpleTextInputDialog dialog1 = new Brividor.VelriTra.SimpleTextInputDialog(ResourceStrings.GetString(31944), ResourceStrings.GetString(31975), null);
            // Pre-fills the prompt with the current recipient, so confirming without edits keeps
            // the same value.
            dialog1.TextInput = _options.EmailRecipient;
            // Cancelling the recipient prompt keeps the account settings that were just saved, and
            // the recipient stays as before.
            if (dialog1.ShowDialog() == DialogResult.Cancel) return;
            // Any text is accepted here, including empty, and no format check is made.
            _options.EmailRecipient = dialog1.TextInput;
            dialog1.Dispose();
        }

        /// <summary>
        /// Disposes the designer's component container along with the form. The two dialogs created
        /// in the click handlers are separate objects and are not held in it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // disposing is false when Dispose is called from the finalizer, and in that case the
            // managed components are not touched.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base Form disposes the child controls created in InitializeComponent.
            base.Dispose(disposing);
        }
        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FatturaElettronicaExportDialog));
            this.groupBox_datigenerali = new System.Windows.Forms.GroupBox();
            this.checkBox_usepeclient = new System.Windows.Forms.CheckBox();
            this.button_emaildestinatario = new System.Windows.Forms.Button();
            this.button_progressivoinvio = new System.Windows.Forms.Button();
            this.button_codicetrasmittente = new System.Windows.Forms.Button();
            this.button_codicedestinatario = new System.Windows.Forms.Button();
            this.checkBox_progressivoinvio = new System.Windows.Forms.CheckBox();
            this.comboBox_formatotrasmissione = new System.Windows.Forms.ComboBox();
            this.label_formatotrasmissione = new System.Windows.Forms.Label();
            this.textBox_paesetrasmittente = new System.Windows.Forms.TextBox();
            this.textBox_emailpec = new System.Windows.Forms.TextBox();
            this.label_emailpec = new System.Windows.Forms.Label();
            this.textBox_codicedestinatario = new System.Windows.Forms.TextBox();
            this.label_codicedestinatario = new System.Windows.Forms.Label();
            this.textBox_progressivoinvio = new System.Windows.Forms.TextBox();
            this.label_progressivoinvio = new System.Windows.Forms.Label();
            this.textBox_codicetrasmittente = new System.Windows.Forms.TextBox();
            this.label_codicetrasmittente = new System.Windows.Forms.Label();
            this.groupBox_emittente = new System.Windows.Forms.GroupBox();
            this.textBox_emittenteidfiscalecodice = new System.Windows.Forms.TextBox();
            this.label_emittenteidfiscalecodice = new System.Windows.Forms.Label();
            this.button_regimefiscale = new System.Windows.Forms.Button();
            this.comboBox_regimefiscale = new System.Windows.Forms.ComboBox();
            this.textBox_idnazione = new System.Windows.Forms.TextBox();
            this.textBox_idprovincia = new System.Windows.Forms.TextBox();
            this.label_idprovincia = new System.Windows.Forms.Label();
            this.textBox_idcomune = new System.Windows.Forms.TextBox();
            this.label_idcomune = new System.Windows.Forms.Label();
            this.textBox_cap = new System.Windows.Forms.TextBox();
            this.label_cap = new System.Windows.Forms.Label();
            this.textBox_emittenteidfiscalepaese = new System.Windows.Forms.TextBox();
            this.textBox_indirizzo = new System.Windows.Forms.TextBox();
            this.label_indirizzo = new System.Windows.Forms.Label();
            this.label_regimefiscale = new System.Windows.Forms.Label();
            this.textBox_emittentedenominazione = new System.Windows.Forms.TextBox();
            this.label_emittentedenominazione = new System.Windows.Forms.Label();
            this.textBox_emittenteidfiscale = new System.Windows.Forms.TextBox();
            this.label_emittenteidfiscale = new System.Windows.Forms.Label();
            this.groupBox_fatturaelettronica = new System.Windows.Forms.GroupBox();
            this.comboBox_codicefattura = new System.Windows.Forms.ComboBox();
            this.label_codicefattura = new System.Windows.Forms.Label();
            this.groupBox_naturaesenzioneiva = new System.Windows.Forms.GroupBox();
            this.comboBox_tipodocumento = new System.Windows.Forms.ComboBox();
            this.textBox_riferimentonormativo = new System.Windows.Forms.TextBox();
            this.label2_riferimentonormativo = new System.Windows.Forms.Label();
            this.button_usertype = new System.Windows.Forms.Button();
            this.checkBox_usestampline = new System.Windows.Forms.CheckBox();
            this.label_naturaesenzioneiva = new System.Windows.Forms.Label();
            this.comboBox_naturaesenzioneiva = new System.Windows.Forms.ComboBox();
            this.groupBox_rimborso = new System.Windows.Forms.GroupBox();
            this.label_rimborso_tiporitenuta = new System.Windows.Forms.Label();
            this.comboBox_rimborso_tiporitenuta = new System.Windows.Forms.ComboBox();
            this.label_rimborso_causalepagamento = new System.Windows.Forms.Label();
            this.button_rimborso = new System.Windows.Forms.Button();
            this.comboBox_rimborso_causalepagamento = new System.Windows.Forms.ComboBox();
            this.checkBox_includepaymentmethod = new System.Windows.Forms.CheckBox();
            this.comboBox_divisa = new System.Windows.Forms.ComboBox();
            this.label_divisa = new System.Windows.Forms.Label();
            this.button_causale = new System.Windows.Forms.Button();
            this.comboBox_esigibilitaiva = new System.Windows.Forms.ComboBox();
            this.label_esigibilitaiva = new System.Windows.Forms.Label();
            this.textBox_causale = new System.Windows.Forms.TextBox();
            this.label_causale = new System.Windows.Forms.Label();
            this.button_exportfolderbrowse = new System.Windows.Forms.Button();
            this.textBox_exportfolder = new System.Windows.Forms.TextBox();
            this.label_exportfolder = new System.Windows.Forms.Label();
            this.button_ok = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.groupBox_altrientrimetodopagamento = new System.Windows.Forms.GroupBox();
            this.checkBox_exportdailyatshutdown = new System.Windows.Forms.CheckBox();
            this.button_emailsettings = new System.Windows.Forms.Button();
            this.checkBox_sendviaemail = new System.Windows.Forms.CheckBox();
            this.checkBox_useextendedfilename = new System.Windows.Forms.CheckBox();
            this.checkBox_electronicbillonprint = new System.Windows.Forms.CheckBox();
            this.checkBox_openfolderafterexporting = new System.Windows.Forms.CheckBox();
            this.button_visualizzaexportfolder = new System.Windows.Forms.Button();
            this.checkBox_createsubfolder = new System.Windows.Forms.CheckBox();
            this.button_note = new System.Windows.Forms.Button();
            this.label_note = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioButton_virtualstamp = new System.Windows.Forms.RadioButton();
            this.radioButton_realstamp = new System.Windows.Forms.RadioButton();
            this.groupBox_datigenerali.SuspendLayout();
            this.groupBox_emittente.SuspendLayout();
            this.groupBox_fatturaelettronica.SuspendLayout();
            this.groupBox_naturaesenzioneiva.SuspendLayout();
            this.groupBox_rimborso.SuspendLayout();
            this.groupBox_altrientrimetodopagamento.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_datigenerali
            // 
            this.groupBox_datigenerali.Controls.Add(this.checkBox_usepeclient);
            this.groupBox_datigenerali.Controls.Add(this.button_emaildestinatario);
            this.groupBox_datigenerali.Controls.Add(this.button_progressivoinvio);
            this.groupBox_datigenerali.Controls.Add(this.button_codicetrasmittente);
            this.groupBox_datigenerali.Controls.Add(this.button_codicedestinatario);
            this.groupBox_datigenerali.Controls.Add(this.checkBox_progressivoinvio);
            this.groupBox_datigenerali.Controls.Add(this.comboBox_formatotrasmissione);
            this.groupBox_datigenerali.Controls.Add(this.label_formatotrasmissione);
            this.groupBox_datigenerali.Controls.Add(this.textBox_paesetrasmittente);
            this.groupBox_datigenerali.Controls.Add(this.textBox_emailpec);
            this.groupBox_datigenerali.Controls.Add(this.label_emailpec);
            this.groupBox_datigenerali.Controls.Add(this.textBox_codicedestinatario);
            this.groupBox_datigenerali.Controls.Add(this.label_codicedestinatario);
            this.groupBox_datigenerali.Controls.Add(this.textBox_progressivoinvio);
            this.groupBox_datigenerali.Controls.Add(this.label_progressivoinvio);
            this.groupBox_datigenerali.Controls.Add(this.textBox_codicetrasmittente);
            this.groupBox_datigenerali.Controls.Add(this.label_codicetrasmittente);
            this.groupBox_datigenerali.Location = new System.Drawing.Point(16, 15);
            this.groupBox_datigenerali.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox_datigenerali.Name = "groupBox_datigenerali";
            this.groupBox_datigenerali.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox_datigenerali.Size = new System.Drawing.Size(439, 280);
            this.groupBox_datigenerali.TabIndex = 0;
            this.groupBox_datigenerali.TabStop = false;
            this.groupBox_datigenerali.Text = "Dati generali";
            // 
            // checkBox_usepeclient
            // 
            this.checkBox_usepeclient.AutoSize = true;
            this.checkBox_usepeclient.Location = new System.Drawing.Point(61, 208);
            this.checkBox_usepeclient.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox_usepeclient.Name = "checkBox_usepeclient";
            this.checkBox_usepeclient.Size = new System.Drawing.Size(290, 20);
            this.checkBox_usepeclient.TabIndex = 16;
            this.checkBox_usepeclient.Text = "Utilizza i riferimenti dall\'anagrafica del cliente";
            this.checkBox_usepeclient.UseVisualStyleBackColor = true;
            this.checkBox_usepeclient.CheckedChanged += new System.EventHandler(this.checkBox_usepeclient_CheckedChanged);
            // 
            // button_emaildestinatario
            // 
            this.button_emaildestinatario.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_emaildestinatario.Image = ImageResources.information2;
            this.button_emaildestinatario.Location = new System.Drawing.Point(400, 176);
            this.button_emaildestinatario.Margin = new System.Windows.Forms.Padding(4);
            this.button_emaildestinatario.Name = "button_emaildestinatario";
            this.button_emaildestinatario.Size = new System.Drawing.Size(31, 26);
            this.button_emaildestinatario.TabIndex = 15;
            this.button_emaildestinatario.UseVisualStyleBackColor = true;
            this.button_emaildestinatario.Click += new System.EventHandler(this.button_emaildestinatario_Click);
            // 
            // button_progressivoinvio
            // 
            this.button_progressivoinvio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_progressivoinvio.Image = ImageResources.information2;
            this.button_progressivoinvio.Location = new System.Drawing.Point(401, 63);
            this.button_progressivoinvio.Margin = new System.Windows.Forms.Padding(4);
            this.button_progressivoinvio.Name = "button_progressivoinvio";
            this.button_progressivoinvio.Size = new System.Drawing.Size(31, 26);
            this.button_progressivoinvio.TabIndex = 7;
            this.button_progressivoinvio.UseVisualStyleBackColor = true;
            this.button_progressivoinvio.Click += new System.EventHandler(this.button_progressivoinvio_Click);
            // 
            // button_codicetrasmittente
            // 
            this.button_codicetrasmittente.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_codicetrasmittente.Image = ImageResources.information2;
            this.button_codicetrasmittente.Location = new System.Drawing.Point(401, 31);
            this.button_codicetrasmittente.Margin = new System.Windows.Forms.Padding(4);
            this.button_codicetrasmittente.Name = ResourceStrings.GetString(32251);
            this.button_codicetrasmittente.Size = new System.Drawing.Size(31, 26);
            this.button_codicetrasmittente.TabIndex = 3;
            this.button_codicetrasmittente.UseVisualStyleBackColor = true;
            this.button_codicetrasmittente.Click += new System.EventHandler(this.button_codicetrasmittente_Click);
            // 
            // button_codicedestinatario
            // 
            this.button_codicedestinatario.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_codicedestinatario.Image = ImageResources.information2;
            this.button_codicedestinatario.Location = new System.Drawing.Point(401, 144);
            this.button_codicedestinatario.Margin = new System.Windows.Forms.Padding(4);
            this.button_codicedestinatario.Name = ResourceStrings.GetString(2556);
            this.button_codicedestinatario.Size = new System.Drawing.Size(31, 26);
            this.button_codicedestinatario.TabIndex = 12;
            this.button_codicedestinatario.UseVisualStyleBackColor = true;
            this.button_codicedestinatario.Click += new System.EventHandler(this.button_codicedestinatario_Click);
            // 
            // checkBox_progressivoinvio
            // 
            this.checkBox_progressivoinvio.AutoSize = true;
            this.checkBox_progressivoinvio.Location = new System.Drawing.Point(332, 65);
            this.checkBox_progressivoinvio.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox_progressivoinvio.Name = "checkBox_progressivoinvio";
            this.checkBox_progressivoinvio.Size = new System.Drawing.Size(56, 20);
            this.checkBox_progressivoinvio.TabIndex = 6;
            this.checkBox_progressivoinvio.Text = "Auto";
            this.checkBox_progressivoinvio.UseVisualStyleBackColor = true;
            // 
            // comboBox_formatotrasmissione
            // 
            this.comboBox_formatotrasmissione.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_formatotrasmissione.FormattingEnabled = true;
            this.comboBox_formatotrasmissione.Items.AddRange(new object[] {
            "FPA12",
            "FPR12"});
            this.comboBox_formatotrasmissione.Location = new System.Drawing.Point(168, 96);
            this.comboBox_formatotrasmissione.Margin = new System.Windows.Forms.Padding(4);
            this.comboBox_formatotrasmissione.Name = "comboBox_formatotrasmissione";
            this.comboBox_formatotrasmissione.Size = new System.Drawing.Size(153, 24);
            this.comboBox_formatotrasmissione.TabIndex = 9;
            // 
            // label_formatotrasmissione
            // 
            this.label_formatotrasmissione.AutoSize = true;
            this.label_formatotrasmissione.Location = new System.Drawing.Point(9, 101);
            this.label_formatotrasmissione.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_formatotrasmissione.Name = "label_formatotrasmissione";
            this.label_formatotrasmissione.Size = new System.Drawing.Size(142, 16);
            this.label_formatotrasmissione.TabIndex = 8;
            this.label_formatotrasmissione.Text = "Formato trasmissione";
            // 
            // textBox_paesetrasmittente
            // 
            this.textBox_paesetrasmittente.Location = new System.Drawing.Point(168, 32);
            this.textBox_paesetrasmittente.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_paesetrasmittente.MaxLength = 2;
            this.textBox_paesetrasmittente.Name = "textBox_paesetrasmittente";
            this.textBox_paesetrasmittente.Size = new System.Drawing.Size(32, 22);
            this.textBox_paesetrasmittente.TabIndex = 1;
            this.textBox_paesetrasmittente.Text = "IT";
            // 
            // textBox_emailpec
            // 
            this.textBox_emailpec.Location = new System.Drawing.Point(168, 176);
            this.textBox_emailpec.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_emailpec.Name = "textBox_emailpec";
            this.textBox_emailpec.Size = new System.Drawing.Size(229, 22);
            this.textBox_emailpec.TabIndex = 14;
            // 
            // label_emailpec
            // 
            this.label_emailpec.AutoSize = true;
            this.label_emailpec.Location = new System.Drawing.Point(9, 180);
            this.label_emailpec.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_emailpec.Name = "label_emailpec";
            this.label_emailpec.Size = new System.Drawing.Size(109, 16);
            this.label_emailpec.TabIndex = 13;
            this.label_emailpec.Text = "Email PEC committente";
            // 
            // textBox_codicedestinatario
            // 
            this.textBox_codicedestinatario.Location = new System.Drawing.Point(168, 144);
            this.textBox_codicedestinatario.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_codicedestinatario.Name = "textBox_codicedestinatario";
            this.textBox_codicedestinatario.Size = new System.Drawing.Size(229, 22);
            this.textBox_codicedestinatario.TabIndex = 11;
            // 
            // label_codicedestinatario
            // 
            this.label_codicedestinatario.AutoSize = true;
            this.label_codicedestinatario.Location = new System.Drawing.Point(9, 148);
            this.label_codicedestinatario.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_codicedestinatario.Name = "label_codicedestinatario";
            this.label_codicedestinatario.Size = new System.Drawing.Size(125, 16);
            this.label_codicedestinatario.TabIndex = 10;
            this.label_codicedestinatario.Text = "Codice destinatario";
            // 
            // textBox_progressivoinvio
            // 
            this.textBox_progressivoinvio.Location = new System.Drawing.Point(168, 64);
            this.textBox_progressivoinvio.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_progressivoinvio.Name = "textBox_progressivoinvio";
            this.textBox_progressivoinvio.Size = new System.Drawing.Size(153, 22);
            this.textBox_progressivoinvio.TabIndex = 5;
            // 
            // label_progressivoinvio
            // 
            this.label_progressivoinvio.AutoSize = true;
            this.label_progressivoinvio.Location = new System.Drawing.Point(9, 68);
            this.label_progressivoinvio.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_progressivoinvio.Name = "label_progressivoinvio";
            this.label_progressivoinvio.Size = new System.Drawing.Size(127, 16);
            this.label_progressivoinvio.TabIndex = 4;
            this.label_progressivoinvio.Text = "Progressivo di invio";
            // 
            // textBox_codicetrasmittente
            // 
            this.textBox_codicetrasmittente.Location = new System.Drawing.Point(209, 32);
            this.textBox_codicetrasmittente.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_codicetrasmittente.Name = "textBox_codicetrasmittente";
            this.textBox_codicetrasmittente.Size = new System.Drawing.Size(188, 22);
            this.textBox_codicetrasmittente.TabIndex = 2;
            // 
            // label_codicetrasmittente
            // 
            this.label_codicetrasmittente.AutoSize = true;
            this.label_codicetrasmittente.Location = new System.Drawing.Point(9, 36);
            this.label_codicetrasmittente.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_codicetrasmittente.Name = "label_codicetrasmittente";
            this.label_codicetrasmittente.Size = new System.Drawing.Size(127, 16);
            this.label_codicetrasmittente.TabIndex = 0;
            this.label_codicetrasmittente.Text = "Codice trasmittente";
            // 
            // groupBox_emittente
            // 
            this.groupBox_emittente.Controls.Add(this.textBox_emittenteidfiscalecodice);
            this.groupBox_emittente.Controls.Add(this.label_emittenteidfiscalecodice);
            this.groupBox_emittente.Controls.Add(this.button_regimefiscale);
            this.groupBox_emittente.Controls.Add(this.comboBox_regimefiscale);
            this.groupBox_emittente.Controls.Add(this.textBox_idnazione);
            this.groupBox_emittente.Controls.Add(this.textBox_idprovincia);
            this.groupBox_emittente.Controls.Add(this.label_idprovincia);
            this.groupBox_emittente.Controls.Add(this.textBox_idcomune);
            this.groupBox_emittente.Controls.Add(this.label_idcomune);
            this.groupBox_emittente.Controls.Add(this.textBox_cap);
            this.groupBox_emittente.Controls.Add(this.label_cap);
            this.groupBox_emittente.Controls.Add(this.textBox_emittenteidfiscalepaese);
            this.groupBox_emittente.Controls.Add(this.textBox_indirizzo);
            this.groupBox_emittente.Controls.Add(this.label_indirizzo);
            this.groupBox_emittente.Controls.Add(this.label_regimefiscale);
            this.groupBox_emittente.Controls.Add(this.textBox_emittentedenominazione);
            this.groupBox_emittente.Controls.Add(this.label_emittentedenominazione);
            this.groupBox_emittente.Controls.Add(this.textBox_emittenteidfiscale);
            this.groupBox_emittente.Controls.Add(this.label_emittenteidfiscale);
            this.groupBox_emittente.Location = new System.Drawing.Point(16, 303);
            this.groupBox_emittente.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox_emittente.Name = "groupBox_emittente";
            this.groupBox_emittente.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox_emittente.Size = new System.Drawing.Size(439, 262);
            this.groupBox_emittente.TabIndex = 2;
            this.groupBox_emittente.TabStop = false;
            this.groupBox_emittente.Text = "Dati committente";
            // 
            // textBox_emittenteidfiscalecodice
            // 
            this.textBox_emittenteidfiscalecodice.Location = new System.Drawing.Point(209, 64);
            this.textBox_emittenteidfiscalecodice.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_emittenteidfiscalecodice.Name = "textBox_emittenteidfiscalecodice";
            this.textBox_emittenteidfiscalecodice.Size = new System.Drawing.Size(188, 22);
            this.textBox_emittenteidfiscalecodice.TabIndex = 2;
            // 
            // label_emittenteidfiscalecodice
            // 
            this.label_emittenteidfiscalecodice.AutoSize = true;
            this.label_emittenteidfiscalecodice.Location = new System.Drawing.Point(9, 68);
            this.label_emittenteidfiscalecodice.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_emittenteidfiscalecodice.Name = "label_emittenteidfiscalecodice";
            this.label_emittenteidfiscalecodice.Size = new System.Drawing.Size(167, 16);
            this.label_emittenteidfiscalecodice.TabIndex = 22;
            this.label_emittenteidfiscalecodice.Text = "Codice ID.";
            // 
            // button_regimefiscale
            // 
            this.button_regimefiscale.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_regimefiscale.Image = ImageResources.information2;
            this.button_regimefiscale.Location = new System.Drawing.Point(400, 128);
            this.button_regimefiscale.Margin = new System.Windows.Forms.Padding(4);
            this.button_regimefiscale.Name = ResourceStrings.GetString(32834);
            this.button_regimefiscale.Size = new System.Drawing.Size(31, 26);
            this.button_regimefiscale.TabIndex = 5;
            this.button_regimefiscale.UseVisualStyleBackColor = true;
            this.button_regimefiscale.Click += new System.EventHandler(this.button_regimefiscale_Click);
            // 
            // comboBox_regimefiscale
            // 
            this.comboBox_regimefiscale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_regimefiscale.FormattingEnabled = true;
            this.comboBox_regimefiscale.Items.AddRange(new object[] {
            ResourceStrings.GetString(32851),
            ResourceStrings.GetString(32860),
            ResourceStrings.GetString(32869),
            ResourceStrings.GetString(32878),
            ResourceStrings.GetString(32887),
            ResourceStrings.GetString(32896),
            ResourceStrings.GetString(32905),
            ResourceStrings.GetString(32914),
            ResourceStrings.GetString(32923),
            ResourceStrings.GetString(32932),
            ResourceStrings.GetString(32941),
            ResourceStrings.GetString(32950),
            ResourceStrings.GetString(32959),
            ResourceStrings.GetString(32968),
            ResourceStrings.GetString(32977),
            ResourceStrings.GetString(32986),
            ResourceStrings.GetString(32995),
            ResourceStrings.GetString(33004),
            ResourceStrings.GetString(33013)});
            this.comboBox_regimefiscale.Location = new System.Drawing.Point(168, 127);
            this.comboBox_regimefiscale.Margin = new System.Windows.Forms.Padding(4);
            this.comboBox_regimefiscale.Name = "comboBox_regimefiscale";
            this.comboBox_regimefiscale.Size = new System.Drawing.Size(111, 24);
            this.comboBox_regimefiscale.TabIndex = 4;
            // 
            // textBox_idnazione
            // 
            this.textBox_idnazione.Location = new System.Drawing.Point(365, 224);
            this.textBox_idnazione.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_idnazione.MaxLength = 2;
            this.textBox_idnazione.Name = ResourceStrings.GetString(33041);
            this.textBox_idnazione.Size = new System.Drawing.Size(32, 22);
            this.textBox_idnazione.TabIndex = 10;
            this.textBox_idnazione.Text = "IT";
            // 
            // textBox_idprovincia
            // 
            this.textBox_idprovincia.Location = new System.Drawing.Point(365, 192);
            this.textBox_idprovincia.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_idprovincia.MaxLength = 2;
            this.textBox_idprovincia.Name = "textBox_idprovincia";
            this.textBox_idprovincia.Size = new System.Drawing.Size(32, 22);
            this.textBox_idprovincia.TabIndex = 8;
            // 
            // label_idprovincia
            // 
            this.label_idprovincia.AutoSize = true;
            this.label_idprovincia.Location = new System.Drawing.Point(255, 196);
            this.label_idprovincia.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_idprovincia.Name = "label_idprovincia";
            this.label_idprovincia.Size = new System.Drawing.Size(63, 16);
            this.label_idprovincia.TabIndex = 6;
            this.label_idprovincia.Text = "ID Provincia";
            // 
            // textBox_idcomune
            // 
            this.textBox_idcomune.Location = new System.Drawing.Point(168, 224);
            this.textBox_idcomune.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_idcomune.Name = "textBox_idcomune";
            this.textBox_idcomune.Size = new System.Drawing.Size(188, 22);
            this.textBox_idcomune.TabIndex = 9;
            // 
            // label_idcomune
            // 
            this.label_idcomune.AutoSize = true;
            this.label_idcomune.Location = new System.Drawing.Point(9, 228);
            this.label_idcomune.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_idcomune.Name = "label_idcomune";
            this.label_idcomune.Size = new System.Drawing.Size(117, 16);
            this.label_idcomune.TabIndex = 12;
            this.label_idcomune.Text = "ID Comune";
            // 
            // textBox_cap
            // 
            this.textBox_cap.Location = new System.Drawing.Point(168, 192);
            this.textBox_cap.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_cap.Name = "textBox_cap";
            this.textBox_cap.Size = new System.Drawing.Size(77, 22);
            this.textBox_cap.TabIndex = 7;
            // 
            // label_cap
            // 
            this.label_cap.AutoSize = true;
            this.label_cap.Location = new System.Drawing.Point(9, 202);
            this.label_cap.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_cap.Name = "label_cap";
            this.label_cap.Size = new System.Drawing.Size(34, 16);
            this.label_cap.TabIndex = 10;
            this.label_cap.Text = "CAP";
            // 
            // textBox_emittenteidfiscalepaese
            // 
            this.textBox_emittenteidfiscalepaese.Location = new System.Drawing.Point(168, 32);
            this.textBox_emittenteidfiscalepaese.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_emittenteidfiscalepaese.MaxLength = 2;
            this.textBox_emittenteidfiscalepaese.Name = "textBox_emittenteidfiscalepaese";
            this.textBox_emittenteidfiscalepaese.Size = new System.Drawing.Size(32, 22);
            this.textBox_emittenteidfiscalepaese.TabIndex = 0;
            this.textBox_emittenteidfiscalepaese.Text = "IT";
            // 
            // textBox_indirizzo
            // 
            this.textBox_indirizzo.Location = new System.Drawing.Point(168, 160);
            this.textBox_indirizzo.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_indirizzo.Name = "textBox_indirizzo";
            this.textBox_indirizzo.Size = new System.Drawing.Size(229, 22);
            this.textBox_indirizzo.TabIndex = 6;
            // 
            // label_indirizzo
            // 
            this.label_indirizzo.AutoSize = true;
            this.label_indirizzo.Location = new System.Drawing.Point(9, 164);
            this.label_indirizzo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_indirizzo.Name = "label_indirizzo";
            this.label_indirizzo.Size = new System.Drawing.Size(55, 16);
            this.label_indirizzo.TabIndex = 6;
            this.label_indirizzo.Text = "Indirizzo";
            // 
            // label_regimefiscale
            // 
            this.label_regimefiscale.AutoSize = true;
            this.label_regimefiscale.Location = new System.Drawing.Point(9, 132);
            this.label_regimefiscale.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_regimefiscale.Name = "label_regimefiscale";
            this.label_regimefiscale.Size = new System.Drawing.Size(102, 16);
            this.label_regimefiscale.TabIndex = 4;
            this.label_regimefiscale.Text = "Regime fiscale";
            // 
            // textBox_emittentedenominazione
            // 
            this.textBox_emittentedenominazione.Location = new System.Drawing.Point(168, 96);
            this.textBox_emittentedenominazione.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_emittentedenominazione.Name = "textBox_emittentedenominazione";
            this.textBox_emittentedenominazione.Size = new System.Drawing.Size(229, 22);
            this.textBox_emittentedenominazione.TabIndex = 3;
            // 
            // label_emittentedenominazione
            // 
            this.label_emittentedenominazione.AutoSize = true;
            this.label_emittentedenominazione.Location = new System.Drawing.Point(9, 100);
            this.label_emittentedenominazione.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_emittentedenominazione.Name = "label_emittentedenominazione";
            this.label_emittentedenominazione.Size = new System.Drawing.Size(101, 16);
            this.label_emittentedenominazione.TabIndex = 2;
            this.label_emittentedenominazione.Text = "Denominazione";
            // 
            // textBox_emittenteidfiscale
            // 
            this.textBox_emittenteidfiscale.Location = new System.Drawing.Point(209, 32);
            this.textBox_emittenteidfiscale.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_emittenteidfiscale.Name = "textBox_emittenteidfiscale";
            this.textBox_emittenteidfiscale.Size = new System.Drawing.Size(188, 22);
            this.textBox_emittenteidfiscale.TabIndex = 1;
            // 
            // label_emittenteidfiscale
            // 
            this.label_emittenteidfiscale.AutoSize = true;
            this.label_emittenteidfiscale.Location = new System.Drawing.Point(9, 36);
            this.label_emittenteidfiscale.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_emittenteidfiscale.Name = "label_emittenteidfiscale";
            this.label_emittenteidfiscale.Size = new System.Drawing.Size(69, 16);
            this.label_emittenteidfiscale.TabIndex = 0;
            this.label_emittenteidfiscale.Text = "ID fiscale Lotto 1";
            // 
            // groupBox_fatturaelettronica
            // 
            this.groupBox_fatturaelettronica.Controls.Add(this.groupBox2);
            this.groupBox_fatturaelettronica.Controls.Add(this.comboBox_codicefattura);
            this.groupBox_fatturaelettronica.Controls.Add(this.label_codicefattura);
            this.groupBox_fatturaelettronica.Controls.Add(this.groupBox_naturaesenzioneiva);
            this.groupBox_fatturaelettronica.Controls.Add(this.groupBox_rimborso);
            this.groupBox_fatturaelettronica.Controls.Add(this.checkBox_includepaymentmethod);
            this.groupBox_fatturaelettronica.Controls.Add(this.comboBox_divisa);
            this.groupBox_fatturaelettronica.Controls.Add(this.label_divisa);
            this.groupBox_fatturaelettronica.Controls.Add(this.button_causale);
            this.groupBox_fatturaelettronica.Controls.Add(this.comboBox_esigibilitaiva);
            this.groupBox_fatturaelettronica.Controls.Add(this.label_esigibilitaiva);
            this.groupBox_fatturaelettronica.Controls.Add(this.textBox_causale);
            this.groupBox_fatturaelettronica.Controls.Add(this.label_causale);
            this.groupBox_fatturaelettronica.Location = new System.Drawing.Point(492, 15);
            this.groupBox_fatturaelettronica.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox_fatturaelettronica.Name = "groupBox_fatturaelettronica";
            this.groupBox_fatturaelettronica.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox_fatturaelettronica.Size = new System.Drawing.Size(860, 280);
            this.groupBox_fatturaelettronica.TabIndex = 1;
            this.groupBox_fatturaelettronica.TabStop = false;
            this.groupBox_fatturaelettronica.Text = "Fattura elettronica";
            // 
            // comboBox_codicefattura
            // 
            this.comboBox_codicefattura.FormattingEnabled = true;
            this.comboBox_codicefattura.Items.AddRange(new object[] {
            ResourceStrings.GetString(19708),
            ResourceStrings.GetString(33356)});
            this.comboBox_codicefattura.Location = new System.Drawing.Point(768, 32);
            this.comboBox_codicefattura.Margin = new System.Windows.Forms.Padding(4);
            this.comboBox_codicefattura.MaxLength = 3;
            this.comboBox_codicefattura.Name = "comboBox_codicefattura";
            this.comboBox_codicefattura.Size = new System.Drawing.Size(75, 24);
            this.comboBox_codicefattura.TabIndex = 26;
            // 
            // label_codicefattura
            // 
            this.label_codicefattura.AutoSize = true;
            this.label_codicefattura.Location = new System.Drawing.Point(659, 37);
            this.label_codicefattura.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_codicefattura.Name = "label_codicefattura";
            this.label_codicefattura.Size = new System.Drawing.Size(94, 16);
            this.label_codicefattura.TabIndex = 25;
            this.label_codicefattura.Text = "Codice";
            // 
            // groupBox_naturaesenzioneiva
            // 
            this.groupBox_naturaesenzioneiva.Controls.Add(this.textBox_riferimentonormativo);
            this.groupBox_naturaesenzioneiva.Controls.Add(this.label2_riferimentonormativo);
            this.groupBox_naturaesenzioneiva.Controls.Add(this.label_naturaesenzioneiva);
            this.groupBox_naturaesenzioneiva.Controls.Add(this.comboBox_naturaesenzioneiva);
            this.groupBox_naturaesenzioneiva.Location = new System.Drawing.Point(360, 100);
            this.groupBox_naturaesenzioneiva.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox_naturaesenzioneiva.Name = ResourceStrings.GetString(33428);
            this.groupBox_naturaesenzioneiva.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox_naturaesenzioneiva.Size = new System.Drawing.Size(492, 108);
            this.groupBox_naturaesenzioneiva.TabIndex = 24;
            this.groupBox_naturaesenzioneiva.TabStop = false;
            this.groupBox_naturaesenzioneiva.Text = ResourceStrings.GetString(33447);
            // 
            // comboBox_tipodocumento
            // 
            this.comboBox_tipodocumento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_tipodocumento.FormattingEnabled = true;
            this.comboBox_tipodocumento.Items.AddRange(new object[] {
            "Bollo virtuale assolto dal soggetto emittente art. 15 DPR 633/72",
            "Imposta di bollo a carico del destinatario TD07-TD09 (art. 13, allegato A tariffa" +
                " parte I - dpr n. 642 del 1972)",
            "Imposta di bollo a carico del destinatario TD28 (art. 13, allegato B tariffa part" +
                "e I - dpr n. 642 del 1972)",
            "Marca da bollo a carico del destinatario (D.M 17/06/2014 G.U. 27/06/2014)",
            "Marca da bollo a carico del destinatario (Risoluzione GARANTE privacy 13/12/2001)",
            "Marca da bollo a carico del destinatario (Art. 22 tariffa parte I - dpr n. 642 del" +
                " 1972)",
            "Marca da bollo a carico del destinatario (Prestazioni assicurative art. 22 tariff" +
                "a parte I - dpr n. 642 del 1972)"});
            this.comboBox_tipodocumento.Location = new System.Drawing.Point(350, 21);
            this.comboBox_tipodocumento.Margin = new System.Windows.Forms.Padding(4);
            this.comboBox_tipodocumento.Name = "comboBox_tipodocumento";
            this.comboBox_tipodocumento.Size = new System.Drawing.Size(286, 24);
            this.comboBox_tipodocumento.TabIndex = 30;
            // 
            // textBox_riferimentonormativo
            // 
            this.textBox_riferimentonormativo.Location = new System.Drawing.Point(144, 64);
            this.textBox_riferimentonormativo.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_riferimentonormativo.Name = "textBox_riferimentonormativo";
            this.textBox_riferimentonormativo.Size = new System.Drawing.Size(180, 22);
            this.textBox_riferimentonormativo.TabIndex = 29;
            // 
            // label2_riferimentonormativo
            // 
            this.label2_riferimentonormativo.AutoSize = true;
            this.label2_riferimentonormativo.Location = new System.Drawing.Point(15, 68);
            this.label2_riferimentonormativo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2_riferimentonormativo.Name = ResourceStrings.GetString(33851);
            this.label2_riferimentonormativo.Size = new System.Drawing.Size(91, 16);
            this.label2_riferimentonormativo.TabIndex = 28;
            this.label2_riferimentonormativo.Text = ResourceStrings.GetString(33866);
            // 
            // button_usertype
            // 
            this.button_usertype.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_usertype.Image = ImageResources.information2;
            this.button_usertype.Location = new System.Drawing.Point(801, 19);
            this.button_usertype.Margin = new System.Windows.Forms.Padding(4);
            this.button_usertype.Name = "button_usertype";
            this.button_usertype.Size = new System.Drawing.Size(31, 26);
            this.button_usertype.TabIndex = 27;
            this.button_usertype.UseVisualStyleBackColor = true;
            this.button_usertype.Click += new System.EventHandler(this.button3_Click);
            // 
            // checkBox_usestampline
            // 
            this.checkBox_usestampline.AutoSize = true;
            this.checkBox_usestampline.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBox_usestampline.Location = new System.Drawing.Point(14, 25);
            this.checkBox_usestampline.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox_usestampline.Name = "checkBox_usestampline";
            this.checkBox_usestampline.Size = new System.Drawing.Size(329, 20);
            this.checkBox_usestampline.TabIndex = 26;
            this.checkBox_usestampline.Text = "Use StL";
            this.checkBox_usestampline.UseVisualStyleBackColor = true;
            // 
            // label_naturaesenzioneiva
            // 
            this.label_naturaesenzioneiva.AutoSize = true;
            this.label_naturaesenzioneiva.Location = new System.Drawing.Point(15, 32);
            this.label_naturaesenzioneiva.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_naturaesenzioneiva.Name = "label_naturaesenzioneiva";
            this.label_naturaesenzioneiva.Size = new System.Drawing.Size(113, 16);
            this.label_naturaesenzioneiva.TabIndex = 16;
            this.label_naturaesenzioneiva.Text = "Natura imposta";
            // 
            // comboBox_naturaesenzioneiva
            // 
            this.comboBox_naturaesenzioneiva.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_naturaesenzioneiva.FormattingEnabled = true;
            this.comboBox_naturaesenzioneiva.Items.AddRange(new object[] {
            "Bollo virtuale assolto dal soggetto emittente art. 15 DPR 633/72",
            "Imposta di bollo a carico del destinatario TD07-TD09 (art. 13, allegato A tariffa" +
                " parte I - dpr n. 642 del 1972)",
            "Imposta di bollo a carico del destinatario TD28 (art. 13, allegato B tariffa part" +
                "e I - dpr n. 642 del 1972)",
            "Marca da bollo a carico del destinatario (D.M 17/06/2014 G.U. 27/06/2014)",
            "Marca da bollo a carico del destinatario (Risoluzione GARANTE privacy 13/12/2001)",
            "Marca da bollo a carico del destinatario (Art. 22 tariffa parte I - dpr n. 642 del" +
                " 1972)",
            "Marca da bollo a carico del destinatario (Prestazioni assicurative art. 22 tariff" +
                "a parte I - dpr n. 642 del 1972)"});
            this.comboBox_naturaesenzioneiva.Location = new System.Drawing.Point(144, 28);
            this.comboBox_naturaesenzioneiva.Margin = new System.Windows.Forms.Padding(4);
            this.comboBox_naturaesenzioneiva.Name = ResourceStrings.GetString(34088);
            this.comboBox_naturaesenzioneiva.Size = new System.Drawing.Size(339, 24);
            this.comboBox_naturaesenzioneiva.TabIndex = 17;
            // 
            // groupBox_rimborso
            // 
            this.groupBox_rimborso.Controls.Add(this.label_rimborso_tiporitenuta);
            this.groupBox_rimborso.Controls.Add(this.comboBox_rimborso_tiporitenuta);
            this.groupBox_rimborso.Controls.Add(this.label_rimborso_causalepagamento);
            this.groupBox_rimborso.Controls.Add(this.button_rimborso);
            this.groupBox_rimborso.Controls.Add(this.comboBox_rimborso_causalepagamento);
            this.groupBox_rimborso.Location = new System.Drawing.Point(8, 100);
            this.groupBox_rimborso.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox_rimborso.Name = ResourceStrings.GetString(34107);
            this.groupBox_rimborso.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox_rimborso.Size = new System.Drawing.Size(345, 108);
            this.groupBox_rimborso.TabIndex = 23;
            this.groupBox_rimborso.TabStop = false;
            this.groupBox_rimborso.Text = ResourceStrings.GetString(34126);
            // 
            // label_rimborso_tiporitenuta
            // 
            this.label_rimborso_tiporitenuta.AutoSize = true;
            this.label_rimborso_tiporitenuta.Location = new System.Drawing.Point(15, 32);
            this.label_rimborso_tiporitenuta.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_rimborso_tiporitenuta.Name = "label_rimborso_tiporitenuta";
            this.label_rimborso_tiporitenuta.Size = new System.Drawing.Size(87, 16);
            this.label_rimborso_tiporitenuta.TabIndex = 16;
            this.label_rimborso_tiporitenuta.Text = "Tipo ritenuta";
            // 
            // comboBox_rimborso_tiporitenuta
            // 
            this.comboBox_rimborso_tiporitenuta.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_rimborso_tiporitenuta.FormattingEnabled = true;
            this.comboBox_rimborso_tiporitenuta.Items.AddRange(new object[] {
            "SC Ritenute erariali diverse dall\' IRPEF",
            "Enasarco   Contributo Previdenziale Agenti di Commercio"});
            this.comboBox_rimborso_tiporitenuta.Location = new System.Drawing.Point(173, 28);
            this.comboBox_rimborso_tiporitenuta.Margin = new System.Windows.Forms.Padding(4);
            this.comboBox_rimborso_tiporitenuta.Name = "comboBox_rimborso_tiporitenuta";
            this.comboBox_rimborso_tiporitenuta.Size = new System.Drawing.Size(151, 24);
            this.comboBox_rimborso_tiporitenuta.TabIndex = 17;
            // 
            // label_rimborso_causalepagamento
            // 
            this.label_rimborso_causalepagamento.AutoSize = true;
            this.label_rimborso_causalepagamento.Location = new System.Drawing.Point(15, 64);
            this.label_rimborso_causalepagamento.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_rimborso_causalepagamento.Name = "label_rimborso_causalepagamento";
            this.label_rimborso_causalepagamento.Size = new System.Drawing.Size(130, 16);
            this.label_rimborso_causalepagamento.TabIndex = 18;
            this.label_rimborso_causalepagamento.Text = "Causale pagamento";
            // 
            // button_rimborso
            // 
            this.button_rimborso.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_rimborso.Image = ImageResources.information2;
            this.button_rimborso.Location = new System.Drawing.Point(295, 60);
            this.button_rimborso.Margin = new System.Windows.Forms.Padding(4);
            this.button_rimborso.Name = "button_rimborso";
            this.button_rimborso.Size = new System.Drawing.Size(31, 26);
            this.button_rimborso.TabIndex = 20;
            this.button_rimborso.UseVisualStyleBackColor = true;
            this.button_rimborso.Click += new System.EventHandler(this.button_rimborso_Click);
            // 
            // comboBox_rimborso_causalepagamento
            // 
            this.comboBox_rimborso_causalepagamento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_rimborso_causalepagamento.FormattingEnabled = true;
            this.comboBox_rimborso_causalepagamento.Items.AddRange(new object[] {
            ResourceStrings.GetString(34359),
            ResourceStrings.GetString(34362),
            ResourceStrings.GetString(34365),
            ResourceStrings.GetString(34368),
            ResourceStrings.GetString(34371),
            ResourceStrings.GetString(34374),
            ResourceStrings.GetString(34377),
            ResourceStrings.GetString(34380),
            ResourceStrings.GetString(34383),
            ResourceStrings.GetString(34386),
            ResourceStrings.GetString(34389),
            ResourceStrings.GetString(34392),
            ResourceStrings.GetString(34395),
            ResourceStrings.GetString(34398),
            ResourceStrings.GetString(34401),
            ResourceStrings.GetString(34404),
            ResourceStrings.GetString(34407),
            ResourceStrings.GetString(34410),
            ResourceStrings.GetString(34413),
            ResourceStrings.GetString(34416),
            ResourceStrings.GetString(34419),
            ResourceStrings.GetString(34422),
            ResourceStrings.GetString(34425),
            ResourceStrings.GetString(34428)});
            this.comboBox_rimborso_causalepagamento.Location = new System.Drawing.Point(173, 60);
            this.comboBox_rimborso_causalepagamento.Margin = new System.Windows.Forms.Padding(4);
            this.comboBox_rimborso_causalepagamento.MaxLength = 1;
            this.comboBox_rimborso_causalepagamento.Name = "comboBox_rimborso_causalepagamento";
            this.comboBox_rimborso_causalepagamento.Size = new System.Drawing.Size(112, 24);
            this.comboBox_rimborso_causalepagamento.TabIndex = 19;
            // 
            // checkBox_includepaymentmethod
            // 
            this.checkBox_includepaymentmethod.AutoSize = true;
            this.checkBox_includepaymentmethod.Location = new System.Drawing.Point(620, 68);
            this.checkBox_includepaymentmethod.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox_includepaymentmethod.Name = "checkBox_includepaymentmethod";
            this.checkBox_includepaymentmethod.Size = new System.Drawing.Size(212, 20);
            this.checkBox_includepaymentmethod.TabIndex = 22;
            this.checkBox_includepaymentmethod.Text = "Informazioni pagamento fatt.";
            this.checkBox_includepaymentmethod.UseVisualStyleBackColor = true;
            // 
            // comboBox_divisa
            // 
            this.comboBox_divisa.FormattingEnabled = true;
            this.comboBox_divisa.Items.AddRange(new object[] {
            ResourceStrings.GetString(34548),
            ResourceStrings.GetString(34555),
            ResourceStrings.GetString(34562),
            ResourceStrings.GetString(34569)});
            this.comboBox_divisa.Location = new System.Drawing.Point(445, 64);
            this.comboBox_divisa.Margin = new System.Windows.Forms.Padding(4);
            this.comboBox_divisa.MaxLength = 3;
            this.comboBox_divisa.Name = ResourceStrings.GetString(34576);
            this.comboBox_divisa.Size = new System.Drawing.Size(89, 24);
            this.comboBox_divisa.TabIndex = 15;
            // 
            // label_divisa
            // 
            this.label_divisa.AutoSize = true;
            this.label_divisa.Location = new System.Drawing.Point(363, 68);
            this.label_divisa.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_divisa.Name = ResourceStrings.GetString(34595);
            this.label_divisa.Size = new System.Drawing.Size(45, 16);
            this.label_divisa.TabIndex = 14;
            this.label_divisa.Text = ResourceStrings.GetString(34610);
            // 
            // button_causale
            // 
            this.button_causale.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_causale.Image = ImageResources.information2;
            this.button_causale.Location = new System.Drawing.Point(620, 32);
            this.button_causale.Margin = new System.Windows.Forms.Padding(4);
            this.button_causale.Name = ResourceStrings.GetString(34623);
            this.button_causale.Size = new System.Drawing.Size(31, 26);
            this.button_causale.TabIndex = 1;
            this.button_causale.UseVisualStyleBackColor = true;
            this.button_causale.Click += new System.EventHandler(this.button_causale_Click);
            // 
            // comboBox_esigibilitaiva
            // 
            this.comboBox_esigibilitaiva.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_esigibilitaiva.FormattingEnabled = true;
            this.comboBox_esigibilitaiva.Items.AddRange(new object[] {
            ResourceStrings.GetString(34638),
            ResourceStrings.GetString(34657),
            ResourceStrings.GetString(34676)});
            this.comboBox_esigibilitaiva.Location = new System.Drawing.Point(168, 64);
            this.comboBox_esigibilitaiva.Margin = new System.Windows.Forms.Padding(4);
            this.comboBox_esigibilitaiva.Name = ResourceStrings.GetString(34695);
            this.comboBox_esigibilitaiva.Size = new System.Drawing.Size(173, 24);
            this.comboBox_esigibilitaiva.TabIndex = 2;
            // 
            // label_esigibilitaiva
            // 
            this.label_esigibilitaiva.AutoSize = true;
            this.label_esigibilitaiva.Location = new System.Drawing.Point(9, 69);
            this.label_esigibilitaiva.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_esigibilitaiva.Name = ResourceStrings.GetString(34714);
            this.label_esigibilitaiva.Size = new System.Drawing.Size(89, 16);
            this.label_esigibilitaiva.TabIndex = 4;
            this.label_esigibilitaiva.Text = ResourceStrings.GetString(34729);
            // 
            // textBox_causale
            // 
            this.textBox_causale.Location = new System.Drawing.Point(168, 32);
            this.textBox_causale.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_causale.MaxLength = 200;
            this.textBox_causale.Name = "textBox_causale";
            this.textBox_causale.Size = new System.Drawing.Size(443, 22);
            this.textBox_causale.TabIndex = 0;
            this.textBox_causale.Text = ResourceStrings.GetString(34779);
            // 
            // label_causale
            // 
            this.label_causale.AutoSize = true;
            this.label_causale.Location = new System.Drawing.Point(9, 36);
            this.label_causale.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_causale.Name = "label_causale";
            this.label_causale.Size = new System.Drawing.Size(57, 16);
            this.label_causale.TabIndex = 0;
            this.label_causale.Text = "Causale del documento";
            // 
            // button_exportfolderbrowse
            // 
            this.button_exportfolderbrowse.Location = new System.Drawing.Point(808, 37);
            this.button_exportfolderbrowse.Margin = new System.Windows.Forms.Padding(4);
            this.button_exportfolderbrowse.Name = "button_exportfolderbrowse";
            this.button_exportfolderbrowse.Size = new System.Drawing.Size(44, 25);
            this.button_exportfolderbrowse.TabIndex = 2;
            this.button_exportfolderbrowse.Text = "...";
            this.button_exportfolderbrowse.UseVisualStyleBackColor = true;
            this.button_exportfolderbrowse.Click += new System.EventHandler(this.button_exportfolderbrowse_Click);
            // 
            // textBox_exportfolder
            // 
            this.textBox_exportfolder.Location = new System.Drawing.Point(168, 37);
            this.textBox_exportfolder.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_exportfolder.Name = "textBox_exportfolder";
            this.textBox_exportfolder.Size = new System.Drawing.Size(631, 22);
            this.textBox_exportfolder.TabIndex = 1;
            // 
            // label_exportfolder
            // 
            this.label_exportfolder.AutoSize = true;
            this.label_exportfolder.Location = new System.Drawing.Point(9, 41);
            this.label_exportfolder.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_exportfolder.Name = "label_exportfolder";
            this.label_exportfolder.Size = new System.Drawing.Size(134, 16);
            this.label_exportfolder.TabIndex = 0;
            this.label_exportfolder.Text = "Cartella di esportazione";
            // 
            // button_ok
            // 
            this.button_ok.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.button_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_ok.Location = new System.Drawing.Point(560, 584);
            this.button_ok.Margin = new System.Windows.Forms.Padding(4);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(100, 28);
            this.button_ok.TabIndex = 4;
            this.button_ok.Text = "OK";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_setvalidivalues_Click);
            // 
            // button_cancel
            // 
            this.button_cancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_cancel.Location = new System.Drawing.Point(705, 584);
            this.button_cancel.Margin = new System.Windows.Forms.Padding(4);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(100, 28);
            this.button_cancel.TabIndex = 5;
            this.button_cancel.Text = "Esci";
            this.button_cancel.UseVisualStyleBackColor = true;
            // 
            // groupBox_altrientrimetodopagamento
            // 
            this.groupBox_altrientrimetodopagamento.Controls.Add(this.checkBox_exportdailyatshutdown);
            this.groupBox_altrientrimetodopagamento.Controls.Add(this.button_emailsettings);
            this.groupBox_altrientrimetodopagamento.Controls.Add(this.checkBox_sendviaemail);
            this.groupBox_altrientrimetodopagamento.Controls.Add(this.checkBox_useextendedfilename);
            this.groupBox_altrientrimetodopagamento.Controls.Add(this.checkBox_electronicbillonprint);
            this.groupBox_altrientrimetodopagamento.Controls.Add(this.checkBox_openfolderafterexporting);
            this.groupBox_altrientrimetodopagamento.Controls.Add(this.button_visualizzaexportfolder);
            this.groupBox_altrientrimetodopagamento.Controls.Add(this.checkBox_createsubfolder);
            this.groupBox_altrientrimetodopagamento.Controls.Add(this.label_exportfolder);
            this.groupBox_altrientrimetodopagamento.Controls.Add(this.button_exportfolderbrowse);
            this.groupBox_altrientrimetodopagamento.Controls.Add(this.textBox_exportfolder);
            this.groupBox_altrientrimetodopagamento.Location = new System.Drawing.Point(492, 303);
            this.groupBox_altrientrimetodopagamento.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox_altrientrimetodopagamento.Name = "groupBox_altrientrimetodopagamento";
            this.groupBox_altrientrimetodopagamento.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox_altrientrimetodopagamento.Size = new System.Drawing.Size(860, 262);
            this.groupBox_altrientrimetodopagamento.TabIndex = 3;
            this.groupBox_altrientrimetodopagamento.TabStop = false;
            this.groupBox_altrientrimetodopagamento.Text = "Altri metodi";
            // 
            // checkBox_exportdailyatshutdown
            // 
            this.checkBox_exportdailyatshutdown.AutoSize = true;
            this.checkBox_exportdailyatshutdown.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBox_exportdailyatshutdown.Location = new System.Drawing.Point(13, 162);
            this.checkBox_exportdailyatshutdown.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox_exportdailyatshutdown.Name = "checkBox_exportdailyatshutdown";
            this.checkBox_exportdailyatshutdown.Size = new System.Drawing.Size(319, 20);
            this.checkBox_exportdailyatshutdown.TabIndex = 7;
            this.checkBox_exportdailyatshutdown.Text = "Esporta la fattura in fondo alla giornata di lavoro";
            this.checkBox_exportdailyatshutdown.UseVisualStyleBackColor = true;
            // 
            // button_emailsettings
            // 
            this.button_emailsettings.Location = new System.Drawing.Point(408, 190);
            this.button_emailsettings.Margin = new System.Windows.Forms.Padding(4);
            this.button_emailsettings.Name = "button_emailsettings";
            this.button_emailsettings.Size = new System.Drawing.Size(148, 27);
            this.button_emailsettings.TabIndex = 9;
            this.button_emailsettings.Text = "Impostazioni email";
            this.button_emailsettings.UseVisualStyleBackColor = true;
            this.button_emailsettings.Click += new System.EventHandler(this.button_emailsettings_Click_1);
            // 
            // checkBox_sendviaemail
            // 
            this.checkBox_sendviaemail.AutoSize = true;
            this.checkBox_sendviaemail.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBox_sendviaemail.Location = new System.Drawing.Point(13, 191);
            this.checkBox_sendviaemail.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox_sendviaemail.Name = "checkBox_sendviaemail";
            this.checkBox_sendviaemail.Size = new System.Drawing.Size(365, 20);
            this.checkBox_sendviaemail.TabIndex = 8;
            this.checkBox_sendviaemail.Text = "Invia via email al committente dopo l\'esportazione";
            this.checkBox_sendviaemail.UseVisualStyleBackColor = true;
            // 
            // checkBox_useextendedfilename
            // 
            this.checkBox_useextendedfilename.AutoSize = true;
            this.checkBox_useextendedfilename.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBox_useextendedfilename.Location = new System.Drawing.Point(12, 223);
            this.checkBox_useextendedfilename.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox_useextendedfilename.Name = "checkBox_useextendedfilename";
            this.checkBox_useextendedfilename.Size = new System.Drawing.Size(238, 20);
            this.checkBox_useextendedfilename.TabIndex = 10;
            this.checkBox_useextendedfilename.Text = "Utilizza nome file esteso con data";
            this.checkBox_useextendedfilename.UseVisualStyleBackColor = true;
            // 
            // checkBox_electronicbillonprint
            // 
            this.checkBox_electronicbillonprint.AutoSize = true;
            this.checkBox_electronicbillonprint.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBox_electronicbillonprint.Location = new System.Drawing.Point(13, 134);
            this.checkBox_electronicbillonprint.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox_electronicbillonprint.Name = "checkBox_electronicbillonprint";
            this.checkBox_electronicbillonprint.Size = new System.Drawing.Size(225, 20);
            this.checkBox_electronicbillonprint.TabIndex = 6;
            this.checkBox_electronicbillonprint.Text = "EB";
            this.checkBox_electronicbillonprint.UseVisualStyleBackColor = true;
            // 
            // checkBox_openfolderafterexporting
            // 
            this.checkBox_openfolderafterexporting.AutoSize = true;
            this.checkBox_openfolderafterexporting.Location = new System.Drawing.Point(328, 78);
            this.checkBox_openfolderafterexporting.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox_openfolderafterexporting.Name = "checkBox_openfolderafterexporting";
            this.checkBox_openfolderafterexporting.Size = new System.Drawing.Size(216, 20);
            this.checkBox_openfolderafterexporting.TabIndex = 5;
            this.checkBox_openfolderafterexporting.Text = "Visualizza la cartella di esportazione (Bozza)";
            this.checkBox_openfolderafterexporting.UseVisualStyleBackColor = true;
            // 
            // button_visualizzaexportfolder
            // 
            this.button_visualizzaexportfolder.Location = new System.Drawing.Point(667, 68);
            this.button_visualizzaexportfolder.Margin = new System.Windows.Forms.Padding(4);
            this.button_visualizzaexportfolder.Name = ResourceStrings.GetString(35597);
            this.button_visualizzaexportfolder.Size = new System.Drawing.Size(44, 25);
            this.button_visualizzaexportfolder.TabIndex = 3;
            this.button_visualizzaexportfolder.Text = ResourceStrings.GetString(35612);
            this.button_visualizzaexportfolder.UseVisualStyleBackColor = true;
            this.button_visualizzaexportfolder.Click += new System.EventHandler(this.button_visualizzaexportfolder_Click);
            // 
            // checkBox_createsubfolder
            // 
            this.checkBox_createsubfolder.AutoSize = true;
            this.checkBox_createsubfolder.Location = new System.Drawing.Point(13, 78);
            this.checkBox_createsubfolder.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox_createsubfolder.Name = "checkBox_createsubfolder";
            this.checkBox_createsubfolder.Size = new System.Drawing.Size(288, 20);
            this.checkBox_createsubfolder.TabIndex = 4;
            this.checkBox_createsubfolder.Text = "Crea una sottocartella giornaliera";
            this.checkBox_createsubfolder.UseVisualStyleBackColor = true;
            this.checkBox_createsubfolder.CheckedChanged += new System.EventHandler(this.checkBox_createsubfolder_CheckedChanged);
            // 
            // button_note
            // 
            this.button_note.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_note.Image = ImageResources.information2;
            this.button_note.Location = new System.Drawing.Point(956, 573);
            this.button_note.Margin = new System.Windows.Forms.Padding(4);
            this.button_note.Name = ResourceStrings.GetString(35727);
            this.button_note.Size = new System.Drawing.Size(31, 26);
            this.button_note.TabIndex = 6;
            this.button_note.UseVisualStyleBackColor = true;
            // 
            // label_note
            // 
            this.label_note.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label_note.Location = new System.Drawing.Point(989, 569);
            this.label_note.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_note.Name = ResourceStrings.GetString(35744);
            this.label_note.Size = new System.Drawing.Size(363, 43);
            this.label_note.TabIndex = 7;
            this.label_note.Text = ResourceStrings.GetString(35759);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioButton_realstamp);
            this.groupBox2.Controls.Add(this.radioButton_virtualstamp);
            this.groupBox2.Controls.Add(this.checkBox_usestampline);
            this.groupBox2.Controls.Add(this.comboBox_tipodocumento);
            this.groupBox2.Controls.Add(this.button_usertype);
            this.groupBox2.Location = new System.Drawing.Point(13, 215);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(839, 58);
            this.groupBox2.TabIndex = 31;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Bollo Virtuale";
            // 
            // radioButton_virtualstamp
            // 
            this.radioButton_virtualstamp.AutoSize = true;
            this.radioButton_virtualstamp.Checked = true;
            this.radioButton_virtualstamp.Location = new System.Drawing.Point(643, 22);
            this.radioButton_virtualstamp.Name = "radioButton_virtualstamp";
            this.radioButton_virtualstamp.Size = new System.Drawing.Size(73, 20);
            this.radioButton_virtualstamp.TabIndex = 31;
            this.radioButton_virtualstamp.TabStop = true;
            this.radioButton_virtualstamp.Text = "Virtuale";
            this.radioButton_virtualstamp.UseVisualStyleBackColor = true;
            // 
            // radioButton_realstamp
            // 
            this.radioButton_realstamp.AutoSize = true;
            this.radioButton_realstamp.Location = new System.Drawing.Point(722, 22);
            this.radioButton_realstamp.Name = "radioButton_realstamp";
            this.radioButton_realstamp.Size = new System.Drawing.Size(64, 20);
            this.radioButton_realstamp.TabIndex = 32;
            this.radioButton_realstamp.Text = "Reale";
            this.radioButton_realstamp.UseVisualStyleBackColor = true;
            // 
            // FatturaElettronicaExportDialog
            // 
            this.AcceptButton = this.button_ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1365, 627);
            this.Controls.Add(this.label_note);
            this.Controls.Add(this.button_note);
            this.Controls.Add(this.groupBox_altrientrimetodopagamento);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.groupBox_fatturaelettronica);
            this.Controls.Add(this.groupBox_emittente);
            this.Controls.Add(this.groupBox_datigenerali);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FatturaElettronicaExportDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Esporta fatture elettroniche";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FatturaElettronicaForm_FormClosing);
            this.Load += new System.EventHandler(this.FatturaElettronicaForm_Load);
            this.groupBox_datigenerali.ResumeLayout(false);
            this.groupBox_datigenerali.PerformLayout();
            this.groupBox_emittente.ResumeLayout(false);
            this.groupBox_emittente.PerformLayout();
            this.groupBox_fatturaelettronica.ResumeLayout(false);
            this.groupBox_fatturaelettronica.PerformLayout();
            this.groupBox_naturaesenzioneiva.ResumeLayout(false);
            this.groupBox_naturaesenzioneiva.PerformLayout();
            this.groupBox_rimborso.ResumeLayout(false);
            this.groupBox_rimborso.PerformLayout();
            this.groupBox_altrientrimetodopagamento.ResumeLayout(false);
            this.groupBox_altrientrimetodopagamento.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }


        #endregion
    }
}
