/*
 * Handles part of a client record form: contact links, text field checks, a gender key shortcut,
 * the discount price list with its expiry date, schedule and referral combo boxes, patient
 * categories, and an outside messaging link. Changes to contact links and categories only set
 * clientInfoModified, but a discount list or date change is passed to
 * SavePatientDiscountedPriceList right away. While this code fills or selects controls itself, it
 * raises isFiscalCodeValid or SettingPatientIgnoreEvents, and handlers that check the flag return
 * early. When a wanted ID is not in a combo box, the list is reloaded once and searched again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brividor.ClientClassLibrary;
using Brividor.Prestations;
using Brividor.VelriTra;
using System.Diagnostics;
using App.Resources;

namespace Brividor.ClientListingControlLibrary
{
    public partial class ClientInfoControl : UserControl
    {
        /// <summary>
        /// Builds a web address from an international prefix plus the number s and opens it through
        /// the shell. A number that already starts with "3" or "4" gets no prefix. Otherwise
        /// options.DefaultInternationalPrefix is used if it starts with one of those digits.
        /// Failing both, the user is asked for a prefix. For example, s "123456" with a stored
        /// prefix "40" gives the address ending in "40123456".
        /// </summary>
        private void OpenMessagingLink(string s)
        {
            string DefaultInternationalFormat;

            if (s.StartsWith("3") || s.StartsWith("4"))
            {
                DefaultInternationalFormat = "";
            }
            else if (options.DefaultInternationalPrefix.StartsWith("3") || options.DefaultInternationalPrefix.StartsWith("4"))
            {
                DefaultInternationalFormat = options.DefaultInternationalPrefix;
            }
            else
            {
                DialogResult res = MessageBox.Show(ResourceStrings.NoInternationalCodeString);
                SimpleTextInputDialog stid = new SimpleTextInputDialog(StringPool.ReadPooledString(515), StringPool.ReadPooledString(580));
                if (stid.ShowDialog() == DialogResult.Cancel)
                    return;
                // The typed prefix is also stored back into options, so later calls in this
                // session use it without asking again.
                DefaultInternationalFormat = options.DefaultInternationalPrefix = stid.TextInput;
                stid.Dispose();
            }

            ProcessStartInfo info = new ProcessStartInfo();
            // With shell execution on, Process.Start hands the address to the system's default
            // handler instead of trying to run it as a program file.
            info.UseShellExecute = true;
            info.FileName = "http://community.ici1267.com/index.php?action=pubsdk2&ql=16&pname=" + DefaultInternationalFormat + s;
            Process.Start(info);
        }

        private void OnEditContactLinksClick(object sender, EventArgs e)
        {
            // The dialog raises FindClient for lookups, which is routed to this control's
            // FindClient through FindClientForDialog.
            ContactLinksDialog cld = new ContactLinksDialog(currentPatient);
            cld.FindClient += new FindClientHandler(FindClientForDialog);
            if (cld.ShowDialog() == DialogResult.OK)
            {
                ContactLink current = cld.ContactLink;
                // OK with no link built adds nothing and leaves the modified flag unchanged.
                if (current != null)
                {
                    contactLinksListBox.Items.Add(current);
                    clientInfoModified = true;
                }
            }
            cld.Dispose();
        }
        private Client FindClientForDialog(string last, string first)
        {
            return FindClient(last, first);
        }
        private void OnRemoveContactLinkClick(object sender, EventArgs e)
        {
            if (contactLinksListBox.SelectedIndices.Count == 0)
                return;
            // The removed link is marked ToBeDeleted and moved into contactLinks, so it stays
            // recorded after it leaves the list box.
            ContactLink clicked = (ContactLink)contactLinksListBox.SelectedItem;
            clicked.ToBeDeleted = true;
            contactLinksListBox.Items.Remove(clicked);
            contactLinks.Add(clicked);
            clientInfoModified = true;
        }

        private void OnContactLinkDoubleClick(object sender, MouseEventArgs e)
        {
            if (contactLinksListBox.SelectedIndices.Count == 0)
                return;
            ContactLink sasName = (ContactLink)contactLinksListBox.SelectedItem;
            // A link can be stored from either side; when it is relative to the first contact, the
            // other party is the second contact, so that one is opened.
            if (sasName.RelativeToFirstContact)
                GoToClient(sasName.SecondContact, true);
            else
                GoToClient(sasName.FirstContact, true);
        }

        /// <summary>
        /// Validating handler for fields that must be filled. Setting e.Cancel keeps focus in the
        /// empty box until text is entered.
        /// </summary>
        private void ValidateRequiredText(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // errorProvider.Clear removes errors from every control, not only this box, so only
            // the latest failure is shown.
            errorProvider.Clear();
            TextBox tb = (TextBox)sender;
            if (tb.Text.Length == 0)
            {
                e.Cancel = true;
                errorProvider.SetError(tb, ResourceStrings.NoDataString);
            }
        }
        /// <summary>
        /// Unlike ValidateRequiredText, this never cancels, so focus can always leave. An empty box
        /// is only flagged while checkBoxDocumentVerified is unchecked.
        /// </summary>
        private void ValidateTextUnlessExempt(object sender, System.ComponentModel.CancelEventArgs e)
        {
            errorProvider.Clear();
            TextBox tb = (TextBox)sender;
            if (tb.Text.Length == 0)
            {
                if (!checkBoxDocumentVerified.Checked)
                    errorProvider.SetError(tb, ResourceStrings.NoDataString);
            }
        }

        /// <summary>
        /// Returns false and flags target when it is empty. Like the handlers above, it clears all
        /// earlier errors first.
        /// </summary>
        private bool IsTextFilled(TextBox target)
        {
            errorProvider.Clear();

            if (target.Text.Length == 0)
            {
                errorProvider.SetError(target, ResourceStrings.NoDataString);
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// The button's Tag holds the Gender value and Text its label. Keys not listed leave both
        /// unchanged.
        /// </summary>
        private void OnGenderKeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case 'm':
                case 'M':
                    genderButton.Text = maleSexString;
                    genderButton.Tag = Gender.Male;
                    break;
                case 'f':
                case 'F':
                    genderButton.Text = femaleSexString;
                    genderButton.Tag = Gender.Female;
                    break;
                case 'n':
                case 'N':
                case 'x':
                case 'X':
                    genderButton.Text = otherGenderLabel;
                    genderButton.Tag = Gender.Unspecified;
                    break;
                // 's' sets the same unspecified gender as 'n' or 'x', and also ticks
                // checkBoxDocumentVerified, which exempts boxes checked by
                // ValidateTextUnlessExempt.
                case 's':
                case 'S':
                    {
                        genderButton.Text = otherGenderLabel;
                        genderButton.Tag = Gender.Unspecified;
                        checkBoxDocumentVerified.Checked = true;
                    }
                    break;
            }
        }
        private void OnDiscountListChanged(object sender, EventArgs e)
        {
            // Returns while the control is filling itself (see ReloadDiscountPriceLists and
            // SetDiscountExpiration), so those changes are not saved as user edits.
            if (isFiscalCodeValid)
                return;
            currentPatient.DiscountedPriceListID = GetSelectedDiscountListId();
            // An ID of 0 means no discount list; the expiry date only applies when one is
            // selected, so the picker is enabled before its shown date is read and saved.
            if (currentPatient.DiscountedPriceListID != 0)
                dateTimePickerLinkDate.Enabled = true;
            else
                dateTimePickerLinkDate.Enabled = false;
            // Example: choosing no list gives ID 0, the picker is disabled, and
            // GetDiscountExpiration then yields DateTime.MinValue, which is saved as the expiry.
            currentPatient.DiscountedPriceListExpiration = GetDiscountExpiration();
            SavePatientDiscountedPriceList(currentPatient);
        }
        private void OnDiscountDateChanged(object sender, EventArgs e)
        {
            if (isFiscalCodeValid)
                return;
            currentPatient.DiscountedPriceListExpiration = GetDiscountExpiration();
            // The list ID is read again so the save carries the current pair of values.
            currentPatient.DiscountedPriceListID = GetSelectedDiscountListId();
            SavePatientDiscountedPriceList(currentPatient);
        }
        private void OnDiscountListRefreshClick(object sender, EventArgs e)
        {
            ReloadDiscountPriceLists();
        }

        private void ReloadDiscountPriceLists()
        {
            List<DiscountedPriceList> priceLists = LoadDiscountedPriceLists();

            // The earlier flag value is put back afterwards rather than set to false, so a call
            // made while the flag is already raised does not lower it early.
            bool oldIgnoreEvents = isFiscalCodeValid;
            isFiscalCodeValid = true;
            // Selection is cleared before the items are removed. Both steps happen under the flag,
            // so OnDiscountListChanged does not save an empty choice.
            comboBoxLinkCategory.SelectedItem = null;
            comboBoxLinkCategory.Items.Clear();
            comboBoxLinkCategory.Items.AddRange( priceLists.ToArray() );
            isFiscalCodeValid = oldIgnoreEvents;
        }
        private void OnLinkCategoryDropDownClosed(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// DateTime.MinValue stands for no expiry: the picker is disabled and shows today's date.
        /// Any other value enables the picker and shows that date. The flag stops
        /// OnDiscountDateChanged from saving while this runs.
        /// </summary>
        private void SetDiscountExpiration(DateTime value)
        {
            bool oldIngore = isFiscalCodeValid;
            isFiscalCodeValid = true;
            if (value != DateTime.MinValue)
            {
                dateTimePickerLinkDate.Enabled = true;
                dateTimePickerLinkDate.Value = value;
            }
            else
            {
                dateTimePickerLinkDate.Enabled = false;
                dateTimePickerLinkDate.Value = DateTime.Now.Date;
            }
            isFiscalCodeValid = oldIngore;
        }
        /// <summary>
        /// The reverse of SetDiscountExpiration: a disabled picker gives DateTime.MinValue.
        /// Otherwise the picked day is returned with its time part removed.
        /// </summary>
        private DateTime GetDiscountExpiration()
        {
            if (!dateTimePickerLinkDate.Enabled)
                return DateTime.MinValue;
            return dateTimePickerLinkDate.Value.Date;
        }
        /// <summary>
        /// Selects the list whose ID is value. It searches the loaded items first, reloads once and
        /// searches again if none match, and clears the selection if the ID is still missing. The
        /// picker ends up enabled only when a list is found.
        /// </summary>
        private void SelectDiscountPriceList(int value)
        {
            dateTimePickerLinkDate.Enabled = false;
            if (value == 0)
            {
                comboBoxLinkCategory.SelectedItem = null;
            }
            else
            {
                foreach (DiscountedPriceList dpl in comboBoxLinkCategory.Items)
                    if (dpl.ID == value)
                    {
                        comboBoxLinkCategory.SelectedItem = dpl;
                        dateTimePickerLinkDate.Enabled = true;
                        return;
                    }
                ReloadDiscountPriceLists();
                foreach (DiscountedPriceList dpl in comboBoxLinkCategory.Items)
                    if (dpl.ID == value)
                    {
                        comboBoxLinkCategory.SelectedItem = dpl;
                        dateTimePickerLinkDate.Enabled = true;
                        return;
                    }
                comboBoxLinkCategory.SelectedItem = null;
            }
        }
        /// <summary>
        /// Returns 0 when no list is selected, the same value SelectDiscountPriceList treats as no
        /// list.
        /// </summary>
        private int GetSelectedDiscountListId()
        {
            if (comboBoxLinkCategory.SelectedItem == null)
                return 0;
            return ((DiscountedPriceList)comboBoxLinkCategory.SelectedItem).ID;
        }

        /// <summary>
        /// Selects the item matching currentPatient.ScheduleID, where 0 clears the selection. With
        /// refreshList false it first tries the loaded items, then calls itself once with true to
        /// reload and search again. A second miss ends there without further recursion.
        /// </summary>
        private void SelectSchedule(bool refreshList)
        {
            if (currentPatient.ScheduleID == 0)
            {
                scheduleComboBox.SelectedItem = null;
                return;
            }
            if (refreshList)
            {
                scheduleComboBox.Items.Clear();
                foreach(Schedule s in LoadScheduleList())
                {
                    scheduleComboBox.Items.Add(s);
                }
            }
            foreach(Schedule s in scheduleComboBox.Items)
            {
                if (s.ID == currentPatient.ScheduleID)
                {
                    scheduleComboBox.SelectedItem = s;
                    return;
                }
            }
            if (!refreshList)
                SelectSchedule(true);
        }

        private void OnPaymentMethodLabelClick(object sender, EventArgs e)
        { }
        private void OnPlaceholderEvent3(object sender, EventArgs e)
        { }
        private void OnScheduleDropDown(object sender, EventArgs e)
        {
            int selected = 0;
            // With nothing selected the cast gives null and reading ID throws. The exception is
            // swallowed and selected stays 0, which matches no schedule later.
            try { selected = ((Schedule)scheduleComboBox.SelectedItem).ID; }
            catch { };

            // The list is reloaded each time the drop-down opens. The old choice is then found
            // again by ID, because the new items are different objects.
            scheduleComboBox.Items.Clear();
            foreach (Schedule s in LoadScheduleList())
            {
                scheduleComboBox.Items.Add(s);
            }

            foreach (Schedule s in scheduleComboBox.Items)
            {
                if (s.ID == selected)
                {
                    scheduleComboBox.SelectedItem = s;
                    break;
                }
            }
        }
        private void OnScheduleSelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A value of 0 or the root's own ID shows the first level with nothing selected. An ID
        /// that is not found shows a message and clears the selection.
        /// </summary>
        private void SelectReferral(int value)
        {
            if (value == 0 || value == GenericClient.Referrals.ID)
            {
                SetReferralComboBox();
                return;
            }
            ReferralLevel look = ReferralLevel.Find(value, GenericClient.Referrals);
            if (look != null)
            {
                SetReferralComboBox(look);
            }
            else
            {
                DialogResult res;
                res = MessageBox.Show("Can't find id " + value.ToString());
                referralComboBox.SelectedItem = null;
            }
        }
        private void OnReferralLevelDoubleClick(object sender, EventArgs e)
        {
            if (SettingPatientIgnoreEvents)
                return;
            ReferralLevel cur = referralComboBox.SelectedItem as ReferralLevel;
            // Only a level that has sublevels opens the dialog, positioned at that level. Leaf
            // levels are ignored.
            if (cur == null || cur.SubLevels.Count == 0)
                return;
            ReferralConfigurationDialog rcd = new ReferralConfigurationDialog(GenericClient.Referrals, ReferralConfigurationDialog.EditLevel.QuickInsert);
            rcd.GoToThisLevel(cur, null);
            if (rcd.ShowDialog() == DialogResult.OK)
            {
                // The flag is raised while the box is rebuilt, so handlers that check
                // SettingPatientIgnoreEvents ignore the rebuild.
                SettingPatientIgnoreEvents = true;
                SetReferralComboBox(rcd.Selection);
                SettingPatientIgnoreEvents = false;
            }
            rcd.Dispose();
        }
        /// <summary>
        /// Rebuilds the referral box from GenericClient.Referrals. By default it shows the siblings
        /// of selected, or the root's children when there is no selection or parent. When
        /// options.OnlyLastReferralLevel is set, it lists the levels from
        /// ReferralLevel.GetLastLevels, with selected placed first if it has sublevels. It then
        /// selects selected, or nothing.
        /// </summary>
        public void SetReferralComboBox(ReferralLevel selected = null)
        {
            // Items are cleared before the null check, so with no referral tree the box is left
            // empty.
            referralComboBox.Items.Clear();

            if (GenericClient.Referrals == null)
                return;

            if (options == null || options.OnlyLastReferralLevel == false)
            {
                ReferralLevel toUse;
                if (selected == null || selected.Parent == null)
                    toUse = GenericClient.Referrals;
                else
                    toUse = selected.Parent;

                foreach (ReferralLevel sub in toUse.SubLevels)
                {
                    referralComboBox.Items.Add(sub);
                }
            }
            else
            {
                if (selected != null)
                {
                    if (selected.SubLevels.Count > 0)
                        referralComboBox.Items.Add(selected);
                }

                List<ReferralLevel> levels = new List<ReferralLevel>();

                ReferralLevel.GetLastLevels(GenericClient.Referrals, levels);

                foreach (ReferralLevel lvl in levels)
                {
                    referralComboBox.Items.Add(lvl);
                }
            }

            // Sorting is turned on after the items are added.
            referralComboBox.Sorted = true;

            if (selected == null)
                referralComboBox.SelectedItem = null;
            else
                referralComboBox.SelectedItem = selected;
        }

        private void OnReferralButtonClick(object sender, EventArgs e)
        {
            // With no options, the tree dialog is used. The choice is matched to an existing item
            // by ID, because the dialog may return a different object with the same ID; it is
            // added only when no match exists.
            if (options == null || options.UseReferralTree)
            {
                ReferralTreeDialog rfd = new ReferralTreeDialog(GenericClient.Referrals);
                if (rfd.ShowDialog() == DialogResult.OK)
                {
                    SettingPatientIgnoreEvents = true;
                    bool found = false;
                    foreach (object o in referralComboBox.Items)
                    {
                        if ((o as ReferralLevel).ID == rfd.SelectedReferralLevel.ID)
                        {
                            referralComboBox.SelectedItem = o;
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        referralComboBox.Items.Add(rfd.SelectedReferralLevel);
                        referralComboBox.SelectedItem = rfd.SelectedReferralLevel;
                    }
                    SettingPatientIgnoreEvents = false;
                }
                rfd.Dispose();
                return;
            }
            
            ReferralConfigurationDialog rcd = new ReferralConfigurationDialog(GenericClient.Referrals, ReferralConfigurationDialog.EditLevel.QuickInsert);
            ReferralLevel cur = referralComboBox.SelectedItem as ReferralLevel;
            if(cur != null)
            {
                // A leaf level opens the dialog at its parent with the leaf marked. Any other
                // level opens at the level itself.
                if (cur.SubLevels.Count == 0 && cur.Parent != null)
                    rcd.GoToThisLevel(cur.Parent, cur);
                else
                    rcd.GoToThisLevel(cur, null);
            }
            if (rcd.ShowDialog() == DialogResult.OK)
            {
                if(rcd.Selection != null)
                {
                    // A selection with ID 0 has not been stored yet, so it is saved before the box
                    // is rebuilt around it.
                    if (rcd.Selection.ID == 0)
                        SaveNewReferral(rcd.Selection);
                }
                SetReferralComboBox(rcd.Selection);
            }
            rcd.Dispose();
        }
        private void OnLinkDescriptionLabelClick(object sender, EventArgs e)
        {
        }
        private void OnContactSearchChanged(object sender, EventArgs e)
        {
            // Runs on every text change, passing the whole current text to OpenLink each time.
            OpenLink(contactSearchTextBox.Text);
        }

        private void AddPatientCategory(object sender, EventArgs e)
        {
            List<PatientCategory> defaults = GetPatientCategories();
            SimpleListInputDialog sed = new SimpleListInputDialog("Select a category", "", defaults.ToArray());
            if (sed.ShowDialog() == DialogResult.OK)
            {
                if (sed.SelectedObject != null)
                {
                    // The new link ties the chosen category to currentPatient.ID. Only the list
                    // box and the modified flag change here.
                    categoriesListBox.Items.Add(new PatientCategoryLink()
                        {
                            Category = sed.SelectedObject as PatientCategory,
                            PatientID = currentPatient.ID
                        });
                    clientInfoModified = true;
                }
            }
            sed.Dispose();
        }
        private void RemovePatientCategory(object sender, EventArgs e)
        {
            if (categoriesListBox.SelectedItem == null)
                return;
            // Removal only drops the item from the list box and marks the record modified.
            categoriesListBox.Items.Remove(categoriesListBox.SelectedItem);
            clientInfoModified = true;
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose. The finalizer path, where
            // disposing is false, goes straight to the base class.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
