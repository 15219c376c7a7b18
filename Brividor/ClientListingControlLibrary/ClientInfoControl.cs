/*
 * A WinForms user control for showing and editing a client's (patient's) personal, contact,
 * billing, document and link data. Its constructor builds the child controls and fills their
 * defaults. A host then configures it through the write-only Options property and fills its preset
 * combo boxes through SetTextPresets. The public events let the host supply lists, save changes
 * and navigate between clients. The ignore-events flag and the current patient field are state
 * shared across the rest of the partial class.
 */
using System;



using System.Drawing.Drawing2D;



using System.Collections.Generic;

using System.ComponentModel;

using System.Windows.Forms;

using Brividor.GenericDatabaseLibrary;



using Brividor.VelriTra;
using System.Web;


namespace Brividor.ClientListingControlLibrary
{
	public partial class ClientInfoControl : UserControl
	{
		#region Delegati e Handler
		/// <summary>
		/// Backing store for the Options property, which has no getter, so only code inside this
		/// class can read the applied options.
		/// </summary>
		ClientControlOptions options;

		public event EventHandler SaveModifications;

		public event ContactLinksLoadingHandler LoadContactLinks;

		public event FindClientHandler FindClient;
		public event ClientHandler GoToClient;

		public event DiscountedPriceListLoadingHandler LoadDiscountedPriceLists;
		public event Brividor.ClientClassLibrary.PatientHandler SavePatientDiscountedPriceList;

		public event ScheduleListLoadingHandler LoadScheduleList;

		public event ReferralHandler SaveNewReferral;

		public event PatientCateogoriesHandler GetPatientCategories;
		public event PatientCateogorieLinksHandler GetPatientCategoriesLinks;
		public event PatientCateogorieLinksHandler2 SavePatientCategoriesLinks;
		#endregion

		// lo spostamendo dell'assistito spostava gli eventi ed interferiva quindi con le operazioni in esecuzione in quel momento
		public bool SettingPatientIgnoreEvents
		{
			// Reads and writes ignoreEventsFlag directly, so this property and the field always
			// hold the same value, which starts as false.
			get { return ignoreEventsFlag; }
			set { ignoreEventsFlag = value; }
		}

		/// <summary>
		/// Starts as null, so no patient is loaded until code elsewhere in the class assigns one.
		/// </summary>
		Brividor.ClientClassLibrary.Patient currentPatient = null;

		string femaleSexString;
		string maleSexString;
		string otherGenderLabel;
		bool clientInfoModified;

		bool ignoreEventsFlag = false;
		bool dataChanged;
		bool controlsInitialized;
		bool isFiscalCodeValid;

		public SmsProviderGateway.SmsBaseGateway smsGateway;

		/// <summary>
		/// Created empty at construction, so the list is never null before any contact links are
		/// loaded.
		/// </summary>
		List<Brividor.ClientClassLibrary.ContactLink> contactLinks = new List<Brividor.ClientClassLibrary.ContactLink>();

		/// <summary>
		/// The setter applies the new options at once rather than storing them for later. A null
		/// value throws a NullReferenceException when HideBackground is read, after the field has
		/// already been overwritten.
		/// </summary>
		public ClientControlOptions Options
		{
			set
			{
				options = value;

				// With HideBackground true the control shows no background image; otherwise it
				// uses the clientinfobackground resource.
				if (options.HideBackground)
					BackgroundImage = null;
				else
					BackgroundImage = App.Resources.ResourceStrings.clientinfobackground;

				// The chained assignment gives all three call buttons the same visibility. For
				// example, CallToActive false hides the extra, activate and deactivate buttons
				// together.
				buttonCallExtra.Visible = buttonCallActivate.Visible = buttonCallDeactivate.Visible = options.CallToActive;
			}
		}

		Brividor.VelriTra.CodiceFiscaleCalculator fiscalCodeCalculator;

