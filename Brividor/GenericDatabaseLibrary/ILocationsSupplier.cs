using System.Collections.Generic;
using Brividor.AppointmentClassLibrary;

namespace Brividor.GenericDatabaseLibrary
{
    /// <summary>
    /// Interface implemented by a component that allows to load and save <see cref="AppointmentLocation"/> objects.
    /// </summary>
    public interface ILocationsSupplier
    {
        #region Group methods
        /// <summary>
        /// Returns a list of all <see cref="AppointmentLocationGroup"/> objects, or load them from the database if they were
        /// not previously loaded, or if they were last loaded more than <see cref="AppointmentClassLibrary.AppointmentLocationGroup.CacheInvalidationTime"/> ago.
        /// </summary>
        List<AppointmentLocationGroup> AppointmentLocationGroups { get; }
        /// <summary>
        /// Returns an <see cref="AppointmentLocationGroup"/> with the given ID, possibly loading it again from the database
        /// if the AppointmentLocationGroups are not cached.
        /// </summary>
        AppointmentLocationGroup GetAppointmentLocationGroup(int id);
        #endregion
    }
}
