/*
 * Gives typed, static access to embedded resources: localized strings for client field labels and
 * for referral-tree messages, and bitmaps for icons. Every property goes through one lazily built
 * ResourceManager and passes the shared resourceCulture, so setting Culture once changes the
 * language of every later lookup. String getters return the result of GetString directly, and
 * image getters fetch an object and cast it to Bitmap. The properties keep no copies of their own,
 * so each read asks the manager again.
 */
namespace Brividor.ClientClassLibrary.Properties {
    /// <summary>
    /// The constructor does nothing and all useful members are static, so callers use the class
    /// without an instance.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    internal class Resources {
        
        /// <summary>
        /// Manager created on the first read of ResourceManager and reused for every later lookup.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Culture passed to every lookup; while it stays null, ResourceManager uses the calling
        /// thread's current UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // ReferenceEquals tests for null without going through any overloaded equality
                // operator.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // Lookups succeed only if a resources file with exactly this base name is
                    // embedded in this assembly; otherwise GetString and GetObject throw
                    // MissingManifestResourceException.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BillsGeneratorCS.Properties.Resources", typeof(Resources).Assembly);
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
        
        internal static System.Drawing.Bitmap add2 {
            get {
                // GetObject returns null when the key is absent for the chosen culture and all its
                // fallbacks, and the cast then passes that null through.
                object obj = ResourceManager.GetObject("add2", resourceCulture);
                // A resource under this key that is not a Bitmap makes the cast throw
                // InvalidCastException.
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Property names and keys differ here: the property reads key AddressLabel. Renaming a key
        /// in the resource file means changing the string literal, not the property.
        /// </summary>
        internal static string AddressLabelString {
            get {
                // GetString returns null for a missing key and throws InvalidOperationException if
                // the stored value is not a string.
                return ResourceManager.GetString("AddressLabel", resourceCulture);
            }
        }
        
        internal static string BillingAddressString {
            get {
                return ResourceManager.GetString("BillingAddress", resourceCulture);
            }
        }
        
        internal static string BirthDateLabelString {
            get {
                return ResourceManager.GetString("BirthDateLabel", resourceCulture);
            }
        }
        
        internal static string BirthPlaceString {
            get {
                return ResourceManager.GetString("BirthPlace", resourceCulture);
            }
        }
        
        internal static string BornInString {
            get {
                return ResourceManager.GetString("BornIn", resourceCulture);
            }
        }
        
        internal static string BornOnString {
            get {
                return ResourceManager.GetString("BornOn", resourceCulture);
            }
        }
        
        internal static string BornString {
            get {
                return ResourceManager.GetString("Born", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text shown when referral levels cannot be pasted.
        /// </summary>
        internal static string CantPasteReferralsString {
            get {
                return ResourceManager.GetString("CantPasteReferrals", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text shown when a referral level would be pasted onto itself.
        /// </summary>
        internal static string CantPasteReferralToItselfString {
            get {
                return ResourceManager.GetString("CantPasteReferralToItself", resourceCulture);
            }
        }
        
        internal static string CategoryString {
            get {
                return ResourceManager.GetString("Category", resourceCulture);
            }
        }
        
        /// <summary>
        /// Same lookup and cast pattern as add2; the key matches the property name.
        /// </summary>
        internal static System.Drawing.Bitmap check {
            get {
                object obj = ResourceManager.GetObject("check", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string CityString {
            get {
                return ResourceManager.GetString("City", resourceCulture);
            }
        }
        
        internal static string CompanyString {
            get {
                return ResourceManager.GetString("Company", resourceCulture);
            }
        }
        
        internal static string ContactLinksString {
            get {
                return ResourceManager.GetString("ContactLinks", resourceCulture);
            }
        }
        
        internal static string CreationDateString {
            get {
                return ResourceManager.GetString("CreationDate", resourceCulture);
            }
        }
        
        internal static string DateString {
            get {
                return ResourceManager.GetString("Date", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap delete2 {
            get {
                object obj = ResourceManager.GetObject("delete2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string DidNotComeString {
            get {
                return ResourceManager.GetString("DidNotCome", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap document_out {
            get {
                object obj = ResourceManager.GetObject("document_out", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap element_selection {
            get {
                object obj = ResourceManager.GetObject("element_selection", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap elements_selection {
            get {
                object obj = ResourceManager.GetObject("elements_selection", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Label for the Female value of Gender; MaleString covers Male.
        /// </summary>
        internal static string FemaleString {
            get {
                return ResourceManager.GetString("Female", resourceCulture);
            }
        }
        
        internal static string FullAddressString {
            get {
                return ResourceManager.GetString("FullAddress", resourceCulture);
            }
        }
        
        /// <summary>
        /// Unlike its neighbours, this string property carries no String suffix, but it reads key
        /// FullName in the same way.
        /// </summary>
        internal static string FullName {
            get {
                return ResourceManager.GetString("FullName", resourceCulture);
            }
        }
        
        internal static string InsuranceAslString {
            get {
                return ResourceManager.GetString("InsuranceAsl", resourceCulture);
            }
        }
        
        internal static string InsuranceNameString {
            get {
                return ResourceManager.GetString("InsuranceName", resourceCulture);
            }
        }
        
        internal static string InsuranceTypeString {
            get {
                return ResourceManager.GetString("InsuranceType", resourceCulture);
            }
        }
        
        internal static string MaleString {
            get {
                return ResourceManager.GetString("Male", resourceCulture);
            }
        }
        
        internal static string MobileString {
            get {
                return ResourceManager.GetString("Mobile", resourceCulture);
            }
        }
        
        internal static string NameLabelString {
            get {
                return ResourceManager.GetString("NameLabel", resourceCulture);
            }
        }
        
        internal static string NationalityString {
            get {
                return ResourceManager.GetString("Nationality", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap nav_down_blue {
            get {
                object obj = ResourceManager.GetObject("nav_down_blue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap nav_right_blue {
            get {
                object obj = ResourceManager.GetObject("nav_right_blue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string NoClientString {
            get {
                return ResourceManager.GetString("NoClient", resourceCulture);
            }
        }
        
        internal static string OfficeString {
            get {
                return ResourceManager.GetString("Office", resourceCulture);
            }
        }
        
        internal static string OtherIDString {
            get {
                return ResourceManager.GetString("OtherID", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text for the paste action on referral levels, paired with the two CantPaste messages
        /// above.
        /// </summary>
        internal static string PasteReferralsString {
            get {
                return ResourceManager.GetString("PasteReferrals", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap pencil2 {
            get {
                object obj = ResourceManager.GetObject("pencil2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string PhoneString {
            get {
                return ResourceManager.GetString("Phone", resourceCulture);
            }
        }
        
        internal static string PostalCodeString {
            get {
                return ResourceManager.GetString("PostalCode", resourceCulture);
            }
        }
        
        internal static string PrivacyString {
            get {
                return ResourceManager.GetString("Privacy", resourceCulture);
            }
        }
        
        internal static string ProfessionString {
            get {
                return ResourceManager.GetString("Profession", resourceCulture);
            }
        }
        
        internal static string ProvinceString {
            get {
                return ResourceManager.GetString("Province", resourceCulture);
            }
        }
        
        internal static string ReferralString {
            get {
                return ResourceManager.GetString("Referral", resourceCulture);
            }
        }
        
        internal static string SexLabelString {
            get {
                return ResourceManager.GetString("SexLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// Label used for the SSNumber field of IHasSSNumber.
        /// </summary>
        internal static string SSNumberString {
            get {
                return ResourceManager.GetString("SSNumber", resourceCulture);
            }
        }
        
        internal static string SurnameLabelString {
            get {
                return ResourceManager.GetString("SurnameLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// Label for the second tax number, read from key TaxID2; TaxIDString covers the first.
        /// </summary>
        internal static string TaxID2String {
            get {
                return ResourceManager.GetString("TaxID2", resourceCulture);
            }
        }
        
        internal static string TaxIDString {
            get {
                return ResourceManager.GetString("TaxID", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text for a value that is not set, read from key Undefined.
        /// </summary>
        internal static string UndefinedString {
            get {
                return ResourceManager.GetString("Undefined", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap users_back {
            get {
                object obj = ResourceManager.GetObject("users_back", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap view {
            get {
                object obj = ResourceManager.GetObject("view", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Property and key are both Confirm, with no String suffix on either.
        /// </summary>
        internal static string Confirm {
            get {
                return ResourceManager.GetString("Confirm", resourceCulture);
            }
        }
        
        /// <summary>
        /// From here on the keys themselves end in String, matching the property name exactly,
        /// unlike most earlier entries.
        /// </summary>
        internal static string ConfirmRemoveLevelString {
            get {
                return ResourceManager.GetString("ConfirmRemoveLevelString", resourceCulture);
            }
        }
        
        internal static string ConfirmRenameLevelString {
            get {
                return ResourceManager.GetString("ConfirmRenameLevelString", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text shown when a referral name cannot be found.
        /// </summary>
        internal static string ReferralNameNotFound {
            get {
                return ResourceManager.GetString("ReferralNameNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text for the referral search prompt.
        /// </summary>
        internal static string SearchReferralString {
            get {
                return ResourceManager.GetString("SearchReferralString", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text for a referral name judged too long; the length limit itself is not stored among
        /// these resources.
        /// </summary>
        internal static string TooLongReferralString {
            get {
                return ResourceManager.GetString("TooLongReferralString", resourceCulture);
            }
        }
    }
}
