/*
 * Defines status codes for a SQL Server login check and three user roles.
 */
namespace DatabaseManager
{
    enum SqlServerStatus
    {
        Unknown = 0,
        Ok = 1,
        NotFound = 2,
        FoundAndIncorrectPassword = 3
    }

    public enum UserType
    {
        Secretary = 0,
        Doctor = 1,
        Admin = 2
    }
}
