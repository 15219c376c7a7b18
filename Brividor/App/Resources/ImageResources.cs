/*
 * Exposes the entries of the App.Resources.ImageResources resource set in this assembly as typed
 * static properties: bitmaps for the forms, plus the raw bytes of a barcode font. Every property
 * goes through one lazily created ResourceManager and the shared resourceCulture. Each read looks
 * its entry up by name and casts the result to the property's type.
 */
namespace App.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up the images and the barcode font of the drugs and recipes forms.
    /// </summary>
    internal class ImageResources {
        
        /// <summary>
        /// Created on the first read of ResourceManager and reused by every property after that.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Stays null until Culture is set, and a null culture makes ResourceManager look entries
        /// up for the current thread's UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// Every member is static, so an instance carries nothing.
        /// </summary>
        internal ImageResources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // ReferenceEquals makes this a plain null test on the field.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the embedded resource's full name, or every lookup
                    // fails with MissingManifestResourceException.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("App.Resources.ImageResources", typeof(ImageResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            // Setting it changes the lookup culture for every property of this class, because all
            // of them pass this one field.
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        /// Returned as raw bytes, not as a Font, so turning them into a usable font is up to the
        /// caller.
        /// </summary>
        internal static byte[] barcode39font {
            get {
                // GetObject returns null for a name that is not in the set, and the cast below
                // passes that null through.
                object obj = ResourceManager.GetObject("barcode39font", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        /// Each bitmap property follows this pattern, with a string key equal to the property name,
        /// so renaming one without the other makes the lookup return null.
        /// </summary>
        internal static System.Drawing.Bitmap bottle_of_pills {
            get {
                object obj = ResourceManager.GetObject("bottle_of_pills", resourceCulture);
                // A stored object that is not a Bitmap makes this cast throw InvalidCastException.
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap check {
            get {
                object obj = ResourceManager.GetObject("check", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap circle5 {
            get {
                object obj = ResourceManager.GetObject("circle5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap circle6 {
            get {
                object obj = ResourceManager.GetObject("circle6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap disk_blue_ok {
            get {
                object obj = ResourceManager.GetObject("disk_blue_ok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap document_new {
            get {
                object obj = ResourceManager.GetObject("document_new", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap find {
            get {
                object obj = ResourceManager.GetObject("find", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap find_selection {
            get {
                object obj = ResourceManager.GetObject("find_selection", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap form_green {
            get {
                object obj = ResourceManager.GetObject("form_green", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap form_red {
            get {
                object obj = ResourceManager.GetObject("form_red", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap form_red_edit {
            get {
                object obj = ResourceManager.GetObject("form_red_edit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The key keeps the trailing 1 of the property name, because it has to match the entry's
        /// name exactly.
        /// </summary>
        internal static System.Drawing.Bitmap gear1 {
            get {
                object obj = ResourceManager.GetObject("gear1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap medical_bag {
            get {
                object obj = ResourceManager.GetObject("medical_bag", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap navigate_cross {
            get {
                object obj = ResourceManager.GetObject("navigate_cross", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap pageSetup {
            get {
                object obj = ResourceManager.GetObject("pageSetup", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap pencil {
            get {
                object obj = ResourceManager.GetObject("pencil", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap pill_green {
            get {
                object obj = ResourceManager.GetObject("pill_green", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap printer2 {
            get {
                object obj = ResourceManager.GetObject("printer2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap star_yellow1 {
            get {
                object obj = ResourceManager.GetObject("star_yellow1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap user1_view {
            get {
                object obj = ResourceManager.GetObject("user1_view", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap users2 {
            get {
                object obj = ResourceManager.GetObject("users2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// As with the others, every read makes a fresh lookup through the resource manager, and
        /// this class keeps no bitmap of its own.
        /// </summary>
        internal static System.Drawing.Bitmap view {
            get {
                object obj = ResourceManager.GetObject("view", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
