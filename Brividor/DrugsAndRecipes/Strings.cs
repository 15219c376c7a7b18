/*
 * Gives typed access to the strings of the Brividor.DrugsAndRecipes.Strings resources embedded in
 * this assembly, one read-only property per key. Every property looks its key up through a single
 * ResourceManager, which is built on first use and then reused.
 */
namespace Brividor.DrugsAndRecipes {
    /// <summary>
    ///   A strongly-typed resource class, for looking up the texts of the recipes control.
    /// </summary>
    internal class Strings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Strings() {
        }
        
        /// <summary>
        /// The base name and the assembly must match the embedded resource. If they do not, lookups
        /// throw MissingManifestResourceException instead of returning text.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Brividor.DrugsAndRecipes.Strings", typeof(Strings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        /// Set Culture before reading a property to get another culture's text. When it is null,
        /// the current UI culture is used.
        /// </summary>
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string dateTimeFormat {
            get {
                // GetString returns null when the key is found neither in the chosen culture nor
                // in any culture it falls back to.
                return ResourceManager.GetString("dateTimeFormat", resourceCulture);
            }
        }
        
        internal static string drugSeparator {
            get {
                return ResourceManager.GetString("drugSeparator", resourceCulture);
            }
        }
        
        internal static string eFormFile {
            get {
                return ResourceManager.GetString("eFormFile", resourceCulture);
            }
        }
        
        internal static string eFormFolder {
            get {
                return ResourceManager.GetString("eFormFolder", resourceCulture);
            }
        }
        
        internal static string noCreateLetterDelegateMsg {
            get {
                return ResourceManager.GetString("noCreateLetterDelegateMsg", resourceCulture);
            }
        }
        
        internal static string recipeAt {
            get {
                return ResourceManager.GetString("recipeAt", resourceCulture);
            }
        }
    }
}
