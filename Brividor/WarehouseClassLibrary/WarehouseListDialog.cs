/*
 * Wraps a WarehouseListControl in a dialog with a quantity box and OK and Cancel buttons. The list
 * control's events drive the buttons: selecting an item enables OK and proposes the item's
 * DefaultStep as the quantity, and a double-click acts like OK. On OK the first selected item and
 * the quantity go to RemoveFromWarehouse, and SelectedItem is set and the dialog closed only when
 * the handler does not refuse.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Brividor.WarehouseClassLibrary
{
    /// <summary>
    /// Lets the user choose a warehouse item and the quantity to take from it. On OK the choice is
    /// handed to RemoveFromWarehouse; the dialog closes only when that succeeds.
    /// </summary>
    public class WarehouseListDialog : Form
    {
        private WarehouseListControl warehouseListControl;
        private Panel bottomPanel;
        private Label quantityLabel;
        private NumericUpDown quantityNumericUpDown;
        private Button okButton;
        private Button cancelButton;

        /// <summary>
        /// The item and quantity chosen, null until OK succeeded.
        /// </summary>
        private SelectedWarehouseItem selectedItem;

        /// <summary>
        /// Raised on OK with the chosen item and quantity; returning false keeps the dialog open.
        /// </summary>
        public event SelectedWarehouseItemHandler RemoveFromWarehouse;

        /// <summary>
        /// Creates the dialog; without billing permission no retail price is shown.
        /// </summary>
        public WarehouseListDialog(bool billingPermission)
        {
            InitializeComponent();
            this.warehouseListControl.BillingPermission = billingPermission;
            this.warehouseListControl.ItemSelected += new WarehouseEventHandler(warehouseListControl_ItemSelected);
            this.warehouseListControl.ItemDoubleClicked += new WarehouseEventHandler(warehouseListControl_ItemDoubleClicked);
        }

        /// <summary>
        /// Comma-separated pathologies; only items with one of them are listed. Set it before
        /// WarehouseList.
        /// </summary>
        public string PathologyFilter
        {
            get { return this.warehouseListControl.PathologyFilter; }
            set { this.warehouseListControl.PathologyFilter = value; }
        }

        public List<WarehouseItem> WarehouseList
        {
            get { return this.warehouseListControl.WarehouseList; }
            set { this.warehouseListControl.WarehouseList = value; }
        }

        public SelectedWarehouseItem SelectedItem
        {
            get { return selectedItem; }
        }

        private bool warehouseListControl_ItemSelected(WarehouseItem item)
        {
            // OK stays disabled while nothing is selected, matching its disabled start in
            // InitializeComponent.
            this.okButton.Enabled = item != null;
            if (item != null)
            {
                // The item's own step is proposed as the quantity.
                this.quantityNumericUpDown.Increment = (decimal)item.DefaultStep;
                // Capping at Maximum avoids the exception NumericUpDown throws for a value above
                // it. For example, a step of 2,000,000 proposes 1,000,000.
                this.quantityNumericUpDown.Value = Math.Min(this.quantityNumericUpDown.Maximum, (decimal)item.DefaultStep);
            }
            return true;
        }

        private bool warehouseListControl_ItemDoubleClicked(WarehouseItem item)
        {
            // PerformClick runs okButton_Click, so a double-click goes through the same
            // RemoveFromWarehouse check as pressing OK.
            this.okButton.PerformClick();
            return true;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            List<WarehouseItem> items = this.warehouseListControl.SelectedItems;
            if (items.Count == 0)
                return;

            SelectedWarehouseItem choice = new SelectedWarehouseItem(items[0], (float)this.quantityNumericUpDown.Value);
            // With no handler attached, the choice is accepted as it is. A handler returning false
            // leaves the dialog open and SelectedItem unchanged.
            if (RemoveFromWarehouse != null && !RemoveFromWarehouse(choice))
                return;

            this.selectedItem = choice;
            // Setting DialogResult closes the modal dialog. The OK button has no DialogResult of
            // its own, so a refused removal does not close it.
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.warehouseListControl = new WarehouseListControl();
            this.bottomPanel = new Panel();
            this.quantityLabel = new Label();
            this.quantityNumericUpDown = new NumericUpDown();
            this.okButton = new Button();
            this.cancelButton = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.quantityNumericUpDown)).BeginInit();
            this.bottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // warehouseListControl
            // 
            this.warehouseListControl.Dock = DockStyle.Fill;
            this.warehouseListControl.MultiSelect = false;
            this.warehouseListControl.Name = "warehouseListControl";
            // 
            // quantityLabel
            // 
            this.quantityLabel.AutoSize = true;
            this.quantityLabel.Location = new System.Drawing.Point(8, 14);
            this.quantityLabel.Name = "quantityLabel";
            this.quantityLabel.Text = "Quantity";
            // 
            // quantityNumericUpDown
            // 
            this.quantityNumericUpDown.DecimalPlaces = 2;
            this.quantityNumericUpDown.Location = new System.Drawing.Point(80, 10);
            this.quantityNumericUpDown.Maximum = 1000000;
            this.quantityNumericUpDown.Name = "quantityNumericUpDown";
            this.quantityNumericUpDown.Size = new System.Drawing.Size(100, 20);
            this.quantityNumericUpDown.Value = 1;
            // 
            // okButton
            // 
            this.okButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.okButton.Enabled = false;
            this.okButton.Location = new System.Drawing.Point(432, 8);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.Text = "OK";
            this.okButton.Click += new EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(513, 8);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.Text = "Cancel";
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.quantityLabel);
            this.bottomPanel.Controls.Add(this.quantityNumericUpDown);
            this.bottomPanel.Controls.Add(this.okButton);
            this.bottomPanel.Controls.Add(this.cancelButton);
            this.bottomPanel.Dock = DockStyle.Bottom;
            this.bottomPanel.Height = 40;
            this.bottomPanel.Name = "bottomPanel";
            // 
            // WarehouseListDialog
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.warehouseListControl);
            this.Controls.Add(this.bottomPanel);
            this.Name = "WarehouseListDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Warehouse";
            ((System.ComponentModel.ISupportInitialize)(this.quantityNumericUpDown)).EndInit();
            this.bottomPanel.ResumeLayout(false);
            this.bottomPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
