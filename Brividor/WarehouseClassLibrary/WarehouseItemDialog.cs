/*
 * A modal Windows Forms editor for one warehouse item: the constructor copies the item's fields
 * into the controls, the user edits them, and reading the WarehouseItem property copies the
 * control values back into that same object. The added and removed quantities drive a read-only
 * available count and stamp the last-added and last-removed dates. This happens whether they are
 * edited directly or changed through the add, subtract and set-availability sub-dialogs. Most
 * controls' change events set the Modified flag, which setAllFields clears once loading is done,
 * and edits to the code box also arm a duplicate-code check that runs on OK. OK also requires a
 * name and records new category and supplier texts in static lists that later dialogs start from.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Resources;
namespace Brividor.WarehouseClassLibrary
{
    /// <summary>
    /// Handler names often differ from the controls they serve; InitializeComponent is the place to
    /// see which control raises which handler.
    /// </summary>
    public class WarehouseItemDialog : Form
    {

        /// <summary>
        /// Shared by every instance for the life of the process. Each new dialog copies them into
        /// its combo boxes, so an entry added on OK shows up only in dialogs opened afterwards.
        /// </summary>
        private static List<string> category_quickList = new List<string>();
        /// <summary>
        /// Shared in the same way as the category list; entries are kept exactly as typed,
        /// untrimmed, and compared case-sensitively.
        /// </summary>
        private static List<string> supplier_quickList = new List<string>();

        /// <summary>
        /// The caller's own object, edited in place by taskItemAssignment rather than copied, so
        /// the caller sees every change made through it.
        /// </summary>
        WarehouseItem warehouseItem;

        //users may want to cancel their changes even if they made any changed
        private bool _Modified = false;

        /// <summary>
        /// Set only by edits to the code box, and cleared by setAllFields; while false,
        /// buttonOK_Click skips the existing-code lookup entirely.
        /// </summary>
        private bool _codeChanged = false;


        //booleans needed for event handling
        private bool _expirationDateChecked = false;
        
        //we need to query warehouse for new and old codes to check if we are using an already used code
        public event ExistingCodesHandler GetExistingCodesForAllDoctors;


        #region properties

        public WarehouseItem WarehouseItem
        {
            get
            {
                // Every read writes the current control values back into the same item object
                // passed to the constructor. Reading this property after Cancel still overwrites
                // that item.
                return taskItemAssignment(); //make sure changes are applied
            }
        }

        /// <summary>
        /// The setter lets the owner reset or force the flag; the dialog itself sets it from almost
        /// every change event, including changes made by the quantity sub-dialogs.
        /// </summary>
        public bool Modified
        {
            get { return _Modified; }
            set { _Modified = value; }
        }

        /// <summary>
        /// Returns the live static list, not a copy, so adding to or clearing it changes what every
        /// dialog opened afterwards offers.
        /// </summary>
        public static List<string> CategoryQuickList
        {
            get { return WarehouseItemDialog.category_quickList; }
        }

        public static List<string> SupplierQuickList
        {
            get { return WarehouseItemDialog.supplier_quickList; }
        }

        #endregion

        #region constructors

        /// <summary>
        /// The billing group is only hidden without permission, and its values are still loaded and
        /// written back.
        /// </summary>
        public WarehouseItemDialog(WarehouseItem item, bool billingPermission)
        {
            // Must run first, because every control field is null until it is created and wired
            // here.
            InitializeComponent();
            comboBox_category.Items.AddRange(category_quickList.ToArray());
            // The lists are loaded before setAllFields so the item's own category and supplier can
            // match a list entry; both boxes are Sorted, so entries appear alphabetically.
            comboBox_supplier.Items.AddRange(supplier_quickList.ToArray());

            warehouseItem = item;
            setAllFields();

            // Set after loading, so hidden billing controls still hold the item's values and
            // taskItemAssignment still writes them back.
            groupBox_billing.Visible = billingPermission;
            

        }

        #endregion


        /// <summary>
        /// Names, codes, category, unit and supplier are trimmed, but the description fields are
        /// stored exactly as typed.
        /// </summary>
        private WarehouseItem taskItemAssignment()
        {
            warehouseItem.Name = textBox_Name.Text.Trim();
            warehouseItem.Code = textBox_Code.Text.Trim();
            warehouseItem.BarCode = textBox_BarCode.Text.Trim();
            warehouseItem.Category = comboBox_category.Text.Trim();

            warehouseItem.UnitName = textBox_UnitName.Text.Trim();

            // Control values are decimals and go back as float, so a value such as 0.1 is stored
            // as its nearest float rather than exactly.
            warehouseItem.QuantityAdded = (float)numericUpDown_QuantityAdded.Value;
            warehouseItem.QuantityRemoved = (float)numericUpDown_QuantityRemoved.Value;
            warehouseItem.DefaultStep = (float)numericUpDown_defaultStep.Value;
            warehouseItem.WarningTreshold = (float)numericUpDown_warningTreshold.Value;

            warehouseItem.AvailableForRetail = radioButton_availableRetail.Checked;
            warehouseItem.CostRetail = (float)numericUpDownRetailCost.Value;
            warehouseItem.CostInternal = (float)numericUpDownInternalCost.Value;
            warehouseItem.CustomVAT = (float)numericUpDown_customVat.Value;         

            warehouseItem.SupplierName = comboBox_supplier.Text.Trim();

            // These hold whatever the pickers show, including DateTime.Now stamps made by quantity
            // changes during this session.
            warehouseItem.FirstAdded = dateTimePicker_firstAdded.Value;
            warehouseItem.LastAdded = dateTimePicker_lastAdded.Value;
            warehouseItem.LastRemoved = dateTimePicker_lastRemoved.Value;

            // An unchecked box stores no expiration date at all, whatever the picker shows.
            if (checkBox_expiration.Checked)
            {
                warehouseItem.ExpirationDate = dateTimePicker_expiration.Value;
            }
            else
            {
                warehouseItem.ExpirationDate = null;
            }

            warehouseItem.Description = textBox_shortDescription.Text;
            warehouseItem.LongDescription = textBox_longDescription.Text;
            warehouseItem.Dosage = textBox_dosage.Text;
            warehouseItem.Pathology = textBox_pathology.Text;

            warehouseItem.SupplyNotes = textBox_supplying.Text;

            return this.warehouseItem;
        }

        private void setAllFields()
        {
            textBox_Name.Text = warehouseItem.Name;
            textBox_Code.Text = warehouseItem.Code;
            textBox_BarCode.Text = warehouseItem.BarCode;
            comboBox_category.Text = warehouseItem.Category;

            textBox_UnitName.Text = warehouseItem.UnitName;

            // A NumericUpDown throws when given a value outside its Minimum and Maximum. Stored
            // amounts above 1,000,000 cannot be shown here.
            numericUpDown_QuantityAdded.Value = (decimal)warehouseItem.QuantityAdded;
            // Each assignment raises availableNumeric_ValueChanged. For 5 added and 2 removed,
            // available reads 5 after the line above and 3 after this one; removed still holds 0
            // when added is set, so the intermediate value stays in range.
            numericUpDown_QuantityRemoved.Value = (decimal)warehouseItem.QuantityRemoved;
            // Raises defaultStepNUD_ValueChanged, which copies the step into the quantity
            // increments; a stored step of 1 matches the designer default, so no event fires and
            // the increments stay 1.
            numericUpDown_defaultStep.Value = (decimal)warehouseItem.DefaultStep;
            numericUpDown_warningTreshold.Value = (decimal)warehouseItem.WarningTreshold;

            // Checking "available" unchecks "unavailable", and that raises
            // radioButtonRetail_CheckedChanged, which makes retail cost and VAT editable; an
            // unavailable item leaves the designer default, with both read-only.
            if (warehouseItem.AvailableForRetail)
            {
                radioButton_availableRetail.Checked = true;
            }
            else
            {
                radioButton_unavailableRetail.Checked = true;
            }

            numericUpDownRetailCost.Value = (decimal)warehouseItem.CostRetail;
            numericUpDownInternalCost.Value = (decimal) warehouseItem.CostInternal;
            // The VAT control keeps the NumericUpDown default range of 0 to 100, so a stored VAT
            // above 100 or below 0 throws here.
            numericUpDown_customVat.Value = (decimal)warehouseItem.CustomVAT;
            comboBox_supplier.Text = warehouseItem.SupplierName;

            // Stored dates must lie within the picker's MinDate and MaxDate; an unset DateTime,
            // with year 1, is outside that range and throws.
            dateTimePicker_firstAdded.Value = warehouseItem.FirstAdded;
            // This must come after the quantities are set. Changing the quantity controls stamps
            // the last-added and last-removed pickers with DateTime.Now, and these lines put the
            // stored dates back.
            dateTimePicker_lastAdded.Value = warehouseItem.LastAdded;
            dateTimePicker_lastRemoved.Value = warehouseItem.LastRemoved;

            // The picker keeps its own value when the item has no date, so ticking the box later
            // starts from that value.
            checkBox_expiration.Checked = warehouseItem.ExpirationDate.HasValue;

            // Only a real date is copied; assigning it raises the picker's ValueChanged, which
            // marks the dialog modified until the flag reset below.
            if (warehouseItem.ExpirationDate.HasValue) dateTimePicker_expiration.Value = warehouseItem.ExpirationDate.Value;

            textBox_shortDescription.Text = warehouseItem.Description;
            textBox_longDescription.Text = warehouseItem.LongDescription;

            textBox_dosage.Text = warehouseItem.Dosage;
            textBox_pathology.Text = warehouseItem.Pathology;

            textBox_supplying.Text = warehouseItem.SupplyNotes;

            // Filling the controls above raises their change events, which set both flags. They
            // must be cleared here, after all assignments, or every freshly opened item would look
            // edited and would trigger the duplicate-code check.
            _Modified = false;

            _codeChanged = false;
        }

        #region event handlers

        #region assortment

        #region increments

        /// <summary>
        /// Attached to the default-step control only. Setting the step to 0.5, for example, makes
        /// the arrows on the added, removed and available controls move by 0.5.
        /// </summary>
        private void defaultStepNUD_ValueChanged(object sender, EventArgs e)
        {
            decimal value = numericUpDown_defaultStep.Value;

            //we need to set increments for further actions
            numericUpDown_QuantityAdded.Increment = numericUpDown_QuantityRemoved.Increment = numericUpDown_AvailableQuantity.Increment = value;

            _Modified = true;
        }

        #endregion

        #region available

        //handle y event of computing availability from new and old values
        void availableNumeric_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Available is added minus removed, for example 5 added and 2 removed gives 3. The
                // control accepts -10,000,000 to 1,000,000. A difference outside that range makes
                // the Value setter throw, and the message is then shown through the error provider
                // instead of the value.
                numericUpDown_AvailableQuantity.Value = numericUpDown_QuantityAdded.Value - numericUpDown_QuantityRemoved.Value;
            }
            catch (Exception ex)
            {
                // The message stays on the error provider until something sets the error for that
                // control again.
                errorProvider_warning.SetError(numericUpDown_AvailableQuantity, ex.Message);
            }
            // Only a real change of added or removed moves its date to now. Changes to other
            // controls routed here leave the dates alone.
            if (sender == numericUpDown_QuantityAdded)
            {
                dateTimePicker_lastAdded.Value = DateTime.Now;
            }
            else if (sender == numericUpDown_QuantityRemoved)
            {
                dateTimePicker_lastRemoved.Value = DateTime.Now;
            }
            // Also runs while setAllFields loads the quantities; the flag is cleared again at the
            // end of that method.
            _Modified = true;

        }

        //add the calculated amount to the availability
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // The sub-dialog receives the current available count and step as floats;
            // AddedQuantity is read only when it returns OK, so Cancel leaves the counts
            // untouched.
            AddQuantityDialog addDialog = new AddQuantityDialog((float)numericUpDown_AvailableQuantity.Value, (float)numericUpDown_defaultStep.Value);

            if (addDialog.ShowDialog() == DialogResult.OK)
            {
                float result = addDialog.AddedQuantity;
                // Goes through the Value setter, so ValueChanged recomputes available and stamps
                // the last-added date; the new total must stay within 0 to 1,000,000 or the setter
                // throws.
                numericUpDown_QuantityAdded.Value += (decimal)result;
            }

            // A form shown with ShowDialog is hidden, not disposed, when it closes, so it is
            // released here.
            addDialog.Dispose();

        }

        //subtract the calculated amount to the availability
        private void buttonSub_Click(object sender, EventArgs e)
        {
            RemoveQuantityDialog subDialog = new RemoveQuantityDialog((float)numericUpDown_AvailableQuantity.Value, (float)numericUpDown_defaultStep.Value);

            if (subDialog.ShowDialog() == DialogResult.OK)
            {
                float result = subDialog.RemovedQuantity;
                // Same path as the add button, but it grows the removed total and stamps the
                // last-removed date.
                numericUpDown_QuantityRemoved.Value += (decimal)result;
            }
            subDialog.Dispose();
        }

        //compute the difference between the actual values and the specified ones
        private void buttonEqual_Click(object sender, EventArgs e)
        {
            // Read before the sub-dialog opens, so the difference is measured from the value shown
            // when the button was pressed.
            float availability = (float)numericUpDown_AvailableQuantity.Value;

            SetAvailabilityDialog setDialog = new SetAvailabilityDialog(availability, (float)numericUpDown_defaultStep.Value);

            if (setDialog.ShowDialog() == DialogResult.OK)
            {
                float result = setDialog.NewAvailability;

                //check if there is a difference and add it to the difference
                if (result > availability)
                {
                    // Only the difference is booked. With 10 available, a new value of 12 adds 2
                    // to added and a new value of 7 adds 3 to removed; an equal value changes
                    // nothing.
                    numericUpDown_QuantityAdded.Value += (decimal)(result - availability);
                }
                else if (result < availability)
                {
                    numericUpDown_QuantityRemoved.Value += (decimal)(availability - result);
                }


            }
            setDialog.Dispose();
        }

        #endregion

        private void comboBox_category_TextChanged(object sender, EventArgs e)
        {
            // Shared by the name, unit, bar code, category, supplier, description, dosage and
            // pathology boxes, so text edits in any of them only mark the dialog modified.
            _Modified = true;
        }

        private void textBox_UnitName_TextChanged(object sender, EventArgs e)
        {
            // Attached to the ValueChanged of the available, threshold, VAT, internal-cost and
            // retail-cost controls.
            _Modified = true;
        }

        /// <summary>
        /// This handler is the one attached to the code text box, so it is code edits that set
        /// _codeChanged. The name box is wired to the category handler and only marks the dialog
        /// modified.
        /// </summary>
        private void textBox_Name_TextChanged(object sender, EventArgs e)
        {
            _Modified = true;

            _codeChanged = true;
        }

        private void textBox_Code_TextChanged(object sender, EventArgs e)
        {
            _Modified = true;
        }

        private void textBox_BarCode_TextChanged(object sender, EventArgs e)
        {
            // Attached to the ValueChanged of all four date pickers, so any date change, including
            // a quantity-driven stamp, marks the dialog modified.
            _Modified = true;
        }

        private void checkBox_expiration_CheckedChanged(object sender, EventArgs e)
        {
            // Raised only when the box actually changes; the picker keeps its value while
            // disabled, so unticking and ticking again restores the earlier date.
            dateTimePicker_expiration.Enabled = checkBox_expiration.Checked;

            _Modified = true;
        }

        /// <summary>
        /// The question is asked once per dialog, on the first focus of any of the three date
        /// pickers. No locks all three for the rest of the dialog, and Yes makes them reachable by
        /// Tab.
        /// </summary>
        private void dateTimePicker_firstAdded_Enter(object sender, EventArgs e)
        {
            if (_expirationDateChecked) return;

            // Set before the message box, so any later Enter on any of the three pickers returns
            // at once, whichever answer was given.
            _expirationDateChecked = true;

            if (MessageBox.Show(UiResources.FixedDateWarningString, UiResources.WarningString, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                // Disabling blocks only the user; availableNumeric_ValueChanged can still stamp
                // the last-added and last-removed pickers afterwards.
                dateTimePicker_firstAdded.Enabled = dateTimePicker_lastAdded.Enabled = dateTimePicker_lastRemoved.Enabled = false;
            }
            else
            {
                // The designer leaves these three pickers out of the tab order, so before this
                // they can only be reached with the mouse.
                dateTimePicker_firstAdded.TabStop = dateTimePicker_lastAdded.TabStop = dateTimePicker_lastRemoved.TabStop = true;
            }
        }

        #endregion

        #region button click

        /// <summary>
        /// Setting DialogResult to None cancels the OK result assigned in the designer and keeps
        /// the dialog open for correction.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            //check if user supplien a code name
            if (textBox_Name.Text.Trim().Length == 0)
            {
                // Shows the warning icon beside the name box; OK is refused while the trimmed name
                // is empty, even if it contains spaces.
                errorProvider_warning.SetError(textBox_Name, UiResources.WarningString);
                this.DialogResult = DialogResult.None;
                return;
            }

            //check the code against the existing ones, but only if it really was modified by the user
            if (_codeChanged)
            {
                //get all existing codes to check againts the new one
                string code = textBox_Code.Text.Trim();
                // The map is keyed by code and its value text says where the code is used. The
                // check runs only when the code box was edited, so an unchanged duplicate code
                // passes silently.
                Dictionary<string, string> allExistingCodes = GetExistingCodesForAllDoctors();

                // If more than one handler is attached to the event, only the dictionary returned
                // by the last one is checked.
                if (allExistingCodes.ContainsKey(code))
                {
                    string location = "";

                    // The tests are substring matches on the usage text, tried in order, so the
                    // first one that matches chooses the message.
                    if (allExistingCodes[code].Contains(EmbeddedStrings.ReadString(367)))
                    {
                        location = String.Format(UiResources.ExistingCodeWarningString, UiResources.TaskListString);
                    }
                    else if (allExistingCodes[code].Contains(EmbeddedStrings.ReadString(370)))
                    {
                        location = String.Format(UiResources.ExistingCodeWarningString, UiResources.WarehouseString);
                    }
                    else //the id was referenced in the doctor's xml section..we do nont know it, and we want to use the correct one, unknown to this machine
                    {
                        location = EmbeddedStrings.ReadString(373);
                    }


                    // Answering Yes accepts the duplicate code and lets the dialog close with OK.
                    if (MessageBox.Show(location, UiResources.WarningString, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    {
                        this.DialogResult = DialogResult.None; //user wants to change code
                        return;
                    }
                } //end if

            } //end if

            //check if this category is already available and add it if not
            if (!string.IsNullOrEmpty(comboBox_category.Text))
            {
                // Runs only after both checks pass. The comparison is exact and case-sensitive on
                // the untrimmed text, so "Drugs" and "drugs " become two separate entries.
                if (!category_quickList.Contains(comboBox_category.Text))
                {
                    category_quickList.Add(comboBox_category.Text);
                }
            }

            //check if this suppluer is already availble and add it if not
            if (!string.IsNullOrEmpty(comboBox_supplier.Text))
            {
                if (!supplier_quickList.Contains(comboBox_supplier.Text))
                {
                    supplier_quickList.Add(comboBox_supplier.Text);
                }
            }
        }

        private void buttonHelpCost_Click(object sender, EventArgs e)
        {
            DialogResult res =  MessageBox.Show(this, UiResources.VatHelpString, UiResources.VatString, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion

        #region radiobuttons

        /// <summary>
        /// This is attached only to the "unavailable" button. Because the two buttons are
        /// exclusive, either choice raises it. Retail cost and VAT are editable only while retail
        /// is available.
        /// </summary>
        private void radioButtonRetail_CheckedChanged(object sender, EventArgs e)
        {
            // Reached for either choice, since only one button can be checked: choosing
            // "available" unchecks this button, and both controls become editable.
            numericUpDownRetailCost.ReadOnly = numericUpDown_customVat.ReadOnly = radioButton_unavailableRetail.Checked;
            _Modified = true;
        }

        private void radioButtonSee(object sender, EventArgs e)
        {


        }

        #endregion


        private void buttonDefaultHelp_Click(object sender, EventArgs e)
        {
            // Informational only, owned by this dialog so it stays in front of it.
            DialogResult helpResult = MessageBox.Show(this, UiResources.DefaultQuantityHelpString, UiResources.DefaultQuantityString, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion

        #region designer

        /// <summary>
        /// Holds the error provider, which is created with this container, so disposing the
        /// container below also disposes the provider.
        /// </summary>
        private IContainer components = null;

        private GroupBox groupBox_general;
        private Label label_name;
        private TextBox textBox_Name;
        private Label label_code;
        private TextBox textBox_Code;
        private Button buttonCancel;
        private Button buttonOK;
        private GroupBox groupBox_longDescription;
        private TextBox textBox_longDescription;
        private GroupBox groupBox_shortDescription;
        private TextBox textBox_shortDescription;
        private GroupBox groupBox_quantity;
        private Label label_barCode;
        private TextBox textBox_BarCode;
        private GroupBox groupBox_billing;
        private Label label_retailCost;
        private Label label_internalCost;
        private Label label_availability;
        private NumericUpDown numericUpDown_customVat;
        private NumericUpDown numericUpDownInternalCost;
        private NumericUpDown numericUpDownRetailCost;
        private GroupBox groupBox_dates;
        private DateTimePicker dateTimePicker_expiration;
        private DateTimePicker dateTimePicker_lastRemoved;
        private DateTimePicker dateTimePicker_lastAdded;
        private DateTimePicker dateTimePicker_firstAdded;
        private Label label_firstAdded;
        private Label label_lastAdded;
        private Label label_lastRemoved;
        private TextBox textBox_UnitName;
        private Label label_unitName;
        private Label label_quantityAdded;
        private Label label_quantityRemoved;
        private Label label_availableQuantity;
        private CheckBox checkBox_expiration;
        private NumericUpDown numericUpDown_defaultStep;
        private Label label_defaultStep;
        private Label label_warningTreshold;
        private Button buttonAdd;
        /// <summary>
        /// Read-only and range -10,000,000 to 1,000,000; its value is only ever set by
        /// availableNumeric_ValueChanged.
        /// </summary>
        private NumericUpDown numericUpDown_AvailableQuantity;
        private NumericUpDown numericUpDown_QuantityRemoved;
        private NumericUpDown numericUpDown_QuantityAdded;
        private NumericUpDown numericUpDown_warningTreshold;
        private Button buttonEqual;
        private Button buttonSub;
        /// <summary>
        /// Used for the missing-name warning and for out-of-range available values.
        /// </summary>
        private ErrorProvider errorProvider_warning;
        private Label label_customVat;
        private Button buttonHelpCost;
        private Label label_category;
        private RadioButton radioButton_availableRetail;
        /// <summary>
        /// Checked by default, which matches the designer making retail cost and VAT read-only.
        /// </summary>
        private RadioButton radioButton_unavailableRetail;
        private ComboBox comboBox_category;
        private ComboBox comboBox_supplier;
        private Button buttonDefaultHelp;
        private GroupBox groupBox_dosage;
        private TextBox textBox_dosage;
        private GroupBox groupBox_pathology;
        private TextBox textBox_pathology;
        private TabControl tabControl_main;
        private TabPage tabPage_general;
        private TabPage tabPage_descriptions;
        private TextBox textBox_supplying;
        private Label label_supplier;

        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and wires every control. Texts and layout are applied through
        /// ComponentResourceManager under keys read from EmbeddedStrings. Quantity, step, threshold
        /// and cost controls accept 0 to 1,000,000 with two decimals, and the step starts at 1. OK
        /// and Cancel serve as the accept and cancel buttons and carry the OK and Cancel dialog
        /// results.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WarehouseItemDialog));
            this.groupBox_general = new GroupBox();
            this.comboBox_category = new ComboBox();
            this.textBox_UnitName = new TextBox();
            this.label_unitName = new Label();
            this.label_category = new Label();
            this.label_barCode = new Label();
            this.textBox_BarCode = new TextBox();
            this.label_name = new Label();
            this.textBox_Name = new TextBox();
            this.label_code = new Label();
            this.textBox_Code = new TextBox();
            this.buttonCancel = new Button();
            this.buttonOK = new Button();
            this.groupBox_longDescription = new GroupBox();
            this.textBox_longDescription = new TextBox();
            this.groupBox_shortDescription = new GroupBox();
            this.textBox_shortDescription = new TextBox();
            this.groupBox_quantity = new GroupBox();
            this.buttonDefaultHelp = new Button();
            this.buttonEqual = new Button();
            this.buttonSub = new Button();
            this.buttonAdd = new Button();
            this.numericUpDown_AvailableQuantity = new NumericUpDown();
            this.numericUpDown_QuantityRemoved = new NumericUpDown();
            this.numericUpDown_QuantityAdded = new NumericUpDown();
            this.numericUpDown_warningTreshold = new NumericUpDown();
            this.numericUpDown_defaultStep = new NumericUpDown();
            this.label_defaultStep = new Label();
            this.label_warningTreshold = new Label();
            this.label_quantityAdded = new Label();
            this.label_quantityRemoved = new Label();
            this.label_availableQuantity = new Label();
            this.groupBox_billing = new GroupBox();
            this.textBox_supplying = new TextBox();
            this.label_supplier = new Label();
            this.comboBox_supplier = new ComboBox();
            this.radioButton_availableRetail = new RadioButton();
            this.radioButton_unavailableRetail = new RadioButton();
            this.buttonHelpCost = new Button();
            this.label_customVat = new Label();
            this.numericUpDown_customVat = new NumericUpDown();
            this.numericUpDownInternalCost = new NumericUpDown();
            this.numericUpDownRetailCost = new NumericUpDown();
            this.label_retailCost = new Label();
            this.label_internalCost = new Label();
            this.label_availability = new Label();
            this.groupBox_dates = new GroupBox();
            this.checkBox_expiration = new CheckBox();
            this.dateTimePicker_expiration = new DateTimePicker();
            this.dateTimePicker_lastRemoved = new DateTimePicker();
            this.dateTimePicker_lastAdded = new DateTimePicker();
            this.dateTimePicker_firstAdded = new DateTimePicker();
            this.label_firstAdded = new Label();
            this.label_lastAdded = new Label();
            this.label_lastRemoved = new Label();
            this.errorProvider_warning = new ErrorProvider(this.components);
            this.groupBox_pathology = new GroupBox();
            this.textBox_pathology = new TextBox();
            this.groupBox_dosage = new GroupBox();
            this.textBox_dosage = new TextBox();
            this.tabControl_main = new TabControl();
            this.tabPage_general = new TabPage();
            this.tabPage_descriptions = new TabPage();
            this.groupBox_general.SuspendLayout();
            this.groupBox_longDescription.SuspendLayout();
            this.groupBox_shortDescription.SuspendLayout();
            this.groupBox_quantity.SuspendLayout();
            ((ISupportInitialize)(this.numericUpDown_AvailableQuantity)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_QuantityRemoved)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_QuantityAdded)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_warningTreshold)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_defaultStep)).BeginInit();
            this.groupBox_billing.SuspendLayout();
            ((ISupportInitialize)(this.numericUpDown_customVat)).BeginInit();
            ((ISupportInitialize)(this.numericUpDownInternalCost)).BeginInit();
            ((ISupportInitialize)(this.numericUpDownRetailCost)).BeginInit();
            this.groupBox_dates.SuspendLayout();
            ((ISupportInitialize)(this.errorProvider_warning)).BeginInit();
            this.groupBox_pathology.SuspendLayout();
            this.groupBox_dosage.SuspendLayout();
            this.tabControl_main.SuspendLayout();
            this.tabPage_general.SuspendLayout();
            this.tabPage_descriptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_general
            // 
            resources.ApplyResources(this.groupBox_general, EmbeddedStrings.ReadString(472));
            this.groupBox_general.BackColor = SystemColors.Control;
            this.groupBox_general.Controls.Add(this.comboBox_category);
            this.groupBox_general.Controls.Add(this.textBox_UnitName);
            this.groupBox_general.Controls.Add(this.label_unitName);
            this.groupBox_general.Controls.Add(this.label_category);
            this.groupBox_general.Controls.Add(this.label_barCode);
            this.groupBox_general.Controls.Add(this.textBox_BarCode);
            this.groupBox_general.Controls.Add(this.label_name);
            this.groupBox_general.Controls.Add(this.textBox_Name);
            this.groupBox_general.Controls.Add(this.label_code);
            this.groupBox_general.Controls.Add(this.textBox_Code);
            this.errorProvider_warning.SetError(this.groupBox_general, resources.GetString(EmbeddedStrings.ReadString(491)));
            this.errorProvider_warning.SetIconAlignment(this.groupBox_general, ((ErrorIconAlignment)(resources.GetObject(EmbeddedStrings.ReadString(522)))));
            this.errorProvider_warning.SetIconPadding(this.groupBox_general, ((int)(resources.GetObject(EmbeddedStrings.ReadString(569)))));
            this.groupBox_general.Name = EmbeddedStrings.ReadString(472);
            this.groupBox_general.TabStop = false;
            // 
            // comboBox_category
            // 
            resources.ApplyResources(this.comboBox_category, EmbeddedStrings.ReadString(612));
            this.comboBox_category.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.comboBox_category.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.errorProvider_warning.SetError(this.comboBox_category, resources.GetString(EmbeddedStrings.ReadString(645)));
            this.comboBox_category.FormattingEnabled = true;
            this.errorProvider_warning.SetIconAlignment(this.comboBox_category, ((ErrorIconAlignment)(resources.GetObject(EmbeddedStrings.ReadString(690)))));
            this.errorProvider_warning.SetIconPadding(this.comboBox_category, ((int)(resources.GetObject(EmbeddedStrings.ReadString(751)))));
            this.comboBox_category.Name = EmbeddedStrings.ReadString(612);
            this.comboBox_category.Sorted = true;
            this.comboBox_category.TextChanged += new EventHandler(this.comboBox_category_TextChanged);
            // 
            // textBox_UnitName
            // 
            resources.ApplyResources(this.textBox_UnitName, EmbeddedStrings.ReadString(808));
            this.errorProvider_warning.SetError(this.textBox_UnitName, resources.GetString(EmbeddedStrings.ReadString(839)));
            this.errorProvider_warning.SetIconAlignment(this.textBox_UnitName, ((ErrorIconAlignment)(resources.GetObject(EmbeddedStrings.ReadString(882)))));
            this.errorProvider_warning.SetIconPadding(this.textBox_UnitName, ((int)(resources.GetObject(EmbeddedStrings.ReadString(941)))));
            this.textBox_UnitName.Name = EmbeddedStrings.ReadString(808);
            this.textBox_UnitName.TextChanged += new EventHandler(this.comboBox_category_TextChanged);
            // 
            // label_unitName
            // 
            resources.ApplyResources(this.label_unitName, EmbeddedStrings.ReadString(996));
            this.errorProvider_warning.SetError(this.label_unitName, resources.GetString(EmbeddedStrings.ReadString(1009)));
            this.errorProvider_warning.SetIconAlignment(this.label_unitName, ((ErrorIconAlignment)(resources.GetObject(EmbeddedStrings.ReadString(1034)))));
            this.errorProvider_warning.SetIconPadding(this.label_unitName, ((int)(resources.GetObject(EmbeddedStrings.ReadString(1075)))));
            this.label_unitName.Name = EmbeddedStrings.ReadString(996);
            // 
            // label_category
            // 
            resources.ApplyResources(this.label_category, EmbeddedStrings.ReadString(1112));
            this.errorProvider_warning.SetError(this.label_category, resources.GetString(EmbeddedStrings.ReadString(1125)));
            this.errorProvider_warning.SetIconAlignment(this.label_category, ((ErrorIconAlignment)(resources.GetObject(EmbeddedStrings.ReadString(1150)))));
            this.errorProvider_warning.SetIconPadding(this.label_category, ((int)(resources.GetObject(EmbeddedStrings.ReadString(1191)))));
            this.label_category.Name = EmbeddedStrings.ReadString(1112);
            // 
            // label_barCode
            // 
            resources.ApplyResources(this.label_barCode, EmbeddedStrings.ReadString(57));
            this.errorProvider_warning.SetError(this.label_barCode, resources.GetString(EmbeddedStrings.ReadString(1228)));
            this.errorProvider_warning.SetIconAlignment(this.label_barCode, ((ErrorIconAlignment)(resources.GetObject(EmbeddedStrings.ReadString(1253)))));
            this.errorProvider_warning.SetIconPadding(this.label_barCode, ((int)(resources.GetObject(EmbeddedStrings.ReadString(1294)))));
            this.label_barCode.Name = EmbeddedStrings.ReadString(57);
            // 
            // textBox_BarCode
            // 
            resources.ApplyResources(this.textBox_BarCode, EmbeddedStrings.ReadString(1331));
            this.errorProvider_warning.SetError(this.textBox_BarCode, resources.GetString(EmbeddedStrings.ReadString(1360)));
            this.errorProvider_warning.SetIconAlignment(this.textBox_BarCode, ((ErrorIconAlignment)(resources.GetObject(EmbeddedStrings.ReadString(1401)))));
            this.errorProvider_warning.SetIconPadding(this.textBox_BarCode, ((int)(resources.GetObject(EmbeddedStrings.ReadString(1458)))));
            this.textBox_BarCode.Name = EmbeddedStrings.ReadString(1331);
            this.textBox_BarCode.TextChanged += new EventHandler(this.comboBox_category_TextChanged);
            // 
            // label_name
            // 
            resources.ApplyResources(this.label_name, EmbeddedStrings.ReadString(70));
            this.errorProvider_warning.SetError(this.label_name, resources.GetString(EmbeddedStrings.ReadString(1511)));
            this.errorProvider_warning.SetIconAlignment(this.label_name, ((ErrorIconAlignment)(resources.GetObject(EmbeddedStrings.ReadString(1536)))));
            this.errorProvider_warning.SetIconPadding(this.label_name, ((int)(resources.GetObject(EmbeddedStrings.ReadString(1577)))));
            this.label_name.Name = EmbeddedStrings.ReadString(70);
            // 
            // textBox_Name
            // 
            resources.ApplyResources(this.textBox_Name, EmbeddedStrings.ReadString(1614));
            this.errorProvider_warning.SetError(this.textBox_Name, resources.GetString(EmbeddedStrings.ReadString(1637)));
            this.errorProvider_warning.SetIconAlignment(this.textBox_Name, ((ErrorIconAlignment)(resources.GetObject(EmbeddedStrings.ReadString(1672)))));
            this.errorProvider_warning.SetIconPadding(this.textBox_Name, ((int)(resources.GetObject(EmbeddedStrings.ReadString(1723)))));
            this.textBox_Name.Name = EmbeddedStrings.ReadString(1614);
            this.textBox_Name.TextChanged += new EventHandler(this.comboBox_category_TextChanged);
            // 
            // label_code
            // 
            resources.ApplyResources(this.label_code, EmbeddedStrings.ReadString(1770));
            this.errorProvider_warning.SetError(this.label_code, resources.GetString(EmbeddedStrings.ReadString(1783)));
            this.errorProvider_warning.SetIconAlignment(this.label_code, ((ErrorIconAlignment)(resources.GetObject(EmbeddedStrings.ReadString(1808)))));
            this.errorProvider_warning.SetIconPadding(this.label_code, ((int)(resources.GetObject(EmbeddedStrings.ReadString(1849)))));
            this.label_code.Name = EmbeddedStrings.ReadString(1770);
            // 
            // textBox_Code
            // 
            resources.ApplyResources(this.textBox_Code, EmbeddedStrings.ReadString(1886));
            this.errorProvider_warning.SetError(this.textBox_Code, resources.GetString(EmbeddedStrings.ReadString(1909)));
            this.errorProvider_warning.SetIconAlignment(this.textBox_Code, ((ErrorIconAlignment)(resources.GetObject(EmbeddedStrings.ReadString(1944)))));
            this.errorProvider_warning.SetIconPadding(this.textBox_Code, ((int)(resources.GetObject(EmbeddedStrings.ReadString(1995)))));
            this.textBox_Code.Name = EmbeddedStrings.ReadString(1886);
            this.textBox_Code.TextChanged += new EventHandler(this.textBox_Name_TextChanged);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, EmbeddedStrings.ReadString(2042));
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.errorProvider_warning.SetError(this.buttonCancel, resources.GetString(EmbeddedStrings.ReadString(2067)));
            this.errorProvider_warning.SetIconAlignment(this.buttonCancel, ((ErrorIconAlignment)(resources.GetObject(EmbeddedStrings.ReadString(2104)))));
            this.errorProvider_warning.SetIconPadding(this.buttonCancel, ((int)(resources.GetObject(EmbeddedStrings.ReadString(2157)))));
            this.buttonCancel.Name = EmbeddedStrings.ReadString(2042);
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, EmbeddedStrings.ReadString(2206));
            this.buttonOK.DialogResult = DialogResult.OK;
            this.errorProvider_warning.SetError(this.buttonOK, resources.GetString(EmbeddedStrings.ReadString(2223)));
            this.errorProvider_warning.SetIconAlignment(this.buttonOK, ((ErrorIconAlignment)(resources.GetObject(EmbeddedStrings.ReadString(2252)))));
            this.errorProvider_warning.SetIconPadding(this.buttonOK, ((int)(resources.GetObject(EmbeddedStrings.ReadString(2297)))));
            this.buttonOK.Name = EmbeddedStrings.ReadString(2206);
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // groupBox_longDescription
            // 
            resources.ApplyResources(this.groupBox_longDescription, EmbeddedStrings.ReadString(2338));
            this.groupBox_longDescription.BackColor = SystemColors.Control;
            this.groupBox_longDescription.Controls.Add(this.textBox_longDescription);
            this.errorProvider_warning.SetError(this.groupBox_longDescription, resources.GetString(EmbeddedStrings.ReadString(2357)));
            this.errorProvider_warning.SetIconAlignment(this.groupBox_longDescription, ((ErrorIconAlignment)(resources.GetObject(EmbeddedStrings.ReadString(2388)))));
            this.errorProvider_warning.SetIconPadding(this.groupBox_longDescription, ((int)(resources.GetObject(EmbeddedStrings.ReadString(2435)))));
            this.groupBox_longDescription.Name = EmbeddedStrings.ReadString(2338);
            this.groupBox_longDescription.TabStop = false;
            // 
            // textBox_longDescription
            // 
            this.textBox_longDescription.AcceptsReturn = true;
            resources.ApplyResources(this.textBox_longDescription, EmbeddedStrings.ReadString(2478));
            this.errorProvider_warning.SetError(this.textBox_longDescription, resources.GetString(EmbeddedStrings.ReadString(2523)));
            this.errorProvider_warning.SetIconAlignment(this.textBox_longDescription, ((ErrorIconAlignment)(resources.GetObject(EmbeddedStrings.ReadString(2580)))));
            this.errorProvider_warning.SetIconPadding(this.textBox_longDescription, ((int)(resources.GetObject(EmbeddedStrings.ReadString(2653)))));
            this.textBox_longDescription.Name = EmbeddedStrings.ReadString(2478);
            this.textBox_longDescription.TextChanged += new EventHandler(this.comboBox_category_TextChanged);
            // 
            // groupBox_shortDescription
            // 
            resources.ApplyResources(this.groupBox_shortDescription, EmbeddedStrings.ReadString(2722));
            this.groupBox_shortDescription.BackColor = SystemColors.Control;
            this.groupBox_shortDescription.Controls.Add(this.textBox_shortDescription);
            this.errorProvider_warning.SetError(this.groupBox_shortDescription, resources.GetString(EmbeddedStrings.ReadString(2741)));
            this.errorProvider_warning.SetIconAlignment(this.groupBox_shortDescription, ((ErrorIconAlignment)(resources.GetObject(EmbeddedStrings.ReadString(2772)))));
            this.errorProvider_warning.SetIconPadding(this.groupBox_shortDescription, ((int)(resources.GetObject(EmbeddedStrings.ReadString(2819)))));
            this.groupBox_shortDescription.Name = EmbeddedStrings.ReadString(2722);
            this.groupBox_shortDescription.TabStop = false;
            // 
            // textBox_shortDescription
            // 
            this.textBox_shortDescription.AcceptsReturn = true;
            resources.ApplyResources(this.textBox_shortDescription, EmbeddedStrings.ReadString(2862));
            this.errorProvider_warning.SetError(this.textBox_shortDescription, resources.GetString(EmbeddedStrings.ReadString(2899)));
            this.errorProvider_warning.SetIconAlignment(this.textBox_shortDescription, ((ErrorIconAlignment)(resources.GetObject(EmbeddedStrings.ReadString(2948)))));
            this.errorProvider_warning.SetIconPadding(this.textBox_shortDescription, ((int)(resources.GetObject(EmbeddedStrings.ReadString(3013)))));
            this.textBox_shortDescription.Name = EmbeddedStrings.ReadString(2862);
            this.textBox_shortDescription.TextChanged += new EventHandler(this.comboBox_category_TextChanged);
            // 
            // groupBox_quantity
            // 
            resources.ApplyResources(this.groupBox_quantity, EmbeddedStrings.ReadString(38));
            this.groupBox_quantity.Controls.Add(this.buttonDefaultHelp);
            this.groupBox_quantity.Controls.Add(this.buttonEqual);
            this.groupBox_quantity.Controls.Add(this.buttonSub);
            this.groupBox_quantity.Controls.Add(this.buttonAdd);
            this.groupBox_quantity.Controls.Add(this.numericUpDown_AvailableQuantity);
            this.groupBox_quantity.Controls.Add(this.numericUpDown_QuantityRemoved);
            this.groupBox_quantity.Controls.Add(this.numericUpDown_QuantityAdded);
            this.groupBox_quantity.Controls.Add(this.numericUpDown_warningTreshold);
            this.groupBox_quantity.Controls.Add(this.numericUpDown_defaultStep);
            this.groupBox_quantity.Controls.Add(this.label_defaultStep);
            this.groupBox_quantity.Controls.Add(this.label_warningTreshold);
            this.groupBox_quantity.Controls.Add(this.label_quantityAdded);
            this.groupBox_quantity.Controls.Add(this.label_quantityRemoved);
            this.groupBox_quantity.Controls.Add(this.label_availableQuantity);
            this.errorProvider_warning.SetError(this.groupBox_quantity, resources.GetString(EmbeddedStrings.ReadString(3074)));
            this.errorProvider_warning.SetIconAlignment(this.groupBox_quantity, ((ErrorIconAlignment)(resources.GetObject(EmbeddedStrings.ReadString(3105)))));
            this.errorProvider_warning.SetIconPadding(this.groupBox_quantity, ((int)(resources.GetObject(EmbeddedStrings.ReadString(3152)))));
            this.groupBox_quantity.Name = EmbeddedStrings.ReadString(38);
            this.groupBox_quantity.TabStop = false;
            // 
            // buttonDefaultHelp
            // 
            resources.ApplyResources(this.buttonDefaultHelp, EmbeddedStrings.ReadString(3195));
            this.errorProvider_warning.SetError(this.buttonDefaultHelp, resources.GetString(EmbeddedStrings.ReadString(3230)));
            this.errorProvider_warning.SetIconAlignment(this.buttonDefaultHelp, ((ErrorIconAlignment)(resources.GetObject(EmbeddedStrings.ReadString(3277)))));
            this.errorProvider_warning.SetIconPadding(this.buttonDefaultHelp, ((int)(resources.GetObject(EmbeddedStrings.ReadString(3340)))));
            this.buttonDefaultHelp.Image = UiResources.help2;
            this.buttonDefaultHelp.Name = EmbeddedStrings.ReadString(3195);
            this.buttonDefaultHelp.UseVisualStyleBackColor = true;
            this.buttonDefaultHelp.Click += new EventHandler(this.buttonDefaultHelp_Click);
            // 
            // buttonEqual
            // 
            resources.ApplyResources(this.buttonEqual, EmbeddedStrings.ReadString(3399));
            this.errorProvider_warning.SetError(this.buttonEqual, resources.GetString(EmbeddedStrings.ReadString(3430)));
            this.errorProvider_warning.SetIconAlignment(this.buttonEqual, ((ErrorIconAlignment)(resources.GetObject(EmbeddedStrings.ReadString(3473)))));
            this.errorProvider_warning.SetIconPadding(this.buttonEqual, ((int)(resources.GetObject(EmbeddedStrings.ReadString(3532)))));
            this.buttonEqual.Image = UiResources.equals_small;
            this.buttonEqual.Name = EmbeddedStrings.ReadString(3399);
            this.buttonEqual.UseVisualStyleBackColor = true;
            this.buttonEqual.Click += new EventHandler(this.buttonEqual_Click);
            // 
            // buttonSub
            // 
            resources.ApplyResources(this.buttonSub, EmbeddedStrings.ReadString(189));
            this.errorProvider_warning.SetError(this.buttonSub, resources.GetString(EmbeddedStrings.ReadString(3587)));
            this.errorProvider_warning.SetIconAlignment(this.buttonSub, ((ErrorIconAlignment)(resources.GetObject(EmbeddedStrings.ReadString(3624)))));
            this.errorProvider_warning.SetIconPadding(this.buttonSub, ((int)(resources.GetObject(EmbeddedStrings.ReadString(3677)))));
            this.buttonSub.Image = UiResources.navigate_minus;
            this.buttonSub.Name = EmbeddedStrings.ReadString(189);
            this.buttonSub.UseVisualStyleBackColor = true;
            this.buttonSub.Click += new EventHandler(this.buttonSub_Click);
            // 
            // buttonAdd
            // 
            resources.ApplyResources(this.buttonAdd, EmbeddedStrings.ReadString(83));
            this.errorProvider_warning.SetError(this.buttonAdd, resources.GetString(EmbeddedStrings.ReadString(3726)));
            this.errorProvider_warning.SetIconAlignment(this.buttonAdd, ((ErrorIconAlignment)(resources.GetObject(EmbeddedStrings.ReadString(3757)))));
            this.errorProvider_warning.SetIconPadding(this.buttonAdd, ((int)(resources.GetObject(EmbeddedStrings.ReadString(3804)))));
            this.buttonAdd.Image = UiResources.add2;
            this.buttonAdd.Name = EmbeddedStrings.ReadString(83);
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new EventHandler(this.buttonAdd_Click);
            // 
            // numericUpDown_AvailableQuantity
            // 
            resources.ApplyResources(this.numericUpDown_AvailableQuantity, EmbeddedStrings.ReadString(3847));
            this.numericUpDown_AvailableQuantity.DecimalPlaces = 2;
            this.errorProvider_warning.SetError(this.numericUpDown_AvailableQuantity, resources.GetString(EmbeddedStrings.ReadString(3892)));
            this.errorProvider_warning.SetIconAlignment(this.numericUpDown_AvailableQuantity, ((ErrorIconAlignment)(resources.GetObject(EmbeddedStrings.ReadString(3949)))));
            this.errorProvider_warning.SetIconPadding(this.numericUpDown_AvailableQuantity, ((int)(resources.GetObject(EmbeddedStrings.ReadString(4022)))));
            this.numericUpDown_AvailableQuantity.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numericUpDown_AvailableQuantity.Minimum = new decimal(new int[] { 10000000, 0, 0, int.MinValue });
            this.numericUpDown_AvailableQuantity.Name = EmbeddedStrings.ReadString(3847);
            this.numericUpDown_AvailableQuantity.ReadOnly = true;
            this.numericUpDown_AvailableQuantity.ValueChanged += new EventHandler(this.textBox_UnitName_TextChanged);
            // 
            // numericUpDown_QuantityRemoved
            // 
            resources.ApplyResources(this.numericUpDown_QuantityRemoved, EmbeddedStrings.ReadString(148));
            this.numericUpDown_QuantityRemoved.DecimalPlaces = 2;
            this.errorProvider_warning.SetError(this.numericUpDown_QuantityRemoved, resources.GetString(EmbeddedStrings.ReadString(4091)));
            this.errorProvider_warning.SetIconAlignment(this.numericUpDown_QuantityRemoved, ((ErrorIconAlignment)(resources.GetObject(EmbeddedStrings.ReadString(4144)))));
            this.errorProvider_warning.SetIconPadding(this.numericUpDown_QuantityRemoved, ((int)(resources.GetObject(EmbeddedStrings.ReadString(4213)))));
            this.numericUpDown_QuantityRemoved.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numericUpDown_QuantityRemoved.Name = EmbeddedStrings.ReadString(148);
            this.numericUpDown_QuantityRemoved.ValueChanged += new EventHandler(this.availableNumeric_ValueChanged);
            // 
            // numericUpDown_QuantityAdded
            // 
            resources.ApplyResources(this.numericUpDown_QuantityAdded, EmbeddedStrings.ReadString(1));
            this.numericUpDown_QuantityAdded.DecimalPlaces = 2;
            this.errorProvider_warning.SetError(this.numericUpDown_QuantityAdded, resources.GetString(EmbeddedStrings.ReadString(4278)));
            this.errorProvider_warning.SetIconAlignment(this.numericUpDown_QuantityAdded, ((ErrorIconAlignment)(resources.GetObject(EmbeddedStrings.ReadString(4327)))));
            this.errorProvider_warning.SetIconPadding(this.numericUpDown_QuantityAdded, ((int)(resources.GetObject(EmbeddedStrings.ReadString(4392)))));
            this.numericUpDown_QuantityAdded.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numericUpDown_QuantityAdded.Name = EmbeddedStrings.ReadString(1);
            this.numericUpDown_QuantityAdded.ValueChanged += new EventHandler(this.availableNumeric_ValueChanged);
            // 
            // numericUpDown_warningTreshold
            // 
            resources.ApplyResources(this.numericUpDown_warningTreshold, EmbeddedStrings.ReadString(4453));
            this.numericUpDown_warningTreshold.DecimalPlaces = 2;
            this.errorProvider_warning.SetError(this.numericUpDown_warningTreshold, resources.GetString(EmbeddedStrings.ReadString(4510)));
            this.errorProvider_warning.SetIconAlignment(this.numericUpDown_warningTreshold, ((ErrorIconAlignment)(resources.GetObject(EmbeddedStrings.ReadString(4579)))));
            this.errorProvider_warning.SetIconPadding(this.numericUpDown_warningTreshold, ((int)(resources.GetObject(EmbeddedStrings.ReadString(4664)))));
            this.numericUpDown_warningTreshold.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numericUpDown_warningTreshold.Name = EmbeddedStrings.ReadString(4453);
            this.numericUpDown_warningTreshold.ValueChanged += new EventHandler(this.textBox_UnitName_TextChanged);
            // 
            // numericUpDown_defaultStep
            // 
            resources.ApplyResources(this.numericUpDown_defaultStep, EmbeddedStrings.ReadString(4745));
            this.numericUpDown_defaultStep.DecimalPlaces = 2;
            this.errorProvider_warning.SetError(this.numericUpDown_defaultStep, resources.GetString(EmbeddedStrings.ReadString(4794)));
            this.errorProvider_warning.SetIconAlignment(this.numericUpDown_defaultStep, ((ErrorIconAlignment)(resources.GetObject(EmbeddedStrings.ReadString(4855)))));
            this.errorProvider_warning.SetIconPadding(this.numericUpDown_defaultStep, ((int)(resources.GetObject(EmbeddedStrings.ReadString(4932)))));
            this.numericUpDown_defaultStep.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numericUpDown_defaultStep.Name = EmbeddedStrings.ReadString(4745);
            this.numericUpDown_defaultStep.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_defaultStep.ValueChanged += new EventHandler(this.defaultStepNUD_ValueChanged);
            // 
            // label_defaultStep
            // 
            resources.ApplyResources(this.label_defaultStep, EmbeddedStrings.ReadString(5005));
            this.errorProvider_warning.SetError(this.label_defaultStep, resources.GetString(EmbeddedStrings.ReadString(5020)));
            this.errorProvider_warning.SetIconAlignment(this.label_defaultStep, ((ErrorIconAlignment)(resources.GetObject(EmbeddedStrings.ReadString(5047)))));
            this.errorProvider_warning.SetIconPadding(this.label_defaultStep, ((int)(resources.GetObject(EmbeddedStrings.ReadString(5090)))));
            this.label_defaultStep.Name = EmbeddedStrings.ReadString(5005);
            // 
            // label_warningTreshold
            // 
            resources.ApplyResources(this.label_warningTreshold, EmbeddedStrings.ReadString(5129));
            this.errorProvider_warning.SetError(this.label_warningTreshold, resources.GetString(EmbeddedStrings.ReadString(5144)));
            this.errorProvider_warning.SetIconAlignment(this.label_warningTreshold, ((ErrorIconAlignment)(resources.GetObject(EmbeddedStrings.ReadString(5171)))));
            this.errorProvider_warning.SetIconPadding(this.label_warningTreshold, ((int)(resources.GetObject(EmbeddedStrings.ReadString(5214)))));
            this.label_warningTreshold.Name = EmbeddedStrings.ReadString(5129);
            // 
            // label_quantityAdded
            // 
            resources.ApplyResources(this.label_quantityAdded, EmbeddedStrings.ReadString(5253));
            this.errorProvider_warning.SetError(this.label_quantityAdded, resources.GetString(EmbeddedStrings.ReadString(5268)));
            this.errorProvider_warning.SetIconAlignment(this.label_quantityAdded, ((ErrorIconAlignment)(resources.GetObject(EmbeddedStrings.ReadString(5295)))));
            this.errorProvider_warning.SetIconPadding(this.label_quantityAdded, ((int)(resources.GetObject(EmbeddedStrings.ReadString(5338)))));
            this.label_quantityAdded.Name = EmbeddedStrings.ReadString(5253);
            // 
            // label_quantityRemoved
            // 
            resources.ApplyResources(this.label_quantityRemoved, EmbeddedStrings.ReadString(5377));
            this.errorProvider_warning.SetError(this.label_quantityRemoved, resources.GetString(EmbeddedStrings.ReadString(5392)));
            this.errorProvider_warning.SetIconAlignment(this.label_quantityRemoved, ((ErrorIconAlignment)(resources.GetObject(EmbeddedStrings.ReadString(5419)))));
            this.errorProvider_warning.SetIconPadding(this.label_quantityRemoved, ((int)(resources.GetObject(EmbeddedStrings.ReadString(5462)))));
            this.label_quantityRemoved.Name = EmbeddedStrings.ReadString(5377);
            // 
            // label_availableQuantity
            // 
            resources.ApplyResources(this.label_availableQuantity, EmbeddedStrings.ReadString(5501));
            this.errorProvider_warning.SetError(this.label_availableQuantity, resources.GetString(EmbeddedStrings.ReadString(5516)));
            this.errorProvider_warning.SetIconAlignment(this.label_availableQuantity, ((ErrorIconAlignment)(resources.GetObject(EmbeddedStrings.ReadString(5543)))));
            this.errorProvider_warning.SetIconPadding(this.label_availableQuantity, ((int)(resources.GetObject(EmbeddedStrings.ReadString(5586)))));
            this.label_availableQuantity.Name = EmbeddedStrings.ReadString(5501);
            // 
            // groupBox_billing
            // 
            resources.ApplyResources(this.groupBox_billing, EmbeddedStrings.ReadString(5625));
            this.groupBox_billing.BackColor = SystemColors.Control;
            this.groupBox_billing.Controls.Add(this.textBox_supplying);
            this.groupBox_billing.Controls.Add(this.label_supplier);
            this.groupBox_billing.Controls.Add(this.comboBox_supplier);
            this.groupBox_billing.Controls.Add(this.radioButton_availableRetail);
            this.groupBox_billing.Controls.Add(this.radioButton_unavailableRetail);
            this.groupBox_billing.Controls.Add(this.buttonHelpCost);
            this.groupBox_billing.Controls.Add(this.label_customVat);
            this.groupBox_billing.Controls.Add(this.numericUpDown_customVat);
            this.groupBox_billing.Controls.Add(this.numericUpDownInternalCost);
            this.groupBox_billing.Controls.Add(this.numericUpDownRetailCost);
            this.groupBox_billing.Controls.Add(this.label_retailCost);
            this.groupBox_billing.Controls.Add(this.label_internalCost);
            this.groupBox_billing.Controls.Add(this.label_availability);
            this.errorProvider_warning.SetError(this.groupBox_billing, resources.GetString(EmbeddedStrings.ReadString(5650)));
            this.errorProvider_warning.SetIconAlignment(this.groupBox_billing, ((ErrorIconAlignment)(resources.GetObject(EmbeddedStrings.ReadString(5687)))));
            this.errorProvider_warning.SetIconPadding(this.groupBox_billing, ((int)(resources.GetObject(EmbeddedStrings.ReadString(5740)))));
            this.groupBox_billing.Name = EmbeddedStrings.ReadString(5625);
            this.groupBox_billing.TabStop = false;
            // 
            // textBox_supplying
            // 
            resources.ApplyResources(this.textBox_supplying, EmbeddedStrings.ReadString(5789));
            this.errorProvider_warning.SetError(this.textBox_supplying, resources.GetString(EmbeddedStrings.ReadString(5826)));
            this.errorProvider_warning.SetIconAlignment(this.textBox_supplying, ((ErrorIconAlignment)(resources.GetObject(EmbeddedStrings.ReadString(5875)))));
            this.errorProvider_warning.SetIconPadding(this.textBox_supplying, ((int)(resources.GetObject(EmbeddedStrings.ReadString(5940)))));
            this.textBox_supplying.Name = EmbeddedStrings.ReadString(5789);
            // 
            // label_supplier
            // 
            resources.ApplyResources(this.label_supplier, EmbeddedStrings.ReadString(6001));
            this.errorProvider_warning.SetError(this.label_supplier, resources.GetString(EmbeddedStrings.ReadString(6016)));
            this.errorProvider_warning.SetIconAlignment(this.label_supplier, ((ErrorIconAlignment)(resources.GetObject(EmbeddedStrings.ReadString(6043)))));
            this.errorProvider_warning.SetIconPadding(this.label_supplier, ((int)(resources.GetObject(EmbeddedStrings.ReadString(6086)))));
            this.label_supplier.Name = EmbeddedStrings.ReadString(6001);
            // 
            // comboBox_supplier
            // 
            resources.ApplyResources(this.comboBox_supplier, EmbeddedStrings.ReadString(6125));
            this.comboBox_supplier.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.comboBox_supplier.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.errorProvider_warning.SetError(this.comboBox_supplier, resources.GetString(EmbeddedStrings.ReadString(6158)));
            this.comboBox_supplier.FormattingEnabled = true;
            this.errorProvider_warning.SetIconAlignment(this.comboBox_supplier, ((ErrorIconAlignment)(resources.GetObject(EmbeddedStrings.ReadString(6203)))));
            this.errorProvider_warning.SetIconPadding(this.comboBox_supplier, ((int)(resources.GetObject(EmbeddedStrings.ReadString(6264)))));
            this.comboBox_supplier.Name = EmbeddedStrings.ReadString(6125);
            this.comboBox_supplier.Sorted = true;
            this.comboBox_supplier.TextChanged += new EventHandler(this.comboBox_category_TextChanged);
            // 
            // radioButton_availableRetail
            // 
            resources.ApplyResources(this.radioButton_availableRetail, EmbeddedStrings.ReadString(6321));
            this.errorProvider_warning.SetError(this.radioButton_availableRetail, resources.GetString(EmbeddedStrings.ReadString(6356)));
            this.errorProvider_warning.SetIconAlignment(this.radioButton_availableRetail, ((ErrorIconAlignment)(resources.GetObject(EmbeddedStrings.ReadString(6403)))));
            this.errorProvider_warning.SetIconPadding(this.radioButton_availableRetail, ((int)(resources.GetObject(EmbeddedStrings.ReadString(6466)))));
            this.radioButton_availableRetail.Name = EmbeddedStrings.ReadString(6321);
            this.radioButton_availableRetail.UseVisualStyleBackColor = true;
            this.radioButton_availableRetail.CheckedChanged += new EventHandler(this.radioButtonSee);
            // 
            // radioButton_unavailableRetail
            // 
            resources.ApplyResources(this.radioButton_unavailableRetail, EmbeddedStrings.ReadString(6525));
            this.radioButton_unavailableRetail.Checked = true;
            this.errorProvider_warning.SetError(this.radioButton_unavailableRetail, resources.GetString(EmbeddedStrings.ReadString(6570)));
            this.errorProvider_warning.SetIconAlignment(this.radioButton_unavailableRetail, ((ErrorIconAlignment)(resources.GetObject(EmbeddedStrings.ReadString(6627)))));
            this.errorProvider_warning.SetIconPadding(this.radioButton_unavailableRetail, ((int)(resources.GetObject(EmbeddedStrings.ReadString(6700)))));
            this.radioButton_unavailableRetail.Name = EmbeddedStrings.ReadString(6525);
            this.radioButton_unavailableRetail.TabStop = true;
            this.radioButton_unavailableRetail.UseVisualStyleBackColor = true;
            this.radioButton_unavailableRetail.CheckedChanged += new EventHandler(this.radioButtonRetail_CheckedChanged);
            // 
            // buttonHelpCost
            // 
            resources.ApplyResources(this.buttonHelpCost, EmbeddedStrings.ReadString(6769));
            this.errorProvider_warning.SetError(this.buttonHelpCost, resources.GetString(EmbeddedStrings.ReadString(6796)));
            this.errorProvider_warning.SetIconAlignment(this.buttonHelpCost, ((ErrorIconAlignment)(resources.GetObject(EmbeddedStrings.ReadString(6835)))));
            this.errorProvider_warning.SetIconPadding(this.buttonHelpCost, ((int)(resources.GetObject(EmbeddedStrings.ReadString(6890)))));
            this.buttonHelpCost.Image = UiResources.help2;
            this.buttonHelpCost.Name = EmbeddedStrings.ReadString(6769);
            this.buttonHelpCost.UseVisualStyleBackColor = true;
            this.buttonHelpCost.Click += new EventHandler(this.buttonHelpCost_Click);
            // 
            // label_customVat
            // 
            resources.ApplyResources(this.label_customVat, EmbeddedStrings.ReadString(6941));
            this.errorProvider_warning.SetError(this.label_customVat, resources.GetString(EmbeddedStrings.ReadString(6956)));
            this.errorProvider_warning.SetIconAlignment(this.label_customVat, ((ErrorIconAlignment)(resources.GetObject(EmbeddedStrings.ReadString(6983)))));
            this.errorProvider_warning.SetIconPadding(this.label_customVat, ((int)(resources.GetObject(EmbeddedStrings.ReadString(7026)))));
            this.label_customVat.Name = EmbeddedStrings.ReadString(6941);
            // 
            // numericUpDown_customVat
            // 
            resources.ApplyResources(this.numericUpDown_customVat, EmbeddedStrings.ReadString(7065));
            this.numericUpDown_customVat.DecimalPlaces = 2;
            this.errorProvider_warning.SetError(this.numericUpDown_customVat, resources.GetString(EmbeddedStrings.ReadString(7110)));
            this.errorProvider_warning.SetIconAlignment(this.numericUpDown_customVat, ((ErrorIconAlignment)(resources.GetObject(EmbeddedStrings.ReadString(7167)))));
            this.errorProvider_warning.SetIconPadding(this.numericUpDown_customVat, ((int)(resources.GetObject(EmbeddedStrings.ReadString(7240)))));
            this.numericUpDown_customVat.Name = EmbeddedStrings.ReadString(7065);
            this.numericUpDown_customVat.ReadOnly = true;
            this.numericUpDown_customVat.ValueChanged += new EventHandler(this.textBox_UnitName_TextChanged);
            // 
            // numericUpDownInternalCost
            // 
            resources.ApplyResources(this.numericUpDownInternalCost, EmbeddedStrings.ReadString(7309));
            this.numericUpDownInternalCost.DecimalPlaces = 2;
            this.errorProvider_warning.SetError(this.numericUpDownInternalCost, resources.GetString(EmbeddedStrings.ReadString(7360)));
            this.errorProvider_warning.SetIconAlignment(this.numericUpDownInternalCost, ((ErrorIconAlignment)(resources.GetObject(EmbeddedStrings.ReadString(7423)))));
            this.errorProvider_warning.SetIconPadding(this.numericUpDownInternalCost, ((int)(resources.GetObject(EmbeddedStrings.ReadString(7502)))));
            this.numericUpDownInternalCost.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numericUpDownInternalCost.Name = EmbeddedStrings.ReadString(7309);
            this.numericUpDownInternalCost.ValueChanged += new EventHandler(this.textBox_UnitName_TextChanged);
            // 
            // numericUpDownRetailCost
            // 
            resources.ApplyResources(this.numericUpDownRetailCost, EmbeddedStrings.ReadString(7577));
            this.numericUpDownRetailCost.DecimalPlaces = 2;
            this.errorProvider_warning.SetError(this.numericUpDownRetailCost, resources.GetString(EmbeddedStrings.ReadString(7626)));
            this.errorProvider_warning.SetIconAlignment(this.numericUpDownRetailCost, ((ErrorIconAlignment)(resources.GetObject(EmbeddedStrings.ReadString(7687)))));
            this.errorProvider_warning.SetIconPadding(this.numericUpDownRetailCost, ((int)(resources.GetObject(EmbeddedStrings.ReadString(7764)))));
            this.numericUpDownRetailCost.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numericUpDownRetailCost.Name = EmbeddedStrings.ReadString(7577);
            this.numericUpDownRetailCost.ReadOnly = true;
            this.numericUpDownRetailCost.ValueChanged += new EventHandler(this.textBox_UnitName_TextChanged);
            // 
            // label_retailCost
            // 
            resources.ApplyResources(this.label_retailCost, EmbeddedStrings.ReadString(7837));
            this.errorProvider_warning.SetError(this.label_retailCost, resources.GetString(EmbeddedStrings.ReadString(7850)));
            this.errorProvider_warning.SetIconAlignment(this.label_retailCost, ((ErrorIconAlignment)(resources.GetObject(EmbeddedStrings.ReadString(7875)))));
            this.errorProvider_warning.SetIconPadding(this.label_retailCost, ((int)(resources.GetObject(EmbeddedStrings.ReadString(7916)))));
            this.label_retailCost.Name = EmbeddedStrings.ReadString(7837);
            // 
            // label_internalCost
            // 
            resources.ApplyResources(this.label_internalCost, EmbeddedStrings.ReadString(7953));
            this.errorProvider_warning.SetError(this.label_internalCost, resources.GetString(EmbeddedStrings.ReadString(7966)));
            this.errorProvider_warning.SetIconAlignment(this.label_internalCost, ((ErrorIconAlignment)(resources.GetObject(EmbeddedStrings.ReadString(7991)))));
            this.errorProvider_warning.SetIconPadding(this.label_internalCost, ((int)(resources.GetObject(EmbeddedStrings.ReadString(8032)))));
            this.label_internalCost.Name = EmbeddedStrings.ReadString(7953);
            // 
            // label_availability
            // 
            resources.ApplyResources(this.label_availability, EmbeddedStrings.ReadString(8069));
            this.errorProvider_warning.SetError(this.label_availability, resources.GetString(EmbeddedStrings.ReadString(8082)));
            this.errorProvider_warning.SetIconAlignment(this.label_availability, ((ErrorIconAlignment)(resources.GetObject(EmbeddedStrings.ReadString(8107)))));
            this.errorProvider_warning.SetIconPadding(this.label_availability, ((int)(resources.GetObject(EmbeddedStrings.ReadString(8148)))));
            this.label_availability.Name = EmbeddedStrings.ReadString(8069);
            // 
            // groupBox_dates
            // 
            resources.ApplyResources(this.groupBox_dates, EmbeddedStrings.ReadString(8185));
            this.groupBox_dates.BackColor = SystemColors.Control;
            this.groupBox_dates.Controls.Add(this.checkBox_expiration);
            this.groupBox_dates.Controls.Add(this.dateTimePicker_expiration);
            this.groupBox_dates.Controls.Add(this.dateTimePicker_lastRemoved);
            this.groupBox_dates.Controls.Add(this.dateTimePicker_lastAdded);
            this.groupBox_dates.Controls.Add(this.dateTimePicker_firstAdded);
            this.groupBox_dates.Controls.Add(this.label_firstAdded);
            this.groupBox_dates.Controls.Add(this.label_lastAdded);
            this.groupBox_dates.Controls.Add(this.label_lastRemoved);
            this.errorProvider_warning.SetError(this.groupBox_dates, resources.GetString(EmbeddedStrings.ReadString(8204)));
            this.errorProvider_warning.SetIconAlignment(this.groupBox_dates, ((ErrorIconAlignment)(resources.GetObject(EmbeddedStrings.ReadString(8235)))));
            this.errorProvider_warning.SetIconPadding(this.groupBox_dates, ((int)(resources.GetObject(EmbeddedStrings.ReadString(8282)))));
            this.groupBox_dates.Name = EmbeddedStrings.ReadString(8185);
            this.groupBox_dates.TabStop = false;
            // 
            // checkBox_expiration
            // 
            resources.ApplyResources(this.checkBox_expiration, EmbeddedStrings.ReadString(8325));
            this.errorProvider_warning.SetError(this.checkBox_expiration, resources.GetString(EmbeddedStrings.ReadString(8370)));
            this.errorProvider_warning.SetIconAlignment(this.checkBox_expiration, ((ErrorIconAlignment)(resources.GetObject(EmbeddedStrings.ReadString(8427)))));
            this.errorProvider_warning.SetIconPadding(this.checkBox_expiration, ((int)(resources.GetObject(EmbeddedStrings.ReadString(8500)))));
            this.checkBox_expiration.Name = EmbeddedStrings.ReadString(8325);
            this.checkBox_expiration.UseVisualStyleBackColor = true;
            this.checkBox_expiration.CheckedChanged += new EventHandler(this.checkBox_expiration_CheckedChanged);
            // 
            // dateTimePicker_expiration
            // 
            resources.ApplyResources(this.dateTimePicker_expiration, EmbeddedStrings.ReadString(8569));
            this.errorProvider_warning.SetError(this.dateTimePicker_expiration, resources.GetString(EmbeddedStrings.ReadString(8626)));
            this.errorProvider_warning.SetIconAlignment(this.dateTimePicker_expiration, ((ErrorIconAlignment)(resources.GetObject(EmbeddedStrings.ReadString(8695)))));
            this.errorProvider_warning.SetIconPadding(this.dateTimePicker_expiration, ((int)(resources.GetObject(EmbeddedStrings.ReadString(8780)))));
            this.dateTimePicker_expiration.Name = EmbeddedStrings.ReadString(8569);
            this.dateTimePicker_expiration.ValueChanged += new EventHandler(this.textBox_BarCode_TextChanged);
            // 
            // dateTimePicker_lastRemoved
            // 
            resources.ApplyResources(this.dateTimePicker_lastRemoved, EmbeddedStrings.ReadString(8861));
            this.errorProvider_warning.SetError(this.dateTimePicker_lastRemoved, resources.GetString(EmbeddedStrings.ReadString(8912)));
            this.errorProvider_warning.SetIconAlignment(this.dateTimePicker_lastRemoved, ((ErrorIconAlignment)(resources.GetObject(EmbeddedStrings.ReadString(8975)))));
            this.errorProvider_warning.SetIconPadding(this.dateTimePicker_lastRemoved, ((int)(resources.GetObject(EmbeddedStrings.ReadString(9054)))));
            this.dateTimePicker_lastRemoved.Name = EmbeddedStrings.ReadString(8861);
            this.dateTimePicker_lastRemoved.TabStop = false;
            this.dateTimePicker_lastRemoved.ValueChanged += new EventHandler(this.textBox_BarCode_TextChanged);
            this.dateTimePicker_lastRemoved.Enter += new EventHandler(this.dateTimePicker_firstAdded_Enter);
            // 
            // dateTimePicker_lastAdded
            // 
            resources.ApplyResources(this.dateTimePicker_lastAdded, EmbeddedStrings.ReadString(9129));
            this.errorProvider_warning.SetError(this.dateTimePicker_lastAdded, resources.GetString(EmbeddedStrings.ReadString(9176)));
            this.errorProvider_warning.SetIconAlignment(this.dateTimePicker_lastAdded, ((ErrorIconAlignment)(resources.GetObject(EmbeddedStrings.ReadString(9235)))));
            this.errorProvider_warning.SetIconPadding(this.dateTimePicker_lastAdded, ((int)(resources.GetObject(EmbeddedStrings.ReadString(9310)))));
            this.dateTimePicker_lastAdded.Name = EmbeddedStrings.ReadString(9129);
            this.dateTimePicker_lastAdded.TabStop = false;
            this.dateTimePicker_lastAdded.ValueChanged += new EventHandler(this.textBox_BarCode_TextChanged);
            this.dateTimePicker_lastAdded.Enter += new EventHandler(this.dateTimePicker_firstAdded_Enter);
            // 
            // dateTimePicker_firstAdded
            // 
            resources.ApplyResources(this.dateTimePicker_firstAdded, EmbeddedStrings.ReadString(9381));
            this.errorProvider_warning.SetError(this.dateTimePicker_firstAdded, resources.GetString(EmbeddedStrings.ReadString(9430)));
            this.errorProvider_warning.SetIconAlignment(this.dateTimePicker_firstAdded, ((ErrorIconAlignment)(resources.GetObject(EmbeddedStrings.ReadString(9491)))));
            this.errorProvider_warning.SetIconPadding(this.dateTimePicker_firstAdded, ((int)(resources.GetObject(EmbeddedStrings.ReadString(9568)))));
            this.dateTimePicker_firstAdded.Name = EmbeddedStrings.ReadString(9381);
            this.dateTimePicker_firstAdded.TabStop = false;
            this.dateTimePicker_firstAdded.ValueChanged += new EventHandler(this.textBox_BarCode_TextChanged);
            this.dateTimePicker_firstAdded.Enter += new EventHandler(this.dateTimePicker_firstAdded_Enter);
            // 
            // label_firstAdded
            // 
            resources.ApplyResources(this.label_firstAdded, EmbeddedStrings.ReadString(9641));
            this.errorProvider_warning.SetError(this.label_firstAdded, resources.GetString(EmbeddedStrings.ReadString(9654)));
            this.errorProvider_warning.SetIconAlignment(this.label_firstAdded, ((ErrorIconAlignment)(resources.GetObject(EmbeddedStrings.ReadString(9679)))));
            this.errorProvider_warning.SetIconPadding(this.label_firstAdded, ((int)(resources.GetObject(EmbeddedStrings.ReadString(9720)))));
            this.label_firstAdded.Name = EmbeddedStrings.ReadString(9641);
            // 
            // label_lastAdded
            // 
            resources.ApplyResources(this.label_lastAdded, EmbeddedStrings.ReadString(9757));
            this.errorProvider_warning.SetError(this.label_lastAdded, resources.GetString(EmbeddedStrings.ReadString(9772)));
            this.errorProvider_warning.SetIconAlignment(this.label_lastAdded, ((ErrorIconAlignment)(resources.GetObject(EmbeddedStrings.ReadString(9799)))));
            this.errorProvider_warning.SetIconPadding(this.label_lastAdded, ((int)(resources.GetObject(EmbeddedStrings.ReadString(9842)))));
            this.label_lastAdded.Name = EmbeddedStrings.ReadString(9757);
            // 
            // label_lastRemoved
            // 
            resources.ApplyResources(this.label_lastRemoved, EmbeddedStrings.ReadString(9881));
            this.errorProvider_warning.SetError(this.label_lastRemoved, resources.GetString(EmbeddedStrings.ReadString(9896)));
            this.errorProvider_warning.SetIconAlignment(this.label_lastRemoved, ((ErrorIconAlignment)(resources.GetObject(EmbeddedStrings.ReadString(9923)))));
            this.errorProvider_warning.SetIconPadding(this.label_lastRemoved, ((int)(resources.GetObject(EmbeddedStrings.ReadString(9966)))));
            this.label_lastRemoved.Name = EmbeddedStrings.ReadString(9881);
            // 
            // errorProvider_warning
            // 
            this.errorProvider_warning.ContainerControl = this;
            resources.ApplyResources(this.errorProvider_warning, EmbeddedStrings.ReadString(10005));
            // 
            // groupBox_pathology
            // 
            resources.ApplyResources(this.groupBox_pathology, EmbeddedStrings.ReadString(10034));
            this.groupBox_pathology.BackColor = SystemColors.Control;
            this.groupBox_pathology.Controls.Add(this.textBox_pathology);
            this.errorProvider_warning.SetError(this.groupBox_pathology, resources.GetString(EmbeddedStrings.ReadString(10053)));
            this.errorProvider_warning.SetIconAlignment(this.groupBox_pathology, ((ErrorIconAlignment)(resources.GetObject(EmbeddedStrings.ReadString(10084)))));
            this.errorProvider_warning.SetIconPadding(this.groupBox_pathology, ((int)(resources.GetObject(EmbeddedStrings.ReadString(10131)))));
            this.groupBox_pathology.Name = EmbeddedStrings.ReadString(10034);
            this.groupBox_pathology.TabStop = false;
            // 
            // textBox_pathology
            // 
            this.textBox_pathology.AcceptsReturn = true;
            resources.ApplyResources(this.textBox_pathology, EmbeddedStrings.ReadString(10174));
            this.errorProvider_warning.SetError(this.textBox_pathology, resources.GetString(EmbeddedStrings.ReadString(10207)));
            this.errorProvider_warning.SetIconAlignment(this.textBox_pathology, ((ErrorIconAlignment)(resources.GetObject(EmbeddedStrings.ReadString(10252)))));
            this.errorProvider_warning.SetIconPadding(this.textBox_pathology, ((int)(resources.GetObject(EmbeddedStrings.ReadString(10313)))));
            this.textBox_pathology.Name = EmbeddedStrings.ReadString(10174);
            this.textBox_pathology.TextChanged += new EventHandler(this.comboBox_category_TextChanged);
            // 
            // groupBox_dosage
            // 
            resources.ApplyResources(this.groupBox_dosage, EmbeddedStrings.ReadString(10370));
            this.groupBox_dosage.BackColor = SystemColors.Control;
            this.groupBox_dosage.Controls.Add(this.textBox_dosage);
            this.errorProvider_warning.SetError(this.groupBox_dosage, resources.GetString(EmbeddedStrings.ReadString(10389)));
            this.errorProvider_warning.SetIconAlignment(this.groupBox_dosage, ((ErrorIconAlignment)(resources.GetObject(EmbeddedStrings.ReadString(10420)))));
            this.errorProvider_warning.SetIconPadding(this.groupBox_dosage, ((int)(resources.GetObject(EmbeddedStrings.ReadString(10467)))));
            this.groupBox_dosage.Name = EmbeddedStrings.ReadString(10370);
            this.groupBox_dosage.TabStop = false;
            // 
            // textBox_dosage
            // 
            this.textBox_dosage.AcceptsReturn = true;
            resources.ApplyResources(this.textBox_dosage, EmbeddedStrings.ReadString(10510));
            this.errorProvider_warning.SetError(this.textBox_dosage, resources.GetString(EmbeddedStrings.ReadString(10537)));
            this.errorProvider_warning.SetIconAlignment(this.textBox_dosage, ((ErrorIconAlignment)(resources.GetObject(EmbeddedStrings.ReadString(10576)))));
            this.errorProvider_warning.SetIconPadding(this.textBox_dosage, ((int)(resources.GetObject(EmbeddedStrings.ReadString(10631)))));
            this.textBox_dosage.Name = EmbeddedStrings.ReadString(10510);
            this.textBox_dosage.TextChanged += new EventHandler(this.comboBox_category_TextChanged);
            // 
            // tabControl_main
            // 
            resources.ApplyResources(this.tabControl_main, EmbeddedStrings.ReadString(10682));
            this.tabControl_main.Controls.Add(this.tabPage_general);
            this.tabControl_main.Controls.Add(this.tabPage_descriptions);
            this.errorProvider_warning.SetError(this.tabControl_main, resources.GetString(EmbeddedStrings.ReadString(10705)));
            this.errorProvider_warning.SetIconAlignment(this.tabControl_main, ((ErrorIconAlignment)(resources.GetObject(EmbeddedStrings.ReadString(10740)))));
            this.errorProvider_warning.SetIconPadding(this.tabControl_main, ((int)(resources.GetObject(EmbeddedStrings.ReadString(10791)))));
            this.tabControl_main.Name = EmbeddedStrings.ReadString(10682);
            this.tabControl_main.SelectedIndex = 0;
            // 
            // tabPage_general
            // 
            resources.ApplyResources(this.tabPage_general, EmbeddedStrings.ReadString(10838));
            this.tabPage_general.Controls.Add(this.groupBox_general);
            this.tabPage_general.Controls.Add(this.groupBox_quantity);
            this.tabPage_general.Controls.Add(this.groupBox_billing);
            this.tabPage_general.Controls.Add(this.groupBox_dates);
            this.errorProvider_warning.SetError(this.tabPage_general, resources.GetString(EmbeddedStrings.ReadString(10855)));
            this.errorProvider_warning.SetIconAlignment(this.tabPage_general, ((ErrorIconAlignment)(resources.GetObject(EmbeddedStrings.ReadString(10884)))));
            this.errorProvider_warning.SetIconPadding(this.tabPage_general, ((int)(resources.GetObject(EmbeddedStrings.ReadString(10929)))));
            this.tabPage_general.Name = EmbeddedStrings.ReadString(10838);
            this.tabPage_general.UseVisualStyleBackColor = true;
            // 
            // tabPage_descriptions
            // 
            resources.ApplyResources(this.tabPage_descriptions, EmbeddedStrings.ReadString(10970));
            this.tabPage_descriptions.Controls.Add(this.groupBox_pathology);
            this.tabPage_descriptions.Controls.Add(this.groupBox_dosage);
            this.tabPage_descriptions.Controls.Add(this.groupBox_longDescription);
            this.tabPage_descriptions.Controls.Add(this.groupBox_shortDescription);
            this.errorProvider_warning.SetError(this.tabPage_descriptions, resources.GetString(EmbeddedStrings.ReadString(10987)));
            this.errorProvider_warning.SetIconAlignment(this.tabPage_descriptions, ((ErrorIconAlignment)(resources.GetObject(EmbeddedStrings.ReadString(11016)))));
            this.errorProvider_warning.SetIconPadding(this.tabPage_descriptions, ((int)(resources.GetObject(EmbeddedStrings.ReadString(11061)))));
            this.tabPage_descriptions.Name = EmbeddedStrings.ReadString(10970);
            this.tabPage_descriptions.UseVisualStyleBackColor = true;
            // 
            // WarehouseItemDialog
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, EmbeddedStrings.ReadString(102));
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.tabControl_main);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.MaximizeBox = false;
            this.Name = EmbeddedStrings.ReadString(11102);
            this.groupBox_general.ResumeLayout(false);
            this.groupBox_general.PerformLayout();
            this.groupBox_longDescription.ResumeLayout(false);
            this.groupBox_longDescription.PerformLayout();
            this.groupBox_shortDescription.ResumeLayout(false);
            this.groupBox_shortDescription.PerformLayout();
            this.groupBox_quantity.ResumeLayout(false);
            this.groupBox_quantity.PerformLayout();
            ((ISupportInitialize)(this.numericUpDown_AvailableQuantity)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_QuantityRemoved)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_QuantityAdded)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_warningTreshold)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_defaultStep)).EndInit();
            this.groupBox_billing.ResumeLayout(false);
            this.groupBox_billing.PerformLayout();
            ((ISupportInitialize)(this.numericUpDown_customVat)).EndInit();
            ((ISupportInitialize)(this.numericUpDownInternalCost)).EndInit();
            ((ISupportInitialize)(this.numericUpDownRetailCost)).EndInit();
            this.groupBox_dates.ResumeLayout(false);
            this.groupBox_dates.PerformLayout();
            ((ISupportInitialize)(this.errorProvider_warning)).EndInit();
            this.groupBox_pathology.ResumeLayout(false);
            this.groupBox_pathology.PerformLayout();
            this.groupBox_dosage.ResumeLayout(false);
            this.groupBox_dosage.PerformLayout();
            this.tabControl_main.ResumeLayout(false);
            this.tabPage_general.ResumeLayout(false);
            this.tabPage_descriptions.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion


    }

    /// <summary>
    /// Returns every code in use, mapped to a text naming where it is used.
    /// </summary>
    public delegate Dictionary<string,string> ExistingCodesHandler();

}
