namespace DoctorsOfficeInstaller
{
    /// <summary>
    /// Values given to an unattended installation; a SQL administrator password set here is used
    /// instead of asking for one.
    /// </summary>
    public static class AutoInstallHelper
    {
        public static string SqlAdminPassword { get; set; }
    }
}
