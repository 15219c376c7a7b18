/*
 * Lets the user edit a single LabTest in a modal Windows Forms dialog. The constructor builds the
 * controls and shows the unlock box to administrators, then LoadLabTest fills the controls from
 * the test and from the LabDatabase caches. Pressing OK runs ValidateFields, which checks required
 * text and then asks the database whether the codes are already used; only a pass closes the
 * dialog with OK. The caller then reads EditedLabTest, which copies the controls back into the
 * same LabTest instance. The static codesUnlocked flag is shared by every instance: the unlock
 * handler writes it, and LoadLabTest reads it to decide whether the code fields stay editable.
 */
using System;
using System.Windows.Forms;
using Brividor.LabClassLibrary;
using Brividor.LabDatabaseLibrary;
using Brividor.GenericDatabaseLibrary;

namespace Brividor.LabInterfaceLibrary
{
    /// <summary>
    /// Modal editor for one LabTest. Fields are copied into the controls on open and written back
    /// only when EditedLabTest is read.
    /// </summary>
    public class LabTestDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Its DialogResult is set to Cancel in InitializeComponent, so this button closes the form
        /// without running ValidateFields.
        /// </summary>
        private System.Windows.Forms.Button cancelButton;
        /// <summary>
        /// This button has no DialogResult of its own. okButton_Click decides whether the form
        /// closes.
        /// </summary>
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.GroupBox codesGroupBox;
        private System.Windows.Forms.Label numericCodeLabel;
        private System.Windows.Forms.NumericUpDown numericCodeUpDown;
        private System.Windows.Forms.TextBox codeTextBox;
        private System.Windows.Forms.Label codeLabel;
        private System.Windows.Forms.Label regionalCodeLabel;
        private System.Windows.Forms.TextBox regionalCodeTextBox;
        private System.Windows.Forms.GroupBox descriptionGroupBox;
        private System.Windows.Forms.Label officialDescriptionLabel;
        private System.Windows.Forms.TextBox officialDescriptionTextBox;
        private System.Windows.Forms.Label testNameLabel;
        private System.Windows.Forms.TextBox testNameTextBox;
        private System.Windows.Forms.GroupBox priceGroupBox;
        private System.Windows.Forms.CheckBox hiddenCheckBox;
        private System.Windows.Forms.NumericUpDown privatePriceUpDown;
        private System.Windows.Forms.Label privatePriceLabel;
        private System.Windows.Forms.NumericUpDown daysRequiredUpDown;
        private System.Windows.Forms.Label daysRequiredLabel;
        private System.Windows.Forms.GroupBox notesGroupBox;
        private System.Windows.Forms.Label notesLabel;
        private System.Windows.Forms.TextBox notesTextBox;
        /// <summary>
        /// Holds the general, details and sample pages in that order. ValidateFields relies on the
        /// general page being index 0, which stays true after the sample page is removed.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage generalTabPage;
        private System.Windows.Forms.TabPage detailsTabPage;
        /// <summary>
        /// Removed in the constructor for blood samples. Its combos are still filled and read back,
        /// so a stored lab material is kept on save.
        /// </summary>
        private System.Windows.Forms.TabPage sampleTabPage;
        /// <summary>
        /// Created with the components container, so Dispose releases it.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.GroupBox bloodSampleGroupBox;
        private System.Windows.Forms.ComboBox bloodSampleComboBox;
        private System.Windows.Forms.Label bloodSampleLabel;
        private System.Windows.Forms.GroupBox labMaterialGroupBox;
        private System.Windows.Forms.NumericUpDown labMaterialQuantityUpDown;
        private System.Windows.Forms.Label labMaterialQuantityLabel;
        private System.Windows.Forms.ComboBox labMaterialComboBox;
        private System.Windows.Forms.Label labMaterialLabel;
        /// <summary>
        /// Hidden for non-admin users. Its CheckedChanged handler is wired in InitializeComponent,
        /// so setting Checked from code also runs the handler.
        /// </summary>
        private System.Windows.Forms.CheckBox unlockCheckBox;
        private System.Windows.Forms.NumericUpDown privateVatUpDown;
        private System.Windows.Forms.Label privateVatLabel;
        /// <summary>
        /// Source of the blood sample and lab material caches, and of the usage and uniqueness
        /// queries.
        /// </summary>
        private LabDatabase labDatabase;
        /// <summary>
        /// The instance being edited. EditedLabTest changes it in place and returns this same
        /// reference.
        /// </summary>
        private LabTest labTest;
        /// <summary>
        /// Static, so the developer's unlock choice lasts for the whole process and is restored in
        /// every later dialog.
        /// </summary>
        private static bool codesUnlocked;
        /// <summary>
        /// Owns the errorProvider. Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Costruttore
        /// </summary>
        public LabTestDialog(LabTest labTest,LabDatabase labDB)
        {
            InitializeComponent();
            this.labDatabase = labDB;

            // Both fields must be set before the unlock checkbox is touched. Setting Checked below
            // can raise CheckedChanged, and that handler reads labDatabase and labTest.
            this.labTest = labTest;
            // A blood sample cannot link to another blood sample, so its sample tab is removed and
            // its blood sample combo stays empty.
            if (labTest.IsBloodSample)
            {
                this.tabControl.TabPages.Remove(this.sampleTabPage);
                this.Icon = A.Resources.injection1;
                this.Text = A.Resources.BloodSampleString;
            }
            // Only administrators see the unlock box, so for other users codesUnlocked stays as it was
            // and locked codes stay locked.
            if (labDB.MainDB.CurrentUserDetails.UserType == UserType.Admin)
            {
                this.unlockCheckBox.Visible = true;
                // When codesUnlocked is true, the box changes from unchecked, so the handler runs
                // and shows the open-lock image. When it is false, the box is already unchecked,
                // no event is raised, and the lock image set by the designer stays.
                this.unlockCheckBox.Checked = codesUnlocked;
            }
            else
            {
                this.unlockCheckBox.Visible = false;
            }
            // Runs last, so an unlock made just above is already stored in codesUnlocked when
            // LoadLabTest checks it.
            LoadLabTest();
        }

