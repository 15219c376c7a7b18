/*
 * Builds its controls in code, fills the choice lists from the LabDatabase held by LabInterface,
 * then shows the file's values. The first entry of the company list (LabFile.NoCompany) and of the
 * doctor list (an empty string) stand for none, and reading the fields back maps both to null. The
 * file's own fields stay in the controls until they are copied back. Test buttons call the
 * database and change the in-memory test list only on success. Save, save-and-close and delete are
 * raised as events for the owner to carry out.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Brividor.ClientClassLibrary;
using Brividor.LabClassLibrary;
using Brividor.LabDatabaseLibrary;

namespace Brividor.LabInterfaceLibrary
{
    /// <summary>
    /// Lab file display control, shown by LabInterface in its content panel: the file's heading
    /// and patient, its company, prescribing doctor, patient workplace, pickup date, notes and
    /// flags, its tests (added, priced and removed at once in the database) and its bill. Field
    /// edits are copied into the LabFile by FillLabFileFromAllControls, which LabInterface calls
    /// before saving.
    /// </summary>
    public class LabFileControl : UserControl
    {
        private LabFile labFile;
        private LabInterface labInterface;

        private Label lblHeading;
        private Label lblPatient;
        private ComboBox cboCompany;
        private ComboBox cboPrescribingDoctor;
        private ComboBox cboWorkplace;
        private DateTimePicker dtpReadyForPickup;
        private TextBox txtNotes;
        private CheckBox chkUrgent;
        private CheckBox chkPrinted;
        private CheckBox chkHanded;
        private CheckBox chkSendByEmail;
        private GroupBox grpTests;
        private ComboBox cboLabTest;
        private Button btnAddLabTest;
        private Button btnModifyPrice;
        private Button btnRemoveLabTest;
        private LabFileTestListControl labFileTestList;
        private Button btnBill;
        private Button btnSave;
        private Button btnSaveAndClose;
        private Button btnDelete;

        /// <summary>
        /// Fires when the user asks to save the file and close it.
        /// </summary>
        public event EventHandler SaveAndClose;
        /// <summary>
        /// Fires when the user asks to save the file and keep it open.
        /// </summary>
        public event EventHandler SaveOnly;
        /// <summary>
        /// Fires when the user asks to delete the file.
        /// </summary>
        public event EventHandler DeleteMe;

        public LabFileControl(LabFile labFile, LabInterface labInterface)
        {
            this.labFile = labFile;
            this.labInterface = labInterface;
            // The handlers add to and remove from this list, so it must exist before any test
            // button is used.
            if (this.labFile.LabFileTests == null)
                this.labFile.LabFileTests = new List<LabFileTest>();

            // The combo boxes and list are created here, so this must run before they are filled.
            InitializeComponent();

            LabDatabase labDB = labInterface.LabDB;
            // NoCompany at index 0 and the empty doctor at index 0 are what
            // FillAllControlsFromLabFile selects when the file has none.
            cboCompany.Items.Add(LabFile.NoCompany);
            cboCompany.Items.AddRange(labDB.ClientSupplier.GetCompanies().ToArray());
            cboPrescribingDoctor.Items.Add("");
            cboPrescribingDoctor.Items.AddRange(labDB.LabPrescribingDoctors.ToArray());
            cboLabTest.Items.AddRange(labDB.LabTestCache.ToArray());
            // Runs before the fields are filled, so the file's workplace text set there is not
            // cleared by this reload.
            RefreshPatientWorkplaces();

            FillAllControlsFromLabFile();
        }

        /// <summary>
        /// The lab file shown. Edits reach it only through FillLabFileFromAllControls.
        /// </summary>
        public LabFile LabFile
        {
            get { return labFile; }
        }

        /// <summary>
        /// Keeps the tests from being added until a company (or "no company") is chosen, so a new
        /// file's tests get the chosen company's prices.
        /// </summary>
        public void DisableLabFileTestsUntilCompanyIsSelected()
        {
            // Setting SelectedIndex in code does not raise SelectionChangeCommitted. The group
            // stays disabled until the user picks an entry, even the no-company one.
            grpTests.Enabled = false;
            cboCompany.SelectedIndex = -1;
        }

        /// <summary>
        /// Shows the given patient (just created) as the file's patient.
        /// </summary>
        public void SetNewPatient(Patient patient)
        {
            if (patient == null)
                return;
            labFile.Patient = patient;
            // Only the file object and the label change; no other control depends on the patient.
            lblPatient.Text = labFile.PatientFullName;
        }

        /// <summary>
        /// Copies the control's fields into the lab file.
        /// </summary>
        public void FillLabFileFromAllControls()
        {
            Client company = cboCompany.SelectedItem as Client;
            // Both an empty selection and the no-company entry become a null company.
            labFile.Company = (company == null || company == LabFile.NoCompany) ? null : company;
            // The empty doctor entry is a string, so as yields null for it.
            labFile.PrescribingDoctor = cboPrescribingDoctor.SelectedItem as LabPrescribingDoctor;
            labFile.PatientWorkplace = cboWorkplace.Text;
            // An unchecked picker stores DateTime.MinValue, and .Date drops the time of day.
            // FillAllControlsFromLabFile reads MinValue back as unchecked.
            labFile.ReadyForPickup = dtpReadyForPickup.Checked ? dtpReadyForPickup.Value.Date : DateTime.MinValue;
            labFile.Notes = txtNotes.Text;
            labFile.Urgent = chkUrgent.Checked;
            labFile.Printed = chkPrinted.Checked;
            labFile.Handed = chkHanded.Checked;
            labFile.SendByEmail = chkSendByEmail.Checked;
        }

        /// <summary>
        /// Shows whether the file is billed: a billed file's button opens its bill, an unbilled
        /// one's creates it.
        /// </summary>
        public void RefreshBillUI()
        {
            if (labFile.Bill == null)
                btnBill.Text = A.Resources.CreateBill;
            else
                btnBill.Text = A.Resources.Billed;
        }

        /// <summary>
        /// Reloads the workplace choices from the lab database, keeping the text typed.
        /// </summary>
        public void RefreshPatientWorkplaces()
        {
            // Clearing the items can change the typed text, so it is saved and put back
            // afterwards.
            string text = cboWorkplace.Text;
            cboWorkplace.Items.Clear();
            if (labInterface.LabDB.PatientWorkplaces != null)
                cboWorkplace.Items.AddRange(labInterface.LabDB.PatientWorkplaces);
            cboWorkplace.Text = text;
        }

        private void FillAllControlsFromLabFile()
        {
            // Heading is number, location and short date joined by " - ", for example "12 - name
            // of location - date".
            lblHeading.Text = string.Format("{0} - {1} - {2}", labFile.Number, labFile.LocationName, labFile.Date.ToShortDateString());
            lblPatient.Text = labFile.PatientFullName;
            if (labFile.Company == null)
                cboCompany.SelectedIndex = 0;
            else
                cboCompany.SelectedIndex = IndexOfID(cboCompany.Items, labFile.CompanyID);
            if (labFile.PrescribingDoctor == null)
                cboPrescribingDoctor.SelectedIndex = 0;
            else
                cboPrescribingDoctor.SelectedItem = labInterface.LabDB.LabPrescribingDoctors.Find(d => d.ID == labFile.PrescribingDoctorID);
            cboWorkplace.Text = labFile.PatientWorkplace;
            dtpReadyForPickup.Checked = labFile.ReadyForPickup != DateTime.MinValue;
            // The value is only set when checked: MinValue lies below the picker's MinDate and
            // would throw.
            if (dtpReadyForPickup.Checked)
                dtpReadyForPickup.Value = labFile.ReadyForPickup;
            txtNotes.Text = labFile.Notes;
            chkUrgent.Checked = labFile.Urgent;
            chkPrinted.Checked = labFile.Printed;
            chkHanded.Checked = labFile.Handed;
            chkSendByEmail.Checked = labFile.SendByEmail;
            // The list control shows the file's own list object, the one the test handlers add to
            // and remove from.
            labFileTestList.LabFileTestList = labFile.LabFileTests;
            RefreshBillUI();
        }

        /// <summary>
        /// Items that are not Client objects are skipped, the first ID match wins, and -1 means not
        /// found.
        /// </summary>
        private static int IndexOfID(ComboBox.ObjectCollection items, int id)
        {
            for (int i = 0; i < items.Count; i++)
            {
                Client c = items[i] as Client;
                if (c != null && c.ID == id)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// The price a test gets in this file: the company's price where it has one for the test,
        /// else the test's private price.
        /// </summary>
        private LabTestCompanyPrice CompanyPrice(LabTest labTest)
        {
            // Reads the company from the combo box, not from the file, so a choice not yet saved
            // already sets the prices. Null means no company price, and the caller then uses the
            // test's default private price and VAT.
            Client company = cboCompany.SelectedItem as Client;
            if (company == null || company == LabFile.NoCompany)
                return null;
            return labInterface.LabDB.GetCompanyPriceForLabTest(labTest, company);
        }

        private void cboCompany_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Any committed choice unlocks the tests, including the no-company entry.
            grpTests.Enabled = true;
        }

        private void btnAddLabTest_Click(object sender, EventArgs e)
        {
            LabTest labTest = cboLabTest.SelectedItem as LabTest;
            if (labTest == null)
            {
                MessageBox.Show(A.Resources.PleaseSelectATest);
                return;
            }
            LabTestCompanyPrice companyPrice = CompanyPrice(labTest);
            LabFileTest labFileTest = companyPrice == null
                ? new LabFileTest(labFile, labTest, labTest.DefaultPrivatePrice, labTest.DefaultPrivateVAT)
                : new LabFileTest(labFile, labTest, companyPrice.Price, companyPrice.VAT);
            // The test is added to the file's list and to the display only after the database
            // insert succeeds, so both keep to what was stored.
            if (labInterface.LabDB.InsertLabFileTest(labFileTest))
            {
                labFile.LabFileTests.Add(labFileTest);
                labFileTestList.AddLabFileTest(labFileTest);
            }
        }

        private void btnModifyPrice_Click(object sender, EventArgs e)
        {
            LabFileTest labFileTest = labFileTestList.SelectedLabFileTest;
            if (labFileTest == null)
            {
                MessageBox.Show(A.Resources.PleaseSelectATest);
                return;
            }
            LabTestCompanyPrice companyPrice = CompanyPrice(labFileTest.LabTest);
            // -1 is passed as the company price when there is none.
            LabFileTestPriceDialog dlg = new LabFileTestPriceDialog(labFileTest.LabTest.DefaultPrivatePrice,
                companyPrice == null ? -1f : companyPrice.Price);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The object's price changes before the database call; the list is reloaded only
                // when the update succeeds.
                labFileTest.Price = dlg.FinalPrice;
                if (labInterface.LabDB.ModifyLabFileTest(labFileTest))
                    labFileTestList.LabFileTestList = labFile.LabFileTests;
            }
            // Disposed here since ShowDialog does not dispose a modal form on closing.
            dlg.Dispose();
        }

        private void btnRemoveLabTest_Click(object sender, EventArgs e)
        {
            LabFileTest labFileTest = labFileTestList.SelectedLabFileTest;
            if (labFileTest == null)
            {
                MessageBox.Show(A.Resources.PleaseSelectATest);
                return;
            }
            if (MessageBox.Show(string.Format(A.Resources.AreYouSureYouWantToRemove0, labFileTest.LabTest.Description), "",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            // Removal asks for a Yes first, and the in-memory list and display change only after
            // the database delete succeeds.
            if (labInterface.LabDB.DeleteLabFileTest(labFileTest))
            {
                labFile.LabFileTests.Remove(labFileTest);
                labFileTestList.RemoveLabFileTest(labFileTest);
            }
        }

        /// <summary>
        /// A billed file shows its bill; an unbilled one is saved, billed and saved again with its
        /// bill.
        /// </summary>
        private void btnBill_Click(object sender, EventArgs e)
        {
            if (labFile.Bill != null)
            {
                // The bill's ID is all that is passed, and nothing is saved on this path.
                labInterface.BimbelStyleBillLabFile(labFile.BillID);
                return;
            }
            // Fields are copied first so the bill is made from what is on screen. SaveOnly is then
            // raised so the owner stores the file together with its new bill.
            FillLabFileFromAllControls();
            labFile.Bill = labInterface.BillLabFile(labFile);
            RefreshBillUI();
            // The event is raised only when a handler is attached; with none, the billed file is
            // not saved from here.
            if (SaveOnly != null)
                SaveOnly(this, EventArgs.Empty);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (SaveOnly != null)
                SaveOnly(this, EventArgs.Empty);
        }

        private void btnSaveAndClose_Click(object sender, EventArgs e)
        {
            if (SaveAndClose != null)
                SaveAndClose(this, EventArgs.Empty);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (DeleteMe != null)
                DeleteMe(this, EventArgs.Empty);
        }

        private static Label MakeLabel(string text, int x, int y)
        {
            Label label = new Label();
            label.AutoSize = true;
            // Moved down 3 pixels so the label's text lines up with the box at the same y.
            label.Location = new Point(x, y + 3);
            label.Text = text;
            return label;
        }

        /// <summary>
        /// Controls are placed at fixed pixel positions, and layout is suspended until all are
        /// added. Only the tests group and its list are anchored on all sides, so they alone grow
        /// with the control. The button row flows right to left, which puts btnSaveAndClose, added
        /// first, at the far right.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            lblHeading = new Label();
            lblHeading.AutoSize = true;
            lblHeading.Font = new Font(this.Font.FontFamily, 12f, FontStyle.Bold);
            lblHeading.Location = new Point(8, 8);
            lblPatient = new Label();
            lblPatient.AutoSize = true;
            lblPatient.Font = new Font(this.Font.FontFamily, 10f);
            lblPatient.Location = new Point(8, 34);

            cboCompany = new ComboBox();
            cboCompany.DropDownStyle = ComboBoxStyle.DropDownList;
            cboCompany.Location = new Point(130, 60);
            cboCompany.Width = 260;
            cboCompany.SelectionChangeCommitted += new EventHandler(cboCompany_SelectionChangeCommitted);
            cboPrescribingDoctor = new ComboBox();
            cboPrescribingDoctor.DropDownStyle = ComboBoxStyle.DropDownList;
            cboPrescribingDoctor.Location = new Point(130, 88);
            cboPrescribingDoctor.Width = 260;
            cboWorkplace = new ComboBox();
            cboWorkplace.Location = new Point(130, 116);
            cboWorkplace.Width = 260;
            dtpReadyForPickup = new DateTimePicker();
            dtpReadyForPickup.Format = DateTimePickerFormat.Short;
            dtpReadyForPickup.ShowCheckBox = true;
            dtpReadyForPickup.Location = new Point(130, 144);
            dtpReadyForPickup.Width = 140;
            txtNotes = new TextBox();
            txtNotes.Multiline = true;
            txtNotes.Location = new Point(410, 78);
            txtNotes.Size = new Size(300, 88);

            chkUrgent = new CheckBox();
            chkUrgent.Text = A.Resources.Urgent;
            chkUrgent.Location = new Point(8, 174);
            chkPrinted = new CheckBox();
            chkPrinted.Text = A.Resources.Printed;
            chkPrinted.Location = new Point(128, 174);
            chkHanded = new CheckBox();
            chkHanded.Text = A.Resources.Handed;
            chkHanded.Location = new Point(248, 174);
            chkSendByEmail = new CheckBox();
            chkSendByEmail.Text = A.Resources.SendByEmail;
            chkSendByEmail.Location = new Point(368, 174);
            chkSendByEmail.AutoSize = true;

            grpTests = new GroupBox();
            grpTests.Text = A.Resources.LabTest;
            grpTests.Location = new Point(8, 204);
            grpTests.Size = new Size(700, 300);
            grpTests.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            cboLabTest = new ComboBox();
            cboLabTest.DropDownStyle = ComboBoxStyle.DropDownList;
            cboLabTest.Location = new Point(8, 20);
            cboLabTest.Width = 300;
            btnAddLabTest = new Button();
            btnAddLabTest.Text = A.Resources.AddLabTest;
            btnAddLabTest.Location = new Point(316, 19);
            btnAddLabTest.AutoSize = true;
            btnAddLabTest.Click += new EventHandler(btnAddLabTest_Click);
            btnModifyPrice = new Button();
            btnModifyPrice.Text = A.Resources.ModifyPrice;
            btnModifyPrice.Location = new Point(430, 19);
            btnModifyPrice.AutoSize = true;
            btnModifyPrice.Click += new EventHandler(btnModifyPrice_Click);
            btnRemoveLabTest = new Button();
            btnRemoveLabTest.Text = A.Resources.RemoveSelectedLabTest;
            btnRemoveLabTest.Location = new Point(540, 19);
            btnRemoveLabTest.AutoSize = true;
            btnRemoveLabTest.Click += new EventHandler(btnRemoveLabTest_Click);
            labFileTestList = new LabFileTestListControl();
            labFileTestList.Location = new Point(8, 52);
            labFileTestList.Size = new Size(684, 240);
            labFileTestList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grpTests.Controls.AddRange(new Control[] { cboLabTest, btnAddLabTest, btnModifyPrice, btnRemoveLabTest, labFileTestList });

            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Bottom;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.Height = 36;
            btnSaveAndClose = new Button();
            btnSaveAndClose.Text = A.Resources.Close;
            btnSaveAndClose.AutoSize = true;
            btnSaveAndClose.Click += new EventHandler(btnSaveAndClose_Click);
            btnSave = new Button();
            btnSave.Text = A.Resources.SaveWithoutClosing;
            btnSave.AutoSize = true;
            btnSave.Click += new EventHandler(btnSave_Click);
            btnDelete = new Button();
            btnDelete.Text = A.Resources.Delete;
            btnDelete.AutoSize = true;
            btnDelete.Click += new EventHandler(btnDelete_Click);
            btnBill = new Button();
            btnBill.AutoSize = true;
            btnBill.Click += new EventHandler(btnBill_Click);
            buttons.Controls.AddRange(new Control[] { btnSaveAndClose, btnSave, btnDelete, btnBill });

            this.Controls.AddRange(new Control[] {
                lblHeading, lblPatient,
                MakeLabel(A.Resources.Company, 8, 60), cboCompany,
                MakeLabel(A.Resources.PrescribingDoctor, 8, 88), cboPrescribingDoctor,
                MakeLabel(A.Resources.WorkingPlace, 8, 116), cboWorkplace,
                MakeLabel(A.Resources.ReadyForPickup, 8, 144), dtpReadyForPickup,
                MakeLabel(A.Resources.Notes, 410, 60), txtNotes,
                chkUrgent, chkPrinted, chkHanded, chkSendByEmail,
                grpTests, buttons });
            this.Name = "LabFileControl";
            this.Size = new Size(720, 560);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
