using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Brividor.Prestations
{
    /// <summary>
    /// Lets the user pick one entry of a custom list; a double click or OK confirms it. The visit
    /// control's list and letter choices are the same dialog over other items.
    /// </summary>
    public class CustomListEntrySelectionDialog : Form
    {
        protected ListBox entriesListBox;

        public CustomListEntrySelectionDialog(List<CustomListEntry> entries)
            : this(entries.ToArray())
        {
        }

        protected CustomListEntrySelectionDialog(object[] items)
        {
            entriesListBox = new ListBox();
            entriesListBox.Dock = DockStyle.Fill;
            entriesListBox.Items.AddRange(items);
            entriesListBox.DoubleClick += delegate
            {
                if (entriesListBox.SelectedItem != null)
                {
                    DialogResult = DialogResult.OK;
                }
            };

            Button okButton = new Button();
            okButton.DialogResult = DialogResult.OK;
            okButton.Dock = DockStyle.Bottom;
            Button cancelButton = new Button();
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Dock = DockStyle.Bottom;

            Controls.Add(entriesListBox);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            AcceptButton = okButton;
            CancelButton = cancelButton;
        }

        /// <summary>
        /// Null when no entry is selected.
        /// </summary>
        public CustomListEntry SelectedCustomListEntry
        {
            get { return entriesListBox.SelectedItem as CustomListEntry; }
        }
    }
}
