namespace Brividor.MedicalCabinetDatabase
{
    /// <summary>
    /// Names of the values read under Helpers.baseRegistryKey.
    /// </summary>
    internal static class RegistryEntries
    {
        /// <summary>
        /// The number of doctors, and so of the numbered per-doctor tables that an update step
        /// walks; the same value Helpers.DoctorCount reads.
        /// </summary>
        internal const string BaseMaxParallels = @"DoctorCount";
    }
}
