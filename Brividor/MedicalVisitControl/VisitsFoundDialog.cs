/*
 * Shows a list of medical visits in a details ListView, and lets the user sort it, choose its
 * columns, print it as text or export it as a table. The constructor stores the visits and the
 * owning control and copies the owner's options into a static field, then restores the saved
 * window bounds and calls FillList. FillList builds one column per visible entry of
 * SearchResultsFieldsColumns and one row per visit. Closing the dialog, or opening the column
 * dialog, writes the current column widths back into those entries in the same order. Printing and
 * exporting read their own field lists and never use the ListView, so they cover every visit in
 * the list whatever the sort order. The static options field is shared by every instance and read
 * by the static GetFieldTitle, so a constructor must have set it before a title for a VisitDetail
 * field is built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using Brividor.Prestations;
using Brividor.ClientClassLibrary;
using Brividor.AppointmentClassLibrary;
using Brividor.RichEditorControls;
using Brividor.VelriTra.Office;
using App.Appointments;

namespace Brividor.MedicalVisitControl
{
    /// <summary>
    ///     Finestra di dialogo per l'elenco visite trovate nell'archivio.
    /// </summary>
    public partial class VisitsFoundDialog : Form
    {
        /// <summary>
        /// Holds the sort column and direction that listViewResults_ColumnClick changes; it is set
        /// as the ListView's item sorter in the constructor.
        /// </summary>
        private VisitListSorter listItemsComparer;
        /// <summary>
        /// The owning control, which supplies the current client, the schedule locations, the
        /// visits database, the export permission and the RaiseVisitsChanged call used by the
        /// print/export combo.
        /// </summary>
        private MedicalVisitControl visitsControl;

        /// <summary>
        /// Static, so it is shared by every instance of the dialog, and each constructor that gets
        /// past the null check overwrites it. GetFieldTitle is static and reads it for VisitDetail
        /// titles.
        /// </summary>
        private static VisitControlOptions visitsControlOptions;

        /// <summary>
        /// The list passed by the caller, kept as the same reference. The constructor may have
        /// replaced the Client of its visits, and printing and exporting walk it in its own order,
        /// not in the ListView's sorted order.
        /// </summary>
        private List<MedicalVisit> visitList;

        /// <summary>
        ///     Inizializza una nuova istanza della classe <see cref="VisitsFoundDialog"/>.
        /// </summary>
        /// <param name="visitsControl">Controllo da cui è invocata la finestra di dialogo.</param>
        /// <param name="visitList">Lista delle visite trovate.</param>
        public VisitsFoundDialog(MedicalVisitControl visitsControl , List<MedicalVisit> visitList )
        {
            // Builds the designer controls first. FillList later clears the designer's fixed
            // column headers and replaces them with columns taken from the options.
            InitializeComponent();

            // With a null list the dialog keeps only the designer setup. visitList, visitsControl
            // and the options stay unset and no rows are added.
            if( visitList == null )
                return;

            // Verifica che i riferimenti ai pazienti siano validi
            if( visitList.Count > 0 )
            {
                // Only the first visit is checked. If its Client is not a Patient, every visit is
                // given the owner's CurrentClient cast to Patient. FillList, PrintResults and
                // ExportResults all cast visit.Client to Patient, and this step is what gives
                // those casts a Patient in that case.
                if( visitList[0].Client is Patient == false )
                {
                    Patient validPatient = (Patient) visitsControl.CurrentClient;

                    foreach( MedicalVisit visit in visitList )
                        visit.Client = validPatient;
                }
            }

            // Makes OK and Cancel close the modal dialog with those results, so after OK the
            // caller can read SelectedVisit.
            this.buttonOK        .DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonCancel    .DialogResult = System.Windows.Forms.DialogResult.Cancel;

            this.visitList = visitList;
            this.visitsControl = visitsControl;
            // Copies the owner's options into the shared static field, which FillList, the column
            // dialog, closing and exporting all read and write.
            visitsControlOptions = visitsControl.Options;

            // Index 0 is the print entry in comboBoxWithImageListButtonPrint_SelectedIndexChanged,
            // so the combo starts on printing.
            this.comboBoxWithImageListButtonPrint.SelectedIndex = 0;
            // The button that runs the chosen combo action is enabled only when the owner grants
            // generic export permission.
            this.buttonPrint.Enabled = visitsControl.GenericExportPermission;
            // Puts the count in front of the designer title. With 12 visits and a title of "X",
            // the caption becomes "12 X".
            this.Text = visitList.Count + " " + this.Text;
            // Rectangle.Empty means no bounds were saved yet. Otherwise the bounds stored by
            // visitsFoundDialog_FormClosing on a previous close are restored.
            if (visitsControlOptions.ResultsBounds != Rectangle.Empty)
                this.Bounds = visitsControlOptions.ResultsBounds;

            // The sorter is attached before FillList adds any rows.
            listItemsComparer      = new VisitListSorter();
            this.listViewResults.ListViewItemSorter = listItemsComparer;

            // Columns and rows are built only after visitList and the static options are set,
            // because FillList reads both.
            FillList();
        }

        /// <summary>
        ///     Semplifica l'inserimento della lista di visite mediche all'interno del controllo {ListView},
        ///     secondo i criteri impostati nelle impostazioni.
        /// </summary>
        private void FillList()
        {
            // Clearing the columns also drops the designer headers. The ListView then has exactly
            // one column per visible field, in configuration order, which the width write-back in
            // visitsFoundDialog_FormClosing and buttonColumns_Click depends on.
            listViewResults.Items.Clear();
            listViewResults.Columns.Clear();

            // Fields with visible set to false get no column, and the row loop below skips them
            // the same way, so cells stay aligned with headers.
            foreach( SearchResultsField field in visitsControlOptions.SearchResultsFieldsColumns )
            {
                if( field.visible )
                {
                    // GetFieldTitle gives the localized header. For a VisitDetail field it reads
                    // the detail's label from the static options.
                    string columnName = GetFieldTitle( field );
                    ColumnHeader columnHeader = new ColumnHeader();
                    columnHeader.Text = columnName;
                    columnHeader.Width = field.columnWidth;
                    int index = listViewResults.Columns.Add( columnHeader );
                }
            }

            // Applica i criteri di riempimento dell'elenco
            foreach( MedicalVisit visit in visitList )
            {
                // Marks whether the first visible value has been placed. The first value goes into
                // li.Text, which is column 0, and each later value becomes a subitem, so the
                // values follow the column order.
                bool formerSubitemAdded;
                ListViewItem li = new ListViewItem();
                // SelectedVisit reads the visit back from the Tag.
                li.Tag = visit;

                formerSubitemAdded = false;

                // Relies on the constructor's client check so that the cast gives a Patient.
                Patient client = (Patient) visit.Client;

                foreach( SearchResultsField field in visitsControlOptions.SearchResultsFieldsColumns )
                {
                    if( field.visible )
                    {
                        // A field with no case below, such as MemoComplete or LetterComplete,
                        // keeps this empty string. Its cell is blank but still takes its place, so
                        // later columns stay aligned.
                        string value = "";
                        switch( field.visitField )
                        {
                            case VisitField.VisitDate:
                                // "d" is the current culture's short date pattern, so no time is
                                // shown.
                                value = visit.DateTime.ToString( "d" );
                                break;
                            case VisitField.VisitTime:
                                // 24-hour hours and minutes, so a visit at 2:05 PM shows "14:05".
                                value = string.Format("{0:HH:mm}" , visit.DateTime);
                                break;
                            // Shown as the plain number of minutes, for example "30".
                            case VisitField.VisitDuration:
                                value = visit.DurationMinutes.ToString();
                                break;
                            case VisitField.VisitLocation:
                                // 0xFF stands for "no location", as the doc comment on
                                // LocationString says. The ID must also be below the number of
                                // configured locations: with 3 locations, ID 3 falls to the
                                // fallback text.
                                if (visit.LocationID != 0xFF && visit.LocationID < visitsControl.ScheduleControl.Options.Locations.Count)
                                    value = visitsControl.ScheduleControl.Options.Locations[visit.LocationID].Name;
                                else
                                    value = "No e downward";
                                break;
                            case VisitField.VisitDescription:
                                value = GetDescription( visit );
                                break;
                            case VisitField.PatientFullName:
                                // Any exception from ClientFullName is swallowed, and the cell
                                // keeps the empty string.
                                try
                                {
                                    value = visit.ClientFullName;
                                }
                                catch
                                {
                                    // Ignora l'errore
                                }
                                break;
                            case VisitField.PatientGender:
                                value = client.GenderString;
                                break;
                            case VisitField.PatientBirthDate:
                                value = client.BirthDate.ToString( "d" );
                                break;
                            case VisitField.PatientBirthPlace:
                                value = client.BirthPlace;
                                break;
                            case VisitField.PatientProfession:
                                value = client.Profession;
                                break;
                            case VisitField.PatientPhone:
                                value = client.PhoneNumber;
                                break;
                            case VisitField.PatientMobilePhone:
                                value = client.MobileNumber;
                                break;
                            case VisitField.PatientOfficePhone:
                                value = client.OfficeNumber;
                                break;
                            case VisitField.PatientAddress:
                                // The one-line address is built only when Address is set.
                                // Otherwise the cell stays empty.
                                if (client.Address != null)
                                    value = client.OneLineFullAddress;
                                break;
                            case VisitField.PatientTaxID:
                                value = client.TaxIDNumber;
                                break;
                            case VisitField.PatientTaxID2:
                                value = client.TaxIDNumber2;
                                break;
                            case VisitField.PatientSSNumber:
                                value = client.SSNumber;
                                break;
                            case VisitField.PatientEmail:
                                value = client.EmailorPEC;
                                break;
                            case VisitField.VisitDetail:
                                // The field's detailType picks which detail the visit returns, so
                                // several VisitDetail columns can show different details.
                                value = visit.GetVisitDetail(field.detailType);
                                break;
                            case VisitField.MemoFirstLine:
                                // Passing true keeps only the plain text before the first newline
                                // of the RTF memo.
                                value = GetFirstLine( visit.Memo , true );
                                break;
                            case VisitField.LetterFirstLine:
                                value = GetFirstLine( visit.Letter , true );
                                break;
                        }

                        // Any exception while the value is stored is swallowed. That cell is lost,
                        // but the row is still added.
                        try
                        {
                            // After the first visible value, every later value is appended as a
                            // subitem in field order.
                            if( formerSubitemAdded )
                            {
                                ListViewItem.ListViewSubItem subItem = li.SubItems.Add( value );
                            }
                            else
                            {
                                li.Text = value;
                                formerSubitemAdded = true;
                            }
                        }
                        catch
                        {
                            // Ignora l'errore
                        }
                    }
                }

                // Carica le immagini
                switch( visit.VisitType )
                {
                    // The indices are positions in imageListResultsIcons. A general visit gets
                    // index 1 once its time has passed and index 0 while it is still ahead.
                    // Operation, exam and dismission get 2, 3 and 4, and any other type keeps the
                    // ListView default of no image.
                    case VisitType.GeneralVisit:
                        if (visit.DateTime < DateTime.Now)
                            li.ImageIndex = 1;
                        else
                            li.ImageIndex = 0;
                        break;

                    case VisitType.Operation:
                        li.ImageIndex = 2;
                        break;

                    case VisitType.Exam:
                        li.ImageIndex = 3;
                        break;

                    case VisitType.Dismission:
                        li.ImageIndex = 4;
                        break;
                }

                // Aggiunge il nuovo item all'elenco
                listViewResults.Items.Add( li );
            }
        }

        /// <summary>
        ///     Ottiene la visita medica selezionata.
        /// </summary>
        /// <remarks>
        ///     Con l'assegnamento di valore nullo, si deseleziona la visita attuale.
        /// </remarks>
        public MedicalVisit SelectedVisit
        {
            // MultiSelect is off, so at most one item is selected and the first selected item is
            // the selection. Returns null when nothing is selected.
            get
            {
                MedicalVisit visit;
                if( listViewResults.SelectedItems.Count > 0 )
                    visit = (MedicalVisit) listViewResults.SelectedItems[0].Tag;
                else visit = null;

                return visit;
            }

            // Goes through the items in display order and selects the first one whose Tag is == to
            // value, then stops. Items with a null Tag are skipped.
            set
            {
                foreach( ListViewItem li in listViewResults.Items )
                {
                    MedicalVisit visit = (MedicalVisit) li.Tag;
                    if( visit != null )
                    {
                        if( visit == value )
                        {
                            li.Selected = true;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clicking the current sort column again flips the direction. Clicking another column
        /// starts it ascending. Three clicks on column 2 give ascending, descending, ascending.
        /// </summary>
        private void listViewResults_ColumnClick( object sender , ColumnClickEventArgs e )
        {
            if( listItemsComparer.SortColumn == e.Column )
            {
                if( listItemsComparer.SortDirection == SortOrder.Ascending )
                    listItemsComparer.SortDirection = SortOrder.Descending;
                else listItemsComparer.SortDirection = SortOrder.Ascending;
            }
            else
            {
                listItemsComparer.SortDirection = System.Windows.Forms.SortOrder.Ascending;
                listItemsComparer.SortColumn = e.Column;
            }

            // Re-sorts every item with the updated comparer state.
            listViewResults.Sort();
        }

        /// <summary>
        ///     Evento di chiusura della finestra di dialogo.
        /// </summary>
        /// <param name="sender">Oggetto dell'evento.</param>
        /// <param name="e">Argomenti dell'evento.</param>
        private void visitsFoundDialog_FormClosing( object sender , FormClosingEventArgs e )
        {
            // Salva la configurazione
            visitsControlOptions.ResultsBounds = this.Bounds;
            // j counts only the visible fields, so the j-th ListView column belongs to the j-th
            // visible field. This holds because FillList built exactly one column per visible
            // field in the same order.
            int j = 0;
            foreach (SearchResultsField column in visitsControlOptions.SearchResultsFieldsColumns)
            {
                if (column.visible)
                    column.columnWidth = listViewResults.Columns[j++].Width;
            }
        }

        /// <summary>
        /// Prints the results as text in the rich editor, the same action as combo index 0.
        /// </summary>
        private void buttonPrintVisitResults_Click(object sender, EventArgs e)
        {
            PrintResults();
        }

        /// <summary>
        /// For each visit it fills three buffers and writes each non-empty one as a line, then a
        /// blank line: visit data (date, time, duration, location, description), patient data, and
        /// details, memo or letter. Fields come from SearchResultsFieldsForExporting, not from the
        /// ListView columns.
        /// </summary>
        private void PrintResults()
        {
            RichEditorForm richEditorForm = new RichEditorForm();
            StringBuilder buffer = new StringBuilder();
            StringBuilder detailBuf;
            StringBuilder params1Buf;
            StringBuilder params2Buf;

            // Goes through visitList in its stored order, so the printed order does not follow the
            // ListView sort.
            foreach (MedicalVisit visit in visitList)
            {
                Patient client = (Patient)visit.Client;

                // Prepara due buffers per le prestazioni e le note
                detailBuf = new StringBuilder("");
                // Patient fields go here. The fields below that are empty use continue to skip to
                // the next field, so no empty label is written.
                params1Buf = new StringBuilder("");
                // Visit details, memo and letter go here, each written as "label: value. ".
                params2Buf = new StringBuilder("");

                // Stampa i risultati
                foreach (SearchResultsField field in visitsControlOptions.SearchResultsFieldsForExporting)
                {
                    if (field.visible)
                    {
                        string fieldValue;
                        switch (field.visitField)
                        {
                            case VisitField.VisitDate:
                                // Short date, then short time ("t"), each followed by a space.
                                detailBuf = detailBuf.Append(visit.DateTime.ToString("d") + " " );
                                break;
                            case VisitField.VisitTime:
                                detailBuf = detailBuf.Append(visit.DateTime.ToString("t") + " ");
                                break;
                            case VisitField.VisitDuration:
                                // The apostrophe marks minutes, so 30 becomes "30' ".
                                detailBuf = detailBuf.AppendFormat("{0}' ", visit.DurationMinutes.ToString() );
                                break;
                            case VisitField.VisitLocation:
                                // LocationString applies the same 0xFF and range check as the
                                // list, but with its own fallback text.
                                detailBuf = detailBuf.AppendFormat("{0} ", LocationString(visit.LocationID));
                                break;
                            case VisitField.VisitDescription:
                                fieldValue = GetDescription(visit);
                                if (!string.IsNullOrEmpty(fieldValue))
                                    detailBuf = detailBuf.AppendFormat("\"{0}\" "  , fieldValue );
                                break;
                            case VisitField.PatientFullName:
                                params1Buf = params1Buf.Append(visit.ClientFullName + ". ");
                                break;
                            case VisitField.PatientGender:
                                params1Buf = params1Buf.AppendFormat("{0}: {1}. ", LocalizedResources.GenderString , client.GenderString );
                                break;
                            case VisitField.PatientBirthDate:
                                // Goes through the default DateTime formatting, which includes the
                                // time, unlike the "d" date used in the list.
                                params1Buf = params1Buf.AppendFormat("{0}: {1}. ", LocalizedResources.BirthDateString, client.BirthDate);
                                break;
                            case VisitField.PatientBirthPlace:
                                if (string.IsNullOrEmpty(client.BirthPlace))
                                    continue;
                                params1Buf = params1Buf.AppendFormat("{0}: {1}. " , LocalizedResources.BirthPlaceString, client.BirthPlace);
                                break;
                            case VisitField.PatientProfession:
                                if (string.IsNullOrEmpty(client.Profession))
                                    continue;
                                params1Buf = params1Buf.AppendFormat("{0}: {1}. ", LocalizedResources.ProfessionString, client.Profession);
                                break;
                            case VisitField.PatientPhone:
                                if (string.IsNullOrEmpty(client.PhoneNumber))
                                    continue;
                                params1Buf = params1Buf.AppendFormat("{0}: {1}. ", LocalizedResources.PhoneString, client.PhoneNumber);
                                break;
                            case VisitField.PatientMobilePhone:
                                if (string.IsNullOrEmpty(client.MobileNumber))
                                    continue;
                                params1Buf = params1Buf.AppendFormat("{0}: {1}. ", LocalizedResources.MobileString, client.MobileNumber);
                                break;
                            case VisitField.PatientOfficePhone:
                                if (string.IsNullOrEmpty(client.OfficeNumber))
                                    continue;
                                params1Buf = params1Buf.AppendFormat("{0}: {1}. ", LocalizedResources.OfficePhoneString, client.OfficeNumber);
                                break;
                            case VisitField.PatientAddress:
                                // The check tests FullAddress, while the value written is
                                // OneLineFullAddress.
                                if (string.IsNullOrEmpty(client.FullAddress))
                                    continue;
                                params1Buf = params1Buf.AppendFormat("{0}: {1}. ", LocalizedResources.AddressString, client.OneLineFullAddress );
                                break;
                            case VisitField.PatientTaxID:
                                if (string.IsNullOrEmpty(client.TaxIDNumber))
                                    continue;
                                params1Buf = params1Buf.AppendFormat("{0}: {1}. ", LocalizedResources.TaxIDString, client.TaxIDNumber);
                                break;
                            case VisitField.PatientTaxID2:
                                if (string.IsNullOrEmpty(client.TaxIDNumber2))
                                    continue;
                                params1Buf = params1Buf.AppendFormat("{0}: {1}. ", LocalizedResources.TaxID2String, client.TaxIDNumber2);
                                break;
                            case VisitField.PatientSSNumber:
                                if (string.IsNullOrEmpty(client.SSNumber))
                                    continue;
                                params1Buf = params1Buf.AppendFormat("{0}: {1}. ", LocalizedResources.SSString , client.SSNumber);
                                break;
                            case VisitField.PatientEmail:
                                // The check tests Email, while the value written is EmailorPEC.
                                if (string.IsNullOrEmpty(client.Email))
                                    continue;
                                params1Buf = params1Buf.AppendFormat("{0}: {1}. ", LocalizedResources.EmailString , client.EmailorPEC);
                                break;

                            case VisitField.VisitDetail:
                                fieldValue = visit.GetVisitDetail(field.detailType);
                                if (string.IsNullOrEmpty(fieldValue))
                                    continue;
                                // The label comes from AllKindOfVisitDetailsSettings at the
                                // integer value of the detail type, the same lookup GetFieldTitle
                                // uses.
                                params2Buf = params2Buf.Append(visitsControlOptions.AllKindOfVisitDetailsSettings[(int)field.detailType].text + ": " + fieldValue + ". ");
                                break;
                            case VisitField.MemoFirstLine:
                                fieldValue = GetFirstLine(visit.Memo, true);
                                if (string.IsNullOrEmpty(fieldValue))
                                    continue;
                                params2Buf = params2Buf.AppendFormat("{0}: {1}. ", LocalizedResources.MemoString, fieldValue );
                                break;
                            case VisitField.MemoComplete:
                                // Passing false returns the whole plain text of the memo, newlines
                                // included.
                                fieldValue = GetFirstLine(visit.Memo, false);
                                if (string.IsNullOrEmpty(fieldValue))
                                    continue;
                                params2Buf = params2Buf.AppendFormat("{0}: {1}. ", LocalizedResources.MemoString, fieldValue);
                                break;
                            case VisitField.LetterFirstLine:
                                fieldValue = GetFirstLine(visit.Letter, true);
                                if (string.IsNullOrEmpty(fieldValue))
                                    continue;
                                params2Buf = params2Buf.AppendFormat("{0}: {1}. ", LocalizedResources.LetterString, fieldValue);
                                break;
                            case VisitField.LetterComplete:
                                fieldValue = GetFirstLine(visit.Letter, false);
                                if (string.IsNullOrEmpty(fieldValue))
                                    continue;
                                params2Buf = params2Buf.AppendFormat("{0}: {1}. ", LocalizedResources.LetterString, fieldValue);
                                break;
                        }
                    }
                }

                // A buffer that stayed empty adds no line, so a visit with no visit fields starts
                // directly with its patient line.
                if (detailBuf.Length > 0)
                    buffer = buffer.AppendLine( detailBuf.ToString( )  );
                if( params1Buf.Length > 0 )
                    buffer = buffer.AppendLine(params1Buf.ToString());
                if (params2Buf.Length > 0)
                    buffer = buffer.AppendLine(params2Buf.ToString());
                // The blank line separates visits. Two visits give two text blocks with an empty
                // line after each.
                buffer = buffer.AppendLine();
            }

            // Shown modally, and the editor is disposed once the user closes it.
            richEditorForm.PlainText = buffer.ToString();
            richEditorForm.ShowDialog();
            richEditorForm.Dispose();
        }

        /// <summary>
        ///     Ottiene la stringa che formatta la sede designata.
        /// </summary>
        /// <param name="locationID">Identificatore della sede. Il valore 255 indica "nessuna sede designata" o "sede non definita".</param>
        /// <returns>La stringa che formatta la sede designata.</returns>
        private string LocationString(byte locationID)
        {
            // Returns the configured location name when the ID is not 0xFF and is within the
            // location count. Otherwise it returns the fixed fallback text.
            if (locationID != 0xFF && locationID < visitsControl.ScheduleControl.Options.Locations.Count)
                return visitsControl.ScheduleControl.Options.Locations[locationID].Name;
            else return "Sede Non Specificata";
        }

        /// <summary>
        ///     Evento di pressione del mouse sulla lista dei risultati.
        /// </summary>
        /// <param name="sender">Oggetto dell'evento.</param>
        /// <param name="e">Argomenti dell'evento.</param>
        /// <remarks>
        ///     Serve per chiudere la finestra con un doppio click del mouse.
        /// </remarks>
        private void listViewResults_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click confirms only when a row is selected, and setting DialogResult closes
            // the modal dialog with OK.
            if( listViewResults.SelectedItems.Count > 0 )
                DialogResult = DialogResult.OK;
        }

        /// <summary>
        ///     Ottiene il testo della relazione redatta dal medico.
        /// </summary>
        /// <param name="memo">Testo contenente il memo in formato testo normale o RTF.</param>
        /// <param name="firstline">Vero se è richiesta solo la prima linea del memo.</param>
        /// <returns>Il testo effettivo.</returns>
        private string GetFirstLine( string memo , bool firstline )
        {
            // A temporary AdvRichTextBox turns the RTF into plain text and is disposed at the end.
            // If its constructor throws, the exception is not caught here.
            AdvRichTextBox rtbAppo = new AdvRichTextBox();
            string plainText;
            try
            {
                // If assigning the text as RTF throws, the catch below returns an empty string
                // instead.
                rtbAppo.Rtf = (memo);
                plainText = rtbAppo.Text;
                if (firstline)
                {
                    // Cuts at the first '\n'. Plain text "Esame\nNota" returns "Esame", and text
                    // with no newline comes back whole.
                    int index = plainText.IndexOf('\n');
                    if (index != -1)
                        plainText = plainText.Remove(index);
                }
            }
            catch
            {
                // Non c'è un formato valido interpretabile in RTF; pertanto restituisce una stringa vuota
                plainText = "";
            }
            rtbAppo.Dispose();
            return plainText;
        }

        /// <summary>
        ///     Evento di click sul pulsante di configurazione delle colonne.
        /// </summary>
        /// <param name="sender">Oggetto dell'evento.</param>
        /// <param name="e">Argomenti dell'evento.</param>
        private void buttonColumns_Click(object sender, EventArgs e)
        {
            // Writes the current widths back first, the same way as on closing. The dialog then
            // works on up-to-date widths, and the rebuilt columns keep what the user resized.
            int j = 0;
            foreach (SearchResultsField column in visitsControlOptions.SearchResultsFieldsColumns)
            {
                if (column.visible)
                    column.columnWidth = listViewResults.Columns[j++].Width;
            }

            // The dialog gets the shared static options object. On OK, FillList rebuilds the
            // columns and rows from whatever it changed.
            SearchResultsConfigurationDialog dialog = new SearchResultsConfigurationDialog( visitsControlOptions );
            if( dialog.ShowDialog() == DialogResult.OK )
            {
                FillList();
            }
            dialog.Dispose();
        }

        /// <summary>
        /// Maps a field to its localized header. Fields with no case give an empty string. It is
        /// shared by FillList and ExportResults.
        /// </summary>
        internal static string GetFieldTitle( SearchResultsField field  )
        {
            string value = "";

            switch ( field.visitField )
            {
                case VisitField.VisitDate:
                    value = LocalizedResources.DateString;
                    break;
                case VisitField.VisitTime:
                    value = LocalizedResources.TimeString;
                    break;
                case VisitField.VisitDuration:
                    value = LocalizedResources.DurationString;
                    break;
                case VisitField.VisitLocation:
                    value = LocalizedResources.LocationString;
                    break;
                case VisitField.VisitDescription:
                    value = LocalizedResources.DescriptionString;
                    break;
                case VisitField.PatientFullName:
                    value = LocalizedResources.PatientString;
                    break;
                case VisitField.PatientGender:
                    value = LocalizedResources.GenderString;
                    break;
                case VisitField.PatientBirthDate:
                    value = LocalizedResources.BirthDateString;
                    break;
                case VisitField.PatientBirthPlace:
                    value = LocalizedResources.BirthPlaceString;
                    break;
                case VisitField.PatientProfession:
                    value = LocalizedResources.ProfessionString;
                    break;
                case VisitField.PatientPhone:
                    value = LocalizedResources.PhoneString;
                    break;
                case VisitField.PatientMobilePhone:
                    value = LocalizedResources.MobileString;
                    break;
                case VisitField.PatientOfficePhone:
                    value = LocalizedResources.OfficePhoneString;
                    break;
                case VisitField.PatientAddress:
                    value = LocalizedResources.AddressString;
                    break;
                case VisitField.PatientTaxID:
                    value = LocalizedResources.TaxIDString;
                    break;
                case VisitField.PatientTaxID2:
                    value = LocalizedResources.TaxID2String;
                    break;
                case VisitField.PatientSSNumber:
                    value = LocalizedResources.SSString;
                    break;
                case VisitField.PatientEmail:
                    value = LocalizedResources.EmailString;
                    break;

                case VisitField.VisitDetail:
                    // Reads the static options, so a constructor must have set them before this
                    // case runs.
                    value = visitsControlOptions.AllKindOfVisitDetailsSettings[(int)field.detailType].text;
                    break;
                case VisitField.MemoFirstLine:
                    // The first-line variants add a bracketed suffix, which sets them apart from
                    // the complete memo or letter headers.
                    value = LocalizedResources.MemoString + " [" + LocalizedResources.FirstLineString + "]";
                    break;
                case VisitField.MemoComplete:
                    value = LocalizedResources.MemoString;
                    break;
                case VisitField.LetterFirstLine:
                    value = LocalizedResources.LetterString + " [" + LocalizedResources.FirstLineString + "]";
                    break;
                case VisitField.LetterComplete:
                    value = LocalizedResources.LetterString ;
                    break;

            }
            return value;
        }

        /// <summary>
        /// Exports the result table to Excel through ExportResults.
        /// </summary>
        private void buttonExportToExcel_Click(object sender, EventArgs e)
        {
            ExportResults ( ImportExportMode.Excel );
        }

        /// <summary>
        /// Exports the result table to CSV through ExportResults.
        /// </summary>
        private void buttonExportToCSV_Click(object sender, EventArgs e)
        {
            ExportResults( ImportExportMode.CSV );
        }

        /// <summary>
        /// Builds a header array and a rows-by-fields value matrix from a new
        /// SearchResultsFieldList, not from the ListView columns or their visibility. It then
        /// passes both to ExcelExporter with the stored options for the chosen mode.
        /// </summary>
        private void ExportResults( ImportExportMode mode )
        {
            SearchResultsFieldList fields = new SearchResultsFieldList( false );
            // Each header is built with GetFieldTitle, so titles match the ones the ListView uses.
            int columnsNumber = fields.Count;
            string[] columnDescription = new string[columnsNumber];
            for (int k = 0; k < columnsNumber; k++)
                columnDescription[k] = GetFieldTitle(fields[k]);

            // One row per visit and one column per field, so 3 visits and 10 fields give a 3×10
            // matrix.
            object[,] values = new object[visitList.Count, columnsNumber];

            for (int i = 0; i < visitList.Count; i++)
            {
                MedicalVisit visit = visitList[i];
                Patient client = (Patient)visit.Client;
                for (int j = 0; j < columnsNumber; j++)
                {
                    // Fields with no case below leave a null in the matrix.
                    object value = null;
                    SearchResultsField field = fields[j];
                    switch (field.visitField)
                    {
                        case VisitField.VisitDate:
                            // Dates and durations stay typed values, a DateTime with the time
                            // removed and a number of minutes, unlike the strings shown in the
                            // list.
                            value = visit.DateTime.Date;
                            break;
                        case VisitField.VisitTime:
                            value = string.Format("{0:HH:mm}", visit.DateTime);
                            break;
                        case VisitField.VisitDuration:
                            value = visit.DurationMinutes;
                            break;
                        case VisitField.VisitLocation:
                            if (visit.LocationID != 0xFF && visit.LocationID < visitsControl.ScheduleControl.Options.Locations.Count)
                                value = visitsControl.ScheduleControl.Options.Locations[visit.LocationID].Name;
                            else
                                value = "No e downward";
                            break;
                        case VisitField.VisitDescription:
                            value = GetDescription(visit);
                            break;
                        case VisitField.PatientFullName:
                            try
                            {
                                value = visit.ClientFullName;
                            }
                            catch
                            {
                                // Ignora l'errore
                            }
                            break;
                        case VisitField.PatientGender:
                            value = client.GenderString;
                            break;
                        case VisitField.PatientBirthDate:
                            value = client.BirthDate.Date;
                            break;
                        case VisitField.PatientBirthPlace:
                            value = client.BirthPlace;
                            break;
                        case VisitField.PatientProfession:
                            value = client.Profession;
                            break;
                        case VisitField.PatientPhone:
                            value = client.PhoneNumber;
                            break;
                        case VisitField.PatientMobilePhone:
                            value = client.MobileNumber;
                            break;
                        case VisitField.PatientOfficePhone:
                            value = client.OfficeNumber;
                            break;
                        case VisitField.PatientAddress:
                            if( client.Address != null )
                                value = client.OneLineFullAddress;
                            break;
                        case VisitField.PatientTaxID:
                            value = client.TaxIDNumber;
                            break;
                        case VisitField.PatientTaxID2:
                            value = client.TaxIDNumber2;
                            break;
                        case VisitField.PatientSSNumber:
                            value = client.SSNumber;
                            break;
                        case VisitField.PatientEmail:
                            value = client.EmailorPEC;
                            break;
                        case VisitField.VisitDetail:
                            value = visit.GetVisitDetail( field.detailType );
                            break;
                        case VisitField.MemoFirstLine:
                            value = GetFirstLine(visit.Memo, true);
                            break;
                        case VisitField.LetterFirstLine:
                            value = GetFirstLine(visit.Letter, true);
                            break;
                    }

                    values[i,j] = value;
                }
            }

            // The exporter returns an options object that replaces the stored one for that mode,
            // so its settings carry over to the next export. Modes other than CSV and Excel export
            // nothing.
            if (mode == ImportExportMode.CSV)
                visitsControlOptions.ExportToCSVOptions
                    = ExcelExporter.Export(values, columnDescription, visitsControlOptions.ExportToCSVOptions);
            else if (mode == ImportExportMode.Excel)
                visitsControlOptions.ExportToExcelOptions
                    = ExcelExporter.Export(values, columnDescription, visitsControlOptions.ExportToExcelOptions);
        }

        /// <summary>
        /// Joins the prestations text and the free description with " / ". "ECG" and "controllo"
        /// give "ECG / controllo". With only one of them that one is returned, and with neither the
        /// result is an empty string.
        /// </summary>
        private string GetDescription( MedicalVisit visit )
        {
            string description = "";

            // The prestations are turned into text by the schedule database's prestations
            // supplier.
            if ( visit.Prestations != null )
                description = visitsControl.VisitsDB.ScheduleDB.PrestationsSupplier.GetPrestationsString(visit.Prestations, false);

            if ( !string.IsNullOrEmpty(visit.Description) )
            {
                if (!string.IsNullOrEmpty(description))
                    description += " / " + visit.Description;
                else description = visit.Description;
            }

            return description;
        }

        /// <summary>
        /// The designer wires buttonPrint's Click to this handler, so pressing the button runs the
        /// action chosen in the combo.
        /// </summary>
        private void comboBoxWithImageListButtonPrint_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 0 prints, 1 exports to Excel, 2 exports to CSV, 3 passes the whole visit list to the
            // owner's RaiseVisitsChanged, and 4 shows a message box.
            switch (comboBoxWithImageListButtonPrint.SelectedIndex)
            {
                case 0:
                    PrintResults();
                    break;
                case 1:
                    ExportResults( ImportExportMode.Excel );
                    break;
                case 2:
                    ExportResults(ImportExportMode.CSV);
                    break;
                case 3:
                    visitsControl.RaiseVisitsChanged( visitList );
                    break;
                case 4:
                    DialogResult res = MessageBox.Show("SEZIONE CHE VERRÀ IMPLEMENTATA\nCAMPI DA DEFINIRE");
                    break;
            }
        }
    }
}
