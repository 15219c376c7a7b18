using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Brividor.AppointmentClassLibrary;
using Brividor.ClientClassLibrary;
using Brividor.Prestations;
using Appointment = Brividor.AppointmentClassLibrary.Appointment;
using DiscountedPrice = Brividor.Prestations.DiscountedPrice;

namespace Brividor.GenericDatabaseLibrary
{
    /// <summary>
    /// Interface implemented by the main database.
    /// </summary>
    public interface IMainDatabase : IClientSupplier
    {
        /// <summary>
        /// Shared connection of the database. Connections for separate work come from
        /// CreateNewConnection and must be closed by the caller.
        /// </summary>
        SqlConnection Connection { get; }
        /// <summary>
        /// Returns a new SQL Server connection (which has to be closed manually).
        /// </summary>
        SqlConnection CreateNewConnection();
        /// <summary>
        /// Creates a command for this database without setting text or connection; the overload
        /// below sets both.
        /// </summary>
        SqlCommand NewSqlCommand();
        /// <summary>
        /// Creates a new <see cref="SqlCommand"/> for this database, with the given <see cref="System.Data.SqlClient.SqlCommand.CommandText"/>
        /// and <see cref="System.Data.SqlClient.SqlCommand.Connection"/>.
        /// </summary>
        SqlCommand NewSqlCommand(string commandText, SqlConnection connection);
        /// <summary>
        /// Culture name in four-letter form as used by the database, kept separate from the thread
        /// culture.
        /// </summary>
        string CurrentCultureFourLetterString { get; }
        void LogMe(string text);
        /// <summary>
        /// Silent variants record the error without showing it to the user; LogException is the
        /// variant to use when the user should see it.
        /// </summary>
        void LogErrorSilent(System.Exception ex);
        void LogErrorSilent(string errorText);
        void LogException(System.Exception ex);
        /// <summary>
        /// In-memory tables filled by the load methods. How much stays there depends on CacheLevel.
        /// </summary>
        DataSet DataSet { get; }
        /// <summary>
        /// Timeout in seconds applied to commands created for this database.
        /// </summary>
        int CommandTimeout { get; set; }
        /// <summary>
        /// Returns or sets the cache level currently used by the database.
        /// </summary>
        CacheLevel CacheLevel { get; set; }
        /// <summary>
        /// To call at the beginning of a method dealing with the database, e.g. <see cref="ClientDatabaseBase.GetPatient(int,bool)"/>.
        /// </summary>
        void BusyProcessingDataStart(string busyMessage, int maxTime);
        /// <summary>
        /// To call at the end of a method dealing with the database that has previously used <see cref="BusyProcessingDataStart"/>.
        /// </summary>
        void BusyProcessingDataEnd(string readyMessage);
        /// <summary>
        /// To call at the end of a method dealing with the database that has previously used <see cref="BusyProcessingDataStart"/>.
        /// Uses a readyMessage obtained from the method name.
        /// </summary>
        void BusyProcessingDataEnd();
        /// <summary>
        /// To call when an error has occured accessing the database and the connection should be recreated.
        /// </summary>
        void DataExceptionCaught(System.Exception exception);
        /// <summary>
        /// Details of the logged-in user. CurrentDoctor below is derived from them.
        /// </summary>
        CurrentUserDetails CurrentUserDetails { get; }
        /// <summary>
        /// Returns the current main doctor (i.e. usually the same returned by <see cref="CurrentUserDetails"/>. If the user is secretary, it returns
        /// the first doctor. If the user is doctor, it returns the doctor of the user's session.
        /// </summary>
        Doctor CurrentDoctor { get; }
        /// <summary>
        /// When set, billing data is kept in common for all doctors and not per doctor.
        /// </summary>
        bool BillingIsShared { get; set; }
        /// <summary>
        /// Remnant of old database layout.
        /// </summary>
        bool PatientListIsShared { get; set; }
        /// <summary>
        /// Checks for an existing code; excludedID lets the record being edited skip matching
        /// itself, and 0 excludes nothing.
        /// </summary>
        bool CodeExists(string code, int excludedID = 0);
        /// <summary>
        /// Returns false when a discounted price already referenced elsewhere should not be
        /// changed.
        /// </summary>
        bool CheckIfItsOkToModifyADiscountedPriceInUse(DiscountedPrice price);
        bool DetachVisitFromAppointment(Appointment appointment);
        /// <summary>
        /// Deletes the given entry of the given list from the database. Before doing so, it attempts to access
        /// the list entry in the database by comparing <see cref="CustomListEntry.Description"/>, <see cref="CustomListEntry.Value"/> and <see cref="CustomListEntry.LabStatusCode"/>
        /// in order to avoid deleting an entry that has been modified by another user without notice.
        /// </summary>
        bool CustomListEntryDelete(CustomListEntry customListEntry, SystemListType systemListType);
        List<string> LoadTextPresets(TextPresetTypes presetType);
        void SaveTextPresets(TextPresetTypes type, string[] textPresets);
        IPrestationsSupplier PrestationsSupplier { get; }
        bool LoggingEnabled { get; set; }
        /// <summary>
        /// Two sources of a doctor fee: the schedule of an appointment prestation, or a bill item
        /// already issued.
        /// </summary>
        DoctorFee LoadDoctorFeeFromSchedule(PrestationInApp pInApp);
        DoctorFee LoadDoctorFeeFromBilling(Billing.BillItem item);
        List<string> LoadAppointmentLocations();
        void LogAction(AppSection appSection, Action action, int doctorIndex, System.DateTime itemDateTime, int idOrNumber, string clientFullName, string tasks, string moreDetails = null);
        Billing.BillingControlLibrary.IBillingDatabase BillingDB { get; }
    }
}
