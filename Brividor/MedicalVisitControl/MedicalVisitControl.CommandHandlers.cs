/*
 * Handles the menu, button and focus events of the visit control. Most handlers read the visit
 * from the selected list item or the current visit and either call the database, open a dialog, or
 * raise one of the control's handler delegates. Focus events store the focused editor in
 * activeControl, and the text-insert paths (drug, warehouse item) use it to pick the editor that
 * receives the text. Text templates are loaded from the main database and given callbacks into
 * this control, which fill in their fixed placeholders from the current client and visit.
 */
using Microsoft.Reporting.WinForms;
using Brividor.AppointmentClassLibrary;
using Brividor.ClientClassLibrary;
using Brividor.VelriTra;
using Brividor.DrugsAndRecipes;
using Brividor.DorriVio;
using Brividor.GenericDatabaseLibrary;
using Brividor.ImageToolsLibrary;
using Brividor.RichEditorControls;
using Brividor.VisitCustomFormsLibrary;
using Brividor.WarehouseClassLibrary;
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using App.Appointments;
using LogHelper = Brividor.MedicalCabinetDatabase.LogHelper;

namespace Brividor.MedicalVisitControl
{
    public partial class MedicalVisitControl : UserControl, IMediaSupplier
    {
        private void OnVisitTypeMenuClick(object sender, EventArgs e)
        {
            // If the sender matches none of the four menu items, the visit type is left as it was,
            // but the visit is still saved and the list icon is set to index 0.
            MedicalVisit medicalVisit; ListViewItem listViewItem; int newImageIndex = 0; 
            // Indexing SelectedItems when nothing is selected throws, so the catch turns an empty
            // selection into a silent return.
            try { listViewItem = this.visitListView.SelectedItems[0]; medicalVisit = listViewItem.Tag as MedicalVisit; }
            catch { return; }
            if (medicalVisit == null) { return; }
            if (sender == copyMenuItem) //nuova visita
            {
                medicalVisit.VisitType = VisitType.GeneralVisit; 
                // A new visit gets one of two icons, depending on whether its time is already
                // before the current time.
                if (medicalVisit.DateTime < DateTime.Now)
                {
                    newImageIndex = 4;//new passed
                }
                else
                {
                    newImageIndex = 7;//NewVisit
                }
            }
            else if (sender == menuFollowUpVisit) //ritorno aggiunta
            {
                medicalVisit.VisitType = VisitType.Exam; 
                newImageIndex = 8;
            }
            else if (sender == menuSpecialVisit) //ritorno prolungamento
            {
                medicalVisit.VisitType = VisitType.Operation; 
                newImageIndex = 5;
            }
            else if (sender == cutMenuItem) //domicilio
            {
                medicalVisit.VisitType = VisitType.Dismission; 
                newImageIndex = 6;
            }
            // The visit is saved before the list icon changes, so if saving throws, the icon keeps
            // its old state.
            this.database.ModifyVisit(medicalVisit);
            listViewItem.ImageIndex = newImageIndex;
        }

        private void RaiseVisitSelected(object sender, EventArgs e)
        {
            // With no reschedule handler subscribed there is nothing to notify, so the selection
            // is not read at all.
            if (this.rescheduleHandler == null) { return; }
            MedicalVisit medicalVisit;
            try { medicalVisit = this.visitListView.SelectedItems[0].Tag as MedicalVisit; }
            catch { return; }
            if (medicalVisit == null) { return; }
            this.rescheduleHandler(medicalVisit);
        }

        private void RaisePatientOpened(object sender, EventArgs e)
        {
            if (this.patientHandler == null) { return; }
            // The double cast compiles for any client type but throws at run time if the client is
            // not a Patient. A null client is passed on as null.
            this.patientHandler((Patient)(object)this.client);
        }

        private void RaiseClientSelected(object sender, EventArgs e)
        {
            if (this.client == null) { return; }
            if (this.clientChosen == null) { return; }
            this.clientChosen(this.client);
        }

