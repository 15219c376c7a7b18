/*
 * Edits a CustomList object in place. The CustomList setter keeps a reference to the caller's
 * object and copies its name and notes into the boxes. OK writes the box texts back into that same
 * object, so the caller sees the edits through CustomList after ShowDialog returns. The setter
 * must run before the dialog is shown, because the OK handler writes into the stored object.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Brividor.Prestations;

namespace Brividor.MedicalVisitControl
{
    /// <summary>
    /// Edits the name and notes of a custom list. OK writes them into CustomList; Cancel leaves
    /// it as it was given.
    /// </summary>
    public class CustomListDialog : Form
    {
        private TextBox nameTextBox;
        private TextBox notesTextBox;
        private CustomList customList;

        /// <summary>
        /// existingList keeps the name of a list that already exists from being changed.
        /// </summary>
        public CustomListDialog(bool existingList)
        {
            nameTextBox = new TextBox();
            nameTextBox.Dock = DockStyle.Top;
            nameTextBox.ReadOnly = existingList;
            notesTextBox = new TextBox();
            notesTextBox.Multiline = true;
            notesTextBox.Dock = DockStyle.Fill;

            Button okButton = new Button();
            okButton.Text = "OK";
            okButton.DialogResult = DialogResult.OK;
            okButton.Dock = DockStyle.Bottom;
            okButton.Click += OkButton_Click;
            Button cancelButton = new Button();
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Dock = DockStyle.Bottom;

            // Controls added later are docked first, so the Fill box added first takes the space
            // left by the others.
            Controls.Add(notesTextBox);
            Controls.Add(nameTextBox);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            ClientSize = new Size(300, 200);
            StartPosition = FormStartPosition.CenterParent;
        }

        public CustomList CustomList
        {
            get { return customList; }
            set
            {
                customList = value;
                // Assigning null throws here.
                nameTextBox.Text = value.Name;
                notesTextBox.Text = value.Notes;
            }
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // The object is changed in place, so no new instance is returned.
            customList.Name = nameTextBox.Text;
            customList.Notes = notesTextBox.Text;
        }
    }
}
