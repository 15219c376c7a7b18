using System;
using System.Collections.Generic;
using Brividor.WarehouseClassLibrary;
using Brividor.GenericDatabaseLibrary;

namespace Brividor.WarehousePanelLibrary
{
	/// <summary>
	/// The database a WarehousePanelControl works on: reads, creates, modifies and removes the
	/// current doctor's warehouse items. It is also the IWarehouseSupplier handed to billing and
	/// visits.
	/// </summary>
	public interface IWarehouseDatabase : IWarehouseSupplier
	{
		/// <summary>
		/// Raised after an item was created, modified or removed.
		/// </summary>
		event EventHandler WarehouseModified;

		/// <summary>
		/// Doctor whose warehouse table is used.
		/// </summary>
		Doctor CurrentDoctor { get; set; }

		/// <summary>
		/// Index of the current doctor's warehouse table, given to new items.
		/// </summary>
		int WarehouseTableIndex { get; }

		/// <summary>
		/// The panel showing this warehouse.
		/// </summary>
		WarehousePanelControl WarehouseControl { set; }

		/// <summary>
		/// Returns the new item's ID.
		/// </summary>
		int CreateWarehouseItem(WarehouseItem item, bool reload = true);

		bool ModifyWarehouseItem(WarehouseItem item);

		bool DeleteWarehouseItem(int id);

		List<WarehouseItem> FindItems(WarehouseItemFindData findData);

		/// <summary>
		/// The most frequent values of a column, at most count of them.
		/// </summary>
		List<string> GetMostUsedStringsInField(string fieldName, int count, bool openCloseConnection);
	}
}
