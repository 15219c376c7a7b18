/*
 * Builds a checked list with one item per column name, and an options object with one column per
 * item, tied to it by originalPosition. The Options setter loads given options onto the list. The
 * getter writes the current checks, mode and header back before returning the object, so the
 * choices made show up only through Options.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Brividor.VelriTra.Office
{
    /// <summary>
    /// Lets the user choose the columns, the format and the header row of an export. Every
    /// column starts checked; given options set the checks, format and header.
    /// </summary>
    public class ImportExportSettingsDialog : Form
    {
        private ImportExportOptions options = new ImportExportOptions();
        private CheckedListBox columnsListBox;
        private ComboBox modeComboBox;
        private CheckBox headerCheckBox;
        private Button okButton;
        private Button cancelButton;

        public ImportExportSettingsDialog(string[] columnNames)
        {
            this.columnsListBox = new CheckedListBox();
            this.modeComboBox = new ComboBox();
            this.headerCheckBox = new CheckBox();
            this.okButton = new Button();
            this.cancelButton = new Button();

            this.columnsListBox.SetBounds(12, 12, 260, 200);
            this.columnsListBox.CheckOnClick = true;
            this.modeComboBox.SetBounds(12, 220, 260, 21);
            this.modeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            // Only these three modes are offered; DialogNoEdit and NoDialog cannot be picked here.
            this.modeComboBox.Items.AddRange(new object[] { ImportExportMode.Excel, ImportExportMode.CSV, ImportExportMode.OpenOffice });
            this.headerCheckBox.SetBounds(12, 248, 260, 20);
            this.okButton.SetBounds(116, 276, 75, 23);
            this.okButton.Text = "OK";
            this.okButton.DialogResult = DialogResult.OK;
            this.cancelButton.SetBounds(197, 276, 75, 23);
            this.cancelButton.Text = "Cancel";
            this.cancelButton.DialogResult = DialogResult.Cancel;

            this.ClientSize = new System.Drawing.Size(284, 311);
            this.Controls.AddRange(new Control[] { this.columnsListBox, this.modeComboBox, this.headerCheckBox, this.okButton, this.cancelButton });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;

            if (columnNames != null)
            {
                for (int i = 0; i < columnNames.Length; i++)
                {
                    // Each item starts checked, and its column takes the item's index as
                    // originalPosition, which is how the getter and setter pair columns with
                    // items.
                    this.columnsListBox.Items.Add(columnNames[i], true);
                    ImportExportColumn column = new ImportExportColumn();
                    column.originalPosition = i;
                    column.useMe = true;
                    this.options.Columns.Add(column);
                }
            }
            // A mode not among the three items leaves nothing selected.
            this.modeComboBox.SelectedItem = this.options.Mode;
        }

        /// <summary>
        /// The options shown. Reading them copies the choices made in the dialog into them;
        /// columns the given options do not name keep their default check.
        /// </summary>
        public ImportExportOptions Options
        {
            get
            {
                foreach (ImportExportColumn column in this.options.Columns)
                {
                    // Columns whose position has no list item keep their useMe as it was.
                    if (column.originalPosition >= 0 && column.originalPosition < this.columnsListBox.Items.Count)
                        column.useMe = this.columnsListBox.GetItemChecked(column.originalPosition);
                }
                // With nothing selected, the stored mode is kept.
                if (this.modeComboBox.SelectedItem != null)
                    this.options.Mode = (ImportExportMode)this.modeComboBox.SelectedItem;
                this.options.FirstRowIsHeader = this.headerCheckBox.Checked;
                return this.options;
            }
            set
            {
                // The stored options are the object returned by value.Clone(), with its column
                // list replaced by the one built here.
                ImportExportOptions given = (ImportExportOptions)value.Clone();
                List<ImportExportColumn> columns = new List<ImportExportColumn>();
                for (int i = 0; i < this.columnsListBox.Items.Count; i++)
                {
                    // Each list item gets, in list order, the given column with its position or a
                    // new checked one, and given columns outside the list are dropped. With three
                    // items and given columns at positions 1 (unchecked) and 5, the result is new
                    // 0 checked, given 1 unchecked, new 2 checked.
                    ImportExportColumn column = given.Columns.Find(c => c.originalPosition == i);
                    if (column == null)
                    {
                        column = new ImportExportColumn();
                        column.originalPosition = i;
                        column.useMe = true;
                    }
                    columns.Add(column);
                    this.columnsListBox.SetItemChecked(i, column.useMe);
                }
                given.Columns = columns;
                this.options = given;
                this.modeComboBox.SelectedItem = given.Mode;
                this.headerCheckBox.Checked = given.FirstRowIsHeader;
            }
        }
    }
}
