/*
 * Edits one TotalRow through a dialog. The constructor lists every Operation in the operation
 * combo, and CreateDialog copies the row into the controls. Each operand combo holds a default
 * entry, then one entry per earlier total row, then a custom-value entry last. An operand row
 * index of -1 maps to that last entry and back again. Reading the TotalRow property writes the
 * controls back into the same object the caller passed in. OnFormClosing keeps the dialog open
 * when OK is pressed while a shown custom value is not a number.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using Brividor.Billing;
using BillPrinting;

namespace Brividor.Billing.BillingControlLibrary
{
    public partial class TotalRowDialog : Form
    {
        /// <summary>
        /// Each read runs UpdateTotalRow first, so the returned row reflects the controls at the
        /// moment of the read, whichever DialogResult the dialog closed with.
        /// </summary>
        [Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TotalRow TotalRow { get{ UpdateTotalRow(); return totalRow; } }

        private TotalRow totalRow = null;

        public TotalRowDialog(TotalRow totalRow, List<TotalRow> allTotalRows)
        {
            InitializeComponent();

            // Drops the items the designer loaded from resources, so the list holds only the
            // entries built below.
            operationComboBox.Items.Clear();
            // UpdateTotalRow and the operation handler cast the selected index straight to
            // Operation, so item i must stand for (Operation)i; this loop adds them in that order.
            for(int i=0; i<Enum.GetNames(typeof(Operation)).Length; i++)
                operationComboBox.Items.Add(TotalRow.GetOperationStringForCulture((Operation)i));

            this.totalRow = totalRow;

            // fill the dialog with the values of the total row
            CreateDialog(totalRow, allTotalRows);
        }

        private void CreateDialog(TotalRow currentTotalRow, List<TotalRow> allTotalRows)
        {
            // fill the controls, so the user can select the operation and the operands
            indexTextBox.Text = currentTotalRow.Index.ToString();
            labelTextBox.Text = currentTotalRow.Name;
            dontPrintCheckBox.Checked = currentTotalRow.DontPrint;
            // This fires operationSelectedIndexChanged while both operand combos are still empty,
            // so a None operation sets their SelectedIndex to -1. The enable state it sets is
            // kept, but the visibility it sets is overwritten at the end of this method.
            operationComboBox.SelectedIndex = (int)currentTotalRow.OperationToPerform;
            firstOperandComboBox.Items.Add(BillingStrings.FirstTotalDefaultString);
            secondOperandComboBox.Items.Add(BillingStrings.FirstTotalDefaultString);
            // Only rows before this one are offered as operands, and allTotalRows must hold at
            // least Index - 1 rows. For Index 3 the list is the default entry, total rows 1 and 2,
            // and custom value, so combo index k refers to total row k.
            for (int j = 0; j < currentTotalRow.Index - 1; j++)
            {
                firstOperandComboBox.Items.Add(BillingStrings.TotalRowString + " " + (j + 1) + " (" + allTotalRows[j].Name + ")");
                secondOperandComboBox.Items.Add(BillingStrings.TotalRowString + " " + (j + 1) + " (" + allTotalRows[j].Name + ")");
            }            
            firstOperandComboBox.Items.Add(BillingStrings.CustomValueString);
            secondOperandComboBox.Items.Add(BillingStrings.CustomValueString);

            // set the comboboxes to the correct index
            // if first operand index is -1, a custom value is used
            // here for the firstOperandComboBox, -1 means, that the last item was selected
            // so we cannot directly insert the firstOperandIndex into the SelectedIndex
            if (currentTotalRow.FirstOperandRowIndex == -1)
                firstOperandComboBox.SelectedIndex = firstOperandComboBox.Items.Count - 1;
            else
                firstOperandComboBox.SelectedIndex = currentTotalRow.FirstOperandRowIndex;

            // same thing as above applies for the second operand
            if (currentTotalRow.SecondOperandRowIndex == -1)
                secondOperandComboBox.SelectedIndex = secondOperandComboBox.Items.Count - 1;
            else
                secondOperandComboBox.SelectedIndex = currentTotalRow.SecondOperandRowIndex;

            customValueTextBox.Text = currentTotalRow.CustomValue.ToString();

            // control the visibility of the customValueGroupBox, depending on custom value input enabled
            if (currentTotalRow.FirstOperandRowIndex == -1 || (currentTotalRow.SecondOperandRowIndex == -1 && currentTotalRow.OperationToPerform < Operation.ShowTotalVAT))
                customValueGroupBox.Visible = true;
            else
                customValueGroupBox.Visible = false;
        }

        private void UpdateTotalRow()
        {
            // retrieve the data from the dialog and insert it into this instance
            totalRow.Name = labelTextBox.Text;
            totalRow.DontPrint = dontPrintCheckBox.Checked;
            totalRow.OperationToPerform = (Operation)operationComboBox.SelectedIndex;

            // Reverses the mapping made in CreateDialog. With four items, index 3 is the custom
            // entry and is stored as -1, while indexes 0 to 2 are stored unchanged.
            if (firstOperandComboBox.SelectedIndex == firstOperandComboBox.Items.Count - 1)
                totalRow.FirstOperandRowIndex = -1;
            else
                totalRow.FirstOperandRowIndex = firstOperandComboBox.SelectedIndex;

            if (secondOperandComboBox.SelectedIndex == secondOperandComboBox.Items.Count - 1)
                totalRow.SecondOperandRowIndex = -1;
            else
                totalRow.SecondOperandRowIndex = secondOperandComboBox.SelectedIndex;

            // Text that cannot be parsed becomes 0; closing with OK is refused while a shown
            // custom value cannot be parsed.
            try { totalRow.CustomValue = double.Parse(customValueTextBox.Text); }
            catch { totalRow.CustomValue = 0; }
        }

        /// <summary>
        /// Only an OK close with the custom-value box visible is checked. Setting Cancel and
        /// returning before the base call keeps the dialog open and skips raising the FormClosing
        /// event.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            double value;
            if (DialogResult == DialogResult.OK && customValueGroupBox.Visible &&
                !double.TryParse(customValueTextBox.Text, out value))
            {
                MessageBox.Show(this, "The custom value is not a valid number.", Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                customValueTextBox.Focus();
                e.Cancel = true;
                return;
            }
            base.OnFormClosing(e);
        }

        /// <summary>
        /// Both operand combos share this handler. It looks only at whether either one is on its
        /// last, custom entry, and ignores the operation.
        /// </summary>
        private void OperandSelectedIndexChanged(object sender, EventArgs e)
        {
            // based on input, change the visibility of the customValueGroupBox 
            if (firstOperandComboBox.SelectedIndex == firstOperandComboBox.Items.Count - 1 ||
                secondOperandComboBox.SelectedIndex == secondOperandComboBox.Items.Count - 1)
                customValueGroupBox.Visible = true;
            else
                customValueGroupBox.Visible = false;
        }

        private void operationSelectedIndexChanged(object sender, EventArgs e)
        {
            switch((Operation)operationComboBox.SelectedIndex)
            {
                // Forces both operands onto the custom entry and locks them. Those assignments
                // fire OperandSelectedIndexChanged, and the box is then shown explicitly.
                case Operation.None:
                {
                    firstOperandComboBox.SelectedIndex = firstOperandComboBox.Items.Count - 1;
                    secondOperandComboBox.SelectedIndex = secondOperandComboBox.Items.Count - 1;
                    firstOperandComboBox.Enabled = secondOperandComboBox.Enabled = false;
                    customValueGroupBox.Visible = true;
                    break;
                }
                case Operation.ShowTotalVAT:
                case Operation.ShowTotalAmount:
                case Operation.ShowTotalAmountPlusVat:
                {
                    customValueGroupBox.Visible = false;
                    firstOperandComboBox.Enabled = secondOperandComboBox.Enabled = false;
                    break;
                }
                // Leaves the operand combos enabled or disabled as they already were.
                case Operation.Discount:
                {
                    customValueGroupBox.Visible = true;
                    break;
                }
                case Operation.Stamp:
                {
                    customValueGroupBox.Visible = true;
                    firstOperandComboBox.Enabled = secondOperandComboBox.Enabled = false;
                    break;
                }
                // Every other operation unlocks both operand combos but leaves the custom-value
                // box as it was.
                default:
                    firstOperandComboBox.Enabled = secondOperandComboBox.Enabled = true;
                    break;
            }
        }
    }
}
