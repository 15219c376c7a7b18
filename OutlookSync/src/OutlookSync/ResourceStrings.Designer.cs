namespace OutlookSync {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    internal class ResourceStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal ResourceStrings() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager(ResourceStrings2.GetString(53002), typeof(ResourceStrings).Assembly);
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
        
        internal static string ActionsString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(53073), resourceCulture);
            }
        }
        
        internal static string ActivationEmailString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(53100), resourceCulture);
            }
        }
        
        internal static string ActivationGeneratedString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(53143), resourceCulture);
            }
        }
        
        internal static string AddressString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(53194), resourceCulture);
            }
        }
        
        internal static string AdminString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(53221), resourceCulture);
            }
        }
        
        internal static string AllUsersString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(53244), resourceCulture);
            }
        }
        
        internal static string AnotherApplicationLaunchedString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(53273), resourceCulture);
            }
        }
        
        internal static string AppointmentDateString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(53338), resourceCulture);
            }
        }
        
        internal static string AppointmentDescriptionString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(53381), resourceCulture);
            }
        }
        
        internal static string AppointmentDuration {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(53438), resourceCulture);
            }
        }
        
        internal static string AppointmentEndString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(53477), resourceCulture);
            }
        }
        
        internal static string AppointmentLocationString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(53518), resourceCulture);
            }
        }
        
        internal static string AppointmentTasksString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(53569), resourceCulture);
            }
        }
        
        internal static string AppointmentTimeString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(53614), resourceCulture);
            }
        }
        
        internal static string AppointmentWithContentCaptionString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(53657), resourceCulture);
            }
        }
        
        internal static string AppointmentWithContentString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(53728), resourceCulture);
            }
        }
        
        internal static string AppSectionsString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(53785), resourceCulture);
            }
        }
        
        internal static string AskCreateAppointmentInDoString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(53820), resourceCulture);
            }
        }
        
        internal static string AskCreateAppointmentInOutlookString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(53881), resourceCulture);
            }
        }
        
        internal static string AskCreateClientString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(53952), resourceCulture);
            }
        }
        
        internal static string AskCreateContactInDoString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(53995), resourceCulture);
            }
        }
        
        internal static string AskCreateContactInOutlookString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(54048), resourceCulture);
            }
        }
        
        internal static string AskDeleteAppointmentInDoString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(54111), resourceCulture);
            }
        }
        
        internal static string AskDeleteAppointmentInOutlookString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(54172), resourceCulture);
            }
        }
        
        internal static string AskDeleteContactInDoString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(54243), resourceCulture);
            }
        }
        
        internal static string AskDeleteContactInOutlookString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(54296), resourceCulture);
            }
        }
        
        internal static string AskModifyAppointmentInDoString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(54359), resourceCulture);
            }
        }
        
        internal static string AskModifyAppointmentInOutlookString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(54420), resourceCulture);
            }
        }
        
        internal static string AskModifyContactInDoString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(54491), resourceCulture);
            }
        }
        
        internal static string AskModifyContactInOutlookString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(54544), resourceCulture);
            }
        }
        
        internal static string BackString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(54607), resourceCulture);
            }
        }
        
        internal static string BackupCompletedString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(54628), resourceCulture);
            }
        }
        
        internal static string BackupMediaTooString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(54671), resourceCulture);
            }
        }
        
        internal static string BilledPatientsString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(54712), resourceCulture);
            }
        }
        
        internal static string BirthDateString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(54753), resourceCulture);
            }
        }
        
        internal static string BirthPlaceString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(54784), resourceCulture);
            }
        }
        
        internal static string BornString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(54817), resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap calendar {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings2.GetString(54838), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string CantContainQuotesString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(54855), resourceCulture);
            }
        }
        
        internal static string CantDeleteAppointmentBecauseOfSettingsString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(54902), resourceCulture);
            }
        }
        
        internal static string CantOpenEmailString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(54991), resourceCulture);
            }
        }
        
        internal static string CantOpenWebsiteString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(55030), resourceCulture);
            }
        }
        
        internal static global::System.IO.UnmanagedMemoryStream chimes {
            get {
                return ResourceManager.GetStream(ResourceStrings2.GetString(55073), resourceCulture);
            }
        }
        
        internal static string ClickToCloseString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(55086), resourceCulture);
            }
        }
        
        internal static string ClientAppointmentsString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(55123), resourceCulture);
            }
        }
        
        internal static string ClientBillHistoryString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(55172), resourceCulture);
            }
        }
        
        internal static string ClientBillString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(55219), resourceCulture);
            }
        }
        
        internal static string ClientDeleteCaptionString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(55252), resourceCulture);
            }
        }
        
        internal static string ClientDeleteWarningString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(55303), resourceCulture);
            }
        }
        
        internal static string ClientLetterString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(55354), resourceCulture);
            }
        }
        
        internal static string ClientNotFoundString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(55391), resourceCulture);
            }
        }
        
        internal static string ClientSelectedString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(55432), resourceCulture);
            }
        }
        
        internal static string ClientVisitsString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(55473), resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap clipboard {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings2.GetString(55510), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap clock {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings2.GetString(55529), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string CloseConfirmationCaptionString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(55540), resourceCulture);
            }
        }
        
        internal static string CloseConfirmationString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(55601), resourceCulture);
            }
        }
        
        internal static string CloseProgramOpenManagement {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(55648), resourceCulture);
            }
        }
        
        internal static string ComparingPatientsString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(55701), resourceCulture);
            }
        }
        
        internal static string ConfirmDeleteAppointmentString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(55748), resourceCulture);
            }
        }
        
        internal static string ConfirmString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(55809), resourceCulture);
            }
        }
        
        internal static string ConnectionErrorAccessString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(55836), resourceCulture);
            }
        }
        
        internal static string ConnectionErrorRefusedServerString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(55891), resourceCulture);
            }
        }
        
        internal static string ConnectionErrorRefusedString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(55960), resourceCulture);
            }
        }
        
        internal static string ConnectionErrorString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(56017), resourceCulture);
            }
        }
        
        internal static string ConnectionErrorUnknownString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(56060), resourceCulture);
            }
        }
        
        internal static string ConnectionEstablishedString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(56117), resourceCulture);
            }
        }
        
        internal static string ConnectionTestingString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(56172), resourceCulture);
            }
        }
        
        internal static string CreateBillString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(56219), resourceCulture);
            }
        }
        
        internal static string CreateRecipeForPatientString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(56252), resourceCulture);
            }
        }
        
        internal static string CreatingAppointmentString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(56309), resourceCulture);
            }
        }
        
        internal static string CreatingClientString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(56360), resourceCulture);
            }
        }
        
        internal static string CreatingInterfaceString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(56401), resourceCulture);
            }
        }
        
        internal static string CustomDateString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(56448), resourceCulture);
            }
        }
        
        internal static string CustomString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(56481), resourceCulture);
            }
        }
        
        internal static string DateString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(56506), resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap delete {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings2.GetString(56527), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string DeleteImageString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(56540), resourceCulture);
            }
        }
        
        internal static string DeletingAppointmentString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(56575), resourceCulture);
            }
        }
        
        internal static string DeletingClientString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(56626), resourceCulture);
            }
        }
        
        internal static string DeletingVisitsString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(56667), resourceCulture);
            }
        }
        
        internal static global::System.IO.UnmanagedMemoryStream ding_dong {
            get {
                return ResourceManager.GetStream(ResourceStrings2.GetString(56708), resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap disk_blue {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings2.GetString(56727), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string DoctorArticlePluralString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(56746), resourceCulture);
            }
        }
        
        internal static string DoctorArticleSingularString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(56797), resourceCulture);
            }
        }
        
        internal static string DoctorListString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(56852), resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap doctors {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings2.GetString(56885), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string DoctorsString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(56900), resourceCulture);
            }
        }
        
        internal static string DoctorString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(56927), resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap EmptyIcon {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings2.GetString(56952), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string EndDateString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(56971), resourceCulture);
            }
        }
        
        internal static string ErrorCodeString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(56998), resourceCulture);
            }
        }
        
        internal static string ErrorConnectionString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(57029), resourceCulture);
            }
        }
        
        internal static string ErrorConnectionTitleString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(57072), resourceCulture);
            }
        }
        
        internal static string ErrorEncounteredString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(57125), resourceCulture);
            }
        }
        
        internal static string ErrorGeneratingSerialString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(57170), resourceCulture);
            }
        }
        
        internal static string ErrorMsgString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(57225), resourceCulture);
            }
        }
        
        internal static string ErrorNoTaskFromListString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(57254), resourceCulture);
            }
        }
        
        internal static string ErrorSourceString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(57305), resourceCulture);
            }
        }
        
        internal static string ErrorWhileCreatingAppointmentString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(57340), resourceCulture);
            }
        }
        
        internal static string ErrorWhileCreatingContactString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(57411), resourceCulture);
            }
        }
        
        internal static string ErrorWhileDeletingAppointmentString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(57474), resourceCulture);
            }
        }
        
        internal static string ErrorWhileDeletingContactString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(57545), resourceCulture);
            }
        }
        
        internal static string ErrorWhileLinkingAppToContactString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(57608), resourceCulture);
            }
        }
        
        internal static string ErrorWhileModifyingAppointmentString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(57679), resourceCulture);
            }
        }
        
        internal static string ErrorWhileModifyingContactString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(57752), resourceCulture);
            }
        }
        
        internal static string EULA {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(35347), resourceCulture);
            }
        }
        
        internal static string ExternalIPString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(57817), resourceCulture);
            }
        }
        
        internal static string FileToImportString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(57850), resourceCulture);
            }
        }
        
        internal static string FillEmailString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(57887), resourceCulture);
            }
        }
        
        internal static string FindAppointmentsString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(57918), resourceCulture);
            }
        }
        
        internal static string FindClientsString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(57963), resourceCulture);
            }
        }
        
        internal static string FindingVisitsString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(57998), resourceCulture);
            }
        }
        
        internal static string FirstServerConnectionString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(58037), resourceCulture);
            }
        }
        
        internal static string FirstTimeNoticeTitleString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(58092), resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap flag_england {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings2.GetString(58145), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap flag_italy {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings2.GetString(58170), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap gear {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings2.GetString(58191), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap help {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings2.GetString(58200), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap import1 {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings2.GetString(58209), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ImportAlertString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(58224), resourceCulture);
            }
        }
        
        internal static string ImportErrorString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(58259), resourceCulture);
            }
        }
        
        internal static string ImportFileString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(58294), resourceCulture);
            }
        }
        
        internal static string IncorrectNumberOfDoctorsString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(58327), resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap information {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings2.GetString(58388), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap information2 {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings2.GetString(58411), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string InitDBString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(58436), resourceCulture);
            }
        }
        
        internal static string InsertLoginString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(58461), resourceCulture);
            }
        }
        
        internal static string InvalidNameString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(58496), resourceCulture);
            }
        }
        
        internal static string InvalidNameString2 {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(58531), resourceCulture);
            }
        }
        
        internal static string KeepVisitWhenDeletingAppointmentString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(58568), resourceCulture);
            }
        }
        
        internal static string LetterChangedString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(58645), resourceCulture);
            }
        }
        
        internal static string LicenseExpiringString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(58684), resourceCulture);
            }
        }
        
        internal static string LicenseValidityString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(58727), resourceCulture);
            }
        }
        
        internal static string LicenseWindowString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(58770), resourceCulture);
            }
        }
        
        internal static string ListeningOnString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(58809), resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap loading1 {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings2.GetString(58844), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap loading2 {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings2.GetString(58861), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap loading3 {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings2.GetString(58878), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap loading4 {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings2.GetString(58895), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap loading5 {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings2.GetString(58912), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap loading6 {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings2.GetString(58929), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap loading7 {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings2.GetString(58946), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap loading8 {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings2.GetString(58963), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string LoadingAppDetailsString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(58980), resourceCulture);
            }
        }
        
        internal static string LoadingAppointmentsString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(59027), resourceCulture);
            }
        }
        
        internal static string LoadingBillingString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(59078), resourceCulture);
            }
        }
        
        internal static string LoadingClientDetailsString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(59119), resourceCulture);
            }
        }
        
        internal static string LoadingClientVisitsString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(59172), resourceCulture);
            }
        }
        
        internal static string LoadingCommunicationsString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(59223), resourceCulture);
            }
        }
        
        internal static string LoadingCurrentAppointmentString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(59278), resourceCulture);
            }
        }
        
        internal static string LoadingCustomFormsString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(59341), resourceCulture);
            }
        }
        
        internal static string LoadingDatabaseString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(59390), resourceCulture);
            }
        }
        
        internal static string LoadingDoctorsSettingsString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(59433), resourceCulture);
            }
        }
        
        internal static string LoadingDoctorsString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(59490), resourceCulture);
            }
        }
        
        internal static string LoadingEverythingString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(59531), resourceCulture);
            }
        }
        
        internal static string LoadingIconsString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(59578), resourceCulture);
            }
        }
        
        internal static string LoadingImageString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(59615), resourceCulture);
            }
        }
        
        internal static string LoadingMedicalVisitString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(59652), resourceCulture);
            }
        }
        
        internal static string LoadingOptionsString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(59703), resourceCulture);
            }
        }
        
        internal static string LoadingOthersString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(59744), resourceCulture);
            }
        }
        
        internal static string LoadingSmsString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(59783), resourceCulture);
            }
        }
        
        internal static string LoadingString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(59816), resourceCulture);
            }
        }
        
        internal static string LoadingTasksString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(59843), resourceCulture);
            }
        }
        
        internal static string LoadingVisitsString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(59880), resourceCulture);
            }
        }
        
        internal static string LoadingWarehouseString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(59919), resourceCulture);
            }
        }
        
        internal static string LocationString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(59964), resourceCulture);
            }
        }
        
        internal static string LogCopiedString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(59993), resourceCulture);
            }
        }
        
        internal static string LoginTipString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(60024), resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap medical_bag {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings2.GetString(60053), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap message {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings2.GetString(60076), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string MobileString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(60091), resourceCulture);
            }
        }
        
        internal static string ModifyingAppointmentString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(60116), resourceCulture);
            }
        }
        
        internal static string ModifyingClientString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(60169), resourceCulture);
            }
        }
        
        internal static string ModifySerialWarningString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(60212), resourceCulture);
            }
        }
        
        internal static string MultiDoctorString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(60263), resourceCulture);
            }
        }
        
        internal static string NameString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(60298), resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap nav_refresh_blue {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings2.GetString(60319), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string NoDoctorInGroupString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(60352), resourceCulture);
            }
        }
        
        internal static string NoLocationInGroupString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(60395), resourceCulture);
            }
        }
        
        internal static string NoOutlookPIAString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(60442), resourceCulture);
            }
        }
        
        internal static string NoSerialString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(60479), resourceCulture);
            }
        }
        
        internal static string NoString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(60508), resourceCulture);
            }
        }
        
        internal static string NoTanString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(60525), resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap note_pinned {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings2.GetString(60548), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string NothingToDoString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(60571), resourceCulture);
            }
        }
        
        internal static global::System.IO.UnmanagedMemoryStream notify {
            get {
                return ResourceManager.GetStream(ResourceStrings2.GetString(60606), resourceCulture);
            }
        }
        
        internal static string NOTSWarningString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(60619), resourceCulture);
            }
        }
        
        internal static string NoValidLicenseString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(60654), resourceCulture);
            }
        }
        
        internal static string OfficeString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(60695), resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap options {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings2.GetString(60720), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string OptionsChangeReloadNeededString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(60735), resourceCulture);
            }
        }
        
        internal static string OptionsCopyCompletedString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(60798), resourceCulture);
            }
        }
        
        internal static string OverviewString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(60851), resourceCulture);
            }
        }
        
        internal static string PatientString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(60880), resourceCulture);
            }
        }
        
        internal static string PendingOperationsString1 {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(60907), resourceCulture);
            }
        }
        
        internal static string PendingOperationsString2 {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(60956), resourceCulture);
            }
        }
        
        internal static string PendingOperationsString3 {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(61005), resourceCulture);
            }
        }
        
        internal static string PendingOperationsString4 {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(61054), resourceCulture);
            }
        }
        
        internal static string PendingSmsString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(61103), resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap People {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings2.GetString(61136), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap people16 {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings2.GetString(61149), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string PhoneString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(61166), resourceCulture);
            }
        }
        
        internal static string PleaseChooseDateString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(61189), resourceCulture);
            }
        }
        
        internal static string PleaseEnterClientData {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(61234), resourceCulture);
            }
        }
        
        internal static string PleaseWaitString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(61277), resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap product2 {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings2.GetString(61310), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ProfessionString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(61327), resourceCulture);
            }
        }
        
        internal static string ReadManualString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(61360), resourceCulture);
            }
        }
        
        internal static string ReadyString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(61393), resourceCulture);
            }
        }
        
        internal static string RecipesTipString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(61416), resourceCulture);
            }
        }
        
        internal static string RecipesTipTitleString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(61449), resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap refresh {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings2.GetString(61492), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string RefreshString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(61507), resourceCulture);
            }
        }
        
        internal static string RegistrationInfoString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(61534), resourceCulture);
            }
        }
        
        internal static string ReloadingClientsString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(61579), resourceCulture);
            }
        }
        
        internal static string ReloadingString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(61624), resourceCulture);
            }
        }
        
        internal static string ReloadNeededString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(61655), resourceCulture);
            }
        }
        
        internal static string SavingAppointmentsString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(61692), resourceCulture);
            }
        }
        
        internal static string SavingChangesString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(61741), resourceCulture);
            }
        }
        
        internal static string SavingClientsString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(61780), resourceCulture);
            }
        }
        
        internal static string SavingClientVisitsString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(61819), resourceCulture);
            }
        }
        
        internal static string SavingEverythingString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(61868), resourceCulture);
            }
        }
        
        internal static string SavingPendingOperationsString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(61913), resourceCulture);
            }
        }
        
        internal static string SavingSettingsString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(61972), resourceCulture);
            }
        }
        
        internal static string SecretaryString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(62013), resourceCulture);
            }
        }
        
        internal static string SelectingDateString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(62044), resourceCulture);
            }
        }
        
        internal static string SendErrorString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(62083), resourceCulture);
            }
        }
        
        internal static string SerialGotOKString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(62114), resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap server_client {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings2.GetString(62149), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap server_local {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings2.GetString(62176), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string SettingOptionsString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(62201), resourceCulture);
            }
        }
        
        internal static string ShareToEveryDoctorString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(62242), resourceCulture);
            }
        }
        
        internal static string SmsLoginFailureString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(62291), resourceCulture);
            }
        }
        
        internal static string SmsLoginSuccessString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(62334), resourceCulture);
            }
        }
        
        internal static string SSNumberString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(62377), resourceCulture);
            }
        }
        
        internal static string StartDateString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(62406), resourceCulture);
            }
        }
        
        internal static string StartupTimeString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(62437), resourceCulture);
            }
        }
        
        internal static string SurnameString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(62472), resourceCulture);
            }
        }
        
        internal static string SyncFailedFromDoString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(62499), resourceCulture);
            }
        }
        
        internal static string SyncFailedFromOutlookString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(62544), resourceCulture);
            }
        }
        
        internal static string TanErrorString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(62599), resourceCulture);
            }
        }
        
        internal static string TasksString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(62628), resourceCulture);
            }
        }
        
        internal static string TaxIDNumber2String {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(62651), resourceCulture);
            }
        }
        
        internal static string TaxIDNumberString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(62688), resourceCulture);
            }
        }
        
        internal static string ThreadErrorString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(62723), resourceCulture);
            }
        }
        
        internal static string TooManyFalseAttemptsString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(62758), resourceCulture);
            }
        }
        
        internal static string TrialLicenseConfirmationString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(62811), resourceCulture);
            }
        }
        
        internal static string TrialLicenseEndingString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(62872), resourceCulture);
            }
        }
        
        internal static string TrialLicenseString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(62921), resourceCulture);
            }
        }
        
        internal static string UpdateAvailableString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(62958), resourceCulture);
            }
        }
        
        internal static string UpdateAvailableTitleString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(63001), resourceCulture);
            }
        }
        
        internal static string UseEmailActivationString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(63054), resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap user1_message {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings2.GetString(63103), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap users2 {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings2.GetString(63130), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string UsersLoadingString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(63143), resourceCulture);
            }
        }
        
        internal static global::System.IO.UnmanagedMemoryStream Utopia_Asterisk {
            get {
                return ResourceManager.GetStream(ResourceStrings2.GetString(63180), resourceCulture);
            }
        }
        
        internal static global::System.IO.UnmanagedMemoryStream Utopia_Default {
            get {
                return ResourceManager.GetStream(ResourceStrings2.GetString(63211), resourceCulture);
            }
        }
        
        internal static global::System.IO.UnmanagedMemoryStream Utopia_Exclamation {
            get {
                return ResourceManager.GetStream(ResourceStrings2.GetString(63240), resourceCulture);
            }
        }
        
        internal static global::System.IO.UnmanagedMemoryStream Utopia_Question {
            get {
                return ResourceManager.GetStream(ResourceStrings2.GetString(63277), resourceCulture);
            }
        }
        
        internal static string ViewVisitString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(63308), resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap warning {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings2.GetString(63339), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string WayTooManyFalseAttemptsString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(63354), resourceCulture);
            }
        }
        
        internal static string WelcomeString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(63413), resourceCulture);
            }
        }
        
        internal static string YesString {
            get {
                return ResourceManager.GetString(ResourceStrings2.GetString(63440), resourceCulture);
            }
        }
        
        internal static string ApplicationStarting {
            get {
                return ResourceManager.GetString("ApplicationStarting", resourceCulture);
            }
        }
        
        internal static string BackingUpDoctorsOfficeForContacts {
            get {
                return ResourceManager.GetString("BackingUpDoctorsOfficeForContacts", resourceCulture);
            }
        }
        
        internal static string BrividorTouchingHeaven {
            get {
                return ResourceManager.GetString("BrividorTouchingHeaven", resourceCulture);
            }
        }
        
        internal static string CannotSendEmailAllDoctors {
            get {
                return ResourceManager.GetString("CannotSendEmailAllDoctors", resourceCulture);
            }
        }
        
        internal static string ComparingAppointmentsString {
            get {
                return ResourceManager.GetString("ComparingAppointmentsString", resourceCulture);
            }
        }
        
        internal static string ConnectingToOutlook {
            get {
                return ResourceManager.GetString("ConnectingToOutlook", resourceCulture);
            }
        }
        
        internal static string ContinueAnyway {
            get {
                return ResourceManager.GetString("ContinueAnyway", resourceCulture);
            }
        }
        
        internal static string DoctorsMainWindowText {
            get {
                return ResourceManager.GetString("DoctorsMainWindowText", resourceCulture);
            }
        }
        
        internal static string ExplainForAppointments {
            get {
                return ResourceManager.GetString("ExplainForAppointments", resourceCulture);
            }
        }
        
        internal static string FinishedSynchronizingString {
            get {
                return ResourceManager.GetString("FinishedSynchronizingString", resourceCulture);
            }
        }
        
        internal static string GettingData {
            get {
                return ResourceManager.GetString("GettingData", resourceCulture);
            }
        }
        
        internal static string SplashScreenSynchronizeProgressString {
            get {
                return ResourceManager.GetString("SplashScreenSynchronizeProgressString", resourceCulture);
            }
        }
        
        internal static string AllImportFilesFilter {
            get {
                return ResourceManager.GetString("AllImportFilesFilter", resourceCulture);
            }
        }
        
        internal static string DecodeXLMTitle {
            get {
                return ResourceManager.GetString("DecodeXLMTitle", resourceCulture);
            }
        }
        
        internal static string DefaultEncodingCharString {
            get {
                return ResourceManager.GetString("DefaultEncodingCharString", resourceCulture);
            }
        }
        
        internal static string PatientDataFieldOverflowString {
            get {
                return ResourceManager.GetString("PatientDataFieldOverflowString", resourceCulture);
            }
        }
        
        internal static string SerializedFileTitle {
            get {
                return ResourceManager.GetString("SerializedFileTitle", resourceCulture);
            }
        }
        
        internal static string TitleError {
            get {
                return ResourceManager.GetString("TitleError", resourceCulture);
            }
        }
        
        internal static string SaveFileExtension {
            get {
                return ResourceManager.GetString("SaveFileExtension", resourceCulture);
            }
        }
        
        internal static string SaveFilesFilter {
            get {
                return ResourceManager.GetString("SaveFilesFilter", resourceCulture);
            }
        }
        
        internal static string XmlFileExtension {
            get {
                return ResourceManager.GetString("XmlFileExtension", resourceCulture);
            }
        }
        
        internal static string EncodedXlmFileExtension {
            get {
                return ResourceManager.GetString("EncodedXlmFileExtension", resourceCulture);
            }
        }
        
        internal static string EncryptedFileExtension {
            get {
                return ResourceManager.GetString("EncryptedFileExtension", resourceCulture);
            }
        }
        
        internal static string EncryptedFileExtensionOld {
            get {
                return ResourceManager.GetString("EncryptedFileExtensionOld", resourceCulture);
            }
        }
    }
}
