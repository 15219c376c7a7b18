namespace Brividor.Prestations.PanelLibrary
{
    /// <summary>
    /// Changes to the custom lists kept in the prestations database.
    /// </summary>
    public interface ICustomListsDatabase
    {
        void DeleteCustomList(CustomList customList);
        void AddCustomListEntry(CustomList customList, CustomListEntry customListEntry);
    }
}
