/*
 * Builds a fixed dialog of captioned rows, one text box or checkable date picker per search
 * criterion, and turns what the user entered into a WarehouseItemFindData when FindData is read.
 * InitializeComponent creates the rows through AddTextRow and AddDateRow, which both go through
 * AddRow to put a label and then the control into a two-column table. Each read of FindData builds
 * a new object from the controls' current state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Brividor.WarehouseClassLibrary
{
    /// <summary>
    /// Asks for the criteria of a warehouse search. Empty fields and unchecked dates are left out
    /// of FindData, so they do not narrow the search.
    /// </summary>
    public class FindWarehouseItemDialog : Form
    {
        private TableLayoutPanel layoutPanel;
        private TextBox nameTextBox;
        private TextBox categoryTextBox;
        private TextBox descriptionTextBox;
        private TextBox dosageTextBox;
        private TextBox codeTextBox;
        private TextBox barCodeTextBox;
        private TextBox supplierNameTextBox;
        private TextBox pathologiesTextBox;
        private DateTimePicker expirationDatePicker;
        private DateTimePicker firstAddedAfterPicker;
        private DateTimePicker firstAddedBeforePicker;
        private CheckBox availableForRetailCheckBox;
        private CheckBox underWarningTresholdCheckBox;
        private FlowLayoutPanel buttonsPanel;
        private Button okButton;
        private Button cancelButton;

        public FindWarehouseItemDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The criteria entered. Pathologies are comma-separated, each one trimmed; the retail
        /// check box is three-state, its indeterminate state meaning "either".
        /// </summary>
        public WarehouseItemFindData FindData
        {
            get
            {
                WarehouseItemFindData findData = new WarehouseItemFindData();
                findData.name = nameTextBox.Text.Trim();
                findData.category = categoryTextBox.Text.Trim();
                findData.description = descriptionTextBox.Text.Trim();
                findData.dosage = dosageTextBox.Text.Trim();
                findData.code = codeTextBox.Text.Trim();
                findData.barCode = barCodeTextBox.Text.Trim();
                findData.supplierName = supplierNameTextBox.Text.Trim();
                // Splitting on commas and dropping blank pieces turns "a, ,b" into two
                // pathologies, "a" and "b". An empty box adds none.
                foreach (string pathology in pathologiesTextBox.Text.Split(','))
                {
                    if (pathology.Trim().Length > 0)
                        findData.pathologies.Add(pathology.Trim());
                }
                // Date truncates the value to midnight, so the time part of a picker never narrows
                // the search.
                if (expirationDatePicker.Checked)
                    findData.expirationDate = expirationDatePicker.Value.Date;
                if (firstAddedAfterPicker.Checked)
                    findData.firstAddedAfter = firstAddedAfterPicker.Value.Date;
                if (firstAddedBeforePicker.Checked)
                    findData.firstAddedBefore = firstAddedBeforePicker.Value.Date;
                // Only the checked and unchecked states assign the field. The warning box is
                // two-state, so its value is always written.
                if (availableForRetailCheckBox.CheckState != CheckState.Indeterminate)
                    findData.availableForRetail = availableForRetailCheckBox.Checked;
                findData.underWarningTreshold = underWarningTresholdCheckBox.Checked;
                return findData;
            }
        }

        private TextBox AddTextRow(string caption)
        {
            TextBox textBox = new TextBox();
            textBox.Dock = DockStyle.Fill;
            AddRow(caption, textBox);
            return textBox;
        }

        private DateTimePicker AddDateRow(string caption)
        {
            DateTimePicker picker = new DateTimePicker();
            picker.Format = DateTimePickerFormat.Short;
            picker.ShowCheckBox = true;
            // Starting unchecked keeps each date out of FindData until the user ticks its box.
            picker.Checked = false;
            AddRow(caption, picker);
            return picker;
        }

        /// <summary>
        /// The table has two columns, so adding the label and then the control puts them side by
        /// side on one row. Swapping the two Add calls would put the captions on the right.
        /// </summary>
        private void AddRow(string caption, Control control)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Anchor = AnchorStyles.Left;
            label.Text = caption;
            this.layoutPanel.Controls.Add(label);
            this.layoutPanel.Controls.Add(control);
        }

        /// <summary>
        /// Rows appear in the order the AddTextRow and AddDateRow calls are made. OK and Cancel
        /// close the dialog through their DialogResult and have no click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutPanel = new TableLayoutPanel();
            this.buttonsPanel = new FlowLayoutPanel();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.availableForRetailCheckBox = new CheckBox();
            this.underWarningTresholdCheckBox = new CheckBox();
            this.layoutPanel.SuspendLayout();
            this.buttonsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutPanel
            // 
            this.layoutPanel.ColumnCount = 2;
            this.layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this.layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.layoutPanel.Dock = DockStyle.Fill;
            this.layoutPanel.Name = "layoutPanel";
            this.layoutPanel.Padding = new Padding(6);
            this.nameTextBox = AddTextRow("Name");
            this.categoryTextBox = AddTextRow("Category");
            this.descriptionTextBox = AddTextRow("Description");
            this.dosageTextBox = AddTextRow("Dosage");
            this.codeTextBox = AddTextRow("Code");
            this.barCodeTextBox = AddTextRow("Bar code");
            this.supplierNameTextBox = AddTextRow("Supplier");
            this.pathologiesTextBox = AddTextRow("Pathologies");
            this.expirationDatePicker = AddDateRow("Expiration date");
            this.firstAddedAfterPicker = AddDateRow("First added after");
            this.firstAddedBeforePicker = AddDateRow("First added before");
            // 
            // availableForRetailCheckBox
            // 
            this.availableForRetailCheckBox.AutoSize = true;
            this.availableForRetailCheckBox.CheckState = CheckState.Indeterminate;
            this.availableForRetailCheckBox.Name = "availableForRetailCheckBox";
            this.availableForRetailCheckBox.Text = "Available for retail";
            this.availableForRetailCheckBox.ThreeState = true;
            this.layoutPanel.Controls.Add(this.availableForRetailCheckBox);
            this.layoutPanel.SetColumnSpan(this.availableForRetailCheckBox, 2);
            // 
            // underWarningTresholdCheckBox
            // 
            this.underWarningTresholdCheckBox.AutoSize = true;
            this.underWarningTresholdCheckBox.Name = "underWarningTresholdCheckBox";
            this.underWarningTresholdCheckBox.Text = "Under warning treshold";
            this.layoutPanel.Controls.Add(this.underWarningTresholdCheckBox);
            this.layoutPanel.SetColumnSpan(this.underWarningTresholdCheckBox, 2);
            // 
            // okButton
            // 
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Name = "okButton";
            this.okButton.Text = "OK";
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Text = "Cancel";
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.AutoSize = true;
            this.buttonsPanel.Controls.Add(this.cancelButton);
            this.buttonsPanel.Controls.Add(this.okButton);
            this.buttonsPanel.Dock = DockStyle.Bottom;
            this.buttonsPanel.FlowDirection = FlowDirection.RightToLeft;
            this.buttonsPanel.Name = "buttonsPanel";
            // 
            // FindWarehouseItemDialog
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(400, 420);
            this.Controls.Add(this.layoutPanel);
            this.Controls.Add(this.buttonsPanel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FindWarehouseItemDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Find";
            this.layoutPanel.ResumeLayout(false);
            this.layoutPanel.PerformLayout();
            this.buttonsPanel.ResumeLayout(false);
            this.buttonsPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
