/*
 * Shows a fixed-size modal form asking for one number, with a checkbox that can switch the number
 * off. The constructor builds the designer controls, then binds OK and Cancel to DialogResult
 * values and to Enter and Escape, so ShowDialog returns the user's choice. The caller then reads
 * the value and the checkbox through NumericUpDown and DisableCheckBox.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Brividor.ImageToolsLibrary.Misc
{
    public partial class SingleValueDialog : Form
    {
        private Button okBtn;
        private Button cancelBtn;
        private GroupBox groupBox;
        private NumericUpDown valueBox;
        private CheckBox disableCB;
        private Label descriptionLabel;
        private IContainer components = null;

        public SingleValueDialog(string title, string valueDescription)
        {
            InitializeComponent();
            okBtn.DialogResult = DialogResult.OK;
            cancelBtn.DialogResult = DialogResult.Cancel;
            AcceptButton = okBtn;
            CancelButton = cancelBtn;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = MinimizeBox = false;
            descriptionLabel.Text = valueDescription;
            this.Text = title;
        }

        public NumericUpDown NumericUpDown { get { return valueBox; } }
        public CheckBox DisableCheckBox { get { return disableCB; } }

        private void RowNumDisabler_CheckedChanged(object sender, EventArgs e)
        {
            // Greys out the number box while the checkbox is checked and enables it again when
            // unchecked.
            valueBox.Enabled = !disableCB.Checked;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
