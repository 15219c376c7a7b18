/*
 * Keeps one base table name per kind of data as a const tableName field, each in its own stateless
 * static class and read as ClassName.tableName.
 */
namespace Brividor.GenericDatabaseLibrary
{
    // Base names of the per-doctor SQL tables read by Doctor.GetSqlTableName; the same names the
    // database creation scripts build their per-doctor views from (e.g. Bills_2).

    public static class AppointmentDatabaseHandler { public const string tableName = "Appointments"; }
    /// <summary>
    /// Being const, a name is compiled into every caller, so a changed value reaches another
    /// assembly only once that assembly is rebuilt.
    /// </summary>
    public static class ClientsDataHandler { public const string tableName = "Clients"; }
    public static class VisitsDataHandler { public const string tableName = "Visits"; }
    public static class BillsDataHandler { public const string tableName = "Bills"; }
    /// <summary>
    /// The table name does not follow the class name here, AppointmentColour giving
    /// ScheduleCustomColours; Warehouse below differs too, so read the names rather than derive
    /// them from class names.
    /// </summary>
    public static class AppointmentColourDatabaseHandler { public const string tableName = "ScheduleCustomColours"; }
    public static class ThumbnailHandler { public const string tableName = "Thumbnails"; }
    public static class BillItemsDataHandler { public const string tableName = "BillItems"; }
    public static class PrestationsDataHandler { public const string tableName = "Prestations"; }
    public static class PrestationsInAppointmentsDataHandler { public const string tableName = "PrestationsInAppointments"; }
    public static class PrestationQueueDataHandler { public const string tableName = "PrestationQueues"; }
    public static class LocationsDataHandler { public const string tableName = "Locations"; }
    public static class WarehouseItemsDataHandler { public const string tableName = "Warehouse"; }
    public static class DiscountedPricesDataHandler { public const string tableName = "DiscountedPrices"; }
}
