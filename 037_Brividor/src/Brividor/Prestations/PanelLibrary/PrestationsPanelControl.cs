using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Brividor.GenericDatabaseLibrary;

namespace Brividor.Prestations.PanelLibrary
{
    /// <summary>
    /// The main program's prestations panel: the prestation list of the prestations database and
    /// its custom lists.
    /// </summary>
    public class PrestationsPanelControl : UserControl
    {
        private PrestationListControl prestationListControl;
        private ListBox customListsListBox;
        private ToolTip toolTip;
        private IPrestationsDatabase prestationsDB;
        private PrestationsOptions options = new PrestationsOptions();

        public PrestationsPanelControl()
        {
            prestationListControl = new PrestationListControl();
            prestationListControl.Dock = DockStyle.Fill;
            prestationListControl.GetPrestationsDB += delegate { return prestationsDB; };
            customListsListBox = new ListBox();
            customListsListBox.Dock = DockStyle.Right;
            toolTip = new ToolTip();
            toolTip.Active = false;
            Controls.Add(prestationListControl);
            Controls.Add(customListsListBox);
        }

        public IPrestationsDatabase PrestationsDB
        {
            get { return prestationsDB; }
            set { prestationsDB = value; }
        }

        public PrestationsOptions Options
        {
            get { return options; }
            set { options = value; }
        }

        /// <summary>
        /// Adds the doctor column and shows every doctor's prestations.
        /// </summary>
        public bool OverviewMode
        {
            get { return prestationListControl.OverviewMode; }
            set { prestationListControl.OverviewMode = value; }
        }

        public bool EditPermission
        {
            set { prestationListControl.EditPermission = value; }
        }

        public bool FeesPermission
        {
            set { prestationListControl.FeesPermission = value; }
        }

        public void SetBillingPermission(bool billingPermission)
        {
            prestationListControl.BillingPermission = billingPermission;
        }

        /// <summary>
        /// Shows only the prestations of the group's doctors; a null group shows them all.
        /// </summary>
        public void FilterByDoctorGroup(DoctorGroup doctorGroup)
        {
            prestationListControl.FilterByDoctorIndexes(doctorGroup == null ? null : doctorGroup.DoctorIndexes);
        }

        public void ShowHelpToolTips(bool show)
        {
            toolTip.Active = show;
        }

        /// <summary>
        /// Reads the prestations again from the database.
        /// </summary>
        public void ReloadPrestations()
        {
            prestationListControl.PrestationList = prestationsDB.GetPrestationList(true);
        }

        public void ReloadCustomLists()
        {
            customListsListBox.Items.Clear();
            foreach (CustomList customList in ((ICustomListSupplier)prestationsDB).GetCustomLists())
            {
                customListsListBox.Items.Add(customList);
            }
        }
    }
}
