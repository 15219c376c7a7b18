using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Brividor.Prestations;

namespace Brividor.MedicalVisitControl
{
    /// <summary>
    /// Lets the user pick one of the custom lists as the quick-insert list of a text box; a double
    /// click or OK confirms it.
    /// </summary>
    public class CustomListSelectionDialog : Form
    {
        private ListBox listsListBox;

        public CustomListSelectionDialog(List<CustomList> customLists)
        {
            listsListBox = new ListBox();
            listsListBox.Dock = DockStyle.Fill;
            listsListBox.Items.AddRange(customLists.ToArray());
            listsListBox.DoubleClick += delegate
            {
                if (listsListBox.SelectedItem != null)
                {
                    DialogResult = DialogResult.OK;
                }
            };

            Button okButton = new Button();
            okButton.Text = "OK";
            okButton.DialogResult = DialogResult.OK;
            okButton.Dock = DockStyle.Bottom;
            Button cancelButton = new Button();
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Dock = DockStyle.Bottom;

            Controls.Add(listsListBox);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// Null when no list is selected.
        /// </summary>
        public CustomList SelectedCustomList
        {
            get { return listsListBox.SelectedItem as CustomList; }
        }
    }
}
