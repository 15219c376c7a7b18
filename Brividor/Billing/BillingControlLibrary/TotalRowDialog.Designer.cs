using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Brividor.Billing;

namespace Brividor.Billing.BillingControlLibrary
{
    public partial class TotalRowDialog
    {        
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox operationComboBox;
        private System.Windows.Forms.Button oKButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.TextBox labelTextBox;
        private System.Windows.Forms.TextBox customValueTextBox;
        private System.Windows.Forms.GroupBox operationGroupBox;
        private System.Windows.Forms.TextBox indexTextBox;
        private System.Windows.Forms.Label indexLabel;
        private System.Windows.Forms.ComboBox secondOperandComboBox;
        private System.Windows.Forms.ComboBox firstOperandComboBox;
        private System.Windows.Forms.GroupBox operandGroupBox;
        private System.Windows.Forms.GroupBox resultGroupBox;
        private System.Windows.Forms.GroupBox firstOperandGoupBox;
        private System.Windows.Forms.Label firstOperandLabel;
        private System.Windows.Forms.Label operationLabel;
        private System.Windows.Forms.Label labelLabel;
        private System.Windows.Forms.GroupBox secondOperandGroupBox;
        private System.Windows.Forms.Label secondOperandLabel;
        private System.Windows.Forms.GroupBox customValueGroupBox;
        private System.Windows.Forms.Label customValueLabel;
        private System.Windows.Forms.CheckBox dontPrintCheckBox;
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            
            base.Dispose(disposing);
        }
        
