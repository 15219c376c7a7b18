using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Brividor.GenericDatabaseLibrary;

namespace Brividor.Prestations.PanelLibrary
{
    /// <summary>
    /// The main program's prestations panel: the prestation list of the prestations database and
    /// its custom lists, with the tool bar that adds, edits and deletes prestations and opens the
    /// categories, the discounted price lists and the schedules.
    /// </summary>
    public class PrestationsPanelControl : UserControl
    {
        private PrestationListControl prestationListControl;
        private ListBox customListsListBox;
        private ToolStrip toolStrip;
        private ToolTip toolTip;
        private IPrestationsDatabase prestationsDB;
        private PrestationsOptions options = new PrestationsOptions();
        /// <summary>
        /// Billing is allowed until told otherwise; editing and fees are refused until their
        /// setters run.
        /// </summary>
        private bool billingPermission = true;
        private bool editPermission;
        private bool feesPermission;

        public PrestationsPanelControl()
        {
            prestationListControl = new PrestationListControl();
            prestationListControl.Dock = DockStyle.Fill;
            // The list control asks for the database each time, so it uses a database set later.
            prestationListControl.GetPrestationsDB += delegate { return prestationsDB; };
            prestationListControl.PrestationDoubleClicked += EditPrestation;
            customListsListBox = new ListBox();
            customListsListBox.Dock = DockStyle.Right;
            toolStrip = new ToolStrip();
            toolStrip.Items.Add(new ToolStripButton("+", null, delegate { NewPrestation(); }) { Name = "newPrestationButton" });
            toolStrip.Items.Add(new ToolStripButton("...", null, delegate { EditSelectedPrestation(); }) { Name = "editPrestationButton" });
            toolStrip.Items.Add(new ToolStripButton("-", null, delegate { DeleteSelectedPrestations(); }) { Name = "deletePrestationButton" });
            toolStrip.Items.Add(new ToolStripButton("[ ]", null, delegate { EditCategories(); }) { Name = "categoriesButton" });
            toolStrip.Items.Add(new ToolStripButton("%", null, delegate { EditDiscountedPriceLists(); }) { Name = "discountedPriceListsButton" });
            toolStrip.Items.Add(new ToolStripButton(">>", null, delegate { EditSchedules(); }) { Name = "schedulesButton" });
            toolTip = new ToolTip();
            // Help tool tips stay off until ShowHelpToolTips turns them on.
            toolTip.Active = false;
            // The Fill control is added first so it is docked last and takes the room the tool
            // strip and the custom lists leave.
            Controls.Add(prestationListControl);
            Controls.Add(customListsListBox);
            Controls.Add(toolStrip);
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

        /// <summary>
        /// Without it the prestation dialog opens read only and nothing is added or deleted.
        /// </summary>
        public bool EditPermission
        {
            // Write only. The field and the list control always get the same value.
            set { editPermission = prestationListControl.EditPermission = value; }
        }

        public bool FeesPermission
        {
            set { feesPermission = prestationListControl.FeesPermission = value; }
        }

        public void SetBillingPermission(bool billingPermission)
        {
            this.billingPermission = prestationListControl.BillingPermission = billingPermission;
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
            // The database must also be an ICustomListSupplier, or the cast throws.
            foreach (CustomList customList in ((ICustomListSupplier)prestationsDB).GetCustomLists())
            {
                customListsListBox.Items.Add(customList);
            }
        }

        public List<Prestation> SelectedPrestations
        {
            get { return prestationListControl.SelectedPrestations; }
            set { prestationListControl.SelectedPrestations = value; }
        }

        /// <summary>
        /// The prestation dialog joined to the prestations database.
        /// </summary>
        private PrestationDialog2 CreatePrestationDialog()
        {
            // Each dialog gets a fresh prestation list and the current doctor's index, so
            // PrestationsDB and its current doctor must be set first.
            PrestationDialog2 dialog = new PrestationDialog2(prestationsDB.GetPrestationList(false), billingPermission, editPermission, feesPermission,
                prestationsDB.CurrentDoctor.DoctorIndex, prestationsDB.LoadAppointmentLocations());
            // The handlers bind the dialog to this database; the dialog is disposed after each
            // use.
            dialog.GetExistingCodesForAllDoctors += prestationsDB.GetExistingCodesForAllDoctors;
            dialog.GetDiscountedPriceLists += prestationsDB.LoadDiscountedPriceListsOnly;
            dialog.CheckIfItsOkToModifyADiscountedPriceInUse += prestationsDB.MainDB.CheckIfItsOkToModifyADiscountedPriceInUse;
            dialog.LoadDiscountedPrices += prestationsDB.LoadDiscountedPricesFromTask;
            dialog.LoadAvailabilities += prestationsDB.LoadPrestationAvailabilities;
            dialog.SaveAvailabilities += prestationsDB.SavePrestationAvailabilities;
            return dialog;
        }

        public void NewPrestation()
        {
            // The method is public, so the permission is checked here as well as for the button.
            if (!editPermission)
                return;
            using (PrestationDialog2 dialog = CreatePrestationDialog())
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // Reloaded so the list shows the new prestation.
                    prestationsDB.CreatePrestation(dialog.Prestation, dialog.PricesToAddOrModify, true);
                    ReloadPrestations();
                }
            }
        }

