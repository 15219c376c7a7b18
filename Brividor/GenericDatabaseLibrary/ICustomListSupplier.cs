/*
 * Declares how custom lists and their entries are created, found, read and deleted, and how text
 * templates are loaded and saved; a list can be looked up by name or by SystemListType.
 */
using System.Collections.Generic;
using Brividor.Prestations;
using Brividor.RichEditorControls;

namespace Brividor.GenericDatabaseLibrary
{
    /// <summary>
    /// Interface implemented by a component that managed CustomLists and CustomListEntries.
    /// </summary>
    public interface ICustomListSupplier
    {
        void CreateCustomList(CustomList customList, bool shared);
        List<CustomList> GetCustomLists(string filterString = null);
        List<CustomList> GetCustomLists(SystemListType systemListTypeFilter);
        CustomList GetCustomList(string listName);
        CustomList GetCustomList(SystemListType systemListType);
        void DeleteCustomList(CustomList customList);
        /// <summary>
        /// Entries can be read through the list object or through its numeric ID alone.
        /// </summary>
        List<CustomListEntry> GetCustomListEntries(CustomList customList);
        List<CustomListEntry> GetCustomListEntries(int customListID);
        /// <summary>
        /// Gives a list's entries as plain strings, with the list picked by name.
        /// </summary>
        string[] GetCustomListEntriesAsString(string listName);
        void AddCustomListEntry(CustomList customList, CustomListEntry customListEntry);
        TextTemplate[] LoadTextTemplates(bool reload);
        void SaveTextTemplates(TextTemplate[] templates);
    }
}
