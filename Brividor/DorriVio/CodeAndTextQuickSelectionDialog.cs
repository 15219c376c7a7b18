/*
 * Shows a sortable list of code/text pairs and lets the user pick entries whose texts are handed
 * to subscribers of InsertStrings, or add, edit, delete, import and export entries. Each entry
 * lives in two places that are kept in step: the _CodeTextEntries dictionary keyed by code and an
 * item in _entriesListView whose Text is the code and whose Tag is the full text. Callers assign
 * CodeTextEntries before showing the dialog, then read EntriesModified afterwards to learn whether
 * the dictionary changed. Choosing entries sets DialogResult, which ends the dialog when it is
 * shown modally.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Brividor.VelriTra.Office;

namespace Brividor.DorriVio
{
    public partial class CodeAndTextQuickSelectionDialog : Form
    {
        #region Members
        /// <summary>
        /// Shared with callers through CodeTextEntries, so additions and removals made here change
        /// the caller's dictionary object itself.
        /// </summary>
        private Dictionary<String, string> _CodeTextEntries = null;
        // A text's line ends are written as endlineSaveToExcelSequence in exported files and turned
        // back on import. It differs from the CSV separator '§' used on import.
        private const string endlineCharacterSequence = "\n";
        private const string endlineSaveToExcelSequence = "\u00b6";
        #endregion

        #region Eventes
        /// <summary>
        /// Raised with the texts (not the codes) of the chosen entries.
        /// </summary>
        public event InsertMultipleStringsHandler InsertStrings = null;
        #endregion

        public CodeAndTextQuickSelectionDialog()
        {
            InitializeComponent();
        }

        #region Properties

        /// <summary>
        /// Set to true by every add, remove or clear, and reset to false only by the
        /// CodeTextEntries setter once it has filled the list.
        /// </summary>
        public bool EntriesModified
        {
            get;
            set;
        }

        public Dictionary<String, string> CodeTextEntries
        {
            get
            {
                return this._CodeTextEntries;
            }

            // A null value is replaced by an empty dictionary so later lookups never meet null.
            // AddItemToListView marks each loaded entry as modified, so the flag is cleared
            // afterwards.
            set
            {
                if (value != null)
                    this._CodeTextEntries = value;
                else
                    this._CodeTextEntries = new Dictionary<string, string>();

                foreach (KeyValuePair<String, String> entry in this._CodeTextEntries)
                    this.AddItemToListView(entry.Key, entry.Value);

                this.EntriesModified = false;
            }
        }

        public bool CanAdd
        {
            get { return this._addButton.Enabled; }
            // Reads the add button only, but enables or disables the insert and add buttons
            // together.
            set { this._insertButton.Enabled = this._addButton.Enabled = value; }
        }
        public int CodeColumnWidth
        {
            get { return this.columnHeaderCode.Width; }
            set { this.columnHeaderCode.Width = value; }
        }
        public int TextColumnWidth
        {
            get { return this.columnHeaderText.Width; }
            set { this.columnHeaderText.Width = value; }
        }
        /// <summary>
        /// Indices refer to the sorted list view, whose ascending order by code can differ from the
        /// dictionary's order.
        /// </summary>
        public int LastChoosenIndex
        {

            get
            {
                if (this._entriesListView.SelectedIndices.Count > 0)
                    return this._entriesListView.SelectedIndices[0];

                return -1; 
            }
                
            // Only scrolls the item into view; it does not select it, and -1 or an index past the
            // end does nothing.
            set
            {
                if (value != -1 && this._entriesListView.Items.Count > value)
                {
                    this._entriesListView.PerformLayout();
                    this._entriesListView.Items[value].EnsureVisible();
                    this._entriesListView.PerformLayout();
                }
            }
        }
        #endregion
        #region Methods

        /// <summary>
        /// Keeps the full text in ToolTipText and Tag, so editing reads the real text back from Tag
        /// rather than from the shortened display column.
        /// </summary>
        private void AddItemToListView(string entryCode, string entryText)
        {
            ListViewItem item = new ListViewItem(entryCode);

            String entryTextDisplay = "";

            if (entryText != null)
                entryTextDisplay = entryText.Replace("\n", "§"); // String displayed in GUI is shorter, replace endline with § to reduce size (count 1 for endline which is displayed in two character width)

            item.SubItems.Add(entryTextDisplay);

            ListViewItem addedItem = this._entriesListView.Items.Add(item);
            item.ToolTipText = entryText;
            item.Tag = entryText;

            this.EntriesModified = true;
        }

        /// <summary>
        /// The entry is stored before returning, and the out values give the text as typed, even if
        /// AddEntryValues stores it under a suffixed code.
        /// </summary>
        private bool AskForNewEntryValuesAndAdd(out String entryCode, out string entryText)
        {
            CodeTextEntryDialog dialog = new CodeTextEntryDialog(this._CodeTextEntries, false);

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                entryCode = dialog.EntryCode;
                entryText = dialog.EntryText;
                AddEntryValues(entryCode, entryText);

                dialog.Dispose();
                return true;
            }
            else
            {
                dialog.Dispose();
                entryCode = entryText = null;
                return false;
            }
        }
        /// <summary>
        /// The old entry is removed before the new values are added, so keeping the same code is
        /// not seen as a duplicate and does not gain a suffix. On cancel nothing changes.
        /// </summary>
        private bool StartEntryEdit(ListViewItem item)
        {


            CodeTextEntryDialog dialog = new CodeTextEntryDialog(this._CodeTextEntries, true);


            dialog.EntryCode = item.Text;
            dialog.EntryText = (string)item.Tag;

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                string entryCode = dialog.EntryCode;
                string entryText = dialog.EntryText;
                dialog.Dispose();

                RemoveEntryToListView(item);
                AddEntryValues(entryCode, entryText);

                return true;
            }
            else
            {
                dialog.Dispose();
                return false;
            }
        }

        /// <summary>
        /// Codes are made unique by appending "_n" with n counting from 1: if "A" and "A_1" exist,
        /// a new "A" is stored as "A_2". Each key in the dictionary therefore matches exactly one
        /// list item.
        /// </summary>
        private void AddEntryValues(String entryCode, String entryText)
        {
            if (entryCode == null)
                entryCode = String.Empty;

            String currentEntryCode = entryCode;
            int suffixCounter = 1;


            // A null code would make ContainsKey throw, so imported rows with an empty first cell
            // are stored under an empty code.
            while (this._CodeTextEntries.ContainsKey(currentEntryCode))
                currentEntryCode = String.Format("{0}_{1}",entryCode, suffixCounter++);

            this._CodeTextEntries.Add(currentEntryCode, entryText);
            this.AddItemToListView(currentEntryCode, entryText);
        }

        /// <summary>
        /// Removes by list index and by code, so the dictionary key must equal item.Text for both
        /// stores to stay in step.
        /// </summary>
        private void RemoveEntryToListView(ListViewItem item)
        {           
            this._entriesListView.Items.RemoveAt(item.Index);
            bool removeStatus = this._CodeTextEntries.Remove(item.Text);
            this.EntriesModified = true;
        }

        #endregion
        /// <summary>
        /// Texts are looked up in the dictionary by each selected item's code and passed in
        /// selection order. With no subscriber or no selection the dialog stays open.
        /// </summary>
        private void SetupEntriesSelection()
        {
            if (this.InsertStrings == null || this._entriesListView.SelectedItems.Count == 0)
                return;

            string[] stringsToInsert = new string[this._entriesListView.SelectedItems.Count];

            int index = 0;
            foreach (ListViewItem item in this._entriesListView.SelectedItems)
                stringsToInsert[index++] = this._CodeTextEntries[item.Text];

            this.InsertStrings(stringsToInsert);
            this.DialogResult = DialogResult.OK;

        }
        /// <summary>
        /// Closes with OK even when nobody subscribes to InsertStrings, as long as the entry dialog
        /// was confirmed.
        /// </summary>
        private void InsertNewEntry()
        {
            String entryCode;
            String entryText;
            if (!AskForNewEntryValuesAndAdd(out entryCode, out entryText))
                return;

            if (this.InsertStrings != null)
                this.InsertStrings(new string[] { entryText });

            this.DialogResult = DialogResult.OK;
        }

        #region Event handlers

        private void addButton_Click(object sender, EventArgs e)
        {
            string entryCode, entryText;
            bool commandStatus = this.AskForNewEntryValuesAndAdd(out entryCode, out entryText);
        }

        private void insertButton_Click(object sender, EventArgs e)
        {
            this.InsertNewEntry();
        }

        private void setupSelectionButton_Click(object sender, EventArgs e)
        {
            this.SetupEntriesSelection();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void editEntryButton_Click(object sender, EventArgs e)
        {
            if (this._entriesListView.SelectedItems.Count == 0)
                return;

            bool editStatus = this.StartEntryEdit(this._entriesListView.SelectedItems[0]);
        }

        /// <summary>
        /// Each removal shrinks the selection, so the loop always takes the first remaining
        /// selected item until none is left.
        /// </summary>
        private void removeEntrySelectedButton_Click(object sender, EventArgs e)
        {
            while (this._entriesListView.SelectedItems.Count > 0)
                this.RemoveEntryToListView(this._entriesListView.SelectedItems[0]);
        }

        private void _entriesListView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.SetupEntriesSelection();
        }

        #endregion

        private void _importFromExcelMenuItem_Click(object sender, EventArgs e)
        {
            object[,] importedData = ExcelImporter.ImportFromExcel(null, 0, 0);
            
            if (importedData == null)
                return;


            this.AddImportedDataToEntries(importedData);
            
        }

        /// <summary>
        /// Column 0 is read as the code and column 1 as the text, so each row needs at least two
        /// columns. A null text cell stores a null text, which shows as an empty display column.
        /// </summary>
        private void AddImportedDataToEntries(object[,] importedData)
        {
            for (int rowIndex = 0; rowIndex < importedData.GetLength(0); rowIndex++)
            {
                string entryCode = null;

                if (importedData[rowIndex, 0] != null)
                    entryCode = importedData[rowIndex, 0].ToString();

                
                string entryText = null;

                // We store endline with char 'endSequence' because excelExporter
                // normalize all export to keep only '\r' as line ending
                // so we avoid, that '\r\n' became '\r\n\n'
                if (importedData[rowIndex, 1] != null)
                    entryText = importedData[rowIndex, 1].ToString().Replace(endlineSaveToExcelSequence, endlineCharacterSequence);

                AddEntryValues(entryCode, entryText);
            }
        }

        private void _entriesMenuItem_Click(object sender, EventArgs e)
        {
            this.ImportExportEntriesListView(ImportExportMode.Excel);
        }

        /// <summary>
        /// Both stores are cleared together only after the user answers Yes.
        /// </summary>
        private void _deleteAllMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Resources.ResourcesLibrary.DeleteAllString, string.Empty, 
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                this._CodeTextEntries.Clear();
                this._entriesListView.Items.Clear();
                this.EntriesModified = true;
            }
        }

        private void _csvMenuItem_Click(object sender, EventArgs e)
        {
            this.ImportExportEntriesListView(ImportExportMode.CSV);
        }

        /// <summary>
        /// Despite the name, this only writes data out: it builds one row per entry with the code
        /// in column 0 and the text in column 1, in dictionary order. Newline characters in texts
        /// become endlineSaveToExcelSequence so AddImportedDataToEntries can turn them back. A null
        /// text leaves its cell null.
        /// </summary>
        private void ImportExportEntriesListView(ImportExportMode mode)
        {
            object[,] exportedData = new object[this._CodeTextEntries.Count, 2];

            int exportedDataIndex = 0;
            foreach (KeyValuePair<string, string> entry in this._CodeTextEntries)
            {
                exportedData[exportedDataIndex, 0] = entry.Key;

                if (entry.Value != null)
                    exportedData[exportedDataIndex, 1] = entry.Value.Replace(endlineCharacterSequence, endlineSaveToExcelSequence);

                exportedDataIndex++;
            }
            
            if (mode == ImportExportMode.CSV)
                ExcelExporter.ExportInCSV(exportedData);

            else if (mode == ImportExportMode.Excel)
                ExcelExporter.ExportToExcel(exportedData, false, null, null, null, -1);
            
        }

        private void _importFromCSVMenuItem_Click(object sender, EventArgs e)
        {
            // The separator passed here is the same '§' that AddItemToListView shows in place of
            // line ends.
            object[,] importedData = ExcelImporter.ImportFromCSV(null, '§', false);

            if (importedData != null)
                this.AddImportedDataToEntries(importedData);
        }

        /// <summary>
        /// The add button's visibility decides which way to switch, so all the listed editing,
        /// import and export items and their separators show or hide together. The icon changes
        /// with each switch.
        /// </summary>
        private void _toggleMenuButton_Click(object sender, EventArgs e)
        {
            if (this._addButton.Visible == true)
            {
                this._addButton.Visible = this._editEntryButton.Visible = this._deleteEntrySelectedButton.Visible = false;
                this._csvToolStripSeparator.Visible = this._exportDatas.Visible =
                this._exportImportToolStripSeparator.Visible = this._importImportToolStripSeparator.Visible = this._importDatasButton.Visible = false;

                this._menuButton.Image = Properties.Resources.gear;
            }
            else
            {
                this._addButton.Visible = this._editEntryButton.Visible = this._deleteEntrySelectedButton.Visible = true;
                this._csvToolStripSeparator.Visible = this._exportDatas.Visible =
                this._exportImportToolStripSeparator.Visible = this._importImportToolStripSeparator.Visible = this._importDatasButton.Visible = true;

                this._menuButton.Image = Resources.ResourcesLibrary.nav_left_blue;
            }
        }
    }
}
