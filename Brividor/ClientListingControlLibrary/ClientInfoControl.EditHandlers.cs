/*
 * Runs the editing behaviour of the client detail control. Control states follow two flags:
 * controlsInitialized and dataChanged. Input handlers set clientInfoModified only while
 * currentPatient is loaded. Fiscal-code checking, calculation, parsing and town lookup all share
 * one fiscalCodeCalculator field, which is created on first use by whichever method needs it. The
 * remaining handlers cycle gender, switch to company mode, look up postal codes, and start
 * external actions such as SMS, a mail-style link, a map URL and patient files.
 */
using System;
using System.Windows.Forms;
using Brividor.VelriTra;
using Brividor.ClientClassLibrary;
using Brividor.SmsProviderGateway;
using App.Resources;

namespace Brividor.ClientListingControlLibrary
{
	public partial class ClientInfoControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Group boxes depend only on controlsInitialized. The inner pickers, buttons and combos
		/// also need dataChanged to be false, and the text boxes turn read-only while dataChanged
		/// is true. For example, initialized with pending changes gives enabled group boxes,
		/// disabled inner controls and read-only text boxes.
		/// </summary>
		private void SetControlsEnabledState()
		{
			groupBoxBirth.Enabled =
				groupBoxAddress.Enabled =
				groupBoxContact.Enabled =
				groupBoxPersonal.Enabled =
				groupBoxConsents.Enabled =
				groupBoxSchedule.Enabled =
				groupBoxPayments.Enabled =
				groupBoxDocuments.Enabled = controlsInitialized;

			this.birthDatePicker.Enabled =
				this.genderButton.Enabled =
				this.checkBoxConsentNewsletter.Enabled =
				this.checkBoxConsentMarketing.Enabled =
				this.creationDatePicker.Enabled =
				this.buttonNotesSave.Enabled =
				this.checkBoxDocumentVerified.Enabled =
				this.comboBoxPresetFirst.Enabled =
				this.billingIsSocietyCheckBox.Enabled =
				this.checkBoxPaymentRefund.Enabled =
				this.comboBoxPresetFourth.Enabled =
				this.categoriesListBox.Enabled =
				this.buttonLinkExport.Enabled =
				this.buttonLinkClose.Enabled =
				this.comboBoxPresetThird.Enabled =
				this.comboBoxPresetFifth.Enabled =
				this.buttonLinkAdd.Enabled =
				this.buttonLinkRemove.Enabled =
				this.comboBoxPresetSecond.Enabled =
				this.referralComboBox.Enabled =
				this.billLinkedWithCompanyCheckBox.Enabled =
				this.comboBoxPaymentMethod.Enabled =
				!dataChanged && controlsInitialized;

			this.internetRegistrationLabel.Visible = false;

			surnameTextBox.ReadOnly =
				nameTextBox.ReadOnly =
				addressTextBox.ReadOnly =
				postalCodeTextBox.ReadOnly =
				cityTextBox.ReadOnly =
				provinceTextBox.ReadOnly =
				birthPlaceTextBox.ReadOnly =
				phoneNumberTextBox.ReadOnly =
				mobileNumberTextBox.ReadOnly =
				officeNumberTextBox.ReadOnly =
				taxIdTextBox.ReadOnly =
				taxId2TextBox.ReadOnly =
				ssNumberTextBox.ReadOnly =
				otherIdTextBox.ReadOnly =
				emailTextBox.ReadOnly =
				contactSearchTextBox.ReadOnly =
				billingNameTextBox.ReadOnly =
				billingTaxIdTextBox.ReadOnly =
				billingTaxId2TextBox.ReadOnly =
				billingSurnameTextBox.ReadOnly =
				streetAddressTextBox.ReadOnly =
				billingProvinceTextBox.ReadOnly =
				billingPostalCodeTextBox.ReadOnly =
				billingCityTextBox.ReadOnly = dataChanged;

			labelLinkStatus.Visible = controlsInitialized;

			// This call must come last because it sets billingIsSocietyCheckBox.Enabled again.
			// After it, that checkbox follows only !checkBoxPaymentRefund.Checked, not the flags
			// above.
			UpdateAddressFieldsState();
		}