        private void SendSelectedVisitByEmail(object sender, EventArgs e)
        {
            MedicalVisit medicalVisit;
            try { medicalVisit = this.visitListView.SelectedItems[0].Tag as MedicalVisit; }
            catch { return; }
            if (medicalVisit == null) { return; }
            // The same dialog is used by the current-visit command below. This one sends the visit
            // selected in the list, which may differ from the one open in the editor.
            SendVisitByEmailDialog sendVisitByEmailDialog = new SendVisitByEmailDialog(medicalVisit, this);
            DialogResult dr = sendVisitByEmailDialog.ShowDialog();
            sendVisitByEmailDialog.Dispose();

        }

        private void SendCurrentVisitByEmail(object sender, EventArgs e)
        {
            if (this.currentVisit == null) { return; }
            SendVisitByEmailDialog sendVisitByEmailDialog = new SendVisitByEmailDialog(this.currentVisit, this);
            DialogResult dr = sendVisitByEmailDialog.ShowDialog();
            sendVisitByEmailDialog.Dispose();
        }

        private void ClearFocusedControl(object sender, EventArgs e)
        {
            // Clearing the tracked control disables the insert menu items the next time
            // UpdateMenuState runs.
            this.activeControl = null;
        }

        private void TrackFocusedControl(object sender, EventArgs e)
        {
            // The sender is stored by reference, so InsertTextIntoEditor can compare it with the
            // known editors to choose where text goes.
            this.activeControl = (Control)sender;
        }

        private void UpdateMenuState(object sender, EventArgs e)
        {
            // Text and dosage insertion need a target, so both items are enabled only while a
            // tracked control exists.
            this.menuInsertText.Enabled = this.menuInsertDosage.Enabled = (this.activeControl != null);
            this.deleteAttachmentMenuItem.Enabled = (this.GetCurrentProgramSection() != 0);
        }

        private void OnInsertDrugClick(object sender, EventArgs e)
        {
            this.InsertDrugDescription();
        }

        private void InsertDrugDescription()
        {
            Drug drug = null;
            if (this.drugRequested != null)
            {
                // When no drug supplier is subscribed, or it returns null (for example a cancelled
                // choice), nothing is inserted.
                drug = this.drugRequested();
            }
            if (drug == null) { return; }
            this.InsertTextIntoEditor(drug.Descrizione);
        }

        private void InsertTextIntoEditor(string text)
        {
            // Targets are tried in a fixed order: letter editor, memo editor, the selected letter,
            // then a quick-insert box matched by reference. Text reaches the first match only, and
            // if nothing matches it is dropped.
            if (this.activeControl == this.letterEditor)
            {
                this.letterEditor.LetterEditorControl.AdvRichEditComponent.InsertTextAsRtf(text);
            }
            else if (this.activeControl == this.memoEditor)
            {
                this.memoEditor.AdvRichEditComponent.InsertTextAsRtf(text);
            }
            else
            {
                LetterControl visitRichTextBox = this.GetSelectedLetter();
                if (visitRichTextBox != null)
                {
                    visitRichTextBox.LetterEditorControl.AdvRichEditComponent.InsertTextAsRtf(text);
                }
                else
                    for (int i = 0; i < this.quickInsertBoxes.Length; i++)
                        if (this.quickInsertBoxes[i] == this.activeControl)
                        {
                            // Quick-insert boxes are not rich editors, so the text is appended to
                            // the end of their content instead of going in at the caret.
                            this.quickInsertBoxes[i].TextBoxContent += text;
                            break;
                        }
            }
        }

        private void OnInsertWarehouseClick(object sender, EventArgs e)
        {
            this.InsertWarehouseItemText();
        }

