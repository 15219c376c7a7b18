/*
 * Shows a fixed-size form that collects an advance payment amount, a payment method and whether to
 * create a receipt. A caller sets or reads the three public properties around showing the form,
 * and each property reads or writes its control directly. The receipt button closes the form with
 * DialogResult.OK and the no-receipt button closes it with Cancel. The constructor rebuilds the
 * payment method list from PaymentMethodType.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Brividor.GenericDatabaseLibrary;
using System.Text;
using Brividor.CommonElleliaHelpers                             ;
using Brividor.ExtendedElleliaControls;
namespace Brividor.Billing.BillingControlLibrary
{
    public class AdvancedPaymentDialog : Form
    {
        private IContainer components;
        private GroupBox groupBox1;
        private NumericUpDown numericUpDownAdvancedPayment;
        private Button buttonPrintPaymentReceipt;
        private Button buttonNoReceiptPayment;
        private CheckBox checkBoxCreateReceipt;
        private GroupBox groupBox2;
        private ComboBox comboBoxPaymentMethod;
        /// <summary>
        /// After the list is rebuilt no entry is selected, so AdvancePaymentMethod reads -1 until a
        /// caller sets it.
        /// </summary>
        public AdvancedPaymentDialog()
        {
            this.InitializeComponent();
            // The designer fills the list from resources; clearing it first keeps the entries to
            // one per payment method type, in enum order.
            comboBoxPaymentMethod.Items.Clear();
            foreach (PaymentMethodType type in Enum.GetValues(typeof(PaymentMethodType)))
            {
                comboBoxPaymentMethod.Items.Add(Bill.GetPaymentMethodString(type));
            }
        }
        public double AdvancedPayment
        {
            get
            {
                // The decimal is converted to double, so amounts with two decimal places may not
                // be exact.
                return (double)numericUpDownAdvancedPayment.Value;
            }

            set
            {
                // Values outside the control's range of 0 to 100000 throw here rather than being
                // clamped.
                numericUpDownAdvancedPayment.Value = (decimal)value;
            }
        }
        public bool CreateReceipt
        {
            get { return checkBoxCreateReceipt.Checked; }
            set { checkBoxCreateReceipt.Checked = value; }
        }
        /// <summary>
        /// The value is the combo box index, which equals the enum's position in Enum.GetValues; -1
        /// when nothing is selected.
        /// </summary>
        public int AdvancePaymentMethod
        {
            get { return comboBoxPaymentMethod.SelectedIndex; }
            // An index below -1, or at or above the number of payment method types, throws
            // ArgumentOutOfRangeException.
            set { comboBoxPaymentMethod.SelectedIndex = value; }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                    this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Layout and text come from resources. The amount allows two decimals and keeps the
        /// default minimum of 0. AcceptButton and CancelButton make Enter and Escape press the
        /// receipt and no-receipt buttons.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvancedPaymentDialog));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.numericUpDownAdvancedPayment = new System.Windows.Forms.NumericUpDown();
            this.buttonPrintPaymentReceipt = new System.Windows.Forms.Button();
            this.buttonNoReceiptPayment = new System.Windows.Forms.Button();
            this.checkBoxCreateReceipt = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.comboBoxPaymentMethod = new System.Windows.Forms.ComboBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAdvancedPayment)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.numericUpDownAdvancedPayment);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // numericUpDownAdvancedPayment
            // 
            resources.ApplyResources(this.numericUpDownAdvancedPayment, "numericUpDownAdvancedPayment");
            this.numericUpDownAdvancedPayment.DecimalPlaces = 2;
            this.numericUpDownAdvancedPayment.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numericUpDownAdvancedPayment.Name = "numericUpDownAdvancedPayment";
            // 
            // buttonPrintPaymentReceipt
            // 
            resources.ApplyResources(this.buttonPrintPaymentReceipt, "buttonPrintPaymentReceipt");
            this.buttonPrintPaymentReceipt.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonPrintPaymentReceipt.Name = "buttonPrintPaymentReceipt";
            this.buttonPrintPaymentReceipt.UseVisualStyleBackColor = true;
            // 
            // buttonNoReceiptPayment
            // 
            resources.ApplyResources(this.buttonNoReceiptPayment, "buttonNoReceiptPayment");
            this.buttonNoReceiptPayment.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonNoReceiptPayment.Name = "buttonNoReceiptPayment";
            this.buttonNoReceiptPayment.UseVisualStyleBackColor = true;
            // 
            // checkBoxCreateReceipt
            // 
            resources.ApplyResources(this.checkBoxCreateReceipt, "checkBoxCreateReceipt");
            this.checkBoxCreateReceipt.Name = "checkBoxCreateReceipt";
            this.checkBoxCreateReceipt.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.comboBoxPaymentMethod);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // comboBoxPaymentMethod
            // 
            resources.ApplyResources(this.comboBoxPaymentMethod, "comboBoxPaymentMethod");
            this.comboBoxPaymentMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPaymentMethod.FormattingEnabled = true;
            this.comboBoxPaymentMethod.Items.AddRange(new object[] {
            resources.GetString("comboBoxPaymentMethod.Items"),
            resources.GetString("comboBoxPaymentMethod.Items1"),
            resources.GetString("comboBoxPaymentMethod.Items2"),
            resources.GetString("comboBoxPaymentMethod.Items3"),
            resources.GetString("comboBoxPaymentMethod.Items4"),
            resources.GetString("comboBoxPaymentMethod.Items5")});
            this.comboBoxPaymentMethod.Name = "comboBoxPaymentMethod";
            // 
            // AdvancedPaymentDialog
            // 
            this.AcceptButton = this.buttonPrintPaymentReceipt;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonNoReceiptPayment;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.checkBoxCreateReceipt);
            this.Controls.Add(this.buttonNoReceiptPayment);
            this.Controls.Add(this.buttonPrintPaymentReceipt);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdvancedPaymentDialog";
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAdvancedPayment)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
