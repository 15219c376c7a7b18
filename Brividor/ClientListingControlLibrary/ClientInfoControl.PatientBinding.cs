/*
 * Binds one Patient object to the client info form in both directions. Assigning Patient runs
 * ShowPatient, which copies each field group into the controls, but only for the capability
 * interfaces (IHasAddress, IHasGender and so on) that the patient implements. Reading Patient, or
 * calling GetClientInfo, copies the edited controls back into the same object. The
 * clientInfoModified flag connects the two: ShowPatient clears it after filling the controls, and
 * the getter writes the controls back only while it is set. ClearControls resets the form when the
 * patient is null, and ReadOnly refreshes which controls are enabled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using App.Resources;
using Brividor.Prestations;
using Brividor.ClientClassLibrary;
using Brividor.VelriTra.People;

namespace Brividor.ClientListingControlLibrary
{
    public partial class ClientInfoControl : UserControl
    {
        protected override CreateParams CreateParams
        {
            get
            {
                // Sets WS_EX_COMPOSITED on the control's window. Windows then paints the control
                // and all its children together in one buffered pass, which cuts flicker when many
                // child controls change at once, as they do in ShowPatient.
                CreateParams cp = base.CreateParams;
                cp.ExStyle = cp.ExStyle | 0x2000000;
                return cp;
            }
        }

        private void LoadSexStrings()
        {
            // Caches the localized gender labels in fields so ShowPatient and ClearControls can
            // reuse them. This method must run before either of those, or the gender button would
            // get null text.
            maleSexString = ResourceStrings.MaleSexString;
            femaleSexString = ResourceStrings.FemaleSexString;
            otherGenderLabel = ResourceStrings.UnspecifiedSexString;
            genderButton.Text = otherGenderLabel;
            genderButton.Tag = Gender.Unspecified;
        }

        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false)]
        public Patient Patient
        {
            get 
            {
                // Writes pending edits into currentPatient before returning it. If the surname box
                // is blank, GetClientInfo returns null before touching any field, and the getter
                // still returns the patient with its previous values.
                if (clientInfoModified)
                {
                    GetClientInfo();
                }
                return currentPatient; 
            }
            set 
            {
                currentPatient = value;
                // The flag stays true exactly while ShowPatient fills the controls from code, so
                // code that checks it can tell those changes apart from user edits.
                SettingPatientIgnoreEvents = true;
                ShowPatient();
                SettingPatientIgnoreEvents = false;
            }
        }

        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false)]
        public bool ClientIsNull { get { return currentPatient == null; } }
        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false)]
        public bool ClientInfoChanged { get { return clientInfoModified; } set { clientInfoModified = value; } }

        private void ShowPatient()
        {
            errorProvider.Clear();
            // With no patient, the form is blanked, and the modified flag is cleared so the getter
            // will not try to read the controls back.
            if (currentPatient == null)
            {
                ClearControls();
                clientInfoModified = false;
                return;
            }
            // Enabled state is recomputed only on the first patient after a clear. ClearControls
            // sets controlsInitialized to false, so each patient shown after it triggers
            // SetControlsEnabledState once more.
            if (!controlsInitialized)
            {
                controlsInitialized = true;
                SetControlsEnabledState();
            }
            surnameTextBox.Text = currentPatient.Surname;
            nameTextBox.Text = currentPatient.Name;
            birthDatePicker.Value = currentPatient.BirthDate;
            creationDatePicker.Value = currentPatient.CreationDate;
            // Each block below runs only when the patient implements that interface. Controls for
            // interfaces it lacks are not reset here and keep whatever they showed before.
            if(currentPatient is IHasAddress)
            {
                IHasAddress iha = currentPatient as IHasAddress;
                addressTextBox.Text = iha.Address;
                postalCodeTextBox.Text = iha.PostalCode;
                cityTextBox.Text = iha.City;
                provinceTextBox.Text = iha.Province;
            }
            if (currentPatient is IHasGender)
            {
                IHasGender ihg = currentPatient as IHasGender;
                // The button's Tag holds the Gender value that GetClientInfo reads back, and its
                // Text holds the label. A Gender value outside these three cases leaves both
                // unchanged from the previous patient.
                switch (ihg.Gender)
                {
                    case Gender.Male:
                        genderButton.Text = maleSexString;
                        genderButton.Tag = Gender.Male;
                        break;
                    case Gender.Female:
                        genderButton.Text = femaleSexString;
                        genderButton.Tag = Gender.Female;
                        break;
                    case Gender.Unspecified:
                        genderButton.Text = otherGenderLabel;
                        genderButton.Tag = Gender.Unspecified;
                        break;
                }
                checkBoxDocumentVerified.Checked = ihg.IsSociety;
            }
            if (currentPatient is IHasBirthPlace)
            {
                IHasBirthPlace ihbp = currentPatient as IHasBirthPlace;
                birthPlaceTextBox.Text = ihbp.BirthPlace;
                comboBoxPresetFirst.Text = ihbp.Nationality;
            }
            if (currentPatient is IHasPhoneNumber)
            {
                IHasPhoneNumber ihpn = currentPatient as IHasPhoneNumber;
                phoneNumberTextBox.Text = ihpn.PhoneNumber;
                mobileNumberTextBox.Text = ihpn.MobileNumber;
                officeNumberTextBox.Text = ihpn.OfficeNumber;
                officeNumberTextBox.Text = ihpn.OfficeNumber;
            }
            if (currentPatient is IHasTaxIDNumber)
            {
                IHasTaxIDNumber ihtin = currentPatient as IHasTaxIDNumber;
                taxIdTextBox.Text = ihtin.TaxIDNumber;
                taxId2TextBox.Text = ihtin.TaxIDNumber2;
            }
            if (currentPatient is IHasSSNumber)
            {
                IHasSSNumber ihssn = currentPatient as IHasSSNumber;
                ssNumberTextBox.Text = ihssn.SSNumber;
            }
            if (currentPatient is IHasOtherID)
            {
                IHasOtherID ihoi = currentPatient as IHasOtherID;
                otherIdTextBox.Text = ihoi.OtherID;
            }
            if(currentPatient is IHasPrivacyModule)
            {
                IHasPrivacyModule ihpm = currentPatient as IHasPrivacyModule;
                checkBoxConsentNewsletter.Checked = ihpm.PrivacyModule;
            }
            // The internet registration label is shown only when the patient implements
            // IHasDidNotCome and InternetRegistration is true. In every other case it is hidden.
            if(currentPatient is IHasDidNotCome)
            {
                IHasDidNotCome dnc = currentPatient as IHasDidNotCome;
                checkBoxConsentMarketing.Checked = dnc.DidNotCome;
                if (dnc.InternetRegistration)
                    internetRegistrationLabel.Visible = true;
                else
                    internetRegistrationLabel.Visible = false;
            }
            else
                internetRegistrationLabel.Visible = false;
            if (currentPatient is IHasEmail)
            {
                IHasEmail ihe = currentPatient as IHasEmail;
                emailTextBox.Text = ihe.Email;
                contactSearchTextBox.Text = ihe.PEC;
            }
            if (currentPatient is IHasProfession)
            {
                IHasProfession ihp = currentPatient as IHasProfession;
                comboBoxPresetSecond.Text = ihp.Profession;
            }
            if (currentPatient is IHasReferral)
            {
                IHasReferral ihr = currentPatient as IHasReferral;
                SelectReferral(ihr.ReferralID);
            }
            if (currentPatient is IHasCategory)
            {
                IHasCategory ihc = currentPatient as IHasCategory;
                // Categories are loaded fresh by patient ID and stored on the patient itself.
                // GetClientInfo later compares this stored list with the list box contents to find
                // which links were removed.
                ihc.Categories = GetPatientCategoriesLinks(currentPatient.ID);
                categoriesListBox.Items.Clear();
                categoriesListBox.Items.AddRange(ihc.Categories.ToArray());
            }
            bool loadedFromLegacy = false;
            if(currentPatient is IHasBillingAddress)
            {
                IHasBillingAddress ihba = currentPatient as IHasBillingAddress;
                // A null or empty billing address means "no separate billing address": the refund
                // checkbox is ticked and the billing boxes are not filled.
                if (string.IsNullOrEmpty(ihba.BillingAddress))
                {
                    checkBoxPaymentRefund.Checked = true;
                }
                else
                {
                    checkBoxPaymentRefund.Checked = false;
                    // The stored billing address is one string that SplittedBillingAddress breaks
                    // into name, society flag, street, city, province, postal code and two tax
                    // IDs. GetCSVBillingAddress in GetClientInfo rebuilds it from the same nine
                    // values.
                    SplittedBillingAddress SBA = new SplittedBillingAddress(ihba.BillingAddress);
                    billingSurnameTextBox.Text = SBA.surname;
                    billingNameTextBox.Text = SBA.name;
                    billingIsSocietyCheckBox.Checked = SBA.isSociety;
                    if (SBA.LoadedFromLegacy)
                    {
                        // Older single-line addresses cannot be split automatically, so the user
                        // is shown the full legacy text in a conversion dialog.
                        var T = Client.ShowAddressConversionDialog(SBA.legacyFullAddress);
                    }
                    streetAddressTextBox.Text = SBA.streetAddress;
                    billingCityTextBox.Text = SBA.city;
                    billingProvinceTextBox.Text = SBA.province;
                    billingPostalCodeTextBox.Text = SBA.postalCode;
                    billingTaxIdTextBox.Text = SBA.taxID1;
                    billingTaxId2TextBox.Text = SBA.taxID2;
                    // Remembered here so the modified flag can be raised at the very end, after
                    // the reset that follows the fill.
                    loadedFromLegacy = SBA.LoadedFromLegacy;
                }
                comboBoxPaymentMethod.SelectedIndex = ihba.DefaultPaymentMethod;
            }
            if (currentPatient is IHasInsurance)
            {
                IHasInsurance ihi = currentPatient as IHasInsurance;
                comboBoxPresetThird.Text = ihi.InsuranceAsl;
                comboBoxPresetFifth.Text = ihi.InsuranceName;
                comboBoxPresetFourth.Text = ihi.InsuranceType;
            }
            // Both the visible list and the contactLinks collection are emptied before reloading,
            // even for patients without contact links. Otherwise the previous patient's links
            // would carry over.
            contactLinksListBox.Items.Clear();
            contactLinks.Clear();
            if (currentPatient is IHasContactLinks)
            {
                IHasContactLinks IHCL = currentPatient as IHasContactLinks;
                IHCL.ContactLinks = LoadContactLinks(currentPatient.ID);
                foreach (ContactLink cl in IHCL.ContactLinks)
                {
                    contactLinksListBox.Items.Add(cl);
                }
                billLinkedWithCompanyCheckBox.Visible = currentPatient.IsSociety;
                billLinkedWithCompanyCheckBox.Checked = currentPatient.BillLinkedWithCompany;

                // isFiscalCodeValid is forced to true only while the discounted price list and its
                // expiration are applied, then restored. Anything that reads it during those two
                // calls sees true, whatever the current tax code state.
                bool _oldSPLBS = isFiscalCodeValid;
                isFiscalCodeValid = true;
                SelectDiscountPriceList(IHCL.DiscountedPriceListID);
                SetDiscountExpiration(IHCL.DiscountedPriceListExpiration);
                isFiscalCodeValid = _oldSPLBS;
                SelectSchedule(false);
            }
            idLabel.Text = currentPatient.ID.ToString();
            // The flag is reset only after every control has been filled, so a fill done from code
            // does not count as a user edit.
            clientInfoModified = false;
            if (loadedFromLegacy)
            {
                // A billing address loaded in the legacy format marks the form as modified. The
                // next read of Patient then rewrites it through GetCSVBillingAddress in the split
                // CSV form.
                clientInfoModified = true;
            }
        }

        public Patient GetClientInfo()
        {
            if (currentPatient == null)
                return null;
            // Surname is the only required field. When it is blank, the method returns null before
            // changing anything, so the patient object stays exactly as it was.
            if (IsTextFilled(surnameTextBox))
                currentPatient.Surname = surnameTextBox.Text.Trim();
            else
            {
                return null;
            }
            currentPatient.Name = nameTextBox.Text.Trim();
            currentPatient.BirthDate = birthDatePicker.Value;
            currentPatient.CreationDate = creationDatePicker.Value;
            if(currentPatient is IHasAddress)
            {
                IHasAddress iha = currentPatient as IHasAddress;
                iha.Address = addressTextBox.Text.Trim();
                iha.PostalCode = postalCodeTextBox.Text.Trim();
                iha.City = cityTextBox.Text.Trim();
                iha.Province = provinceTextBox.Text.Trim();
            }
            if (currentPatient is IHasGender)
            {
                IHasGender ihg = currentPatient as IHasGender;
                // Unboxes the Gender stored in the button's Tag by ShowPatient, ClearControls or
                // LoadSexStrings.
                ihg.Gender = ((Gender)genderButton.Tag);
                ihg.IsSociety = checkBoxDocumentVerified.Checked;
            }
            if (currentPatient is IHasBirthPlace)
            {
                IHasBirthPlace ihbp = currentPatient as IHasBirthPlace;
                ihbp.BirthPlace = birthPlaceTextBox.Text.Trim();
                ihbp.Nationality = comboBoxPresetFirst.Text.Trim();
            }
            if (currentPatient is IHasPhoneNumber)
            {
                IHasPhoneNumber ihpn = currentPatient as IHasPhoneNumber;
                ihpn.PhoneNumber = phoneNumberTextBox.Text.Trim();
                ihpn.MobileNumber = mobileNumberTextBox.Text.Trim();
                ihpn.OfficeNumber = officeNumberTextBox.Text.Trim();
            }
            if (currentPatient is IHasTaxIDNumber)
            {
                IHasTaxIDNumber ihtin = currentPatient as IHasTaxIDNumber;
                ihtin.TaxIDNumber = taxIdTextBox.Text.Trim();
                ihtin.TaxIDNumber2 = taxId2TextBox.Text.Trim();
            }
            if (currentPatient is IHasSSNumber)
            {
                IHasSSNumber ihssn = currentPatient as IHasSSNumber;
                ihssn.SSNumber = ssNumberTextBox.Text.Trim();
            }
            if (currentPatient is IHasOtherID)
            {
                IHasOtherID ihoi = currentPatient as IHasOtherID;
                ihoi.OtherID = otherIdTextBox.Text.Trim();
            }
            if (currentPatient is IHasPrivacyModule)
            {
                IHasPrivacyModule ihpm = currentPatient as IHasPrivacyModule;
                {
                    ihpm.PrivacyModule = checkBoxConsentNewsletter.Checked;
                }
            }
            if (currentPatient is IHasDidNotCome)
            {
                IHasDidNotCome dnc = currentPatient as IHasDidNotCome;
                {
                    dnc.DidNotCome = checkBoxConsentMarketing.Checked;
                    if (dnc.InternetRegistration)
                        internetRegistrationLabel.Visible = true;
                    else
                        internetRegistrationLabel.Visible = false;
                }
            }
            else
                internetRegistrationLabel.Visible = false;
            if (currentPatient is IHasEmail)
            {
                IHasEmail ihe = currentPatient as IHasEmail;
                {
                    // Unlike most fields above, email, PEC, profession and the insurance fields
                    // are copied without Trim, so surrounding spaces are kept.
                    ihe.Email = emailTextBox.Text;
                    ihe.PEC = contactSearchTextBox.Text;
                }
            }
            if (currentPatient is IHasProfession)
            {
                IHasProfession ihp = currentPatient as IHasProfession;
                ihp.Profession = comboBoxPresetSecond.Text;
            }
            if (currentPatient is IHasReferral)
            {
                IHasReferral ihr = currentPatient as IHasReferral;
                // An empty referral selection is stored as ID 0.
                if(referralComboBox.SelectedItem!=null)
                    ihr.ReferralID = ((ReferralLevel)referralComboBox.SelectedItem).ID;
                else
                    ihr.ReferralID = 0;
            }
            if (currentPatient is IHasCategory)
            {
                IHasCategory ihc = currentPatient as IHasCategory;
                List<PatientCategoryLink> actuallyLoadedCategories = new List<PatientCategoryLink>();
                List<PatientCategoryLink> toInsert = new List<PatientCategoryLink>();
                foreach (object o in categoriesListBox.Items)
                {
                    actuallyLoadedCategories.Add(o as PatientCategoryLink);
                }
                // Collects links that were in the last loaded Categories but are no longer in the
                // list box. Contains uses the type's Equals. For example, if {A, B, C} was loaded
                // and the list box now holds {A, C, D}, toInsert is {B} and Categories becomes {A,
                // C, D}. Both lists are then passed to SavePatientCategoriesLinks.
                foreach (PatientCategoryLink pl in ihc.Categories)
                {
                    if (!actuallyLoadedCategories.Contains(pl))
                    {
                        toInsert.Add(pl);
                    }
                }
                ihc.Categories = actuallyLoadedCategories;
                SavePatientCategoriesLinks(ihc.Categories,toInsert);
            }
            if(currentPatient is IHasBillingAddress)
            {
                IHasBillingAddress ihba = currentPatient as IHasBillingAddress;
                // A ticked refund box stores null, which ShowPatient reads back as "no billing
                // address" and shows with the box ticked again.
                if (checkBoxPaymentRefund.Checked)
                {
                    ihba.BillingAddress = null;
                }
                else
                {
                    ihba.BillingAddress = SplittedBillingAddress.GetCSVBillingAddress(billingSurnameTextBox.Text, billingNameTextBox.Text, billingIsSocietyCheckBox.Checked, streetAddressTextBox.Text, billingPostalCodeTextBox.Text, billingCityTextBox.Text, billingProvinceTextBox.Text, billingTaxIdTextBox.Text, billingTaxId2TextBox.Text);
                }
                // The payment method is stored as the combo box index, matching how ShowPatient
                // restores it through SelectedIndex. No selection gives -1.
                ihba.DefaultPaymentMethod = comboBoxPaymentMethod.SelectedIndex;
            }
            if (currentPatient is IHasInsurance)
            {
                IHasInsurance ihi = currentPatient as IHasInsurance;
                ihi.InsuranceAsl = comboBoxPresetThird.Text;
                ihi.InsuranceName = comboBoxPresetFifth.Text;
                ihi.InsuranceType = comboBoxPresetFourth.Text;
            }
            if(currentPatient is IHasContactLinks)
            {
                IHasContactLinks IHCL = currentPatient as IHasContactLinks;
                // The patient's list is rebuilt from the list box first. Entries from contactLinks
                // are then appended, except those whose ID is 0.
                IHCL.ContactLinks.Clear();
                foreach(object o in contactLinksListBox.Items)
                {
                    IHCL.ContactLinks.Add(o as ContactLink);
                }
                foreach (ContactLink CL in contactLinks)
                {
                    if (CL.ID == 0)
                        continue;
                    IHCL.ContactLinks.Add(CL);
                }
                currentPatient.BillLinkedWithCompany = billLinkedWithCompanyCheckBox.Checked;
                // ScheduleID is written only for patients with contact links. No selection is
                // stored as 0.
                if(scheduleComboBox.SelectedItem!=null)
                    currentPatient.ScheduleID = (scheduleComboBox.SelectedItem as Schedule).ID;
                else
                    currentPatient.ScheduleID = 0;
            }
            return currentPatient;
        }

        private void ClearControls()
        {
            // Marking the controls uninitialized disables them now and makes the next ShowPatient
            // enable them again.
            controlsInitialized = false;
            SetControlsEnabledState();
            // Only these text boxes and combo boxes are blanked. The office number, second tax ID,
            // other ID, fifth preset combo and billing text boxes keep their current text.
            surnameTextBox.Text = nameTextBox.Text = addressTextBox.Text = cityTextBox.Text = provinceTextBox.Text = postalCodeTextBox.Text = birthPlaceTextBox.Text = phoneNumberTextBox.Text = mobileNumberTextBox.Text = taxIdTextBox.Text = ssNumberTextBox.Text = emailTextBox.Text = contactSearchTextBox.Text = "";
            comboBoxPresetSecond.Text = comboBoxPresetFirst.Text = comboBoxPresetThird.Text = comboBoxPresetFourth.Text = "";
            categoriesListBox.Items.Clear();
            referralComboBox.SelectedItem = null;
            genderButton.Text = otherGenderLabel;
            genderButton.Tag = Gender.Unspecified;
            // Birth date defaults to today's date, while creation date takes the current date and
            // time.
            birthDatePicker.Value = DateTime.Today;
            creationDatePicker.Value = DateTime.Now;
            checkBoxConsentMarketing.Checked = checkBoxConsentNewsletter.Checked = false;
            // Ticking the refund box gives the same "no billing address" state that an empty
            // BillingAddress produces in ShowPatient.
            checkBoxPaymentRefund.Checked = true;
            checkBoxDocumentVerified.Checked = false;
            billingIsSocietyCheckBox.Checked = false;
            billLinkedWithCompanyCheckBox.Checked = false;
            contactLinksListBox.Items.Clear();
            contactLinks.Clear();
            scheduleComboBox.SelectedItem = null;
            idLabel.Text = "";
            errorProvider.Clear();
            clientInfoModified = false;
        }

        public bool ReadOnly
        {
            // The read-only state is kept in dataChanged. The setter stores the value and
            // refreshes which controls are enabled at once.
            get { return dataChanged; }
            set
            {
                dataChanged = value;
                SetControlsEnabledState();
            }
        }
    }
}
