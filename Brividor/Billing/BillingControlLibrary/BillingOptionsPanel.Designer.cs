using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using BillPrinting;

namespace Brividor.Billing.BillingControlLibrary
{
    public partial class BillingOptionsPanel : UserControl
    {
        #region InitializeComponent
        /// <summary>
        /// BeginInit defers clamping while numericUpDown4 gets range 0.5–3, step 0.1.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BillingOptionsPanel));
            this.mainLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.showAmountPlusVatCheck = new System.Windows.Forms.CheckBox();
            this.showVatCheck = new System.Windows.Forms.CheckBox();
            this.checkBox15 = new System.Windows.Forms.CheckBox();
            this.showUnitPriceCheck = new System.Windows.Forms.CheckBox();
            this.showQuantityCheck = new System.Windows.Forms.CheckBox();
            this.showUnitNameCheck = new System.Windows.Forms.CheckBox();
            this.checkBox19 = new System.Windows.Forms.CheckBox();
            this.showCodeCheck = new System.Windows.Forms.CheckBox();
            this.showOrdinalCheck = new System.Windows.Forms.CheckBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.columnTitleBox1 = new System.Windows.Forms.TextBox();
            this.columnTitleBox4 = new System.Windows.Forms.TextBox();
            this.columnTitleBox2 = new System.Windows.Forms.TextBox();
            this.columnTitleBox3 = new System.Windows.Forms.TextBox();
            this.columnTitleBox6 = new System.Windows.Forms.TextBox();
            this.columnTitleBox7 = new System.Windows.Forms.TextBox();
            this.columnTitleBox8 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.columnWidthBox1 = new System.Windows.Forms.TextBox();
            this.textBox10 = new System.Windows.Forms.TextBox();
            this.columnWidthBox3 = new System.Windows.Forms.TextBox();
            this.columnWidthBox4 = new System.Windows.Forms.TextBox();
            this.columnWidthBox5 = new System.Windows.Forms.TextBox();
            this.columnWidthBox6 = new System.Windows.Forms.TextBox();
            this.columnWidthBox7 = new System.Windows.Forms.TextBox();
            this.columnWidthBox8 = new System.Windows.Forms.TextBox();
            this.columnTitleBox5 = new System.Windows.Forms.TextBox();
            this.columnWidthBox0 = new System.Windows.Forms.TextBox();
            this.columnTitleBox0 = new System.Windows.Forms.TextBox();
            this.printOrdinalCheck = new System.Windows.Forms.CheckBox();
            this.printCodeCheck = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.printUnitNameCheck = new System.Windows.Forms.CheckBox();
            this.printQuantityCheck = new System.Windows.Forms.CheckBox();
            this.printUnitPriceCheck = new System.Windows.Forms.CheckBox();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.printVatCheck = new System.Windows.Forms.CheckBox();
            this.printAmountPlusVatCheck = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.columnHeadersButton = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.columnHeadersHeightBox = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.rowHeightBox = new System.Windows.Forms.TextBox();
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label34 = new System.Windows.Forms.Label();
            this.addressLabelBox = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.button18 = new System.Windows.Forms.Button();
            this.taxId2LabelBox = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.taxId1LabelBox = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.societyLabelBox = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.clientLabelBox = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.clientInfoButton1 = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.offsetTaxIdCheck = new System.Windows.Forms.CheckBox();
            this.clientInfoOffsetYBox = new System.Windows.Forms.NumericUpDown();
            this.label26 = new System.Windows.Forms.Label();
            this.clientInfoOffsetXBox = new System.Windows.Forms.NumericUpDown();
            this.label25 = new System.Windows.Forms.Label();
            this.totalsLabelButton = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.addDoctorInfoNewLineCheck = new System.Windows.Forms.CheckBox();
            this.addDoctorNotesCheck = new System.Windows.Forms.CheckBox();
            this.addDoctorToItemCheck = new System.Windows.Forms.CheckBox();
            this.checkBox33 = new System.Windows.Forms.CheckBox();
            this.drawSeparatorsCheck = new System.Windows.Forms.CheckBox();
            this.separatorColourButton = new System.Windows.Forms.Button();
            this.button11 = new System.Windows.Forms.Button();
            this.billNumberButton = new System.Windows.Forms.Button();
            this.button13 = new System.Windows.Forms.Button();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label36 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.label47 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.noTaxExemptionsCombo = new System.Windows.Forms.ComboBox();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.label45 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.button19 = new System.Windows.Forms.Button();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.estimatePresetCombo = new System.Windows.Forms.ComboBox();
            this.label39 = new System.Windows.Forms.Label();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.checkBox36 = new System.Windows.Forms.CheckBox();
            this.cashWarningLimitBox = new System.Windows.Forms.NumericUpDown();
            this.label43 = new System.Windows.Forms.Label();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.label31 = new System.Windows.Forms.Label();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.numericUpDown3 = new System.Windows.Forms.NumericUpDown();
            this.stampPresetCombo = new System.Windows.Forms.ComboBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label41 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.totalRowsPresetCombo = new System.Windows.Forms.ComboBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.printAdvanceCheck = new System.Windows.Forms.CheckBox();
            this.showPaymentCodeCheck = new System.Windows.Forms.CheckBox();
            this.printNotPaidCheck = new System.Windows.Forms.CheckBox();
            this.label32 = new System.Windows.Forms.Label();
            this.paymentOnRightRadio = new System.Windows.Forms.RadioButton();
            this.paymentOnLeftRadio = new System.Windows.Forms.RadioButton();
            this.printPaidCheck = new System.Windows.Forms.CheckBox();
            this.printPaymentMethodCheck = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label44 = new System.Windows.Forms.Label();
            this.billNumberSuffixBox = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.numericUpDown4 = new System.Windows.Forms.NumericUpDown();
            this.checkBox30 = new System.Windows.Forms.CheckBox();
            this.label37 = new System.Windows.Forms.Label();
            this.estimateNumberLabelBox = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.refundNumberLabelBox = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.billNumberLabelBox = new System.Windows.Forms.TextBox();
            this.printEndNotesCheck = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.printPageNumberCheck = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.checkBox37 = new System.Windows.Forms.CheckBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.billItemsFromTaskCheck = new System.Windows.Forms.CheckBox();
            this.showTaskNotesCheck = new System.Windows.Forms.CheckBox();
            this.checkAllBillFieldsCheck = new System.Windows.Forms.CheckBox();
            this.recalculateFeesCheck = new System.Windows.Forms.CheckBox();
            this.button21 = new System.Windows.Forms.Button();
            this.warnWhenModifyingCheck = new System.Windows.Forms.CheckBox();
            this.button20 = new System.Windows.Forms.Button();
            this.disableManualBillingCheck = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.currencySymbolBox = new System.Windows.Forms.TextBox();
            this.multiLineTabsCheck = new System.Windows.Forms.CheckBox();
            this.label24 = new System.Windows.Forms.Label();
            this.textBoxBorderCombo = new System.Windows.Forms.ComboBox();
            this.drawTotalsGridCheck = new System.Windows.Forms.CheckBox();
            this.clientBackgroundButton = new System.Windows.Forms.Button();
            this.headingsBackgroundButton = new System.Windows.Forms.Button();
            this.drawItemsGridCheck = new System.Windows.Forms.CheckBox();
            this.backgroundColourButton = new System.Windows.Forms.Button();
            this.allowUnregisteredCheck = new System.Windows.Forms.CheckBox();
            this.mainLayoutPanel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clientInfoOffsetYBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientInfoOffsetXBox)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cashWarningLimitBox)).BeginInit();
            this.groupBox11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).BeginInit();
            this.groupBox7.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown4)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainLayoutPanel
            // 
            resources.ApplyResources(this.mainLayoutPanel, ResourceStrings.GetString(48261));
            this.mainLayoutPanel.Controls.Add(this.showAmountPlusVatCheck, 4, 9);
            this.mainLayoutPanel.Controls.Add(this.showVatCheck, 4, 8);
            this.mainLayoutPanel.Controls.Add(this.checkBox15, 4, 7);
            this.mainLayoutPanel.Controls.Add(this.showUnitPriceCheck, 4, 6);
            this.mainLayoutPanel.Controls.Add(this.showQuantityCheck, 4, 5);
            this.mainLayoutPanel.Controls.Add(this.showUnitNameCheck, 4, 4);
            this.mainLayoutPanel.Controls.Add(this.checkBox19, 4, 3);
            this.mainLayoutPanel.Controls.Add(this.showCodeCheck, 4, 2);
            this.mainLayoutPanel.Controls.Add(this.showOrdinalCheck, 4, 1);
            this.mainLayoutPanel.Controls.Add(this.label22, 4, 0);
            this.mainLayoutPanel.Controls.Add(this.label23, 3, 0);
            this.mainLayoutPanel.Controls.Add(this.columnTitleBox1, 1, 2);
            this.mainLayoutPanel.Controls.Add(this.columnTitleBox4, 1, 5);
            this.mainLayoutPanel.Controls.Add(this.columnTitleBox2, 1, 3);
            this.mainLayoutPanel.Controls.Add(this.columnTitleBox3, 1, 4);
            this.mainLayoutPanel.Controls.Add(this.columnTitleBox6, 1, 7);
            this.mainLayoutPanel.Controls.Add(this.columnTitleBox7, 1, 8);
            this.mainLayoutPanel.Controls.Add(this.columnTitleBox8, 1, 9);
            this.mainLayoutPanel.Controls.Add(this.label1, 0, 0);
            this.mainLayoutPanel.Controls.Add(this.label2, 1, 0);
            this.mainLayoutPanel.Controls.Add(this.label3, 2, 0);
            this.mainLayoutPanel.Controls.Add(this.columnWidthBox1, 2, 2);
            this.mainLayoutPanel.Controls.Add(this.textBox10, 2, 3);
            this.mainLayoutPanel.Controls.Add(this.columnWidthBox3, 2, 4);
            this.mainLayoutPanel.Controls.Add(this.columnWidthBox4, 2, 5);
            this.mainLayoutPanel.Controls.Add(this.columnWidthBox5, 2, 6);
            this.mainLayoutPanel.Controls.Add(this.columnWidthBox6, 2, 7);
            this.mainLayoutPanel.Controls.Add(this.columnWidthBox7, 2, 8);
            this.mainLayoutPanel.Controls.Add(this.columnWidthBox8, 2, 9);
            this.mainLayoutPanel.Controls.Add(this.columnTitleBox5, 1, 6);
            this.mainLayoutPanel.Controls.Add(this.columnWidthBox0, 2, 1);
            this.mainLayoutPanel.Controls.Add(this.columnTitleBox0, 1, 1);
            this.mainLayoutPanel.Controls.Add(this.printOrdinalCheck, 3, 1);
            this.mainLayoutPanel.Controls.Add(this.printCodeCheck, 3, 2);
            this.mainLayoutPanel.Controls.Add(this.checkBox2, 3, 3);
            this.mainLayoutPanel.Controls.Add(this.printUnitNameCheck, 3, 4);
            this.mainLayoutPanel.Controls.Add(this.printQuantityCheck, 3, 5);
            this.mainLayoutPanel.Controls.Add(this.printUnitPriceCheck, 3, 6);
            this.mainLayoutPanel.Controls.Add(this.checkBox6, 3, 7);
            this.mainLayoutPanel.Controls.Add(this.printVatCheck, 3, 8);
            this.mainLayoutPanel.Controls.Add(this.printAmountPlusVatCheck, 3, 9);
            this.mainLayoutPanel.Controls.Add(this.label13, 0, 1);
            this.mainLayoutPanel.Controls.Add(this.label14, 0, 2);
            this.mainLayoutPanel.Controls.Add(this.label15, 0, 3);
            this.mainLayoutPanel.Controls.Add(this.label16, 0, 4);
            this.mainLayoutPanel.Controls.Add(this.label17, 0, 5);
            this.mainLayoutPanel.Controls.Add(this.label18, 0, 6);
            this.mainLayoutPanel.Controls.Add(this.label19, 0, 7);
            this.mainLayoutPanel.Controls.Add(this.label20, 0, 8);
            this.mainLayoutPanel.Controls.Add(this.label21, 0, 9);
            this.mainLayoutPanel.Name = ResourceStrings.GetString(48261);
            // 
            // showAmountPlusVatCheck
            // 
            resources.ApplyResources(this.showAmountPlusVatCheck, ResourceStrings.GetString(48296));
            this.showAmountPlusVatCheck.Name = ResourceStrings.GetString(48296);
            this.showAmountPlusVatCheck.UseVisualStyleBackColor = true;
            // 
            // showVatCheck
            // 
            resources.ApplyResources(this.showVatCheck, ResourceStrings.GetString(48347));
            this.showVatCheck.Name = ResourceStrings.GetString(48347);
            this.showVatCheck.UseVisualStyleBackColor = true;
            // 
            // checkBox15
            // 
            resources.ApplyResources(this.checkBox15, ResourceStrings.GetString(48378));
            this.checkBox15.Checked = true;
            this.checkBox15.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox15.Name = ResourceStrings.GetString(48378);
            this.checkBox15.UseVisualStyleBackColor = true;
            // 
            // showUnitPriceCheck
            // 
            resources.ApplyResources(this.showUnitPriceCheck, ResourceStrings.GetString(48415));
            this.showUnitPriceCheck.Name = ResourceStrings.GetString(48415);
            this.showUnitPriceCheck.UseVisualStyleBackColor = true;
            // 
            // showQuantityCheck
            // 
            resources.ApplyResources(this.showQuantityCheck, ResourceStrings.GetString(48458));
            this.showQuantityCheck.Name = ResourceStrings.GetString(48458);
            this.showQuantityCheck.UseVisualStyleBackColor = true;
            // 
            // showUnitNameCheck
            // 
            resources.ApplyResources(this.showUnitNameCheck, ResourceStrings.GetString(48499));
            this.showUnitNameCheck.Name = ResourceStrings.GetString(48499);
            this.showUnitNameCheck.UseVisualStyleBackColor = true;
            // 
            // checkBox19
            // 
            resources.ApplyResources(this.checkBox19, ResourceStrings.GetString(48540));
            this.checkBox19.Checked = true;
            this.checkBox19.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox19.Name = ResourceStrings.GetString(48540);
            this.checkBox19.UseVisualStyleBackColor = true;
            // 
            // showCodeCheck
            // 
            resources.ApplyResources(this.showCodeCheck, ResourceStrings.GetString(48573));
            this.showCodeCheck.Name = ResourceStrings.GetString(48573);
            this.showCodeCheck.UseVisualStyleBackColor = true;
            // 
            // showOrdinalCheck
            // 
            resources.ApplyResources(this.showOrdinalCheck, ResourceStrings.GetString(48606));
            this.showOrdinalCheck.Name = ResourceStrings.GetString(48606);
            this.showOrdinalCheck.UseVisualStyleBackColor = true;
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, ResourceStrings.GetString(48645));
            this.label22.Name = ResourceStrings.GetString(48645);
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, ResourceStrings.GetString(48660));
            this.label23.Name = ResourceStrings.GetString(48660);
            // 
            // columnTitleBox1
            // 
            resources.ApplyResources(this.columnTitleBox1, ResourceStrings.GetString(48675));
            this.columnTitleBox1.Name = ResourceStrings.GetString(48675);
            // 
            // columnTitleBox4
            // 
            resources.ApplyResources(this.columnTitleBox4, ResourceStrings.GetString(48698));
            this.columnTitleBox4.Name = ResourceStrings.GetString(48698);
            // 
            // columnTitleBox2
            // 
            resources.ApplyResources(this.columnTitleBox2, ResourceStrings.GetString(48729));
            this.columnTitleBox2.Name = ResourceStrings.GetString(48729);
            // 
            // columnTitleBox3
            // 
            resources.ApplyResources(this.columnTitleBox3, ResourceStrings.GetString(48766));
            this.columnTitleBox3.Name = ResourceStrings.GetString(48766);
            // 
            // columnTitleBox6
            // 
            resources.ApplyResources(this.columnTitleBox6, ResourceStrings.GetString(48797));
            this.columnTitleBox6.Name = ResourceStrings.GetString(48797);
            // 
            // columnTitleBox7
            // 
            resources.ApplyResources(this.columnTitleBox7, ResourceStrings.GetString(48824));
            this.columnTitleBox7.Name = ResourceStrings.GetString(48824);
            // 
            // columnTitleBox8
            // 
            resources.ApplyResources(this.columnTitleBox8, ResourceStrings.GetString(48845));
            this.columnTitleBox8.Name = ResourceStrings.GetString(48845);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, ResourceStrings.GetString(1983));
            this.label1.Name = ResourceStrings.GetString(1983);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, ResourceStrings.GetString(1115));
            this.label2.Name = ResourceStrings.GetString(1115);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, ResourceStrings.GetString(1666));
            this.label3.Name = ResourceStrings.GetString(1666);
            // 
            // columnWidthBox1
            // 
            resources.ApplyResources(this.columnWidthBox1, ResourceStrings.GetString(48886));
            this.columnWidthBox1.Name = ResourceStrings.GetString(48886);
            // 
            // textBox10
            // 
            resources.ApplyResources(this.textBox10, ResourceStrings.GetString(48919));
            this.textBox10.Name = ResourceStrings.GetString(48919);
            // 
            // columnWidthBox3
            // 
            resources.ApplyResources(this.columnWidthBox3, ResourceStrings.GetString(48966));
            this.columnWidthBox3.Name = ResourceStrings.GetString(48966);
            // 
            // columnWidthBox4
            // 
            resources.ApplyResources(this.columnWidthBox4, ResourceStrings.GetString(49007));
            this.columnWidthBox4.Name = ResourceStrings.GetString(49007);
            // 
            // columnWidthBox5
            // 
            resources.ApplyResources(this.columnWidthBox5, ResourceStrings.GetString(49048));
            this.columnWidthBox5.Name = ResourceStrings.GetString(49048);
            // 
            // columnWidthBox6
            // 
            resources.ApplyResources(this.columnWidthBox6, ResourceStrings.GetString(49091));
            this.columnWidthBox6.Name = ResourceStrings.GetString(49091);
            // 
            // columnWidthBox7
            // 
            resources.ApplyResources(this.columnWidthBox7, ResourceStrings.GetString(49128));
            this.columnWidthBox7.Name = ResourceStrings.GetString(49128);
            // 
            // columnWidthBox8
            // 
            resources.ApplyResources(this.columnWidthBox8, ResourceStrings.GetString(49159));
            this.columnWidthBox8.Name = ResourceStrings.GetString(49159);
            // 
            // columnTitleBox5
            // 
            resources.ApplyResources(this.columnTitleBox5, ResourceStrings.GetString(49210));
            this.columnTitleBox5.Name = ResourceStrings.GetString(49210);
            // 
            // columnWidthBox0
            // 
            resources.ApplyResources(this.columnWidthBox0, ResourceStrings.GetString(49243));
            this.columnWidthBox0.Name = ResourceStrings.GetString(49243);
            // 
            // columnTitleBox0
            // 
            resources.ApplyResources(this.columnTitleBox0, ResourceStrings.GetString(49282));
            this.columnTitleBox0.Name = ResourceStrings.GetString(49282);
            // 
            // printOrdinalCheck
            // 
            resources.ApplyResources(this.printOrdinalCheck, ResourceStrings.GetString(49311));
            this.printOrdinalCheck.Name = ResourceStrings.GetString(49311);
            this.printOrdinalCheck.UseVisualStyleBackColor = true;
            // 
            // printCodeCheck
            // 
            resources.ApplyResources(this.printCodeCheck, ResourceStrings.GetString(49342));
            this.printCodeCheck.Name = ResourceStrings.GetString(49342);
            this.printCodeCheck.UseVisualStyleBackColor = true;
            // 
            // checkBox2
            // 
            resources.ApplyResources(this.checkBox2, ResourceStrings.GetString(49367));
            this.checkBox2.Checked = true;
            this.checkBox2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox2.Name = ResourceStrings.GetString(49367);
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // printUnitNameCheck
            // 
            resources.ApplyResources(this.printUnitNameCheck, ResourceStrings.GetString(49406));
            this.printUnitNameCheck.Name = ResourceStrings.GetString(49406);
            this.printUnitNameCheck.UseVisualStyleBackColor = true;
            // 
            // printQuantityCheck
            // 
            resources.ApplyResources(this.printQuantityCheck, ResourceStrings.GetString(49439));
            this.printQuantityCheck.Name = ResourceStrings.GetString(49439);
            this.printQuantityCheck.UseVisualStyleBackColor = true;
            // 
            // printUnitPriceCheck
            // 
            resources.ApplyResources(this.printUnitPriceCheck, ResourceStrings.GetString(49472));
            this.printUnitPriceCheck.Name = ResourceStrings.GetString(49472);
            this.printUnitPriceCheck.UseVisualStyleBackColor = true;
            // 
            // checkBox6
            // 
            resources.ApplyResources(this.checkBox6, ResourceStrings.GetString(49507));
            this.checkBox6.Checked = true;
            this.checkBox6.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox6.Name = ResourceStrings.GetString(49507);
            this.checkBox6.UseVisualStyleBackColor = true;
            // 
            // printVatCheck
            // 
            resources.ApplyResources(this.printVatCheck, ResourceStrings.GetString(49536));
            this.printVatCheck.Name = ResourceStrings.GetString(49536);
            this.printVatCheck.UseVisualStyleBackColor = true;
            // 
            // printAmountPlusVatCheck
            // 
            resources.ApplyResources(this.printAmountPlusVatCheck, ResourceStrings.GetString(49559));
            this.printAmountPlusVatCheck.Name = ResourceStrings.GetString(49559);
            this.printAmountPlusVatCheck.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, ResourceStrings.GetString(34595));
            this.label13.Name = ResourceStrings.GetString(34595);
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, ResourceStrings.GetString(34163));
            this.label14.Name = ResourceStrings.GetString(34163);
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, ResourceStrings.GetString(35744));
            this.label15.Name = ResourceStrings.GetString(35744);
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, ResourceStrings.GetString(34292));
            this.label16.Name = ResourceStrings.GetString(34292);
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, ResourceStrings.GetString(34040));
            this.label17.Name = ResourceStrings.GetString(34040);
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, ResourceStrings.GetString(33851));
            this.label18.Name = ResourceStrings.GetString(33851);
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, ResourceStrings.GetString(33384));
            this.label19.Name = ResourceStrings.GetString(33384);
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, ResourceStrings.GetString(32766));
            this.label20.Name = ResourceStrings.GetString(32766);
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, ResourceStrings.GetString(49602));
            this.label21.Name = ResourceStrings.GetString(49602);
            // 
            // columnHeadersButton
            // 
            this.columnHeadersButton.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.columnHeadersButton, ResourceStrings.GetString(49617));
            this.columnHeadersButton.Name = ResourceStrings.GetString(49617);
            this.columnHeadersButton.UseVisualStyleBackColor = false;
            this.columnHeadersButton.Click += new System.EventHandler(this.ChooseFont);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, ResourceStrings.GetString(1141));
            this.label5.Name = ResourceStrings.GetString(1141);
            // 
            // columnHeadersHeightBox
            // 
            resources.ApplyResources(this.columnHeadersHeightBox, ResourceStrings.GetString(49652));
            this.columnHeadersHeightBox.Name = ResourceStrings.GetString(49652);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.button2, ResourceStrings.GetString(49693));
            this.button2.Name = ResourceStrings.GetString(49693);
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.ChooseFont);
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.button3, ResourceStrings.GetString(49738));
            this.button3.Name = ResourceStrings.GetString(49738);
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.ChooseFont);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, ResourceStrings.GetString(1306));
            this.label4.Name = ResourceStrings.GetString(1306);
            // 
            // rowHeightBox
            // 
            resources.ApplyResources(this.rowHeightBox, ResourceStrings.GetString(49783));
            this.rowHeightBox.Name = ResourceStrings.GetString(49783);
            // 
            // button4
            // 
            this.button4.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.button4, ResourceStrings.GetString(49816));
            this.button4.Name = ResourceStrings.GetString(49816);
            this.button4.UseVisualStyleBackColor = false;
            this.button4.Click += new System.EventHandler(this.ChooseFont);
            // 
            // button5
            // 
            this.button5.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.button5, ResourceStrings.GetString(49861));
            this.button5.Name = ResourceStrings.GetString(49861);
            this.button5.UseVisualStyleBackColor = false;
            this.button5.Click += new System.EventHandler(this.ChooseFont);
            // 
            // button6
            // 
            this.button6.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.button6, ResourceStrings.GetString(49896));
            this.button6.Name = ResourceStrings.GetString(49896);
            this.button6.UseVisualStyleBackColor = false;
            this.button6.Click += new System.EventHandler(this.ChooseFont);
            // 
            // button7
            // 
            this.button7.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.button7, ResourceStrings.GetString(49931));
            this.button7.Name = ResourceStrings.GetString(49931);
            this.button7.UseVisualStyleBackColor = false;
            this.button7.Click += new System.EventHandler(this.ChooseFont);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label34);
            this.groupBox1.Controls.Add(this.addressLabelBox);
            this.groupBox1.Controls.Add(this.label27);
            this.groupBox1.Controls.Add(this.button18);
            this.groupBox1.Controls.Add(this.taxId2LabelBox);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.taxId1LabelBox);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.societyLabelBox);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.clientLabelBox);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.clientInfoButton1);
            this.groupBox1.Controls.Add(this.button7);
            this.groupBox1.Controls.Add(this.button4);
            this.groupBox1.Controls.Add(this.button3);
            this.groupBox1.Controls.Add(this.button6);
            this.groupBox1.Controls.Add(this.button2);
            this.groupBox1.Controls.Add(this.button5);
            resources.ApplyResources(this.groupBox1, ResourceStrings.GetString(317));
            this.groupBox1.Name = ResourceStrings.GetString(317);
            this.groupBox1.TabStop = false;
            // 
            // label34
            // 
            resources.ApplyResources(this.label34, ResourceStrings.GetString(49966));
            this.label34.Name = ResourceStrings.GetString(49966);
            // 
            // addressLabelBox
            // 
            resources.ApplyResources(this.addressLabelBox, ResourceStrings.GetString(49981));
            this.addressLabelBox.Name = ResourceStrings.GetString(49981);
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, ResourceStrings.GetString(50020));
            this.label27.Name = ResourceStrings.GetString(50020);
            // 
            // button18
            // 
            resources.ApplyResources(this.button18, ResourceStrings.GetString(50035));
            this.button18.Name = ResourceStrings.GetString(50035);
            this.button18.UseVisualStyleBackColor = true;
            this.button18.Click += new System.EventHandler(this.ChooseColour);
            // 
            // taxId2LabelBox
            // 
            resources.ApplyResources(this.taxId2LabelBox, ResourceStrings.GetString(50082));
            this.taxId2LabelBox.Name = ResourceStrings.GetString(50082);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, ResourceStrings.GetString(34880));
            this.label7.Name = ResourceStrings.GetString(34880);
            // 
            // taxId1LabelBox
            // 
            resources.ApplyResources(this.taxId1LabelBox, ResourceStrings.GetString(50119));
            this.taxId1LabelBox.Name = ResourceStrings.GetString(50119);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, ResourceStrings.GetString(34714));
            this.label8.Name = ResourceStrings.GetString(34714);
            // 
            // societyLabelBox
            // 
            resources.ApplyResources(this.societyLabelBox, ResourceStrings.GetString(50156));
            this.societyLabelBox.Name = ResourceStrings.GetString(50156);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, ResourceStrings.GetString(32314));
            this.label9.Name = ResourceStrings.GetString(32314);
            // 
            // clientLabelBox
            // 
            resources.ApplyResources(this.clientLabelBox, ResourceStrings.GetString(50195));
            this.clientLabelBox.Name = ResourceStrings.GetString(50195);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, ResourceStrings.GetString(33079));
            this.label10.Name = ResourceStrings.GetString(33079);
            // 
            // clientInfoButton1
            // 
            this.clientInfoButton1.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.clientInfoButton1, ResourceStrings.GetString(50232));
            this.clientInfoButton1.Name = ResourceStrings.GetString(50232);
            this.clientInfoButton1.UseVisualStyleBackColor = false;
            this.clientInfoButton1.Click += new System.EventHandler(this.ChooseFont);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.offsetTaxIdCheck);
            this.groupBox6.Controls.Add(this.clientInfoOffsetYBox);
            this.groupBox6.Controls.Add(this.label26);
            this.groupBox6.Controls.Add(this.clientInfoOffsetXBox);
            this.groupBox6.Controls.Add(this.label25);
            resources.ApplyResources(this.groupBox6, ResourceStrings.GetString(34107));
            this.groupBox6.Name = ResourceStrings.GetString(34107);
            this.groupBox6.TabStop = false;
            // 
            // offsetTaxIdCheck
            // 
            resources.ApplyResources(this.offsetTaxIdCheck, ResourceStrings.GetString(50267));
            this.offsetTaxIdCheck.Name = ResourceStrings.GetString(50267);
            this.offsetTaxIdCheck.UseVisualStyleBackColor = true;
            // 
            // clientInfoOffsetYBox
            // 
            resources.ApplyResources(this.clientInfoOffsetYBox, ResourceStrings.GetString(50306));
            this.clientInfoOffsetYBox.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.clientInfoOffsetYBox.Minimum = new decimal(new int[] {
            100000,
            0,
            0,
            -2147483648});
            this.clientInfoOffsetYBox.Name = ResourceStrings.GetString(50306);
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, ResourceStrings.GetString(50347));
            this.label26.Name = ResourceStrings.GetString(50347);
            // 
            // clientInfoOffsetXBox
            // 
            resources.ApplyResources(this.clientInfoOffsetXBox, ResourceStrings.GetString(50362));
            this.clientInfoOffsetXBox.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.clientInfoOffsetXBox.Minimum = new decimal(new int[] {
            100000,
            0,
            0,
            -2147483648});
            this.clientInfoOffsetXBox.Name = ResourceStrings.GetString(50362);
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, ResourceStrings.GetString(50403));
            this.label25.Name = ResourceStrings.GetString(50403);
            // 
            // totalsLabelButton
            // 
            this.totalsLabelButton.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.totalsLabelButton, ResourceStrings.GetString(50418));
            this.totalsLabelButton.Name = ResourceStrings.GetString(50418);
            this.totalsLabelButton.UseVisualStyleBackColor = false;
            this.totalsLabelButton.Click += new System.EventHandler(this.ChooseFont);
            // 
            // button9
            // 
            this.button9.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.button9, ResourceStrings.GetString(50451));
            this.button9.Name = ResourceStrings.GetString(50451);
            this.button9.UseVisualStyleBackColor = false;
            this.button9.Click += new System.EventHandler(this.ChooseFont);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.addDoctorInfoNewLineCheck);
            this.groupBox2.Controls.Add(this.addDoctorNotesCheck);
            this.groupBox2.Controls.Add(this.addDoctorToItemCheck);
            this.groupBox2.Controls.Add(this.checkBox33);
            this.groupBox2.Controls.Add(this.drawSeparatorsCheck);
            this.groupBox2.Controls.Add(this.separatorColourButton);
            this.groupBox2.Controls.Add(this.button9);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.rowHeightBox);
            resources.ApplyResources(this.groupBox2, ResourceStrings.GetString(2050));
            this.groupBox2.Name = ResourceStrings.GetString(2050);
            this.groupBox2.TabStop = false;
            // 
            // addDoctorInfoNewLineCheck
            // 
            resources.ApplyResources(this.addDoctorInfoNewLineCheck, ResourceStrings.GetString(50478));
            this.addDoctorInfoNewLineCheck.Name = ResourceStrings.GetString(50478);
            this.addDoctorInfoNewLineCheck.UseVisualStyleBackColor = true;
            // 
            // addDoctorNotesCheck
            // 
            resources.ApplyResources(this.addDoctorNotesCheck, ResourceStrings.GetString(50509));
            this.addDoctorNotesCheck.Name = ResourceStrings.GetString(50509);
            this.addDoctorNotesCheck.UseVisualStyleBackColor = true;
            // 
            // addDoctorToItemCheck
            // 
            resources.ApplyResources(this.addDoctorToItemCheck, ResourceStrings.GetString(50578));
            this.addDoctorToItemCheck.Name = ResourceStrings.GetString(50578);
            this.addDoctorToItemCheck.UseVisualStyleBackColor = true;
            // 
            // checkBox33
            // 
            resources.ApplyResources(this.checkBox33, ResourceStrings.GetString(50649));
            this.checkBox33.Name = ResourceStrings.GetString(50649);
            this.checkBox33.UseVisualStyleBackColor = true;
            // 
            // drawSeparatorsCheck
            // 
            resources.ApplyResources(this.drawSeparatorsCheck, ResourceStrings.GetString(50692));
            this.drawSeparatorsCheck.Name = ResourceStrings.GetString(50692);
            this.drawSeparatorsCheck.UseVisualStyleBackColor = true;
            // 
            // separatorColourButton
            // 
            resources.ApplyResources(this.separatorColourButton, ResourceStrings.GetString(50729));
            this.separatorColourButton.Name = ResourceStrings.GetString(50729);
            this.separatorColourButton.UseVisualStyleBackColor = true;
            this.separatorColourButton.Click += new System.EventHandler(this.ChooseColour);
            // 
            // button11
            // 
            this.button11.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.button11, ResourceStrings.GetString(50772));
            this.button11.Name = ResourceStrings.GetString(50772);
            this.button11.UseVisualStyleBackColor = false;
            this.button11.Click += new System.EventHandler(this.ChooseFont);
            // 
            // billNumberButton
            // 
            this.billNumberButton.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.billNumberButton, ResourceStrings.GetString(50801));
            this.billNumberButton.Name = ResourceStrings.GetString(50801);
            this.billNumberButton.UseVisualStyleBackColor = false;
            this.billNumberButton.Click += new System.EventHandler(this.ChooseFont);
            // 
            // button13
            // 
            this.button13.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.button13, ResourceStrings.GetString(50834));
            this.button13.Name = ResourceStrings.GetString(50834);
            this.button13.UseVisualStyleBackColor = false;
            this.button13.Click += new System.EventHandler(this.ChooseFont);
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, ResourceStrings.GetString(50863));
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabControl.Controls.Add(this.tabPage3);
            this.tabControl.Controls.Add(this.tabPage5);
            this.tabControl.Controls.Add(this.tabPage4);
            this.tabControl.Multiline = true;
            this.tabControl.Name = ResourceStrings.GetString(50863);
            this.tabControl.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label36);
            this.tabPage1.Controls.Add(this.label33);
            this.tabPage1.Controls.Add(this.mainLayoutPanel);
            this.tabPage1.Controls.Add(this.columnHeadersButton);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.columnHeadersHeightBox);
            resources.ApplyResources(this.tabPage1, ResourceStrings.GetString(9268));
            this.tabPage1.Name = ResourceStrings.GetString(9268);
            // 
            // label36
            // 
            resources.ApplyResources(this.label36, ResourceStrings.GetString(50886));
            this.label36.Name = ResourceStrings.GetString(50886);
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, ResourceStrings.GetString(50901));
            this.label33.Name = ResourceStrings.GetString(50901);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox14);
            this.tabPage2.Controls.Add(this.groupBox12);
            this.tabPage2.Controls.Add(this.groupBox9);
            this.tabPage2.Controls.Add(this.groupBox10);
            this.tabPage2.Controls.Add(this.groupBox11);
            this.tabPage2.Controls.Add(this.groupBox7);
            resources.ApplyResources(this.tabPage2, ResourceStrings.GetString(50916));
            this.tabPage2.Name = ResourceStrings.GetString(50916);
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.label47);
            this.groupBox14.Controls.Add(this.label48);
            this.groupBox14.Controls.Add(this.noTaxExemptionsCombo);
            resources.ApplyResources(this.groupBox14, ResourceStrings.GetString(50933));
            this.groupBox14.Name = ResourceStrings.GetString(50933);
            this.groupBox14.TabStop = false;
            // 
            // label47
            // 
            resources.ApplyResources(this.label47, ResourceStrings.GetString(50954));
            this.label47.Name = ResourceStrings.GetString(50954);
            // 
            // label48
            // 
            resources.ApplyResources(this.label48, ResourceStrings.GetString(50969));
            this.label48.Name = ResourceStrings.GetString(50969);
            // 
            // noTaxExemptionsCombo
            // 
            this.noTaxExemptionsCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.noTaxExemptionsCombo.FormattingEnabled = true;
            resources.ApplyResources(this.noTaxExemptionsCombo, ResourceStrings.GetString(50984));
            this.noTaxExemptionsCombo.Name = ResourceStrings.GetString(50984);
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.label45);
            this.groupBox12.Controls.Add(this.label46);
            this.groupBox12.Controls.Add(this.button19);
            resources.ApplyResources(this.groupBox12, ResourceStrings.GetString(51029));
            this.groupBox12.Name = ResourceStrings.GetString(51029);
            this.groupBox12.TabStop = false;
            // 
            // label45
            // 
            resources.ApplyResources(this.label45, ResourceStrings.GetString(51050));
            this.label45.Name = ResourceStrings.GetString(51050);
            // 
            // label46
            // 
            resources.ApplyResources(this.label46, ResourceStrings.GetString(51065));
            this.label46.Name = ResourceStrings.GetString(51065);
            // 
            // button19
            // 
            this.button19.BackColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(this.button19, ResourceStrings.GetString(51080));
            this.button19.Image = ImageResources.percent;
            this.button19.Name = ResourceStrings.GetString(51080);
            this.button19.UseVisualStyleBackColor = false;
            this.button19.Click += new System.EventHandler(this.EditTotalRowsPresets);
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.estimatePresetCombo);
            this.groupBox9.Controls.Add(this.label39);
            resources.ApplyResources(this.groupBox9, ResourceStrings.GetString(51115));
            this.groupBox9.Name = ResourceStrings.GetString(51115);
            this.groupBox9.TabStop = false;
            // 
            // estimatePresetCombo
            // 
            this.estimatePresetCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.estimatePresetCombo.FormattingEnabled = true;
            resources.ApplyResources(this.estimatePresetCombo, ResourceStrings.GetString(51136));
            this.estimatePresetCombo.Name = ResourceStrings.GetString(51136);
            // 
            // label39
            // 
            resources.ApplyResources(this.label39, ResourceStrings.GetString(51181));
            this.label39.Name = ResourceStrings.GetString(51181);
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.checkBox36);
            this.groupBox10.Controls.Add(this.cashWarningLimitBox);
            this.groupBox10.Controls.Add(this.label43);
            this.groupBox10.Controls.Add(this.comboBox4);
            this.groupBox10.Controls.Add(this.label31);
            resources.ApplyResources(this.groupBox10, ResourceStrings.GetString(51196));
            this.groupBox10.Name = ResourceStrings.GetString(51196);
            this.groupBox10.TabStop = false;
            // 
            // checkBox36
            // 
            resources.ApplyResources(this.checkBox36, ResourceStrings.GetString(51217));
            this.checkBox36.Name = ResourceStrings.GetString(51217);
            this.checkBox36.UseVisualStyleBackColor = true;
            // 
            // cashWarningLimitBox
            // 
            resources.ApplyResources(this.cashWarningLimitBox, ResourceStrings.GetString(51282));
            this.cashWarningLimitBox.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.cashWarningLimitBox.Name = ResourceStrings.GetString(51282);
            // 
            // label43
            // 
            resources.ApplyResources(this.label43, ResourceStrings.GetString(2069));
            this.label43.Name = ResourceStrings.GetString(2069);
            // 
            // comboBox4
            // 
            this.comboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox4.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox4, ResourceStrings.GetString(51327));
            this.comboBox4.Name = ResourceStrings.GetString(51327);
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, ResourceStrings.GetString(51384));
            this.label31.Name = ResourceStrings.GetString(51384);
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.label28);
            this.groupBox11.Controls.Add(this.label29);
            this.groupBox11.Controls.Add(this.label40);
            this.groupBox11.Controls.Add(this.numericUpDown3);
            this.groupBox11.Controls.Add(this.stampPresetCombo);
            resources.ApplyResources(this.groupBox11, ResourceStrings.GetString(51399));
            this.groupBox11.Name = ResourceStrings.GetString(51399);
            this.groupBox11.TabStop = false;
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, ResourceStrings.GetString(51418));
            this.label28.Name = ResourceStrings.GetString(51418);
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, ResourceStrings.GetString(51433));
            this.label29.Name = ResourceStrings.GetString(51433);
            // 
            // label40
            // 
            resources.ApplyResources(this.label40, ResourceStrings.GetString(51448));
            this.label40.Name = ResourceStrings.GetString(51448);
            // 
            // numericUpDown3
            // 
            this.numericUpDown3.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown3, ResourceStrings.GetString(51463));
            this.numericUpDown3.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDown3.Name = ResourceStrings.GetString(51463);
            // 
            // stampPresetCombo
            // 
            this.stampPresetCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.stampPresetCombo.FormattingEnabled = true;
            resources.ApplyResources(this.stampPresetCombo, ResourceStrings.GetString(51500));
            this.stampPresetCombo.Name = ResourceStrings.GetString(51500);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.label41);
            this.groupBox7.Controls.Add(this.label30);
            this.groupBox7.Controls.Add(this.totalRowsPresetCombo);
            resources.ApplyResources(this.groupBox7, ResourceStrings.GetString(51539));
            this.groupBox7.Name = ResourceStrings.GetString(51539);
            this.groupBox7.TabStop = false;
            // 
            // label41
            // 
            resources.ApplyResources(this.label41, ResourceStrings.GetString(51558));
            this.label41.Name = ResourceStrings.GetString(51558);
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, ResourceStrings.GetString(51573));
            this.label30.Name = ResourceStrings.GetString(51573);
            // 
            // totalRowsPresetCombo
            // 
            this.totalRowsPresetCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.totalRowsPresetCombo.FormattingEnabled = true;
            resources.ApplyResources(this.totalRowsPresetCombo, ResourceStrings.GetString(51588));
            this.totalRowsPresetCombo.Name = ResourceStrings.GetString(51588);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.groupBox8);
            this.tabPage3.Controls.Add(this.groupBox3);
            this.tabPage3.Controls.Add(this.groupBox4);
            this.tabPage3.Controls.Add(this.groupBox2);
            resources.ApplyResources(this.tabPage3, ResourceStrings.GetString(51639));
            this.tabPage3.Name = ResourceStrings.GetString(51639);
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.printAdvanceCheck);
            this.groupBox8.Controls.Add(this.showPaymentCodeCheck);
            this.groupBox8.Controls.Add(this.printNotPaidCheck);
            this.groupBox8.Controls.Add(this.label32);
            this.groupBox8.Controls.Add(this.paymentOnRightRadio);
            this.groupBox8.Controls.Add(this.paymentOnLeftRadio);
            this.groupBox8.Controls.Add(this.printPaidCheck);
            this.groupBox8.Controls.Add(this.printPaymentMethodCheck);
            resources.ApplyResources(this.groupBox8, ResourceStrings.GetString(35987));
            this.groupBox8.Name = ResourceStrings.GetString(35987);
            this.groupBox8.TabStop = false;
            // 
            // printAdvanceCheck
            // 
            resources.ApplyResources(this.printAdvanceCheck, ResourceStrings.GetString(51656));
            this.printAdvanceCheck.Name = ResourceStrings.GetString(51656);
            this.printAdvanceCheck.UseVisualStyleBackColor = true;
            // 
            // showPaymentCodeCheck
            // 
            resources.ApplyResources(this.showPaymentCodeCheck, ResourceStrings.GetString(51697));
            this.showPaymentCodeCheck.Name = ResourceStrings.GetString(51697);
            this.showPaymentCodeCheck.UseVisualStyleBackColor = true;
            // 
            // printNotPaidCheck
            // 
            resources.ApplyResources(this.printNotPaidCheck, ResourceStrings.GetString(51736));
            this.printNotPaidCheck.Name = ResourceStrings.GetString(51736);
            this.printNotPaidCheck.UseVisualStyleBackColor = true;
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, ResourceStrings.GetString(51777));
            this.label32.Name = ResourceStrings.GetString(51777);
            // 
            // paymentOnRightRadio
            // 
            resources.ApplyResources(this.paymentOnRightRadio, ResourceStrings.GetString(51792));
            this.paymentOnRightRadio.Name = ResourceStrings.GetString(51792);
            this.paymentOnRightRadio.TabStop = true;
            this.paymentOnRightRadio.UseVisualStyleBackColor = true;
            // 
            // paymentOnLeftRadio
            // 
            resources.ApplyResources(this.paymentOnLeftRadio, ResourceStrings.GetString(51855));
            this.paymentOnLeftRadio.Name = ResourceStrings.GetString(51855);
            this.paymentOnLeftRadio.TabStop = true;
            this.paymentOnLeftRadio.UseVisualStyleBackColor = true;
            // 
            // printPaidCheck
            // 
            resources.ApplyResources(this.printPaidCheck, ResourceStrings.GetString(51916));
            this.printPaidCheck.Name = ResourceStrings.GetString(51916);
            this.printPaidCheck.UseVisualStyleBackColor = true;
            // 
            // printPaymentMethodCheck
            // 
            resources.ApplyResources(this.printPaymentMethodCheck, ResourceStrings.GetString(51951));
            this.printPaymentMethodCheck.Name = ResourceStrings.GetString(51951);
            this.printPaymentMethodCheck.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label44);
            this.groupBox3.Controls.Add(this.billNumberSuffixBox);
            this.groupBox3.Controls.Add(this.label42);
            this.groupBox3.Controls.Add(this.numericUpDown4);
            this.groupBox3.Controls.Add(this.checkBox30);
            this.groupBox3.Controls.Add(this.label37);
            this.groupBox3.Controls.Add(this.estimateNumberLabelBox);
            this.groupBox3.Controls.Add(this.label38);
            this.groupBox3.Controls.Add(this.refundNumberLabelBox);
            this.groupBox3.Controls.Add(this.label35);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.billNumberLabelBox);
            this.groupBox3.Controls.Add(this.printEndNotesCheck);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.printPageNumberCheck);
            this.groupBox3.Controls.Add(this.button11);
            this.groupBox3.Controls.Add(this.billNumberButton);
            this.groupBox3.Controls.Add(this.button13);
            resources.ApplyResources(this.groupBox3, ResourceStrings.GetString(33428));
            this.groupBox3.Name = ResourceStrings.GetString(33428);
            this.groupBox3.TabStop = false;
            // 
            // label44
            // 
            resources.ApplyResources(this.label44, ResourceStrings.GetString(51990));
            this.label44.Name = ResourceStrings.GetString(51990);
            // 
            // billNumberSuffixBox
            // 
            resources.ApplyResources(this.billNumberSuffixBox, ResourceStrings.GetString(52005));
            this.billNumberSuffixBox.Name = ResourceStrings.GetString(52005);
            // 
            // label42
            // 
            resources.ApplyResources(this.label42, ResourceStrings.GetString(1614));
            this.label42.Name = ResourceStrings.GetString(1614);
            // 
            // numericUpDown4
            // 
            this.numericUpDown4.DecimalPlaces = 2;
            this.numericUpDown4.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.numericUpDown4, ResourceStrings.GetString(52052));
            this.numericUpDown4.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown4.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numericUpDown4.Name = ResourceStrings.GetString(52052);
            this.numericUpDown4.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // checkBox30
            // 
            resources.ApplyResources(this.checkBox30, ResourceStrings.GetString(52099));
            this.checkBox30.Name = ResourceStrings.GetString(52099);
            this.checkBox30.UseVisualStyleBackColor = true;
            // 
            // label37
            // 
            resources.ApplyResources(this.label37, ResourceStrings.GetString(52162));
            this.label37.Name = ResourceStrings.GetString(52162);
            // 
            // estimateNumberLabelBox
            // 
            resources.ApplyResources(this.estimateNumberLabelBox, ResourceStrings.GetString(52177));
            this.estimateNumberLabelBox.Name = ResourceStrings.GetString(52177);
            // 
            // label38
            // 
            resources.ApplyResources(this.label38, ResourceStrings.GetString(52230));
            this.label38.Name = ResourceStrings.GetString(52230);
            // 
            // refundNumberLabelBox
            // 
            resources.ApplyResources(this.refundNumberLabelBox, ResourceStrings.GetString(52245));
            this.refundNumberLabelBox.Name = ResourceStrings.GetString(52245);
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, ResourceStrings.GetString(52294));
            this.label35.Name = ResourceStrings.GetString(52294);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, ResourceStrings.GetString(33113));
            this.label11.Name = ResourceStrings.GetString(33113);
            // 
            // billNumberLabelBox
            // 
            resources.ApplyResources(this.billNumberLabelBox, ResourceStrings.GetString(52309));
            this.billNumberLabelBox.Name = ResourceStrings.GetString(52309);
            // 
            // printEndNotesCheck
            // 
            resources.ApplyResources(this.printEndNotesCheck, ResourceStrings.GetString(52354));
            this.printEndNotesCheck.Name = ResourceStrings.GetString(52354);
            this.printEndNotesCheck.UseVisualStyleBackColor = false;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, ResourceStrings.GetString(33180));
            this.label6.Name = ResourceStrings.GetString(33180);
            // 
            // printPageNumberCheck
            // 
            resources.ApplyResources(this.printPageNumberCheck, ResourceStrings.GetString(52381));
            this.printPageNumberCheck.Name = ResourceStrings.GetString(52381);
            this.printPageNumberCheck.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.totalsLabelButton);
            resources.ApplyResources(this.groupBox4, ResourceStrings.GetString(2082));
            this.groupBox4.Name = ResourceStrings.GetString(2082);
            this.groupBox4.TabStop = false;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.groupBox15);
            this.tabPage5.Controls.Add(this.groupBox1);
            this.tabPage5.Controls.Add(this.groupBox6);
            resources.ApplyResources(this.tabPage5, ResourceStrings.GetString(52428));
            this.tabPage5.Name = ResourceStrings.GetString(52428);
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.allowUnregisteredCheck);
            this.groupBox15.Controls.Add(this.checkBox37);
            resources.ApplyResources(this.groupBox15, ResourceStrings.GetString(52445));
            this.groupBox15.Name = ResourceStrings.GetString(52445);
            this.groupBox15.TabStop = false;
            // 
            // checkBox37
            // 
            resources.ApplyResources(this.checkBox37, ResourceStrings.GetString(52466));
            this.checkBox37.Name = ResourceStrings.GetString(52466);
            this.checkBox37.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.groupBox13);
            this.tabPage4.Controls.Add(this.groupBox5);
            resources.ApplyResources(this.tabPage4, ResourceStrings.GetString(52517));
            this.tabPage4.Name = ResourceStrings.GetString(52517);
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.billItemsFromTaskCheck);
            this.groupBox13.Controls.Add(this.showTaskNotesCheck);
            this.groupBox13.Controls.Add(this.checkAllBillFieldsCheck);
            this.groupBox13.Controls.Add(this.recalculateFeesCheck);
            this.groupBox13.Controls.Add(this.button21);
            this.groupBox13.Controls.Add(this.warnWhenModifyingCheck);
            this.groupBox13.Controls.Add(this.button20);
            this.groupBox13.Controls.Add(this.disableManualBillingCheck);
            resources.ApplyResources(this.groupBox13, ResourceStrings.GetString(52534));
            this.groupBox13.Name = ResourceStrings.GetString(52534);
            this.groupBox13.TabStop = false;
            // 
            // billItemsFromTaskCheck
            // 
            resources.ApplyResources(this.billItemsFromTaskCheck, ResourceStrings.GetString(52555));
            this.billItemsFromTaskCheck.Name = ResourceStrings.GetString(52555);
            this.billItemsFromTaskCheck.UseVisualStyleBackColor = true;
            // 
            // showTaskNotesCheck
            // 
            resources.ApplyResources(this.showTaskNotesCheck, ResourceStrings.GetString(52622));
            this.showTaskNotesCheck.Name = ResourceStrings.GetString(52622);
            this.showTaskNotesCheck.UseVisualStyleBackColor = true;
            // 
            // checkAllBillFieldsCheck
            // 
            resources.ApplyResources(this.checkAllBillFieldsCheck, ResourceStrings.GetString(52665));
            this.checkAllBillFieldsCheck.Name = ResourceStrings.GetString(52665);
            this.checkAllBillFieldsCheck.UseVisualStyleBackColor = true;
            // 
            // recalculateFeesCheck
            // 
            resources.ApplyResources(this.recalculateFeesCheck, ResourceStrings.GetString(52704));
            this.recalculateFeesCheck.Name = ResourceStrings.GetString(52704);
            this.recalculateFeesCheck.UseVisualStyleBackColor = true;
            // 
            // button21
            // 
            resources.ApplyResources(this.button21, ResourceStrings.GetString(52751));
            this.button21.Name = ResourceStrings.GetString(52751);
            this.button21.UseVisualStyleBackColor = true;
            this.button21.Click += new System.EventHandler(this.OpenFatturaElettronicaExport);
            // 
            // warnWhenModifyingCheck
            // 
            resources.ApplyResources(this.warnWhenModifyingCheck, ResourceStrings.GetString(52798));
            this.warnWhenModifyingCheck.Name = ResourceStrings.GetString(52798);
            this.warnWhenModifyingCheck.UseVisualStyleBackColor = true;
            // 
            // button20
            // 
            resources.ApplyResources(this.button20, ResourceStrings.GetString(52845));
            this.button20.Image = ImageResources.information2;
            this.button20.Name = ResourceStrings.GetString(52845);
            this.button20.UseVisualStyleBackColor = true;
            this.button20.Click += new System.EventHandler(this.ShowDisableManualBillingHelp);
            // 
            // disableManualBillingCheck
            // 
            resources.ApplyResources(this.disableManualBillingCheck, ResourceStrings.GetString(52892));
            this.disableManualBillingCheck.Name = ResourceStrings.GetString(52892);
            this.disableManualBillingCheck.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label12);
            this.groupBox5.Controls.Add(this.currencySymbolBox);
            this.groupBox5.Controls.Add(this.multiLineTabsCheck);
            this.groupBox5.Controls.Add(this.label24);
            this.groupBox5.Controls.Add(this.textBoxBorderCombo);
            this.groupBox5.Controls.Add(this.drawTotalsGridCheck);
            this.groupBox5.Controls.Add(this.clientBackgroundButton);
            this.groupBox5.Controls.Add(this.headingsBackgroundButton);
            this.groupBox5.Controls.Add(this.drawItemsGridCheck);
            this.groupBox5.Controls.Add(this.backgroundColourButton);
            resources.ApplyResources(this.groupBox5, ResourceStrings.GetString(220));
            this.groupBox5.Name = ResourceStrings.GetString(220);
            this.groupBox5.TabStop = false;
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, ResourceStrings.GetString(34816));
            this.label12.Name = ResourceStrings.GetString(34816);
            // 
            // currencySymbolBox
            // 
            resources.ApplyResources(this.currencySymbolBox, ResourceStrings.GetString(52949));
            this.currencySymbolBox.Name = ResourceStrings.GetString(52949);
            // 
            // multiLineTabsCheck
            // 
            resources.ApplyResources(this.multiLineTabsCheck, ResourceStrings.GetString(52980));
            this.multiLineTabsCheck.Name = ResourceStrings.GetString(52980);
            this.multiLineTabsCheck.UseVisualStyleBackColor = true;
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, ResourceStrings.GetString(1128));
            this.label24.Name = ResourceStrings.GetString(1128);
            // 
            // textBoxBorderCombo
            // 
            this.textBoxBorderCombo.FormattingEnabled = true;
            this.textBoxBorderCombo.Items.AddRange(new object[] {
            resources.GetString(ResourceStrings.GetString(53023)),
            resources.GetString(ResourceStrings.GetString(53078)),
            resources.GetString(ResourceStrings.GetString(53135))});
            resources.ApplyResources(this.textBoxBorderCombo, ResourceStrings.GetString(53192));
            this.textBoxBorderCombo.Name = ResourceStrings.GetString(53192);
            // 
            // drawTotalsGridCheck
            // 
            resources.ApplyResources(this.drawTotalsGridCheck, ResourceStrings.GetString(53235));
            this.drawTotalsGridCheck.Name = ResourceStrings.GetString(53235);
            this.drawTotalsGridCheck.UseVisualStyleBackColor = true;
            // 
            // clientBackgroundButton
            // 
            resources.ApplyResources(this.clientBackgroundButton, ResourceStrings.GetString(53272));
            this.clientBackgroundButton.Name = ResourceStrings.GetString(53272);
            this.clientBackgroundButton.UseVisualStyleBackColor = true;
            this.clientBackgroundButton.Click += new System.EventHandler(this.ChooseColour);
            // 
            // headingsBackgroundButton
            // 
            resources.ApplyResources(this.headingsBackgroundButton, ResourceStrings.GetString(53309));
            this.headingsBackgroundButton.Name = ResourceStrings.GetString(53309);
            this.headingsBackgroundButton.UseVisualStyleBackColor = true;
            this.headingsBackgroundButton.Click += new System.EventHandler(this.ChooseColour);
            // 
            // drawItemsGridCheck
            // 
            resources.ApplyResources(this.drawItemsGridCheck, ResourceStrings.GetString(53350));
            this.drawItemsGridCheck.Name = ResourceStrings.GetString(53350);
            this.drawItemsGridCheck.UseVisualStyleBackColor = true;
            // 
            // backgroundColourButton
            // 
            resources.ApplyResources(this.backgroundColourButton, ResourceStrings.GetString(53385));
            this.backgroundColourButton.Name = ResourceStrings.GetString(53385);
            this.backgroundColourButton.UseVisualStyleBackColor = true;
            this.backgroundColourButton.Click += new System.EventHandler(this.ChooseColour);
            // 
            // allowUnregisteredCheck
            // 
            resources.ApplyResources(this.allowUnregisteredCheck, ResourceStrings.GetString(53418));
            this.allowUnregisteredCheck.Name = ResourceStrings.GetString(53418);
            this.allowUnregisteredCheck.UseVisualStyleBackColor = true;
            // 
            // BillingOptionsPanel
            // 
            resources.ApplyResources(this, ResourceStrings.GetString(719));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl);
            this.Name = ResourceStrings.GetString(53483);
            this.mainLayoutPanel.ResumeLayout(false);
            this.mainLayoutPanel.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clientInfoOffsetYBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientInfoOffsetXBox)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cashWarningLimitBox)).EndInit();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).EndInit();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown4)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
