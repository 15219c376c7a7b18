/*
 * Collects the location, date and number of a lab file and the patient it belongs to, either for a
 * new record or to edit an existing one. The constructor loads the locations, and every later
 * change of location or date rebuilds the list of free numbers through constructLabNumberCombo,
 * which preselects the lowest. The patient comes from a register search, from a refresh asked of
 * the PopPatientInfo subscriber, or is created on OK when the check box is ticked.
 * setExistingPatient and newExistingPatient switch the patient fields between read-only display
 * and free entry. OK checks each input in turn, rechecks the number against the database and
 * leaves the results in the public properties for the caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Brividor.ClientClassLibrary;
using Brividor.LabClassLibrary;
using Brividor.LabDatabaseLibrary;
using Brividor.Prestations;
using Brividor.GenericDatabaseLibrary;

using Brividor.ExtendedElleliaControls;

namespace Brividor.LabInterfaceLibrary
{
	using Strings = A.Resources;
	/// <summary>
	/// Number, Date and LabLocation are assigned in btOK_Click only after the location, number and
	/// patient checks pass, just before the final availability check, so callers should read them
	/// only after a DialogResult of OK.
	/// </summary>
	public class LabFileInfoDialog : Form
	{
		/// <summary>
		/// Supplies the locations, the free numbers, the availability check and the ClientSupplier
		/// that creates new patients on OK.
		/// </summary>
		private LabDatabase labdb;
		/// <summary>
		/// Used for the register searches and for loading the patient of an existing record.
		/// </summary>
		private IClientSupplier client_db;
		private int _number;
		private DateTime _date;
		private LabLocation _lablocation;
		/// <summary>
		/// Set by setExistingPatient, cleared by newExistingPatient and replaced on OK when a new
		/// patient is created; OK refuses to close while it is null and the new-patient box is
		/// unchecked.
		/// </summary>
		private Patient selectedPatient;
		/// <summary>
		/// Holds the value returned by CreateNewClientSynchronous on the last OK that created a
		/// patient; it stays false otherwise.
		/// </summary>
		private bool newPatientCreated;
		/// <summary>
		/// Backing delegate of PopPatientInfo, invoked directly by btEditPatient_Click.
		/// </summary>
		PatientInfoIDHandler popPatientInfo;
		bool new_lab_file;
		/// <summary>
		/// Null in new-record mode; OK uses it to accept the record's own number, date and location
		/// as not taken.
		/// </summary>
		LabFile existing_lab_file;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btOK;
		private System.Windows.Forms.GroupBox gbLabFileInfo;
		private System.Windows.Forms.ComboBox cbLabLocation;
		private System.Windows.Forms.ComboBox cbLabNumber;
		private System.Windows.Forms.GroupBox gbNewPatient;
		private System.Windows.Forms.DateTimePicker dpBirthDate;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox tbName;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox tbSurname;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button bSelectExistingPatient;
		private System.Windows.Forms.GroupBox gbExistingPatient;
		private System.Windows.Forms.DateTimePicker dpLabDate;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btColose;
		private System.Windows.Forms.Button btSearchPatient;
		private System.Windows.Forms.Button btNewPatient;
		private System.Windows.Forms.ErrorProvider ep;
		private System.Windows.Forms.Button btEditPatient;
		private System.Windows.Forms.GroupBox gbPatientData;
		private System.Windows.Forms.Label lblConsent;
		private System.Windows.Forms.Label lblBirthPlace;
		private System.Windows.Forms.Label lblTaxNum;
		private System.Windows.Forms.Label lblAddress;
		private System.Windows.Forms.Label lblEmail;
		private System.Windows.Forms.Label lblOfficeNum;
		private System.Windows.Forms.Label lblMobileNum;
		private System.Windows.Forms.Label lblPhoneNum;
		private System.Windows.Forms.Label lblReferral;
		private System.Windows.Forms.Label lblCreationDate;
		/// <summary>
		/// When checked, OK builds a new client from the surname, name and birth date fields
		/// instead of requiring a selected patient.
		/// </summary>
		private System.Windows.Forms.CheckBox chLinkedDocuments;

		/// <summary>
		/// Passing existingLabFile opens the dialog in edit mode with its fields preloaded; passing
		/// null opens a new record at the preset location.
		/// </summary>
		public LabFileInfoDialog(LabDatabase labDB, LabOptions options, LabFile existingLabFile = null)
		{
			this.labdb = labDB;
		    // Null when MainDB does not implement IClientSupplier; the patient searches and
		    // lookups then fail.
		    this.client_db = (labDB.MainDB as IClientSupplier);
			this.InitializeComponent();

			// Starts narrow with the patient data box hidden until a patient is shown.
			EnlargePatientList(false);

			if (existingLabFile != null)
			{
				// A record with an error location shows a message and disables every input, and
				// the constructor stops before loading any data.
				if (existingLabFile.Location == LabFile.LocationError)
				{
					DialogResult res = MessageBox.Show(Strings.ErroreSulPuntoPrelievoContattareLAssistenza);
					DisableAllControls();
					return;
				}
			}


			// This assignment raises ValueChanged, but no location is selected yet, so
			// constructLabNumberCombo returns without building the list.
			if (options.KeepUsingDate)
				dpLabDate.Value = LastUsedDate;

			// carica lista punti di prelievo
			cbLabLocation.Items.Clear();
			// Reloaded before copying, so the combo reflects the database at the moment the dialog
			// opens.
			this.labdb.ReloadLabLocations();
			foreach (LabLocation ll in this.labdb.LabLocations)
				cbLabLocation.Items.Add(ll);
			// Assigning the index raises SelectedIndexChanged, which fills the number combo; an
			// empty location list makes this assignment throw.
			cbLabLocation.SelectedIndex = 0;

			// popola combo dei numeri
			constructLabNumberCombo();

			// Set after the combos are filled, and it decides whether OK updates LastUsedDate.
			new_lab_file = (existingLabFile == null);
			existing_lab_file = existingLabFile;

			// se non è NULL carico i dati del file esistente
			if (existingLabFile != null)
				updateLabFileFields(existingLabFile);
			else
			{
				// modalità classica
				// preset punto di prelievo
				setLabFileLocation(options.PresetLabLocationID);
			}
		}

		/// <summary>
		/// Static, so it is shared by every dialog in the process; it is used only when
		/// options.KeepUsingDate is set.
		/// </summary>
		public static DateTime LastUsedDate = DateTime.Now;
        
		public int Number
		{
			get { return this._number; }
			set { this._number = value; }
		}
        
		/// <summary>
		/// Holds only the date part of the picker, set by btOK_Click.
		/// </summary>
		public DateTime Date
		{
			get { return this._date; }
			set { this._date = value; }
		}

		public LabLocation LabLocation
		{
			get { return this._lablocation; }
			set { this._lablocation = value; }
		}

		/// <summary>
		/// Setting it from outside changes only the field; the name fields and the data box are
		/// updated only through setExistingPatient.
		/// </summary>
		public Patient SelectedPatient
		{
			get { return selectedPatient; }
			set { this.selectedPatient = value; }
		}

		/// <summary>
		/// Only btOK_Click sets it, and only when the new-patient box is checked.
		/// </summary>
		public bool NewPatientCreated
		{
			get { return this.newPatientCreated; }
			private set { this.newPatientCreated = value; }
		}

		/// <summary>
		/// Evento richiamato per ottenere i dati aggiornati di un paziente dato il suo ID
		/// </summary>
		public event PatientInfoIDHandler PopPatientInfo
		{
			// A subscriber receives the patient ID and returns the updated patient, or null to
			// keep the one shown.
			add { this.popPatientInfo += value; }
			remove { this.popPatientInfo -= value; }
		}

		/// <summary>
		/// The wide layout shows the patient data box and is used only while an existing patient is
		/// displayed.
		/// </summary>
		private void EnlargePatientList(bool enlarge = true)
		{
			// CenterToScreen follows each width change so the dialog stays centred after it grows
			// or shrinks.
			if (enlarge)
			{
			    this.Width = 787;
				gbPatientData.Visible = true;
				CenterToScreen();
			}
			else
			{
                this.Width = 477;
                gbPatientData.Visible = false;
				CenterToScreen();
			}
		}

		/// <summary>
		/// The cancel button is left enabled, so the dialog can still be closed.
		/// </summary>
		private void DisableAllControls()
		{
			GroupBox[] gbArray = new GroupBox[] { gbExistingPatient, gbLabFileInfo, gbNewPatient };
			foreach (GroupBox gb in gbArray)
				gb.Enabled = false;

			btOK.Enabled = false;
		}

		/// <summary>
		/// lab_file.Patient must not be null, since its ID is read before any other field.
		/// </summary>
		private void updateLabFileFields(LabFile lab_file)
		{
			// Only an existing patient found here gets shown; when none is found the patient
			// fields stay empty and OK will ask for a selection.
			Patient p = client_db.GetPatient(lab_file.Patient.ID, false);
			if (p != null)
				setExistingPatient(p);
			
			// If the record's location ID matches no combo item, the selection stays on the first
			// location.
			setLabFileLocation(lab_file.LocationID);
			dpLabDate.Value = lab_file.Date.Date;
			// Set last, since a change of location or date rebuilds the number combo.
			cbLabNumber.Text = lab_file.Number.ToString();
		}

		/// <summary>
		/// Choosing a different item raises SelectedIndexChanged and rebuilds the number list;
		/// reselecting the current item raises no event and changes nothing.
		/// </summary>
		private void setLabFileLocation(int location_id)
		{
			foreach(LabLocation ll in cbLabLocation.Items)
				if (ll.ID == location_id)
				{
					cbLabLocation.SelectedItem = ll; break;
				}
		}
		
		private void cbLabNumber_TextChanged(object sender, System.EventArgs e)
		{
			
		}

		/// <summary>
		/// A new date can change which numbers are free, so the list and its preselection are
		/// rebuilt.
		/// </summary>
		private void dpLabDate_ValueChanged(object sender, System.EventArgs e)
		{
			constructLabNumberCombo();
		}

		/// <summary>
		/// Same rebuild as for a date change, since free numbers depend on both date and location.
		/// </summary>
		private void cbLabLocation_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			constructLabNumberCombo();
		}

		private void cbLabNumber_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			
		}

		/// <summary>
		/// Costruisce la combo box con i numeri disponibili (basandosi su data e punto di prelievo)
		/// </summary>
		private void constructLabNumberCombo()
		{
			// Null only before any location is chosen, as during the constructor's early date
			// assignment.
			LabLocation selected_location = cbLabLocation.SelectedItem as LabLocation;
			if (selected_location == null)
				return;

			// The date part alone is passed, so the time of day on the picker never changes which
			// numbers are offered.
			List<int> freenumbers = labdb.GetAvailableLabFileNumbersForDate(dpLabDate.Value.Date, selected_location.ID);
			// Cleared first so numbers from the previous date or location never remain offered.
			cbLabNumber.Items.Clear();
			// Sorted ascending so index 0 is the lowest free number, the one selected next.
			freenumbers.Sort();
			// Added as text, so a free list of 5, 2 and 9 becomes "2", "5", "9" and "2" is
			// preselected.
			foreach(int i in freenumbers)
				cbLabNumber.Items.Add(i.ToString());

			// seleziono il prossimo numero disponibile
			selectFirstAvailableLabNumber();		
		}

		/// <summary>
		/// Seleziona il prossimo numero disponibile per data e punto di prelievo selezionato
		/// (numero più basso)
		/// </summary>
		private void selectFirstAvailableLabNumber()
		{
			// seleziono il prossimo numero disponibile
			if (cbLabNumber.Items.Count > 0)
				cbLabNumber.SelectedIndex = 0;
			else
				cbLabNumber.SelectedItem = null;
		}


		/// <summary>
		/// ok pressed
		/// </summary>
		private void btOK_Click(object sender, System.EventArgs e)
		{
			// Clears icons from a previous press, so only the errors of this attempt are shown.
			this.ep.Clear();

			// controllo input
			if (cbLabLocation.SelectedItem == null)
			{
				// Setting None keeps the dialog open even though btOK has DialogResult.OK from the
				// designer; every early return depends on this line.
				this.DialogResult = DialogResult.None;
				this.ep.SetError(this.cbLabLocation, Strings.SelezionarePuntoPrelievo);
				return;
			}

			// controllo numero
			int labNumber = 0;
			bool tryparse = int.TryParse(cbLabNumber.Text, out labNumber);

			// A failed parse leaves labNumber at 0, so empty or non-numeric text and a typed 0 are all
			// rejected by this single check.
			if (labNumber == 0)
			{
				this.DialogResult = DialogResult.None;
				this.ep.SetError(this.cbLabNumber, Strings.SelezionareNumero);
				return;
			}

			// nel caso sia spuntata la casella, crea un nuovo paziente, altrimenti usane uno esistente
			if (chLinkedDocuments.Checked)
			{
				// dati inseriti nella form
				Client c = new Client(0, tbSurname.Text, tbName.Text, dpBirthDate.Value.Date, DateTime.Now, System.Drawing.Color.Black);
				// c.ID is read right after the synchronous create, so the patient lookup depends
				// on the create having filled in the new ID.
				this.NewPatientCreated = labdb.ClientSupplier.CreateNewClientSynchronous(c, true);
                this.SelectedPatient = labdb.ClientSupplier.GetPatient(c.ID, true);
			}
			else
			{
				// With the box unchecked, a patient must come from a search, from the edited
				// record or from the caller.
				if (this.SelectedPatient == null)
				{
					this.DialogResult = DialogResult.None;
                    this.ep.SetError(tbSurname, Strings.SelezionareUnPazienteDallAnagrafe);
					return;
				}
				
			}

			
			// controllo se il numero e la data sono disponibili
			this.Number = labNumber;
			// The date part is compared below against the record's own Date.Date, so a time of day
			// on either side never breaks the match.
			this.Date = dpLabDate.Value.Date;
			this.LabLocation = (cbLabLocation.SelectedItem as LabLocation);

			// The free-number list was built when the date or location last changed, so the number
			// is checked again here in case it was taken since; an existing record's own number,
			// date and location are its own, not taken.
			bool ownNumber = existing_lab_file != null && existing_lab_file.Number == this.Number
				&& existing_lab_file.Date.Date == this.Date && existing_lab_file.LocationID == this.LabLocation.ID;
			if (!ownNumber && !labdb.IsNumberAvailable(this.Number, this.Date, this.LabLocation))
			{
				this.DialogResult = DialogResult.None;
				this.ep.SetError(this.cbLabNumber, Strings.NumeroNonDisponibilePerDataEPuntoPrelievo);
				return;
			}

			// Only new records update the shared date; editing an existing record leaves the date
			// offered to the next dialog unchanged.
			if (new_lab_file)
				LastUsedDate = dpLabDate.Value;

			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Cerca il paziente in base a nome e cognome
		/// </summary>
		private void btSearchPatient_Click(object sender, System.EventArgs e)
		{
			// The typed surname and name act as the search filter.
			findClientByNameSurname(tbSurname.Text, tbName.Text);
		}

		/// <summary>
		/// Cerca il paziente tra tutti in anagrafica
		/// </summary>
		private void btSearchPatient2_Click(object sender, System.EventArgs e)
		{
			// Calls with both defaults, so the search runs over the whole register.
			findClientByNameSurname();
		}

		/// <summary>
		/// Empty arguments search the whole register with no name filter.
		/// </summary>
		private void findClientByNameSurname(string surname = "", string name = "")
		{
			Client cl;
			try
			{
                // Cancelling the search arrives as FindClientCancelledException and leaves the
                // dialog as it was.
                cl = client_db.FindBaseClient(surname, name);
			}
			catch (FindClientCancelledException)
				{ return; }

			if (cl != null)
			{
                Patient p = client_db.GetPatient(cl.ID, false);
				// Companies are refused and the current patient is kept.
				if (p.IsSociety)
				{
					DialogResult dr = MessageBox.Show(Strings.PleaseSelectAPatientNotACompanyYouCanLaterSelectTheCompanyFromTheDedicatedDropdownList);
					return;
				}

				setExistingPatient(p);
			}
			else
			{
				// A search that returns nothing keeps any patient already selected.
				DialogResult dr = MessageBox.Show(Strings.PazienteNonTrovato, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

		}

		/// <summary>
		/// Crea un nuovo paziente
		/// </summary>
		private void btNewPatient_Click(object sender, System.EventArgs e)
		{
			// Returns the patient fields to free entry for a different patient.
			newExistingPatient();
		}

		/// <summary>
		/// Imposta un patient passato come esistente
		/// </summary>
		private void setExistingPatient(Patient p)
		{
			this.SelectedPatient = p;
			this.tbSurname.Text = p.Surname;
			this.tbName.Text = p.Name;
			// The birth date is shown but locked below, like the name fields.
			this.dpBirthDate.Value = p.BirthDate;

			// sistemazione UI
			this.btNewPatient.Enabled = true;
			// While a patient is selected the search buttons are disabled and the name fields are
			// read-only; newExistingPatient undoes this.
			this.bSelectExistingPatient.Enabled = this.btSearchPatient.Enabled = false;
			this.tbSurname.ReadOnly = this.tbName.ReadOnly = true;
			this.dpBirthDate.Enabled = false;
			// label3 is dimmed with the birth date picker it sits next to.
			this.label3.Enabled = false;

			// Fills the data box and widens the dialog to show it.
			populatePatientDataBox(p);

			// bottone ok può essere premuto se si preme invio
			this.AcceptButton = btOK;
		}

		/// <summary>
		/// Every label starts red; each label whose value is present turns back to the normal text
		/// colour and gets that value appended.
		/// </summary>
		private void populatePatientDataBox(Patient p)
		{
			foreach (Control c in gbPatientData.Controls)
				if (c is Label)
				{
					// The first pass stores each label's designer text in Tag; later passes
					// restore it from Tag, so appending a field never piles up values from a
					// previously shown patient.
					if (c.Tag == null)
						c.Tag = c.Text;
					else
						c.Text = c.Tag.ToString();
					(c as Label).ForeColor = System.Drawing.Color.Red;
				}


			// DateTime.MinValue counts as no creation date, so that label stays red with only its
			// caption.
			if (p.CreationDate != DateTime.MinValue)
			{
				lblCreationDate.ForeColor = System.Drawing.SystemColors.ControlText;
				lblCreationDate.Text += p.CreationDate.ToShortDateString();
			}

			if (!String.IsNullOrEmpty(p.Referral))
			{
				lblReferral.ForeColor = System.Drawing.SystemColors.ControlText;
				lblReferral.Text += p.Referral;
			}

			// Consent is always filled in, as yes or no.
			lblConsent.ForeColor = System.Drawing.SystemColors.ControlText;
			lblConsent.Text += (p.PrivacyModule ? Strings.Si : Strings.No);

			if (!String.IsNullOrEmpty(p.PhoneNumber))
			{
				lblPhoneNum.ForeColor = System.Drawing.SystemColors.ControlText;
				lblPhoneNum.Text += p.PhoneNumber;
			}

			if (!String.IsNullOrEmpty(p.MobileNumber))
			{
				lblMobileNum.ForeColor = System.Drawing.SystemColors.ControlText;
				lblMobileNum.Text += p.MobileNumber;
			}

			if (!String.IsNullOrEmpty(p.OfficeNumber))
			{
				lblOfficeNum.ForeColor = System.Drawing.SystemColors.ControlText;
				lblOfficeNum.Text += p.OfficeNumber;
			}

			if (!String.IsNullOrEmpty(p.Email))
			{
				lblEmail.ForeColor = System.Drawing.SystemColors.ControlText;
				lblEmail.Text += p.Email;
			}

			if (!String.IsNullOrEmpty(p.BirthPlace))
			{
				lblBirthPlace.ForeColor = System.Drawing.SystemColors.ControlText;
				lblBirthPlace.Text += p.BirthPlace;
			}

			if (!String.IsNullOrEmpty(p.TaxIDNumber1or2))
			{
				lblTaxNum.ForeColor = System.Drawing.SystemColors.ControlText;
				lblTaxNum.Text += p.TaxIDNumber1or2;
			}

			if (!String.IsNullOrEmpty(p.Address))
			{
				lblAddress.ForeColor = System.Drawing.SystemColors.ControlText;
				// The check is on Address, but the full one-line address is what gets shown.
				lblAddress.Text += p.OneLineFullAddress;
			}

			// Widened only after the labels are filled, so the box appears complete.
			EnlargePatientList();
		}

		/// <summary>
		/// Imposta "creazione di nuovo paziente"
		/// </summary>
		private void newExistingPatient()
		{
			// Clearing the selection makes OK demand a patient again unless the new-patient box is
			// checked.
			this.SelectedPatient = null;

			// sistemazione UI
			EnlargePatientList(false);
			// Unlocks the name fields that setExistingPatient made read-only.
			this.tbSurname.ReadOnly = this.tbName.ReadOnly = false;
			this.dpBirthDate.Enabled = true;
			this.btSearchPatient.Enabled = this.bSelectExistingPatient.Enabled = true;
			this.btNewPatient.Enabled = false;
			// Clears the name fields so a new search or a new patient starts from empty text.
			this.tbSurname.Text = this.tbName.Text = "";
			// Client.DefaultBirthDate is the same starting value used for a fresh entry.
			this.dpBirthDate.Value = Client.DefaultBirthDate;
			this.label3.Enabled = true;
		}

		/// <summary>
		/// Wired to cbLabNumber's KeyPress; setting Handled drops the key before it reaches the
		/// text.
		/// </summary>
		private void validate_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Only digits and control keys such as Backspace get through; pasted text is not
			// filtered, so OK still parses it.
			e.Handled = (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar));
		}

		private void btEditPatient_Click(object sender, EventArgs e)
		{
			if (SelectedPatient == null)
				return;

			// Asks the subscriber for fresh patient data; this throws when nobody has subscribed
			// to PopPatientInfo.
			Patient p = popPatientInfo(SelectedPatient.ID);

			// A null reply leaves the displayed patient and fields untouched.
			if (p != null)
				setExistingPatient(p);

		}

		/// <summary>
		/// Disposing components also disposes the ErrorProvider created in its container.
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
		/// btOK returns OK and btColose returns Cancel through their DialogResult; Enter and Esc
		/// map to them through AcceptButton and CancelButton.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LabFileInfoDialog));
			this.btOK = new System.Windows.Forms.Button();
			this.gbLabFileInfo = new System.Windows.Forms.GroupBox();
			this.cbLabLocation = new System.Windows.Forms.ComboBox();
			this.cbLabNumber = new System.Windows.Forms.ComboBox();
			this.gbNewPatient = new System.Windows.Forms.GroupBox();
			this.chLinkedDocuments = new System.Windows.Forms.CheckBox();
			this.btNewPatient = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.bSelectExistingPatient = new System.Windows.Forms.Button();
			this.btSearchPatient = new System.Windows.Forms.Button();
			this.dpBirthDate = new System.Windows.Forms.DateTimePicker();
			this.label6 = new System.Windows.Forms.Label();
			this.tbName = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.tbSurname = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.gbExistingPatient = new System.Windows.Forms.GroupBox();
			this.dpLabDate = new System.Windows.Forms.DateTimePicker();
			this.btColose = new System.Windows.Forms.Button();
			this.ep = new System.Windows.Forms.ErrorProvider(this.components);
			this.btEditPatient = new System.Windows.Forms.Button();
			this.gbPatientData = new System.Windows.Forms.GroupBox();
			this.lblConsent = new System.Windows.Forms.Label();
			this.lblTaxNum = new System.Windows.Forms.Label();
			this.lblAddress = new System.Windows.Forms.Label();
			this.lblReferral = new System.Windows.Forms.Label();
			this.lblBirthPlace = new System.Windows.Forms.Label();
			this.lblCreationDate = new System.Windows.Forms.Label();
			this.lblOfficeNum = new System.Windows.Forms.Label();
			this.lblEmail = new System.Windows.Forms.Label();
			this.lblMobileNum = new System.Windows.Forms.Label();
			this.lblPhoneNum = new System.Windows.Forms.Label();
			this.gbLabFileInfo.SuspendLayout();
			this.gbNewPatient.SuspendLayout();
			this.gbExistingPatient.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ep)).BeginInit();
			this.gbPatientData.SuspendLayout();
			this.SuspendLayout();
			// 
			// btOK
			// 
			resources.ApplyResources(this.btOK, "btOK");
			this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ep.SetError(this.btOK, resources.GetString("btOK.Error"));
			this.ep.SetIconAlignment(this.btOK, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btOK.IconAlignment"))));
			this.ep.SetIconPadding(this.btOK, ((int)(resources.GetObject("btOK.IconPadding"))));
			this.btOK.Name = "btOK";
			this.btOK.Text = Strings.Ok;
			this.btOK.UseVisualStyleBackColor = true;
			this.btOK.Click += new System.EventHandler(this.btOK_Click);
			// 
			// gbLabFileInfo
			// 
			resources.ApplyResources(this.gbLabFileInfo, "gbLabFileInfo");
			this.gbLabFileInfo.Controls.Add(this.cbLabLocation);
			this.gbLabFileInfo.Controls.Add(this.cbLabNumber);
			this.ep.SetError(this.gbLabFileInfo, resources.GetString("gbLabFileInfo.Error"));
			this.ep.SetIconAlignment(this.gbLabFileInfo, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("gbLabFileInfo.IconAlignment"))));
			this.ep.SetIconPadding(this.gbLabFileInfo, ((int)(resources.GetObject("gbLabFileInfo.IconPadding"))));
			this.gbLabFileInfo.Name = "gbLabFileInfo";
			this.gbLabFileInfo.TabStop = false;
			// 
			// cbLabLocation
			// 
			resources.ApplyResources(this.cbLabLocation, "cbLabLocation");
			this.cbLabLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ep.SetError(this.cbLabLocation, resources.GetString("cbLabLocation.Error"));
			this.cbLabLocation.FormattingEnabled = true;
			this.ep.SetIconAlignment(this.cbLabLocation, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbLabLocation.IconAlignment"))));
			this.ep.SetIconPadding(this.cbLabLocation, ((int)(resources.GetObject("cbLabLocation.IconPadding"))));
			this.cbLabLocation.Name = "cbLabLocation";
			this.cbLabLocation.SelectedIndexChanged += new System.EventHandler(this.cbLabLocation_SelectedIndexChanged);
			// 
			// cbLabNumber
			// 
			resources.ApplyResources(this.cbLabNumber, "cbLabNumber");
			this.ep.SetError(this.cbLabNumber, resources.GetString("cbLabNumber.Error"));
			this.cbLabNumber.FormattingEnabled = true;
			this.ep.SetIconAlignment(this.cbLabNumber, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbLabNumber.IconAlignment"))));
			this.ep.SetIconPadding(this.cbLabNumber, ((int)(resources.GetObject("cbLabNumber.IconPadding"))));
			this.cbLabNumber.Name = "cbLabNumber";
			this.cbLabNumber.SelectedIndexChanged += new System.EventHandler(this.cbLabNumber_SelectedIndexChanged);
			this.cbLabNumber.TextChanged += new System.EventHandler(this.cbLabNumber_TextChanged);
			this.cbLabNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.validate_KeyPress);
			// 
			// gbNewPatient
			// 
			resources.ApplyResources(this.gbNewPatient, "gbNewPatient");
			this.gbNewPatient.Controls.Add(this.chLinkedDocuments);
			this.gbNewPatient.Controls.Add(this.btNewPatient);
			this.gbNewPatient.Controls.Add(this.label3);
			this.gbNewPatient.Controls.Add(this.bSelectExistingPatient);
			this.gbNewPatient.Controls.Add(this.btSearchPatient);
			this.gbNewPatient.Controls.Add(this.dpBirthDate);
			this.gbNewPatient.Controls.Add(this.label6);
			this.gbNewPatient.Controls.Add(this.tbName);
			this.gbNewPatient.Controls.Add(this.label2);
			this.gbNewPatient.Controls.Add(this.tbSurname);
			this.gbNewPatient.Controls.Add(this.label1);
			this.ep.SetError(this.gbNewPatient, resources.GetString("gbNewPatient.Error"));
			this.ep.SetIconAlignment(this.gbNewPatient, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("gbNewPatient.IconAlignment"))));
			this.ep.SetIconPadding(this.gbNewPatient, ((int)(resources.GetObject("gbNewPatient.IconPadding"))));
			this.gbNewPatient.Name = "gbNewPatient";
			this.gbNewPatient.TabStop = false;
			// 
			// chLinkedDocuments
			// 
			resources.ApplyResources(this.chLinkedDocuments, "chLinkedDocuments");
			this.ep.SetError(this.chLinkedDocuments, resources.GetString("chLinkedDocuments.Error"));
			this.ep.SetIconAlignment(this.chLinkedDocuments, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chLinkedDocuments.IconAlignment"))));
			this.ep.SetIconPadding(this.chLinkedDocuments, ((int)(resources.GetObject("chLinkedDocuments.IconPadding"))));
			this.chLinkedDocuments.Name = "chLinkedDocuments";
			this.chLinkedDocuments.UseVisualStyleBackColor = true;
			// 
			// btNewPatient
			// 
			resources.ApplyResources(this.btNewPatient, "btNewPatient");
			this.ep.SetError(this.btNewPatient, resources.GetString("btNewPatient.Error"));
			this.ep.SetIconAlignment(this.btNewPatient, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btNewPatient.IconAlignment"))));
			this.ep.SetIconPadding(this.btNewPatient, ((int)(resources.GetObject("btNewPatient.IconPadding"))));
			this.btNewPatient.Image = Strings.user1_refresh;
			this.btNewPatient.Name = "btNewPatient";
			this.btNewPatient.UseVisualStyleBackColor = true;
			this.btNewPatient.Click += new System.EventHandler(this.btNewPatient_Click);
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.ep.SetError(this.label3, resources.GetString("label3.Error"));
			this.ep.SetIconAlignment(this.label3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label3.IconAlignment"))));
			this.ep.SetIconPadding(this.label3, ((int)(resources.GetObject("label3.IconPadding"))));
			this.label3.Name = "label3";
			// 
			// bSelectExistingPatient
			// 
			resources.ApplyResources(this.bSelectExistingPatient, "bSelectExistingPatient");
			this.ep.SetError(this.bSelectExistingPatient, resources.GetString("bSelectExistingPatient.Error"));
			this.ep.SetIconAlignment(this.bSelectExistingPatient, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("bSelectExistingPatient.IconAlignment"))));
			this.ep.SetIconPadding(this.bSelectExistingPatient, ((int)(resources.GetObject("bSelectExistingPatient.IconPadding"))));
			this.bSelectExistingPatient.Image = Strings.users2;
			this.bSelectExistingPatient.Name = "bSelectExistingPatient";
			this.bSelectExistingPatient.UseVisualStyleBackColor = true;
			this.bSelectExistingPatient.Click += new System.EventHandler(this.btSearchPatient2_Click);
			// 
			// btSearchPatient
			// 
			resources.ApplyResources(this.btSearchPatient, "btSearchPatient");
			this.ep.SetError(this.btSearchPatient, resources.GetString("btSearchPatient.Error"));
			this.ep.SetIconAlignment(this.btSearchPatient, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btSearchPatient.IconAlignment"))));
			this.ep.SetIconPadding(this.btSearchPatient, ((int)(resources.GetObject("btSearchPatient.IconPadding"))));
			this.btSearchPatient.Image = Strings.user1_view;
			this.btSearchPatient.Name = "btSearchPatient";
			this.btSearchPatient.UseVisualStyleBackColor = true;
			this.btSearchPatient.Click += new System.EventHandler(this.btSearchPatient_Click);
			// 
			// dpBirthDate
			// 
			resources.ApplyResources(this.dpBirthDate, "dpBirthDate");
			this.dpBirthDate.CustomFormat = Strings.DdMMMMYyyy;
			this.ep.SetError(this.dpBirthDate, resources.GetString("dpBirthDate.Error"));
			this.dpBirthDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.ep.SetIconAlignment(this.dpBirthDate, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("dpBirthDate.IconAlignment"))));
			this.ep.SetIconPadding(this.dpBirthDate, ((int)(resources.GetObject("dpBirthDate.IconPadding"))));
			this.dpBirthDate.Name = "dpBirthDate";
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.ep.SetError(this.label6, resources.GetString("label6.Error"));
			this.ep.SetIconAlignment(this.label6, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label6.IconAlignment"))));
			this.ep.SetIconPadding(this.label6, ((int)(resources.GetObject("label6.IconPadding"))));
			this.label6.Name = "label6";
			// 
			// tbName
			// 
			resources.ApplyResources(this.tbName, "tbName");
			this.ep.SetError(this.tbName, resources.GetString("tbName.Error"));
			this.ep.SetIconAlignment(this.tbName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tbName.IconAlignment"))));
			this.ep.SetIconPadding(this.tbName, ((int)(resources.GetObject("tbName.IconPadding"))));
			this.tbName.Name = "tbName";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.ep.SetError(this.label2, resources.GetString("label2.Error"));
			this.ep.SetIconAlignment(this.label2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label2.IconAlignment"))));
			this.ep.SetIconPadding(this.label2, ((int)(resources.GetObject("label2.IconPadding"))));
			this.label2.Name = "label2";
			// 
			// tbSurname
			// 
			resources.ApplyResources(this.tbSurname, "tbSurname");
			this.ep.SetError(this.tbSurname, resources.GetString("tbSurname.Error"));
			this.ep.SetIconAlignment(this.tbSurname, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tbSurname.IconAlignment"))));
			this.ep.SetIconPadding(this.tbSurname, ((int)(resources.GetObject("tbSurname.IconPadding"))));
			this.tbSurname.Name = "tbSurname";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.ep.SetError(this.label1, resources.GetString("label1.Error"));
			this.ep.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label1.IconAlignment"))));
			this.ep.SetIconPadding(this.label1, ((int)(resources.GetObject("label1.IconPadding"))));
			this.label1.Name = "label1";
			// 
			// gbExistingPatient
			// 
			resources.ApplyResources(this.gbExistingPatient, "gbExistingPatient");
			this.gbExistingPatient.Controls.Add(this.dpLabDate);
			this.ep.SetError(this.gbExistingPatient, resources.GetString("gbExistingPatient.Error"));
			this.ep.SetIconAlignment(this.gbExistingPatient, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("gbExistingPatient.IconAlignment"))));
			this.ep.SetIconPadding(this.gbExistingPatient, ((int)(resources.GetObject("gbExistingPatient.IconPadding"))));
			this.gbExistingPatient.Name = "gbExistingPatient";
			this.gbExistingPatient.TabStop = false;
			// 
			// dpLabDate
			// 
			resources.ApplyResources(this.dpLabDate, "dpLabDate");
			this.ep.SetError(this.dpLabDate, resources.GetString("dpLabDate.Error"));
			this.ep.SetIconAlignment(this.dpLabDate, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("dpLabDate.IconAlignment"))));
			this.ep.SetIconPadding(this.dpLabDate, ((int)(resources.GetObject("dpLabDate.IconPadding"))));
			this.dpLabDate.Name = "dpLabDate";
			this.dpLabDate.ValueChanged += new System.EventHandler(this.dpLabDate_ValueChanged);
			// 
			// btColose
			// 
			resources.ApplyResources(this.btColose, "btColose");
			this.btColose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ep.SetError(this.btColose, resources.GetString("btColose.Error"));
			this.ep.SetIconAlignment(this.btColose, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btColose.IconAlignment"))));
			this.ep.SetIconPadding(this.btColose, ((int)(resources.GetObject("btColose.IconPadding"))));
			this.btColose.Name = "btColose";
			this.btColose.UseVisualStyleBackColor = true;
			// 
			// ep
			// 
			this.ep.ContainerControl = this;
			resources.ApplyResources(this.ep, "ep");
			// 
			// btEditPatient
			// 
			resources.ApplyResources(this.btEditPatient, "btEditPatient");
			this.ep.SetError(this.btEditPatient, resources.GetString("btEditPatient.Error"));
			this.ep.SetIconAlignment(this.btEditPatient, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btEditPatient.IconAlignment"))));
			this.ep.SetIconPadding(this.btEditPatient, ((int)(resources.GetObject("btEditPatient.IconPadding"))));
			this.btEditPatient.Image = Strings.id_card_edit;
			this.btEditPatient.Name = "btEditPatient";
			this.btEditPatient.UseVisualStyleBackColor = true;
			this.btEditPatient.Click += new System.EventHandler(this.btEditPatient_Click);
			// 
			// gbPatientData
			// 
			resources.ApplyResources(this.gbPatientData, "gbPatientData");
			this.gbPatientData.Controls.Add(this.lblConsent);
			this.gbPatientData.Controls.Add(this.lblTaxNum);
			this.gbPatientData.Controls.Add(this.lblAddress);
			this.gbPatientData.Controls.Add(this.lblReferral);
			this.gbPatientData.Controls.Add(this.lblBirthPlace);
			this.gbPatientData.Controls.Add(this.lblCreationDate);
			this.gbPatientData.Controls.Add(this.lblOfficeNum);
			this.gbPatientData.Controls.Add(this.lblEmail);
			this.gbPatientData.Controls.Add(this.lblMobileNum);
			this.gbPatientData.Controls.Add(this.lblPhoneNum);
			this.ep.SetError(this.gbPatientData, resources.GetString("gbPatientData.Error"));
			this.ep.SetIconAlignment(this.gbPatientData, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("gbPatientData.IconAlignment"))));
			this.ep.SetIconPadding(this.gbPatientData, ((int)(resources.GetObject("gbPatientData.IconPadding"))));
			this.gbPatientData.Name = "gbPatientData";
			this.gbPatientData.TabStop = false;
			// 
			// lblConsent
			// 
			resources.ApplyResources(this.lblConsent, "lblConsent");
			this.ep.SetError(this.lblConsent, resources.GetString("lblConsent.Error"));
			this.ep.SetIconAlignment(this.lblConsent, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblConsent.IconAlignment"))));
			this.ep.SetIconPadding(this.lblConsent, ((int)(resources.GetObject("lblConsent.IconPadding"))));
			this.lblConsent.Name = "lblConsent";
			// 
			// lblTaxNum
			// 
			resources.ApplyResources(this.lblTaxNum, "lblTaxNum");
			this.ep.SetError(this.lblTaxNum, resources.GetString("lblTaxNum.Error"));
			this.ep.SetIconAlignment(this.lblTaxNum, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblTaxNum.IconAlignment"))));
			this.ep.SetIconPadding(this.lblTaxNum, ((int)(resources.GetObject("lblTaxNum.IconPadding"))));
			this.lblTaxNum.Name = "lblTaxNum";
			// 
			// lblAddress
			// 
			resources.ApplyResources(this.lblAddress, "lblAddress");
			this.ep.SetError(this.lblAddress, resources.GetString("lblAddress.Error"));
			this.ep.SetIconAlignment(this.lblAddress, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblAddress.IconAlignment"))));
			this.ep.SetIconPadding(this.lblAddress, ((int)(resources.GetObject("lblAddress.IconPadding"))));
			this.lblAddress.Name = "lblAddress";
			// 
			// lblReferral
			// 
			resources.ApplyResources(this.lblReferral, "lblReferral");
			this.ep.SetError(this.lblReferral, resources.GetString("lblReferral.Error"));
			this.ep.SetIconAlignment(this.lblReferral, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblReferral.IconAlignment"))));
			this.ep.SetIconPadding(this.lblReferral, ((int)(resources.GetObject("lblReferral.IconPadding"))));
			this.lblReferral.Name = "lblReferral";
			// 
			// lblBirthPlace
			// 
			resources.ApplyResources(this.lblBirthPlace, "lblBirthPlace");
			this.ep.SetError(this.lblBirthPlace, resources.GetString("lblBirthPlace.Error"));
			this.ep.SetIconAlignment(this.lblBirthPlace, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblBirthPlace.IconAlignment"))));
			this.ep.SetIconPadding(this.lblBirthPlace, ((int)(resources.GetObject("lblBirthPlace.IconPadding"))));
			this.lblBirthPlace.Name = "lblBirthPlace";
			// 
			// lblCreationDate
			// 
			resources.ApplyResources(this.lblCreationDate, "lblCreationDate");
			this.ep.SetError(this.lblCreationDate, resources.GetString("lblCreationDate.Error"));
			this.ep.SetIconAlignment(this.lblCreationDate, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblCreationDate.IconAlignment"))));
			this.ep.SetIconPadding(this.lblCreationDate, ((int)(resources.GetObject("lblCreationDate.IconPadding"))));
			this.lblCreationDate.Name = "lblCreationDate";
			// 
			// lblOfficeNum
			// 
			resources.ApplyResources(this.lblOfficeNum, "lblOfficeNum");
			this.ep.SetError(this.lblOfficeNum, resources.GetString("lblOfficeNum.Error"));
			this.ep.SetIconAlignment(this.lblOfficeNum, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblOfficeNum.IconAlignment"))));
			this.ep.SetIconPadding(this.lblOfficeNum, ((int)(resources.GetObject("lblOfficeNum.IconPadding"))));
			this.lblOfficeNum.Name = "lblOfficeNum";
			// 
			// lblEmail
			// 
			resources.ApplyResources(this.lblEmail, "lblEmail");
			this.ep.SetError(this.lblEmail, resources.GetString("lblEmail.Error"));
			this.ep.SetIconAlignment(this.lblEmail, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblEmail.IconAlignment"))));
			this.ep.SetIconPadding(this.lblEmail, ((int)(resources.GetObject("lblEmail.IconPadding"))));
			this.lblEmail.Name = "lblEmail";
			// 
			// lblMobileNum
			// 
			resources.ApplyResources(this.lblMobileNum, "lblMobileNum");
			this.ep.SetError(this.lblMobileNum, resources.GetString("lblMobileNum.Error"));
			this.ep.SetIconAlignment(this.lblMobileNum, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblMobileNum.IconAlignment"))));
			this.ep.SetIconPadding(this.lblMobileNum, ((int)(resources.GetObject("lblMobileNum.IconPadding"))));
			this.lblMobileNum.Name = "lblMobileNum";
			// 
			// lblPhoneNum
			// 
			resources.ApplyResources(this.lblPhoneNum, "lblPhoneNum");
			this.ep.SetError(this.lblPhoneNum, resources.GetString("lblPhoneNum.Error"));
			this.ep.SetIconAlignment(this.lblPhoneNum, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblPhoneNum.IconAlignment"))));
			this.ep.SetIconPadding(this.lblPhoneNum, ((int)(resources.GetObject("lblPhoneNum.IconPadding"))));
			this.lblPhoneNum.Name = "lblPhoneNum";
			// 
			// LabFileInfoDialog
			// 
			this.AcceptButton = this.btOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btColose;
			this.Controls.Add(this.btEditPatient);
			this.Controls.Add(this.gbPatientData);
			this.Controls.Add(this.btColose);
			this.Controls.Add(this.gbExistingPatient);
			this.Controls.Add(this.gbNewPatient);
			this.Controls.Add(this.gbLabFileInfo);
			this.Controls.Add(this.btOK);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LabFileInfoDialog";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.gbLabFileInfo.ResumeLayout(false);
			this.gbNewPatient.ResumeLayout(false);
			this.gbNewPatient.PerformLayout();
			this.gbExistingPatient.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ep)).EndInit();
			this.gbPatientData.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}

}
