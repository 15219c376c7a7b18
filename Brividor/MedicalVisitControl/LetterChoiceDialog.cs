using System;
using App.Appointments;
using Brividor.Prestations;

namespace Brividor.MedicalVisitControl
{
    /// <summary>
    /// Lets the user pick one of the visit's letters: index 0 is the patient letter, then the extra
    /// letter tabs, named as their tabs are.
    /// </summary>
    public class LetterChoiceDialog : CustomListEntrySelectionDialog
    {
        public LetterChoiceDialog(int letterCount)
            : base(new object[0])
        {
            for (int i = 0; i < letterCount; i++)
            {
                entriesListBox.Items.Add(String.Format(LocalizedResources.LetterString + " {0}", i + 1));
            }
            if (letterCount > 0)
                entriesListBox.SelectedIndex = 0;
        }

        /// <summary>
        /// -1 when no letter is selected.
        /// </summary>
        public int SelectedLetterIndex
        {
            get { return entriesListBox.SelectedIndex; }
        }
    }
}
