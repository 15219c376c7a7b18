/*
 * Handles the client listing control's menu, hotkey and dialog actions. Most handlers read the
 * selected client from CurrentClientInfo and the shared clientDatabase, and several return early
 * when no client is selected. The extra-letter dropdown is rebuilt from the database each time it
 * is opened or clicked. Privacy-form letters use page settings, headings and footers stored in
 * clientOptions. Bill and bank-export commands share billingReportHandler, which receives a
 * numeric type, while the patient searches open modal dialogs that are disposed after use.
 */
using App.Resources;
using Brividor.ClientClassLibrary;
using Brividor.VelriTra;
using Brividor.GenericDatabaseLibrary;
using Brividor.RichEditorControls;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Brividor.ClientListingControlLibrary
{
	/// <summary>
	/// This class deals with all work load concerning patient records.
	/// </summary>
	public partial class ClientListingControl : UserControl
	{
		#region Events
		/// <summary>
		/// Rebuilding here means the dropdown lists the letters stored in the database when the
		/// menu opens, not when the client was first selected.
		/// </summary>
		private void OnExtraLettersOpening(object sender, EventArgs e)
		{
            updateExtraLetterMenu();
        }

        private void OnExtraLettersClick(object sender, EventArgs e)
        {
            updateExtraLetterMenu();
        }
        #endregion

        #region Privacy Forms

        /// <summary>
        /// Builds a letter dialog from the privacy-form options, with page number, custom string
        /// and date switched off. The template handlers are subscribed before ReloadTemplates runs,
        /// so any LoadTemplates event raised by that reload reaches AttachTemplateHandlers.
        /// </summary>
        private LetterDialog CreatePrivacyLetterDialog()
        {
            LetterDialog dialog = new LetterDialog();
            dialog.LetterControl.LetterEditorControl.PageSettings = clientOptions.PrivacyPageSettings;
            dialog.LetterControl.UsePageNumber =
                dialog.LetterControl.UseCustomString =
                dialog.LetterControl.UseDate = false;
            dialog.LetterControl.LetterHeadingInfo = clientOptions.PrivacyFormHeading;
            dialog.LetterControl.LetterFooterInfo = clientOptions.PrivacyFormFooter;
            dialog.LetterControl.HeaderSavedHeadingInfos = clientOptions.SavedPrivacyHeadingInfo;
            dialog.LetterControl.FooterSavedHeadingInfos = clientOptions.SavedPrivacyFooterInfo;
            dialog.LetterControl.LetterEditorControl.LoadTemplates += AttachTemplateHandlers;
            dialog.LetterControl.LetterEditorControl.ManageTemplates += OnManageTemplatesClick;
            dialog.LetterControl.LetterEditorControl.ReloadTemplates();
            return dialog;
        }

        /// <summary>
        /// Returns true whenever the manager dialog is confirmed, even if no template is selected.
        /// In that case the edited template list is still saved and templatesChanged is raised, but
        /// PrivacyFormTemplateID is left unchanged. The dialog is disposed on both paths.
        /// </summary>
        private bool SelectPrivacyFormTemplate()
        {
            ICustomListSupplier supplier = (ICustomListSupplier)clientDatabase.MainDB;

            TextTemplateManagerDialog dialog = new TextTemplateManagerDialog(supplier.LoadTextTemplates(true));
            dialog.SelectMode = true;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // The whole edited list is written back, so edits made in the manager are kept
                // even when it was opened only to pick a template.
                List<TextTemplate> textTemplates = dialog.GetTextTemplates();
                supplier.SaveTextTemplates(textTemplates.ToArray());
                templatesChanged(this, null);

                if (dialog.SelectedTextTemplate != null)
                {
                    clientOptions.PrivacyFormTemplateID = dialog.SelectedTextTemplate.ID;
                }

                dialog.Dispose();
                return true;
            }

            dialog.Dispose();
            return false;
        }

        private void updateExtraLetterMenu()
        {
            // Keys are letter IDs and values are the menu captions.
            Dictionary<int, string> dic = clientDatabase.GetExtraLetters(CurrentClientInfo.ID);
            // An existing dropdown is reused after its items are cleared, so repeated openings do
            // not stack duplicate entries.
            if (contextRefreshMenuItem.DropDown != null)
                contextRefreshMenuItem.DropDown.Items.Clear();
            else
                contextRefreshMenuItem.DropDown = new ToolStripDropDown();
            foreach (var item in dic)
            {
                KeyValuePair<int, string> localItem = item;
                ToolStripMenuItem menuItem = new ToolStripMenuItem(localItem.Value);
                menuItem.Click += DeleteLetterMenuClick;
                // The Tag tells DeleteLetterMenuClick which letter was chosen; for example, an
                // entry {42, "Referral"} becomes an item captioned "Referral" with Tag 42.
                menuItem.Tag = localItem.Key;
                contextRefreshMenuItem.DropDown.Items.Add(menuItem);
            }
        }

        /// <summary>
        /// Offers to archive the letter as a PDF on close. Closing continues whatever the answer,
        /// since e.Cancel is never set.
        /// </summary>
        private void OnPrivacyLetterFormClosing(object sender, FormClosingEventArgs e)
        {
            if(MessageBox.Show(StringPool.ReadPooledString(10500), StringPool.ReadPooledString(10581),MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                ArchiveLetterAsPdf(sender as LetterDialog, false);
            }
        }
        #endregion
        public void ClientListingControl_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void IgnoreEvent(object sender, EventArgs e)
        {

        }
        #region Hotkeys
        /// <summary>
        /// Ctrl+F presses the letter split button. Ctrl+Shift+H toggles hiding of did-not-come
        /// clients, reloads the list synchronously and clears the profile. Both mark the key as
        /// handled so it is not passed on, and other keys are left untouched.
        /// </summary>
        public void HotkeyCheck(KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F:
                    // Only the Control state is checked, so Ctrl+Shift+F also triggers the letter
                    // button.
                    if (KeyboardHelper.IsControlKeyPressed)
                    {
                        letterSplitButton.PerformButtonClick();
                        e.SuppressKeyPress = true;
                        e.Handled = true;
                        return;
                    }
                    break;
                case Keys.H:
                    if (KeyboardHelper.IsControlKeyPressed && KeyboardHelper.IsShiftKeyPressed)
                    {
                        clientOptions.HideDidNotCome = !clientOptions.HideDidNotCome;
                        ReloadClientsSynchronous(true);
                        ClearProfile();
                        e.SuppressKeyPress = true;
                        e.Handled = true;
                    }
                    break;
            }

        }
        #endregion
        #region Personal Bill
        /// <summary>
        /// Each billing menu item passes its own type number to billingReportHandler: 1 and 2 for
        /// the personal bill variants and 3 for the bank statement export below.
        /// </summary>
        private void OnPersonalBillType1Click(object sender, EventArgs e)
        {
            if (CurrentClientInfo == null) return;
            billingReportHandler(CurrentClientInfo, 1);
        }

        private void OnPersonalBillType2Click(object sender, EventArgs e)
        {
            if (CurrentClientInfo == null) return;
            billingReportHandler(CurrentClientInfo, 2);
        }
        #endregion

        #region Non-billed Clients

        private void OnFindNonBilledClientsClick(object sender, EventArgs e)
        {
            // The result is handed straight to FindClientsResponse, which presents the matches.
            var nonBilledClients = clientDatabase.GetNonBilledClients();
            FindClientsResponse(nonBilledClients);
        }
        #endregion
        #region Bank Statement Exporting
        private void OnBankStatementExportClick(object sender, EventArgs e)
        {
            if (CurrentClientInfo == null) return;
            billingReportHandler(CurrentClientInfo, 3);
        }
        #endregion

        #region Find Duplicates
        private void OnFindDuplicatesClick(object sender, EventArgs e)
        {
            // Only admin users may search for duplicates; everyone else gets a pooled message and
            // the dialog is not opened.
            if (ClientDB.MainDB.CurrentUserDetails.UserType != UserType.Admin)
            {
                MessageBox.Show(StringPool.ReadPooledString(10620));
                return;
            }
            var form = new DatabaseManager.DuplicatePatientsFinderDialog();
            var result = form.ShowDialog();
            form.Dispose();
        }
        #endregion

        #region 跟進任務查找病人
        private void OnFindPatientsForTasksClick(object sender, EventArgs e)
        {
            var form = new FindPatientsNotComingBackForTasksDialog(clientDatabase);
            if (form.ShowDialog() == DialogResult.OK)
            {
                // The dialog's selected task supplies the patient ID, and the first entry of its
                // patientName array is used as the name.
                SelectClient(form.SelectedPatientTask.patientID, form.SelectedPatientTask.patientName[0], false);
            }
            form.Dispose();
        }
        #endregion
        /// <summary>
        /// Designer components are released only on explicit disposal, not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
