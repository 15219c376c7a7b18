using System;

namespace Brividor.GenericDatabaseLibrary
{
	/// <summary>
	/// Tables of a doctor whose modifications are notified.
	/// </summary>
	[Serializable()]
	public enum DoctorTables
	{
		/// <summary>
		/// Numbers travel in change notifications and stored data; append new tables, never
		/// renumber.
		/// </summary>
		AppointmentsTable = 0,
		ClientsTable = 1,
		VisitsTable = 2,
		BillsTable = 3,
		ColoursTable = 4,
		ThumbnailsTable = 5,
		BillItemsTable = 6,
		PrestationsTable = 7,
		PrestationsInAppointmentsTable = 8,
		PrestationQueuesTable = 9,
		LocationsTable = 10,
		WarehouseItemsTable = 11,
		DiscountedPricesTable = 12
	}
}