        /// <summary>
        /// NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum..Maximum. A
        /// stored numeric code above 100000 or a price above 10000 fails here.
        /// </summary>
        private void LoadLabTest()
        {
            // Assigning Value here does not mark the form as edited. The controls simply start out
            // holding the stored values.
            this.numericCodeUpDown.Value = this.labTest.NumericCode;
            this.codeTextBox.Text = this.labTest.Code;
            // Codes of a test already in use are read-only unless a developer has unlocked them.
            if (this.labDatabase.IsLabTestUsed(this.labTest) &&
                !codesUnlocked)
            {
                this.numericCodeUpDown.Enabled = false;
                this.codeTextBox.Enabled = false;
            }
            this.regionalCodeTextBox.Text = this.labTest.RegionaleCode;
            this.testNameTextBox.Text = this.labTest.Description;
            this.officialDescriptionTextBox.Text = this.labTest.OfficialDescription;
            this.notesTextBox.Text = this.labTest.Notes;
            this.hiddenCheckBox.Checked = this.labTest.Hidden;
            this.privatePriceUpDown.Value = (decimal)this.labTest.DefaultPrivatePrice;
            this.privateVatUpDown.Value = this.labTest.DefaultPrivateVAT;
            this.daysRequiredUpDown.Value = this.labTest.DaysRequired;
            if (this.labTest.IsBloodSample == false)
            {
                // The NoBloodSample sentinel goes first and is the default. If the linked sample
                // is not in the cache, the selection stays on the sentinel and saving clears the
                // link.
                bloodSampleComboBox.Items.Add(LabTest.NoBloodSample);
                // Items holds the cache's own objects, so a Find result from the same cache can be
                // selected directly.
                bloodSampleComboBox.Items.AddRange(this.labDatabase.BloodSampleCache.ToArray());
                bloodSampleComboBox.SelectedItem = LabTest.NoBloodSample;
                LabTest bloodSample = null;
                if (this.labTest.BloodSample != null)
                {
                    // Matched by ID so that SelectedItem gets the cached instance held in Items.
                    bloodSample = this.labDatabase.BloodSampleCache.Find((sample) =>
                    {
                        // Compares the test's BloodSampleID rather than its BloodSample object, so
                        // a copy loaded separately from the cache still matches.
                        return sample.ID == this.labTest.BloodSampleID;
                    });
                    if (bloodSample != null)
                    {
                        bloodSampleComboBox.SelectedItem = bloodSample;
                    }
                }
            }
            // The material combo is filled for every test, blood samples included, with the
            // NoLabMaterial sentinel first.
            this.labMaterialComboBox.Items.Add(LabTest.NoLabMaterial);
            this.labMaterialComboBox.Items.AddRange(this.labDatabase.LabMaterialsCache.ToArray());
            if (this.labTest.LabMaterial != null)
            {
                // If GetLabMaterial returns null, nothing is selected, and EditedLabTest then
                // stores no material.
                LabMaterial labMaterial = this.labDatabase.GetLabMaterial(this.labTest.LabMaterialID);
                if (labMaterial != null)
                {
                    this.labMaterialComboBox.SelectedItem = labMaterial;
                }
            }
            else
            {
                this.labMaterialComboBox.SelectedItem = LabTest.NoLabMaterial;
            }
            // Loaded whether or not a material is linked, so a quantity is kept even when the
            // material is cleared.
            this.labMaterialQuantityUpDown.Value = this.labTest.LabMaterialQuantity;
        }

        /// <summary>
        /// This getter writes every control back into the same LabTest instance and returns it.
        /// Read it only after the dialog closes with OK, because reading it on cancel still changes
        /// the object.
        /// </summary>
        internal LabTest EditedLabTest
        {
            get
            {
                // This (int) cast and the later ones drop any fractional part. For example, 12.7
                // becomes 12.
                this.labTest.NumericCode = (int)this.numericCodeUpDown.Value;
                // Code and the other string properties return trimmed text. "  AB1 " is stored as
                // "AB1".
                this.labTest.Code = this.Code;
                this.labTest.RegionaleCode = this.RegionalCode;
                this.labTest.Description = this.TestName;
                this.labTest.OfficialDescription = this.OfficialDescription;
                this.labTest.Notes = this.Notes;
                this.labTest.Hidden = this.hiddenCheckBox.Checked;
                // Decimal to float can lose precision. With 2 decimal places, 12.34 may be stored
                // as 12.3400002.
                this.labTest.DefaultPrivatePrice = (float)this.privatePriceUpDown.Value;
                // The byte cast relies on the VAT control's range, which comes from resources,
                // staying within 0..255.
                this.labTest.DefaultPrivateVAT = (byte)this.privateVatUpDown.Value;
                this.labTest.DaysRequired=(int) this.daysRequiredUpDown.Value;
                // The as-casts give null when the combo holds no selection. The sentinels are
                // mapped to null too, so null always means no link.
                this.labTest.BloodSample = this.bloodSampleComboBox.SelectedItem as LabTest;
                if (this.labTest.BloodSample == LabTest.NoBloodSample)
                {
                    this.labTest.BloodSample = null;
                }
                this.labTest.LabMaterial = this.labMaterialComboBox.SelectedItem as LabMaterial;
                if (this.labTest.LabMaterial == LabTest.NoLabMaterial)
                {
                    this.labTest.LabMaterial = null;
                }
                // The quantity is stored even when the material above has been reset to null.
                this.labTest.LabMaterialQuantity = (int)this.labMaterialQuantityUpDown.Value;
                return this.labTest;
            }
        }

