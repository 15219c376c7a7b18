namespace BillPrinting {
    [System.Diagnostics.DebuggerNonUserCode()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    internal class BillingStrings {
        
        private static System.Resources.ResourceManager resourceMan;
        
        private static System.Globalization.CultureInfo resourceCulture;
        
        internal BillingStrings() {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager(ResourceStrings.GetString(43177), typeof(BillingStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap add2 {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.GetString(43248), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string AddIDRefString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(43257), resourceCulture);
            }
        }
        
        internal static string AddressString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(43286), resourceCulture);
            }
        }
        
        internal static string AdvancedPaymentString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(43313), resourceCulture);
            }
        }
        
        internal static string AdvanceReceiptString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(43356), resourceCulture);
            }
        }
        
        internal static string AskGetBillChangesBeforeRefreshString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(43397), resourceCulture);
            }
        }
        
        internal static string BillCountString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(43470), resourceCulture);
            }
        }
        
        internal static string BillDeletionConfirmString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(43501), resourceCulture);
            }
        }
        
        internal static string BillDeletionWarningString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(43552), resourceCulture);
            }
        }
        
        internal static string BillDetailsString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(43603), resourceCulture);
            }
        }
        
        internal static string BillFormatString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(43638), resourceCulture);
            }
        }
        
        internal static string BillListToPrintString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(43671), resourceCulture);
            }
        }
        
        internal static string BillLowerTipString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(43714), resourceCulture);
            }
        }
        
        internal static string BillLowerTipTitleString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(43751), resourceCulture);
            }
        }
        
        internal static string BillNumberAlreadyExistingString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(43798), resourceCulture);
            }
        }
        
        internal static string BillNumberString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(43861), resourceCulture);
            }
        }
        
        internal static string BillPresetsString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(43894), resourceCulture);
            }
        }
        
        internal static string BillUpperTipString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(43929), resourceCulture);
            }
        }
        
        internal static string BillUpperTipTitleString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(43966), resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap book_open2 {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.GetString(44013), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap calendar_preferences {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.GetString(44034), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string CantCreateBillString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(44075), resourceCulture);
            }
        }
        
        internal static string CashLimitString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(44116), resourceCulture);
            }
        }
        
        internal static string ChangesPendingString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(44147), resourceCulture);
            }
        }
        
        internal static string ClientNotFoundString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(44188), resourceCulture);
            }
        }
        
        internal static string ClientString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(44229), resourceCulture);
            }
        }
        
        internal static string CodeRecapString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(44254), resourceCulture);
            }
        }
        
        internal static string CodeString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(44285), resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap currency_euro {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.GetString(44306), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap currency_euro_16 {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.GetString(44333), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap currency_euro_red {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.GetString(44366), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string CustomValueString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(44401), resourceCulture);
            }
        }
        
        internal static string DatabaseErrorString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(44436), resourceCulture);
            }
        }
        
        internal static string DataMissingString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(44475), resourceCulture);
            }
        }
        
        internal static string DateString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(44510), resourceCulture);
            }
        }
        
        internal static string DefaultString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(44531), resourceCulture);
            }
        }
        
        internal static string DefaultTotalRowsString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(44558), resourceCulture);
            }
        }
        
        internal static string DeletePresetWarningString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(44603), resourceCulture);
            }
        }
        
        internal static string DeleteSavedSearchString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(44654), resourceCulture);
            }
        }
        
        internal static string DelString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(44701), resourceCulture);
            }
        }
        
        internal static string DescriptionDefaultString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(44720), resourceCulture);
            }
        }
        
        internal static string DescriptionString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(44769), resourceCulture);
            }
        }
        
        internal static string DisabledBillingString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(44804), resourceCulture);
            }
        }
        
        internal static string DisableManualBillingHelpString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(44847), resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap disk_blue {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.GetString(44908), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap disk_blue1 {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.GetString(44927), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string EditingDefaultHeadingString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(44948), resourceCulture);
            }
        }
        
        internal static string EditingPresetHeadingString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(45003), resourceCulture);
            }
        }
        
        internal static string EntryAmountString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(45056), resourceCulture);
            }
        }
        
        internal static string EstimateNumberString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(45091), resourceCulture);
            }
        }
        
        internal static string EstimateString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(45132), resourceCulture);
            }
        }
        
        internal static string ExcelExport1String {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(45161), resourceCulture);
            }
        }
        
        internal static string ExcelExport2String {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(45198), resourceCulture);
            }
        }
        
        internal static string Fattura730Info {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(45235), resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap first_aid_box {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.GetString(45264), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string FirstNameString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(45291), resourceCulture);
            }
        }
        
        internal static string FirstTotalDefaultString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(45322), resourceCulture);
            }
        }
        
        internal static string FirstTotalRowHintString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(45369), resourceCulture);
            }
        }
        
        internal static string FollowsString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(45416), resourceCulture);
            }
        }
        
        internal static string FooterDetailsString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(45443), resourceCulture);
            }
        }
        
        internal static string FromString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(45482), resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap handshake {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.GetString(45503), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string HeadingDetailsString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(45522), resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap information2 {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.GetString(45563), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string InReferenceToString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(45588), resourceCulture);
            }
        }
        
        internal static string IntervalString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(45627), resourceCulture);
            }
        }
        
        internal static string ItemRecapString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(45656), resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap medical_bag {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.GetString(45687), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string MissingOrEmptyBillsString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(45710), resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap money2 {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.GetString(45761), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap moneybag_euro {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.GetString(45774), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap navigate_minus {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.GetString(45801), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap navigate_plus {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.GetString(45830), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string NetAmountDefaultString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(45857), resourceCulture);
            }
        }
        
        internal static string NewBillDetailsString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(45902), resourceCulture);
            }
        }
        
        internal static string NoAdvancedPaymentString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(45943), resourceCulture);
            }
        }
        
        internal static string NoBillNumberAvailableString1 {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(45990), resourceCulture);
            }
        }
        
        internal static string NoBillSelectedString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(46047), resourceCulture);
            }
        }
        
        internal static string NoBillString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(46088), resourceCulture);
            }
        }
        
        internal static string NoExemptionPresetString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(46113), resourceCulture);
            }
        }
        
        internal static string NoFindDataWarningString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(46160), resourceCulture);
            }
        }
        
        internal static string NoPDFCreatorString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(46207), resourceCulture);
            }
        }
        
        internal static string NoSurnameString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(46244), resourceCulture);
            }
        }
        
        internal static string NotesDetailsString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(46275), resourceCulture);
            }
        }
        
        internal static string NotPaidString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(46312), resourceCulture);
            }
        }
        
        internal static string NumberString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(46339), resourceCulture);
            }
        }
        
        internal static string OfString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(46364), resourceCulture);
            }
        }
        
        internal static string OldBillWarningString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(46381), resourceCulture);
            }
        }
        
        internal static string OrdinalString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(46422), resourceCulture);
            }
        }
        
        internal static string PagesCountString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(46449), resourceCulture);
            }
        }
        
        internal static string PageString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(46482), resourceCulture);
            }
        }
        
        internal static string PaidString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(46503), resourceCulture);
            }
        }
        
        internal static string PaymentMethodString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(46524), resourceCulture);
            }
        }
        
        internal static string PDFExportFolderNoticeString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(46563), resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap pencil2 {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.GetString(46618), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap percent {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.GetString(46633), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string PleaseCheckOperandsString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(46648), resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap print2 {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.GetString(46699), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string PrintBillListString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(46712), resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap printer2 {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.GetString(46751), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string PrinterErrorString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(46768), resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap PrintPreview2 {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.GetString(46805), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string QuantityDefaultString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(46832), resourceCulture);
            }
        }
        
        internal static string QuantityString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(46875), resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap refresh {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.GetString(46904), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string RefundNumberString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(46919), resourceCulture);
            }
        }
        
        internal static string RefundString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(46956), resourceCulture);
            }
        }
        
        internal static string RemainingToGiveString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(46981), resourceCulture);
            }
        }
        
        internal static string RemoveIDRefString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(47024), resourceCulture);
            }
        }
        
        internal static string RitenutaPresetString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(47059), resourceCulture);
            }
        }
        
        internal static string RitenutaString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(47100), resourceCulture);
            }
        }
        
        internal static string RowString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(47129), resourceCulture);
            }
        }
        
        internal static string SavedSearchInfoString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(47148), resourceCulture);
            }
        }
        
        internal static string SavedSearchString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(47191), resourceCulture);
            }
        }
        
        internal static string SimpleString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(47226), resourceCulture);
            }
        }
        
        internal static string SingleString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(47251), resourceCulture);
            }
        }
        
        internal static string SocietyString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(47276), resourceCulture);
            }
        }
        
        internal static string StampAndRitenutaString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(47303), resourceCulture);
            }
        }
        
        internal static string StampPresetString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(47348), resourceCulture);
            }
        }
        
        internal static string StampString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(47383), resourceCulture);
            }
        }
        
        internal static string String1 {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(47406), resourceCulture);
            }
        }
        
        internal static string SubtotalPaidString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(47421), resourceCulture);
            }
        }
        
        internal static string SubtotalString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(47458), resourceCulture);
            }
        }
        
        internal static string SurnameString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(47487), resourceCulture);
            }
        }
        
        internal static string TaxID2String {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(47514), resourceCulture);
            }
        }
        
        internal static string TaxIDString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(47539), resourceCulture);
            }
        }
        
        internal static string TotaleMenoRitenutaString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(47562), resourceCulture);
            }
        }
        
        internal static string TotalPaidString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(47611), resourceCulture);
            }
        }
        
        internal static string TotalPlusVATString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(47642), resourceCulture);
            }
        }
        
        internal static string TotalRowString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(47679), resourceCulture);
            }
        }
        
        internal static string TotalString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(47708), resourceCulture);
            }
        }
        
        internal static string TotalToPayString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(47731), resourceCulture);
            }
        }
        
        internal static string TotVatDefaultString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(47764), resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap undo1 {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.GetString(47803), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string UnitDefaultString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(47814), resourceCulture);
            }
        }
        
        internal static string UnitPriceDefaultString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(47849), resourceCulture);
            }
        }
        
        internal static string UnitPriceString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(47894), resourceCulture);
            }
        }
        
        internal static string UseClientNotInDatabaseString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(47925), resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap users2 {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.GetString(47982), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string VatByTaskStampString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(47995), resourceCulture);
            }
        }
        
        internal static string VatByTaskString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(48036), resourceCulture);
            }
        }
        
        internal static string VatDefaultString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(48067), resourceCulture);
            }
        }
        
        internal static string VATPlusRitenutaString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(48100), resourceCulture);
            }
        }
        
        internal static string VatPresetString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(48143), resourceCulture);
            }
        }
        
        internal static string VatString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(48174), resourceCulture);
            }
        }
        
        internal static string WarningString {
            get {
                return ResourceManager.GetString(ResourceStrings.GetString(48193), resourceCulture);
            }
        }
        
        internal static string BillAlreadyExistsMessage {
            get {
                return ResourceManager.GetString("BillAlreadyExistsMessage", resourceCulture);
            }
        }
        
        internal static string BillNumberAlreadyExistingString2 {
            get {
                return ResourceManager.GetString("BillNumberAlreadyExistingString2", resourceCulture);
            }
        }
        
        internal static string BillNumberAlreadyTakenTitleString {
            get {
                return ResourceManager.GetString("BillNumberAlreadyTakenTitleString", resourceCulture);
            }
        }
        
        internal static string BillString {
            get {
                return ResourceManager.GetString("BillString", resourceCulture);
            }
        }
        
        internal static string ChooseBillNumberingTextString {
            get {
                return ResourceManager.GetString("ChooseBillNumberingTextString", resourceCulture);
            }
        }
        
        internal static string ChooseBillNumberingTitleString {
            get {
                return ResourceManager.GetString("ChooseBillNumberingTitleString", resourceCulture);
            }
        }
        
        internal static string ConfirmIncompleteBillDataString {
            get {
                return ResourceManager.GetString("ConfirmIncompleteBillDataString", resourceCulture);
            }
        }
        
        internal static string ReuseSuffixString {
            get {
                return ResourceManager.GetString("ReuseSuffixString", resourceCulture);
            }
        }
        
        internal static string UseClientNotInDatabase_IncompleteDataString {
            get {
                return ResourceManager.GetString("UseClientNotInDatabase_IncompleteDataString", resourceCulture);
            }
        }
    }
}
