namespace App.Lookup {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    class DisplayResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal DisplayResources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager(ResourceStrings.ReadPackedString(4641), typeof(DisplayResources).Assembly);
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
        
        internal static System.Drawing.Bitmap add {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.ReadPackedString(646), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap add2 {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.ReadPackedString(4712), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string BrightString {
            get {
                return ResourceManager.GetString(ResourceStrings.ReadPackedString(4721), resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap brush4 {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.ReadPackedString(4746), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string CloseString {
            get {
                return ResourceManager.GetString(ResourceStrings.ReadPackedString(4759), resourceCulture);
            }
        }
        
        internal static string ContrString {
            get {
                return ResourceManager.GetString(ResourceStrings.ReadPackedString(4782), resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap copy {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.ReadPackedString(4805), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap cursor_grab_open {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.ReadPackedString(4814), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap delete2 {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.ReadPackedString(4847), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string DescriptionString {
            get {
                return ResourceManager.GetString(ResourceStrings.ReadPackedString(4862), resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap disk_blue {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.ReadPackedString(4897), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap document_edit {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.ReadPackedString(4916), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap export1 {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.ReadPackedString(4943), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap film {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.ReadPackedString(4958), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap fit_to_size {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.ReadPackedString(4967), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap gear_view {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.ReadPackedString(4990), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap graph_edge_directed {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.ReadPackedString(5009), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static byte[] Hand_Grab_Closed {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.ReadPackedString(5048), resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Hand_Grab_Open {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.ReadPackedString(5081), resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static System.Drawing.Icon HandOpenCursor {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.ReadPackedString(5110), resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap information2 {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.ReadPackedString(5139), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap nav_left_yellow {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.ReadPackedString(5164), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap nav_right_yellow {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.ReadPackedString(5195), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap navigate_cross {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.ReadPackedString(5228), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string NoMeasuringInAutoZoomString {
            get {
                return ResourceManager.GetString(ResourceStrings.ReadPackedString(5257), resourceCulture);
            }
        }
        
        internal static string NoZoomInAutoZoomString {
            get {
                return ResourceManager.GetString(ResourceStrings.ReadPackedString(5312), resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap pagesettings {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.ReadPackedString(5357), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap photo_scenery {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.ReadPackedString(5382), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap photo_scenery_view {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.ReadPackedString(5409), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap photo_scenery1 {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.ReadPackedString(5446), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap printer {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.ReadPackedString(5475), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap printer2 {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.ReadPackedString(5490), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string PrinterErrorString {
            get {
                return ResourceManager.GetString(ResourceStrings.ReadPackedString(5507), resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap selection_down {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.ReadPackedString(5544), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap selection_replace {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.ReadPackedString(5573), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap selection_up {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.ReadPackedString(5608), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap selection_view {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.ReadPackedString(5633), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap sun {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.ReadPackedString(5662), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap table {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.ReadPackedString(5669), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap table_edit {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.ReadPackedString(5680), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ToolsString {
            get {
                return ResourceManager.GetString(ResourceStrings.ReadPackedString(5701), resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap view {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.ReadPackedString(5724), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap view_1_1 {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.ReadPackedString(5733), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap window_information {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.ReadPackedString(5750), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap window_sidebar {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.ReadPackedString(5787), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap wrench {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.ReadPackedString(5816), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap zoom_in {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.ReadPackedString(5829), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap zoom_out {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.ReadPackedString(5844), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
