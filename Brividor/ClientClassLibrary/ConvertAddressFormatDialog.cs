/*
 * Shows a free-form address read-only beside editable street, city, postal code and province
 * boxes, which are prefilled from the result of AddressHelper.ParseFullAddress. When OK is
 * clicked, the edited box values are written back into that same parsed Address object.
 */
using System;
using System.Windows.Forms;
using Brividor.VelriTra;
using Brividor.VelriTra.People;

namespace Brividor.ClientClassLibrary
{
    public class ConvertAddressFormatDialog : Form
    {
        #region Interface
        public ConvertAddressFormatDialog(string fullAddress)
        {
            // Must run first, because it creates the text boxes that the following lines fill.
            InitializeComponent();

            Address = AddressHelper.ParseFullAddress(fullAddress);

            originalAddressTextBox.Text = fullAddress;
            streetAddressTextBox.Text = Address.Street;
            cityTextBox.Text = Address.City;
            postalCodeTextBox.Text = Address.PostalCode;
            provinceTextBox.Text = Address.Province;
        }

        /// <summary>
        /// Callers read this after the dialog closes; the OK handler edits this object in place
        /// rather than building a new one.
        /// </summary>
        public AddressHelper.Address Address { get; private set; }
        #endregion

        private void okayButton_Click(object sender, EventArgs e)
        {
            Address.Street = streetAddressTextBox.Text;
            Address.City = cityTextBox.Text;
            Address.PostalCode = postalCodeTextBox.Text;
            Address.Province = provinceTextBox.Text;
            // Setting DialogResult on a modal form closes it and returns OK from ShowDialog.
            this.DialogResult = DialogResult.OK;
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox originalAddressGroupBox;
        private System.Windows.Forms.TextBox originalAddressTextBox;
        private System.Windows.Forms.GroupBox newAddressGroupBox;
        private System.Windows.Forms.TextBox postalCodeTextBox;
        private System.Windows.Forms.Label postalCodeLabel;
        private System.Windows.Forms.TextBox cityTextBox;
        private System.Windows.Forms.TextBox provinceTextBox;
        private System.Windows.Forms.TextBox streetAddressTextBox;
        private System.Windows.Forms.Label cityLabel;
        private System.Windows.Forms.Label streetAddressLabel;
        private System.Windows.Forms.Button okayButton;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConvertAddressFormatDialog));
            this.originalAddressGroupBox = new System.Windows.Forms.GroupBox();
            this.originalAddressTextBox = new System.Windows.Forms.TextBox();
            this.newAddressGroupBox = new System.Windows.Forms.GroupBox();
            this.postalCodeTextBox = new System.Windows.Forms.TextBox();
            this.postalCodeLabel = new System.Windows.Forms.Label();
            this.cityTextBox = new System.Windows.Forms.TextBox();
            this.provinceTextBox = new System.Windows.Forms.TextBox();
            this.streetAddressTextBox = new System.Windows.Forms.TextBox();
            this.cityLabel = new System.Windows.Forms.Label();
            this.streetAddressLabel = new System.Windows.Forms.Label();
            this.okayButton = new System.Windows.Forms.Button();
            this.originalAddressGroupBox.SuspendLayout();
            this.newAddressGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // originalAddressGroupBox
            // 
            resources.ApplyResources(this.originalAddressGroupBox, "originalAddressGroupBox");
            this.originalAddressGroupBox.Controls.Add(this.originalAddressTextBox);
            this.originalAddressGroupBox.Name = "originalAddressGroupBox";
            this.originalAddressGroupBox.TabStop = false;
            // 
            // originalAddressTextBox
            // 
            resources.ApplyResources(this.originalAddressTextBox, "originalAddressTextBox");
            this.originalAddressTextBox.Name = "originalAddressTextBox";
            this.originalAddressTextBox.ReadOnly = true;
            // 
            // newAddressGroupBox
            // 
            resources.ApplyResources(this.newAddressGroupBox, "newAddressGroupBox");
            this.newAddressGroupBox.Controls.Add(this.postalCodeTextBox);
            this.newAddressGroupBox.Controls.Add(this.postalCodeLabel);
            this.newAddressGroupBox.Controls.Add(this.cityTextBox);
            this.newAddressGroupBox.Controls.Add(this.provinceTextBox);
            this.newAddressGroupBox.Controls.Add(this.streetAddressTextBox);
            this.newAddressGroupBox.Controls.Add(this.cityLabel);
            this.newAddressGroupBox.Controls.Add(this.streetAddressLabel);
            this.newAddressGroupBox.Name = "newAddressGroupBox";
            this.newAddressGroupBox.TabStop = false;
            // 
            // postalCodeTextBox
            // 
            resources.ApplyResources(this.postalCodeTextBox, "postalCodeTextBox");
            this.postalCodeTextBox.Name = "postalCodeTextBox";
            // 
            // postalCodeLabel
            // 
            resources.ApplyResources(this.postalCodeLabel, "postalCodeLabel");
            this.postalCodeLabel.Name = "postalCodeLabel";
            // 
            // cityTextBox
            // 
            this.cityTextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cityTextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            resources.ApplyResources(this.cityTextBox, "cityTextBox");
            this.cityTextBox.Name = "cityTextBox";
            // 
            // provinceTextBox
            // 
            resources.ApplyResources(this.provinceTextBox, "provinceTextBox");
            this.provinceTextBox.Name = "provinceTextBox";
            // 
            // streetAddressTextBox
            // 
            this.streetAddressTextBox.AcceptsReturn = true;
            resources.ApplyResources(this.streetAddressTextBox, "streetAddressTextBox");
            this.streetAddressTextBox.Name = "streetAddressTextBox";
            // 
            // cityLabel
            // 
            resources.ApplyResources(this.cityLabel, "cityLabel");
            this.cityLabel.Name = "cityLabel";
            // 
            // streetAddressLabel
            // 
            resources.ApplyResources(this.streetAddressLabel, "streetAddressLabel");
            this.streetAddressLabel.Name = "streetAddressLabel";
            // 
            // okayButton
            // 
            resources.ApplyResources(this.okayButton, "okayButton");
            this.okayButton.Name = "okayButton";
            this.okayButton.UseVisualStyleBackColor = true;
            this.okayButton.Click += new System.EventHandler(this.okayButton_Click);
            // 
            // ConvertAddressFormatDialog
            // 
            this.AcceptButton = this.okayButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.okayButton);
            this.Controls.Add(this.newAddressGroupBox);
            this.Controls.Add(this.originalAddressGroupBox);
            this.MaximizeBox = false;
            this.Name = "ConvertAddressFormatDialog";
            this.originalAddressGroupBox.ResumeLayout(false);
            this.originalAddressGroupBox.PerformLayout();
            this.newAddressGroupBox.ResumeLayout(false);
            this.newAddressGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
