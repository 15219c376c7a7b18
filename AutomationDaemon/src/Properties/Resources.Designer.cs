namespace AutomationDaemon.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("AutomationDaemon.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }
        
        internal static byte[] Automazioni_Programmabili {
            get { return ((byte[])(ResourceManager.GetObject("Automazioni_Programmabili", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap branch {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("branch", resourceCulture))); }
        }
        
        internal static System.Drawing.Icon branch1 {
            get { return ((System.Drawing.Icon)(ResourceManager.GetObject("branch1", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap delete {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("delete", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap gear {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("gear", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap information {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("information", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap refresh {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("refresh", resourceCulture))); }
        }
    }
}
