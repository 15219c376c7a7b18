/*
 * Keeps item index i of the checked list equal to bit i of the shared options.CopyVisitFlags. The
 * constructor checks items from the current flags. The OK handler rebuilds the flags from the
 * checks and writes them back into the same options object, so the caller reads the new choice
 * after ShowDialog returns. Cancel writes nothing, so the old flags stay as they were.
 */
using System;
using System.Windows.Forms;
using App.Appointments;

namespace Brividor.MedicalVisitControl
{
    /// <summary>
    /// Lets the user choose which parts of a visit are copied. OK stores the choice in the
    /// control's CopyVisitFlags, lowest bit first: memo, letter, the four detail sections (visit,
    /// chart, operation, discharge, named as in the options) and the values.
    /// </summary>
    public class CopyVisitDialog : Form
    {
        private CheckedListBox sectionsListBox;
        private VisitControlOptions options;

        public CopyVisitDialog(MedicalVisitControl owner)
        {
            options = owner.Options;

            sectionsListBox = new CheckedListBox();
            sectionsListBox.Dock = DockStyle.Fill;
            sectionsListBox.CheckOnClick = true;
            sectionsListBox.Items.Add(LocalizedResources.MemoString);
            sectionsListBox.Items.Add(LocalizedResources.LetterString);
            // These four names fill indexes 2 to 5, so DetailsSectionNames needs at least four
            // entries.
            for (int i = 0; i < 4; i++)
            {
                sectionsListBox.Items.Add(options.DetailsSectionNames[i]);
            }
            sectionsListBox.Items.Add(LocalizedResources.ValueString);
            for (int i = 0; i < sectionsListBox.Items.Count; i++)
            {
                // Example: flags 5 (binary 101) checks item 0 (memo) and item 2 (the first detail
                // section).
                sectionsListBox.SetItemChecked(i, (options.CopyVisitFlags & (1 << i)) != 0);
            }

            Button okButton = new Button();
            okButton.Text = "OK";
            okButton.DialogResult = DialogResult.OK;
            okButton.Dock = DockStyle.Bottom;
            // This handler runs before ShowDialog returns, and Enter also reaches it through
            // AcceptButton.
            okButton.Click += OkButton_Click;
            Button cancelButton = new Button();
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Dock = DockStyle.Bottom;

            Controls.Add(sectionsListBox);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            StartPosition = FormStartPosition.CenterParent;
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // Starts from zero, so any old bits above the seven items are cleared on OK.
            int flags = 0;
            for (int i = 0; i < sectionsListBox.Items.Count; i++)
            {
                if (sectionsListBox.GetItemChecked(i))
                    flags |= 1 << i;
            }
            options.CopyVisitFlags = flags;
        }
    }
}