		#region Controlli
		IContainer components;
		GroupBox groupBoxPersonal;
		PictureBox pictureBoxPersonal;
		Button genderButton;
		TextBox nameTextBox;
		Label labelPersonalName;
		TextBox surnameTextBox;
		Label labelPersonalSurname;
		GroupBox groupBoxContact;
		PictureBox pictureBoxContact;
		TextBox ssNumberTextBox;
		Label labelContactPhone;
		TextBox taxIdTextBox;
		Label labelContactEmail;
		GroupBox groupBoxBirth;
		PictureBox pictureBoxBirth;
		TextBox birthPlaceTextBox;
		Label labelBirthPlace;
		DateTimePicker birthDatePicker;
		Label labelBirthDate;
		GroupBox groupBoxAddress;
		PictureBox pictureBoxAddress;
		TextBox phoneNumberTextBox;
		Label labelAddressStreet;
		TextBox addressTextBox;
		Label labelAddressCity;
		GroupBox groupBoxConsents;
		CheckBox checkBoxConsentMarketing;
		CheckBox checkBoxConsentNewsletter;
		PictureBox pictureBoxConsents;
		TextBox mobileNumberTextBox;
		Label labelNotes;
		Button buttonNotesSave;
		GroupBox groupBoxSchedule;
		PictureBox pictureBoxSchedule;
		Button buttonScheduleAdd;
		TextBox emailTextBox;
		Label labelScheduleTitle;
		Label labelCallToActive;
		Button buttonScheduleEdit;
		TextBox taxId2TextBox;
		Label labelScheduleNote;
		TextBox officeNumberTextBox;
		Label labelScheduleDetail;
		Button buttonScheduleRemove;
		Label labelScheduleStart;
		Label labelScheduleEnd;
		DateTimePicker creationDatePicker;
		Label labelScheduleDate;
		TextBox otherIdTextBox;
		Label labelScheduleTime;
		TextBox postalCodeTextBox;
		Label labelScheduleLocation;
		TextBox provinceTextBox;
		TextBox cityTextBox;
		Button buttonCallDeactivate;
		Button buttonCallActivate;
		Button buttonCallExtra;
		ComboBox comboBoxPresetFirst;
		Label labelPresetFirst;
		GroupBox groupBoxPayments;
		PictureBox pictureBoxPayments;
		TextBox billingTaxId2TextBox;
		TextBox billingTaxIdTextBox;
		Label labelPaymentAmount;
		Label labelPaymentReference;
		TextBox billingNameTextBox;
		TextBox billingSurnameTextBox;
		Label labelPaymentCode;
		CheckBox billingIsSocietyCheckBox;
		CheckBox checkBoxPaymentRefund;
		Panel panelMain;
		GroupBox groupBoxDocuments;
		PictureBox pictureBoxDocuments;
		ComboBox comboBoxPresetFourth;
		Label labelDocumentType;
		Label labelDocumentNumber;
		Label labelDocumentDate;
		Button buttonDocumentSave;
		Label labelDocumentIssuer;
		Label labelDocumentStatus;
		Label labelDocumentExpiry;
		CheckBox checkBoxDocumentVerified;
		ComboBox comboBoxPresetFifth;
		ComboBox comboBoxPresetThird;
		GroupBox groupBoxLinks;
		PictureBox pictureBoxLinks;
		ListBox contactLinksListBox;
		Button buttonLinkAdd;
		Button buttonLinkRemove;
		Button buttonLinkEdit;
		ErrorProvider errorProvider;
		Label labelLinkStatus;
		ComboBox referralComboBox;
		ComboBox comboBoxPresetSecond;
		CheckBox billLinkedWithCompanyCheckBox;
		ComboBox comboBoxPaymentMethod;
		Label labelPaymentMethod;
		TextBox streetAddressTextBox;
		Label idLabel;
		Label labelLinkName;
		Label labelLinkDescription;
		ComboBox comboBoxLinkCategory;
		Label labelLinkCategory;
		DateTimePicker dateTimePickerLinkDate;
		Button buttonLinkConfirm;
		TextBox billingPostalCodeTextBox;
		Label labelLinkTitle;
		TextBox billingCityTextBox;
		TextBox billingProvinceTextBox;
		Label labelLinkValue;
		Button buttonLinkRefresh;
		TextBox contactSearchTextBox;
		Label labelLinkFilter;
		Label labelLinkOwner;
		ComboBox scheduleComboBox;
		Label labelLinkOrder;
		Label internetRegistrationLabel;
		Button buttonLinkSync;
		Button buttonLinkExport;
		ListBox categoriesListBox;
		Button buttonLinkClose;
		#endregion

		#region Costruttore
		/// <summary>
		/// InitializeComponent must run first, because the following steps use creationDatePicker
		/// and comboBoxPaymentMethod, which it creates. The creation date then defaults to the
		/// current time. The payment method combo gets one item per index from 0 to
		/// PaymentMethodsCount minus 1, so an item's position equals its payment method index. For
		/// example, a count of 3 adds the strings for methods 0, 1 and 2 in that order.
		/// </summary>
		public ClientInfoControl()
		{
			#region Inizializza controlli
			// Required for Windows Form Designer support
			InitializeComponent();

			// carica le stringhe del sesso
			LoadSexStrings();

			// default:
			creationDatePicker.Value = DateTime.Now;

			// popola la combo godei metodi di pagamento disponibili
			for (int i = 0; i < Brividor.Billing.Bill.PaymentMethodsCount; i++)
				comboBoxPaymentMethod.Items.Add(Brividor.Billing.Bill.GetPaymentMethodString(i));
			#endregion
		}
		#endregion

		/// <summary>
		/// Routes each preset list to exactly one combo box. PatientProfession goes to the first,
		/// PatientNationality to the second, PatientDocumentType to the third,
		/// PatientDocumentIssuer to the fourth and PatientReferral to the fifth. A preset type with
		/// no matching case leaves every combo box unchanged. A null presets array makes AddRange
		/// throw ArgumentNullException after the combo has already been cleared.
		/// </summary>
		public void SetTextPresets(TextPresetTypes presetType, string[] presets)
		{
			switch (presetType)
			{
				case TextPresetTypes.PatientProfession:
					// Clearing before AddRange means a repeated call replaces the previous presets
					// instead of appending duplicates; the same pattern holds in every case below.
					comboBoxPresetFirst.Items.Clear();
					comboBoxPresetFirst.Items.AddRange(presets);
					break;

				case TextPresetTypes.PatientDocumentType:
					comboBoxPresetThird.Items.Clear();
					comboBoxPresetThird.Items.AddRange(presets);
					break;

				case TextPresetTypes.PatientDocumentIssuer:
					comboBoxPresetFourth.Items.Clear();
					comboBoxPresetFourth.Items.AddRange(presets);
					break;

				case TextPresetTypes.PatientReferral:
					comboBoxPresetFifth.Items.Clear();
					comboBoxPresetFifth.Items.AddRange(presets);
					break;

				case TextPresetTypes.PatientNationality:
					comboBoxPresetSecond.Items.Clear();
					comboBoxPresetSecond.Items.AddRange(presets);
					break;
			}
		}
	}
}
