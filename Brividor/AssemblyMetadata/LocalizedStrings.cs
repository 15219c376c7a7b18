using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace AssemblyMetadata
{
    [GeneratedCode ("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [DebuggerNonUserCode]
    internal class LocalizedStrings
    {
        private static System.Resources.ResourceManager resourceManager;
        private static System.Globalization.CultureInfo resourceCulture;

        internal LocalizedStrings ()
        {
        }

        [EditorBrowsable (EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager {
            get {
                if (resourceManager == null) {
                    resourceManager = new System.Resources.ResourceManager (typeof(LocalizedStrings).FullName, typeof(LocalizedStrings).Assembly);
                }
                return resourceManager;
            }
        }

        [EditorBrowsable (EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string ErroreNellaListaPuntiPrelievo {
            get {
                return ResourceManager.GetString ("ErroreNellaListaPuntiPrelievo", resourceCulture);
            }
        }

        internal static string LabFileString {
            get {
                return ResourceManager.GetString ("LabFileString", resourceCulture);
            }
        }

        internal static string NessunMateriale {
            get {
                return ResourceManager.GetString ("NessunMateriale", resourceCulture);
            }
        }

        internal static string NessunPrelievo {
            get {
                return ResourceManager.GetString ("NessunPrelievo", resourceCulture);
            }
        }

        internal static string NoneString {
            get {
                return ResourceManager.GetString ("NoneString", resourceCulture);
            }
        }

        internal static string NoString {
            get {
                return ResourceManager.GetString ("NoString", resourceCulture);
            }
        }

        internal static string Test {
            get {
                return ResourceManager.GetString ("Test", resourceCulture);
            }
        }

        internal static string YesString {
            get {
                return ResourceManager.GetString ("YesString", resourceCulture);
            }
        }
    }
}
