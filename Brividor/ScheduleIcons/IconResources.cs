namespace ScheduleIcons {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class IconResources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        internal IconResources() {
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager(PackedResourceData.ReadPackedString(1), typeof(IconResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        internal static global::System.Drawing.Icon alarmclock_preferences {
            get {
                object obj = ResourceManager.GetObject(PackedResourceData.ReadPackedString(72), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        internal static global::System.Drawing.Icon ambulance {
            get {
                object obj = ResourceManager.GetObject(PackedResourceData.ReadPackedString(117), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        internal static global::System.Drawing.Icon bill {
            get {
                object obj = ResourceManager.GetObject(PackedResourceData.ReadPackedString(136), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        internal static global::System.Drawing.Icon businessman {
            get {
                object obj = ResourceManager.GetObject(PackedResourceData.ReadPackedString(145), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        internal static global::System.Drawing.Icon contract {
            get {
                object obj = ResourceManager.GetObject(PackedResourceData.ReadPackedString(168), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        internal static global::System.Drawing.Icon crutch {
            get {
                object obj = ResourceManager.GetObject(PackedResourceData.ReadPackedString(185), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        internal static global::System.Drawing.Icon currency_free {
            get {
                object obj = ResourceManager.GetObject(PackedResourceData.ReadPackedString(198), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        internal static global::System.Drawing.Icon doubledoctor {
            get {
                object obj = ResourceManager.GetObject(PackedResourceData.ReadPackedString(225), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        internal static global::System.Drawing.Icon eraser {
            get {
                object obj = ResourceManager.GetObject(PackedResourceData.ReadPackedString(250), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        internal static global::System.Drawing.Icon first_aid {
            get {
                object obj = ResourceManager.GetObject(PackedResourceData.ReadPackedString(263), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        internal static global::System.Drawing.Icon first_visit {
            get {
                object obj = ResourceManager.GetObject(PackedResourceData.ReadPackedString(282), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        internal static global::System.Drawing.Icon ghost {
            get {
                object obj = ResourceManager.GetObject(PackedResourceData.ReadPackedString(305), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        internal static global::System.Drawing.Icon handshake {
            get {
                object obj = ResourceManager.GetObject(PackedResourceData.ReadPackedString(316), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        internal static global::System.Drawing.Icon mail {
            get {
                object obj = ResourceManager.GetObject(PackedResourceData.ReadPackedString(335), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        internal static global::System.Drawing.Icon message {
            get {
                object obj = ResourceManager.GetObject(PackedResourceData.ReadPackedString(344), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        internal static global::System.Drawing.Icon nurse {
            get {
                object obj = ResourceManager.GetObject(PackedResourceData.ReadPackedString(359), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        internal static string String1 {
            get {
                return ResourceManager.GetString(PackedResourceData.ReadPackedString(370), resourceCulture);
            }
        }
        internal static string String10 {
            get {
                return ResourceManager.GetString(PackedResourceData.ReadPackedString(385), resourceCulture);
            }
        }
        internal static string String11 {
            get {
                return ResourceManager.GetString(PackedResourceData.ReadPackedString(402), resourceCulture);
            }
        }
        internal static string String12 {
            get {
                return ResourceManager.GetString(PackedResourceData.ReadPackedString(419), resourceCulture);
            }
        }
        internal static string String13 {
            get {
                return ResourceManager.GetString(PackedResourceData.ReadPackedString(436), resourceCulture);
            }
        }
        internal static string String14 {
            get {
                return ResourceManager.GetString(PackedResourceData.ReadPackedString(453), resourceCulture);
            }
        }
        internal static string String15 {
            get {
                return ResourceManager.GetString(PackedResourceData.ReadPackedString(470), resourceCulture);
            }
        }
        internal static string String16 {
            get {
                return ResourceManager.GetString(PackedResourceData.ReadPackedString(487), resourceCulture);
            }
        }
        internal static string String17 {
            get {
                return ResourceManager.GetString(PackedResourceData.ReadPackedString(504), resourceCulture);
            }
        }
        internal static string String18 {
            get {
                return ResourceManager.GetString(PackedResourceData.ReadPackedString(521), resourceCulture);
            }
        }
        internal static string String19 {
            get {
                return ResourceManager.GetString(PackedResourceData.ReadPackedString(538), resourceCulture);
            }
        }
        internal static string String2 {
            get {
                return ResourceManager.GetString(PackedResourceData.ReadPackedString(555), resourceCulture);
            }
        }
        internal static string String20 {
            get {
                return ResourceManager.GetString(PackedResourceData.ReadPackedString(570), resourceCulture);
            }
        }
        internal static string String21 {
            get {
                return ResourceManager.GetString(PackedResourceData.ReadPackedString(587), resourceCulture);
            }
        }
        internal static string String22 {
            get {
                return ResourceManager.GetString(PackedResourceData.ReadPackedString(604), resourceCulture);
            }
        }
        internal static string String3 {
            get {
                return ResourceManager.GetString(PackedResourceData.ReadPackedString(621), resourceCulture);
            }
        }
        internal static string String4 {
            get {
                return ResourceManager.GetString(PackedResourceData.ReadPackedString(636), resourceCulture);
            }
        }
        internal static string String5 {
            get {
                return ResourceManager.GetString(PackedResourceData.ReadPackedString(651), resourceCulture);
            }
        }
        internal static string String6 {
            get {
                return ResourceManager.GetString(PackedResourceData.ReadPackedString(666), resourceCulture);
            }
        }
        internal static string String7 {
            get {
                return ResourceManager.GetString(PackedResourceData.ReadPackedString(681), resourceCulture);
            }
        }
        internal static string String8 {
            get {
                return ResourceManager.GetString(PackedResourceData.ReadPackedString(696), resourceCulture);
            }
        }
        internal static string String9 {
            get {
                return ResourceManager.GetString(PackedResourceData.ReadPackedString(711), resourceCulture);
            }
        }
        internal static global::System.Drawing.Icon surgery {
            get {
                object obj = ResourceManager.GetObject(PackedResourceData.ReadPackedString(726), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        internal static global::System.Drawing.Icon telephone {
            get {
                object obj = ResourceManager.GetObject(PackedResourceData.ReadPackedString(741), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        internal static global::System.Drawing.Icon tight_schedule {
            get {
                object obj = ResourceManager.GetObject(PackedResourceData.ReadPackedString(760), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        internal static global::System.Drawing.Icon trafficlight_red {
            get {
                object obj = ResourceManager.GetObject(PackedResourceData.ReadPackedString(789), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        internal static global::System.Drawing.Icon uncertain {
            get {
                object obj = ResourceManager.GetObject(PackedResourceData.ReadPackedString(822), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        internal static global::System.Drawing.Icon users_family {
            get {
                object obj = ResourceManager.GetObject(PackedResourceData.ReadPackedString(841), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        internal static global::System.Drawing.Icon warning {
            get {
                object obj = ResourceManager.GetObject(PackedResourceData.ReadPackedString(866), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
    }
    
    internal class AssemblyInfoAttribute : System.Attribute {
        public AssemblyInfoAttribute(string str) {
        }
    }
}