        private void InsertWarehouseItemText()
        {
            SelectedWarehouseItem selectedWarehouseItem = null;
            // The pathology field index counts from 1, and 0 means no filter. For example, index 3
            // reads the content of quickInsertBoxes[2] and passes it to the warehouse search.
            if (this.options.WarehousePathologyFieldIndex == 0)
            {
                selectedWarehouseItem = this.warehouseSupplier.SelectItem(true, null);
            }
            else
            {
                string warehousePathology = this.quickInsertBoxes[options.WarehousePathologyFieldIndex - 1].TextBoxContent;
                selectedWarehouseItem = this.warehouseSupplier.SelectItem(true, warehousePathology);
            }
            if (selectedWarehouseItem == null) { return; }
            string textToInsert = "";
            // A quantity of 1 is implied and not written. With quantity 2, a name N and a dosage D
            // the result is "2 N - D". With quantity 1 and no dosage it is just "N".
            if (selectedWarehouseItem.QuantitySelected > 1)
            {
                textToInsert = textToInsert + selectedWarehouseItem.QuantitySelected.ToString() + " ";
            }
            textToInsert += selectedWarehouseItem.SelectedItem.Name;
            if (!string.IsNullOrEmpty(selectedWarehouseItem.SelectedItem.Dosage))
            {
                textToInsert = textToInsert + " - " + selectedWarehouseItem.SelectedItem.Dosage;
            }
            this.InsertTextIntoEditor(textToInsert);
        }

        private void DeleteSelectedVisit(object sender, EventArgs e)
        {
            MedicalVisit medicalVisit = null;
            if (this.currentVisit == null)
            {
                return;
            }
            // The entry with the current visit's ID is looked up in the loaded list, so the delete
            // is given that list instance.
            foreach (MedicalVisit current in this.visits)
            {
                if (this.currentVisit.ID == current.ID)
                {
                    medicalVisit = current;
                    break;
                }
            }
            if (medicalVisit == null)
            {
                return;
            }
            // The ID is copied before the delete call, so the forms can still be updated by ID
            // afterwards.
            int iD = medicalVisit.ID;
            // Forms are updated only when the database reports success and no print is in
            // progress.
            if (this.database.DeleteVisit(medicalVisit) && !this.isPrinting)
            {
                this.DeleteVisitFromForms(iD);
            }
        }

        private void OnCreateVisitClick(object sender, EventArgs e)
        {
            this.database.CreateNewVisit();
        }

        private void OnStoreCurrentVisitClick(object sender, EventArgs e)
        {
            if (this.client == null) { return; }
            GetAndStoreCurrentVisit();
        }

        private void OnRefreshVisitsClick(object sender, EventArgs e)
        {
            // The detail cache is emptied first, so the reload reads fresh data instead of cached
            // visit details.
            this.VisitDetailCache.Clear();
            ReloadVisitsSynchronous(true);
        }

        private void OnClientDoubleClick(object sender, EventArgs e)
        {
            if (this.client == null) { return; }
            if (this.clientChosen == null) { return; }
            // A plain double-click raises the client-chosen handler, and Ctrl+double-click toggles
            // the profile panel. Both need a client and a subscribed handler, because the checks
            // above return first.
            if (!KeyboardHelper.IsControlKeyPressed)
            {
                this.clientChosen(this.client); return;
            }
            this.ToggleProfilePanel();
        }

        private void OnFindVisitClick(object sender, EventArgs e)
        {
            if (this.client != null)
            {
                // With a client loaded, the search dialog starts with that client's surname, name
                // and birth date. Otherwise it opens with no criteria.
                this.PopFindVisitDialog(this.client.Surname, this.client.Name, this.client.BirthDate);
            }
            else
            {
                this.PopFindVisitDialog(null, null, null);
            }
        }

        private void OnShowFoundVisits(object sender, EventArgs e)
        {
            if (this.foundVisits != null)
            {
                this.FindVisitsResponse(foundVisits);
            }
        }

