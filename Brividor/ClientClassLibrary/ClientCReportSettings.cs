using System;

namespace Brividor.ClientClassLibrary
{
    /// <summary>
    /// Settings of the client reports, kept in the registry.
    /// </summary>
    public static class ClientCReportSettings
    {
        /// <summary>
        /// Registry key (full path, as Registry.GetValue takes it) holding the report settings.
        /// </summary>
        public static string ReportsKeyName = @"HKEY_CURRENT_USER\SOFTWARE\ZalvazoDordalin\DoctorsOffice\Reports";
    }
}
