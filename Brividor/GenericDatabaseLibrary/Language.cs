namespace Brividor.GenericDatabaseLibrary
{
    /// <summary>
    /// Texts of the log messages written while the databases are updated; each text is its
    /// member's name in words.
    /// </summary>
    public static class Language
    {
        public const string UpdatingEstablishmentDb = "Updating establishment database";
        public const string WhileUpdatingTablesBackups = "While updating tables backups";
        /// <summary>
        /// Followed by the version number.
        /// </summary>
        public const string UpdatingDatabasesTo = "Updating databases to ";
    }
}
