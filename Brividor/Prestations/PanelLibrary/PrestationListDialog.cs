using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Brividor.ClientClassLibrary;

namespace Brividor.Prestations.PanelLibrary
{
    /// <summary>
    /// Lets the user choose one prestation (as a PrestationInApp, with its discounted price and
    /// parameter values) or several prestations from a list.
    /// </summary>
    public class PrestationListDialog : Form
    {
        /// <summary>
        /// Set once by the main program for the current user.
        /// </summary>
        public static bool BillingPermission = true;

        private PrestationListControl prestationListControl;

        public event PrestationsDBHandler GetPrestationsDB
        {
            add { prestationListControl.GetPrestationsDB += value; }
            remove { prestationListControl.GetPrestationsDB -= value; }
        }

        public event ParameterValueHandler QueryParameterValue
        {
            add { prestationListControl.QueryParameterValue += value; }
            remove { prestationListControl.QueryParameterValue -= value; }
        }

        /// <summary>
        /// singleSelection allows one prestation only; a double click then chooses it.
        /// </summary>
        public PrestationListDialog(Patient patient, bool singleSelection)
        {
            prestationListControl = new PrestationListControl();
            prestationListControl.Dock = DockStyle.Fill;
            prestationListControl.BillingPermission = BillingPermission;
            prestationListControl.MultiSelect = !singleSelection;
            prestationListControl.Patient = patient;
            prestationListControl.PrestationDoubleClicked += delegate
            {
                DialogResult = DialogResult.OK;
            };

            Button okButton = new Button();
            okButton.DialogResult = DialogResult.OK;
            okButton.Dock = DockStyle.Bottom;
            Button cancelButton = new Button();
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Dock = DockStyle.Bottom;

            Controls.Add(prestationListControl);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            AcceptButton = okButton;
            CancelButton = cancelButton;
        }

        public List<Prestation> PrestationList
        {
            set { prestationListControl.PrestationList = value; }
        }

        public bool OverviewMode
        {
            get { return prestationListControl.OverviewMode; }
            set { prestationListControl.OverviewMode = value; }
        }

        /// <summary>
        /// Null when nothing is selected or a parameter value was not given.
        /// </summary>
        public PrestationInApp SelectedPrestation
        {
            get { return prestationListControl.SelectedPrestationInApp; }
        }

        public List<Prestation> SelectedPrestations
        {
            get { return prestationListControl.SelectedPrestations; }
        }
    }
}