		/// <summary>
		/// Billing fields are disabled while the refund box is checked, and their text is cleared
		/// to empty strings. Unchecking it later does not bring the old values back. OnRefreshClick
		/// also calls this method.
		/// </summary>
		private void UpdateAddressFieldsState()
		{
			billingNameTextBox.Enabled =
				billingIsSocietyCheckBox.Enabled =
				billingTaxIdTextBox.Enabled =
				billingTaxId2TextBox.Enabled =
				billingSurnameTextBox.Enabled =
				streetAddressTextBox.Enabled =
				billingCityTextBox.Enabled =
				billingPostalCodeTextBox.Enabled =
				billingProvinceTextBox.Enabled = !checkBoxPaymentRefund.Checked;

			if (checkBoxPaymentRefund.Checked)
			{
				billingSurnameTextBox.Text =
					billingNameTextBox.Text =
					streetAddressTextBox.Text =
					billingCityTextBox.Text =
					billingPostalCodeTextBox.Text =
					billingProvinceTextBox.Text =
					billingTaxIdTextBox.Text =
					billingTaxId2TextBox.Text = "";
			}
		}

		/// <summary>
		/// With no gateway, a message is shown and nothing is saved. Otherwise the form is read
		/// into the record with GetClientInfo and SaveModifications is raised before the send
		/// dialog opens. A failure in the dialog is therefore reported after the save has already
		/// happened.
		/// </summary>
		private void SendSms()
		{
			if (this.smsGateway == null)
			{
				MessageBox.Show(ResourceStrings.NoGatewayString, StringPool.ReadPooledString(2211));
				return;
			}

			GetClientInfo();

			SaveModifications.Invoke(this, null);

			try
			{
				SmsRequestResult srr = smsGateway.ShowSendDialogSingle(currentPatient.MobileNumber, "", false);
			}
			catch (Exception sms_x)
			{
				DialogResult dr = MessageBox.Show(sms_x.Message, StringPool.ReadPooledString(2262));
			}
		}

		/// <summary>
		/// This only recolours the tax ID box and never blocks input. Empty text counts as valid,
		/// and any exception from the check counts as invalid. A null gender Tag is treated as not
		/// male, and only the date part of the birth date is compared.
		/// </summary>
		private void ValidateFiscalCode()
		{
			string cf = taxIdTextBox.Text;
			bool valid = true;

			if (!String.IsNullOrEmpty(cf))
			{
				// The calculator is created once, here or in any sibling method, and then reused.
				if (fiscalCodeCalculator == null)
					fiscalCodeCalculator = new CodiceFiscaleCalculator();

				try
				{
					valid = fiscalCodeCalculator.CheckCodiceFiscale(cf, surnameTextBox.Text, nameTextBox.Text,
						genderButton.Tag != null && (Gender)genderButton.Tag == Gender.Male,
						birthDatePicker.Value.Date, birthPlaceTextBox.Text);
				}
				catch
				{
					valid = false;
				}
			}

			if (valid)
			{
				taxIdTextBox.ForeColor = Control.DefaultForeColor;
			}
			else
			{
				taxIdTextBox.ForeColor = System.Drawing.Color.DarkRed;
			}
		}

