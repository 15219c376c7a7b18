using System.Collections.Generic;
using System.Data.SqlClient;
using Brividor.AppointmentClassLibrary;
using Brividor.ClientClassLibrary;
using Brividor.Prestations;
using Appointment = Brividor.AppointmentClassLibrary.Appointment;
using DiscountedPrice = Brividor.Prestations.DiscountedPrice;

namespace Brividor.GenericDatabaseLibrary
{
    /// <summary>
    /// Interface implemented by a component that supplies information about prestations and related
    /// information e.g. discounted prices and schedules.
    /// </summary>
    public interface IPrestationsSupplier
    {
        #region Properties
        /// <summary>
        /// Table names vary with the doctor or layout, so queries must take them from here and not
        /// hard-code them.
        /// </summary>
        string PrestationsTableName { get; }
        #endregion // Properties
        #region Prestations-related

        /// <summary>
        /// reload forces a new read; otherwise the cached list is returned.
        /// </summary>
        List<Prestation> GetPrestationList(bool reload);
        /// <summary>
        /// Opens a window that gives the user the ability to select a doctor and choose a prestation from this doctor. Doing so, with success, will close the window.
        /// Otherwise, the window can be closed manually and no prestation will be returned.
        /// </summary>
        PrestationInApp SelectPrestation(Patient patient);
        /// <summary>
        /// Opens a window that gives the user the ability to select a doctor and choose a prestation. Doing so, with success, will close the window.
        /// Otherwise, the window can be closed manually and no prestation will be returned.
        /// </summary>
        PrestationInApp SelectPrestationInOverview(int doctorIndex, Patient patient);
        /// <summary>
        /// Returns null when no prestation has that ID.
        /// </summary>
        Prestation FindPrestation(int prestationID);
        bool RemoveAllAppointmentPrestations(int appointmentID);
        /// <summary>
        /// skipLoadingFromDB uses only data already in memory, which may be incomplete.
        /// </summary>
        List<PrestationInApp> GetPrestationsInAppointment(int appointmentID, bool skipLoadingFromDB = false);
        List<PrestationInApp> GetPrestationsInAppointmentOfADifferentDoctor(int appointmentID);
        /// <summary>
        /// Replaces the prestations stored for the appointment; toDelete names rows to remove
        /// explicitly.
        /// </summary>
        bool SetAppointmentPrestations(Appointment appointment, List<PrestationInApp> toDelete = null);
        #endregion // Prestations-related

        #region PrestationsInAppointments-related
        string PrestationsInAppointmentsTableName { get; }
        void ClearAppointmentPrestationsIDsCache();
        /// <summary>
        /// Preloads the IDs for many appointments in one query; forceReload refreshes entries
        /// already cached.
        /// </summary>
        void LoadAppointmentPrestationsIDsRangeInCache(List<int> appointmentIDs, bool forceReload);
        string GetPrestationsString(List<PrestationInApp> list, bool newLineAfterEachTask);
        /// <summary>
        /// Like the overload above but also returns the summed cost through the out parameter.
        /// </summary>
        string GetPrestationsString(List<PrestationInApp> list, out double cost, bool newLineAfterEachTask);
        #endregion // PresationsInAppoints-related

        #region Search and load discounted price methods
        /// <summary>
        /// Codes may repeat across doctors, so a list is returned; doctorIndex 0 follows the
        /// defaults used elsewhere.
        /// </summary>
        List<Prestation> FindPrestationByCode(string code, int doctorIndex = 0);
        Prestation FindPrestationByName(string name, int doctorIndex);
        /// <summary>
        /// fromCache false forces a database read; task supplies the prestation when the caller
        /// already has it.
        /// </summary>
        DiscountedPrice LoadDiscountedPriceFromID(int discountedPriceID, Prestation task = null, bool fromCache = true);
        /// <summary>
        /// Loads many discounted prices at once to avoid one query per ID.
        /// </summary>
        void LoadDiscountedPriceInCache(List<int> discountedPriceIDs);
        /// <summary>
        /// Loads only the lists; the next method also fills their prices.
        /// </summary>
        List<DiscountedPriceList> LoadDiscountedPriceListsOnly();
        List<DiscountedPriceList> LoadDiscountedPricesAndLists();
        List<string> GetLabTestCodes();
        /// <summary>
        /// Looks for an equivalent price already defined for the given company.
        /// </summary>
        DiscountedPrice FindSimilarDiscountedPrice(DiscountedPrice discountedPrice, int companyID);
        #endregion // Search and load discounted price methods

        #region Schedule methods
        /// <summary>
        /// reload forces a new read instead of the cache.
        /// </summary>
        List<Schedule> LoadSchedules(bool reload);
        /// <summary>
        /// Opens a window that gives the user the ability to select a schedule.
        /// </summary>
        Schedule SelectSchedule();
        Schedule GetSchedule(int scheduleID);
        ScheduleTask GetScheduleTask(int scheduleTaskID);
        /// <summary>
        /// Opens a window that gives the user the ability to select a schedule task.
        /// </summary>
        ScheduleTask SelectScheduleTask(Schedule schedule);
        #endregion
        #region DoctorFee-related methods
        /// <summary>
        /// Fee for one prestation of one appointment.
        /// </summary>
        DoctorFee GetDoctorFee(Appointment appointment, PrestationInApp pInApp);
        #endregion
    }
}
