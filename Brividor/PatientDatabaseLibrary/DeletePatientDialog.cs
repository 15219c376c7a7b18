/*
 * Confirmation dialog whose delete button closes it with OK only while the Ctrl key is held;
 * otherwise the click keeps the dialog open and highlights the red warning label. The close button
 * or Escape returns Cancel.
 */
#region initial setup

using System;
using System.ComponentModel;
using System.Windows.Forms;
using Brividor.VelriTra;

namespace PatientDatabaseLibrary
{
    public partial class DeletePatientDialog : Form
    {

        /// <summary>
        /// The constructor
        /// </summary>
        public DeletePatientDialog()
        {
            //initialize the form
            InitializeComponent();

            //assign the dialog buttons
            deletePatientButton.DialogResult = DialogResult.OK;
            closeButton.DialogResult = DialogResult.Cancel;
            // Enter triggers the delete button, so it passes through the same Ctrl check in
            // DeletePatientButtonClicked.
            this.AcceptButton = deletePatientButton;
            this.CancelButton = closeButton;

            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = this.MinimizeBox = false;
        }


        /// <summary>
        /// Called when the delete patient button has been pressed
        /// </summary>
        private void DeletePatientButtonClicked(object sender, EventArgs e)
        {
            if (!KeyboardHelper.IsControlKeyPressed)
            {
                // The button has already set the form's result to OK before raising Click;
                // resetting it to None cancels the close.
                this.DialogResult = DialogResult.None;
                this.connectedToLabel.BorderStyle = BorderStyle.Fixed3D;
            }
        }



        #region dispose
        /// <summary>
        /// Called to dispose the object
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only release components on explicit disposal, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        private System.ComponentModel.IContainer components = null;
        #endregion

    }
    #endregion


}
