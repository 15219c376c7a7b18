/*
 * A Windows Forms window that lists the lab materials held by a LabDatabase in a four-column
 * details view and lets the user add, edit and delete them from a toolbar. The constructor builds
 * the controls, keeps the database and fills the list. Each row stores its LabMaterial in Tag,
 * which SelectedLabMaterial reads back to know which material to edit or delete. Add and edit open
 * a modal LabMaterialDialog and write to the database only when it returns OK. Every add, edit or
 * confirmed delete ends with ReloadData, which rebuilds all rows from the database cache.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Brividor.LabClassLibrary;
using Brividor.LabDatabaseLibrary;

namespace Brividor.LabInterfaceLibrary
{
    /// <summary>
    /// Fenêtre de gestion des matériaux du labo
    /// </summary>
    public class LabMaterialsDialog : Form
    {
        /// <summary>
        /// Référence à l'instance de la base de données
        /// </summary>
        private LabDatabase _labDB;
        private System.ComponentModel.IContainer components;
        private ListView labMaterialsView;
        private ColumnHeader ch_materialNumber;
        private ColumnHeader ch_materialCode;
        private ColumnHeader ch_materialDescription;
        private ColumnHeader ch_printOnLabelSingleRow;
        private ToolStrip toolStripTablesMgmt;
        private ToolStripButton addTableData;
        private ToolStripButton editTableData;
        private ToolStripButton deleteTableData;
        private ToolStripDropDownButton tableConfig;
        private ToolStripMenuItem leaveDialog;

        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        /// <param name="labDB">Instance de la base de données devant être utilisée pour les actions de gestion</param>
        public LabMaterialsDialog(LabDatabase labDB)
        {
            // Must run first, because ReloadData fills labMaterialsView, which is only created
            // here.
            InitializeComponent();
            // Stored before ReloadData, since ReloadData reads its materials through _labDB.
            _labDB = labDB;
            ReloadData();
        }

        /// <summary>
        /// Matériau de labo sélectionné, null si pas de sélection
        /// </summary>
        public LabMaterial SelectedLabMaterial
        {
            get
            {
                if (labMaterialsView.SelectedItems.Count == 0)
                    return null;

                // When several rows are selected, only the first is returned; as yields null if
                // the Tag does not hold a LabMaterial.
                return labMaterialsView.SelectedItems[0].Tag as LabMaterial;
            }
        }

        /// <summary>
        /// Recharger les données
        /// </summary>
        private void ReloadData()
        {
            // Reloading comes before LabMaterialsCache is read, so the rows are built from the
            // refreshed cache and not from stale entries.
            _labDB.ReloadLabMaterials();

            labMaterialsView.Items.Clear();
            // Rows are gathered first and added with one AddRange call instead of one Add per
            // material.
            var tableItems = new List<ListViewItem>();
            foreach (LabMaterial labMaterial in _labDB.LabMaterialsCache)
            {
                ListViewItem lvi = CreateListViewItem(labMaterial);
                tableItems.Add(lvi);
            }
            labMaterialsView.Items.AddRange(tableItems.ToArray());
        }

        /// <summary>
        /// Méthode permettant de créer un ListViewItem pour un matériau de labo donné
        /// </summary>
        /// <param name="labMaterial">Instance de la classe LabMaterial des données du ListViewItem item</param>
        /// <returns>ListViewItem permettant la représentation graphique des données du matériau de labo donné</returns>
        private ListViewItem CreateListViewItem(LabMaterial labMaterial)
        {
            // Cell order must follow the column headers: numeric code, then code, description and
            // print-on-label text.
            ListViewItem lvi = new ListViewItem(labMaterial.NumericCode.ToString())
            {
                SubItems =
                {
                    labMaterial.Code,
                }
            };
            ListViewItem.ListViewSubItem subItem = lvi.SubItems.Add(labMaterial.Description);
            ListViewItem.ListViewSubItem subItem2 = lvi.SubItems.Add(labMaterial.PrintOnLabelSingleRow);
            // Keeping the material in Tag is what lets SelectedLabMaterial map a selected row back
            // to its object.
            lvi.Tag = labMaterial;
            return lvi;
        }

        private void InvokeAddClick()
        {
            // A new, empty LabMaterial is handed to the dialog, and the dialog's LabMaterial is
            // what gets inserted.
            var csDB = new LabMaterialDialog(new LabMaterial(), _labDB);
            if (csDB.ShowDialog() == DialogResult.OK)
            {
                _labDB.InsertLabMaterial(csDB.LabMaterial);
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is released here.
            csDB.Dispose();
            // The list is reloaded even when the dialog was cancelled.
            ReloadData();
        }

        private void InvokeEditClik()
        {
            if (SelectedLabMaterial == null)
                return;

            var csDB = new LabMaterialDialog(SelectedLabMaterial, _labDB);
            if (csDB.ShowDialog() == DialogResult.OK)
            {
                _labDB.ModifyLabMaterial(csDB.LabMaterial);
            }
            csDB.Dispose();
            ReloadData();
        }

        private void InvokeDeleteClik()
        {
            if (SelectedLabMaterial == null)
                return;

            // The prompt shows the description and numeric code; only a Yes answer deletes the
            // material and reloads the list.
            if (MessageBox.Show(string.Format("'{0}' item (ID:{1}) : \r\nPurge of item, are you sure ?", SelectedLabMaterial.Description, SelectedLabMaterial.NumericCode), "", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.Yes)
            {
                _labDB.DeleteLabMaterial(SelectedLabMaterial);
                ReloadData();
            }
        }

        /// <summary>
        /// Toolbar handlers are attached in InitializeComponent and only forward to the Invoke
        /// methods.
        /// </summary>
        private void addTableData_Click(object sender, EventArgs e)
        {
            InvokeAddClick();
        }

        private void editTableData_Click(object sender, EventArgs e)
        {
            InvokeEditClik();
        }

        private void deleteTableData_Click(object sender, EventArgs e)
        {
            InvokeDeleteClik();
        }

        /// <summary>
        /// Opération de disposing the ressource utilisée lors de la fermeture de la fenêtre
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only when disposing is true, meaning the call came from
            // Dispose and not from a finalizer.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Méthode permettant l'initialisation du composant
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LabMaterialsDialog));
            this.labMaterialsView = new System.Windows.Forms.ListView();
            this.ch_materialNumber = new System.Windows.Forms.ColumnHeader();
            this.ch_materialCode = new System.Windows.Forms.ColumnHeader();
            this.ch_materialDescription = new System.Windows.Forms.ColumnHeader();
            this.ch_printOnLabelSingleRow = new System.Windows.Forms.ColumnHeader();
            this.toolStripTablesMgmt = new System.Windows.Forms.ToolStrip();
            this.addTableData = new System.Windows.Forms.ToolStripButton();
            this.editTableData = new System.Windows.Forms.ToolStripButton();
            this.deleteTableData = new System.Windows.Forms.ToolStripButton();
            this.tableConfig = new System.Windows.Forms.ToolStripDropDownButton();
            this.leaveDialog = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTablesMgmt.SuspendLayout();
            this.SuspendLayout();
            // 
            // labMaterialsView
            // 
            resources.ApplyResources(this.labMaterialsView, "labMaterialsView");
            this.labMaterialsView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ch_materialNumber,
            this.ch_materialCode,
            this.ch_materialDescription,
            this.ch_printOnLabelSingleRow});
            this.labMaterialsView.FullRowSelect = true;
            this.labMaterialsView.GridLines = true;
            this.labMaterialsView.HideSelection = false;
            this.labMaterialsView.Name = "labMaterialsView";
            this.labMaterialsView.UseCompatibleStateImageBehavior = false;
            this.labMaterialsView.View = System.Windows.Forms.View.Details;
            // 
            // ch_materialNumber
            // 
            resources.ApplyResources(this.ch_materialNumber, "ch_materialNumber");
            // 
            // ch_materialCode
            // 
            resources.ApplyResources(this.ch_materialCode, "ch_materialCode");
            // 
            // ch_materialDescription
            // 
            resources.ApplyResources(this.ch_materialDescription, "ch_materialDescription");
            // 
            // ch_printOnLabelSingleRow
            // 
            resources.ApplyResources(this.ch_printOnLabelSingleRow, "ch_printOnLabelSingleRow");
            // 
            // toolStripTablesMgmt
            // 
            resources.ApplyResources(this.toolStripTablesMgmt, "toolStripTablesMgmt");
            this.toolStripTablesMgmt.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addTableData,
            this.editTableData,
            this.deleteTableData,
            this.tableConfig});
            this.toolStripTablesMgmt.Name = "toolStripTablesMgmt";
            // 
            // addTableData
            // 
            resources.ApplyResources(this.addTableData, "addTableData");
            this.addTableData.Image = global::A.Resources.new_document;
            this.addTableData.Name = "addTableData";
            this.addTableData.Click += new System.EventHandler(this.addTableData_Click);
            // 
            // editTableData
            // 
            resources.ApplyResources(this.editTableData, "editTableData");
            this.editTableData.Image = global::A.Resources.edit;
            this.editTableData.Name = "editTableData";
            this.editTableData.Click += new System.EventHandler(this.editTableData_Click);
            // 
            // deleteTableData
            // 
            resources.ApplyResources(this.deleteTableData, "deleteTableData");
            this.deleteTableData.Image = global::A.Resources.delete2;
            this.deleteTableData.Name = "deleteTableData";
            this.deleteTableData.Click += new System.EventHandler(this.deleteTableData_Click);
            // 
            // tableConfig
            // 
            resources.ApplyResources(this.tableConfig, "tableConfig");
            this.tableConfig.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tableConfig.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.leaveDialog});
            this.tableConfig.Image = global::A.Resources.gear;
            this.tableConfig.Name = "tableConfig";
            // 
            // leaveDialog
            // 
            resources.ApplyResources(this.leaveDialog, "leaveDialog");
            this.leaveDialog.Name = "leaveDialog";
            // 
            // LabMaterialsDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStripTablesMgmt);
            this.Controls.Add(this.labMaterialsView);
            this.Name = "LabMaterialsDialog";
            this.toolStripTablesMgmt.ResumeLayout(false);
            this.toolStripTablesMgmt.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
