namespace Brividor.ScheduleDatabaseLibrary {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    ///   The SQL of the schedule database; {0} is the doctor's appointments (or colours) table.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ScheduleDatabaseResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ScheduleDatabaseResources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Brividor.ScheduleDatabaseLibrary.ScheduleDatabaseResources", typeof(ScheduleDatabaseResources).Assembly);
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
        ///   Looks up a localized string similar to DELETE FROM {0} WHERE AppointmentID = @ID.
        /// </summary>
        internal static string appDeleteText {
            get {
                return ResourceManager.GetString("appDeleteText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to INSERT INTO {0} (DoctorIndex, ClientID, DateAndTime, DurationMinutes, Description, CustomColourID, CustomIconID, LocationID, TimeType, CreationDateTime, BillID, BillToClientID, InternetBooking) VALUES (@DoctorIndex, @ClientID, @Date, @Minutes, @Description, @CustomColourID, @CustomIconID, @LocationID, @TimeType, @CreationDateTime, @BillID, @BillToPatientID, @InternetBooking);.
        /// </summary>
        internal static string appInsertText {
            get {
                return ResourceManager.GetString("appInsertText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  SET @NewID = SCOPE_IDENTITY();.
        /// </summary>
        internal static string appInsertText2 {
            get {
                return ResourceManager.GetString("appInsertText2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SELECT AppointmentID AS ID, DoctorIndex, ClientID, DateAndTime AS [DateTime], DurationMinutes, Description, CustomColourID, CustomIconID, LocationID, TimeType, SmsScheduled, CreationDateTime, BillID, BillToClientID, InternetBooking FROM {0} WHERE ClientID = @ClientID.
        /// </summary>
        internal static string appSelectByClientText {
            get {
                return ResourceManager.GetString("appSelectByClientText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SELECT AppointmentID AS ID, DoctorIndex, ClientID, DateAndTime AS [DateTime], DurationMinutes, Description, CustomColourID, CustomIconID, LocationID, TimeType, SmsScheduled, CreationDateTime, BillID, BillToClientID, InternetBooking FROM {0} WHERE DateAndTime &gt;= @Date1 AND DateAndTime &lt; @Date2.
        /// </summary>
        internal static string appSelectByDateText {
            get {
                return ResourceManager.GetString("appSelectByDateText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SELECT AppointmentID AS ID, DoctorIndex, ClientID, DateAndTime AS [DateTime], DurationMinutes, Description, CustomColourID, CustomIconID, LocationID, TimeType, SmsScheduled, CreationDateTime, BillID, BillToClientID, InternetBooking FROM {0} WHERE AppointmentID = @ID.
        /// </summary>
        internal static string appSelectByIDText {
            get {
                return ResourceManager.GetString("appSelectByIDText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to UPDATE {0} SET ClientID = @ClientID, DateAndTime = @Date, DurationMinutes = @Minutes, Description = @Description, CustomColourID = @CustomColourID, CustomIconID = @CustomIconID, LocationID = @LocationID, TimeType = @TimeType, CreationDateTime = @CreationDateTime, BillID = @BillID, BillToClientID = @BillToPatientID, InternetBooking = @InternetBooking WHERE AppointmentID = @ID.
        /// </summary>
        internal static string appUpdateText {
            get {
                return ResourceManager.GetString("appUpdateText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SELECT A.AppointmentID AS ID, P.PrestationInAppointmentID AS PrestationInAppID, A.ClientID, A.DateAndTime AS [DateTime], P.ScheduleTaskID AS PreviousScheduleTaskID FROM {0} A INNER JOIN {3} P ON P.AppointmentID = A.AppointmentID WHERE P.ScheduleTaskID IS NOT NULL AND P.ScheduleTaskID &lt;&gt; 0 AND A.DateAndTime &gt;= '{1}' AND A.DateAndTime &lt;= '{2}'.
        /// </summary>
        internal static string CheckPendingScheduleTasks_Begin {
            get {
                return ResourceManager.GetString("CheckPendingScheduleTasks_Begin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  AND A.ClientID = {0}.
        /// </summary>
        internal static string CheckPendingScheduleTasks_ClientIDFilter {
            get {
                return ResourceManager.GetString("CheckPendingScheduleTasks_ClientIDFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to yyyy'-'MM'-'dd'T'HH':'mm':'ss.
        /// </summary>
        internal static string CheckPendingScheduleTasks_DateFormat {
            get {
                return ResourceManager.GetString("CheckPendingScheduleTasks_DateFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  AND P.ScheduleTaskID IN ({0}).
        /// </summary>
        internal static string CheckPendingScheduleTasks_FilterScheduleID {
            get {
                return ResourceManager.GetString("CheckPendingScheduleTasks_FilterScheduleID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SELECT TOP 1 A.AppointmentID FROM {0} A INNER JOIN {5} P ON P.AppointmentID = A.AppointmentID WHERE P.ScheduleTaskID = {1} AND A.ClientID = {2} AND A.DateAndTime &gt;= '{3}' AND A.DateAndTime &lt;= '{4}'.
        /// </summary>
        internal static string CheckPendingScheduleTasks_NoMorePrestationsSince {
            get {
                return ResourceManager.GetString("CheckPendingScheduleTasks_NoMorePrestationsSince", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to UPDATE {0} SET BillID = NULL WHERE BillID = {1}.
        /// </summary>
        internal static string ClearBillIDText {
            get {
                return ResourceManager.GetString("ClearBillIDText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to BillID &gt; 0 AND .
        /// </summary>
        internal static string findAppointments_AlreadyBilledQueryPart {
            get {
                return ResourceManager.GetString("findAppointments_AlreadyBilledQueryPart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (BillToClientID IS NULL OR BillToClientID = 0) AND .
        /// </summary>
        internal static string findAppointments_AutomatedBillingOnly {
            get {
                return ResourceManager.GetString("findAppointments_AutomatedBillingOnly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ClientID = {0} AND .
        /// </summary>
        internal static string findAppointments_ClientIDQueryPart {
            get {
                return ResourceManager.GetString("findAppointments_ClientIDQueryPart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (DateAndTime - CreationDateTime) &lt;= '{0:yyyy'-'MM'-'dd'T'HH':'mm':'ss}' AND .
        /// </summary>
        internal static string findAppointments_CreationNewerThan {
            get {
                return ResourceManager.GetString("findAppointments_CreationNewerThan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (DateAndTime - CreationDateTime) &gt;= '{0:yyyy'-'MM'-'dd'T'HH':'mm':'ss}' AND .
        /// </summary>
        internal static string findAppointments_CreationOlderThan {
            get {
                return ResourceManager.GetString("findAppointments_CreationOlderThan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CreationDateTime &gt;= '{0:yyyy'-'MM'-'dd'T'HH':'mm':'ss}' AND CreationDateTime &lt;= '{1:yyyy'-'MM'-'dd'T'HH':'mm':'ss}' AND .
        /// </summary>
        internal static string findAppointments_CreationTimeIntervalQueryPart {
            get {
                return ResourceManager.GetString("findAppointments_CreationTimeIntervalQueryPart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CustomColourID = {0} AND .
        /// </summary>
        internal static string findAppointments_CustomColourQueryPart {
            get {
                return ResourceManager.GetString("findAppointments_CustomColourQueryPart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Description LIKE '%{0}%' AND .
        /// </summary>
        internal static string findAppointments_DescriptionContainsQueryPart {
            get {
                return ResourceManager.GetString("findAppointments_DescriptionContainsQueryPart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DurationMinutes &gt;= {0} AND DurationMinutes &lt;= {1} AND .
        /// </summary>
        internal static string findAppointments_DurationMinutesQueryPart {
            get {
                return ResourceManager.GetString("findAppointments_DurationMinutesQueryPart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to BillID = {0} AND .
        /// </summary>
        internal static string findAppointments_HasBillIDQueryPart {
            get {
                return ResourceManager.GetString("findAppointments_HasBillIDQueryPart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to InternetBooking = {0} AND .
        /// </summary>
        internal static string findAppointments_InternetBookingState {
            get {
                return ResourceManager.GetString("findAppointments_InternetBookingState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LocationID = {0} AND .
        /// </summary>
        internal static string findAppointments_LocationIDQueryPart {
            get {
                return ResourceManager.GetString("findAppointments_LocationIDQueryPart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to BillToClientID &gt; 0 AND .
        /// </summary>
        internal static string findAppointments_ManualBillingOnly {
            get {
                return ResourceManager.GetString("findAppointments_ManualBillingOnly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (BillID IS NULL OR BillID = 0) AND .
        /// </summary>
        internal static string findAppointments_NotBilledQueryPart {
            get {
                return ResourceManager.GetString("findAppointments_NotBilledQueryPart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SELECT AppointmentID AS ID, DoctorIndex, ClientID, DateAndTime AS [DateTime], DurationMinutes, Description, CustomColourID, CustomIconID, LocationID, TimeType, SmsScheduled, CreationDateTime, BillID, BillToClientID, InternetBooking FROM {0} WHERE (AppointmentID IN (SELECT AppointmentID FROM PrestationsInAppointments.
        /// </summary>
        internal static string findAppointments_PrestationIDQueryPart {
            get {
                return ResourceManager.GetString("findAppointments_PrestationIDQueryPart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ) AND .
        /// </summary>
        internal static string findAppointments_PrestationIDQueryPart_END {
            get {
                return ResourceManager.GetString("findAppointments_PrestationIDQueryPart_END", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  WHERE PrestationID IN ({0}).
        /// </summary>
        internal static string findAppointments_PrestationIDQueryPart_WHERE {
            get {
                return ResourceManager.GetString("findAppointments_PrestationIDQueryPart_WHERE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SELECT AppointmentID AS ID, DoctorIndex, ClientID, DateAndTime AS [DateTime], DurationMinutes, Description, CustomColourID, CustomIconID, LocationID, TimeType, SmsScheduled, CreationDateTime, BillID, BillToClientID, InternetBooking FROM {0} WHERE .
        /// </summary>
        internal static string findAppointments_SELECT {
            get {
                return ResourceManager.GetString("findAppointments_SELECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DateAndTime &gt;= '{0:yyyy'-'MM'-'dd'T'HH':'mm':'ss}' AND DateAndTime &lt;= '{1:yyyy'-'MM'-'dd'T'HH':'mm':'ss}' AND .
        /// </summary>
        internal static string findAppointments_TimeIntervalQueryPart {
            get {
                return ResourceManager.GetString("findAppointments_TimeIntervalQueryPart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SELECT C.ClientID, C.Surname, C.Name, C.BirthDate, C.CreationDate AS FirstVisitDate, C.PaintColour AS BackFillColourARGB FROM Clients C WHERE C.ClientID &lt;&gt; 0 AND NOT EXISTS (SELECT A.AppointmentID FROM {0} A WHERE A.ClientID = C.ClientID AND A.TimeType = 0 AND A.DateAndTime &gt;= @Date) ORDER BY C.Surname, C.Name.
        /// </summary>
        internal static string FindPatientsWithoutAppointmentsSince {
            get {
                return ResourceManager.GetString("FindPatientsWithoutAppointmentsSince", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SELECT COUNT(*) FROM Appointments WHERE ClientID = @ClientID AND DateAndTime = @Date AND AppointmentID &lt;&gt; @ID AND TimeType = 0.
        /// </summary>
        internal static string FindSamePatienAndDateTimeApp {
            get {
                return ResourceManager.GetString("FindSamePatienAndDateTimeApp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to INSERT INTO {0} (DoctorIndex, Meaning, BackFillColourARGB, BorderColourARGB, BoxHatchStyle, ForeFillColourARGB, DefaultForDoctorIndex) VALUES (@DoctorIndex, @Meaning, @BackFillColourARGB, @BorderColourARGB, @BoxHatchStyle, @ForeFillColourARGB, @DefaultForDoctorIndex); SET @NewID = SCOPE_IDENTITY();.
        /// </summary>
        internal static string insertIntoColoursText {
            get {
                return ResourceManager.GetString("insertIntoColoursText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SELECT AppointmentID, DateAndTime, DurationMinutes, Description, LocationID FROM {0} WHERE TimeType = 1 AND DoctorIndex = @DoctorIndex AND LocationID = @LocationID AND DateAndTime &gt;= GETDATE() ORDER BY DateAndTime.
        /// </summary>
        internal static string JoinAllFutureOverlappingUnavailTimes {
            get {
                return ResourceManager.GetString("JoinAllFutureOverlappingUnavailTimes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ClientID = {0}.
        /// </summary>
        internal static string selectByClientIDText {
            get {
                return ResourceManager.GetString("selectByClientIDText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [DateTime] &gt;= #{0:yyyy'-'MM'-'dd'T'HH':'mm':'ss}# AND [DateTime] &lt; #{1:yyyy'-'MM'-'dd'T'HH':'mm':'ss}#.
        /// </summary>
        internal static string selectByDateText {
            get {
                return ResourceManager.GetString("selectByDateText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ID = {0}.
        /// </summary>
        internal static string selectByIDText {
            get {
                return ResourceManager.GetString("selectByIDText", resourceCulture);
            }
        }
    }
}