        private void OnPreviousVisitClick(object sender, EventArgs e)
        {
            if (this.foundVisits != null)
            {
                // The index stays inside the result list. At index 0 the command does nothing, and
                // otherwise it moves back one and loads that visit's client with the visit
                // selected.
                if (this.foundVisitIndex > 0)
                {
                    this.foundVisitIndex--;
                    MedicalVisit medicalVisit = this.foundVisits[this.foundVisitIndex];
                    LoadVisitsAsynchronous(medicalVisit.Client, medicalVisit.ID);
                }
            }
        }

        private void OnNextVisitClick(object sender, EventArgs e)
        {
            // With 3 results, index 2 is the last one, so Next returns without changing anything.
            if (this.foundVisits == null || this.foundVisitIndex >= this.foundVisits.Count - 1)
            {
                return;
            }
            this.foundVisitIndex++;
            MedicalVisit medicalVisit = this.foundVisits[this.foundVisitIndex];
            LoadVisitsAsynchronous(medicalVisit.Client, medicalVisit.ID);
        }

        private void SendMediaByEmail(object sender, EventArgs e)
        {
            object thumbnail = this.thumbnailBar.GetSelectedThumbnail();
            if (thumbnail == null)
            {
                MessageBox.Show(LocalizedResources.NoFileSelectedString);
                return;
            }
            try
            {
                // A thumbnail that is not a VisitMedia throws on the cast. The catch below logs
                // the error and shows it, like any other failure here.
                VisitMedia visitMedia = (VisitMedia)thumbnail;
                MedicalVisit visit = this.database.GetVisit(visitMedia.VisitID);
                byte[] mediaRaw = this.database.GetMediaRaw(visitMedia.ID);
                // The name is cut after the last backslash, so "a\b\c.jpg" becomes "c.jpg". With
                // no backslash, LastIndexOf gives -1 and the whole name is kept.
                string mediaFileName = visitMedia.MediaFileName.Substring(visitMedia.MediaFileName.LastIndexOf('\\') + 1);
                string fileName = this.mediaFolder + "\\" + mediaFileName;
                // The raw bytes are written into the media folder so the email can attach them as
                // a file. A file with the same name there is overwritten.
                File.WriteAllBytes(fileName, mediaRaw);
                string text = String.Format("{0}: {1} \r\n{2}: {3}", new object[] { LocalizedResources.VisitaDelString, visit.DateTime.ToShortDateString(), LocalizedResources.PatientString, visit.ClientFullName });
                OfficeAutomationHelper.SendEmailThroughOutlook("", text, LocalizedResources.AttachmentString, fileName, visitMedia.Title);
            }
            catch (Exception ex)
            {
                LogHelper.LogMe(ex.GetType().ToString() + " - " + ex.Message);
                MessageBox.Show(ex.GetType().ToString() + " - " + ex.Message);
            }
        }

        private void OnExportVisitClick(object sender, EventArgs e)
        {
            ShowDetachedMedia();
        }

        private void OnOpenFirstFormClick(object sender, EventArgs e)
        {
            ShowDetachedEditor(EditorType.Memo);
        }

        private void OnOpenSecondFormClick(object sender, EventArgs e)
        {
            ShowDetachedEditor(EditorType.Letter);
        }

        private void OnRequestSignatureClick(object sender, EventArgs e)
        {
            Client cur = this.CurrentClient;
            // The sender must be a RichEditorControl, because the signature is inserted into that
            // editor's rich edit component for the current client.
            GenericDatabaseLibrary.SignatureHelper.RequestAndInsertSignature((sender as RichEditorControl).AdvRichEditComponent, cur, this.database.MainDB.Connection);
        }

        private void OnDataChanged(object sender, EventArgs e)
        {
            // Any edit only sets the flag. Nothing here clears it.
            this.hasUnsavedChanges = true;
        }