        /// <summary>
        /// DialogResult.None keeps the modal dialog open after a failed check, so the user can
        /// correct the fields.
        /// </summary>
        private void okButton_Click(object sender, System.EventArgs e)
        {
            // ValidateFields also sets the error icons and shows the message, so this handler only
            // chooses the result.
            if (this.ValidateFields() == false)
            {
                this.DialogResult = DialogResult.None;
            }
            else
            {
                // Setting OK on a modal form closes it, and ShowDialog returns OK to the caller.
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Unlocking always enables both code fields. Relocking disables them again only when the
        /// test is in use, so a new test keeps editable codes.
        /// </summary>
        private void unlockCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            // The static flag is written before anything else, so the choice is already stored
            // even if the IsLabTestUsed query below throws.
            LabTestDialog.codesUnlocked = this.unlockCheckBox.Checked;
            if (LabTestDialog.codesUnlocked)
            {
                this.unlockCheckBox.Image = A.Resources.lock_open;
                // Chained assignment: both controls receive the same value.
                this.numericCodeUpDown.Enabled = this.codeTextBox.Enabled = true;
                return;
            }
            // The database is queried again on every relock rather than reusing the result from
            // LoadLabTest.
            if (this.labDatabase.IsLabTestUsed(this.labTest))
            {
                this.unlockCheckBox.Image = A.Resources.lock1;
                this.numericCodeUpDown.Enabled = this.codeTextBox.Enabled = false;
            }
            return;
        }

        /// <summary>
        /// Stops at the first failure and shows one message at a time. The checks for empty fields
        /// come before the uniqueness queries, so the database is never asked about an empty code.
        /// </summary>
        private bool ValidateFields()
        {
            // Clears every icon, including any left from an earlier failed attempt, so at most one
            // icon shows after this run.
            this.errorProvider.Clear();
            // The getters trim their text, so a value made only of whitespace counts as missing.
            if (this.TestName == "")
            {
                this.errorProvider.SetError(this.testNameTextBox, A.Resources.TestoMancante);
                DialogResult testNameResult = MessageBox.Show(A.Resources.TestoMancante);
                // All the required text fields are on the general tab, which is index 0, so it is
                // brought forward to show the error icon.
                this.tabControl.SelectedIndex = 0;
                return false;
            }
            // Checked after the test name. A dialog with both fields empty first reports only the
            // name, and reports the code on the next OK.
            if (this.Code == "")
            {
                this.errorProvider.SetError(this.codeTextBox, A.Resources.TestoMancante);
                DialogResult codeResult = MessageBox.Show(A.Resources.TestoMancante);
                this.tabControl.SelectedIndex = 0;
                return false;
            }
            if (this.OfficialDescription == "")
            {
                this.errorProvider.SetError(this.officialDescriptionTextBox, A.Resources.TestoMancante);
                DialogResult officialDescriptionResult = MessageBox.Show(A.Resources.TestoMancante);
                this.tabControl.SelectedIndex = 0;
                return false;
            }
            // The test's own ID is passed so that a test keeping its own code does not clash with
            // itself.
            if (this.labDatabase.CodeExists(this.Code, this.labTest.ID))
            {
                // The code box is inside codesGroupBox on the general page.
                this.errorProvider.SetError(this.codeTextBox, A.Resources.CodeAlreadyUsed);
                DialogResult codeUsedResult = MessageBox.Show(A.Resources.CodeAlreadyUsed);
                return false;
            }
            // Zero is rejected as a numeric code. The control allows values from its minimum up to
            // 100000.
            if (this.numericCodeUpDown.Value == 0)
            {
                this.errorProvider.SetError(this.numericCodeUpDown, A.Resources.InvalidValue);
                DialogResult invalidValueResult = MessageBox.Show(A.Resources.InvalidValue);
                return false;
            }
            // Reached only when the value is non-zero, so zero never reaches the database query.
            if (this.labDatabase.NumericCodeExists((int)this.numericCodeUpDown.Value, this.labTest.ID))
            {
                this.errorProvider.SetError(this.numericCodeUpDown, A.Resources.CodeAlreadyUsed);
                DialogResult numericCodeUsedResult = MessageBox.Show(A.Resources.CodeAlreadyUsed);
                return false;
            }
            // Regional code, notes, prices, days and sample links are not checked. Any value the
            // controls allow passes.
            return true;
        }

        /// <summary>
        /// TestCode
        /// </summary>
        public string Code
        {
            get
            {
                // Trimmed, so the uniqueness check and the stored code both ignore leading and
                // trailing spaces.
                return this.codeTextBox.Text.Trim();
            }
        }

        /// <summary>
        /// TestName
        /// </summary>
        public string TestName
        {
            get
            {
                // Trimmed text is also used by the empty check in ValidateFields, so "   " fails
                // as missing.
                return this.testNameTextBox.Text.Trim();
            }
        }

        /// <summary>
        /// RegionalCode
        /// </summary>
        public string RegionalCode
        {
            get
            {
                // Optional. An empty string here passes validation and is stored as it is.
                return this.regionalCodeTextBox.Text.Trim();
            }
        }

        /// <summary>
        /// TestNotes
        /// </summary>
        public string Notes
        {
            get
            {
                // Optional. It may be stored as an empty string.
                return this.notesTextBox.Text.Trim();
            }
        }

        /// <summary>
        /// OfficialDescription
        /// </summary>
        public string OfficialDescription
        {
            get
            {
                return this.officialDescriptionTextBox.Text.Trim();
            }
        }

        /// <summary>
        /// Releasing components also releases the errorProvider. base.Dispose then releases the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                    this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Must run first in the constructor, because it creates every control the other methods
        /// use. It also loads the layout and text from resources, sets the numeric code maximum to
        /// 100000 and the price maximum to 10000 with two decimals, and makes both combos drop-down
        /// lists so only listed items can be chosen. It sets the lock image and wires the OK and
        /// unlock handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LabTestDialog));
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.codesGroupBox = new System.Windows.Forms.GroupBox();
            this.unlockCheckBox = new System.Windows.Forms.CheckBox();
            this.regionalCodeLabel = new System.Windows.Forms.Label();
            this.regionalCodeTextBox = new System.Windows.Forms.TextBox();
            this.numericCodeLabel = new System.Windows.Forms.Label();
            this.numericCodeUpDown = new System.Windows.Forms.NumericUpDown();
            this.codeTextBox = new System.Windows.Forms.TextBox();
            this.codeLabel = new System.Windows.Forms.Label();
            this.descriptionGroupBox = new System.Windows.Forms.GroupBox();
            this.officialDescriptionLabel = new System.Windows.Forms.Label();
            this.officialDescriptionTextBox = new System.Windows.Forms.TextBox();
            this.testNameLabel = new System.Windows.Forms.Label();
            this.testNameTextBox = new System.Windows.Forms.TextBox();
            this.priceGroupBox = new System.Windows.Forms.GroupBox();
            this.privateVatUpDown = new System.Windows.Forms.NumericUpDown();
            this.privateVatLabel = new System.Windows.Forms.Label();
            this.privatePriceUpDown = new System.Windows.Forms.NumericUpDown();
            this.privatePriceLabel = new System.Windows.Forms.Label();
            this.daysRequiredUpDown = new System.Windows.Forms.NumericUpDown();
            this.daysRequiredLabel = new System.Windows.Forms.Label();
            this.hiddenCheckBox = new System.Windows.Forms.CheckBox();
            this.notesGroupBox = new System.Windows.Forms.GroupBox();
            this.notesLabel = new System.Windows.Forms.Label();
            this.notesTextBox = new System.Windows.Forms.TextBox();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.generalTabPage = new System.Windows.Forms.TabPage();
            this.detailsTabPage = new System.Windows.Forms.TabPage();
            this.sampleTabPage = new System.Windows.Forms.TabPage();
            this.labMaterialGroupBox = new System.Windows.Forms.GroupBox();
            this.labMaterialQuantityUpDown = new System.Windows.Forms.NumericUpDown();
            this.labMaterialQuantityLabel = new System.Windows.Forms.Label();
            this.labMaterialComboBox = new System.Windows.Forms.ComboBox();
            this.labMaterialLabel = new System.Windows.Forms.Label();
            this.bloodSampleGroupBox = new System.Windows.Forms.GroupBox();
            this.bloodSampleComboBox = new System.Windows.Forms.ComboBox();
            this.bloodSampleLabel = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.codesGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericCodeUpDown)).BeginInit();
            this.descriptionGroupBox.SuspendLayout();
            this.priceGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.privateVatUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.privatePriceUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.daysRequiredUpDown)).BeginInit();
            this.notesGroupBox.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.generalTabPage.SuspendLayout();
            this.detailsTabPage.SuspendLayout();
            this.sampleTabPage.SuspendLayout();
            this.labMaterialGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.labMaterialQuantityUpDown)).BeginInit();
            this.bloodSampleGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.errorProvider.SetError(this.cancelButton, resources.GetString("cancelButton.Error"));
            this.errorProvider.SetIconAlignment(this.cancelButton, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cancelButton.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cancelButton, ((int)(resources.GetObject("cancelButton.IconPadding"))));
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.errorProvider.SetError(this.okButton, resources.GetString("okButton.Error"));
            this.errorProvider.SetIconAlignment(this.okButton, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("okButton.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.okButton, ((int)(resources.GetObject("okButton.IconPadding"))));
            this.okButton.Name = "okButton";
            this.okButton.Text = A.Resources.Ok;
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // codesGroupBox
            // 
            resources.ApplyResources(this.codesGroupBox, "codesGroupBox");
            this.codesGroupBox.Controls.Add(this.unlockCheckBox);
            this.codesGroupBox.Controls.Add(this.regionalCodeLabel);
            this.codesGroupBox.Controls.Add(this.regionalCodeTextBox);
            this.codesGroupBox.Controls.Add(this.numericCodeLabel);
            this.codesGroupBox.Controls.Add(this.numericCodeUpDown);
            this.codesGroupBox.Controls.Add(this.codeTextBox);
            this.codesGroupBox.Controls.Add(this.codeLabel);
            this.errorProvider.SetError(this.codesGroupBox, resources.GetString("codesGroupBox.Error"));
            this.errorProvider.SetIconAlignment(this.codesGroupBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("codesGroupBox.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.codesGroupBox, ((int)(resources.GetObject("codesGroupBox.IconPadding"))));
            this.codesGroupBox.Name = "codesGroupBox";
            this.codesGroupBox.TabStop = false;
            // 
            // unlockCheckBox
            // 
            resources.ApplyResources(this.unlockCheckBox, "unlockCheckBox");
            this.errorProvider.SetError(this.unlockCheckBox, resources.GetString("unlockCheckBox.Error"));
            this.errorProvider.SetIconAlignment(this.unlockCheckBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("unlockCheckBox.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.unlockCheckBox, ((int)(resources.GetObject("unlockCheckBox.IconPadding"))));
            this.unlockCheckBox.Image = A.Resources.lock1;
            this.unlockCheckBox.Name = "unlockCheckBox";
            this.unlockCheckBox.UseVisualStyleBackColor = true;
            this.unlockCheckBox.CheckedChanged += new System.EventHandler(this.unlockCheckBox_CheckedChanged);
            // 
            // regionalCodeLabel
            // 
            resources.ApplyResources(this.regionalCodeLabel, "regionalCodeLabel");
            this.errorProvider.SetError(this.regionalCodeLabel, resources.GetString("regionalCodeLabel.Error"));
            this.errorProvider.SetIconAlignment(this.regionalCodeLabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("regionalCodeLabel.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.regionalCodeLabel, ((int)(resources.GetObject("regionalCodeLabel.IconPadding"))));
            this.regionalCodeLabel.Name = "regionalCodeLabel";
            // 
            // regionalCodeTextBox
            // 
            resources.ApplyResources(this.regionalCodeTextBox, "regionalCodeTextBox");
            this.errorProvider.SetError(this.regionalCodeTextBox, resources.GetString("regionalCodeTextBox.Error"));
            this.errorProvider.SetIconAlignment(this.regionalCodeTextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("regionalCodeTextBox.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.regionalCodeTextBox, ((int)(resources.GetObject("regionalCodeTextBox.IconPadding"))));
            this.regionalCodeTextBox.Name = "regionalCodeTextBox";
            // 
            // numericCodeLabel
            // 
            resources.ApplyResources(this.numericCodeLabel, "numericCodeLabel");
            this.errorProvider.SetError(this.numericCodeLabel, resources.GetString("numericCodeLabel.Error"));
            this.errorProvider.SetIconAlignment(this.numericCodeLabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("numericCodeLabel.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.numericCodeLabel, ((int)(resources.GetObject("numericCodeLabel.IconPadding"))));
            this.numericCodeLabel.Name = "numericCodeLabel";
            // 
            // numericCodeUpDown
            // 
            resources.ApplyResources(this.numericCodeUpDown, "numericCodeUpDown");
            this.errorProvider.SetError(this.numericCodeUpDown, resources.GetString("numericCodeUpDown.Error"));
            this.errorProvider.SetIconAlignment(this.numericCodeUpDown, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("numericCodeUpDown.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.numericCodeUpDown, ((int)(resources.GetObject("numericCodeUpDown.IconPadding"))));
            this.numericCodeUpDown.Maximum = new decimal(new int[] { 100000, 0, 0, 0});
            this.numericCodeUpDown.Name = "numericCodeUpDown";
            // 
            // codeTextBox
            // 
            resources.ApplyResources(this.codeTextBox, "codeTextBox");
            this.errorProvider.SetError(this.codeTextBox, resources.GetString("codeTextBox.Error"));
            this.errorProvider.SetIconAlignment(this.codeTextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("codeTextBox.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.codeTextBox, ((int)(resources.GetObject("codeTextBox.IconPadding"))));
            this.codeTextBox.Name = "codeTextBox";
            // 
            // codeLabel
            // 
            resources.ApplyResources(this.codeLabel, "codeLabel");
            this.errorProvider.SetError(this.codeLabel, resources.GetString("codeLabel.Error"));
            this.errorProvider.SetIconAlignment(this.codeLabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("codeLabel.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.codeLabel, ((int)(resources.GetObject("codeLabel.IconPadding"))));
            this.codeLabel.Name = "codeLabel";
            // 
            // descriptionGroupBox
            // 
            resources.ApplyResources(this.descriptionGroupBox, "descriptionGroupBox");
            this.descriptionGroupBox.Controls.Add(this.officialDescriptionLabel);
            this.descriptionGroupBox.Controls.Add(this.officialDescriptionTextBox);
            this.descriptionGroupBox.Controls.Add(this.testNameLabel);
            this.descriptionGroupBox.Controls.Add(this.testNameTextBox);
            this.errorProvider.SetError(this.descriptionGroupBox, resources.GetString("descriptionGroupBox.Error"));
            this.errorProvider.SetIconAlignment(this.descriptionGroupBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("descriptionGroupBox.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.descriptionGroupBox, ((int)(resources.GetObject("descriptionGroupBox.IconPadding"))));
            this.descriptionGroupBox.Name = "descriptionGroupBox";
            this.descriptionGroupBox.TabStop = false;
            // 
            // officialDescriptionLabel
            // 
            resources.ApplyResources(this.officialDescriptionLabel, "officialDescriptionLabel");
            this.errorProvider.SetError(this.officialDescriptionLabel, resources.GetString("officialDescriptionLabel.Error"));
            this.errorProvider.SetIconAlignment(this.officialDescriptionLabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("officialDescriptionLabel.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.officialDescriptionLabel, ((int)(resources.GetObject("officialDescriptionLabel.IconPadding"))));
            this.officialDescriptionLabel.Name = "officialDescriptionLabel";
            // 
            // officialDescriptionTextBox
            // 
            resources.ApplyResources(this.officialDescriptionTextBox, "officialDescriptionTextBox");
            this.errorProvider.SetError(this.officialDescriptionTextBox, resources.GetString("officialDescriptionTextBox.Error"));
            this.errorProvider.SetIconAlignment(this.officialDescriptionTextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("officialDescriptionTextBox.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.officialDescriptionTextBox, ((int)(resources.GetObject("officialDescriptionTextBox.IconPadding"))));
            this.officialDescriptionTextBox.Name = "officialDescriptionTextBox";
            // 
            // testNameLabel
            // 
            resources.ApplyResources(this.testNameLabel, "testNameLabel");
            this.errorProvider.SetError(this.testNameLabel, resources.GetString("testNameLabel.Error"));
            this.errorProvider.SetIconAlignment(this.testNameLabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("testNameLabel.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.testNameLabel, ((int)(resources.GetObject("testNameLabel.IconPadding"))));
            this.testNameLabel.Name = "testNameLabel";
            // 
            // testNameTextBox
            // 
            resources.ApplyResources(this.testNameTextBox, "testNameTextBox");
            this.errorProvider.SetError(this.testNameTextBox, resources.GetString("testNameTextBox.Error"));
            this.errorProvider.SetIconAlignment(this.testNameTextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("testNameTextBox.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.testNameTextBox, ((int)(resources.GetObject("testNameTextBox.IconPadding"))));
            this.testNameTextBox.Name = "testNameTextBox";
            // 
            // priceGroupBox
            // 
            resources.ApplyResources(this.priceGroupBox, "priceGroupBox");
            this.priceGroupBox.Controls.Add(this.privateVatUpDown);
            this.priceGroupBox.Controls.Add(this.privateVatLabel);
            this.priceGroupBox.Controls.Add(this.privatePriceUpDown);
            this.priceGroupBox.Controls.Add(this.privatePriceLabel);
            this.priceGroupBox.Controls.Add(this.daysRequiredUpDown);
            this.priceGroupBox.Controls.Add(this.daysRequiredLabel);
            this.errorProvider.SetError(this.priceGroupBox, resources.GetString("priceGroupBox.Error"));
            this.errorProvider.SetIconAlignment(this.priceGroupBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("priceGroupBox.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.priceGroupBox, ((int)(resources.GetObject("priceGroupBox.IconPadding"))));
            this.priceGroupBox.Name = "priceGroupBox";
            this.priceGroupBox.TabStop = false;
            // 
            // privateVatUpDown
            // 
            resources.ApplyResources(this.privateVatUpDown, "privateVatUpDown");
            this.errorProvider.SetError(this.privateVatUpDown, resources.GetString("privateVatUpDown.Error"));
            this.errorProvider.SetIconAlignment(this.privateVatUpDown, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("privateVatUpDown.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.privateVatUpDown, ((int)(resources.GetObject("privateVatUpDown.IconPadding"))));
            this.privateVatUpDown.Name = "privateVatUpDown";
            // 
            // privateVatLabel
            // 
            resources.ApplyResources(this.privateVatLabel, "privateVatLabel");
            this.errorProvider.SetError(this.privateVatLabel, resources.GetString("privateVatLabel.Error"));
            this.errorProvider.SetIconAlignment(this.privateVatLabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("privateVatLabel.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.privateVatLabel, ((int)(resources.GetObject("privateVatLabel.IconPadding"))));
            this.privateVatLabel.Name = "privateVatLabel";
            // 
            // privatePriceUpDown
            // 
            resources.ApplyResources(this.privatePriceUpDown, "privatePriceUpDown");
            this.privatePriceUpDown.DecimalPlaces = 2;
            this.errorProvider.SetError(this.privatePriceUpDown, resources.GetString("privatePriceUpDown.Error"));
            this.errorProvider.SetIconAlignment(this.privatePriceUpDown, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("privatePriceUpDown.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.privatePriceUpDown, ((int)(resources.GetObject("privatePriceUpDown.IconPadding"))));
            this.privatePriceUpDown.Maximum = new decimal(new int[] { 10000, 0, 0, 0});
            this.privatePriceUpDown.Name = "privatePriceUpDown";
            // 
            // privatePriceLabel
            // 
            resources.ApplyResources(this.privatePriceLabel, "privatePriceLabel");
            this.errorProvider.SetError(this.privatePriceLabel, resources.GetString("privatePriceLabel.Error"));
            this.errorProvider.SetIconAlignment(this.privatePriceLabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("privatePriceLabel.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.privatePriceLabel, ((int)(resources.GetObject("privatePriceLabel.IconPadding"))));
            this.privatePriceLabel.Name = "privatePriceLabel";
            // 
            // daysRequiredUpDown
            // 
            resources.ApplyResources(this.daysRequiredUpDown, "daysRequiredUpDown");
            this.errorProvider.SetError(this.daysRequiredUpDown, resources.GetString("daysRequiredUpDown.Error"));
            this.errorProvider.SetIconAlignment(this.daysRequiredUpDown, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("daysRequiredUpDown.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.daysRequiredUpDown, ((int)(resources.GetObject("daysRequiredUpDown.IconPadding"))));
            this.daysRequiredUpDown.Name = "daysRequiredUpDown";
            // 
            // daysRequiredLabel
            // 
            resources.ApplyResources(this.daysRequiredLabel, "daysRequiredLabel");
            this.errorProvider.SetError(this.daysRequiredLabel, resources.GetString("daysRequiredLabel.Error"));
            this.errorProvider.SetIconAlignment(this.daysRequiredLabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("daysRequiredLabel.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.daysRequiredLabel, ((int)(resources.GetObject("daysRequiredLabel.IconPadding"))));
            this.daysRequiredLabel.Name = "daysRequiredLabel";
            // 
            // hiddenCheckBox
            // 
            resources.ApplyResources(this.hiddenCheckBox, "hiddenCheckBox");
            this.errorProvider.SetError(this.hiddenCheckBox, resources.GetString("hiddenCheckBox.Error"));
            this.errorProvider.SetIconAlignment(this.hiddenCheckBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("hiddenCheckBox.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.hiddenCheckBox, ((int)(resources.GetObject("hiddenCheckBox.IconPadding"))));
            this.hiddenCheckBox.Name = "hiddenCheckBox";
            this.hiddenCheckBox.UseVisualStyleBackColor = true;
            // 
            // notesGroupBox
            // 
            resources.ApplyResources(this.notesGroupBox, "notesGroupBox");
            this.notesGroupBox.Controls.Add(this.notesLabel);
            this.notesGroupBox.Controls.Add(this.notesTextBox);
            this.errorProvider.SetError(this.notesGroupBox, resources.GetString("notesGroupBox.Error"));
            this.errorProvider.SetIconAlignment(this.notesGroupBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("notesGroupBox.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.notesGroupBox, ((int)(resources.GetObject("notesGroupBox.IconPadding"))));
            this.notesGroupBox.Name = "notesGroupBox";
            this.notesGroupBox.TabStop = false;
            // 
            // notesLabel
            // 
            resources.ApplyResources(this.notesLabel, "notesLabel");
            this.errorProvider.SetError(this.notesLabel, resources.GetString("notesLabel.Error"));
            this.errorProvider.SetIconAlignment(this.notesLabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("notesLabel.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.notesLabel, ((int)(resources.GetObject("notesLabel.IconPadding"))));
            this.notesLabel.Name = "notesLabel";
            // 
            // notesTextBox
            // 
            resources.ApplyResources(this.notesTextBox, "notesTextBox");
            this.errorProvider.SetError(this.notesTextBox, resources.GetString("notesTextBox.Error"));
            this.errorProvider.SetIconAlignment(this.notesTextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("notesTextBox.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.notesTextBox, ((int)(resources.GetObject("notesTextBox.IconPadding"))));
            this.notesTextBox.Name = "notesTextBox";
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Controls.Add(this.generalTabPage);
            this.tabControl.Controls.Add(this.detailsTabPage);
            this.tabControl.Controls.Add(this.sampleTabPage);
            this.errorProvider.SetError(this.tabControl, resources.GetString("tabControl.Error"));
            this.errorProvider.SetIconAlignment(this.tabControl, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabControl.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.tabControl, ((int)(resources.GetObject("tabControl.IconPadding"))));
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            // 
            // generalTabPage
            // 
            resources.ApplyResources(this.generalTabPage, "generalTabPage");
            this.generalTabPage.Controls.Add(this.descriptionGroupBox);
            this.generalTabPage.Controls.Add(this.codesGroupBox);
            this.errorProvider.SetError(this.generalTabPage, resources.GetString("generalTabPage.Error"));
            this.errorProvider.SetIconAlignment(this.generalTabPage, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("generalTabPage.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.generalTabPage, ((int)(resources.GetObject("generalTabPage.IconPadding"))));
            this.generalTabPage.Name = "generalTabPage";
            this.generalTabPage.UseVisualStyleBackColor = true;
            // 
            // detailsTabPage
            // 
            resources.ApplyResources(this.detailsTabPage, "detailsTabPage");
            this.detailsTabPage.Controls.Add(this.notesGroupBox);
            this.detailsTabPage.Controls.Add(this.priceGroupBox);
            this.errorProvider.SetError(this.detailsTabPage, resources.GetString("detailsTabPage.Error"));
            this.errorProvider.SetIconAlignment(this.detailsTabPage, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("detailsTabPage.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.detailsTabPage, ((int)(resources.GetObject("detailsTabPage.IconPadding"))));
            this.detailsTabPage.Name = "detailsTabPage";
            this.detailsTabPage.UseVisualStyleBackColor = true;
            // 
            // sampleTabPage
            // 
            resources.ApplyResources(this.sampleTabPage, "sampleTabPage");
            this.sampleTabPage.Controls.Add(this.labMaterialGroupBox);
            this.sampleTabPage.Controls.Add(this.bloodSampleGroupBox);
            this.errorProvider.SetError(this.sampleTabPage, resources.GetString("sampleTabPage.Error"));
            this.errorProvider.SetIconAlignment(this.sampleTabPage, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("sampleTabPage.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.sampleTabPage, ((int)(resources.GetObject("sampleTabPage.IconPadding"))));
            this.sampleTabPage.Name = "sampleTabPage";
            this.sampleTabPage.UseVisualStyleBackColor = true;
            // 
            // labMaterialGroupBox
            // 
            resources.ApplyResources(this.labMaterialGroupBox, "labMaterialGroupBox");
            this.labMaterialGroupBox.Controls.Add(this.labMaterialQuantityUpDown);
            this.labMaterialGroupBox.Controls.Add(this.labMaterialQuantityLabel);
            this.labMaterialGroupBox.Controls.Add(this.labMaterialComboBox);
            this.labMaterialGroupBox.Controls.Add(this.labMaterialLabel);
            this.errorProvider.SetError(this.labMaterialGroupBox, resources.GetString("labMaterialGroupBox.Error"));
            this.errorProvider.SetIconAlignment(this.labMaterialGroupBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labMaterialGroupBox.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labMaterialGroupBox, ((int)(resources.GetObject("labMaterialGroupBox.IconPadding"))));
            this.labMaterialGroupBox.Name = "labMaterialGroupBox";
            this.labMaterialGroupBox.TabStop = false;
            // 
            // labMaterialQuantityUpDown
            // 
            resources.ApplyResources(this.labMaterialQuantityUpDown, "labMaterialQuantityUpDown");
            this.errorProvider.SetError(this.labMaterialQuantityUpDown, resources.GetString("labMaterialQuantityUpDown.Error"));
            this.errorProvider.SetIconAlignment(this.labMaterialQuantityUpDown, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labMaterialQuantityUpDown.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labMaterialQuantityUpDown, ((int)(resources.GetObject("labMaterialQuantityUpDown.IconPadding"))));
            this.labMaterialQuantityUpDown.Name = "labMaterialQuantityUpDown";
            // 
            // labMaterialQuantityLabel
            // 
            resources.ApplyResources(this.labMaterialQuantityLabel, "labMaterialQuantityLabel");
            this.errorProvider.SetError(this.labMaterialQuantityLabel, resources.GetString("labMaterialQuantityLabel.Error"));
            this.errorProvider.SetIconAlignment(this.labMaterialQuantityLabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labMaterialQuantityLabel.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labMaterialQuantityLabel, ((int)(resources.GetObject("labMaterialQuantityLabel.IconPadding"))));
            this.labMaterialQuantityLabel.Name = "labMaterialQuantityLabel";
            // 
            // labMaterialComboBox
            // 
            resources.ApplyResources(this.labMaterialComboBox, "labMaterialComboBox");
            this.labMaterialComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider.SetError(this.labMaterialComboBox, resources.GetString("labMaterialComboBox.Error"));
            this.labMaterialComboBox.FormattingEnabled = true;
            this.errorProvider.SetIconAlignment(this.labMaterialComboBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labMaterialComboBox.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labMaterialComboBox, ((int)(resources.GetObject("labMaterialComboBox.IconPadding"))));
            this.labMaterialComboBox.Name = "labMaterialComboBox";
            // 
            // labMaterialLabel
            // 
            resources.ApplyResources(this.labMaterialLabel, "labMaterialLabel");
            this.errorProvider.SetError(this.labMaterialLabel, resources.GetString("labMaterialLabel.Error"));
            this.errorProvider.SetIconAlignment(this.labMaterialLabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labMaterialLabel.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.labMaterialLabel, ((int)(resources.GetObject("labMaterialLabel.IconPadding"))));
            this.labMaterialLabel.Name = "labMaterialLabel";
            // 
            // bloodSampleGroupBox
            // 
            resources.ApplyResources(this.bloodSampleGroupBox, "bloodSampleGroupBox");
            this.bloodSampleGroupBox.Controls.Add(this.bloodSampleComboBox);
            this.bloodSampleGroupBox.Controls.Add(this.bloodSampleLabel);
            this.errorProvider.SetError(this.bloodSampleGroupBox, resources.GetString("bloodSampleGroupBox.Error"));
            this.errorProvider.SetIconAlignment(this.bloodSampleGroupBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("bloodSampleGroupBox.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.bloodSampleGroupBox, ((int)(resources.GetObject("bloodSampleGroupBox.IconPadding"))));
            this.bloodSampleGroupBox.Name = "bloodSampleGroupBox";
            this.bloodSampleGroupBox.TabStop = false;
            // 
            // bloodSampleComboBox
            // 
            resources.ApplyResources(this.bloodSampleComboBox, "bloodSampleComboBox");
            this.bloodSampleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider.SetError(this.bloodSampleComboBox, resources.GetString("bloodSampleComboBox.Error"));
            this.bloodSampleComboBox.FormattingEnabled = true;
            this.errorProvider.SetIconAlignment(this.bloodSampleComboBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("bloodSampleComboBox.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.bloodSampleComboBox, ((int)(resources.GetObject("bloodSampleComboBox.IconPadding"))));
            this.bloodSampleComboBox.Name = "bloodSampleComboBox";
            // 
            // bloodSampleLabel
            // 
            resources.ApplyResources(this.bloodSampleLabel, "bloodSampleLabel");
            this.errorProvider.SetError(this.bloodSampleLabel, resources.GetString("bloodSampleLabel.Error"));
            this.errorProvider.SetIconAlignment(this.bloodSampleLabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("bloodSampleLabel.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.bloodSampleLabel, ((int)(resources.GetObject("bloodSampleLabel.IconPadding"))));
            this.bloodSampleLabel.Name = "bloodSampleLabel";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            resources.ApplyResources(this.errorProvider, "errorProvider");
            // 
            // LabTestDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.hiddenCheckBox);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "LabTestDialog";
            this.codesGroupBox.ResumeLayout(false);
            this.codesGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericCodeUpDown)).EndInit();
            this.descriptionGroupBox.ResumeLayout(false);
            this.descriptionGroupBox.PerformLayout();
            this.priceGroupBox.ResumeLayout(false);
            this.priceGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.privateVatUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.privatePriceUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.daysRequiredUpDown)).EndInit();
            this.notesGroupBox.ResumeLayout(false);
            this.notesGroupBox.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.generalTabPage.ResumeLayout(false);
            this.detailsTabPage.ResumeLayout(false);
            this.sampleTabPage.ResumeLayout(false);
            this.labMaterialGroupBox.ResumeLayout(false);
            this.labMaterialGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.labMaterialQuantityUpDown)).EndInit();
            this.bloodSampleGroupBox.ResumeLayout(false);
            this.bloodSampleGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    #endregion Windows Form Designer generated code
    }
}