        #region Windows Form Designer generated code
        
        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent() 
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TotalRowDialog));
            this.operationComboBox = new System.Windows.Forms.ComboBox();
            this.oKButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.labelTextBox = new System.Windows.Forms.TextBox();
            this.customValueTextBox = new System.Windows.Forms.TextBox();
            this.operationGroupBox = new System.Windows.Forms.GroupBox();
            this.indexTextBox = new System.Windows.Forms.TextBox();
            this.indexLabel = new System.Windows.Forms.Label();
            this.secondOperandComboBox = new System.Windows.Forms.ComboBox();
            this.firstOperandComboBox = new System.Windows.Forms.ComboBox();
            this.operandGroupBox = new System.Windows.Forms.GroupBox();
            this.labelLabel = new System.Windows.Forms.Label();
            this.resultGroupBox = new System.Windows.Forms.GroupBox();
            this.operationLabel = new System.Windows.Forms.Label();
            this.firstOperandGoupBox = new System.Windows.Forms.GroupBox();
            this.firstOperandLabel = new System.Windows.Forms.Label();
            this.secondOperandGroupBox = new System.Windows.Forms.GroupBox();
            this.secondOperandLabel = new System.Windows.Forms.Label();
            this.customValueGroupBox = new System.Windows.Forms.GroupBox();
            this.customValueLabel = new System.Windows.Forms.Label();
            this.dontPrintCheckBox = new System.Windows.Forms.CheckBox();
            this.operationGroupBox.SuspendLayout();
            this.operandGroupBox.SuspendLayout();
            this.resultGroupBox.SuspendLayout();
            this.firstOperandGoupBox.SuspendLayout();
            this.secondOperandGroupBox.SuspendLayout();
            this.customValueGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // operationComboBox
            // 
            this.operationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.operationComboBox.FormattingEnabled = true;
            this.operationComboBox.Items.AddRange(new object[] {
            resources.GetString("operationComboBox.Items"),
            resources.GetString("operationComboBox.Items1"),
            resources.GetString("operationComboBox.Items2"),
            resources.GetString("operationComboBox.Items3"),
            resources.GetString("operationComboBox.Items4"),
            resources.GetString("operationComboBox.Items5"),
            resources.GetString("operationComboBox.Items6"),
            resources.GetString("operationComboBox.Items7"),
            resources.GetString("operationComboBox.Items8"),
            resources.GetString("operationComboBox.Items9"),
            resources.GetString("operationComboBox.Items10")});
            resources.ApplyResources(this.operationComboBox, "operationComboBox");
            this.operationComboBox.Name = "operationComboBox";
            this.operationComboBox.SelectedIndexChanged += new System.EventHandler(this.operationSelectedIndexChanged);
            // 
            // oKButton
            // 
            this.oKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.oKButton, "oKButton");
            this.oKButton.Name = "oKButton";
            this.oKButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // labelTextBox
            // 
            resources.ApplyResources(this.labelTextBox, "labelTextBox");
            this.labelTextBox.Name = "labelTextBox";
            // 
            // customValueTextBox
            // 
            resources.ApplyResources(this.customValueTextBox, "customValueTextBox");
            this.customValueTextBox.Name = "customValueTextBox";
            // 
            // operationGroupBox
            // 
            this.operationGroupBox.Controls.Add(this.indexTextBox);
            this.operationGroupBox.Controls.Add(this.indexLabel);
            resources.ApplyResources(this.operationGroupBox, "operationGroupBox");
            this.operationGroupBox.Name = "operationGroupBox";
            this.operationGroupBox.TabStop = false;
            // 
            // indexTextBox
            // 
            resources.ApplyResources(this.indexTextBox, "indexTextBox");
            this.indexTextBox.Name = "indexTextBox";
            this.indexTextBox.ReadOnly = true;
            // 
            // indexLabel
            // 
            resources.ApplyResources(this.indexLabel, "indexLabel");
            this.indexLabel.Name = "indexLabel";
            // 
            // secondOperandComboBox
            // 
            this.secondOperandComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.secondOperandComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.secondOperandComboBox, "secondOperandComboBox");
            this.secondOperandComboBox.Name = "secondOperandComboBox";
            this.secondOperandComboBox.SelectedIndexChanged += new System.EventHandler(this.OperandSelectedIndexChanged);
            // 
            // firstOperandComboBox
            // 
            this.firstOperandComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.firstOperandComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.firstOperandComboBox, "firstOperandComboBox");
            this.firstOperandComboBox.Name = "firstOperandComboBox";
            this.firstOperandComboBox.SelectedIndexChanged += new System.EventHandler(this.OperandSelectedIndexChanged);
            // 
            // operandGroupBox
            // 
            this.operandGroupBox.Controls.Add(this.dontPrintCheckBox);
            this.operandGroupBox.Controls.Add(this.labelLabel);
            this.operandGroupBox.Controls.Add(this.labelTextBox);
            resources.ApplyResources(this.operandGroupBox, "operandGroupBox");
            this.operandGroupBox.Name = "operandGroupBox";
            this.operandGroupBox.TabStop = false;
            // 
            // labelLabel
            // 
            resources.ApplyResources(this.labelLabel, "labelLabel");
            this.labelLabel.Name = "labelLabel";
            // 
            // resultGroupBox
            // 
            this.resultGroupBox.Controls.Add(this.operationLabel);
            this.resultGroupBox.Controls.Add(this.operationComboBox);
            resources.ApplyResources(this.resultGroupBox, "resultGroupBox");
            this.resultGroupBox.Name = "resultGroupBox";
            this.resultGroupBox.TabStop = false;
            // 
            // operationLabel
            // 
            resources.ApplyResources(this.operationLabel, "operationLabel");
            this.operationLabel.Name = "operationLabel";
            // 
            // firstOperandGoupBox
            // 
            this.firstOperandGoupBox.Controls.Add(this.firstOperandLabel);
            this.firstOperandGoupBox.Controls.Add(this.firstOperandComboBox);
            resources.ApplyResources(this.firstOperandGoupBox, "firstOperandGoupBox");
            this.firstOperandGoupBox.Name = "firstOperandGoupBox";
            this.firstOperandGoupBox.TabStop = false;
            // 
            // firstOperandLabel
            // 
            resources.ApplyResources(this.firstOperandLabel, "firstOperandLabel");
            this.firstOperandLabel.Name = "firstOperandLabel";
            // 
            // secondOperandGroupBox
            // 
            this.secondOperandGroupBox.Controls.Add(this.secondOperandLabel);
            this.secondOperandGroupBox.Controls.Add(this.secondOperandComboBox);
            resources.ApplyResources(this.secondOperandGroupBox, "secondOperandGroupBox");
            this.secondOperandGroupBox.Name = "secondOperandGroupBox";
            this.secondOperandGroupBox.TabStop = false;
            // 
            // secondOperandLabel
            // 
            resources.ApplyResources(this.secondOperandLabel, "secondOperandLabel");
            this.secondOperandLabel.Name = "secondOperandLabel";
            // 
            // customValueGroupBox
            // 
            this.customValueGroupBox.Controls.Add(this.customValueLabel);
            this.customValueGroupBox.Controls.Add(this.customValueTextBox);
            resources.ApplyResources(this.customValueGroupBox, "customValueGroupBox");
            this.customValueGroupBox.Name = "customValueGroupBox";
            this.customValueGroupBox.TabStop = false;
            // 
            // customValueLabel
            // 
            resources.ApplyResources(this.customValueLabel, "customValueLabel");
            this.customValueLabel.Name = "customValueLabel";
            // 
            // dontPrintCheckBox
            // 
            resources.ApplyResources(this.dontPrintCheckBox, "dontPrintCheckBox");
            this.dontPrintCheckBox.Name = "dontPrintCheckBox";
            this.dontPrintCheckBox.UseVisualStyleBackColor = true;
            // 
            // TotalRowDialog
            // 
            this.AcceptButton = this.oKButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.resultGroupBox);
            this.Controls.Add(this.firstOperandGoupBox);
            this.Controls.Add(this.secondOperandGroupBox);
            this.Controls.Add(this.customValueGroupBox);
            this.Controls.Add(this.operandGroupBox);
            this.Controls.Add(this.operationGroupBox);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.oKButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "TotalRowDialog";
            this.TopMost = true;
            this.operationGroupBox.ResumeLayout(false);
            this.operationGroupBox.PerformLayout();
            this.operandGroupBox.ResumeLayout(false);
            this.operandGroupBox.PerformLayout();
            this.resultGroupBox.ResumeLayout(false);
            this.resultGroupBox.PerformLayout();
            this.firstOperandGoupBox.ResumeLayout(false);
            this.firstOperandGoupBox.PerformLayout();
            this.secondOperandGroupBox.ResumeLayout(false);
            this.secondOperandGroupBox.PerformLayout();
            this.customValueGroupBox.ResumeLayout(false);
            this.customValueGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
