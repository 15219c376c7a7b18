using System.Collections.Generic;
using Brividor.WarehouseClassLibrary;

namespace Brividor.GenericDatabaseLibrary
{
    /// <summary>
    /// Interface implemented by a component that supplies information about the medications in the Warehouse.
    /// </summary>
    public interface IWarehouseSupplier
    {
        #region Properties
        /// <summary>
        /// Table name for warehouse queries; do not hard-code it.
        /// </summary>
        string WarehouseTableName { get; }
        #endregion
        #region Methods
        /// <summary>
        /// Returns a List of all warehouse items.
        /// </summary>
        List<WarehouseItem> GetItemsList(bool reload);

        /// <summary>
        /// Opens a window that gives the user the ability to choose an warehouse item and the corresponding quantity.
        /// </summary>
        SelectedWarehouseItem SelectItem(bool billingPermission, string pathologyFilter = null);

        /// <summary>
        /// The three finders look up by ID, code and name; callers should expect null when nothing
        /// matches.
        /// </summary>
        WarehouseItem FindItem(int itemID);

        WarehouseItem FindItemByCode(string code);

        WarehouseItem FindItemByName(string name);

        /// <summary>
        /// Codes used across all doctors, for checking uniqueness before a new code is assigned.
        /// </summary>
        Dictionary<string, string> GetExistingCodesForAllDoctors();

        /// <summary>
        /// Returns the desired quantity to the warehouse item in the database.
        /// </summary>
        /// <param name="item">Item of the warehouse to return the quantity</param>
        /// <param name="quantity">Quantity that is going to be returned</param>
        /// <returns>True in case of success</returns>
        bool AddBackQuantity(WarehouseItem item, float quantity);
        #endregion
    }
}