		/// <summary>
		/// The Tag is unboxed directly, so it must hold a Gender. Unspecified stops with a prompt,
		/// because the calculation needs male or female. Only TownNotFoundException is caught, so
		/// any other error propagates to the caller.
		/// </summary>
		private void CalculateFiscalCode()
		{
			if ((Gender)genderButton.Tag == Gender.Unspecified)
			{
				DialogResult dr = MessageBox.Show(ResourceStrings.PleaseSelectGenderString);
				return;
			}

			if (fiscalCodeCalculator == null)
			{
				fiscalCodeCalculator = new CodiceFiscaleCalculator();
			}

			try
			{
				taxIdTextBox.Text = fiscalCodeCalculator.CalculateCodiceFiscale(
					surnameTextBox.Text,
					nameTextBox.Text,
					(Gender)genderButton.Tag == Gender.Male,
					birthDatePicker.Value,
					birthPlaceTextBox.Text,
					options.SpacingInCodiceFiscale);
			}
			catch (Brividor.VelriTra.TownNotFoundException)
			{
				MessageBox.Show(ResourceStrings.TownNotFoundString, birthPlaceTextBox.Text,
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// This runs in the reverse direction: birth date, birth place (first array element) and
		/// gender are read out of the tax ID text. Any gender other than Male becomes Female. The
		/// code is then revalidated against the fields it just filled. If a step throws, the fields
		/// set before it keep their new values.
		/// </summary>
		private void FillFromFiscalCode()
		{
			if (fiscalCodeCalculator == null)
			{
				fiscalCodeCalculator = new CodiceFiscaleCalculator();
			}

			try
			{
				DateTime dt = fiscalCodeCalculator.GetBirthDateFromCF(taxIdTextBox.Text);

				birthDatePicker.Value = dt;

				string[] town = fiscalCodeCalculator.GetBirthPlaceFromCF(taxIdTextBox.Text);

				birthPlaceTextBox.Text = town[0];

				if (fiscalCodeCalculator.GetGenderFromCF(taxIdTextBox.Text) == Gender.Male)
				{
					genderButton.Text = maleSexString;
					genderButton.Tag = Gender.Male;
				}
				else
				{
					genderButton.Text = femaleSexString;
					genderButton.Tag = Gender.Female;
				}

				ValidateFiscalCode();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// The target is appended to a pooled prefix and launched via the shell. Exceptions are not
		/// caught here.
		/// </summary>
		private void OpenLink(string target)
		{
			System.Diagnostics.Process.Start(StringPool.ReadPooledString(2277) + target);
		}

		private void OnOpenLinkClick(object sender, System.EventArgs e)
		{
			OpenLink(emailTextBox.Text);
		}

		private void OnLookupFieldOneChanged(object sender, EventArgs e)
		{
			OpenMessagingLink(phoneNumberTextBox.Text);
		}

		private void OnLookupFieldTwoChanged(object sender, EventArgs e)
		{
			OpenMessagingLink(mobileNumberTextBox.Text);
		}

		private void OnLookupFieldThreeChanged(object sender, EventArgs e)
		{
			OpenMessagingLink(officeNumberTextBox.Text);
		}

		/// <summary>
		/// This is a shared change handler. Combo text longer than 30 characters (255 for referral
		/// and the second preset) drops the selected item.
		/// </summary>
		private void OnPatientTextChanged(Object sender, System.EventArgs e)
		{
			if (currentPatient != null)
			{
				clientInfoModified = true;
			}

			if (comboBoxPresetThird.Text.Length > 30)
			{
				comboBoxPresetThird.SelectedItem = null;
			}

			if (comboBoxPresetFifth.Text.Length > 30)
			{
				comboBoxPresetFifth.SelectedItem = null;
			}

			if (comboBoxPresetFourth.Text.Length > 30)
			{
				comboBoxPresetFourth.SelectedItem = null;
			}

			if (comboBoxPresetFirst.Text.Length > 30)
			{
				comboBoxPresetFirst.SelectedItem = null;
			}

			if (referralComboBox.Text.Length > 255)
			{
				referralComboBox.SelectedItem = null;
			}

			if (comboBoxPresetSecond.Text.Length > 255)
			{
				comboBoxPresetSecond.SelectedItem = null;
			}

			// Town autocomplete runs unless options disables it; a null options object counts as
			// enabled. The return skips the tax ID check below, but that sender can never reach
			// this branch anyway.
			if (sender == birthPlaceTextBox || sender == cityTextBox)
			{
				if (this.options == null || !this.options.DisableAutoSuggest)
				{
					TextBox snd = sender as TextBox;
					string str = snd.Text;

					// Lookups start at three characters, so "Rom" queries but "Ro" removes the
					// custom autocomplete source.
					if (str.Length >= 3)
					{
						try
						{
							if (fiscalCodeCalculator == null)
							{
								fiscalCodeCalculator = new CodiceFiscaleCalculator();
							}
							string[] locs = fiscalCodeCalculator.FindTown(str);

							// A null entry in the result is treated as a lookup failure and sent
							// to the catch block.
							if (Array.Exists(locs, delegate(String val) { return val == null; }))
							{
								throw new Exception(StringPool.ReadPooledString(2294));
							}

							AutoCompleteStringCollection acsc = new AutoCompleteStringCollection();
							acsc.AddRange(locs);
							snd.AutoCompleteCustomSource = acsc;
						}
						catch (Exception ex)
						{
							// Two dialogs appear in turn: a fixed pooled message, then the
							// exception text.
							DialogResult dr = MessageBox.Show(StringPool.ReadPooledString(2323));
							dr = MessageBox.Show(ex.Message);
						}
					}
					else
					{
						snd.AutoCompleteCustomSource = null;
					}
					return;
				}
			}

			// Quando viene modificato il codice fiscale.
			if (sender == taxIdTextBox)
			{
				ValidateFiscalCode();
			}
		}

		/// <summary>
		/// Each click cycles Male → Female → Unspecified → Male. Clicks are ignored while no
		/// patient is loaded.
		/// </summary>
		private void OnGenderButtonClick(object sender, EventArgs e)
		{
			if (currentPatient == null)
			{
				return;
			}

			clientInfoModified = true;

			Button btn = (Button)sender;

			switch ((Gender)btn.Tag)
			{
				case Gender.Male:
					btn.Text = femaleSexString;
					btn.Tag = Gender.Female;
					break;
				case Gender.Female:
					btn.Text = otherGenderLabel;
					btn.Tag = Gender.Unspecified;
					break;
				case Gender.Unspecified:
					btn.Text = maleSexString;
					btn.Tag = Gender.Male;
					break;
			}
		}

		/// <summary>
		/// The age is recomputed from the picker and shown through labelLinkStatus, but only for a
		/// loaded patient.
		/// </summary>
		private void OnBirthDateChanged(object sender, EventArgs e)
		{
			if (currentPatient != null)
			{
				clientInfoModified = true;
				int age = DatesHelper.CalculateAge(birthDatePicker.Value);
				labelLinkStatus.Text = string.Format(StringPool.ReadPooledString(2450), age);
			}
		}

		/// <summary>
		/// Events are ignored while SettingPatientIgnoreEvents is set. Any user edit afterwards
		/// clears the record's InternetRegistration flag and hides its label.
		/// </summary>
		private void OnPatientEdited(object sender, EventArgs e)
		{
			if (SettingPatientIgnoreEvents)
			{
				return;
			}

			if (currentPatient != null)
			{
				clientInfoModified = true;
				internetRegistrationLabel.Visible = false;
				currentPatient.InternetRegistration = false;
			}
		}

		private void OnPrivacyCheckChanged(object sender, EventArgs e)
		{
			if (currentPatient != null)
			{
				clientInfoModified = true;
			}

			// The button text reflects the newsletter consent state; the null check protects
			// against the button not existing yet.
			if (buttonScheduleRemove != null)
			{
				if (checkBoxConsentNewsletter.Checked)
				{
					buttonScheduleRemove.Text = StringPool.ReadPooledString(2461);
				}
				else
				{
					buttonScheduleRemove.Text = StringPool.ReadPooledString(2474);
				}
			}
		}
		
		/// <summary>
		/// Checking checkBoxDocumentVerified switches the form to company mode. The name is merged
		/// into the surname with a pooled separator and cut to 60 characters. For example, a
		/// 58-character surname plus separator plus name keeps only its first 60 characters. Birth
		/// date resets to Client.DefaultBirthDate and gender becomes Unspecified. Unchecking
		/// restores only the labels, not the merged or reset values.
		/// </summary>
		private void OnNoFiscalCodeCheckChanged(object sender, EventArgs e)
		{
			if (currentPatient != null)
			{
				clientInfoModified = true;
			}

			nameTextBox.Enabled = birthDatePicker.Enabled = !checkBoxDocumentVerified.Checked;
			billLinkedWithCompanyCheckBox.Visible = checkBoxDocumentVerified.Checked;

			if (checkBoxDocumentVerified.Checked)
			{
				this.errorProvider.Clear();
				labelPersonalSurname.Text = ResourceStrings.CompanyString;
				labelPersonalName.Visible = false;

				string mrg = surnameTextBox.Text;
				if (nameTextBox.Text.Trim().Length > 0)
				{
					mrg = mrg + StringPool.ReadPooledString(2483) + nameTextBox.Text.Trim();
					nameTextBox.Text = "";
				}

				if (mrg.Length > 60)
				{
					mrg = mrg.Substring(0, 60);
				}
				surnameTextBox.Text = mrg;

				birthDatePicker.Value = Client.DefaultBirthDate;

				genderButton.Text = otherGenderLabel;
				genderButton.Tag = Gender.Unspecified;
			}
			else
			{
				labelPersonalSurname.Text = ResourceStrings.SurnameLabelString;
				labelPersonalName.Visible = true;
			}
		}
		
		/// <summary>
		/// Holding Ctrl fills the birth fields from the code; a plain click computes the code from
		/// those fields.
		/// </summary>
		private void OnCodiceFiscaleButtonClick(object sender, EventArgs e)
		{
			if (Brividor.VelriTra.KeyboardHelper.IsControlKeyPressed)
			{
				FillFromFiscalCode();
			}
			else
			{
				CalculateFiscalCode();
			}
		}

		private void OnSendSmsClick(object sender, EventArgs e)
		{
			this.SendSms();
		}

		/// <summary>
		/// The first click without newsletter consent prints the privacy form and ticks the box. A
		/// later click opens a file path formatted with the patient ID.
		/// </summary>
		private void OnPatientLinkClick(object sender, EventArgs e)
		{
			if (!checkBoxConsentNewsletter.Checked)
			{
				ClientListingControl.ControlStaticReference.PrintPrivacyForm(this);
				this.checkBoxConsentNewsletter.Checked = true;
				return;
			}

			string pText = string.Format(StringPool.ReadPooledString(2486), this.Patient.ID);

			ClientListingControl.ControlStaticReference.OpenFile(pText);
		}

		private void OnRefreshClick(object sender, EventArgs e)
		{
			UpdateAddressFieldsState();
		}

		/// <summary>
		/// A click from buttonDocumentSave edits the main address fields, and any other sender
		/// edits the billing ones. On OK, postal code, province and city are copied back, while the
		/// address text is left untouched.
		/// </summary>
		private void OnCapFinderClick(object sender, EventArgs e)
		{
			TextBox province, city, address, postalCode;

			if (sender == this.buttonDocumentSave)
			{
				province = provinceTextBox;
				city = cityTextBox;
				address = addressTextBox;
				postalCode = postalCodeTextBox;
			}
			else
			{
				province = billingProvinceTextBox;
				city = billingCityTextBox;
				address = streetAddressTextBox;
				postalCode = billingPostalCodeTextBox;
			}

			Brividor.CommonElleliaHelpers.CapFinderDialog cfd = new Brividor.CommonElleliaHelpers.CapFinderDialog(province.Text, city.Text, address.Text);

			if (cfd.ShowDialog() == DialogResult.OK)
			{
				postalCode.Text = cfd.SelectedCap;
				province.Text = cfd.SelectedProvince;
				city.Text = cfd.SelectedCity;
			}

			cfd.Dispose();
		}

		/// <summary>
		/// Surname, name and city are trimmed before encoding, and launch failures are shown rather
		/// than thrown.
		/// </summary>
		private void OnMapClick(object sender, EventArgs e)
		{
			// Each value is URL-encoded before being placed into the formatted URL.
			string url = String.Format(StringPool.ReadPooledString(2517),
				System.Web.HttpUtility.UrlEncode(surnameTextBox.Text.Trim()),
				System.Web.HttpUtility.UrlEncode(nameTextBox.Text.Trim()),
				System.Web.HttpUtility.UrlEncode(cityTextBox.Text.Trim()));

			try
			{
				System.Diagnostics.Process p = System.Diagnostics.Process.Start(url);
			}
			catch (Exception ex)
			{
				DialogResult dr = MessageBox.Show(ex.Message);
			}
		}
	}
}
