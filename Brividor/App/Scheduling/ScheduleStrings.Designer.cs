#pragma warning disable 1591

namespace App.Scheduling {
    using System;
    using System.Resources;
    using System.Reflection;
    using System.ComponentModel;
    using System.CodeDom.Compiler;
    using System.Diagnostics;

    [GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0"),
        DebuggerNonUserCode]
    internal class ScheduleStrings {
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;

        internal ScheduleStrings() {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager {
            get {
                if (resourceMan == null) {
                    resourceMan = new System.Resources.ResourceManager(StringTable.GetString(1), typeof(ScheduleStrings).Assembly);
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string ClientNotFoundString {
            get {
                return ResourceManager.GetString(StringTable.GetString(72), resourceCulture);
            }
        }

        internal static string ConcurrencyCaptionString {
            get {
                return ResourceManager.GetString(StringTable.GetString(113), resourceCulture);
            }
        }

        internal static string ConcurrencyErrorString {
            get {
                return ResourceManager.GetString(StringTable.GetString(162), resourceCulture);
            }
        }

        internal static string CreatingAppointmentString {
            get {
                return ResourceManager.GetString(StringTable.GetString(207), resourceCulture);
            }
        }

        internal static string CreatingClientString {
            get {
                return ResourceManager.GetString(StringTable.GetString(258), resourceCulture);
            }
        }

        internal static string DeletingAppointmentString {
            get {
                return ResourceManager.GetString(StringTable.GetString(299), resourceCulture);
            }
        }

        internal static string FindAppointmentsString {
            get {
                return ResourceManager.GetString(StringTable.GetString(350), resourceCulture);
            }
        }

        internal static string LoadingAppointmentsString {
            get {
                return ResourceManager.GetString(StringTable.GetString(395), resourceCulture);
            }
        }

        internal static string LocationString {
            get {
                return ResourceManager.GetString(StringTable.GetString(446), resourceCulture);
            }
        }

        internal static string ModifyingAppointmentString {
            get {
                return ResourceManager.GetString(StringTable.GetString(475), resourceCulture);
            }
        }

        internal static string ClientIDNotInDB {
            get {
                return ResourceManager.GetString("ClientIDNotInDB", resourceCulture);
            }
        }

        internal static string ClientIDNotInDB_ConvertingToUnavailable {
            get {
                return ResourceManager.GetString("ClientIDNotInDB_ConvertingToUnavailable", resourceCulture);
            }
        }

        internal static string DeleteAllLocationGroups {
            get {
                return ResourceManager.GetString("DeleteAllLocationGroups", resourceCulture);
            }
        }

        internal static string DeleteLocationGroupsNotIn {
            get {
                return ResourceManager.GetString("DeleteLocationGroupsNotIn", resourceCulture);
            }
        }

        internal static string Err_ClientNotSet {
            get {
                return ResourceManager.GetString("Err_ClientNotSet", resourceCulture);
            }
        }

        internal static string ErrorString {
            get {
                return ResourceManager.GetString("ErrorString", resourceCulture);
            }
        }

        internal static string InsertLocationGroupCommand {
            get {
                return ResourceManager.GetString("InsertLocationGroupCommand", resourceCulture);
            }
        }

        internal static string LoadLocationGroupsCommand {
            get {
                return ResourceManager.GetString("LoadLocationGroupsCommand", resourceCulture);
            }
        }

        internal static string LoadLocationsCommand {
            get {
                return ResourceManager.GetString("LoadLocationsCommand", resourceCulture);
            }
        }

        internal static string NotEnoughInfoToProceed {
            get {
                return ResourceManager.GetString("NotEnoughInfoToProceed", resourceCulture);
            }
        }

        internal static string PatientNotFoundCaption {
            get {
                return ResourceManager.GetString("PatientNotFoundCaption", resourceCulture);
            }
        }

        internal static string TryingToSave0ColoursToDatabase {
            get {
                return ResourceManager.GetString("TryingToSave0ColoursToDatabase", resourceCulture);
            }
        }

        internal static string UnknownTimeTypeAndData {
            get {
                return ResourceManager.GetString("UnknownTimeTypeAndData", resourceCulture);
            }
        }

        internal static string UpdateLocationGroupCommand {
            get {
                return ResourceManager.GetString("UpdateLocationGroupCommand", resourceCulture);
            }
        }

        internal static string WasCreatedFromPatientData {
            get {
                return ResourceManager.GetString("WasCreatedFromPatientData", resourceCulture);
            }
        }
    }
}
namespace App.Scheduling {
    using System;

    internal class AssemblyInfoAttribute : Attribute {
        public AssemblyInfoAttribute(string str) { }
    }
}
#pragma warning restore 1591
