/*
 * Builds client search criteria in a dialog where each criteria group has a tick box that shows or
 * hides its group box, and turns the ticked groups into a FindClientData object. The constructor
 * fills the lookup lists from the parent listing control's client database and from the referral
 * tree, then hides most of the group boxes. SetData copies a stored search into the controls and
 * ticks the groups it touches. When Search or Save is clicked, UpdateFromControls reads the ticked
 * groups back into new data, and if no criterion was entered the user is asked to confirm. The
 * creation-date preset in m_data is shared by the preset dropdown, SetData and the picker change
 * event, so each of these writes the preset only after it has moved the pickers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using App.Resources;
using Brividor.ClientClassLibrary;
using Brividor.VelriTra;
using Brividor.GenericDatabaseLibrary;

namespace Brividor.ClientListingControlLibrary
{
	/// <summary>
	/// Dialog for entering the client search criteria.
	/// </summary>
	public class FindClientDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Set to true by UpdateFromControls whenever a ticked group gives a usable value; if it is
		/// still false at the end, the no-criteria warning is shown.
		/// </summary>
		private bool dataEntered;
		/// <summary>
		/// The listing control supplies ClientDB for categories and text presets, and
		/// Options.SavedSearches plus RebuildSavedSearchMenu when a search is saved.
		/// </summary>
		private ClientListingControl parentForm;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox phoneTextBox;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox birthPlaceTextBox;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.DateTimePicker birthDateStartPicker;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox addressTextBox;
		private System.Windows.Forms.TextBox nameTextBox;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox surnameTextBox;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Button searchButton;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.DateTimePicker birthDateEndPicker;
		private System.Windows.Forms.CheckBox birthDateRangeCheckBox;
		private System.Windows.Forms.GroupBox nameGroupBox;
		private System.Windows.Forms.GroupBox birthGroupBox;
		private System.Windows.Forms.GroupBox contactGroupBox;
		private System.Windows.Forms.CheckBox nameCheckBox;
		private System.Windows.Forms.CheckBox birthCheckBox;
		private System.Windows.Forms.CheckBox contactCheckBox;
		private System.Windows.Forms.CheckBox registrationCheckBox;
		private System.Windows.Forms.GroupBox registrationGroupBox;
		private System.Windows.Forms.CheckBox professionCheckBox;
		private System.Windows.Forms.GroupBox professionGroupBox;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox emailTextBox;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.DateTimePicker creationStartPicker;
		private System.Windows.Forms.DateTimePicker creationEndPicker;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.RadioButton didNotComeAnyRadioButton;
		private System.Windows.Forms.RadioButton didNotComeNoRadioButton;
		private System.Windows.Forms.RadioButton didNotComeYesRadioButton;
		private System.Windows.Forms.RadioButton privacyAnyRadioButton;
		private System.Windows.Forms.RadioButton privacyNoRadioButton;
		private System.Windows.Forms.RadioButton privacyYesRadioButton;
		private System.Windows.Forms.Panel privacyPanel;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.TextBox profileTextBox;
		private System.Windows.Forms.TextBox cityTextBox;
		private System.Windows.Forms.TextBox postalCodeTextBox;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.TextBox provinceTextBox;
		private System.Windows.Forms.ComboBox nationalityComboBox;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.ComboBox societyComboBox;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.ComboBox genderComboBox;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.CheckBox insuranceCheckBox;
		private System.Windows.Forms.GroupBox insuranceGroupBox;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.ComboBox insuranceTypeComboBox;
		private System.Windows.Forms.CheckBox profileCheckBox;
		private System.Windows.Forms.GroupBox profileGroupBox;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.TextBox profileNotTextBox;
		private System.Windows.Forms.ComboBox categoryComboBox;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.ComboBox insuranceAslComboBox;
		private System.Windows.Forms.ComboBox insuranceNameComboBox;
		private System.Windows.Forms.ComboBox referralComboBox;
		private System.Windows.Forms.ComboBox professionComboBox;
		private Brividor.DorriVio.DropdownButton dateRangeDropdownButton;
		private System.Windows.Forms.ToolStripButton rangeButton1;
		private System.Windows.Forms.ToolStripButton rangeButton2;
		private System.Windows.Forms.ToolStripButton rangeButton3;
		private System.Windows.Forms.ToolStripButton rangeButton4;
		private System.Windows.Forms.ToolStripButton rangeButton5;
		private System.Windows.Forms.ToolStripButton rangeButton6;
		private System.Windows.Forms.ToolStripButton rangeButton7;
		private System.Windows.Forms.ToolStripButton rangeButton8;
		private System.Windows.Forms.Button saveSearchButton;
		private System.Windows.Forms.CheckBox idCheckBox;
		private System.Windows.Forms.GroupBox idGroupBox;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.TextBox anyIdTextBox;
		private System.Windows.Forms.NumericUpDown internalIdNumericUpDown;
		private System.Windows.Forms.Panel didNotComePanel;
		private System.Windows.Forms.CheckBox birthYearOnlyCheckBox;
		private System.Windows.Forms.Panel internetPanel;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.RadioButton internetYesRadioButton;
		private System.Windows.Forms.RadioButton internetNoRadioButton;
		private System.Windows.Forms.RadioButton internetAnyRadioButton;
		private System.Windows.Forms.CheckBox noReferralCheckBox;
		/// <summary>
		/// Adding 23:59:59 to a midnight gives the last second of that day, so the Today preset
		/// runs from 00:00:00 to 23:59:59.
		/// </summary>
		private TimeSpan day = new TimeSpan(23, 59, 59);
		/// <summary>
		/// The live criteria. SetData replaces it with the caller's instance, UpdateFromControls
		/// replaces it with a new object, and the creation-picker event and preset dropdown write
		/// its CreationRangePreset in between.
		/// </summary>
		private FindClientData m_data = new FindClientData();
		/// <summary>
		/// Starts as true and stays true through the constructor's first fill of the referral list;
		/// OnComboboxChanged also sets it while it adds entries, so its own selection changes do
		/// not reopen the referral dialog.
		/// </summary>
		private bool suppressReferralEvents = true;

		/// <summary>
		/// Only an exactly empty string becomes null; whitespace-only input is trimmed to an empty
		/// string and still counts as entered.
		/// </summary>
		private string MakeEmptyNull(string data)
		{
			// For example "  Rossi " comes back as "Rossi", while "" comes back as null and leaves
			// the field unset.
			if (data == string.Empty)
				return null;
			else
				return data.Trim();
		}

		/// <summary>
		/// The getter returns the criteria read by the last Search or Save, or the instance given
		/// to the setter. The setter should run after construction, because SetData selects items
		/// in lists the constructor fills.
		/// </summary>
		public FindClientData FindClientData
		{
			get
			{
				return m_data;
			}
			set
			{
				SetData(value);
			}
		}

		/// <summary>
		/// Loads a stored search into the controls and ticks each group that has a value; the
		/// instance passed in becomes the live data object until a search or save reads the
		/// controls into new data.
		/// </summary>
		private void SetData(FindClientData data)
		{
			// Values are only written, never cleared: a field that is empty in the data leaves its
			// control as it was, and group tick boxes are only ever set to ticked.
			m_data = data;
			if (!string.IsNullOrEmpty(m_data.name))
			{
				nameTextBox.Text = m_data.name;
				nameCheckBox.Checked = true;
			}
			if (!string.IsNullOrEmpty(m_data.surname))
			{
				surnameTextBox.Text = m_data.surname;
				nameCheckBox.Checked = true;
			}
			if (m_data.isSociety.HasValue)
			{
				// Index 1 means false and index 2 means true; index 0 ("any") is never chosen
				// here, because a null value skips this block.
				societyComboBox.SelectedIndex = m_data.isSociety.Value ? 2 : 1;
				nameCheckBox.Checked = true;
			}
			if (m_data.gender.HasValue)
			{
				// For example, a gender enum value of 0 selects list item 1, leaving item 0 for
				// "any".
				genderComboBox.SelectedIndex = ((int)m_data.gender.Value + 1);
				nameCheckBox.Checked = true;
			}
			if (m_data.birthDateStart.HasValue)
			{
				birthDateStartPicker.Value = m_data.birthDateStart.Value;
				birthCheckBox.Checked = true;
			}
			if (m_data.birthDateEnd.HasValue)
			{
				birthDateEndPicker.Value = m_data.birthDateEnd.Value;
				birthCheckBox.Checked = true;
			}
			if (!string.IsNullOrEmpty(m_data.birthPlace))
			{
				birthPlaceTextBox.Text = m_data.birthPlace;
				birthCheckBox.Checked = true;
			}
			if (!string.IsNullOrEmpty(m_data.nationality))
			{
				// Nationality is set as text, so a value that is not among the loaded presets
				// still shows.
				nationalityComboBox.Text = m_data.nationality;
				birthCheckBox.Checked = true;
			}
			if (!string.IsNullOrEmpty(m_data.phoneNumber))
			{
				phoneTextBox.Text = m_data.phoneNumber;
				contactCheckBox.Checked = true;
			}
			if (!string.IsNullOrEmpty(m_data.address))
			{
				addressTextBox.Text = m_data.address;
				contactCheckBox.Checked = true;
			}
			if (!string.IsNullOrEmpty(m_data.postalCode))
			{
				postalCodeTextBox.Text = m_data.postalCode;
				contactCheckBox.Checked = true;
			}
			if (!string.IsNullOrEmpty(m_data.city))
			{
				cityTextBox.Text = m_data.city;
				contactCheckBox.Checked = true;
			}
			if (!string.IsNullOrEmpty(m_data.province))
			{
				provinceTextBox.Text = m_data.province;
				contactCheckBox.Checked = true;
			}
			if (!string.IsNullOrEmpty(m_data.email))
			{
				emailTextBox.Text = m_data.email;
				contactCheckBox.Checked = true;
			}
			if (m_data.privacyModule.HasValue)
			{
				if (m_data.privacyModule.Value)
					privacyYesRadioButton.Checked = true;
				else
					privacyNoRadioButton.Checked = true;
				registrationCheckBox.Checked = true;
			}
			if (m_data.didNotCome.HasValue)
			{
				if (m_data.didNotCome.Value)
					didNotComeYesRadioButton.Checked = true;
				else
					didNotComeNoRadioButton.Checked = true;
				registrationCheckBox.Checked = true;
			}
			if (m_data.internetRegistration.HasValue)
			{
				if (m_data.internetRegistration.Value)
					internetYesRadioButton.Checked = true;
				else
					internetNoRadioButton.Checked = true;
				registrationCheckBox.Checked = true;
			}
			// Any means the stored search has no creation range, so the registration group stays
			// as it is.
			if (m_data.CreationRangePreset != DateRangePreset.Any)
			{
				registrationCheckBox.Checked = true;
				if (m_data.CreationRangePreset == DateRangePreset.Custom)
				{
					// A Custom preset is expected to carry a start date; the end date is optional.
					// The stored end is the midnight after the last chosen day, so the picker shows that day.
					creationStartPicker.Value = m_data.creationDateStart.Value;
					if (m_data.creationDateEnd.HasValue)
						creationEndPicker.Value = m_data.creationDateEnd.Value.AddDays(-1);
				}
				else
				{
					// SetDateRangeToPreset moves the pickers, which fires
					// creationDate_ValueChanged and resets the preset to Custom, so the preset is
					// captured first and written back afterwards.
					DateRangePreset preset = m_data.CreationRangePreset;
					SetDateRangeToPreset(preset);
					m_data.CreationRangePreset = preset;
				}
			}
			if (!string.IsNullOrEmpty(m_data.profession))
			{
				professionComboBox.Text = m_data.profession;
				professionCheckBox.Checked = true;
			}
			// The match is by ID against the items now in the list, which after construction are
			// the top referral levels. If nothing matches, the current selection is left as it is.
			if (m_data.referralIDs.Count > 0)
			{
				// Only the first stored referral ID is shown; the rest are descendants that
				// Populate adds again on the next search.
				for (int i = 0; i < referralComboBox.Items.Count; ++i)
					if ((referralComboBox.Items[i] as ReferralLevel).ID == m_data.referralIDs[0])
					{
						referralComboBox.SelectedItem = referralComboBox.Items[i];
						break;
					}
				// Referral fields sit in the profession group box, so a stored referral ticks that
				// group.
				professionCheckBox.Checked = true;
			}
			// A categoryID of 0 means no category was stored.
			if (m_data.categoryID != 0)
			{
				// The category is looked up by categoryID, as UpdateFromControls stores it.
				categoryComboBox.SelectedItem = parentForm.ClientDB.PatientCategories.Find(
					delegate(PatientCategory cc) { return cc.ID == m_data.categoryID; });
				idCheckBox.Checked = true;
			}
			if (!string.IsNullOrEmpty(m_data.profile))
			{
				profileTextBox.Text = m_data.profile;
				profileCheckBox.Checked = true;
			}
			if (!string.IsNullOrEmpty(m_data.profileNot))
			{
				profileNotTextBox.Text = m_data.profileNot;
				profileCheckBox.Checked = true;
			}
			if (!string.IsNullOrEmpty(m_data.insuranceAsl))
			{
				insuranceAslComboBox.Text = m_data.insuranceAsl;
				insuranceCheckBox.Checked = true;
			}
			if (!string.IsNullOrEmpty(m_data.insuranceName))
			{
				insuranceNameComboBox.Text = m_data.insuranceName;
				insuranceCheckBox.Checked = true;
			}
			if (!string.IsNullOrEmpty(m_data.insuranceType))
			{
				insuranceTypeComboBox.Text = m_data.insuranceType;
				insuranceCheckBox.Checked = true;
			}
		}

		/// <summary>
		/// Controlla i checkbox, fa i cast delle combobox e aggiorna i dati in memoria.
		/// </summary>
		/// <returns>true se ok, false se l'utente annulla una ricerca senza criteri</returns>
		private bool UpdateFromControls()
		{
			// Cleared at the start so that only criteria read in this call count.
			dataEntered = false;
			// Criteria are read into new data, so a group unticked or set back to "any" no longer
			// filters; only the creation range preset is kept from the live data.
			m_data = new FindClientData() { CreationRangePreset = m_data.CreationRangePreset };
			// profilo cliente
			if (nameCheckBox.Checked)
			{
				m_data.name = MakeEmptyNull(nameTextBox.Text);
				if (m_data.name != null)
					dataEntered = true;
				m_data.surname = MakeEmptyNull(surnameTextBox.Text);
				if (m_data.surname != null)
					dataEntered = true;
				if (genderComboBox.SelectedIndex != 0)
				{
					// Item 0 of the gender list means "any", so the enum value is the index minus
					// one; SetData applies the reverse mapping with plus one.
					m_data.gender = (Gender)(genderComboBox.SelectedIndex - 1);
					dataEntered = true;
				}
				if (societyComboBox.SelectedIndex != 0)
				{
					// Index 0 means "any", index 1 false and index 2 true; SetData uses the same
					// mapping.
					m_data.isSociety = societyComboBox.SelectedIndex == 2;
					dataEntered = true;
				}
			}
			if (birthCheckBox.Checked)
			{
				// The year-only flag is copied whenever the birth group is ticked, whatever the
				// picker values are.
				m_data.birthDateYear = birthYearOnlyCheckBox.Checked;
				m_data.birthPlace = MakeEmptyNull(birthPlaceTextBox.Text);
				m_data.nationality = MakeEmptyNull(nationalityComboBox.Text);
				// Date drops the time part, so the range compares whole days.
				m_data.birthDateStart = birthDateStartPicker.Value.Date;
				if (birthDateRangeCheckBox.Checked)
				{
					m_data.birthDateEnd = birthDateEndPicker.Value.Date;
					// A reversed range drops the start date, leaving only the upper bound.
					if (m_data.birthDateEnd < m_data.birthDateStart) // imposto null
						m_data.birthDateStart = null;
				}
				// The birth group always counts as a criterion because a start date is always
				// stored, 1 January 1900 by default.
				dataEntered = true;
			}
			if (contactCheckBox.Checked)
			{
				m_data.address = MakeEmptyNull(addressTextBox.Text);
				if (m_data.address != null)
					dataEntered = true;
				m_data.postalCode = MakeEmptyNull(postalCodeTextBox.Text);
				if (m_data.postalCode != null)
					dataEntered = true;
				m_data.city = MakeEmptyNull(cityTextBox.Text);
				if (m_data.city != null)
					dataEntered = true;
				m_data.province = MakeEmptyNull(provinceTextBox.Text);
				if (m_data.province != null)
					dataEntered = true;
				m_data.phoneNumber = MakeEmptyNull(phoneTextBox.Text);
				if (m_data.phoneNumber != null)
					dataEntered = true;
				m_data.email = MakeEmptyNull(emailTextBox.Text);
				if (m_data.email != null)
					dataEntered = true;
			}

			if (registrationCheckBox.Checked)
			{
				if (privacyYesRadioButton.Checked)
				{
					m_data.privacyModule = true;
					dataEntered = true;
				}
				else if (privacyNoRadioButton.Checked)
				{
					m_data.privacyModule = false;
					dataEntered = true;
				}
				if (didNotComeYesRadioButton.Checked)
				{
					m_data.didNotCome = true;
					dataEntered = true;
				}
				else if (didNotComeNoRadioButton.Checked)
				{
					m_data.didNotCome = false;
					dataEntered = true;
				}
				if (internetYesRadioButton.Checked)
				{
					m_data.internetRegistration = true;
					dataEntered = true;
				}
				else if (internetNoRadioButton.Checked)
				{
					m_data.internetRegistration = false;
					dataEntered = true;
				}

				// A preset picked from the dropdown survives here; only an untouched state becomes
				// Custom, because any registration search always carries a creation range.
				if (m_data.CreationRangePreset == DateRangePreset.Any)
					m_data.CreationRangePreset = DateRangePreset.Custom;

				// The start is also cut to midnight, so records created at any time on the first
				// day are included.
				m_data.creationDateStart = creationStartPicker.Value.Date;
				// The end date is moved to the next midnight so that records created at any time
				// on the last chosen day still fall inside the range, e.g. an end of 10 March
				// becomes 11 March 00:00.
				m_data.creationDateEnd = creationEndPicker.Value.Date.AddDays(1); // end of day
				// The registration group always counts as a criterion, since the creation range is
				// filled even when every radio group is left on "any".
				dataEntered = true;
			}
			else // this must be always treated as a "status"
				m_data.CreationRangePreset = DateRangePreset.Any;
			if (professionCheckBox.Checked)
			{
				m_data.profession = MakeEmptyNull(professionComboBox.Text);
				if (m_data.profession != null)
					dataEntered = true;
				// When the no-referral box is ticked it wins over any referral shown in the combo
				// box.
				if (noReferralCheckBox.Checked)
				{
					m_data.referralIDs.Clear();
					// The value -1 stands for the "no referral" choice and replaces any chosen
					// referral.
					m_data.referralIDs.Add(-1);
				}
				else if (referralComboBox.SelectedItem != null)
				{
					m_data.referralIDs.Clear();
					// The chosen level's ID comes first and Populate appends its descendants. For
					// example, level A with child B, where B has child C, gives the list A, B, C.
					m_data.referralIDs.Add((referralComboBox.SelectedItem as ReferralLevel).ID);
					// Selecting a referral level also adds every level beneath it, depth first, so
					// a search on a parent also matches clients tied to its sub-levels.
					Populate(m_data, referralComboBox.SelectedItem as ReferralLevel);
				}
				// Selecting no referral still counts as a criterion even though the list then
				// holds only -1.
				if (m_data.referralIDs.Count > 0 || noReferralCheckBox.Checked)
					dataEntered = true;
			}
			if (idCheckBox.Checked)
			{
				// The spinner's maximum is 1,000,000, so its decimal value always fits in an int.
				m_data.internalID = (int)internalIdNumericUpDown.Value;
				// Zero is the spinner's lowest value and is read as "no internal ID given".
				if (m_data.internalID != 0)
					dataEntered = true;
				m_data.anyID = MakeEmptyNull(anyIdTextBox.Text);
				if (m_data.anyID != null)
					dataEntered = true;
				if (categoryComboBox.SelectedItem != null)
				{
					m_data.categoryID = (categoryComboBox.SelectedItem as PatientCategory).ID;
					dataEntered = true;
				}
			}
			if (profileCheckBox.Checked)
			{
				m_data.profile = MakeEmptyNull(profileTextBox.Text);
				if (m_data.profile != null)
					dataEntered = true;
				m_data.profileNot = MakeEmptyNull(profileNotTextBox.Text);
				if (m_data.profileNot != null)
					dataEntered = true;
			}
			if (insuranceCheckBox.Checked)
			{
				m_data.insuranceAsl = MakeEmptyNull(insuranceAslComboBox.Text);
				if (m_data.insuranceAsl != null)
					dataEntered = true;
				m_data.insuranceType = MakeEmptyNull(insuranceTypeComboBox.Text);
				if (m_data.insuranceType != null)
					dataEntered = true;
				m_data.insuranceName = MakeEmptyNull(insuranceNameComboBox.Text);
				if (m_data.insuranceName != null)
					dataEntered = true;
			}

			// If the user answers OK to the warning, the search goes ahead with empty criteria and
			// the method returns true; Cancel returns false.
			if (!dataEntered)
			{
				if (MessageBox.Show(ResourceStrings.NoFindDataWarningString, ResourceStrings.WarningString, MessageBoxButtons.OKCancel) == DialogResult.Cancel)
				{
					// Setting the form's DialogResult closes a modal dialog. searchButton_Click
					// changes it back to None, while saveSearchButton_Click leaves it as it is.
					DialogResult = DialogResult.Cancel;
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Walks the referral tree under the given level recursively and appends each descendant
		/// ID; a level with no sub-levels adds nothing.
		/// </summary>
		private void Populate(FindClientData data, ReferralLevel level)
		{
			// The walk is pre-order and depth first: each child is added before its own children,
			// and the recursion goes as deep as the tree.
			foreach (ReferralLevel l in level.SubLevels)
			{
				data.referralIDs.Add(l.ID);
				Populate(data, l);
			}
		}

		private void FindClientDialog_Load(object sender, EventArgs e)
		{
		}

		public FindClientDialog(bool profileEnabled, ClientListingControl clientListingControl)
		{
			InitializeComponent();
			parentForm = clientListingControl;

			//profilo
			profileCheckBox.Enabled = profileGroupBox.Enabled = profileEnabled;

			//doppio intervallo
			birthDateStartPicker.Value = new DateTime(1900, 1, 1);
			// Drops the time part so the end picker starts at today's date.
			birthDateEndPicker.Value = birthDateEndPicker.Value.Date;
			// The default creation range is the last 30 days, e.g. day 8 to day 38 counted from
			// any start. These assignments can raise creationDate_ValueChanged, which marks
			// m_data's preset Custom.
			creationStartPicker.Value = DateTime.Now.Date.Subtract(TimeSpan.FromDays(30));
			creationEndPicker.Value = DateTime.Now.Date;

			//base
			this.societyComboBox.SelectedIndex =
			this.genderComboBox.SelectedIndex =
				0;//nessuno

			// Visibility is then controlled by the tick-box handlers. The ID group box is not in
			// this list, so it keeps its designer visibility.
			GroupBox[] groupBoxes = new GroupBox[] 
				{ 
					nameGroupBox, birthGroupBox, contactGroupBox, registrationGroupBox, professionGroupBox,
					insuranceGroupBox, profileGroupBox };
			foreach (GroupBox gb in groupBoxes)
				gb.Visible = false;
			// The end picker is shown only while the range box is ticked; see
			// birthDateRangeCheckBox_CheckedChanged.
			birthDateEndPicker.Visible = false;

			// Maps each preset type to the combo box that lists its stored texts.
			Dictionary<TextPresetTypes, ComboBox> presetComboMap = new Dictionary<TextPresetTypes, ComboBox>();
			presetComboMap.Add(TextPresetTypes.PatientNationality, nationalityComboBox);
			presetComboMap.Add(TextPresetTypes.PatientInsuranceAsl, insuranceAslComboBox);
			presetComboMap.Add(TextPresetTypes.PatientInsuranceType, insuranceTypeComboBox);
			presetComboMap.Add(TextPresetTypes.PatientInsuranceName, insuranceNameComboBox);
			presetComboMap.Add(TextPresetTypes.PatientProfession, professionComboBox);

			// categorie pazienti
			categoryComboBox.Items.AddRange(clientListingControl.ClientDB.PatientCategories.ToArray());
			// Every TextPresetTypes value is visited, but only the mapped types load presets; the
			// other types are skipped.
			foreach (TextPresetTypes tpt in Enum.GetValues(typeof(TextPresetTypes)))
			{
				if (presetComboMap.ContainsKey(tpt))
				{
					// Each mapped type loads its own list from the client database and is appended
					// to its combo box's items.
					List<string> presetsList = clientListingControl.ClientDB.LoadTextPresets(tpt);
					presetComboMap[tpt].Items.AddRange(presetsList.ToArray());
				}
			}

			// Events stay suppressed while the list is first filled so the sub-level dialog does
			// not open during construction.
			PopulateComboBox(null);
			suppressReferralEvents = false;
			// The handler is attached only after the first fill, so filling the list cannot open
			// the referral dialog.
			referralComboBox.SelectedIndexChanged += new EventHandler(this.OnComboboxChanged);
		}

		/// <summary>
		/// Picking a referral that has sub-levels opens the referral dialog at that level; the
		/// chosen entry and its siblings are then added to the list with events suppressed to avoid
		/// reopening the dialog.
		/// </summary>
		void OnComboboxChanged(object sender, EventArgs e)
		{
			if (suppressReferralEvents)
				return;
			ReferralLevel rl = referralComboBox.SelectedItem as ReferralLevel;
			if (rl == null)
				return;
			// A level with no sub-levels needs no further choice, so it is taken as selected.
			if (rl.SubLevels.Count == 0)
				return;
			ReferralConfigurationDialog rcd = new ReferralConfigurationDialog(
				GenericClient.Referrals, ReferralConfigurationDialog.EditLevel.None);
			rcd.GoToThisLevel(rl, null);
			// The dialog starts positioned at the chosen level; if it is cancelled, the combo
			// keeps the level the user picked.
			if (rcd.ShowDialog() == DialogResult.OK)
			{
				suppressReferralEvents = true;
				// If rcd.Selection is null, PopulateComboBox appends the top level again and
				// clears the selection.
				PopulateComboBox(rcd.Selection);
				suppressReferralEvents = false;
			}
			// The dialog is disposed whether it returned OK or not.
			rcd.Dispose();
		}

		/// <summary>
		/// Adds the children of the selected level's parent, or the top level when nothing is
		/// selected; items are appended, never cleared, so repeated calls can list entries more
		/// than once.
		/// </summary>
		void PopulateComboBox(ReferralLevel selected = null)
		{
			// With no referral tree, the list is left untouched.
			if (GenericClient.Referrals == null)
				return;
			ReferralLevel parent;
			if (selected == null)
				parent = GenericClient.Referrals;
			else
				parent = selected.Parent;

			foreach (ReferralLevel rl in parent.SubLevels)
			{
				referralComboBox.Items.Add(rl);
			}
			// Sorted orders the items by their display text, including the entries just appended.
			referralComboBox.Sorted = true;

			// A null selection leaves the combo with no item selected, which UpdateFromControls
			// reads as no referral filter.
			if (selected == null)
				referralComboBox.SelectedItem = null;
			else
				referralComboBox.SelectedItem = selected;
		}

		#region date tutto

		/// <summary>
		/// Each range ends one second before the next period starts, e.g. ThisMonth in February of
		/// a leap year runs from 1 Feb 00:00 to 29 Feb 23:59:59. Weeks start on Monday.
		/// </summary>
		private void SetDateRangeToPreset(DateRangePreset preset)
		{
			DateTime start, end;
			switch (preset)
			{
				case DateRangePreset.Today:
					start = DateTime.Now.Date;
					end = start.Add(day);
					break;
				case DateRangePreset.Yesterday:
					start = DateTime.Now.Date.Subtract(new TimeSpan(1, 0, 0, 0));
					end = start.Add(day);
					break;
				case DateRangePreset.ThisWeek:
					start = DateTime.Now.Date;
					// The loop steps back one day at a time to Monday; on a Sunday it steps back
					// six days, and on a Monday it does not move.
					while (start.DayOfWeek != DayOfWeek.Monday)
						start = start.Subtract(new TimeSpan(1, 0, 0, 0));
					end = start.AddDays(6).Add(day);
					break;
				case DateRangePreset.LastWeek:
					start = DateTime.Now.Date;
					while (start.DayOfWeek != DayOfWeek.Monday)
						start = start.Subtract(new TimeSpan(1, 0, 0, 0));
					// Stepping back seven more days reaches the previous Monday, so the range runs
					// from that Monday to Sunday 23:59:59.
					start = start.Subtract(new TimeSpan(7, 0, 0, 0));
					end = start.AddDays(6).Add(day);
					break;
				case DateRangePreset.ThisMonth:
					start = DateTime.Now.Date;
					// Subtracting Day minus 1 days reaches the first of the month, e.g. on day 17
					// it subtracts 16 days.
					start = start.Subtract(new TimeSpan(start.Day - 1, 0, 0, 0));
					end = start.AddMonths(1).Subtract(new TimeSpan(0, 0, 1));
					break;
				case DateRangePreset.LastMonth:
					start = DateTime.Now.Date;
					// Going back by the day of the month lands on the last day of the previous
					// month, and the next line moves to its first day.
					start = start.Subtract(new TimeSpan(start.Day, 0, 0, 0));
					// For example, on day 17 of a month that follows a 30-day month, the line
					// above lands on day 30, and subtracting 29 gives day 1.
					start = start.Subtract(new TimeSpan(start.Day - 1, 0, 0, 0));
					end = start.AddMonths(1).Subtract(new TimeSpan(0, 0, 1));
					break;
				case DateRangePreset.ThisYear:
					// The year presets run from 1 January 00:00:00 to 31 December 23:59:59.
					start = new DateTime(DateTime.Now.Date.Year, 1, 1);
					end = start.AddYears(1).Subtract(new TimeSpan(0, 0, 1));
					break;
				case DateRangePreset.LastYear:
					start = new DateTime(DateTime.Now.Date.Year - 1, 1, 1);
					end = start.AddYears(1).Subtract(new TimeSpan(0, 0, 1));
					break;
				default:
					// Unknown presets collapse the range to the current instant.
					start = end = DateTime.Now;
					break;
			}
			// Each assignment raises creationDate_ValueChanged and sets Custom, so callers restore
			// their preset after this method returns.
			creationStartPicker.Value = start;
			creationEndPicker.Value = end;
		}

		private void OnNewEntryClick(object o, ToolStripItemClickedEventArgs e)
		{
			int idx;
			// A tag that does not parse as an integer is ignored, and the current range is left as
			// it is.
			if (!int.TryParse((string)e.ClickedItem.Tag, out idx))
				return;
			// Tags parse to 0-based indexes and the offset of 2 skips the first two enum values,
			// so tag "0" maps to the value two above the start of DateRangePreset. Reordering
			// DateRangePreset or the tool strip buttons changes which range each button applies.
			DateRangePreset n = (DateRangePreset)(idx + 2);
			// Setting the pickers raises ValueChanged and marks the preset Custom; the assignment
			// below must come after it or the chosen preset is lost.
			SetDateRangeToPreset(n);
			m_data.CreationRangePreset = n;
		}

		/// <summary>
		/// Every change to either creation picker, whether by the user or by code, marks the range
		/// as Custom; only the preset paths write a different value afterwards.
		/// </summary>
		private void creationDate_ValueChanged(object sender, EventArgs e)
		{
			m_data.CreationRangePreset = DateRangePreset.Custom;
		}

		/// <summary>
		/// The designer gives searchButton an OK DialogResult and makes it the AcceptButton, so
		/// Enter also runs this handler.
		/// </summary>
		private void searchButton_Click(object sender, EventArgs e)
		{
			if (!UpdateFromControls())
			{
				// Clears the OK result set by the button so the dialog stays open when the
				// no-criteria warning is answered with Cancel.
				DialogResult = DialogResult.None;
				return;
			}
			// Criteria were read successfully, so the dialog closes and the caller can read
			// FindClientData.
			DialogResult = DialogResult.OK;
		}

		private void saveSearchButton_Click(object sender, EventArgs e)
		{
			// When UpdateFromControls returns false nothing is saved, and the Cancel result it set
			// stays on the form.
			if (!UpdateFromControls())
				return;
			
			// If the name prompt is cancelled nothing is saved, but m_data already holds the
			// criteria just read.
			using (SimpleTextInputDialog stid =
				new SimpleTextInputDialog(ResourceStrings.SavedSearchString, ResourceStrings.SavedSearchInfoString, null))
				if (stid.ShowDialog() == DialogResult.OK)
				{
					// The saved copy is cloned so later edits in the dialog do not change the
					// stored search.
					FindClientData fcd = (FindClientData)m_data.Clone();
					fcd.SavedPresetName = stid.TextInput;
					// The new entry is added to the parent's options, and the menu is rebuilt so
					// the saved search appears there.
					parentForm.Options.SavedSearches.Add(fcd);
					parentForm.RebuildSavedSearchMenu();
				}
		}
		#endregion

		#region booleani troppo lessicali
		/// <summary>
		/// The handlers in this region only show or hide controls. Hidden groups keep their values,
		/// and UpdateFromControls reads a group only while its tick box is ticked.
		/// </summary>
		private void nameCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			nameGroupBox.Visible = nameCheckBox.Checked;
		}

		private void birthCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			birthGroupBox.Visible = birthCheckBox.Checked;
		}

		private void contactCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			contactGroupBox.Visible = contactCheckBox.Checked;
		}

		private void idCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			idGroupBox.Visible = idCheckBox.Checked;
		}

		private void birthDateRangeCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			// A date range and year-only mode exclude each other, so ticking the range clears
			// year-only.
			if (birthDateRangeCheckBox.Checked)
			{
				birthYearOnlyCheckBox.Checked = false;
				birthDateEndPicker.Visible = true;
			}
			else
				birthDateEndPicker.Visible = false;
		}

		private void registrationCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			registrationGroupBox.Visible = registrationCheckBox.Checked;
		}

		private void professionCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			professionGroupBox.Visible = professionCheckBox.Checked;
		}

		private void profileCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			profileGroupBox.Visible = profileCheckBox.Checked;
		}

		private void insuranceCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			insuranceGroupBox.Visible = insuranceCheckBox.Checked;
		}

		/// <summary>
		/// The designer ticks this box before it attaches this handler, so these formats apply only
		/// after the box is changed later.
		/// </summary>
		private void birthYearOnlyCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (birthYearOnlyCheckBox.Checked)
			{
				// Both pickers get the same format, so the start and end dates display alike.
				birthDateEndPicker.CustomFormat = birthDateStartPicker.CustomFormat = StringPool.ReadPooledString(6903);
				// The end picker is shown only while the range box is ticked.
				birthDateEndPicker.Visible = birthDateRangeCheckBox.Checked;
			}
			else
			{
				birthDateEndPicker.CustomFormat = birthDateStartPicker.CustomFormat = StringPool.ReadPooledString(22016);
				birthDateEndPicker.Visible = false;
			}
		}

		private void noReferralCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			// Disabling the combo box blocks new choices, but UpdateFromControls checks the tick
			// box first in any case.
			referralComboBox.Enabled = !noReferralCheckBox.Checked;
		}

		private void categoryComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
		}
		#endregion

		/// <summary>
		/// components also holds the date-range dropdown button, which is created with this
		/// container.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the controls, applies sizes and texts from the form's resources, and attaches
		/// the event handlers. Because the creation pickers' ValueChanged handlers are attached
		/// here, later value changes made by the constructor also reach them.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FindClientDialog));
			this.phoneTextBox = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.birthPlaceTextBox = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.birthDateStartPicker = new System.Windows.Forms.DateTimePicker();
			this.label3 = new System.Windows.Forms.Label();
			this.addressTextBox = new System.Windows.Forms.TextBox();
			this.nameTextBox = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.surnameTextBox = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.searchButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.label7 = new System.Windows.Forms.Label();
			this.birthDateEndPicker = new System.Windows.Forms.DateTimePicker();
			this.birthDateRangeCheckBox = new System.Windows.Forms.CheckBox();
			this.nameGroupBox = new System.Windows.Forms.GroupBox();
			this.societyComboBox = new System.Windows.Forms.ComboBox();
			this.label18 = new System.Windows.Forms.Label();
			this.genderComboBox = new System.Windows.Forms.ComboBox();
			this.birthGroupBox = new System.Windows.Forms.GroupBox();
			this.birthYearOnlyCheckBox = new System.Windows.Forms.CheckBox();
			this.nationalityComboBox = new System.Windows.Forms.ComboBox();
			this.label17 = new System.Windows.Forms.Label();
			this.contactGroupBox = new System.Windows.Forms.GroupBox();
			this.label19 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.provinceTextBox = new System.Windows.Forms.TextBox();
			this.cityTextBox = new System.Windows.Forms.TextBox();
			this.emailTextBox = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.postalCodeTextBox = new System.Windows.Forms.TextBox();
			this.label16 = new System.Windows.Forms.Label();
			this.nameCheckBox = new System.Windows.Forms.CheckBox();
			this.birthCheckBox = new System.Windows.Forms.CheckBox();
			this.contactCheckBox = new System.Windows.Forms.CheckBox();
			this.registrationCheckBox = new System.Windows.Forms.CheckBox();
			this.registrationGroupBox = new System.Windows.Forms.GroupBox();
			this.internetPanel = new System.Windows.Forms.Panel();
			this.label28 = new System.Windows.Forms.Label();
			this.internetYesRadioButton = new System.Windows.Forms.RadioButton();
			this.internetNoRadioButton = new System.Windows.Forms.RadioButton();
			this.internetAnyRadioButton = new System.Windows.Forms.RadioButton();
			this.didNotComePanel = new System.Windows.Forms.Panel();
			this.label13 = new System.Windows.Forms.Label();
			this.didNotComeYesRadioButton = new System.Windows.Forms.RadioButton();
			this.didNotComeNoRadioButton = new System.Windows.Forms.RadioButton();
			this.didNotComeAnyRadioButton = new System.Windows.Forms.RadioButton();
			this.dateRangeDropdownButton = new Brividor.DorriVio.DropdownButton(this.components);
			this.rangeButton1 = new System.Windows.Forms.ToolStripButton();
			this.rangeButton2 = new System.Windows.Forms.ToolStripButton();
			this.rangeButton3 = new System.Windows.Forms.ToolStripButton();
			this.rangeButton4 = new System.Windows.Forms.ToolStripButton();
			this.rangeButton5 = new System.Windows.Forms.ToolStripButton();
			this.rangeButton6 = new System.Windows.Forms.ToolStripButton();
			this.rangeButton7 = new System.Windows.Forms.ToolStripButton();
			this.rangeButton8 = new System.Windows.Forms.ToolStripButton();
			this.privacyPanel = new System.Windows.Forms.Panel();
			this.label14 = new System.Windows.Forms.Label();
			this.privacyYesRadioButton = new System.Windows.Forms.RadioButton();
			this.privacyNoRadioButton = new System.Windows.Forms.RadioButton();
			this.privacyAnyRadioButton = new System.Windows.Forms.RadioButton();
			this.label12 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.creationStartPicker = new System.Windows.Forms.DateTimePicker();
			this.creationEndPicker = new System.Windows.Forms.DateTimePicker();
			this.professionCheckBox = new System.Windows.Forms.CheckBox();
			this.professionGroupBox = new System.Windows.Forms.GroupBox();
			this.referralComboBox = new System.Windows.Forms.ComboBox();
			this.professionComboBox = new System.Windows.Forms.ComboBox();
			this.label11 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.noReferralCheckBox = new System.Windows.Forms.CheckBox();
			this.categoryComboBox = new System.Windows.Forms.ComboBox();
			this.label25 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.profileTextBox = new System.Windows.Forms.TextBox();
			this.insuranceCheckBox = new System.Windows.Forms.CheckBox();
			this.insuranceGroupBox = new System.Windows.Forms.GroupBox();
			this.insuranceAslComboBox = new System.Windows.Forms.ComboBox();
			this.insuranceNameComboBox = new System.Windows.Forms.ComboBox();
			this.insuranceTypeComboBox = new System.Windows.Forms.ComboBox();
			this.label21 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.profileCheckBox = new System.Windows.Forms.CheckBox();
			this.profileGroupBox = new System.Windows.Forms.GroupBox();
			this.label24 = new System.Windows.Forms.Label();
			this.profileNotTextBox = new System.Windows.Forms.TextBox();
			this.saveSearchButton = new System.Windows.Forms.Button();
			this.idCheckBox = new System.Windows.Forms.CheckBox();
			this.idGroupBox = new System.Windows.Forms.GroupBox();
			this.internalIdNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.anyIdTextBox = new System.Windows.Forms.TextBox();
			this.label26 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.nameGroupBox.SuspendLayout();
			this.birthGroupBox.SuspendLayout();
			this.contactGroupBox.SuspendLayout();
			this.registrationGroupBox.SuspendLayout();
			this.internetPanel.SuspendLayout();
			this.didNotComePanel.SuspendLayout();
			this.privacyPanel.SuspendLayout();
			this.professionGroupBox.SuspendLayout();
			this.insuranceGroupBox.SuspendLayout();
			this.profileGroupBox.SuspendLayout();
			this.idGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.internalIdNumericUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// phoneTextBox
			// 
			resources.ApplyResources(this.phoneTextBox, StringPool.ReadPooledString(5505));
			this.phoneTextBox.Name = StringPool.ReadPooledString(5505);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, StringPool.ReadPooledString(5530));
			this.label1.Name = StringPool.ReadPooledString(5530);
			// 
			// birthPlaceTextBox
			// 
			resources.ApplyResources(this.birthPlaceTextBox, StringPool.ReadPooledString(4890));
			this.birthPlaceTextBox.Name = StringPool.ReadPooledString(4890);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, StringPool.ReadPooledString(4925));
			this.label2.Name = StringPool.ReadPooledString(4925);
			// 
			// birthDateStartPicker
			// 
			resources.ApplyResources(this.birthDateStartPicker, StringPool.ReadPooledString(22027));
			this.birthDateStartPicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.birthDateStartPicker.Name = StringPool.ReadPooledString(22027);
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, StringPool.ReadPooledString(22068));
			this.label3.Name = StringPool.ReadPooledString(22068);
			// 
			// addressTextBox
			// 
			resources.ApplyResources(this.addressTextBox, StringPool.ReadPooledString(5071));
			this.addressTextBox.Name = StringPool.ReadPooledString(5071);
			// 
			// nameTextBox
			// 
			resources.ApplyResources(this.nameTextBox, StringPool.ReadPooledString(4137));
			this.nameTextBox.Name = StringPool.ReadPooledString(4137);
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, StringPool.ReadPooledString(4160));
			this.label4.Name = StringPool.ReadPooledString(4160);
			// 
			// surnameTextBox
			// 
			resources.ApplyResources(this.surnameTextBox, StringPool.ReadPooledString(4179));
			this.surnameTextBox.Name = StringPool.ReadPooledString(4179);
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, StringPool.ReadPooledString(4208));
			this.label5.Name = StringPool.ReadPooledString(4208);
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, StringPool.ReadPooledString(5551));
			this.label6.Name = StringPool.ReadPooledString(5551);
			// 
			// searchButton
			// 
			resources.ApplyResources(this.searchButton, StringPool.ReadPooledString(22085));
			this.searchButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.searchButton.Image = ResourceStrings.view;
			this.searchButton.Name = StringPool.ReadPooledString(22085);
			this.searchButton.UseVisualStyleBackColor = true;
			this.searchButton.Click += new System.EventHandler(this.searchButton_Click);
			// 
			// cancelButton
			// 
			resources.ApplyResources(this.cancelButton, StringPool.ReadPooledString(15616));
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Name = StringPool.ReadPooledString(15616);
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, StringPool.ReadPooledString(252));
			this.label7.Name = StringPool.ReadPooledString(252);
			// 
			// birthDateEndPicker
			// 
			resources.ApplyResources(this.birthDateEndPicker, StringPool.ReadPooledString(22106));
			this.birthDateEndPicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.birthDateEndPicker.Name = StringPool.ReadPooledString(22106);
			// 
			// birthDateRangeCheckBox
			// 
			resources.ApplyResources(this.birthDateRangeCheckBox, StringPool.ReadPooledString(22143));
			this.birthDateRangeCheckBox.Name = StringPool.ReadPooledString(22143);
			this.birthDateRangeCheckBox.UseVisualStyleBackColor = true;
			this.birthDateRangeCheckBox.CheckedChanged += new System.EventHandler(this.birthDateRangeCheckBox_CheckedChanged);
			// 
			// nameGroupBox
			// 
			this.nameGroupBox.Controls.Add(this.societyComboBox);
			this.nameGroupBox.Controls.Add(this.label18);
			this.nameGroupBox.Controls.Add(this.genderComboBox);
			this.nameGroupBox.Controls.Add(this.label5);
			this.nameGroupBox.Controls.Add(this.surnameTextBox);
			this.nameGroupBox.Controls.Add(this.label4);
			this.nameGroupBox.Controls.Add(this.nameTextBox);
			this.nameGroupBox.Controls.Add(this.label3);
			resources.ApplyResources(this.nameGroupBox, StringPool.ReadPooledString(22164));
			this.nameGroupBox.Name = StringPool.ReadPooledString(22164);
			this.nameGroupBox.TabStop = false;
			// 
			// societyComboBox
			// 
			this.societyComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.societyComboBox.FormattingEnabled = true;
			this.societyComboBox.Items.AddRange(new object[] {
				resources.GetString(StringPool.ReadPooledString(22189)),
				resources.GetString(StringPool.ReadPooledString(22232)),
				resources.GetString(StringPool.ReadPooledString(22277))});
			resources.ApplyResources(this.societyComboBox, StringPool.ReadPooledString(22322));
			this.societyComboBox.Name = StringPool.ReadPooledString(22322);
			// 
			// label18
			// 
			resources.ApplyResources(this.label18, StringPool.ReadPooledString(6472));
			this.label18.Name = StringPool.ReadPooledString(6472);
			// 
			// genderComboBox
			// 
			this.genderComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.genderComboBox.FormattingEnabled = true;
			this.genderComboBox.Items.AddRange(new object[] {
				resources.GetString(StringPool.ReadPooledString(22353)),
				resources.GetString(StringPool.ReadPooledString(22394)),
				resources.GetString(StringPool.ReadPooledString(22437)),
				resources.GetString(StringPool.ReadPooledString(22480))});
			resources.ApplyResources(this.genderComboBox, StringPool.ReadPooledString(22523));
			this.genderComboBox.Name = StringPool.ReadPooledString(22523);
			// 
			// birthGroupBox
			// 
			this.birthGroupBox.Controls.Add(this.birthYearOnlyCheckBox);
			this.birthGroupBox.Controls.Add(this.nationalityComboBox);
			this.birthGroupBox.Controls.Add(this.label17);
			this.birthGroupBox.Controls.Add(this.label7);
			this.birthGroupBox.Controls.Add(this.label2);
			this.birthGroupBox.Controls.Add(this.birthPlaceTextBox);
			this.birthGroupBox.Controls.Add(this.birthDateStartPicker);
			this.birthGroupBox.Controls.Add(this.birthDateRangeCheckBox);
			this.birthGroupBox.Controls.Add(this.birthDateEndPicker);
			resources.ApplyResources(this.birthGroupBox, StringPool.ReadPooledString(22552));
			this.birthGroupBox.Name = StringPool.ReadPooledString(22552);
			this.birthGroupBox.TabStop = false;
			// 
			// birthYearOnlyCheckBox
			// 
			resources.ApplyResources(this.birthYearOnlyCheckBox, StringPool.ReadPooledString(22579));
			this.birthYearOnlyCheckBox.Checked = true;
			this.birthYearOnlyCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.birthYearOnlyCheckBox.Name = StringPool.ReadPooledString(22579);
			this.birthYearOnlyCheckBox.UseVisualStyleBackColor = true;
			this.birthYearOnlyCheckBox.CheckedChanged += new System.EventHandler(this.birthYearOnlyCheckBox_CheckedChanged);
			// 
			// nationalityComboBox
			// 
			this.nationalityComboBox.FormattingEnabled = true;
			resources.ApplyResources(this.nationalityComboBox, StringPool.ReadPooledString(4828));
			this.nationalityComboBox.Name = StringPool.ReadPooledString(4828);
			// 
			// label17
			// 
			resources.ApplyResources(this.label17, StringPool.ReadPooledString(6699));
			this.label17.Name = StringPool.ReadPooledString(6699);
			// 
			// contactGroupBox
			// 
			this.contactGroupBox.Controls.Add(this.label19);
			this.contactGroupBox.Controls.Add(this.label20);
			this.contactGroupBox.Controls.Add(this.provinceTextBox);
			this.contactGroupBox.Controls.Add(this.cityTextBox);
			this.contactGroupBox.Controls.Add(this.emailTextBox);
			this.contactGroupBox.Controls.Add(this.label9);
			this.contactGroupBox.Controls.Add(this.postalCodeTextBox);
			this.contactGroupBox.Controls.Add(this.label16);
			this.contactGroupBox.Controls.Add(this.label1);
			this.contactGroupBox.Controls.Add(this.addressTextBox);
			this.contactGroupBox.Controls.Add(this.phoneTextBox);
			this.contactGroupBox.Controls.Add(this.label6);
			resources.ApplyResources(this.contactGroupBox, StringPool.ReadPooledString(22604));
			this.contactGroupBox.Name = StringPool.ReadPooledString(22604);
			this.contactGroupBox.TabStop = false;
			// 
			// label19
			// 
			resources.ApplyResources(this.label19, StringPool.ReadPooledString(5878));
			this.label19.Name = StringPool.ReadPooledString(5878);
			// 
			// label20
			// 
			resources.ApplyResources(this.label20, StringPool.ReadPooledString(5147));
			this.label20.Name = StringPool.ReadPooledString(5147);
			// 
			// provinceTextBox
			// 
			resources.ApplyResources(this.provinceTextBox, StringPool.ReadPooledString(5285));
			this.provinceTextBox.Name = StringPool.ReadPooledString(5285);
			// 
			// cityTextBox
			// 
			resources.ApplyResources(this.cityTextBox, StringPool.ReadPooledString(5262));
			this.cityTextBox.Name = StringPool.ReadPooledString(5262);
			// 
			// emailTextBox
			// 
			resources.ApplyResources(this.emailTextBox, StringPool.ReadPooledString(3717));
			this.emailTextBox.Name = StringPool.ReadPooledString(3717);
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, StringPool.ReadPooledString(6714));
			this.label9.Name = StringPool.ReadPooledString(6714);
			// 
			// postalCodeTextBox
			// 
			resources.ApplyResources(this.postalCodeTextBox, StringPool.ReadPooledString(5316));
			this.postalCodeTextBox.Name = StringPool.ReadPooledString(5316);
			// 
			// label16
			// 
			resources.ApplyResources(this.label16, StringPool.ReadPooledString(3179));
			this.label16.Name = StringPool.ReadPooledString(3179);
			// 
			// nameCheckBox
			// 
			resources.ApplyResources(this.nameCheckBox, StringPool.ReadPooledString(22635));
			this.nameCheckBox.Image = ResourceStrings.user11;
			this.nameCheckBox.Name = StringPool.ReadPooledString(22635);
			this.nameCheckBox.UseVisualStyleBackColor = true;
			this.nameCheckBox.CheckedChanged += new System.EventHandler(this.nameCheckBox_CheckedChanged);
			// 
			// birthCheckBox
			// 
			resources.ApplyResources(this.birthCheckBox, StringPool.ReadPooledString(22660));
			this.birthCheckBox.Image = ResourceStrings.calendar1;
			this.birthCheckBox.Name = StringPool.ReadPooledString(22660);
			this.birthCheckBox.UseVisualStyleBackColor = true;
			this.birthCheckBox.CheckedChanged += new System.EventHandler(this.birthCheckBox_CheckedChanged);
			// 
			// contactCheckBox
			// 
			resources.ApplyResources(this.contactCheckBox, StringPool.ReadPooledString(22687));
			this.contactCheckBox.Image = ResourceStrings.home1;
			this.contactCheckBox.Name = StringPool.ReadPooledString(22687);
			this.contactCheckBox.UseVisualStyleBackColor = true;
			this.contactCheckBox.CheckedChanged += new System.EventHandler(this.contactCheckBox_CheckedChanged);
			// 
			// registrationCheckBox
			// 
			resources.ApplyResources(this.registrationCheckBox, StringPool.ReadPooledString(22718));
			this.registrationCheckBox.Image = ResourceStrings.contract;
			this.registrationCheckBox.Name = StringPool.ReadPooledString(22718);
			this.registrationCheckBox.UseVisualStyleBackColor = true;
			this.registrationCheckBox.CheckedChanged += new System.EventHandler(this.registrationCheckBox_CheckedChanged);
			// 
			// registrationGroupBox
			// 
			this.registrationGroupBox.Controls.Add(this.internetPanel);
			this.registrationGroupBox.Controls.Add(this.didNotComePanel);
			this.registrationGroupBox.Controls.Add(this.dateRangeDropdownButton);
			this.registrationGroupBox.Controls.Add(this.privacyPanel);
			this.registrationGroupBox.Controls.Add(this.label12);
			this.registrationGroupBox.Controls.Add(this.label10);
			this.registrationGroupBox.Controls.Add(this.creationStartPicker);
			this.registrationGroupBox.Controls.Add(this.creationEndPicker);
			resources.ApplyResources(this.registrationGroupBox, StringPool.ReadPooledString(22747));
			this.registrationGroupBox.Name = StringPool.ReadPooledString(22747);
			this.registrationGroupBox.TabStop = false;
			// 
			// internetPanel
			// 
			this.internetPanel.Controls.Add(this.label28);
			this.internetPanel.Controls.Add(this.internetYesRadioButton);
			this.internetPanel.Controls.Add(this.internetNoRadioButton);
			this.internetPanel.Controls.Add(this.internetAnyRadioButton);
			resources.ApplyResources(this.internetPanel, StringPool.ReadPooledString(22776));
			this.internetPanel.Name = StringPool.ReadPooledString(22776);
			// 
			// label28
			// 
			resources.ApplyResources(this.label28, StringPool.ReadPooledString(5576));
			this.label28.Name = StringPool.ReadPooledString(5576);
			// 
			// internetYesRadioButton
			// 
			resources.ApplyResources(this.internetYesRadioButton, StringPool.ReadPooledString(22803));
			this.internetYesRadioButton.Name = StringPool.ReadPooledString(22803);
			this.internetYesRadioButton.UseVisualStyleBackColor = true;
			// 
			// internetNoRadioButton
			// 
			resources.ApplyResources(this.internetNoRadioButton, StringPool.ReadPooledString(22844));
			this.internetNoRadioButton.Name = StringPool.ReadPooledString(22844);
			this.internetNoRadioButton.UseVisualStyleBackColor = true;
			// 
			// internetAnyRadioButton
			// 
			resources.ApplyResources(this.internetAnyRadioButton, StringPool.ReadPooledString(22885));
			this.internetAnyRadioButton.Checked = true;
			this.internetAnyRadioButton.Name = StringPool.ReadPooledString(22885);
			this.internetAnyRadioButton.TabStop = true;
			this.internetAnyRadioButton.UseVisualStyleBackColor = true;
			// 
			// didNotComePanel
			// 
			this.didNotComePanel.Controls.Add(this.label13);
			this.didNotComePanel.Controls.Add(this.didNotComeYesRadioButton);
			this.didNotComePanel.Controls.Add(this.didNotComeNoRadioButton);
			this.didNotComePanel.Controls.Add(this.didNotComeAnyRadioButton);
			resources.ApplyResources(this.didNotComePanel, StringPool.ReadPooledString(22926));
			this.didNotComePanel.Name = StringPool.ReadPooledString(22926);
			// 
			// label13
			// 
			resources.ApplyResources(this.label13, StringPool.ReadPooledString(6091));
			this.label13.Name = StringPool.ReadPooledString(6091);
			// 
			// didNotComeYesRadioButton
			// 
			resources.ApplyResources(this.didNotComeYesRadioButton, StringPool.ReadPooledString(22939));
			this.didNotComeYesRadioButton.Name = StringPool.ReadPooledString(22939);
			this.didNotComeYesRadioButton.UseVisualStyleBackColor = true;
			// 
			// didNotComeNoRadioButton
			// 
			resources.ApplyResources(this.didNotComeNoRadioButton, StringPool.ReadPooledString(22964));
			this.didNotComeNoRadioButton.Name = StringPool.ReadPooledString(22964);
			this.didNotComeNoRadioButton.UseVisualStyleBackColor = true;
			// 
			// didNotComeAnyRadioButton
			// 
			resources.ApplyResources(this.didNotComeAnyRadioButton, StringPool.ReadPooledString(22989));
			this.didNotComeAnyRadioButton.Checked = true;
			this.didNotComeAnyRadioButton.Name = StringPool.ReadPooledString(22989);
			this.didNotComeAnyRadioButton.TabStop = true;
			this.didNotComeAnyRadioButton.UseVisualStyleBackColor = true;
			// 
			// dateRangeDropdownButton
			// 
			this.dateRangeDropdownButton.DropDown.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.rangeButton1,
				this.rangeButton2,
				this.rangeButton3,
				this.rangeButton4,
				this.rangeButton5,
				this.rangeButton6,
				this.rangeButton7,
				this.rangeButton8});
			this.dateRangeDropdownButton.DropDown.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
			this.dateRangeDropdownButton.DropDown.Name = "";
			this.dateRangeDropdownButton.DropDown.Size = ((System.Drawing.Size)(resources.GetObject(StringPool.ReadPooledString(23014))));
			this.dateRangeDropdownButton.DropDown.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.OnNewEntryClick);
			resources.ApplyResources(this.dateRangeDropdownButton, StringPool.ReadPooledString(23099));
			this.dateRangeDropdownButton.Name = StringPool.ReadPooledString(23099);
			this.dateRangeDropdownButton.UseVisualStyleBackColor = true;
			// 
			// rangeButton1
			// 
			this.rangeButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.rangeButton1, StringPool.ReadPooledString(21191));
			this.rangeButton1.Name = StringPool.ReadPooledString(21191);
			this.rangeButton1.Tag = StringPool.ReadPooledString(23156);
			// 
			// rangeButton2
			// 
			this.rangeButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.rangeButton2, StringPool.ReadPooledString(21224));
			this.rangeButton2.Name = StringPool.ReadPooledString(21224);
			this.rangeButton2.Tag = StringPool.ReadPooledString(23159);
			// 
			// rangeButton3
			// 
			this.rangeButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.rangeButton3, StringPool.ReadPooledString(23162));
			this.rangeButton3.Name = StringPool.ReadPooledString(23162);
			this.rangeButton3.Tag = StringPool.ReadPooledString(23195);
			// 
			// rangeButton4
			// 
			this.rangeButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.rangeButton4, StringPool.ReadPooledString(23198));
			this.rangeButton4.Name = StringPool.ReadPooledString(23198);
			this.rangeButton4.Tag = StringPool.ReadPooledString(23231);
			// 
			// rangeButton5
			// 
			this.rangeButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.rangeButton5, StringPool.ReadPooledString(23234));
			this.rangeButton5.Name = StringPool.ReadPooledString(23234);
			this.rangeButton5.Tag = StringPool.ReadPooledString(23267);
			// 
			// rangeButton6
			// 
			this.rangeButton6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.rangeButton6, StringPool.ReadPooledString(23270));
			this.rangeButton6.Name = StringPool.ReadPooledString(23270);
			this.rangeButton6.Tag = StringPool.ReadPooledString(23303);
			// 
			// rangeButton7
			// 
			this.rangeButton7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.rangeButton7, StringPool.ReadPooledString(23306));
			this.rangeButton7.Name = StringPool.ReadPooledString(23306);
			this.rangeButton7.Tag = StringPool.ReadPooledString(23339);
			// 
			// rangeButton8
			// 
			this.rangeButton8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.rangeButton8, StringPool.ReadPooledString(23342));
			this.rangeButton8.Name = StringPool.ReadPooledString(23342);
			this.rangeButton8.Tag = StringPool.ReadPooledString(23375);
			// 
			// privacyPanel
			// 
			this.privacyPanel.Controls.Add(this.label14);
			this.privacyPanel.Controls.Add(this.privacyYesRadioButton);
			this.privacyPanel.Controls.Add(this.privacyNoRadioButton);
			this.privacyPanel.Controls.Add(this.privacyAnyRadioButton);
			resources.ApplyResources(this.privacyPanel, StringPool.ReadPooledString(10896));
			this.privacyPanel.Name = StringPool.ReadPooledString(10896);
			// 
			// label14
			// 
			resources.ApplyResources(this.label14, StringPool.ReadPooledString(5695));
			this.label14.Name = StringPool.ReadPooledString(5695);
			// 
			// privacyYesRadioButton
			// 
			resources.ApplyResources(this.privacyYesRadioButton, StringPool.ReadPooledString(23378));
			this.privacyYesRadioButton.Name = StringPool.ReadPooledString(23378);
			this.privacyYesRadioButton.UseVisualStyleBackColor = true;
			// 
			// privacyNoRadioButton
			// 
			resources.ApplyResources(this.privacyNoRadioButton, StringPool.ReadPooledString(23403));
			this.privacyNoRadioButton.Name = StringPool.ReadPooledString(23403);
			this.privacyNoRadioButton.UseVisualStyleBackColor = true;
			// 
			// privacyAnyRadioButton
			// 
			resources.ApplyResources(this.privacyAnyRadioButton, StringPool.ReadPooledString(23428));
			this.privacyAnyRadioButton.Checked = true;
			this.privacyAnyRadioButton.Name = StringPool.ReadPooledString(23428);
			this.privacyAnyRadioButton.TabStop = true;
			this.privacyAnyRadioButton.UseVisualStyleBackColor = true;
			// 
			// label12
			// 
			resources.ApplyResources(this.label12, StringPool.ReadPooledString(5973));
			this.label12.Name = StringPool.ReadPooledString(5973);
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, StringPool.ReadPooledString(388));
			this.label10.Name = StringPool.ReadPooledString(388);
			// 
			// creationStartPicker
			// 
			resources.ApplyResources(this.creationStartPicker, StringPool.ReadPooledString(23453));
			this.creationStartPicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.creationStartPicker.Name = StringPool.ReadPooledString(23453);
			this.creationStartPicker.ValueChanged += new System.EventHandler(this.creationDate_ValueChanged);
			// 
			// creationEndPicker
			// 
			resources.ApplyResources(this.creationEndPicker, StringPool.ReadPooledString(23508));
			this.creationEndPicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.creationEndPicker.Name = StringPool.ReadPooledString(23508);
			this.creationEndPicker.ValueChanged += new System.EventHandler(this.creationDate_ValueChanged);
			// 
			// professionCheckBox
			// 
			resources.ApplyResources(this.professionCheckBox, StringPool.ReadPooledString(23559));
			this.professionCheckBox.Image = ResourceStrings.handshake;
			this.professionCheckBox.Name = StringPool.ReadPooledString(23559);
			this.professionCheckBox.UseVisualStyleBackColor = true;
			this.professionCheckBox.CheckedChanged += new System.EventHandler(this.professionCheckBox_CheckedChanged);
			// 
			// professionGroupBox
			// 
			this.professionGroupBox.Controls.Add(this.referralComboBox);
			this.professionGroupBox.Controls.Add(this.professionComboBox);
			this.professionGroupBox.Controls.Add(this.label11);
			this.professionGroupBox.Controls.Add(this.label8);
			this.professionGroupBox.Controls.Add(this.noReferralCheckBox);
			resources.ApplyResources(this.professionGroupBox, StringPool.ReadPooledString(23584));
			this.professionGroupBox.Name = StringPool.ReadPooledString(23584);
			this.professionGroupBox.TabStop = false;
			// 
			// referralComboBox
			// 
			this.referralComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.referralComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.referralComboBox.FormattingEnabled = true;
			resources.ApplyResources(this.referralComboBox, StringPool.ReadPooledString(3415));
			this.referralComboBox.Name = StringPool.ReadPooledString(3415);
			// 
			// professionComboBox
			// 
			this.professionComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.professionComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.professionComboBox.FormattingEnabled = true;
			resources.ApplyResources(this.professionComboBox, StringPool.ReadPooledString(3599));
			this.professionComboBox.Name = StringPool.ReadPooledString(3599);
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, StringPool.ReadPooledString(220));
			this.label11.Name = StringPool.ReadPooledString(220);
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, StringPool.ReadPooledString(408));
			this.label8.Name = StringPool.ReadPooledString(408);
			// 
			// noReferralCheckBox
			// 
			resources.ApplyResources(this.noReferralCheckBox, StringPool.ReadPooledString(23609));
			this.noReferralCheckBox.Name = StringPool.ReadPooledString(23609);
			this.noReferralCheckBox.UseVisualStyleBackColor = true;
			this.noReferralCheckBox.CheckedChanged += new System.EventHandler(this.noReferralCheckBox_CheckedChanged);
			// 
			// categoryComboBox
			// 
			this.categoryComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.categoryComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.categoryComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.categoryComboBox.FormattingEnabled = true;
			resources.ApplyResources(this.categoryComboBox, StringPool.ReadPooledString(23646));
			this.categoryComboBox.Name = StringPool.ReadPooledString(23646);
			this.categoryComboBox.SelectedIndexChanged += new System.EventHandler(this.categoryComboBox_SelectedIndexChanged);
			// 
			// label25
			// 
			resources.ApplyResources(this.label25, StringPool.ReadPooledString(5056));
			this.label25.Name = StringPool.ReadPooledString(5056);
			// 
			// label15
			// 
			resources.ApplyResources(this.label15, StringPool.ReadPooledString(6104));
			this.label15.Name = StringPool.ReadPooledString(6104);
			// 
			// profileTextBox
			// 
			resources.ApplyResources(this.profileTextBox, StringPool.ReadPooledString(23679));
			this.profileTextBox.Name = StringPool.ReadPooledString(23679);
			// 
			// insuranceCheckBox
			// 
			resources.ApplyResources(this.insuranceCheckBox, StringPool.ReadPooledString(23708));
			this.insuranceCheckBox.Image = ResourceStrings.hospital;
			this.insuranceCheckBox.Name = StringPool.ReadPooledString(23708);
			this.insuranceCheckBox.UseVisualStyleBackColor = true;
			this.insuranceCheckBox.CheckedChanged += new System.EventHandler(this.insuranceCheckBox_CheckedChanged);
			// 
			// insuranceGroupBox
			// 
			this.insuranceGroupBox.Controls.Add(this.insuranceAslComboBox);
			this.insuranceGroupBox.Controls.Add(this.insuranceNameComboBox);
			this.insuranceGroupBox.Controls.Add(this.insuranceTypeComboBox);
			this.insuranceGroupBox.Controls.Add(this.label21);
			this.insuranceGroupBox.Controls.Add(this.label22);
			this.insuranceGroupBox.Controls.Add(this.label23);
			resources.ApplyResources(this.insuranceGroupBox, StringPool.ReadPooledString(23743));
			this.insuranceGroupBox.Name = StringPool.ReadPooledString(23743);
			this.insuranceGroupBox.TabStop = false;
			// 
			// insuranceAslComboBox
			// 
			this.insuranceAslComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.insuranceAslComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.insuranceAslComboBox.FormattingEnabled = true;
			resources.ApplyResources(this.insuranceAslComboBox, StringPool.ReadPooledString(6431));
			this.insuranceAslComboBox.Name = StringPool.ReadPooledString(6431);
			// 
			// insuranceNameComboBox
			// 
			this.insuranceNameComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.insuranceNameComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.insuranceNameComboBox.FormattingEnabled = true;
			resources.ApplyResources(this.insuranceNameComboBox, StringPool.ReadPooledString(6388));
			this.insuranceNameComboBox.Name = StringPool.ReadPooledString(6388);
			// 
			// insuranceTypeComboBox
			// 
			this.insuranceTypeComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.insuranceTypeComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.insuranceTypeComboBox.FormattingEnabled = true;
			resources.ApplyResources(this.insuranceTypeComboBox, StringPool.ReadPooledString(6656));
			this.insuranceTypeComboBox.Name = StringPool.ReadPooledString(6656);
			// 
			// label21
			// 
			resources.ApplyResources(this.label21, StringPool.ReadPooledString(4419));
			this.label21.Name = StringPool.ReadPooledString(4419);
			// 
			// label22
			// 
			resources.ApplyResources(this.label22, StringPool.ReadPooledString(3066));
			this.label22.Name = StringPool.ReadPooledString(3066);
			// 
			// label23
			// 
			resources.ApplyResources(this.label23, StringPool.ReadPooledString(6117));
			this.label23.Name = StringPool.ReadPooledString(6117);
			// 
			// profileCheckBox
			// 
			resources.ApplyResources(this.profileCheckBox, StringPool.ReadPooledString(23778));
			this.profileCheckBox.Image = ResourceStrings.note_edit1;
			this.profileCheckBox.Name = StringPool.ReadPooledString(23778);
			this.profileCheckBox.UseVisualStyleBackColor = true;
			this.profileCheckBox.CheckedChanged += new System.EventHandler(this.profileCheckBox_CheckedChanged);
			// 
			// profileGroupBox
			// 
			this.profileGroupBox.Controls.Add(this.label15);
			this.profileGroupBox.Controls.Add(this.label24);
			this.profileGroupBox.Controls.Add(this.profileTextBox);
			this.profileGroupBox.Controls.Add(this.profileNotTextBox);
			resources.ApplyResources(this.profileGroupBox, StringPool.ReadPooledString(10909));
			this.profileGroupBox.Name = StringPool.ReadPooledString(10909);
			this.profileGroupBox.TabStop = false;
			// 
			// label24
			// 
			resources.ApplyResources(this.label24, StringPool.ReadPooledString(4434));
			this.label24.Name = StringPool.ReadPooledString(4434);
			// 
			// profileNotTextBox
			// 
			resources.ApplyResources(this.profileNotTextBox, StringPool.ReadPooledString(23809));
			this.profileNotTextBox.Name = StringPool.ReadPooledString(23809);
			// 
			// saveSearchButton
			// 
			resources.ApplyResources(this.saveSearchButton, StringPool.ReadPooledString(23844));
			this.saveSearchButton.Name = StringPool.ReadPooledString(23844);
			this.saveSearchButton.UseVisualStyleBackColor = true;
			this.saveSearchButton.Click += new System.EventHandler(this.saveSearchButton_Click);
			// 
			// idCheckBox
			// 
			resources.ApplyResources(this.idCheckBox, StringPool.ReadPooledString(23877));
			this.idCheckBox.Image = ResourceStrings.id_card;
			this.idCheckBox.Name = StringPool.ReadPooledString(23877);
			this.idCheckBox.UseVisualStyleBackColor = true;
			this.idCheckBox.CheckedChanged += new System.EventHandler(this.idCheckBox_CheckedChanged);
			// 
			// idGroupBox
			// 
			this.idGroupBox.Controls.Add(this.internalIdNumericUpDown);
			this.idGroupBox.Controls.Add(this.anyIdTextBox);
			this.idGroupBox.Controls.Add(this.label26);
			this.idGroupBox.Controls.Add(this.label27);
			this.idGroupBox.Controls.Add(this.categoryComboBox);
			this.idGroupBox.Controls.Add(this.label25);
			resources.ApplyResources(this.idGroupBox, StringPool.ReadPooledString(23898));
			this.idGroupBox.Name = StringPool.ReadPooledString(23898);
			this.idGroupBox.TabStop = false;
			// 
			// internalIdNumericUpDown
			// 
			resources.ApplyResources(this.internalIdNumericUpDown, StringPool.ReadPooledString(23919));
			this.internalIdNumericUpDown.Maximum = new decimal(new int[] {
				1000000,
				0,
				0,
				0});
			this.internalIdNumericUpDown.Name = StringPool.ReadPooledString(23919);
			// 
			// anyIdTextBox
			// 
			resources.ApplyResources(this.anyIdTextBox, StringPool.ReadPooledString(23966));
			this.anyIdTextBox.Name = StringPool.ReadPooledString(23966);
			// 
			// label26
			// 
			resources.ApplyResources(this.label26, StringPool.ReadPooledString(4373));
			this.label26.Name = StringPool.ReadPooledString(4373);
			// 
			// label27
			// 
			resources.ApplyResources(this.label27, StringPool.ReadPooledString(23985));
			this.label27.Name = StringPool.ReadPooledString(23985);
			// 
			// FindClientDialog
			// 
			this.AcceptButton = this.searchButton;
			resources.ApplyResources(this, StringPool.ReadPooledString(2149));
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.Controls.Add(this.idCheckBox);
			this.Controls.Add(this.idGroupBox);
			this.Controls.Add(this.saveSearchButton);
			this.Controls.Add(this.profileCheckBox);
			this.Controls.Add(this.profileGroupBox);
			this.Controls.Add(this.insuranceCheckBox);
			this.Controls.Add(this.insuranceGroupBox);
			this.Controls.Add(this.professionCheckBox);
			this.Controls.Add(this.professionGroupBox);
			this.Controls.Add(this.registrationCheckBox);
			this.Controls.Add(this.registrationGroupBox);
			this.Controls.Add(this.contactCheckBox);
			this.Controls.Add(this.birthCheckBox);
			this.Controls.Add(this.nameCheckBox);
			this.Controls.Add(this.contactGroupBox);
			this.Controls.Add(this.birthGroupBox);
			this.Controls.Add(this.nameGroupBox);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.searchButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = StringPool.ReadPooledString(24000);
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Load += new System.EventHandler(this.FindClientDialog_Load);
			this.nameGroupBox.ResumeLayout(false);
			this.nameGroupBox.PerformLayout();
			this.birthGroupBox.ResumeLayout(false);
			this.birthGroupBox.PerformLayout();
			this.contactGroupBox.ResumeLayout(false);
			this.contactGroupBox.PerformLayout();
			this.registrationGroupBox.ResumeLayout(false);
			this.registrationGroupBox.PerformLayout();
			this.internetPanel.ResumeLayout(false);
			this.internetPanel.PerformLayout();
			this.didNotComePanel.ResumeLayout(false);
			this.didNotComePanel.PerformLayout();
			this.privacyPanel.ResumeLayout(false);
			this.privacyPanel.PerformLayout();
			this.professionGroupBox.ResumeLayout(false);
			this.professionGroupBox.PerformLayout();
			this.insuranceGroupBox.ResumeLayout(false);
			this.insuranceGroupBox.PerformLayout();
			this.profileGroupBox.ResumeLayout(false);
			this.profileGroupBox.PerformLayout();
			this.idGroupBox.ResumeLayout(false);
			this.idGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.internalIdNumericUpDown)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
