namespace OutlookSync
{
    /// <summary>
    /// Licence check of the main program. No activation can be verified by this code (the key
    /// server answers no request), so the check never passes.
    /// </summary>
    static class LicenseChecker
    {
        /// <summary>
        /// True only with a valid activation; without one it refuses.
        /// </summary>
        public static bool CheckLicense()
        {
            return false;
        }
    }
}
