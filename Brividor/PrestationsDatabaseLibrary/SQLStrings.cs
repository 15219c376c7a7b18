namespace PrestationsDatabaseLibrary
{
    /// <summary>
    /// SQL of the schedule tasks, prestation availabilities and doctor fees, with the parameters
    /// that PrestationsDatabase gives each statement. ScheduleTasks keeps the parent task in Temp1,
    /// the interval in Temp2 and the repeat interval in Temp3.
    /// </summary>
    internal static class SQLStrings
    {
        internal const string UpdateSchedulesOnline_Insert =
            "INSERT INTO ScheduleTasks (ScheduleID, PrestationID, Temp1, Temp2, Temp3, Notes, DoNotBill) "
            + "VALUES (@ScheduleID, @PrestationID, @Temp1, @Temp2, @Temp3, @Notes, @DoNotBill); "
            + "SELECT CAST(SCOPE_IDENTITY() AS int);";

        internal const string UpdateSchedulesOnline_Update =
            "UPDATE ScheduleTasks SET ScheduleID = @ScheduleID, PrestationID = @PrestationID, Temp1 = @Temp1, Temp2 = @Temp2, "
            + "Temp3 = @Temp3, Notes = @Notes, DoNotBill = @DoNotBill WHERE ID = @ID;";

        /// <summary>
        /// The parameter is named @ScheduleID but carries the task's own ID.
        /// </summary>
        internal const string UpdateSchedulesOnline_Delete =
            "DELETE FROM ScheduleTasks WHERE ID = @ScheduleID;";

        /// <summary>
        /// Removes every availability of the prestation.
        /// </summary>
        internal const string SavePrestationAvailabilities_Delete =
            "DELETE FROM PrestationAvailabilities WHERE PrestationID = @PrestationID;";

        internal const string SavePrestationAvailabilities_Insert =
            "INSERT INTO PrestationAvailabilities (PrestationID, DateAndTime, DayOfTheWeek, Duration, Location, Notes) "
            + "VALUES (@PrestationID, @DateAndTime, @DayOfTheWeek, @Duration, @Location, @Notes); "
            + "SELECT CAST(SCOPE_IDENTITY() AS int);";

        /// <summary>
        /// The fee stored for one prestation of an appointment.
        /// </summary>
        internal const string GetDoctorFee =
            "SELECT * FROM DoctorFees WHERE ReferenceID = @PrestationInAppID;";

        internal const string LoadSchedules =
            "SELECT * FROM Schedules;";

        internal const string LoadScheduleTasks =
            "SELECT * FROM ScheduleTasks;";
    }
}
