using System.Security;
using System.Security.Principal;
using System.Security.Permissions;
using System.Windows.Forms;

using App.Resources;

namespace Brividor.CommonElleliaHelpers.Security
{
    /// <summary>
    /// Class containg static methods to chech environment permissions
    /// </summary>
    public static class PermissionsHelper
    {
        // ---------- Methds   ----------

        /// <summary>
        /// Check if the code is running in the My Computer security zone
        /// </summary>
        public static bool CheckMyComputerSecurityZone()
        {
            // Demand throws SecurityException when the zone check fails. That is the only failure
            // mapped to false.
            ZoneIdentityPermission identityPermission = new ZoneIdentityPermission(SecurityZone.MyComputer);
            try
            {
                identityPermission.Demand();
            }
            catch (SecurityException)
            { return false; }

            return true;
        }

        /// <summary>
        /// Check if a user has administrator permssions.
        /// </summary>
        private static bool CheckUserAdmin()
        {
            // IsInRole checks the current token. Under UAC, an administrator running without
            // elevation gets false.
            WindowsIdentity currentIdentity = WindowsIdentity.GetCurrent();
            WindowsPrincipal principal = new WindowsPrincipal(currentIdentity);

            return principal.IsInRole(WindowsBuiltInRole.Administrator);
        }

        /// <summary>
        /// Check if the code is running in the My Computer security zone and if a user has administrator permssions.
        /// Pop up a message box tu user if requested
        /// </summary>
        /// <param name="popMessage">If set to true, a window with missing conditions is requested to user</param>
        public static bool CheckAllAccesses(bool popMessage)
        {
            // The zone is checked before the admin role. The first failing check stops here, so at
            // most one message box is shown.
            if (!CheckMyComputerSecurityZone())
            {
                // With popMessage false the method fails silently, for callers without a UI.
                if (popMessage)
                { MessageBox.Show(LocalizedStrings.WrongSecurityZone, "", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
                return false;
            }

            // Reached only when the zone check passed.
            if (!CheckUserAdmin())
            {
                if (popMessage)
                { MessageBox.Show(LocalizedStrings.MustBeAdminString, "", MessageBoxButtons.OK, MessageBoxIcon.Stop); }
                return false;
            }

            return true;
        }
    }
}
