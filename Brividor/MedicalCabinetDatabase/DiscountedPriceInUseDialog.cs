/*
 * Shows a list of caller-built rows in a four-column details list, with grid lines and whole-row
 * selection, and closes with OK or Cancel as the dialog result; all texts, sizes and positions
 * come from the form's resources.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Brividor.MedicalCabinetDatabase {
    public class DiscountedPriceInUseDialog : Form {
        private System.ComponentModel.IContainer components;
        private ListView priceListView;
        private ColumnHeader providerColumnHeader;
        private ColumnHeader nameColumnHeader;
        private ColumnHeader startDateColumnHeader;
        private ColumnHeader endDateColumnHeader;
        private Label instructionLabel;
        private Button okButton;
        private Button cancelButton;

        /// <summary>
        /// InitializeComponent has to run first, because it creates priceListView; each item's
        /// subitems fill the columns in provider, name, start date, end date order, and a null list
        /// throws.
        /// </summary>
        public DiscountedPriceInUseDialog(List<ListViewItem> items) {
            InitializeComponent();
            priceListView.Items.AddRange(items.ToArray());
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiscountedPriceInUseDialog));
            this.priceListView = new System.Windows.Forms.ListView();
            this.providerColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.nameColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.startDateColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.endDateColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.instructionLabel = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // priceListView
            // 
            this.priceListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.providerColumnHeader,
            this.nameColumnHeader,
            this.startDateColumnHeader,
            this.endDateColumnHeader});
            this.priceListView.FullRowSelect = true;
            this.priceListView.GridLines = true;
            resources.ApplyResources(this.priceListView, "priceListView");
            this.priceListView.Name = "priceListView";
            this.priceListView.UseCompatibleStateImageBehavior = false;
            this.priceListView.View = System.Windows.Forms.View.Details;
            // 
            // providerColumnHeader
            // 
            resources.ApplyResources(this.providerColumnHeader, "providerColumnHeader");
            // 
            // nameColumnHeader
            // 
            resources.ApplyResources(this.nameColumnHeader, "nameColumnHeader");
            // 
            // startDateColumnHeader
            // 
            resources.ApplyResources(this.startDateColumnHeader, "startDateColumnHeader");
            // 
            // endDateColumnHeader
            // 
            resources.ApplyResources(this.endDateColumnHeader, "endDateColumnHeader");
            // 
            // instructionLabel
            // 
            resources.ApplyResources(this.instructionLabel, "instructionLabel");
            this.instructionLabel.Name = "instructionLabel";
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // DiscountedPriceInUseDialog
            // 
            this.AcceptButton = this.cancelButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.instructionLabel);
            this.Controls.Add(this.priceListView);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DiscountedPriceInUseDialog";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
