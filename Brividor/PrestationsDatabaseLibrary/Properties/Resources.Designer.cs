namespace PrestationsDatabaseLibrary.Properties {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PrestationsDatabaseLibrary.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TimeMinutes.
        /// </summary>
        internal static string cDatabasePrestation_Calculable {
            get {
                return ResourceManager.GetString("cDatabasePrestation_Calculable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disabled.
        /// </summary>
        internal static string cDatabasePrestation_Calculator {
            get {
                return ResourceManager.GetString("cDatabasePrestation_Calculator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Code.
        /// </summary>
        internal static string cDatabasePrestation_Category {
            get {
                return ResourceManager.GetString("cDatabasePrestation_Category", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DoctorFeeFixedCost.
        /// </summary>
        internal static string cDatabasePrestation_ComputedValue {
            get {
                return ResourceManager.GetString("cDatabasePrestation_ComputedValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LongDescription.
        /// </summary>
        internal static string cDatabasePrestation_DefaultText {
            get {
                return ResourceManager.GetString("cDatabasePrestation_DefaultText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Description.
        /// </summary>
        internal static string cDatabasePrestation_Description {
            get {
                return ResourceManager.GetString("cDatabasePrestation_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DoctorFeePercentage.
        /// </summary>
        internal static string cDatabasePrestation_Discount {
            get {
                return ResourceManager.GetString("cDatabasePrestation_Discount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ID.
        /// </summary>
        internal static string cDatabasePrestation_Id {
            get {
                return ResourceManager.GetString("cDatabasePrestation_Id", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        internal static string cDatabasePrestation_Name {
            get {
                return ResourceManager.GetString("cDatabasePrestation_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DoctorIndex.
        /// </summary>
        internal static string cDatabasePrestation_OrdinalIndex {
            get {
                return ResourceManager.GetString("cDatabasePrestation_OrdinalIndex", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AutoCallbackList.
        /// </summary>
        internal static string cDatabasePrestation_PostText {
            get {
                return ResourceManager.GetString("cDatabasePrestation_PostText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Callback.
        /// </summary>
        internal static string cDatabasePrestation_PreText {
            get {
                return ResourceManager.GetString("cDatabasePrestation_PreText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cost.
        /// </summary>
        internal static string cDatabasePrestation_PricePoints {
            get {
                return ResourceManager.GetString("cDatabasePrestation_PricePoints", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vat.
        /// </summary>
        internal static string cDatabasePrestation_PricePointsMinimum {
            get {
                return ResourceManager.GetString("cDatabasePrestation_PricePointsMinimum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CustomIconID.
        /// </summary>
        internal static string cDatabasePrestation_PrintOrderIndex {
            get {
                return ResourceManager.GetString("cDatabasePrestation_PrintOrderIndex", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DoctorFee.
        /// </summary>
        internal static string cDatabasePrestation_SalesProvision {
            get {
                return ResourceManager.GetString("cDatabasePrestation_SalesProvision", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SkipBilling.
        /// </summary>
        internal static string cDatabasePrestation_ShowBoxText {
            get {
                return ResourceManager.GetString("cDatabasePrestation_ShowBoxText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to InternetBooking.
        /// </summary>
        internal static string cDatabasePrestation_ShowDescriptionInList {
            get {
                return ResourceManager.GetString("cDatabasePrestation_ShowDescriptionInList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SkipNotice.
        /// </summary>
        internal static string cDatabasePrestation_ShowInfoDialog {
            get {
                return ResourceManager.GetString("cDatabasePrestation_ShowInfoDialog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CategoryID.
        /// </summary>
        internal static string cDatabasePrestation_SpecialFlags {
            get {
                return ResourceManager.GetString("cDatabasePrestation_SpecialFlags", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DiscountedPrice.
        /// </summary>
        internal static string cFinalPrice {
            get {
                return ResourceManager.GetString("cFinalPrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DELETE FROM {0} WHERE PrestationID = @Original_ID.
        /// </summary>
        internal static string cSqlCommand_Prestation_Delete {
            get {
                return ResourceManager.GetString("cSqlCommand_Prestation_Delete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to INSERT INTO {0} (DoctorIndex, Name, TimeMinutes, Cost, Code, Callback, Description, LongDescription, DoctorFee, DoctorFeePercentage, DoctorFeeFixedCost, Vat, CustomIconID, Disabled, CategoryID, SkipBilling, SkipNotice, InternetBooking, AutoCallbackList) VALUES (@DoctorIndex, @Name, @TimeMinutes, @Cost, @Code, @Callback, @Description, @LongDescription, @DoctorFee, @DoctorFeePercentage, @DoctorFeeFixedCost, @Vat, @CustomIconID, @Disabled, @CategoryID, @SkipBilling, @SkipNotice, @InternetBooking, @AutoCallbackList); SET @ID = SCOPE_IDENTITY();.
        /// </summary>
        internal static string cSqlCommand_Prestation_Insert {
            get {
                return ResourceManager.GetString("cSqlCommand_Prestation_Insert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SELECT PrestationID AS ID, DoctorIndex, Name, TimeMinutes, Cost, Code, Callback, Description, LongDescription, DoctorFee, DoctorFeePercentage, DoctorFeeFixedCost, Vat, CustomIconID, Disabled, CategoryID, SkipBilling, SkipNotice, InternetBooking, AutoCallbackList FROM {0}.
        /// </summary>
        internal static string cSqlCommand_Prestation_Select {
            get {
                return ResourceManager.GetString("cSqlCommand_Prestation_Select", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to UPDATE {0} SET Name = @Name, TimeMinutes = @TimeMinutes, Cost = @Cost, Code = @Code, Callback = @Callback, Description = @Description, LongDescription = @LongDescription, DoctorFee = @DoctorFee, DoctorFeePercentage = @DoctorFeePercentage, DoctorFeeFixedCost = @DoctorFeeFixedCost, Vat = @Vat, CustomIconID = @CustomIconID, Disabled = @Disabled, CategoryID = @CategoryID, SkipBilling = @SkipBilling, SkipNotice = @SkipNotice, InternetBooking = @InternetBooking, AutoCallbackList = @AutoCallbackList WHERE PrestationID = @Original_ID.
        /// </summary>
        internal static string cSqlCommand_Prestation_Update {
            get {
                return ResourceManager.GetString("cSqlCommand_Prestation_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to .
        /// </summary>
        internal static string SelectScheduleDoctorWarning {
            get {
                return ResourceManager.GetString("SelectScheduleDoctorWarning", resourceCulture);
            }
        }
    }
}
