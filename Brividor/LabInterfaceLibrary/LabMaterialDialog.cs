/*
 * Edits one lab material in a modal dialog. The constructor copies the material's fields into the
 * controls, the OK button validates them, and the caller then reads the LabMaterial property to
 * get the edited values written back. Validation checks the required text and asks the lab
 * database whether the code or numeric code is already taken. It stops at the first failure, so
 * the dialog stays open.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Brividor.LabClassLibrary;
using Brividor.LabDatabaseLibrary;
using Brividor.ClientClassLibrary;
using Brividor.VelriTra;
using S = A.Resources;

namespace Brividor.LabInterfaceLibrary 
{
    public partial class LabMaterialDialog : Form 
    {
        private LabMaterial _labMaterial;
        private LabDatabase _labDB;

        public LabMaterialDialog(LabMaterial labMaterial, LabDatabase labDB):base()
        {
            InitializeComponent();

            _labMaterial = labMaterial;
            _labDB = labDB;

            // Must follow InitializeComponent, since it writes into the controls that call
            // creates.
            SetLabMaterial();
        }

        void SetLabMaterial()
        {
            // NumericUpDown throws if the value lies outside its range, for example above the
            // Maximum of 100000 set in the designer.
            numLabMaterialNumericCode.Value = _labMaterial.NumericCode;
            txtLabMaterialCode.Text = _labMaterial.Code;
            txtLabMaterialDescription.Text = _labMaterial.Description;
            txtLabMaterialPrintOnLabelRow1.Text = _labMaterial.PrintOnLabelRow1;
            txtLabMaterialPrintOnLabelRow2.Text = _labMaterial.PrintOnLabelRow2;
        }

        public LabMaterial LabMaterial
        {
            // Each read copies the current control values back into the stored material, so a read
            // after Cancel also returns whatever the controls hold.
            get
            {
                _labMaterial.Code = txtLabMaterialCode.Text;
                _labMaterial.NumericCode = (int)numLabMaterialNumericCode.Value;
                _labMaterial.Description = txtLabMaterialDescription.Text;
                _labMaterial.PrintOnLabelRow1 = txtLabMaterialPrintOnLabelRow1.Text;
                _labMaterial.PrintOnLabelRow2 = txtLabMaterialPrintOnLabelRow2.Text;

                return _labMaterial;
            }
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            if (!CheckFields())
            {
                // The OK button's designer DialogResult would close the form; None keeps it open
                // so the user can correct the marked field.
                DialogResult = DialogResult.None;
                return;
            }

            DialogResult = DialogResult.OK;
        }

        
        /// <summary>
        /// Runs the checks in order and returns false at the first failure, marking that control
        /// with the error icon and showing the same text in a message box. Clear first removes any
        /// mark left by an earlier attempt.
        /// </summary>
        bool CheckFields()
        {
            _errorProv.Clear();

            if (MaterialName == "")
            {
                _errorProv.SetError(txtLabMaterialDescription, S.TestoMancante);
                    DialogResult result = MessageBox.Show(S.TestoMancante);
                return false;
            }

            if (Code == "")
            {
                _errorProv.SetError(txtLabMaterialCode, S.TestoMancante);
                    DialogResult result1 = MessageBox.Show(S.TestoMancante);
                return false;
            }

            // The material's own ID goes along with the code to the database lookup.
            if (_labDB.LabMaterialCodeExists(Code, _labMaterial.ID ))
            {
                _errorProv.SetError(txtLabMaterialCode, S.CodeAlreadyUsed);
                    DialogResult result1 = MessageBox.Show(S.CodeAlreadyUsed);
                return false;
            }

            // A zero numeric code is rejected before the duplicate lookup.
            if (numLabMaterialNumericCode.Value == 0)
            {
                _errorProv.SetError(numLabMaterialNumericCode, S.InvalidValue);
                MessageBox.Show(S.InvalidValue);
                return false;
            }

            if (_labDB.LabMaterialNumericCodeExists((int)numLabMaterialNumericCode.Value, _labMaterial.ID))
            {
                _errorProv.SetError(numLabMaterialNumericCode, S.CodeAlreadyUsed);
                    DialogResult result1 = MessageBox.Show(S.CodeAlreadyUsed);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Trimmed, so text of only spaces counts as empty in CheckFields.
        /// </summary>
        public string Code
        {
            get { return txtLabMaterialCode.Text.Trim(); }
        }

        public string MaterialName
        {
            get { return txtLabMaterialDescription.Text.Trim(); }
        }
    }
}
