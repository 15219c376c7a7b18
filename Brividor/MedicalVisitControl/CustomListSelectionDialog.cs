using System;
using System.Collections.Generic;
using Brividor.Prestations;

namespace Brividor.MedicalVisitControl
{
    /// <summary>
    /// Lets the user pick one of the custom lists as the quick-insert list of a text box; a double
    /// click or OK confirms it.
    /// </summary>
    public class CustomListSelectionDialog : CustomListEntrySelectionDialog
    {
        public CustomListSelectionDialog(List<CustomList> customLists)
            : base(customLists.ToArray())
        {
        }

        /// <summary>
        /// Null when no list is selected.
        /// </summary>
        public CustomList SelectedCustomList
        {
            get { return entriesListBox.SelectedItem as CustomList; }
        }
    }
}