        public void EditSelectedPrestation()
        {
            // Only the first of several selected prestations is edited.
            if (prestationListControl.SelectedPrestations.Count > 0)
                EditPrestation(prestationListControl.SelectedPrestations[0]);
        }

        private void EditPrestation(Prestation prestation)
        {
            using (PrestationDialog2 dialog = CreatePrestationDialog())
            {
                dialog.Prestation = prestation;
                // Only a changed prestation is written; without edit permission nothing counts as changed.
                if (dialog.ShowDialog() == DialogResult.OK && dialog.Modified)
                {
                    Prestation modified = dialog.Prestation;
                    // The discounted prices are written before the prestation, and the list is
                    // reloaded once both are saved.
                    prestationsDB.ModifyPrestationDiscountedPrices(modified, dialog.PricesToAddOrModify, dialog.PricesToDelete);
                    prestationsDB.ModifyPrestation(modified);
                    ReloadPrestations();
                }
            }
        }

        public void DeleteSelectedPrestations()
        {
            List<Prestation> selected = prestationListControl.SelectedPrestations;
            // Without permission or a selection, nothing is asked and nothing is deleted.
            if (!editPermission || selected.Count == 0)
                return;
            // The message lists the names one per line; any answer but OK leaves every prestation
            // in place.
            if (MessageBox.Show(string.Join(Environment.NewLine, selected.ConvertAll(p => p.Name).ToArray()), "", MessageBoxButtons.OKCancel) != DialogResult.OK)
                return;
            foreach (Prestation prestation in selected)
                prestationsDB.DeletePrestation(prestation.ID, false);
            // A single reload after all the deletions, not one per prestation.
            ReloadPrestations();
        }

        public void EditCategories()
        {
            // The dialog changes Prestation.Categories only when it is confirmed.
            using (CategoriesDialog dialog = new CategoriesDialog())
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                    prestationsDB.SaveCategories();
            }
        }

        public void EditDiscountedPriceLists()
        {
            // The dialog has no confirm button: the changes it collected are saved when it closes.
            using (DiscountedPriceListsDialog dialog = new DiscountedPriceListsDialog(prestationsDB.LoadDiscountedPricesAndLists(), prestationsDB))
            {
                dialog.ShowDialog();
                prestationsDB.SaveDiscountedPriceLists(dialog.ListsToModifyOrAdd, dialog.PricesToModifyOrAdd, dialog.ListsToDelete, dialog.PricesToDelete);
                // Refreshed after the save so the rows show the saved prices.
                prestationListControl.RefreshDiscountedPrices();
            }
        }

        public void EditSchedules()
        {
            // The dialog works on this same list, and this list is what gets saved afterwards.
            List<Schedule> schedules = prestationsDB.LoadSchedules(true);
            // As with the price lists, the dialog marks its changes on the schedules, saved when it closes.
            using (SchedulesDialog dialog = new SchedulesDialog(schedules, prestationsDB, editPermission))
            {
                dialog.ShowDialog();
                // Without edit permission, changes made in the dialog are dropped.
                if (editPermission)
                    prestationsDB.SaveSchedules(schedules);
            }
        }
    }
}
