/*
 * Builds a lab-file search filter from a dialog in which each criterion is switched on by a check
 * box that also shows or hides the group of inputs for it. Reading FindData turns the ticked
 * criteria into a FindLabFileData. Assigning it does the reverse: it ticks boxes and selects combo
 * items by ID, so a saved search can be reopened. The patient criterion keeps the resolved patient
 * ID in the Tag of btnSetPatient, which both the filter read and the validity check consult.
 * Saving clones the current filter, names it and raises FindDataSaved, and when the options ask
 * for it, a dialog given a saved search closes with OK as soon as it is shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Brividor.VelriTra;
using Brividor.ClientClassLibrary;
using Brividor.GenericDatabaseLibrary;
using Brividor.LabClassLibrary;
using Brividor.LabDatabaseLibrary;
using Brividor.Prestations;
using Brividor.DorriVio.Dates;
using Brividor.ExtendedElleliaControls.Dates;
using DateRangePreset = Brividor.AppointmentClassLibrary.DateRangePreset;

namespace Brividor.LabInterfaceLibrary
{
    public partial class FindLabFilesDialog : Form
    {
        /// <summary>
        /// occorre per passare il newFindData a chi lo ascolta quando si è premuto 
        /// salva ricerca, questo descrive i search attuali meno il nome del
        /// sended salvato.
        /// </summary>
        /// <param name="newFindData">
        /// save data che viene individualizzato
        /// </param>
        public delegate void FindLabFileDataHandler(
            FindLabFileData newFindData);


        /// <summary>
        /// Source of patients and companies, taken from the lab database passed to the constructor.
        /// It fills the insurance list and performs patient lookups.
        /// </summary>
        private IClientSupplier mClientSupplier;
        /// <summary>
        /// May be null. In that case no preset location is applied and a saved search never skips
        /// the window.
        /// </summary>
        private LabOptions mOptions;
        /// <summary>
        /// Supplies locations, prescribing doctors, workplaces and the lab test cache, plus the
        /// main database used by the insurance picker.
        /// </summary>
        private LabDatabase mLabDB;
        /// <summary>
        /// Set only by the FindData setter, when the options ask saved searches to skip the window.
        /// OnShown reads it.
        /// </summary>
        private bool mNascondiFindDialog;

        public FindLabFilesDialog(LabDatabase labDB, LabOptions options)
        {
            InitializeComponent();

            mLabDB = labDB;
            mClientSupplier = labDB.ClientSupplier;
            mOptions = options;

            // Index 0 of each yes/no combo is the YesOrNo entry, which CercaFindData reads as no
            // filter (null), so all five flags start neutral.
            cmbIsUrgent.SelectedIndex=cmbSentByEmail.SelectedIndex=cmbIsPrinted.SelectedIndex=cmbIsHandedOut.SelectedIndex=cmbIsBilled.SelectedIndex = 0;
            

            // Combo items are the domain objects themselves, and the ID lookups in the setter cast
            // the items back to these types.
            this.cmbInsurances.Items.AddRange(mClientSupplier.GetCompanies().ToArray<object>());
            this.cmbMedLocation.Items.AddRange(labDB.LabLocations.ToArray());
            this.cmbPrescribingDoctor.Items.AddRange(labDB.LabPrescribingDoctors.ToArray());
            this.cmbPatientWorkplace.Items.AddRange(labDB.PatientWorkplaces);

            // A nonzero preset location ticks the location filter and selects that location. Zero
            // leaves the filter unticked.
            if(options != null)
                AssegnaInterfaceAlIDMedLocation(options.PresetLabLocationID);
        }

        /// <summary>
        /// Raised by btnSaveQuery_Click with a named copy of the current filter.
        /// </summary>
        public event FindLabFileDataHandler FindDataSaved;

        /// <summary>
        /// Get o Set dal Search list fleatory, valore letto quando il filtro
        /// salvato viene selezionato
        /// </summary>
        public FindLabFileData FindData
        {
            // Each read rebuilds the filter from the controls. It may open a patient lookup if the
            // patient filter is ticked but no patient has been resolved yet.
            get { return CercaFindData(); }
            // Assign before ShowDialog, because the setter can arm the flag that makes OnShown
            // close the dialog at once.
            set { AssegnaDatiACercaData(value); }
        }


        /// <summary>
        /// True when any of the ten criterion check boxes is ticked. It drives the warning before
        /// searching and blocks saving an empty filter.
        /// </summary>
        private bool AlmenoUnParametroSelezionato
        {
            get
            {
                if (cbIsPatientId.Checked && btnSetPatient.Tag != null && (int)btnSetPatient.Tag != 0) return true;
                if (cbDateInterval.Checked) return true;
                if (cbDatePickup.Checked) return true;
                if (cbMedLocation.Checked) return true;
                if (cbPrescribingDoctor.Checked) return true;
                if (cbInsurance.Checked) return true;
                if (cbGeneric.Checked) return true;
                if (cbNumberInterval.Checked) return true;
                if (cbNotes.Checked) return true;
                if (cbIsPatientId.Checked) return true;
                if (cbAnalisys.Checked) return true;
                return false;
            }
        }


        /// <summary>
        /// Unticked criteria leave their fields at FindLabFileData defaults. A ticked list
        /// criterion gets a fresh list, which stays empty if nothing is selected in its combo.
        /// </summary>
        private FindLabFileData CercaFindData()
        {
            FindLabFileData rv = new FindLabFileData();

            if (cbIsPatientId.Checked)
            {
                rv.ClientIDs = new List<int>();
                int PatientID=0;
                // An unresolved patient triggers a lookup with the typed surname and name. If that
                // is cancelled or finds nothing, Tag stays empty and the list receives 0.
                if (btnSetPatient.Tag == null || (int)btnSetPatient.Tag == 0) { this.CercaIDdalPaziente(); }
                if (btnSetPatient.Tag != null) { PatientID = (int)btnSetPatient.Tag; }
                rv.ClientIDs.Add(PatientID);
            }
            if (cbDateInterval.Checked)
            {
                rv.MinDate = dicTwoDates.Start;
                rv.MaxDate = dicTwoDates.End;
                // The preset is stored next to the literal dates so the setter can reapply a
                // relative range later.
                rv.DateRangePreset = dicTwoDates.DateRangePreset;
            }
            if (cbDatePickup.Checked)
            {
                rv.MinDateReadyForPickup = dfDates.RangeStart;
                rv.MaxDateReadyForPickup = dfDates.RangeEnd;
                rv.ReadyForPickupPreset = dfDates.Preset;
            }
            if (cbMedLocation.Checked)
            {
                rv.LabLocationIDs = new List<int>();
                LabLocation location = cmbMedLocation.SelectedItem as LabLocation;
                if (location != null)
                    rv.LabLocationIDs.Add(location.ID);
            }
            if (cbPrescribingDoctor.Checked)
            {
                rv.PrescribingDoctorsIDs = new List<int>();
                LabPrescribingDoctor presDoc = cmbPrescribingDoctor.SelectedItem as LabPrescribingDoctor;
                if (presDoc != null)
                    rv.PrescribingDoctorsIDs.Add(presDoc.ID);
            }
            if (cbInsurance.Checked)
            {
                rv.CompanyIDs = new List<int>();
                Client company = cmbInsurances.SelectedItem as Client;
                if (company != null)
                    rv.CompanyIDs.Add(company.ID);
                // The workplace text travels with the company filter and is stored even when no
                // company is selected.
                rv.PatientWorkplace = this.cmbPatientWorkplace.Text;
            }

            if (cbGeneric.Checked)
            {
                // Combo indexes 0, 1 and 2 map to null, true and false, where null means the flag
                // is not filtered. For example, Printed at index 2 gives Printed = false. Any
                // other index leaves the property unchanged.
                switch (cmbIsUrgent.SelectedIndex)
                {
                    case 0:
                        rv.Urgent = null;
                        break;
                    case 1:
                        rv.Urgent = true;
                        break;
                    case 2:
                        rv.Urgent = false;
                        break;
                }
                switch (cmbIsPrinted.SelectedIndex)
                {
                    case 0:
                        rv.Printed = null;
                        break;
                    case 1:
                        rv.Printed = true;
                        break;
                    case 2:
                        rv.Printed = false;
                        break;
                }
                switch (cmbIsHandedOut.SelectedIndex)
                {
                    case 0:
                        rv.Handed = null;
                        break;
                    case 1:
                        rv.Handed = true;
                        break;
                    case 2:
                        rv.Handed = false;
                        break;
                }
                switch (cmbSentByEmail.SelectedIndex)
                {
                    case 0:
                        rv.SendByEmail = null;
                        break;
                    case 1:
                        rv.SendByEmail = true;
                        break;
                    case 2:
                        rv.SendByEmail = false;
                        break;
                }
                switch (cmbIsBilled.SelectedIndex)
                {
                    case 0:
                        rv.Billed = null;
                        break;
                    case 1:
                        rv.Billed = true;
                        break;
                    case 2:
                        rv.Billed = false;
                        break;
                }
            }
            if (cbNotes.Checked)
            {
                rv.NotesContain = txtNotes.Text;
            }
            if (cbNumberInterval.Checked)
            {
                // Decimal values are truncated to int. With the end box off, the range collapses
                // to a single number: start 42 gives MinNumber 42 and MaxNumber 42.
                rv.MinNumber = (int)nudstart.Value;
                if (cbNumberEnd.Checked)
                {
                    rv.MaxNumber = (int)nudend.Value;
                }
                else
                {
                    rv.MaxNumber = rv.MinNumber;
                }
            }
            if (cbAnalisys.Checked)
            {
                rv.LabTestIDs = new List<int>();
                // Every listed test is included in list order, and repeated entries add repeated
                // IDs.
                foreach (LabTest labTest in this.lbLabTests.Items)
                    rv.LabTestIDs.Add(labTest.ID);
            }
            return rv;
        }

        /// <summary>
        /// Applies a saved filter onto the controls. The patient and location boxes are unticked
        /// when their data is absent, while the other boxes are only ever ticked here.
        /// </summary>
        private void AssegnaDatiACercaData(FindLabFileData newFindData)
        {
            if (newFindData.ClientIDs != null && newFindData.ClientIDs.Count > 0)
            {
                cbIsPatientId.Checked = true;
                if (newFindData.ClientIDs.Count > 0)
                {
                    // Only the first ID is restored. The patient is fetched and its names and ID
                    // are copied into the patient fields.
                    Client client = mClientSupplier.GetPatient(newFindData.ClientIDs[0], true);
                    if (client != null)
                        SetPatientFields(client);
                }
            }
            else
                cbIsPatientId.Checked = false;
            // The && operator binds tighter than ||, so the insurance filter is restored when
            // there is a company ID or a non-empty workplace.
            if (newFindData.CompanyIDs != null && newFindData.CompanyIDs.Count > 0 || !String.IsNullOrEmpty(newFindData.PatientWorkplace))
            {
                cbInsurance.Checked = true;
                if (newFindData.CompanyIDs != null && newFindData.CompanyIDs.Count > 0)
                {
                    // Items are matched by ID because the saved filter holds IDs rather than the
                    // combo's objects. If nothing matches, the selection stays as it was.
                    foreach (var prefPhysician in cmbInsurances.Items)
                    {
                        if ((prefPhysician as Client).ID == newFindData.CompanyIDs[0])
                        {
                            cmbInsurances.SelectedItem = prefPhysician;
                            break;
                        }
                    }
                }
                cmbPatientWorkplace.Text = newFindData.PatientWorkplace;
            }
            if (newFindData.LabLocationIDs != null && newFindData.LabLocationIDs.Count > 0)
            {
                int newLocationID = newFindData.LabLocationIDs[0];
                this.AssegnaInterfaceAlIDMedLocation(newLocationID);
            }
            else
                cbMedLocation.Checked = false;
            if (newFindData.PrescribingDoctorsIDs != null && newFindData.PrescribingDoctorsIDs.Count > 0)
            {
                cbPrescribingDoctor.Checked = true;
                // Same ID match as for insurance, using the first saved doctor ID only.
                foreach (var prescDoc in cmbPrescribingDoctor.Items)
                {
                    if ((prescDoc as LabPrescribingDoctor).ID == newFindData.PrescribingDoctorsIDs[0])
                    {
                        cmbPrescribingDoctor.SelectedItem = prescDoc;
                        break;
                    }
                }
            }
            // A MinNumber of 0 is read as no number filter, so a saved range starting at 0 is not
            // restored.
            if (newFindData.MinNumber != default(int))
            {
                cbNumberInterval.Checked = true;
                nudstart.Value = newFindData.MinNumber;
                // int.MaxValue marks an open upper end, and a value above the end box maximum
                // leaves the end box off; any other value re-enables the end box.
                // CercaFindData stores MaxNumber equal to MinNumber when the end box is off, so a
                // search for file 42 alone reopens with the end box checked and set to 42.
                if (newFindData.MaxNumber != int.MaxValue && newFindData.MaxNumber <= nudend.Maximum)
                {
                    cbNumberEnd.Checked = true;
                    nudend.Value = newFindData.MaxNumber;
                }
            }
            if (newFindData.MinDate != default(DateTime))
            {
                cbDateInterval.Checked = true;
                // A named preset is reapplied so relative ranges such as the current week move
                // with today's date. Only Any and Custom fall back to the stored literal
                // dates.
                if (newFindData.DateRangePreset != DateRangePreset.Any &&
                        newFindData.DateRangePreset != DateRangePreset.Custom) dicTwoDates.DateRangePreset = newFindData.DateRangePreset;
                else
                {
                    dicTwoDates.Start = newFindData.MinDate;
                    dicTwoDates.End = newFindData.MaxDate;
                }
            }
            // The pickup filter is restored when a non-default preset or a pickup start date was
            // saved. Without a preset the literal pickup dates are copied back.
            if (newFindData.ReadyForPickupPreset != default(FutureRangePreset) || newFindData.MinDateReadyForPickup != default(DateTime))
            {
                cbDatePickup.Checked = true;
                if (newFindData.ReadyForPickupPreset != default(FutureRangePreset))
                {
                    dfDates.Preset = newFindData.ReadyForPickupPreset;
                }
                else
                {
                    dfDates.RangeStart = newFindData.MinDateReadyForPickup;
                    dfDates.RangeEnd = newFindData.MaxDateReadyForPickup;
                }
            }
            // Each flag that has a value ticks the shared flags box and maps true to index 1 and
            // false to index 2, mirroring CercaFindData. Null flags keep their current combo
            // index.
            if (newFindData.Urgent.HasValue)
            {
                cbGeneric.Checked = true;
                cmbIsUrgent.SelectedIndex = newFindData.Urgent.Value ?
                    1 : 2;
            }
            if (newFindData.Printed.HasValue)
            {
                cbGeneric.Checked = true;
                cmbIsPrinted.SelectedIndex =
                    newFindData.Printed.Value ? 1 : 2;
            }
            if (newFindData.Handed.HasValue)
            {
                cbGeneric.Checked = true;
                cmbIsHandedOut.SelectedIndex =
                    newFindData.Handed.Value ? 1 : 2;
            }
            if (newFindData.SendByEmail.HasValue)
            {
                cbGeneric.Checked = true;
                cmbSentByEmail.SelectedIndex =
                    newFindData.SendByEmail.Value ? 1 : 2;
            }
            if (newFindData.Billed.HasValue)
            {
                cbGeneric.Checked = true;
                cmbIsBilled.SelectedIndex =
                    newFindData.Billed.Value ? 1 : 2;
            }
            if (!String.IsNullOrEmpty(newFindData.NotesContain))
            {
                cbNotes.Checked = true;
                txtNotes.Text = newFindData.NotesContain;
            }
            if (newFindData.LabTestIDs != null)
            {
                // IDs are resolved through the lab test cache, and IDs missing from it are
                // dropped. If none remain, the list and its box are left as they were.
                List<LabTest> labTests = mLabDB.LabTestCache.FindAll(lt => newFindData.LabTestIDs.Contains(lt.ID));
                if (labTests.Count > 0)
                {
                    cbAnalisys.Checked = true;
                    lbLabTests.Items.Clear();
                    this.lbLabTests.Items.AddRange(labTests.ToArray());
                }
            }
            // Arming this flag makes OnShown accept the dialog immediately, so the saved search
            // runs without the user interacting with the window.
            if (this.mOptions != null && this.mOptions.SavedSearchSkipsFindWindow) mNascondiFindDialog=true;

        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Setting DialogResult on a modal form closes it, so ShowDialog returns OK right after
            // the form first appears.
            if (mNascondiFindDialog)
                this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Ticking the box shows the location group through its CheckedChanged handler. An ID with
        /// no matching item leaves the previous selection in place.
        /// </summary>
        private void AssegnaInterfaceAlIDMedLocation(int MedLocationID)
        {
            if (MedLocationID == 0)
            {
                this.cbMedLocation.Checked = false;
            }
            else
            {
                this.cbMedLocation.Checked = true;
                foreach (var location in cmbMedLocation.Items)
                {
                    if ((location as LabLocation).ID == MedLocationID)
                    {
                        cmbMedLocation.SelectedItem = location;
                        break;
                    }
                }
            }
        }


        private void btnCont_Click(object sender, EventArgs e)
        {
            // btnCont already carries DialogResult.OK, so the dialog closes unless this handler
            // resets DialogResult to None after the user answers No.
            if (!AlmenoUnParametroSelezionato)
            {
                if (MessageBox.Show(A.Resources.NessunParametroSelezionatoSiÈSicuriDiVolerContinuare,
                    A.Resources.Ricerca,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning)
                    == DialogResult.No)
                {
                    DialogResult = DialogResult.None;
                    return;
                }
                else
                    DialogResult = DialogResult.OK;
            }
        }

        private void cbIsPatientId_CheckedChanged(object sender, EventArgs e)
        {
            // Each criterion check box toggles its group box. Data in hidden groups is kept, but
            // CercaFindData ignores it while the box is unticked.
            gbPatient.Visible = cbIsPatientId.Checked;
        }

        private void cbDateInterval_CheckedChanged(object sender, EventArgs e)
        {
            gbDate.Visible = cbDateInterval.Checked;
        }

        private void cbDatePickup_CheckedChanged(object sender, EventArgs e)
        {
            gbDatePickup.Visible = cbDatePickup.Checked;
        }

        private void cbGeneric_CheckedChanged(object sender, EventArgs e)
        {
            gbGeneric.Visible = cbGeneric.Checked;
        }

        private void cbNotes_CheckedChanged(object sender, EventArgs e)
        {
            gbNotes.Visible = cbNotes.Checked;
        }

        private void cbNumberInterval_CheckedChanged(object sender, EventArgs e)
        {
            gbInterNumber.Visible = cbNumberInterval.Checked;
        }

        private void cbMedLocation_CheckedChanged(object sender, EventArgs e)
        {
            gbMedLocation.Visible = cbMedLocation.Checked;
        }

        private void cbPrescribingDoctor_CheckedChanged(object sender, EventArgs e)
        {
            gbPrescribingDoc.Visible = cbPrescribingDoctor.Checked;
        }

        private void cbInsurance_CheckedChanged(object sender, EventArgs e)
        {
            gbInsurance.Visible = cbInsurance.Checked;
        }
        private void cbAnalisys_CheckedChanged(object sender, EventArgs e)
        {
            gbAnalisys.Visible = cbAnalisys.Checked;
        }
        private void cbNumberEnd_CheckedChanged(object sender, EventArgs e)
        {
            // Hides the end value together with its label, and CercaFindData then uses the start
            // number as the end.
            lblEnd.Visible = nudend.Visible = cbNumberEnd.Checked;
        }
        private void btnSetPatient_Click(object sender, EventArgs e)
        {
            CercaIDdalPaziente();
        }

        /// <summary>
        /// The lookup uses the trimmed surname and name. Cancellation and a null reference are both
        /// swallowed, so the fields and Tag keep their previous values.
        /// </summary>
        private void CercaIDdalPaziente()
        {
            try
            {
                Client p = mClientSupplier.FindBaseClient(txtSurname.Text.Trim(), txtName.Text.Trim());
                SetPatientFields(p);
            }
            catch (FindClientCancelledException) { }
            catch (NullReferenceException) { }
        }
        private void SetPatientFields(Client p)
        {
            txtSurname.Text = p.Surname;
            this.txtName.Text = p.Name;
            // The ID in Tag is what CercaFindData and AlmenoUnParametroSelezionato read as the
            // resolved patient.
            this.btnSetPatient.Tag = p.ID;
        }
        
        
        private void btnSaveQuery_Click(object sender, EventArgs e)
        {
            // When no criterion is ticked, nothing is saved and no message is shown.
            if (!AlmenoUnParametroSelezionato)
            return;
            SimpleTextInputDialog saveDialog =
                new SimpleTextInputDialog(A.Resources.SavedSearchString,
                                            A.Resources.SavedSearchInfoString,
                                            null);
            if (saveDialog.ShowDialog()==DialogResult.OK)
            {
                // The filter is rebuilt from the controls and cloned, then named with the text
                // typed in the input dialog before listeners receive it.
                FindLabFileData newFindData = (FindLabFileData)this.FindData.Clone();
                newFindData.SavedPresetName = saveDialog.TextInput;
                FindDataSaved(newFindData);
            }

            saveDialog.Dispose();
        }

        private void btnAddAnalisys_Click(object sender, EventArgs e)
        {
            // A confirmed selection is appended to the test list, and a null selection adds
            // nothing.
            LabTestSelectionDialog findAnalisys = new LabTestSelectionDialog(mLabDB, null);
            if (findAnalisys.ShowDialog() == DialogResult.OK)
            {
                if (findAnalisys.SelectedLabTest!=null)
                    lbLabTests.Items.Add(findAnalisys.SelectedLabTest);
            }

            findAnalisys.Dispose();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            ClientChoiceDialog dialogInsurance = new ClientChoiceDialog();
            // Companies come from the main database viewed as an IClientSupplier, and the chosen
            // client becomes the insurance combo's selection.
            dialogInsurance.Clients = ((IClientSupplier)mLabDB.MainDB).GetCompanies();

            if (dialogInsurance.ShowDialog() == DialogResult.OK)
            {
                cmbInsurances.SelectedItem = dialogInsurance.SelectedClient;
            }
            dialogInsurance.Dispose();
        }
    }
}
