using System.Collections.Generic;

namespace Brividor.GenericDatabaseLibrary
{
    /// <summary>
    /// Implemented by a main database that supplies information used in the Overview.
    /// </summary>
    public interface IOverviewMainDatabase
    {
        #region Shared settings properties
        /// <summary>
        /// Each flag says whether that data is kept in common for all doctors or per doctor.
        /// </summary>
        bool BillingIsShared { get; }
        bool TasksAreShared { get; }
        bool LocationsAreShared { get; }
        bool CustomColoursAreShared { get; }
        bool PatientListIsShared { get; }
        #endregion
        #region Methods
        /// <summary>
        /// Doctors are identified by index here; GetDoctorIndexesLoaded lists those currently
        /// loaded.
        /// </summary>
        bool IsMultiDoctorUserLoaded(int doctorIndex);
        List<int> GetDoctorIndexesLoaded();
        #endregion
    }
}
