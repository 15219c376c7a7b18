/*
 * Shows and edits one bill's header data: number, date, client identity, address, tax IDs, notes
 * and location group. The constructor fills the controls from the bill, and the OK handler
 * validates them and copies them back. selectedClientID links the dialog to a stored client:
 * loading a bill or choosing a client sets it, and editing any identity, address or tax field
 * resets it to 0. OK then tries to find a matching client by surname, name and birth date before
 * it decides whether an unregistered client may be accepted. A checkbox widens the form to show a
 * side panel of patient contact and insurance details that are looked up by the same three fields.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Brividor.ClientClassLibrary;
using System.Drawing;
using Brividor.GenericDatabaseLibrary;
using Brividor.AppointmentClassLibrary;
using Brividor.VelriTra;
using BillPrinting;

namespace Brividor.Billing.BillingControlLibrary
{
	public partial class BillDetailsDialog : Form
	{
		#region Private

		/// <summary>
		/// Stays true while the constructor runs, so datePicker_ValueChanged does not clear the
		/// missing-bill warning because of date changes made during setup.
		/// </summary>
		private bool initializing = true;

		private Bill bill;
		private BillingControl billingControl;

		/// <summary>
		/// Zero means no stored client is linked; on OK this decides between the registered and the
		/// unregistered client paths.
		/// </summary>
		private int selectedClientID = 0;
		private BillingClient selectedClient;

		/// <summary>
		/// Form width used when the patient info panel is hidden; shrinkedWidth is the width used
		/// when the panel is shown.
		/// </summary>
		private int expandedWidth = 619;
		private int shrinkedWidth = 939;

		// This form allow the user to insert/edit a bill.
		public BillDetailsDialog(Bill bill, List<DateTime> billInterval, BillingControl billingControl)
		{
			// billInterval must hold at least two dates, the lowest and highest date allowed for
			// the bill.
			initializing = true;

			this.bill = bill;
			this.billingControl = billingControl;

			InitializeComponent();

			// The designer leaves this box checked, so unchecking it here fires
			// HandleExpandDialog, which hides the info panel and sets the narrow width.
			cbExpandIfSociety.Checked = false;
			updateBillData();
			
			// The limits are applied after updateBillData has set the bill date; the picker moves
			// a value that falls outside the new limits onto the nearest limit.
			datePicker.MinDate = billInterval[0];
			datePicker.MaxDate = billInterval[1];

			dateTimePickerBirthdate.Value = dateTimePickerBirthdate.Value.Date;
			datePicker.Value = datePicker.Value.Date;

			//fill title of dialog
			if (bill.Type == BillType.Bill)
			{
				if (bill.ID == 0) Text = BillingStrings.NewBillDetailsString;
				else Text = BillingStrings.BillDetailsString;
			}
			else if (bill.Type == BillType.AdvanceReceipt)
				Text = BillingStrings.AdvanceReceiptString;
			else if (bill.Type == BillType.Estimate)
				Text = BillingStrings.EstimateString;
			else if (bill.Type == BillType.Refund)
				Text = BillingStrings.RefundString;

			//set tax ID labels
			labelTaxID.Text = billingControl.Options.TaxID1Label;
			labelTaxID2.Text = billingControl.Options.TaxID2Label;

			//check for missing or empty bills
			List<int> missingNums = billingControl.BillingDB.CheckMissingOrEmpty(bill.Date, bill.Type, bill.Number);

			// Each missing number is added to a tooltip on the date picker;
			// datePicker_ValueChanged removes it once the user changes the date.
			if (missingNums.Count > 0)
			{
				string missingMessage = BillingStrings.MissingOrEmptyBillsString + ":\n";

				// counter++ tests the count before it is increased, so up to twelve numbers are
				// listed before "..." is added, e.g. 20 missing numbers give "1, 2, …, 12, ...."
				// with the final period.
				int counter = 0;

				foreach (int num in missingNums)
				{
					missingMessage += num + ", ";

					if (counter++ > 10)
					{
						missingMessage += "...";
						break;
					}
				}

				missingMessage += ".";
				errorProvider2.SetError(datePicker, missingMessage);
			}

			//location group stuff
			List<AppointmentLocationGroup> locGroups = ((ILocationsSupplier)billingControl.BillingDB.MainDB).AppointmentLocationGroups;

			// The "no location group" entry is always first, so index 0 is the default whenever no
			// group ID matches the bill.
			this.locationGroupCB.Items.Clear();
			this.locationGroupCB.Items.Add(AppointmentLocationGroup.NoLocationGroup);

			// Without groups the box is cleared and hidden, and updateBillFromDialog then saves
			// location group 0.
			if (locGroups == null || locGroups.Count == 0)
			{
				locationGroupCB.Items.Clear();
				locationGroupCB.Visible = false;
			}
			else
			{
				foreach (AppointmentLocationGroup group in locGroups)
				    locationGroupCB.Items.Add(group);

				locationGroupCB.SelectedIndex = 0;

				// Matching is by ID against the loaded groups; if none matches, the entry at index
				// 0 stays selected.
				foreach (AppointmentLocationGroup locGroup in locGroups)
				{
					if (bill.LocationGroupID == locGroup.ID)
					{
						locationGroupCB.SelectedItem = locGroup;
						break;
					}
				}

				locationGroupCB.Visible = true;

				HandleExpandDialog();
			}

			MaximizeBox = false;
			FormBorderStyle = FormBorderStyle.FixedSingle;

			datePicker.CustomFormat = @"yyyy'-'MM'-'dd";
			datePicker.Format = DateTimePickerFormat.Custom;

			this.AcceptButton = buttonOk;
			this.CancelButton = buttonCancel;

			txtClientAddress.AcceptsReturn = txtNotes.AcceptsReturn = true;

			initializing = false;
		}

		#endregion

		#region public properties

		/// <summary>
		/// Set by the two search buttons and read by updateClientData; null means no client was
		/// picked, and then the fields are left as they are.
		/// </summary>
		public BillingClient SelectedClient
		{
			get { return selectedClient; }
			set { selectedClient = value; }
		}

		#endregion

		#region UpdateData
		//updates the data shown using the current bill
		private void updateBillData()
		{
			//show the bill numbering name
			plogo.Text = billingControl.CurrentBillNumbering.Name;

			//set bill number
			switch (bill.Type)
			{
				// Only these four bill types get a label; for any other type the label keeps its
				// resource text.
				case BillType.Bill: labelBillOrRefundNr.Text = billingControl.Options.BillNumberLabel; break;
				case BillType.Refund: labelBillOrRefundNr.Text = billingControl.Options.RefundNumberLabel; break;
				case BillType.Estimate: labelBillOrRefundNr.Text = billingControl.Options.EstimateNumberLabel; break;
				case BillType.AdvanceReceipt: labelBillOrRefundNr.Text = BillingStrings.AdvanceReceiptString; break;
			}

			txtBillNumber.Text = bill.NumberWithSuffix;

			// Each assignment is wrapped on its own, so a value a control refuses, such as a birth
			// date outside the picker's range, leaves that control unchanged and does not stop the
			// rest from loading.
			try { txtClientSurname.Text = bill.ClientSurname; }
			catch {}

			try { txtClientName.Text = bill.ClientName; }
			catch {}

			try { dateTimePickerBirthdate.Value = bill.ClientBirthDate; }
			catch { }

			//in this case, we could have a legacy bill. Show the address dialog transformation.
			if (!string.IsNullOrEmpty(bill.ClientLegacyAddress))
			{
				// A legacy single-line address is split through a dialog and written back into the
				// bill, and it is set to null so the conversion runs only once for this bill.
				Brividor.VelriTra.People.AddressHelper.Address addr = Brividor.ClientClassLibrary.Client.ShowAddressConversionDialog(bill.ClientLegacyAddress);
				bill.ClientLegacyAddress = null;
				bill.ClientAddress = addr.Street;
				bill.ClientPostalCode = addr.PostalCode;
				bill.ClientProvince = addr.Province;
				bill.ClientCity = addr.City;
			}

			try
			{
				txtClientAddress.Text = bill.ClientAddress;
				txtClientPostalCode.Text = bill.ClientPostalCode;
				txtClientProvince.Text = bill.ClientProvince;
				txtClientCity.Text = bill.ClientCity;
			}
			catch { }

			try { txtTaxID.Text = bill.ClientTaxIDNumber; }
			catch { }

			try { txtTaxID2.Text = bill.ClientTaxIDNumber2; }
			catch { }

			// Set after all text fields are filled, because their TextChanged handlers reset
			// selectedClientID to 0.
			try { selectedClientID = bill.ClientID; }
			catch { }

			radioSociety.Checked = bill.ClientIsSociety;
			txtNotes.Text = bill.ClientNotes;

			// If the picker refuses the bill date it falls back to today; the next line strips the
			// time so only the date part is kept.
			try { datePicker.Value = bill.Date; }
			catch (Exception) { datePicker.Value = DateTime.Now; }

			datePicker.Value = datePicker.Value.Subtract(datePicker.Value.TimeOfDay);
		}
		#endregion

		#region updateClientData
		//update the client data from the selected client
		private void updateClientData()
		{
			// Collapses the info panel, because it may show details for the client that was
			// selected before.
			cbExpandIfSociety.Checked = false;

			//from selectedclient
			if (selectedClient != null)
			{
				// With no separate billing address, the client's own record fills the fields;
				// otherwise the billing address is split from its CSV form.
				if (string.IsNullOrEmpty(selectedClient.BillingAddress))
				{
					txtClientSurname.Text = selectedClient.Surname;
					txtClientName.Text = selectedClient.Name;
					dateTimePickerBirthdate.Value = selectedClient.BirthDate;

					txtClientAddress.Text = selectedClient.Address;
					txtClientPostalCode.Text = selectedClient.PostalCode;
					txtClientProvince.Text = selectedClient.Province;
					txtClientCity.Text = selectedClient.City;

					txtTaxID.Text = selectedClient.TaxIDNumber;
					txtTaxID2.Text = selectedClient.TaxIDNumber2;

					radioSociety.Checked = selectedClient.IsSociety;
				}

				//choose billing address
				else
				{
					SplittedBillingAddress splitted = new SplittedBillingAddress(selectedClient.BillingAddress);

					txtClientSurname.Text = splitted.surname;
					txtClientName.Text = splitted.name;
					dateTimePickerBirthdate.Value = selectedClient.BirthDate;

					txtTaxID.Text = splitted.taxID1;
					txtTaxID2.Text = splitted.taxID2;

					radioSociety.Checked = splitted.isSociety;

					// A billing address in the old format is converted through the address dialog,
					// shown in the fields, saved back to the client's record in CSV form and
					// stored on selectedClient.
					if (splitted.LoadedFromLegacy)
					{
						Brividor.VelriTra.People.AddressHelper.Address addr = Client.ShowAddressConversionDialog(splitted.legacyFullAddress);

						splitted.streetAddress = txtClientAddress.Text = addr.Street;
						splitted.postalCode = txtClientPostalCode.Text = addr.PostalCode;
						splitted.province = txtClientProvince.Text = addr.Province;
						splitted.city = txtClientCity.Text = addr.City;
						splitted.legacyFullAddress = null;

						string cleaned = selectedClient.BillingAddress = SplittedBillingAddress.GetCSVBillingAddress(splitted);

						billingControl.BillingDB.BillingClientSupplier.SaveClientBillingAddress(selectedClient.ID, cleaned);
					}
					else
					{
						txtClientAddress.Text = splitted.streetAddress;
						txtClientPostalCode.Text = splitted.postalCode;
						txtClientProvince.Text = splitted.province;
						txtClientCity.Text = splitted.city;
					}
				}

				// Assigned last, since filling the text fields above resets selectedClientID to 0
				// through their TextChanged handlers.
				selectedClientID = selectedClient.ID;
			}
		}
		#endregion

		#region updateBillFromDialog

		//update the current bill from the data inside clientdata, etc.
		private void updateBillFromDialog()
		{
			bill.ClientAddress = txtClientAddress.Text;
			bill.ClientPostalCode = txtClientPostalCode.Text;
			bill.ClientProvince = txtClientProvince.Text;
			bill.ClientCity = txtClientCity.Text;
			bill.Date = datePicker.Value.Date;
			bill.ClientIsSociety = radioSociety.Checked;

			// Name and tax ID fields are trimmed before saving, while address fields and notes are
			// saved as typed.
			bill.ClientName = txtClientName.Text.Trim();
			bill.ClientSurname = txtClientSurname.Text.Trim();
			bill.ClientBirthDate = dateTimePickerBirthdate.Value;
			bill.ClientTaxIDNumber = txtTaxID.Text.Trim();
			bill.ClientTaxIDNumber2 = txtTaxID2.Text.Trim();
			bill.ClientNotes = txtNotes.Text;

			// A hidden combo box means no location groups exist, so the bill always gets group 0.
			if (locationGroupCB.Visible)
			{
				if (locationGroupCB.SelectedItem != null)
					bill.LocationGroupID = (locationGroupCB.SelectedItem as AppointmentLocationGroup).ID;
				else
					bill.LocationGroupID = 0;
			}
			else
			{
				bill.LocationGroupID = 0;
			}
		}
		#endregion

		#region UI Events
		private void radioIndividual_CheckedChanged(object sender, EventArgs e)
		{
			// Both radio buttons share this handler; for a society the surname box holds the
			// society name and the first-name box is disabled.
			if (radioIndividual.Checked) //physical person
			{
				label1.Text = BillingStrings.SurnameString;
				labelName2.Text = BillingStrings.FirstNameString;
				txtClientName.Enabled = true;
			}
			else
			{
				label1.Text = BillingStrings.SocietyString;
				labelName2.Text = " " + BillingStrings.SocietyString;
				txtClientName.Enabled = false;
			}
		}

		//requets a client by surname & name from the database
		private void btnSelectClientFromDatabase(object sender, EventArgs e)
		{
			errorProvider.Clear();
			// Pre-fills the search with the typed surname and name, while
			// btnSearchClientInDatabase opens the search with empty terms.
			SelectedClient = billingControl.FindBillingClient(txtClientSurname.Text, txtClientName.Text);
			updateClientData();
		}

		//same as above, but without any search data
		private void btnSearchClientInDatabase(object sender, EventArgs e)
		{
			errorProvider.Clear();
			SelectedClient = billingControl.FindBillingClient("", "");
			updateClientData();
		}

		/// <summary>
		/// Setting DialogResult to None keeps the modal dialog open after a failed check, and OK
		/// closes it; errors are shown through errorProvider next to the field involved.
		/// </summary>
		private void OkButton_Click(object sender, EventArgs e)
		{
			errorProvider.Clear();

			// First name is required only for individuals; a society needs only the surname field.
			if (!radioSociety.Checked) //client is an individual
			{
				if (txtClientName.Text.Trim().Length == 0)
				{
					errorProvider.SetError(txtClientName, BillingStrings.DataMissingString);
					DialogResult = DialogResult.None;
					return;
				}
			}

			if (txtClientSurname.Text.Trim().Length == 0)
			{
				errorProvider.SetError(txtClientSurname, BillingStrings.DataMissingString);
				DialogResult = DialogResult.None;
				return;
			}

			//try to search the customer if no id has been set. This means that the user created a new client, instead of
			//using the database.
			if (selectedClientID == 0)
			{
				// With no linked client, a client whose surname, name and birth date match exactly
				// is looked up and linked if found.
				BillingClient s = billingControl.FindBillingClient(txtClientSurname.Text.Trim(), txtClientName.Text.Trim(), dateTimePickerBirthdate.Value);

				if (s != null)
					selectedClientID = s.ID;
			}

			if (selectedClientID != 0)
			{
				bill.ClientID = selectedClientID; 
				updateBillFromDialog();

				// When complete data is required, the user is told and the dialog stays open,
				// although the bill has already been updated from the fields.
				if (billingControl.Options.CheckForAllBillFields && !bill.HasAllFields)
				{
					DialogResult result = MessageBox.Show(BillingStrings.ConfirmIncompleteBillDataString);
					DialogResult = DialogResult.None;
					return;
				}

				DialogResult = DialogResult.OK;
				return;
			}
			else
			{
				if (!billingControl.Options.AllowUnregisteredPatient)
				{
					errorProvider.SetError(buttonOk, BillingStrings.ClientNotFoundString);
					DialogResult = DialogResult.None;
					return;
				}

				// Accepting a client who is not in the database needs both a Yes answer and the
				// Control key held down when the answer is given; otherwise the error is shown and
				// the dialog stays open.
				if (DialogResult.No == MessageBox.Show(BillingStrings.UseClientNotInDatabaseString, BillingStrings.ClientNotFoundString, MessageBoxButtons.YesNo, MessageBoxIcon.Question) ||
					KeyboardHelper.IsControlKeyPressed == false)
				{
					errorProvider.SetError(buttonOk, BillingStrings.ClientNotFoundString);
					DialogResult = DialogResult.None;
					return;
				}

				bill.ClientID = 0; //NOTE: this is allowed.
				updateBillFromDialog();

				if (billingControl.Options.CheckForAllBillFields && !bill.HasAllFields)
				{
					DialogResult result = MessageBox.Show(BillingStrings.UseClientNotInDatabase_IncompleteDataString);
					DialogResult = DialogResult.None;
					return;
				}

				DialogResult = DialogResult.OK;
				return;
			}
		}

		private void datePicker_ValueChanged(object sender, EventArgs e)
		{
			// The warning set in the constructor stays until the user changes the date.
			if (initializing) return;
			errorProvider2.Clear();
		}

		private void cbExpandIfSociety_CheckedChanged(object sender, EventArgs e)
		{
			HandleExpandDialog();
		}

		/// <summary>
		/// Checked shows the info panel at the wider width and fills it with patient data looked up
		/// by surname, name and birth date; unchecked hides it and restores the narrow width, and
		/// both cases re-center the form.
		/// </summary>
		private void HandleExpandDialog()
		{
			errorProvider.Clear();

			if (cbExpandIfSociety.Checked)
			{
				this.Width = shrinkedWidth;
				topPanel.Visible = true;

				Patient c = ((IBillingClientSupplier)billingControl.BillingDB.MainDB).GetPatient(txtClientSurname.Text.Trim(), txtClientName.Text.Trim(), dateTimePickerBirthdate.Value, true);

				// Must run before ShowPatientInfo, because ShowPatientInfo appends to the label
				// texts that are reset here.
				ResetPatientInfoColors();

				if (c != null)
					ShowPatientInfo(c);
				else
					errorProvider.SetError(cbExpandIfSociety, BillingStrings.ClientNotFoundString);

				CenterOnScreen();
			}
			else
			{
				topPanel.Visible = false;
				this.Width = expandedWidth;

				CenterOnScreen();
			}
		}

		//clears the info on the form
		private void ResetPatientInfoColors()
		{
			// Each label keeps its text up to the colon plus one character, e.g. "Phone: 555 123"
			// becomes "Phone: "; every label is then turned red until ShowPatientInfo marks the
			// ones it fills.
			labelCreationDateInfo.Text = labelCreationDateInfo.Text.Substring(0, labelCreationDateInfo.Text.IndexOf(":") + 2);
			labelReferralInfo.Text = labelReferralInfo.Text.Substring(0, labelReferralInfo.Text.IndexOf(":") + 2);
			labelPrivacyInfo.Text = labelPrivacyInfo.Text.Substring(0, labelPrivacyInfo.Text.IndexOf(":") + 2);
			labelPhoneInfo.Text = labelPhoneInfo.Text.Substring(0, labelPhoneInfo.Text.IndexOf(":") + 2);
			labelMobileInfo.Text = labelMobileInfo.Text.Substring(0, labelMobileInfo.Text.IndexOf(":") + 2);
			labelOfficeInfo.Text = labelOfficeInfo.Text.Substring(0, labelOfficeInfo.Text.IndexOf(":") + 2);
			labelEmailInfo.Text = labelEmailInfo.Text.Substring(0, labelEmailInfo.Text.IndexOf(":") + 2);
			labelASLInfo.Text = labelASLInfo.Text.Substring(0, labelASLInfo.Text.IndexOf(":") + 2);
			labelInsuranceInfo.Text = labelInsuranceInfo.Text.Substring(0, labelInsuranceInfo.Text.IndexOf(":") + 2);
			labelInsuranceTypeInfo.Text = labelInsuranceTypeInfo.Text.Substring(0, labelInsuranceTypeInfo.Text.IndexOf(":") + 2);

			labelInsuranceTypeInfo.ForeColor = labelInsuranceInfo.ForeColor = labelASLInfo.ForeColor = labelEmailInfo.ForeColor = labelOfficeInfo.ForeColor = labelMobileInfo.ForeColor = labelPhoneInfo.ForeColor = labelPrivacyInfo.ForeColor = labelReferralInfo.ForeColor = labelCreationDateInfo.ForeColor = Color.Red;
		}

		/// <summary>
		/// Centers on the primary screen's working area using integer division, e.g. an area of
		/// 1920×1040 and a form of 939×600 give Left 491 and Top 220.
		/// </summary>
		private void CenterOnScreen()
		{
			Rectangle workingArea = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;
			this.Top = (workingArea.Height / 2) - (this.Height / 2);
			this.Left = (workingArea.Width / 2) - (this.Width / 2);
		}

		private void ShowPatientInfo(Patient c)
		{
			// Only fields that hold a value are appended and reset to the normal text color, so
			// red marks the data that is missing; the privacy label is always filled.
			if (c.CreationDate != DateTime.MinValue)
			{
				labelCreationDateInfo.ForeColor = SystemColors.ControlText;
				labelCreationDateInfo.Text += c.CreationDate.ToShortDateString();
			}

			if (!string.IsNullOrEmpty(c.Referral))
			{
				labelReferralInfo.ForeColor = SystemColors.ControlText;
				labelReferralInfo.Text += c.Referral;
			}

			labelPrivacyInfo.ForeColor = SystemColors.ControlText;
			labelPrivacyInfo.Text += (c.PrivacyModule == false) ? " NO" : "SI";

			if (!string.IsNullOrEmpty(c.PhoneNumber))
			{
				labelPhoneInfo.ForeColor = SystemColors.ControlText;
				labelPhoneInfo.Text += c.PhoneNumber;
			}

			if (!string.IsNullOrEmpty(c.MobileNumber))
			{
				labelMobileInfo.ForeColor = SystemColors.ControlText;
				labelMobileInfo.Text += c.MobileNumber;
			}

			if (!string.IsNullOrEmpty(c.OfficeNumber))
			{
				labelOfficeInfo.ForeColor = SystemColors.ControlText;
				labelOfficeInfo.Text += c.OfficeNumber;
			}

			if (!string.IsNullOrEmpty(c.Email))
			{
				labelEmailInfo.ForeColor = SystemColors.ControlText;
				labelEmailInfo.Text += c.Email;
			}

			if (!string.IsNullOrEmpty(c.InsuranceAsl))
			{
				labelASLInfo.ForeColor = SystemColors.ControlText;
				labelASLInfo.Text += c.InsuranceAsl;
			}

			if (!string.IsNullOrEmpty(c.InsuranceName))
			{
				labelInsuranceInfo.ForeColor = SystemColors.ControlText;
				labelInsuranceInfo.Text += c.InsuranceName;
			}

			if (!string.IsNullOrEmpty(c.InsuranceType))
			{
				labelInsuranceTypeInfo.ForeColor = SystemColors.ControlText;
				labelInsuranceTypeInfo.Text += c.InsuranceType;
			}
		}

		/// <summary>
		/// Does the same lookup as HandleExpandDialog but through billingControl.FindPatient, and
		/// unchecks the expand box when no patient is found.
		/// </summary>
		private void btnGetMissingClientData_Click(object sender, EventArgs e)
		{
			Patient c = billingControl.FindPatient(txtClientSurname.Text.Trim(), txtClientName.Text.Trim(), dateTimePickerBirthdate.Value);

			ResetPatientInfoColors();

			if (c != null)
			{
				ShowPatientInfo(c);
			}
			else
			{
				errorProvider.SetError(cbExpandIfSociety, BillingStrings.ClientNotFoundString);
				cbExpandIfSociety.Checked = false;
			}
		}

		/// <summary>
		/// Typing in any identity, address or tax field breaks the link to the selected client, so
		/// OK searches again with the edited data.
		/// </summary>
		private void txtClientSurname_TextChanged(object sender, EventArgs e)
		{
			selectedClientID = 0;
		}

		private void txtClientName_TextChanged(object sender, EventArgs e)
		{
			selectedClientID = 0;
		}

		private void txtClientAddress_TextChanged(object sender, EventArgs e)
		{
			selectedClientID = 0;
		}

		private void txtTaxID_TextChanged(object sender, EventArgs e)
		{
			selectedClientID = 0;
		}

		private void txtTaxID2_TextChanged(object sender, EventArgs e)
		{
			selectedClientID = 0;
		}

		private void datePickerBirthDate_ValueChanged(object sender, EventArgs e)
		{
			selectedClientID = 0;
		}

		private void handleUsernameWhoCreatedBill(object sender, EventArgs e)
		{
			// Looked up by bill number and date; the label shows the raw text, while the message
			// box joins its lines with " - ".
			string userWhoCreatedBill = billingControl.BillingDB.GetUserWhoCreatedBill(bill.Number, bill.Date);
			labelCreatedBy.Text = userWhoCreatedBill;
			labelCreatedBy.Visible = true;

			MessageBox.Show(userWhoCreatedBill.Replace("\n", " - "));
		}
		#endregion

	}
}
