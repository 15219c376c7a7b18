namespace Strings {
    /// <summary>
    ///   Classe di risorse fortemente tipizzata per la ricerca di stringhe localizzate e così via.
    /// </summary>
    // Questa classe è stata generata automaticamente dalla classe StronglyTypedResourceBuilder
    // mediante uno strumento quale ResGen o Visual Studio.
    // Per aggiungere o rimuovere un nome di membro, modificare il file ResX ed eseguire nuovamente ResGen
    // con l'opzione /str oppure ricompilare il progetto VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class LocalizedResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LocalizedResources() {
        }
        
        /// <summary>
        ///   Restituisce l'istanza di ResourceManager nella cache utilizzata da questa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager(StringTable.ReadString(30212), typeof(LocalizedResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Esegue l'override della proprietà CurrentUICulture del thread corrente per tutte le
        ///   ricerche di risorse eseguite mediante questa classe di risorse fortemente tipizzata.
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

        internal static string AddingProgressString {
            get {
                return ResourceManager.GetString(StringTable.ReadString(30283), resourceCulture);
            }
        }

        internal static string AdminString {
            get {
                return ResourceManager.GetString(StringTable.ReadString(30324), resourceCulture);
            }
        }

        internal static string BackupCompleteString {
            get {
                return ResourceManager.GetString(StringTable.ReadString(30347), resourceCulture);
            }
        }

        internal static string BackupErrorExplainedString {
            get {
                return ResourceManager.GetString(StringTable.ReadString(30388), resourceCulture);
            }
        }

        internal static string BackupErrorString {
            get {
                return ResourceManager.GetString(StringTable.ReadString(30441), resourceCulture);
            }
        }

        internal static string BackupInProgressString {
            get {
                return ResourceManager.GetString(StringTable.ReadString(30476), resourceCulture);
            }
        }

        internal static string BigUpdateDoneString {
            get {
                return ResourceManager.GetString(StringTable.ReadString(30521), resourceCulture);
            }
        }

        internal static string BillingNotSharedReadOnlyString {
            get {
                return ResourceManager.GetString(StringTable.ReadString(30560), resourceCulture);
            }
        }

        internal static string BuonaSalute {
            get {
                return ResourceManager.GetString(StringTable.ReadString(30621), resourceCulture);
            }
        }

        internal static string BurnCompletedString {
            get {
                return ResourceManager.GetString(StringTable.ReadString(30644), resourceCulture);
            }
        }

        internal static string BurnProgressString {
            get {
                return ResourceManager.GetString(StringTable.ReadString(30683), resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap cd_into {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(30720), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap cd_into1 {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(30735), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap cd_into2 {
            get {
                object obj = ResourceManager.GetObject(StringTable.ReadString(30752), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string CDNotWritableString {
            get {
                return ResourceManager.GetString(StringTable.ReadString(30769), resourceCulture);
            }
        }

        internal static string ClientNotFoundString {
            get {
                return ResourceManager.GetString(StringTable.ReadString(30808), resourceCulture);
            }
        }

        internal static string ClosingDiscString {
            get {
                return ResourceManager.GetString(StringTable.ReadString(30849), resourceCulture);
            }
        }

        internal static string Costituzione {
            get {
                return ResourceManager.GetString(StringTable.ReadString(30884), resourceCulture);
            }
        }

        internal static string CreatingAppointmentString {
            get {
                return ResourceManager.GetString(StringTable.ReadString(30909), resourceCulture);
            }
        }

        internal static string CreatingClientString {
            get {
                return ResourceManager.GetString(StringTable.ReadString(30960), resourceCulture);
            }
        }

        internal static string DatabaseUpdates1_6 {
            get {
                return ResourceManager.GetString(StringTable.ReadString(31001), resourceCulture);
            }
        }

        internal static string DefaultCustomIconsMeaning {
            get {
                return ResourceManager.GetString(StringTable.ReadString(31038), resourceCulture);
            }
        }

        internal static string DeletingAppointmentString {
            get {
                return ResourceManager.GetString(StringTable.ReadString(31089), resourceCulture);
            }
        }

        internal static string Esame_istopatologico {
            get {
                return ResourceManager.GetString(StringTable.ReadString(31140), resourceCulture);
            }
        }

        internal static string esame_micologico_1 {
            get {
                return ResourceManager.GetString(StringTable.ReadString(31181), resourceCulture);
            }
        }

        internal static string esame_micologico_2 {
            get {
                return ResourceManager.GetString(StringTable.ReadString(31218), resourceCulture);
            }
        }

        internal static string FindAppointmentsString {
            get {
                return ResourceManager.GetString(StringTable.ReadString(31255), resourceCulture);
            }
        }

        internal static string FirstRoleCreation {
            get {
                return ResourceManager.GetString(StringTable.ReadString(31300), resourceCulture);
            }
        }

        internal static string FirstUpdateServerString {
            get {
                return ResourceManager.GetString(StringTable.ReadString(31335), resourceCulture);
            }
        }

        internal static string FreeDiscSpaceString {
            get {
                return ResourceManager.GetString(StringTable.ReadString(31382), resourceCulture);
            }
        }

        internal static string FrequentBackupError {
            get {
                return ResourceManager.GetString(StringTable.ReadString(31421), resourceCulture);
            }
        }

        internal static string grantProfileAndAssembly {
            get {
                return ResourceManager.GetString(StringTable.ReadString(31460), resourceCulture);
            }
        }

        internal static string GuarigioneConPostumi {
            get {
                return ResourceManager.GetString(StringTable.ReadString(31507), resourceCulture);
            }
        }

        internal static string GuarigioneNoPostumi {
            get {
                return ResourceManager.GetString(StringTable.ReadString(31548), resourceCulture);
            }
        }

        internal static string InailApertura {
            get {
                return ResourceManager.GetString(StringTable.ReadString(31587), resourceCulture);
            }
        }

        internal static string InailChiusura {
            get {
                return ResourceManager.GetString(StringTable.ReadString(31614), resourceCulture);
            }
        }

        internal static string InailContinuazione {
            get {
                return ResourceManager.GetString(StringTable.ReadString(31641), resourceCulture);
            }
        }

        internal static string InsertCDString {
            get {
                return ResourceManager.GetString(StringTable.ReadString(31678), resourceCulture);
            }
        }

        internal static string InsertNextCDString {
            get {
                return ResourceManager.GetString(StringTable.ReadString(31707), resourceCulture);
            }
        }

        internal static string InstalledCustomFormsTable {
            get {
                return ResourceManager.GetString(StringTable.ReadString(31744), resourceCulture);
            }
        }

        internal static string LoadingAppointmentsString {
            get {
                return ResourceManager.GetString(StringTable.ReadString(31795), resourceCulture);
            }
        }

        internal static string ModifyingAppointmentString {
            get {
                return ResourceManager.GetString(StringTable.ReadString(31846), resourceCulture);
            }
        }

        internal static string NoAdminPasswordString {
            get {
                return ResourceManager.GetString(StringTable.ReadString(31899), resourceCulture);
            }
        }

        internal static string Notifica_malattia_infettiva {
            get {
                return ResourceManager.GetString(StringTable.ReadString(31942), resourceCulture);
            }
        }

        internal static string OtherDoctors {
            get {
                return ResourceManager.GetString(StringTable.ReadString(31997), resourceCulture);
            }
        }

        internal static string OtherRolesCreation {
            get {
                return ResourceManager.GetString(StringTable.ReadString(32022), resourceCulture);
            }
        }

        internal static string Permesso {
            get {
                return ResourceManager.GetString(StringTable.ReadString(32059), resourceCulture);
            }
        }

        internal static string PreparingBurnString {
            get {
                return ResourceManager.GetString(StringTable.ReadString(32076), resourceCulture);
            }
        }

        internal static string PressBackupString {
            get {
                return ResourceManager.GetString(StringTable.ReadString(32115), resourceCulture);
            }
        }

        internal static string privacyform {
            get {
                return ResourceManager.GetString(StringTable.ReadString(32150), resourceCulture);
            }
        }

        internal static string ReadOnlyWarning {
            get {
                return ResourceManager.GetString(StringTable.ReadString(32173), resourceCulture);
            }
        }

        internal static string SecretaryString {
            get {
                return ResourceManager.GetString(StringTable.ReadString(32204), resourceCulture);
            }
        }

        internal static string SpaceNeededString {
            get {
                return ResourceManager.GetString(StringTable.ReadString(32235), resourceCulture);
            }
        }

        internal static string SportNonAgonistico {
            get {
                return ResourceManager.GetString(StringTable.ReadString(32270), resourceCulture);
            }
        }

        internal static string Update_2100 {
            get {
                return ResourceManager.GetString(StringTable.ReadString(32307), resourceCulture);
            }
        }

        internal static string Update_2210 {
            get {
                return ResourceManager.GetString(StringTable.ReadString(32330), resourceCulture);
            }
        }

        internal static string Update_2220 {
            get {
                return ResourceManager.GetString(StringTable.ReadString(32353), resourceCulture);
            }
        }

        internal static string Update_2230 {
            get {
                return ResourceManager.GetString(StringTable.ReadString(32376), resourceCulture);
            }
        }

        internal static string Update_2300 {
            get {
                return ResourceManager.GetString(StringTable.ReadString(32399), resourceCulture);
            }
        }

        internal static string Update_2302 {
            get {
                return ResourceManager.GetString(StringTable.ReadString(32422), resourceCulture);
            }
        }

        internal static string Update_2303 {
            get {
                return ResourceManager.GetString(StringTable.ReadString(32445), resourceCulture);
            }
        }

        internal static string Update_3200 {
            get {
                return ResourceManager.GetString(StringTable.ReadString(32468), resourceCulture);
            }
        }

        internal static string Update_3210 {
            get {
                return ResourceManager.GetString(StringTable.ReadString(32491), resourceCulture);
            }
        }

        internal static string Update_3330 {
            get {
                return ResourceManager.GetString(StringTable.ReadString(32514), resourceCulture);
            }
        }

        internal static string Update_3420_Tasks {
            get {
                return ResourceManager.GetString(StringTable.ReadString(32537), resourceCulture);
            }
        }

        internal static string Update_3420_Users {
            get {
                return ResourceManager.GetString(StringTable.ReadString(32572), resourceCulture);
            }
        }

        internal static string Update_3530 {
            get {
                return ResourceManager.GetString(StringTable.ReadString(32607), resourceCulture);
            }
        }

        internal static string Update_3570 {
            get {
                return ResourceManager.GetString(StringTable.ReadString(32630), resourceCulture);
            }
        }

        internal static string Update_3600 {
            get {
                return ResourceManager.GetString(StringTable.ReadString(32653), resourceCulture);
            }
        }

        internal static string Update_3610 {
            get {
                return ResourceManager.GetString(StringTable.ReadString(32676), resourceCulture);
            }
        }

        internal static string Update_3620 {
            get {
                return ResourceManager.GetString(StringTable.ReadString(32699), resourceCulture);
            }
        }

        internal static string Update_4000 {
            get {
                return ResourceManager.GetString(StringTable.ReadString(32722), resourceCulture);
            }
        }

        internal static string Update_4010 {
            get {
                return ResourceManager.GetString(StringTable.ReadString(32745), resourceCulture);
            }
        }

        internal static string Update_4100_AppointmentBills {
            get {
                return ResourceManager.GetString(StringTable.ReadString(32768), resourceCulture);
            }
        }

        internal static string Update_4100_DiscountedPrices {
            get {
                return ResourceManager.GetString(StringTable.ReadString(32825), resourceCulture);
            }
        }

        internal static string Update_4100_Options {
            get {
                return ResourceManager.GetString(StringTable.ReadString(32882), resourceCulture);
            }
        }

        internal static string update_4100_Security {
            get {
                return ResourceManager.GetString(StringTable.ReadString(32921), resourceCulture);
            }
        }

        internal static string update_4100_Security2 {
            get {
                return ResourceManager.GetString(StringTable.ReadString(32962), resourceCulture);
            }
        }

        internal static string Update_4110_DatabaseLog {
            get {
                return ResourceManager.GetString(StringTable.ReadString(33005), resourceCulture);
            }
        }

        internal static string Update_4122_TaskDisabling {
            get {
                return ResourceManager.GetString(StringTable.ReadString(33052), resourceCulture);
            }
        }

        internal static string Update_4129 {
            get {
                return ResourceManager.GetString(StringTable.ReadString(33103), resourceCulture);
            }
        }

        internal static string Update_4129b {
            get {
                return ResourceManager.GetString(StringTable.ReadString(33126), resourceCulture);
            }
        }

        internal static string Update_4131 {
            get {
                return ResourceManager.GetString(StringTable.ReadString(33151), resourceCulture);
            }
        }

        internal static string Update_4200 {
            get {
                return ResourceManager.GetString(StringTable.ReadString(33174), resourceCulture);
            }
        }

        internal static string Update_4201 {
            get {
                return ResourceManager.GetString(StringTable.ReadString(33197), resourceCulture);
            }
        }

        internal static string Update_4220 {
            get {
                return ResourceManager.GetString(StringTable.ReadString(33220), resourceCulture);
            }
        }

        internal static string Update_4300 {
            get {
                return ResourceManager.GetString(StringTable.ReadString(33243), resourceCulture);
            }
        }

        internal static string Update_4320 {
            get {
                return ResourceManager.GetString(StringTable.ReadString(33266), resourceCulture);
            }
        }

        internal static string Update_4340 {
            get {
                return ResourceManager.GetString(StringTable.ReadString(33289), resourceCulture);
            }
        }

        internal static string Update_4400 {
            get {
                return ResourceManager.GetString(StringTable.ReadString(33312), resourceCulture);
            }
        }

        internal static string Update_4401 {
            get {
                return ResourceManager.GetString(StringTable.ReadString(33335), resourceCulture);
            }
        }

        internal static string Update_4410 {
            get {
                return ResourceManager.GetString(StringTable.ReadString(33358), resourceCulture);
            }
        }

        internal static string Update_4420 {
            get {
                return ResourceManager.GetString(StringTable.ReadString(33381), resourceCulture);
            }
        }

        internal static string Update_4500 {
            get {
                return ResourceManager.GetString(StringTable.ReadString(33404), resourceCulture);
            }
        }

        internal static string Update_4503 {
            get {
                return ResourceManager.GetString(StringTable.ReadString(33427), resourceCulture);
            }
        }

        internal static string Update_4510 {
            get {
                return ResourceManager.GetString(StringTable.ReadString(33450), resourceCulture);
            }
        }

        internal static string Update_5111 {
            get {
                return ResourceManager.GetString(StringTable.ReadString(33473), resourceCulture);
            }
        }

        internal static string Update_5111_AppointmentCompleteView {
            get {
                return ResourceManager.GetString(StringTable.ReadString(33496), resourceCulture);
            }
        }

        internal static string Update_5111_Lab {
            get {
                return ResourceManager.GetString(StringTable.ReadString(33567), resourceCulture);
            }
        }

        internal static string Update_5111_WarehouseFix {
            get {
                return ResourceManager.GetString(StringTable.ReadString(33598), resourceCulture);
            }
        }

        internal static string Update_5200 {
            get {
                return ResourceManager.GetString(StringTable.ReadString(33647), resourceCulture);
            }
        }

        internal static string Update_5200_LocationGroup {
            get {
                return ResourceManager.GetString(StringTable.ReadString(33670), resourceCulture);
            }
        }

        internal static string Update_5300 {
            get {
                return ResourceManager.GetString(StringTable.ReadString(33721), resourceCulture);
            }
        }

        internal static string Update_5350 {
            get {
                return ResourceManager.GetString(StringTable.ReadString(33744), resourceCulture);
            }
        }

        internal static string Update_5351 {
            get {
                return ResourceManager.GetString(StringTable.ReadString(33767), resourceCulture);
            }
        }

        internal static string Update_6010 {
            get {
                return ResourceManager.GetString(StringTable.ReadString(33790), resourceCulture);
            }
        }

        internal static string Update_6100 {
            get {
                return ResourceManager.GetString(StringTable.ReadString(33813), resourceCulture);
            }
        }

        internal static string Update_6200 {
            get {
                return ResourceManager.GetString(StringTable.ReadString(33836), resourceCulture);
            }
        }

        internal static string Update_6300 {
            get {
                return ResourceManager.GetString(StringTable.ReadString(33859), resourceCulture);
            }
        }

        internal static string Update_6380 {
            get {
                return ResourceManager.GetString(StringTable.ReadString(33882), resourceCulture);
            }
        }

        internal static string Update_6381 {
            get {
                return ResourceManager.GetString(StringTable.ReadString(33905), resourceCulture);
            }
        }

        internal static string Update_6420 {
            get {
                return ResourceManager.GetString(StringTable.ReadString(33928), resourceCulture);
            }
        }

        internal static string Update_6437 {
            get {
                return ResourceManager.GetString(StringTable.ReadString(33951), resourceCulture);
            }
        }

        internal static string Update_6440 {
            get {
                return ResourceManager.GetString(StringTable.ReadString(33974), resourceCulture);
            }
        }

        internal static string Update_70102 {
            get {
                return ResourceManager.GetString(StringTable.ReadString(33997), resourceCulture);
            }
        }

        internal static string Update_70110 {
            get {
                return ResourceManager.GetString(StringTable.ReadString(34022), resourceCulture);
            }
        }

        internal static string Update_70120 {
            get {
                return ResourceManager.GetString(StringTable.ReadString(34047), resourceCulture);
            }
        }

        internal static string Update_7040 {
            get {
                return ResourceManager.GetString(StringTable.ReadString(34072), resourceCulture);
            }
        }

        internal static string Update_7050 {
            get {
                return ResourceManager.GetString(StringTable.ReadString(34095), resourceCulture);
            }
        }

        internal static string Update_7053 {
            get {
                return ResourceManager.GetString(StringTable.ReadString(34118), resourceCulture);
            }
        }

        internal static string Update_7062 {
            get {
                return ResourceManager.GetString(StringTable.ReadString(34141), resourceCulture);
            }
        }

        internal static string Update_7080 {
            get {
                return ResourceManager.GetString(StringTable.ReadString(34164), resourceCulture);
            }
        }

        internal static string Update_7095 {
            get {
                return ResourceManager.GetString(StringTable.ReadString(34187), resourceCulture);
            }
        }

        internal static string Update_7100 {
            get {
                return ResourceManager.GetString(StringTable.ReadString(34210), resourceCulture);
            }
        }
        
        internal static string UpdateTitleString {
            get {
                return ResourceManager.GetString(StringTable.ReadString(34233), resourceCulture);
            }
        }

        internal static string UpdateWarningString {
            get {
                return ResourceManager.GetString(StringTable.ReadString(34268), resourceCulture);
            }
        }

        internal static string WhileUpdatingString {
            get {
                return ResourceManager.GetString(StringTable.ReadString(34307), resourceCulture);
            }
        }

        internal static string CDNotPresentString {
            get {
                return ResourceManager.GetString("CDNotPresentString", resourceCulture);
            }
        }

        internal static string CouldntSign {
            get {
                return ResourceManager.GetString("CouldntSign", resourceCulture);
            }
        }

        internal static string DicomError {
            get {
                return ResourceManager.GetString("DicomError", resourceCulture);
            }
        }

        internal static string ErrorString {
            get {
                return ResourceManager.GetString("ErrorString", resourceCulture);
            }
        }

        internal static string MedicalVisitControl_btnSignDocument {
            get {
                return ResourceManager.GetString("MedicalVisitControl_btnSignDocument", resourceCulture);
            }
        }

        internal static string UnknownString {
            get {
                return ResourceManager.GetString("UnknownString", resourceCulture);
            }
        }

        internal static string UpdateBase_3_5_57_0 {
            get {
                return ResourceManager.GetString("UpdateBase_3_5_57_0", resourceCulture);
            }
        }

        internal static string UpdateBase_3_5_711_0 {
            get {
                return ResourceManager.GetString("UpdateBase_3_5_711_0", resourceCulture);
            }
        }

        internal static string Update_3_5_4_0_Prestations_Remedes_RemisesPoids {
            get {
                return ResourceManager.GetString("Update_3_5_4_0_Prestations_Remedes_RemisesPoids", resourceCulture);
            }
        }

        internal static string Update_3_5_4_0_VisiteR {
            get {
                return ResourceManager.GetString("Update_3_5_4_0_VisiteR", resourceCulture);
            }
        }

        internal static string Update_3_5_6_0_Inscriptions_Etablissement {
            get {
                return ResourceManager.GetString("Update_3_5_6_0_Inscriptions_Etablissement", resourceCulture);
            }
        }

        internal static string Update_3_7_0_InsurancePrices {
            get {
                return ResourceManager.GetString("Update_3_7_0_InsurancePrices", resourceCulture);
            }
        }

        internal static string Update_3_7_0_InsuranceTypesUpdate {
            get {
                return ResourceManager.GetString("Update_3_7_0_InsuranceTypesUpdate", resourceCulture);
            }
        }

        internal static string Update_3_7_0_Prices_CompareMoneyTypesCases {
            get {
                return ResourceManager.GetString("Update_3_7_0_Prices_CompareMoneyTypesCases", resourceCulture);
            }
        }

        internal static string Update_3_7_0_Prices_CompareMoneyTypesOperator {
            get {
                return ResourceManager.GetString("Update_3_7_0_Prices_CompareMoneyTypesOperator", resourceCulture);
            }
        }

        internal static string UpdatesBases_3_5_5_0_Relances {
            get {
                return ResourceManager.GetString("UpdatesBases_3_5_5_0_Relances", resourceCulture);
            }
        }

        internal static string UpdatesBases_3_5_5_8_Etablissement {
            get {
                return ResourceManager.GetString("UpdatesBases_3_5_5_8_Etablissement", resourceCulture);
            }
        }

        internal static string UpdatesBases_3_5_6_0_Inscriptions {
            get {
                return ResourceManager.GetString("UpdatesBases_3_5_6_0_Inscriptions", resourceCulture);
            }
        }
    }
}
