using System;

namespace Brividor.GenericDatabaseLibrary
{
    /// <summary>
    /// This type of delegate is using for notifications the database in the doctor's table
    /// </summary>
    /// <param name="tableModified">Specifies which table has been modified</param>
    /// <param name="tableIndex">Index in the table for the modified or deleted row</param>
    public delegate void DatabaseTableHandler(DoctorTables tableModified, int tableIndex);

}
