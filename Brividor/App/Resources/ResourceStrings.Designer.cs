namespace App.Resources {
    /// <summary>
    ///   Μια κλάση ισχυρού τύπου για εντοπισμό πόρων.
    ///</summary>
    // Αυτή η κλάση δημιουργήθηκε αυτόματα από την κλάση StronglyTypedResourceBuilder
    // με τη βοήθεια ενός εργαλείου όπως είναι το ResGen ή το Visual Studio.
    // Για να προσθέσετε ή να αφαιρέσετε ένα μέλος, επεξεργαστείτε το αρχείο .ResX και, στη συνέχεια,
    // εκτελέστε πάλι την ResGen με την επιλογή /str της γραμμής ακολουθίας ή ολοκληρώστε ξανά το έργο VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ResourceStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ResourceStrings() {
        }
        
        /// <summary>
        ///   Επιστρέφει την προσωρινή μνήμη ResourceManager που χρησιμοποιείται από αυτήν την κλάση.
        ///</summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(ResourceStrings.resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ClientListingControl.Resource", typeof(ResourceStrings).Assembly);
                    ResourceStrings.resourceMan = temp;
                }
                return ResourceStrings.resourceMan;
            }
        }
        
        /// <summary>
        ///   Αντικαθιστά την ιδιότητα CurrentUICulture του τρέχοντος νήματος για όλες
        ///   τις αναζητήσεις πόρων χρησιμοποιώντας αυτήν την κλάση ισχυρού τύπου.
        ///</summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return ResourceStrings.resourceCulture;
            }
            set {
                ResourceStrings.resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap add2 {
            get {
                object obj = ResourceManager.GetObject("add2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap add21 {
            get {
                object obj = ResourceManager.GetObject("add2_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string AddressLabelString {
            get {
                return ResourceManager.GetString("AddressLabelString", resourceCulture);
            }
        }
        
        internal static string AskGetClientChangesBeforeRefreshString {
            get {
                return ResourceManager.GetString("AskGetClientChangesBeforeRefreshString", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap at {
            get {
                object obj = ResourceManager.GetObject("at", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap barcode {
            get {
                object obj = ResourceManager.GetObject("barcode", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string BigImageWarningString {
            get {
                return ResourceManager.GetString("BigImageWarningString", resourceCulture);
            }
        }
        
        internal static string BirthDateLabelString {
            get {
                return ResourceManager.GetString("BirthDateLabelString", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap book_open2 {
            get {
                object obj = ResourceManager.GetObject("book_open2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string BornInString {
            get {
                return ResourceManager.GetString("BornInString", resourceCulture);
            }
        }
        
        internal static string BornOnString {
            get {
                return ResourceManager.GetString("BornOnString", resourceCulture);
            }
        }
        
        internal static string BornString {
            get {
                return ResourceManager.GetString("BornString", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap calendar {
            get {
                object obj = ResourceManager.GetObject("calendar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap calendar1 {
            get {
                object obj = ResourceManager.GetObject("calendar1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap candle {
            get {
                object obj = ResourceManager.GetObject("candle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string CategoryString {
            get {
                return ResourceManager.GetString("CategoryString", resourceCulture);
            }
        }
        
        internal static string ChangesPendingString {
            get {
                return ResourceManager.GetString("ChangesPendingString", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap check {
            get {
                object obj = ResourceManager.GetObject("check", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ClientDeleteCaptionString {
            get {
                return ResourceManager.GetString("ClientDeleteCaptionString", resourceCulture);
            }
        }
        
        internal static string ClientDeleteWarningString {
            get {
                return ResourceManager.GetString("ClientDeleteWarningString", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap clientinfobackground {
            get {
                object obj = ResourceManager.GetObject("clientinfobackground", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ClientListTipString {
            get {
                return ResourceManager.GetString("ClientListTipString", resourceCulture);
            }
        }
        
        internal static string ClientListTipTitleString {
            get {
                return ResourceManager.GetString("ClientListTipTitleString", resourceCulture);
            }
        }
        
        internal static string ClientPanelTipString {
            get {
                return ResourceManager.GetString("ClientPanelTipString", resourceCulture);
            }
        }
        
        internal static string ClientPanelTipTitleString {
            get {
                return ResourceManager.GetString("ClientPanelTipTitleString", resourceCulture);
            }
        }
        
        internal static string CompanyShortString {
            get {
                return ResourceManager.GetString("CompanyShortString", resourceCulture);
            }
        }
        
        internal static string CompanyString {
            get {
                return ResourceManager.GetString("CompanyString", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap contents {
            get {
                object obj = ResourceManager.GetObject("contents", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap contract {
            get {
                object obj = ResourceManager.GetObject("contract", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap contract1 {
            get {
                object obj = ResourceManager.GetObject("contract1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string CreationDateString {
            get {
                return ResourceManager.GetString("CreationDateString", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap currency_euro {
            get {
                object obj = ResourceManager.GetObject("currency_euro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap currency_euro_red {
            get {
                object obj = ResourceManager.GetObject("currency_euro_red", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap currency_euro1 {
            get {
                object obj = ResourceManager.GetObject("currency_euro1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap currency_euro2 {
            get {
                object obj = ResourceManager.GetObject("currency_euro2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap data_ok {
            get {
                object obj = ResourceManager.GetObject("data_ok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string DateString {
            get {
                return ResourceManager.GetString("DateString", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap delete {
            get {
                object obj = ResourceManager.GetObject("delete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap delete1 {
            get {
                object obj = ResourceManager.GetObject("delete1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap delete2_medium {
            get {
                object obj = ResourceManager.GetObject("delete2_medium", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string DeleteSavedSearchString {
            get {
                return ResourceManager.GetString("DeleteSavedSearchString", resourceCulture);
            }
        }
        
        internal static string DiscountsExpirationString {
            get {
                return ResourceManager.GetString("DiscountsExpirationString", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap disk_blue {
            get {
                object obj = ResourceManager.GetObject("disk_blue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap disk_blue1 {
            get {
                object obj = ResourceManager.GetObject("disk_blue1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap doctor {
            get {
                object obj = ResourceManager.GetObject("doctor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string DoctorString {
            get {
                return ResourceManager.GetString("DoctorString", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap document_out {
            get {
                object obj = ResourceManager.GetObject("document_out", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap dude3 {
            get {
                object obj = ResourceManager.GetObject("dude3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string DuplicateFixString {
            get {
                return ResourceManager.GetString("DuplicateFixString", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap elements_selection {
            get {
                object obj = ResourceManager.GetObject("elements_selection", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap elements_selection1 {
            get {
                object obj = ResourceManager.GetObject("elements_selection1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ExistingClientString {
            get {
                return ResourceManager.GetString("ExistingClientString", resourceCulture);
            }
        }
        
        internal static string ExportFieldsHeaders {
            get {
                return ResourceManager.GetString("ExportFieldsHeaders", resourceCulture);
            }
        }
        
        internal static string FemaleSexString {
            get {
                return ResourceManager.GetString("FemaleSexString", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap fileclose {
            get {
                object obj = ResourceManager.GetObject("fileclose", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string FillClientInfoString {
            get {
                return ResourceManager.GetString("FillClientInfoString", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap film {
            get {
                object obj = ResourceManager.GetObject("film", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap folder2_blue {
            get {
                object obj = ResourceManager.GetObject("folder2_blue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap gear {
            get {
                object obj = ResourceManager.GetObject("gear", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap handshake {
            get {
                object obj = ResourceManager.GetObject("handshake", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap home {
            get {
                object obj = ResourceManager.GetObject("home", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap home1 {
            get {
                object obj = ResourceManager.GetObject("home1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap hospital {
            get {
                object obj = ResourceManager.GetObject("hospital", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap hospital1 {
            get {
                object obj = ResourceManager.GetObject("hospital1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap id_card {
            get {
                object obj = ResourceManager.GetObject("id_card", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap id_card_add {
            get {
                object obj = ResourceManager.GetObject("id_card_add", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap id_card1 {
            get {
                object obj = ResourceManager.GetObject("id_card1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap id_card2 {
            get {
                object obj = ResourceManager.GetObject("id_card2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap id_cards {
            get {
                object obj = ResourceManager.GetObject("id_cards", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap identity {
            get {
                object obj = ResourceManager.GetObject("identity", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ImageTooBigString {
            get {
                return ResourceManager.GetString("ImageTooBigString", resourceCulture);
            }
        }
        
        internal static string InsuranceAsls {
            get {
                return ResourceManager.GetString("InsuranceAsls", resourceCulture);
            }
        }
        
        internal static string InsuranceAslString {
            get {
                return ResourceManager.GetString("InsuranceAslString", resourceCulture);
            }
        }
        
        internal static string InsuranceNameString {
            get {
                return ResourceManager.GetString("InsuranceNameString", resourceCulture);
            }
        }
        
        internal static string InsuranceTypes {
            get {
                return ResourceManager.GetString("InsuranceTypes", resourceCulture);
            }
        }
        
        internal static string InsuranceTypeString {
            get {
                return ResourceManager.GetString("InsuranceTypeString", resourceCulture);
            }
        }
        
        internal static string LabelReportXML {
            get {
                return ResourceManager.GetString("LabelReportXML", resourceCulture);
            }
        }
        
        internal static string LettersString {
            get {
                return ResourceManager.GetString("LettersString", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap link {
            get {
                object obj = ResourceManager.GetObject("link", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap link_add {
            get {
                object obj = ResourceManager.GetObject("link_add", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap link_add1 {
            get {
                object obj = ResourceManager.GetObject("link_add1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap link_delete {
            get {
                object obj = ResourceManager.GetObject("link_delete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap link_delete1 {
            get {
                object obj = ResourceManager.GetObject("link_delete1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap link_edit {
            get {
                object obj = ResourceManager.GetObject("link_edit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap link1 {
            get {
                object obj = ResourceManager.GetObject("link1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mail2 {
            get {
                object obj = ResourceManager.GetObject("mail2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string MaleSexString {
            get {
                return ResourceManager.GetString("MaleSexString", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap medical_bag {
            get {
                object obj = ResourceManager.GetObject("medical_bag", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string MissingClientInfoString {
            get {
                return ResourceManager.GetString("MissingClientInfoString", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap mobilephone1 {
            get {
                object obj = ResourceManager.GetObject("mobilephone1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string MobileString {
            get {
                return ResourceManager.GetString("MobileString", resourceCulture);
            }
        }
        
        internal static string NameLabelString {
            get {
                return ResourceManager.GetString("NameLabelString", resourceCulture);
            }
        }
        
        internal static string Nationalities {
            get {
                return ResourceManager.GetString("Nationalities", resourceCulture);
            }
        }
        
        internal static string NationalityString {
            get {
                return ResourceManager.GetString("NationalityString", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap nav_down_green {
            get {
                object obj = ResourceManager.GetObject("nav_down_green", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap nav_right_blue {
            get {
                object obj = ResourceManager.GetObject("nav_right_blue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap navigate_left {
            get {
                object obj = ResourceManager.GetObject("navigate_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap navigate_minus {
            get {
                object obj = ResourceManager.GetObject("navigate_minus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap navigate_minus1 {
            get {
                object obj = ResourceManager.GetObject("navigate_minus1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap newclient {
            get {
                object obj = ResourceManager.GetObject("newclient", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string NewClientFromSmartcardString {
            get {
                return ResourceManager.GetString("NewClientFromSmartcardString", resourceCulture);
            }
        }
        
        internal static string NewClientString {
            get {
                return ResourceManager.GetString("NewClientString", resourceCulture);
            }
        }
        
        internal static string NoBirthdateEnteredString {
            get {
                return ResourceManager.GetString("NoBirthdateEnteredString", resourceCulture);
            }
        }
        
        internal static string NoClientString {
            get {
                return ResourceManager.GetString("NoClientString", resourceCulture);
            }
        }
        
        internal static string NoDataString {
            get {
                return ResourceManager.GetString("NoDataString", resourceCulture);
            }
        }
        
        internal static string NoFindDataWarningString {
            get {
                return ResourceManager.GetString("NoFindDataWarningString", resourceCulture);
            }
        }
        
        internal static string NoGatewayString {
            get {
                return ResourceManager.GetString("NoGatewayString", resourceCulture);
            }
        }
        
        internal static string NoInternationalCodeString {
            get {
                return ResourceManager.GetString("NoInternationalCodeString", resourceCulture);
            }
        }
        
        internal static string NoLetterString {
            get {
                return ResourceManager.GetString("NoLetterString", resourceCulture);
            }
        }
        
        internal static string NoOfficePIAString {
            get {
                return ResourceManager.GetString("NoOfficePIAString", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap note {
            get {
                object obj = ResourceManager.GetObject("note", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap note_edit {
            get {
                object obj = ResourceManager.GetObject("note_edit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap note_edit1 {
            get {
                object obj = ResourceManager.GetObject("note_edit1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap note_plain {
            get {
                object obj = ResourceManager.GetObject("note_plain", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string OfficeString {
            get {
                return ResourceManager.GetString("OfficeString", resourceCulture);
            }
        }
        
        internal static string PageString {
            get {
                return ResourceManager.GetString("PageString", resourceCulture);
            }
        }
        
        internal static string PatientShortString {
            get {
                return ResourceManager.GetString("PatientShortString", resourceCulture);
            }
        }
        
        internal static string PatientString {
            get {
                return ResourceManager.GetString("PatientString", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap pencil2 {
            get {
                object obj = ResourceManager.GetObject("pencil2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap people {
            get {
                object obj = ResourceManager.GetObject("people", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap phone {
            get {
                object obj = ResourceManager.GetObject("phone", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap phone_call {
            get {
                object obj = ResourceManager.GetObject("phone_call", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string PhoneString {
            get {
                return ResourceManager.GetString("PhoneString", resourceCulture);
            }
        }
        
        internal static string PleaseSelectGenderString {
            get {
                return ResourceManager.GetString("PleaseSelectGenderString", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap popout {
            get {
                object obj = ResourceManager.GetObject("popout", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap printer2 {
            get {
                object obj = ResourceManager.GetObject("printer2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Professions {
            get {
                return ResourceManager.GetString("Professions", resourceCulture);
            }
        }
        
        internal static string ProfessionString {
            get {
                return ResourceManager.GetString("ProfessionString", resourceCulture);
            }
        }
        
        internal static string ReferralString {
            get {
                return ResourceManager.GetString("ReferralString", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap refresh {
            get {
                object obj = ResourceManager.GetObject("refresh", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string RegisteredString {
            get {
                return ResourceManager.GetString("RegisteredString", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap reload {
            get {
                object obj = ResourceManager.GetObject("reload", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap reload1 {
            get {
                object obj = ResourceManager.GetObject("reload1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string SavedSearchInfoString {
            get {
                return ResourceManager.GetString("SavedSearchInfoString", resourceCulture);
            }
        }
        
        internal static string SavedSearchString {
            get {
                return ResourceManager.GetString("SavedSearchString", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap search {
            get {
                object obj = ResourceManager.GetObject("search", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap search4people {
            get {
                object obj = ResourceManager.GetObject("search4people", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap selection {
            get {
                object obj = ResourceManager.GetObject("selection", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string SexLabelString {
            get {
                return ResourceManager.GetString("SexLabelString", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap star_yellow {
            get {
                object obj = ResourceManager.GetObject("star_yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string SurnameLabelString {
            get {
                return ResourceManager.GetString("SurnameLabelString", resourceCulture);
            }
        }
        
        internal static string TaxID2String {
            get {
                return ResourceManager.GetString("TaxID2String", resourceCulture);
            }
        }
        
        internal static string TaxIDString {
            get {
                return ResourceManager.GetString("TaxIDString", resourceCulture);
            }
        }
        
        internal static string TownNotFoundString {
            get {
                return ResourceManager.GetString("TownNotFoundString", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap undo {
            get {
                object obj = ResourceManager.GetObject("undo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string UnspecifiedSexString {
            get {
                return ResourceManager.GetString("UnspecifiedSexString", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap user1 {
            get {
                object obj = ResourceManager.GetObject("user1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap user1_16 {
            get {
                object obj = ResourceManager.GetObject("user1_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap user1_view {
            get {
                object obj = ResourceManager.GetObject("user1_view", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap user1_view1 {
            get {
                object obj = ResourceManager.GetObject("user1_view1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap user11 {
            get {
                object obj = ResourceManager.GetObject("user1_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap users_back {
            get {
                object obj = ResourceManager.GetObject("users_back", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap users2 {
            get {
                object obj = ResourceManager.GetObject("users2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap users21 {
            get {
                object obj = ResourceManager.GetObject("users2_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap view {
            get {
                object obj = ResourceManager.GetObject("view", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap view1 {
            get {
                object obj = ResourceManager.GetObject("view1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap warning {
            get {
                object obj = ResourceManager.GetObject("warning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string WarningString {
            get {
                return ResourceManager.GetString("WarningString", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap woman2 {
            get {
                object obj = ResourceManager.GetObject("woman2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string BirthDateMask {
            get {
                return ResourceManager.GetString("BirthDateMask", resourceCulture);
            }
        }
        
        internal static string ExportReferralLevelHeaderNameIndexed {
            get {
                return ResourceManager.GetString("ExportReferralLevelHeaderNameIndexed", resourceCulture);
            }
        }
        
        internal static string NewClient {
            get {
                return ResourceManager.GetString("NewClient", resourceCulture);
            }
        }
        
        internal static string PrintProfileFooter {
            get {
                return ResourceManager.GetString("PrintProfileFooter", resourceCulture);
            }
        }
        
        internal static string PrintProfileHeader {
            get {
                return ResourceManager.GetString("PrintProfileHeader", resourceCulture);
            }
        }
        
        internal static string PromptingForExtraLetter {
            get {
                return ResourceManager.GetString("PromptingForExtraLetter", resourceCulture);
            }
        }
    }
}
