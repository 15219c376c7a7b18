/*
 * Shows the given address in a label and fills the province and city boxes, leaving the CAP box
 * empty. After OK, the caller reads the three Selected properties, each trimmed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Brividor.CommonElleliaHelpers
{
    /// <summary>
    /// Asks for the postal code (CAP) of an address, with its province and city. The fields start
    /// from the values passed in; the street address is shown only, never returned.
    /// </summary>
    public class CapFinderDialog : Form
    {
        private Label addressLabel;
        private Label capLabel;
        private Label provinceLabel;
        private Label cityLabel;
        private TextBox capTextBox;
        private TextBox provinceTextBox;
        private TextBox cityTextBox;
        private Button okButton;
        private Button cancelButton;

        public CapFinderDialog(string province, string city, string address)
        {
            InitializeComponent();
            // Assigning null to a TextBox's Text leaves the box empty, so the Selected properties
            // return an empty string, not null.
            this.provinceTextBox.Text = province;
            this.cityTextBox.Text = city;
            this.addressLabel.Text = address;
        }

        public string SelectedCap
        {
            // No format check is made, so any text, including an empty one, comes back as the
            // postal code.
            get { return this.capTextBox.Text.Trim(); }
        }

        public string SelectedProvince
        {
            get { return this.provinceTextBox.Text.Trim(); }
        }

        public string SelectedCity
        {
            get { return this.cityTextBox.Text.Trim(); }
        }

        private void InitializeComponent()
        {
            this.addressLabel = new Label();
            this.capLabel = new Label();
            this.provinceLabel = new Label();
            this.cityLabel = new Label();
            this.capTextBox = new TextBox();
            this.provinceTextBox = new TextBox();
            this.cityTextBox = new TextBox();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.SuspendLayout();
            // 
            // addressLabel
            // 
            this.addressLabel.Location = new Point(8, 8);
            this.addressLabel.Name = "addressLabel";
            this.addressLabel.Size = new Size(304, 20);
            // 
            // capLabel
            // 
            this.capLabel.Location = new Point(8, 36);
            this.capLabel.Name = "capLabel";
            this.capLabel.Size = new Size(80, 20);
            this.capLabel.Text = "CAP";
            // 
            // capTextBox
            // 
            this.capTextBox.Location = new Point(96, 34);
            this.capTextBox.Name = "capTextBox";
            this.capTextBox.Size = new Size(216, 20);
            // 
            // provinceLabel
            // 
            this.provinceLabel.Location = new Point(8, 62);
            this.provinceLabel.Name = "provinceLabel";
            this.provinceLabel.Size = new Size(80, 20);
            this.provinceLabel.Text = "Provincia";
            // 
            // provinceTextBox
            // 
            this.provinceTextBox.Location = new Point(96, 60);
            this.provinceTextBox.Name = "provinceTextBox";
            this.provinceTextBox.Size = new Size(216, 20);
            // 
            // cityLabel
            // 
            this.cityLabel.Location = new Point(8, 88);
            this.cityLabel.Name = "cityLabel";
            this.cityLabel.Size = new Size(80, 20);
            this.cityLabel.Text = "Città";
            // 
            // cityTextBox
            // 
            this.cityTextBox.Location = new Point(96, 86);
            this.cityTextBox.Name = "cityTextBox";
            this.cityTextBox.Size = new Size(216, 20);
            // 
            // okButton
            // 
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new Point(156, 116);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(75, 23);
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(237, 116);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(75, 23);
            this.cancelButton.Text = "Annulla";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // CapFinderDialog
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(320, 148);
            this.Controls.Add(this.addressLabel);
            this.Controls.Add(this.capLabel);
            this.Controls.Add(this.capTextBox);
            this.Controls.Add(this.provinceLabel);
            this.Controls.Add(this.provinceTextBox);
            this.Controls.Add(this.cityLabel);
            this.Controls.Add(this.cityTextBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "CapFinderDialog";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "CAP";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
