using System;
using System.Windows.Forms;
using App.Appointments;

namespace Brividor.MedicalVisitControl
{
    /// <summary>
    /// Lets the user pick one of the visit's letters: index 0 is the patient letter, then the extra
    /// letter tabs, named as their tabs are.
    /// </summary>
    public class LetterChoiceDialog : Form
    {
        private ListBox lettersListBox;

        public LetterChoiceDialog(int letterCount)
        {
            lettersListBox = new ListBox();
            lettersListBox.Dock = DockStyle.Fill;
            for (int i = 0; i < letterCount; i++)
            {
                lettersListBox.Items.Add(String.Format(LocalizedResources.LetterString + " {0}", i + 1));
            }
            if (letterCount > 0)
                lettersListBox.SelectedIndex = 0;
            lettersListBox.DoubleClick += delegate
            {
                if (lettersListBox.SelectedItem != null)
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

            Controls.Add(lettersListBox);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// -1 when no letter is selected.
        /// </summary>
        public int SelectedLetterIndex
        {
            get { return lettersListBox.SelectedIndex; }
        }
    }
}
