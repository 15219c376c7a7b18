/*
 * Persists and reads schedules with their tasks, prestation availabilities and doctor fees, and
 * opens the dialogs that pick a schedule or a task. Schedules and tasks are read in one pass into
 * cachedSchedules, which the schedule lookups load on first use. Saving walks the DatabaseAction
 * flags: it writes schedules first so that new tasks can take the real schedule IDs, then writes
 * the tasks, then reloads the cache. Availabilities and schedule tasks go through the shared
 * connection field, while schedule saving, schedule loading and fee lookup open connections of
 * their own. A doctor fee is read from the database when the appointment and prestation are saved,
 * and is otherwise computed from the doctor's fee method.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using Brividor.Prestations;
using Brividor.Prestations.PanelLibrary;
using Brividor.GenericDatabaseLibrary;
using Brividor.VelriTra;
using Brividor.AppointmentClassLibrary;

namespace PrestationsDatabaseLibrary
{
    public partial class PrestationsDatabase : IPrestationsDatabase, IPrestationsSupplier, ICustomListsDatabase, ICustomListSupplier
    {
        //Prestations
        private void SaveScheduleTasks(List<ScheduleTask> allScheduleTasks)
        {
            // Writes each task by its DatabaseAction flag through the shared connection field,
            // opening it for each task and closing it after. The connection must therefore be
            // closed on entry, or the first Open throws.
            foreach (ScheduleTask scheduleTask in allScheduleTasks)
            {
                SqlCommand sqlCommand = null;
                switch (scheduleTask.DatabaseAction)
                {
                    case DatabaseAction.INSERT:
                        // The insert returns the new identity. The task's ID from before the
                        // insert is kept so that links to it can be redirected.
                        sqlCommand = new SqlCommand(SQLStrings.UpdateSchedulesOnline_Insert, connection);
                        sqlCommand.Parameters.AddWithValue("@ScheduleID", scheduleTask.ScheduleID);
                        sqlCommand.Parameters.AddWithValue("@PrestationID", scheduleTask.PrestationID);
                        // The Temp1, Temp2 and Temp3 columns hold PreviousScheduleTaskID,
                        // IntervalDays and RepeatsInDays, the same mapping that LoadSchedules
                        // reads back.
                        var temp1Parameter = sqlCommand.Parameters.AddWithValue("@Temp1", scheduleTask.PreviousScheduleTaskID);
                        var temp2Parameter = sqlCommand.Parameters.AddWithValue("@Temp2", scheduleTask.IntervalDays);
                        var temp3Parameter = sqlCommand.Parameters.AddWithValue("@Temp3", scheduleTask.RepeatsInDays);
                        var notesParameter = sqlCommand.Parameters.AddWithValue("@Notes", scheduleTask.Notes);
                        sqlCommand.Parameters.AddWithValue("@DoNotBill", scheduleTask.DoNotBill);
                        connection.Open();
                        int prevSTID = scheduleTask.ID;
                        scheduleTask.ID = Convert.ToInt32(sqlCommand.ExecuteScalar());
                        // Every task in the list whose PreviousScheduleTaskID pointed at the old
                        // ID now points at the new one. For example, a follower linked to -3 is
                        // relinked to 57 when the insert returns 57.
                        for (int i = 0; i < allScheduleTasks.Count; i++)
                        {
                            if (allScheduleTasks[i].PreviousScheduleTaskID == prevSTID)
                                allScheduleTasks[i].PreviousScheduleTaskID = scheduleTask.ID;
                        }
                        break;
                    case DatabaseAction.UPDATE:
                        sqlCommand = new SqlCommand(SQLStrings.UpdateSchedulesOnline_Update, connection);
                        var scheduleIDParameter = sqlCommand.Parameters.AddWithValue("@ScheduleID", scheduleTask.ScheduleID);
                        var prestationIDParameter = sqlCommand.Parameters.AddWithValue("@PrestationID", scheduleTask.PrestationID);
                        var previousScheduleTaskIDParameter = sqlCommand.Parameters.AddWithValue("@Temp1", scheduleTask.PreviousScheduleTaskID);
                        var intervalDaysParameter = sqlCommand.Parameters.AddWithValue("@Temp2", scheduleTask.IntervalDays);
                        var repeatsInDaysParameter = sqlCommand.Parameters.AddWithValue("@Temp3", scheduleTask.RepeatsInDays);
                        var notesParameter2 = sqlCommand.Parameters.AddWithValue("@Notes", scheduleTask.Notes);
                        var doNotBillParameter = sqlCommand.Parameters.AddWithValue("@DoNotBill", scheduleTask.DoNotBill);
                        var idParameter = sqlCommand.Parameters.AddWithValue("@ID", scheduleTask.ID);
                        connection.Open();
                        int rowsAffected = sqlCommand.ExecuteNonQuery();
                        break;
                    case DatabaseAction.DELETE:
                        sqlCommand = new SqlCommand(SQLStrings.UpdateSchedulesOnline_Delete, connection);
                        // The task's own ID is passed under the @ScheduleID name that the delete
                        // statement uses.
                        sqlCommand.Parameters.AddWithValue("@ScheduleID", scheduleTask.ID);
                        connection.Open();
                        int rowsAffected2 = sqlCommand.ExecuteNonQuery();
                        break;
                    case DatabaseAction.NONE:
                        // continue skips the flag reset and the close below, since nothing was
                        // opened for an unchanged task.
                        continue;
                }
                // Clearing the flag means that saving the same objects again writes nothing.
                scheduleTask.DatabaseAction = DatabaseAction.NONE;
                if (sqlCommand != null)
                {
                    // Closing here is what lets the next task's Open succeed.
                    sqlCommand.Connection.Close();
                    sqlCommand.Dispose();
                }
            }
            //refresh local schedules
            List<Schedule> newSchedules = LoadSchedules(true);
        }
        /// <summary>
        /// Writes the schedules as the schedules dialog marked them (a new one carries a temporary
        /// negative ID until it is inserted), with their tasks; a deleted schedule takes its tasks
        /// with it. The cached schedules are reloaded.
        /// </summary>
        public void SaveSchedules(List<Schedule> schedules)
        {
            List<ScheduleTask> allScheduleTasks = new List<ScheduleTask>();
            // Schedules use their own connection, opened once for all of them. It is closed when
            // the using block ends, before the tasks are saved through the shared connection.
            using (SqlConnection scheduleConnection = mainDatabase.CreateNewConnection())
            {
                scheduleConnection.Open();
                foreach (Schedule schedule in schedules)
                {
                    SqlCommand sqlCommand = null;
                    switch (schedule.DatabaseAction)
                    {
                        case DatabaseAction.INSERT:
                            // The batch inserts and then selects SCOPE_IDENTITY as an int, which
                            // ExecuteScalar below returns as the new ID.
                            sqlCommand = new SqlCommand("INSERT INTO Schedules (Name, Description) VALUES (@Name, @Description); SELECT CAST(SCOPE_IDENTITY() AS int);", scheduleConnection);
                            break;
                        case DatabaseAction.UPDATE:
                            sqlCommand = new SqlCommand("UPDATE Schedules SET Name = @Name, Description = @Description WHERE ID = @ID;", scheduleConnection);
                            break;
                        case DatabaseAction.DELETE:
                            // Tasks are deleted before their schedule in one batch, so no task row
                            // is left referring to a removed schedule.
                            sqlCommand = new SqlCommand("DELETE FROM ScheduleTasks WHERE ScheduleID = @ID; DELETE FROM Schedules WHERE ID = @ID;", scheduleConnection);
                            break;
                    }
                    // A schedule flagged NONE gets no command, but its tasks are still collected
                    // because they carry flags of their own.
                    if (sqlCommand != null)
                    {
                        // All three parameters are added for every statement, and null names and
                        // descriptions are stored as empty strings.
                        sqlCommand.Parameters.AddWithValue("@Name", schedule.Name ?? "");
                        sqlCommand.Parameters.AddWithValue("@Description", schedule.Description ?? "");
                        sqlCommand.Parameters.AddWithValue("@ID", schedule.ID);
                        if (schedule.DatabaseAction == DatabaseAction.INSERT)
                        {
                            // The tasks of a newly inserted schedule still carry its temporary ID,
                            // which is replaced by the real one before they are written.
                            int temporaryID = schedule.ID;
                            schedule.ID = Convert.ToInt32(sqlCommand.ExecuteScalar());
                            foreach (ScheduleTask scheduleTask in schedule.ScheduleTasks)
                            {
                                if (scheduleTask.ScheduleID == temporaryID)
                                    scheduleTask.ScheduleID = schedule.ID;
                            }
                        }
                        else
                        {
                            sqlCommand.ExecuteNonQuery();
                        }
                        sqlCommand.Dispose();
                    }
                    // Tasks of a deleted schedule are not passed on, because the delete batch
                    // above has already removed their rows.
                    if (schedule.DatabaseAction != DatabaseAction.DELETE)
                        allScheduleTasks.AddRange(schedule.ScheduleTasks);
                    schedule.DatabaseAction = DatabaseAction.NONE;
                }
            }
            // Tasks are saved only after every schedule, so each inserted schedule's real ID is
            // already in its tasks.
            SaveScheduleTasks(allScheduleTasks);
        }

        //opens a dialog with all the Schedules
        public Schedule SelectSchedule()
        {
            //with more than one doctor, a schedule can only be selected as all doctors
            if (Doctor.DoctorCount > 1)
            {
                if (CurrentDoctor != Doctor.allDoctors)
                {
                    // The caller gets null, the same as when nothing is picked.
                    DialogResult dialogResult = MessageBox.Show(Properties.Resources.SelectScheduleDoctorWarning);
                    return null;
                }
            }
            if (cachedSchedules == null)
                LoadSchedules(0, false);
            // The dialog receives the cached list itself, along with this database for its
            // lookups.
            SchedulesDialog schedulesDialog = new SchedulesDialog(cachedSchedules, this, false);
            DialogResult result = schedulesDialog.ShowDialog();
            // The selection is returned whatever the dialog result was.
            Schedule selectedSchedule = schedulesDialog.SelectedSchedule;
            schedulesDialog.Dispose();
            return selectedSchedule;
        }

        //needed by the ScheduleDialog to get the Schedule by its ScheduleID from the ScheduleTaskID
        public Schedule GetSchedule(int scheduleID)
        {
            if (cachedSchedules == null)
                LoadSchedules(0, false);
            // Find returns null when no cached schedule has the ID.
            return cachedSchedules.Find(s => s.ID == scheduleID);
        }

        public ScheduleTask SelectScheduleTask(Schedule schedule)
        {
            // Unlike SelectSchedule, this returns the task only when the dialog ends with OK; any
            // other result gives null.
            ScheduleDialog scheduleDialog = new ScheduleDialog(schedule, this, false);
            ScheduleTask scheduleTask = null;
            if (scheduleDialog.ShowDialog() == DialogResult.OK)
            {
                scheduleTask = scheduleDialog.SelectedScheduleTask;
            }
            scheduleDialog.Dispose();
            return scheduleTask;
        }
        //needed by the ScheduleDialog
        public ScheduleTask GetScheduleTask(int scheduleTaskID)
        {
            if (cachedSchedules == null)
                LoadSchedules(0, false);
            // Searches every task of every cached schedule in turn and returns the first whose ID
            // matches, or null.
            foreach (Schedule schedule in cachedSchedules)
            {
                foreach (ScheduleTask scheduleTask in schedule.ScheduleTasks)
                {
                    if (scheduleTask.ID == scheduleTaskID)
                        return scheduleTask;
                }
            }
            return null;
        }

        //Prestation Availabilities
        public void LoadPrestationAvailabilities(Prestation prestation, List<PrestationAvailability> prestationAvailabilities)
        {
            // Reads the availabilities of one prestation and appends them to the caller's list,
            // which is not cleared first.
            SqlCommand sqlCommand = new SqlCommand("SELECT * FROM PrestationAvailabilities WHERE PrestationID = @PrestationID", connection);
            var prestationIDParameter = sqlCommand.Parameters.AddWithValue("@PrestationID", prestation.ID);
            // Locations are loaded before the reader opens. Each row's Location column is a
            // zero-based index into this list, and a value past its end throws.
            List<string> locations = LoadAppointmentLocations();
            bool openedDBNow = false;
            // The shared connection is opened only if it is closed, and closed again only by the
            // call that opened it, so a caller holding it open keeps it open.
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                connection.Open();
                openedDBNow = true;
            }
            SqlDataReader dataReader = sqlCommand.ExecuteReader();
            while (dataReader.Read())
            {
                PrestationAvailability prestationAvailability = new PrestationAvailability
                {
                    ID = (int)dataReader["ID"],
                    PrestationID = prestation.ID,
                    DateAndTime = (DateTime)dataReader["DateAndTime"],
                    Duration = (int)dataReader["Duration"],
                    DayOfTheWeek = (DayOfWeek?)(byte?)GetNullableTypeFromDB(dataReader["DayOfTheWeek"]),
                    LocationIndexBaseZero = (int)dataReader["Location"],
                    LocationString = locations[(int)dataReader["Location"]],
                    Notes = GetNullableStringFromDB(dataReader["Notes"])
                };
                prestationAvailabilities.Add(prestationAvailability);
            }
            dataReader.Close();
            sqlCommand.Dispose();
            if (openedDBNow)
            {
                connection.Close();
            }
        }

        public void SavePrestationAvailabilities(Prestation prestation, List<PrestationAvailability> prestationAvailabilities)
        {
            bool openedDBNow = false;
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                connection.Open();
                openedDBNow = true;
            }
            SqlCommand sqlCommand;
            foreach (PrestationAvailability prestationAvailability in prestationAvailabilities)
            {
                // Deletion takes precedence. An ID of 0 marks a new row, and rows with any other
                // ID that are not flagged for deletion are left as they are.
                if (prestationAvailability.ToDelete)
                {
                    sqlCommand = new SqlCommand("DELETE FROM PrestationAvailabilities WHERE ID = @ID", connection);
                    var prestationIDParameter = sqlCommand.Parameters.AddWithValue("@ID", prestationAvailability.ID);
                    int rowsAffected = sqlCommand.ExecuteNonQuery();
                    sqlCommand.Dispose();
                }
                else if (prestationAvailability.ID == 0)//insert
                {
                    sqlCommand = new SqlCommand(SQLStrings.SavePrestationAvailabilities_Insert, connection);
                    var prestationIDParameter = sqlCommand.Parameters.AddWithValue("@PrestationID", prestationAvailability.PrestationID);
                    var dateAndTimeParameter = sqlCommand.Parameters.AddWithValue("@DateAndTime", prestationAvailability.DateAndTime);
                    // A missing day of the week is written as DBNull, because a null parameter
                    // value would not be sent as SQL NULL.
                    if (prestationAvailability.DayOfTheWeek.HasValue)
                    {
                        var  dayOfTheWeekParameter = sqlCommand.Parameters.AddWithValue("@DayOfTheWeek", prestationAvailability.DayOfTheWeek.Value);
                    }
                    else
                    {
                        var dayOfTheWeekParameter = sqlCommand.Parameters.AddWithValue("@DayOfTheWeek", DBNull.Value);
                    }
                    var durationParameter = sqlCommand.Parameters.AddWithValue("@Duration", prestationAvailability.Duration);
                    var locationIndex = sqlCommand.Parameters.AddWithValue("@Location", prestationAvailability.LocationIndexBaseZero);
                    var notesParamenter = sqlCommand.Parameters.AddWithValue("@Notes", prestationAvailability.Notes);
                    // The new identity is stored on the object, so a later save no longer treats
                    // the row as new.
                    prestationAvailability.ID = Convert.ToInt32(sqlCommand.ExecuteScalar());
                    sqlCommand.Dispose();
                }
            }
            if (openedDBNow)
            {
                connection.Close();
            }
        }
        //doctor fee
        public DoctorFee GetDoctorFee(Appointment appointment, PrestationInApp pInApp)
        {
            // An appointment or prestation with ID 0 skips the query, and the fee is computed
            // instead.
            if (pInApp.ID == 0 || appointment.ID == 0)
                return CalculateDefaultDoctorFee(appointment, pInApp);
            // This uses a connection of its own, so the shared connection's state does not matter
            // here.
            SqlConnection slqConnection = mainDatabase.CreateNewConnection();
            slqConnection.Open();
            SqlCommand sqlCommand = new SqlCommand(SQLStrings.GetDoctorFee, slqConnection);
            sqlCommand.Parameters.AddWithValue("@AppointmentID", appointment.ID);
            var pInAppIDParameter = sqlCommand.Parameters.AddWithValue("@PrestationInAppID", pInApp.ID);
            sqlCommand.Parameters.AddWithValue("@BillID", appointment.BillID);
            SqlDataReader dataReader = sqlCommand.ExecuteReader();
            DoctorFee doctorFee = null;
            // Only the first returned row is used.
            if (dataReader.Read())
            {
                doctorFee = new DoctorFee();
                doctorFee.ID = (int)dataReader["ID"];
                // The Amount column comes back as a double and is narrowed to float.
                doctorFee.Amount = (float)(double)dataReader["Amount"];
                doctorFee.DoctorIndex = (int)dataReader["DoctorIndex"];
                doctorFee.ReferenceID = (int)dataReader["ReferenceID"];
                doctorFee.VATPercent = (int)dataReader["VATPercent"];
                doctorFee.FeeType = (DoctorFee.DoctorFeeType)dataReader["FeeType"];
                // NULL values in DiscountedPriceID and ExtraValue become 0.
                doctorFee.DiscountedPriceID = dataReader["DiscountedPriceID"] != DBNull.Value ? (int)dataReader["DiscountedPriceID"] : 0;
                doctorFee.ExtraValue = dataReader["ExtraValue"] != DBNull.Value ? (int)dataReader["ExtraValue"] : 0;
            }
            dataReader.Close();
            sqlCommand.Dispose();
            slqConnection.Close();
            slqConnection.Dispose();
            // When no row matched, the fee falls back to the computed default.
            if (doctorFee == null)
            {
                doctorFee = CalculateDefaultDoctorFee(appointment, pInApp);
            }
            return doctorFee;
        }
        private DoctorFee CalculateDefaultDoctorFee(Appointment appointment, PrestationInApp pInApp)
        {
            // Builds a fee from the appointment's doctor and that doctor's fee method. Fields that
            // a method does not set keep their defaults.
            Doctor d = Doctor.GetByDoctorIndex(appointment.DoctorIndex);
            Doctor.DoctorFeeMethod fm = d.FeeMethod;
            DoctorFee doctorFee = new DoctorFee();
            doctorFee.DoctorIndex = appointment.DoctorIndex;
            switch (fm)
            {
                case Doctor.DoctorFeeMethod.PrestationPrice:
                    doctorFee.Amount = (float)pInApp.DoctorFee;
                    doctorFee.FeeType = DoctorFee.DoctorFeeType.PrestationPrice;
                    doctorFee.ExtraValue = pInApp.DoctorFeePercentage;
                    // VAT is 22 percent only when the doctor's fees use VAT and the prestation
                    // carries VAT; otherwise it is 0.
                    doctorFee.VATPercent = d.DoctorFeeUsesVAT ? (pInApp.VAT > 0 ? 22 : 0) : 0;
                    break;
                case Doctor.DoctorFeeMethod.PrestationPriceWith80Percent:
                    doctorFee.Amount = (float)pInApp.DoctorFee;
                    doctorFee.FeeType = DoctorFee.DoctorFeeType.PrestationPriceWith80Percent;
                    doctorFee.ExtraValue = pInApp.DoctorFeePercentage;
                    doctorFee.VATPercent = d.DoctorFeeUsesVAT ? (pInApp.VAT > 0 ? 22 : 0) : 0;
                    break;
                case Doctor.DoctorFeeMethod.PerHourAndPerMinute:
                    // The hourly fee is prorated by the minute: a FeeAmount of 90 with 40 minutes
                    // gives 90 / 60 * 40 = 60.
                    doctorFee.Amount = d.FeeAmount / 60f * pInApp.TimeMinutes;
                    doctorFee.FeeType = DoctorFee.DoctorFeeType.PerHourAndPerMinute;
                    doctorFee.VATPercent = d.DoctorFeeUsesVAT ? (pInApp.VAT > 0 ? 22 : 0) : 0;
                    break;
                // This is a fixed fee per prestation, and VATPercent and ExtraValue are not set
                // here.
                case Doctor.DoctorFeeMethod.PrestationFee:
                    doctorFee.Amount = (float)d.FeeAmount;
                    doctorFee.FeeType = DoctorFee.DoctorFeeType.PrestationFee;
                    break;
                // Any other method leaves Amount at its default.
                default:
                    break;
            }
            // Only the plain PrestationPrice method skips the surcharge;
            // PrestationPriceWith80Percent gets it too.
            if (fm != Doctor.DoctorFeeMethod.PrestationPrice)
            {
                if (d.FestiveSurcharge > 0)
                {
                    // Holidays, Saturdays and Sundays count as festive, judged on the
                    // appointment's date.
                    if (DatesHelper.IsHoliday(appointment.DateTime.Date) || appointment.DateTime.DayOfWeek == DayOfWeek.Saturday || appointment.DateTime.DayOfWeek == DayOfWeek.Sunday)
                    {
                        float f = d.FestiveSurcharge / 100f;
                        // The surcharge is a percentage: an amount of 60 with a FestiveSurcharge
                        // of 25 becomes 60 * 1.25 = 75.
                        doctorFee.Amount *= 1 + f;
                    }
                }
            }
            return doctorFee;
        }

        //locations. for availability of a prestation
        public List<string> LoadAppointmentLocations()
        {
            return MainDB.LoadAppointmentLocations();
        }

        /// <summary>
        /// All schedules with their task trees, cached until reload.
        /// </summary>
        public List<Schedule> LoadSchedules(bool reload)
        {
            // Passing 0 as the schedule ID means a full reload whenever one happens.
            return LoadSchedules(0, reload);
        }

        /// <summary>
        /// scheduleID 0 loads every schedule; any other ID reloads that one schedule into the
        /// cache. A missing cache is always loaded.
        /// </summary>
        public List<Schedule> LoadSchedules(int scheduleID, bool reload)
        {
            // While a cache exists and reload is false, the cache is returned as it is and
            // scheduleID is ignored.
            if (cachedSchedules != null && !reload)
            {
                return cachedSchedules;
            }

            // Both queries read every schedule and every task, whatever scheduleID is. The ID only
            // decides how much of the cache is replaced.
            List<Schedule> schedules = new List<Schedule>();
            List<ScheduleTask> scheduleTasks = new List<ScheduleTask>();
            SqlConnection thisConnection = mainDatabase.CreateNewConnection();
            thisConnection.Open();
            SqlCommand schedulesCommand = new SqlCommand(SQLStrings.LoadSchedules, thisConnection);
            SqlDataReader reader = schedulesCommand.ExecuteReader();
            while (reader.Read())
            {
                schedules.Add(new Schedule
                {
                    ID = (int)reader["ID"],
                    Name = GetNullableStringFromDB(reader["Name"]),
                    Description = GetNullableStringFromDB(reader["Description"]),
                    DatabaseAction = DatabaseAction.NONE
                });
            }
            reader.Close();
            schedulesCommand.Dispose();

            SqlCommand tasksCommand = new SqlCommand(SQLStrings.LoadScheduleTasks, thisConnection);
            reader = tasksCommand.ExecuteReader();
            while (reader.Read())
            {
                scheduleTasks.Add(new ScheduleTask
                {
                    ID = (int)reader["ID"],
                    ScheduleID = (int)reader["ScheduleID"],
                    PrestationID = (int)reader["PrestationID"],
                    PreviousScheduleTaskID = GetNullableIntFromDB(reader["Temp1"]),
                    IntervalDays = GetNullableIntFromDB(reader["Temp2"]),
                    RepeatsInDays = GetNullableIntFromDB(reader["Temp3"]),
                    Notes = GetNullableStringFromDB(reader["Notes"]),
                    DoNotBill = GetNullableBoolFromDB(reader["DoNotBill"]),
                    DatabaseAction = DatabaseAction.NONE
                });
            }
            reader.Close();
            tasksCommand.Dispose();
            thisConnection.Dispose();

            // The flat task list and the schedules go together to Schedule.RebuildSchedules, after
            // the connection has been disposed.
            Schedule.RebuildSchedules(schedules, scheduleTasks);
            // For a single-schedule reload, only that schedule is swapped in. It is removed and
            // re-added at the end of the cache, and it is dropped if the database no longer has
            // it.
            if (scheduleID != 0 && cachedSchedules != null)
            {
                Schedule reloaded = schedules.Find(s => s.ID == scheduleID);
                cachedSchedules.RemoveAll(s => s.ID == scheduleID);
                if (reloaded != null)
                {
                    cachedSchedules.Add(reloaded);
                }
                return cachedSchedules;
            }
            // Otherwise the newly built list replaces the cache, so Schedule objects from before
            // are no longer the cached ones.
            cachedSchedules = schedules;
            return cachedSchedules;
        }
    }
}
