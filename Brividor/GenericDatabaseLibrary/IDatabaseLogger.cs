/*
 * Declares the log of user actions: a switch that enables logging, two ways to write an entry,
 * reads of entries by time range or by appointment, and clearing of the whole log.
 */
using System;
using System.Collections.Generic;
using Brividor.AppointmentClassLibrary;
using Brividor.ClientClassLibrary;
using Brividor.Prestations;

namespace Brividor.GenericDatabaseLibrary
{
    /// <summary>
    /// Interface implemented by a component that logs the users' actions in the database.
    /// </summary>
    public interface IDatabaseLogger
    {
        #region Properties
        bool LoggingEnabled { get; set; }
        #endregion // Properties

        #region Logging methods
        void LogAction(AppSection appSection, Action action, Doctor doctor, DateTime itemDateTime, int idOrNumber, Client client, List<Prestation> tasks, string moreDetails);
        /// <summary>
        /// Takes a doctor index and plain strings in place of Doctor, Client and Prestation
        /// objects; client name, tasks and details are optional.
        /// </summary>
        void LogAction(AppSection appSection, Action action, int doctorIndex, DateTime itemDateTime, int idOrNumber, string clientFullName = null, string tasks = null, string moreDetails = null);
        #endregion

        #region Get log methods
        /// <summary>
        /// Defaults are AppSection.Any, doctor index 0, and null patient and action filters.
        /// </summary>
        List<LogEntry> GetLog(DateTime startDateTime, DateTime endDateTime, AppSection appSection = AppSection.Any, int doctorIndex = 0, string patientFilter = null, List<Action> actionsFilter = null);
        void ClearDatabaseLog();
        List<LogEntry> GetLogForAppointment(Appointment appointment, List<Action> actionsFilter);
        #endregion
    }
}
