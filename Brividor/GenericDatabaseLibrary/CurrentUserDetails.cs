using System;

namespace Brividor.GenericDatabaseLibrary
{
    /// <summary>
    /// Details and permissions of the logged-in user, as read from the users table at login.
    /// </summary>
    [Serializable()]
    public class CurrentUserDetails
    {
        public CurrentUserDetails(string loginName)
        {
            LoginName = loginName;
        }

        public string LoginName { get; private set; }
        public int ID { get; set; }
        public int DefaultUserDoctorIndex { get; set; }
        public UserType UserType { get; set; }

        /// <summary>
        /// Visits are open to every user but secretaries, as the user manager stores it.
        /// </summary>
        public bool VisitsPermission
        {
            get { return UserType != UserType.Secretary; }
        }

        public bool ClientProfilePermission { get; set; }
        public bool BillingRecapPermission { get; set; }
        public bool BillingPermission { get; set; }
        public bool ReportsPermission { get; set; }
        public bool PrestationsEditPermission { get; set; }
        public bool FeesPermission { get; set; }
        public bool ScheduleEditPermission { get; set; }
        public bool GenericExportPermission { get; set; }
        public bool DatabaseLogPermission { get; set; }
    }
}