        private bool ConfirmImageInsertion(Image image)
        {
            // The warning appears only while the option is off. Choosing Cancel turns the option
            // on so later images skip the prompt. The method returns true on every path, so the
            // image is never refused here.
            if (!this.options.DontTellMeAboutImages &&
                MessageBox.Show(LocalizedResources.ImageWarningString, "", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel)
            {
                this.options.DontTellMeAboutImages = true;
            }
            return true;
        }

        private void PrintSelectedVisit(object sender, EventArgs e)
        {
            if (this.currentVisit == null) { return; }
            // The dialog edits the same PrinterSettings object the print document uses, so the
            // printer chosen in the dialog is the one Print uses.
            PrintDialog printDialog = new PrintDialog(); printDialog.PrinterSettings = this.printDocument.PrinterSettings;
            if (printDialog.ShowDialog() == DialogResult.OK) { this.printDocument.Print(); }
            printDialog.Dispose();
        }

        private void OpenTextTemplateManager(object sender, EventArgs e)
        {
            ICustomListSupplier cs = this.database.MainDB as ICustomListSupplier;
            // Templates are loaded with the flag set to true for editing, and the dialog gets the
            // current field values so it can preview placeholders.
            TextTemplateManagerDialog manager = new TextTemplateManagerDialog(cs.LoadTextTemplates(true));
            manager.PresetParameters = BuildFieldValues();
            if (manager.ShowDialog() == DialogResult.OK)
            {
                List<TextTemplate> tempList = manager.GetTextTemplates();
                // The whole edited list is saved in one call, then the change handler is raised
                // with null event data so listeners can reload.
                cs.SaveTextTemplates(tempList.ToArray());
                this.changeHandler(this, null);
            }
            manager.Dispose();
        }

        TextTemplate[] AttachTemplateHandlers()
        {
            // Each template loaded here is given callbacks into this control, so it can resolve
            // its fixed placeholders and custom list items when it is used.
            TextTemplate[] retval = (this.database.MainDB as ICustomListSupplier).LoadTextTemplates(false);
            foreach (TextTemplate tt in retval)
            {
                tt.ProcessFixedParameters += ReplaceTemplateParameters;
                tt.LoadListItems += GetCustomListEntries2;
            }
            return retval;
        }

        private string[] GetCustomListEntries2(string listName)
        {
            // Custom list entries come straight from the main database, with no caching on this
            // side.
            return (this.database.MainDB as ICustomListSupplier).GetCustomListEntriesAsString(listName);
        }

        private string ReplaceTemplateParameters(TextTemplate template)
        {
            // Field-value keys are replaced first. Visit prestation placeholders of the form
            // "$(name)" are replaced afterwards.
            Dictionary<string, string> parameters = BuildFieldValues();
            string textWithoutFixedParams = template.Content;
            foreach (KeyValuePair<string, string> param in parameters)
            {
                if (textWithoutFixedParams.Contains(param.Key))
                {
                    textWithoutFixedParams = textWithoutFixedParams.Replace(param.Key, param.Value);
                }
            }
            if (this.currentVisit != null)
            {
                if (this.currentVisit.Prestations != null)
                {
                    foreach (var prestation in this.currentVisit.Prestations)
                    {
                        List<string> paramNames = prestation.GetParameters();
                        int currentIndex = 0;
                        foreach (string paramName in paramNames)
                        {
                            string toSearch = $"$({paramName})";
                            if (textWithoutFixedParams.Contains(toSearch))
                            {
                                // Names and values are matched by position. With names ["a","b"]
                                // and values ["5","2"], "$(b)" becomes "2". The index moves on
                                // even when a placeholder is missing, which keeps the pairs
                                // aligned.
                                textWithoutFixedParams = textWithoutFixedParams.Replace(toSearch, prestation.ParameterValuesSplitted[currentIndex]);
                            }
                            // When two prestations share a parameter name, the first one's value
                            // is used, because its placeholder has already been replaced before
                            // the second is checked.
                            currentIndex++;
                        }
                    }
                }
            }
            return textWithoutFixedParams;
        }
    }
}
