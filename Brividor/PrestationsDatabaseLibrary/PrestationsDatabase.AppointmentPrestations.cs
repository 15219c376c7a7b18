/*
 * Links appointments to prestations through two caches: the prestation list `prestationList` and
 * the DataTable `prestationsInAppointmentsTable`, which holds the appointment-prestation link
 * rows. The Find methods load `prestationList` on first use through `GetPrestationList(false)`.
 * Link rows are loaded into the table per appointment or in batches, then edited in place and
 * written back through `CommitPrestationsInAppointmentsChanges`. Reading them turns each row into
 * a `PrestationInApp` that is tied to its base prestation, discounted price and company. Other
 * methods open their own SQL connection and skip the caches. The dialog methods let the user pick
 * a prestation or type in a custom parameter value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data.Common;

using Microsoft.Win32;

using AutoCallbackStorage;

namespace PrestationsDatabaseLibrary
{
    public partial class PrestationsDatabase : Brividor.Prestations.PanelLibrary.IPrestationsDatabase, Brividor.GenericDatabaseLibrary.IPrestationsSupplier, Brividor.Prestations.PanelLibrary.ICustomListsDatabase, Brividor.GenericDatabaseLibrary.ICustomListSupplier
    {
        #region IPrestationsDatabase Members

        /// <summary>
        /// Shows a modal prestation list for the patient and returns the selected
        /// `PrestationInApp`, or null when the dialog ends with any result other than OK. A
        /// specific doctor index offers only that doctor's prestations. `AllDoctorsValue` switches
        /// the dialog to overview mode with the full list. `prestationList` is read here directly,
        /// without the lazy load that the Find methods perform.
        /// </summary>
        public virtual Brividor.Prestations.PrestationInApp SelectPrestationInOverview(int doctorIndex, Brividor.ClientClassLibrary.Patient patient)
        {
            Brividor.Prestations.PrestationInApp returnValue = null;

            Brividor.Prestations.PanelLibrary.PrestationListDialog d = new Brividor.Prestations.PanelLibrary.PrestationListDialog(patient, true);
            // The dialog requests the database interface through this event, and
            // `GetDatabaseInterface` answers it.
            d.GetPrestationsDB += new Brividor.Prestations.PanelLibrary.PrestationsDBHandler(GetDatabaseInterface);

            // The dialog resolves custom parameters by asking the user; a null answer means the
            // user cancelled.
            d.QueryParameterValue += delegate(string name) {
                return PromptForParameterValue(name);
            };
            

            if (doctorIndex != Brividor.GenericDatabaseLibrary.Doctor.AllDoctorsValue)
            {
                // `List.FindAll` builds a new list, so the dialog gets a filtered copy here rather
                // than the cache itself.
                d.PrestationList = prestationList.FindAll(delegate (Brividor.Prestations.Prestation p)
                {
                    return p.DoctorIndex == doctorIndex;
                });
            }
            else
            {
                d.OverviewMode = true;
                // In overview mode the dialog receives the cached list object itself, not a copy.
                d.PrestationList = prestationList;
            }

            if (d.ShowDialog() == DialogResult.OK)
            {
                returnValue = d.SelectedPrestation;
            }
            // The selection was copied out above, so the dialog can be released before returning.
            d.Dispose();

            return returnValue;
        }

        /// <summary>
        /// Resolves a value for a named custom parameter. If a custom list with that name exists,
        /// the user picks one of its entries and the entry's Text is returned. Otherwise a
        /// free-text dialog is shown and the typed text is returned. The list dialog returns null
        /// on any non-OK result; the text dialog returns null only on Cancel.
        /// </summary>
        string PromptForParameterValue(string listName)
        {
            Brividor.Prestations.CustomList customList = GetCustomList(listName);
            if (customList == null)
            {
                // No custom list matches the name, so the user types the value; the parameter name
                // is passed as the dialog's initial input.
                Brividor.VelriTra.SimpleTextInputDialog d = new Brividor.VelriTra.SimpleTextInputDialog("Parameter-Wert unbekannt", "Wert für Custom Parameter '" + listName + "' eingeben", listName);
                if (d.ShowDialog() == DialogResult.Cancel)
                {
                    d.Dispose();
                    return null;
                }
                else
                {
                    string text = d.TextInput;
                    d.Dispose();
                    return text;
                }
                
            }
            else
            {
               // The selectable entries come from `GetCustomListEntries` for the list just found.
               Brividor.Prestations.CustomListEntrySelectionDialog d = new Brividor.Prestations.CustomListEntrySelectionDialog(GetCustomListEntries(customList));
               string returnValue = null;
               if (d.ShowDialog() == DialogResult.OK)
               {
                   returnValue = d.SelectedCustomListEntry.Text;
               }
               d.Dispose();
               return returnValue;
            }
        }
        


        /// <summary>
        /// Returns a Prestation with the specified ID or null if not found.
        /// </summary>
        /// <param name="prestationID"></param>
        /// <returns></returns>
        public virtual Brividor.Prestations.Prestation FindPrestation(int prestationID)
        {
            // Der Cache muss schon geladen sein!
            if (prestationList == null)
            {
                // Fills the prestation cache on first use so the search below has a list to run
                // on.
                GetPrestationList(false);
            }

            // Linear search for the first prestation with that ID; `Find` yields null when none
            // matches.
            return prestationList.Find(delegate(Brividor.Prestations.Prestation p)
            {
                return p.ID == prestationID;
            });
        }

        /// <summary>
        /// Returns all cached prestations whose Code equals the given code. The result may be empty
        /// but is never null. A `doctorIndex` of 0, the default, means no doctor filter; any other
        /// value must also match `DoctorIndex`. Example: code "K1" with index 0 returns the entries
        /// of every doctor, while index 3 returns only doctor 3's.
        /// </summary>
        public List<Brividor.Prestations.Prestation> FindPrestationByCode(string code, int doctorIndex=0)
        {
            // Der Cache muss schon geladen sein!
            if (prestationList == null)
            {
                GetPrestationList(false);
            }

            List<Brividor.Prestations.Prestation> resultList;
            if (doctorIndex != 0)
            {
                resultList = prestationList.FindAll(delegate(Brividor.Prestations.Prestation p)
                {
                    return p.Code == code && p.DoctorIndex == doctorIndex;
                });
            }
            else
            {
                resultList = prestationList.FindAll(delegate(Brividor.Prestations.Prestation p)
                {
                    return p.Code == code;
                });
            }
            
            return resultList;
        }

        /// <summary>
        /// Returns the first cached prestation whose name and doctor index both match exactly, or
        /// null. Unlike `FindPrestationByCode`, the doctor index is always compared, so 0 only
        /// matches prestations stored with index 0.
        /// </summary>
        public Brividor.Prestations.Prestation FindPrestationByName(string prestationName, int doctorIndex)
        {
            // Der Cache muss schon geladen sein!
            if (prestationList == null)
            {
                GetPrestationList(false);
            }
            
            foreach (Brividor.Prestations.Prestation p in prestationList)
            {
                if (p.Name == prestationName && p.DoctorIndex == doctorIndex)
                {
                    return p;
                }
            }

            return null;
        }

        /// <summary>
        /// Marks the appointment's link rows as deleted and commits, returning the commit result.
        /// The Select only sees rows already present in the cache table, so rows that were never
        /// loaded are not part of this delete.
        /// </summary>
        public virtual bool RemoveAllAppointmentPrestations(int appointmentID)
        {
            foreach (DataRow dr in prestationsInAppointmentsTable.Select("AppointmentID=" + appointmentID.ToString()))
            {
                dr.Delete();
            }
            
            return CommitPrestationsInAppointmentsChanges();
        }
        #endregion //IPrestationsDatabase

        /// <summary>
        /// Provides the table name of the database table containing the appointment prestations.
        /// </summary>
        public string PrestationsInAppointmentsTableName
        {
            get
            {
                // The field `appointmentsTableName` names this link table;
                // `LoadAppointmentPrestationsIDsRangeInCache` also builds its SELECT from it.
                return this.appointmentsTableName;
            }
        }

        /// <summary>
        /// Builds the `PrestationInApp` list for an appointment from the cache table. If no rows
        /// are cached and `skipLoadingFromDB` is false, it first loads them from the database. Each
        /// row is tied to its base prestation through `FindPrestation`. The discounted price and
        /// company are resolved only when their stored IDs are non-zero. An appointment without
        /// rows yields an empty list.
        /// </summary>
        public virtual List<Brividor.Prestations.PrestationInApp> GetPrestationsInAppointment(int appointmentID, bool skipLoadingFromDB=false)
        {
            List<Brividor.Prestations.PrestationInApp> returnList = new List<Brividor.Prestations.PrestationInApp>();
            // This is null if `mainDatabase` does not implement `IClientSupplier`; it is only used
            // when a row carries a non-zero company ID.
            Brividor.GenericDatabaseLibrary.IClientSupplier clientSupplier = mainDatabase as Brividor.GenericDatabaseLibrary.IClientSupplier;

            // Falls die Einträge für den Termin noch nicht im Cache sind, muss geladen werden.
            DataRow[] rowsArray = prestationsInAppointmentsTable.Select("AppointmentID=" + appointmentID.ToString());
            // An empty result counts as "not cached yet", so an appointment that truly has no
            // prestations queries the database again on every call.
            if (rowsArray.Length == 0)
            {
                // ggf. Laden aus der Datenbank überspringen:
                if (!skipLoadingFromDB)
                {
                    // Gezieltes Laden über die SQL-Abfrage
                    prestationsInAppointmentsSelect.Parameters["@appointmentID"].Value = appointmentID;
                    // `Fill` runs the parameterized select and adds the appointment's rows to the
                    // cache table; the Select is repeated so those rows are picked up.
                    prestationsInAppointmentsDataAdapter.Fill(prestationsInAppointmentsTable);
                    rowsArray = prestationsInAppointmentsTable.Select("AppointmentID=" + appointmentID.ToString());
                }
                
            }

            foreach (DataRow dr in rowsArray)
            {
                // The SortOrder goes into the constructor. ID is the row's key in the link table
                // and later identifies the row for updates and deletion.
                Brividor.Prestations.PrestationInApp p = new Brividor.Prestations.PrestationInApp((int)dr["SortOrder"]);
                p.ID = (int)dr["ID"];
                
                // Konsistenzcheck: Prestation existiert nicht mehr --> Nachricht
                int prestationId = (int)dr["PrestationID"];
                Brividor.Prestations.Prestation basePrest = FindPrestation(prestationId);
                // The row refers to a prestation that is not in the cached list; the user chooses
                // between removing the row and cancelling.
                if (basePrest == null)
                {
                    if (MessageBox.Show("Für einen Termin wurde eine Leistung mit der ID " + prestationId.ToString() + " eingetragen, die nicht gefunden wird. Die entsprechende Termin-Leistung wird aus dem Termin entfernt. Soll fortgefahren werden oder abgebrochen (ohne die Termine zu ändern)?", MessageResources.ConcurrencyCaptionString, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                    {
                        // On OK the orphan row is deleted and committed at once, and only the
                        // prestations built before it are returned, so later rows are missing from
                        // this call's result. On Cancel the row is skipped and the loop goes on.
                        DeleteAppointmentPrestationRows(p.ID);
                        // Nur noch die Liste der bisher gelesenen Termin-Leistungen zurückliefern.
                        return returnList;
                    }

                }
                else
                {
                    p.BasePrestation = basePrest;

                    // 0 stands for "no discounted price"; a DBNull column is mapped to 0.
                    int DiscountPrice_ID_UsedFlag = 0;
                    if (dr["DiscountPrice_ID_Used"] != DBNull.Value)
                    {
                        DiscountPrice_ID_UsedFlag = (int)dr["DiscountPrice_ID_Used"];
                    }
                    
                    if (dr["ParameterValues"] != DBNull.Value)
                    {
                        p.ParameterValues  = (string)dr["ParameterValues"];
                    }

                    if (DiscountPrice_ID_UsedFlag != 0)
                    {
                        p.DiscountedPrice = LoadDiscountedPriceFromID(DiscountPrice_ID_UsedFlag, null, true);
                    }

                    // This column is cast without a DBNull check, so it must hold a value; 0 means
                    // no company.
                    int company_ID_Test_DiscountedPrice = (int)dr["Company_ID_Test_DiscountedPrice"];
                    if (company_ID_Test_DiscountedPrice != 0)
                    {
                        p.DiscountedPriceCompany = clientSupplier.GetBaseClient(company_ID_Test_DiscountedPrice, false);
                    }

                    p.ScheduleTaskID = Brividor.VelriTra.Sql.DataRowHelper.GetNullableIntOrZeroFromDB(dr["ScheduleTaskID"]);

                    returnList.Add(p);
                }
            }
            return returnList;
        }

        /// <summary>
        /// Example: an appointment was booked at "Kardiologie 1" and the doctor is changed afterwards to the group "Kardiologie". With this function, you can load the prestations that had been booked for the appointment.
        /// </summary>
        /// <param name="appointmentID"></param>
        /// <returns></returns>
        public List<Brividor.Prestations.PrestationInApp> GetPrestationsInAppointmentOfADifferentDoctor(int appointmentID)
        {
            // Loads an appointment's prestations straight from the database, bypassing both
            // caches, by joining the link table with Prestations. Base prestations are built from
            // the joined columns instead of through `FindPrestation`. Rows whose prestation
            // belongs to another doctor, or is not in the cached list, are therefore still
            // returned. Link rows whose prestation row no longer exists are dropped by the INNER
            // JOIN.
            List<Brividor.Prestations.PrestationInApp> returnList = new List<Brividor.Prestations.PrestationInApp>();
            Brividor.GenericDatabaseLibrary.IClientSupplier clientSupplier = mainDatabase as Brividor.GenericDatabaseLibrary.IClientSupplier;

            // Also altmodisch laden ohne DataTable
            SqlConnection newConn = mainDatabase.CreateNewConnection();
            // `DiscountPriceID_Used` is aliased to `DiscountPrice_ID_Used`, so the reading code
            // below uses the same column name as the cache-table path.
            SqlCommand cmd = new SqlCommand(@"SELECT p2a.ID, p2a.SortOrder, p2a.PrestationID, p2a.ParameterValues, p2a.DiscountPriceID_Used AS DiscountPrice_ID_Used, p2a.Company_ID_Test_DiscountedPrice, p2a.ScheduleTaskID, p.Name, p.DurationOverride, p.BasePrice,
            p.SpecialitiesNeeded, p.SpecialitiesRestricted, p.EquipmentNeeded, p.EquipmentRestricted, p.DoctorIndex, p.AllowOverlap, p.RoomType, p.ClientShouldWait, p.Code, p.MaxTime,
            p.ProbPat, p.ProbDoc, p.ACheckDoc, p.ACheckPat
            FROM PrestationsInAppointments AS p2a
            INNER JOIN Prestations as p
            ON p2a.PrestationID = p.ID
            WHERE p2a.AppointmentID = @appointmentID", newConn);
            cmd.Parameters.AddWithValue("@appointmentID", appointmentID);
            newConn.Open();
            SqlDataReader r = cmd.ExecuteReader();

            while (r.Read())
            {
                Brividor.Prestations.PrestationInApp p = new Brividor.Prestations.PrestationInApp((int)r["SortOrder"]);
                p.ID = (int)r["ID"];

                int DiscountPrice_ID_UsedFlag = 0;
                if (r["DiscountPrice_ID_Used"] != DBNull.Value)
                {
                    DiscountPrice_ID_UsedFlag = (int)r["DiscountPrice_ID_Used"];
                }

                if (r["ParameterValues"] != DBNull.Value)
                {
                    p.ParameterValues = (string)r["ParameterValues"];
                }

                if (DiscountPrice_ID_UsedFlag != 0)
                {
                    p.DiscountedPrice = LoadDiscountedPriceFromID(DiscountPrice_ID_UsedFlag, null, true);
                }


                int company_ID_Test_DiscountedPrice = (int)r["Company_ID_Test_DiscountedPrice"];
                if (company_ID_Test_DiscountedPrice != 0)
                {
                    p.DiscountedPriceCompany = clientSupplier.GetBaseClient(company_ID_Test_DiscountedPrice, false);
                }


                p.ScheduleTaskID = Brividor.VelriTra.Sql.DataRowHelper.GetNullableIntOrZeroFromDB(r["ScheduleTaskID"]);

                // The base prestation is built from the joined Prestations columns. The nullable
                // text columns pass through `GetNullableTypeFromDB` before the string cast; the
                // other columns are cast directly.
                Brividor.Prestations.Prestation basePrest = new Brividor.Prestations.Prestation((int)r["PrestationID"], (int)r["SortOrder"],
                    (string)r["Name"], (int)r["DoctorIndex"], (double)r["BasePrice"], (string)GetNullableTypeFromDB(r["SpecialitiesNeeded"]),
                    (string)GetNullableTypeFromDB(r["SpecialitiesRestricted"]), (string)GetNullableTypeFromDB(r["EquipmentNeeded"]),
                    (string)GetNullableTypeFromDB(r["EquipmentRestricted"]), (double)r["DurationOverride"], (int)r["MaxTime"], (double)r["ProbPat"],
                    (double)r["ProbDoc"],(int)r["RoomType"], (bool)r["ClientShouldWait"], (int)r["AllowOverlap"],
                    (bool)r["ACheckDoc"], (bool)r["ACheckPat"]);

                

                p.BasePrestation = basePrest;

                returnList.Add(p);
            }

            // Releases the reader, then the command, then the connection, in reverse order of
            // creation.
            r.Close();
            r.Dispose();
            cmd.Dispose();
            newConn.Close();
            newConn.Dispose();

            return returnList;
        }

        /// <summary>
        /// Deletes the cached row or rows with the given link-table ID and commits at once; the
        /// commit result is kept locally and not reported to the caller.
        /// </summary>
        void DeleteAppointmentPrestationRows(int tableId)
        {
            // Alle Einträge mit der ID aus dem Cache löschen
            foreach (DataRow dr in prestationsInAppointmentsTable.Select("ID=" + tableId.ToString()))
            {
                dr.Delete();

            }

            bool success = CommitPrestationsInAppointmentsChanges();
        }

        /// <summary>
        /// Writes an appointment's prestation list back to storage. It deletes the `toDelete` rows,
        /// updates rows that have a non-zero ID, inserts new ones and commits. Each new prestation
        /// is committed on its own so its database ID can be read back. Those IDs are copied into
        /// the objects only after the final commit succeeds. The method returns false at the first
        /// failed commit, and changes committed before that remain.
        /// </summary>
        public virtual bool SetAppointmentPrestations(Brividor.AppointmentClassLibrary.Appointment appointment, List<Brividor.Prestations.PrestationInApp> toDelete=null)
        {
            int appointmentID = appointment.ID;

            // Liste der endgültig einzutragenden und zu speichernden (falls neu hinzugefügt) Prestationen
            Dictionary<Brividor.Prestations.PrestationInApp, DataRow> prestationsToBeAdded = new Dictionary<Brividor.Prestations.PrestationInApp, DataRow>();

            // Zu löschende Prestationen entfernen
            if (toDelete != null)
            {
                if (toDelete.Count > 0)
                {
                    // Makes sure the appointment's rows are in the cache table so the deleted IDs
                    // can be found there; the returned list is not used further.
                    List<Brividor.Prestations.PrestationInApp> appointmentPrestations = GetPrestationsInAppointment(appointmentID);

                    List<string> toDeleteIDs = new List<string>();
                    foreach (Brividor.Prestations.PrestationInApp p in toDelete)
                    {
                        toDeleteIDs.Add(p.ID.ToString());
                    }

                    // Die ganze Liste per einem Befehl löschen:
                    foreach (DataRow dr in prestationsInAppointmentsTable.Select(string.Format("ID in ({0})", string.Join(", ", toDeleteIDs.ToArray()))))
                    {
                        dr.Delete();
                    }
                }
            }

            // Bestehende Prestationen ändern, neue hinzufügen
            foreach (Brividor.Prestations.PrestationInApp pAdd in appointment.Prestations)
            {
                // ID 0 marks a prestation not yet stored; any other ID names an existing link row,
                // which is updated in place.
                if (pAdd.ID != 0)
                {
                    ModifyPrestationInAppointment(pAdd, appointmentID);
                }
                else
                {

                    
                    DataRow newRowForApp = AddPrestationToAppointment(pAdd, appointmentID);
                    // Each new row is committed immediately; its ID column is read back from the
                    // same DataRow after the final commit.
                    bool success = CommitPrestationsInAppointmentsChanges();

                    if (!success == true)
                    {
                        // Fehler beim Speichern -> Abbruch
                        return false;
                    }
                    else
                    {
                        // The dictionary is keyed by the prestation object, so adding the same
                        // object twice would throw.
                        prestationsToBeAdded.Add(pAdd, newRowForApp);
                        
                    }
                }
                
                
            }

            // Persists the updates from `ModifyPrestationInAppointment` and the deletions marked
            // above.
            bool successOverall = CommitPrestationsInAppointmentsChanges();

            if (!successOverall)
            {
                return false;
            }
            else
            {
                foreach (KeyValuePair<Brividor.Prestations.PrestationInApp, DataRow> kvp in prestationsToBeAdded)
                {
                    // Copies each new row's ID into its prestation, so later calls treat it as
                    // existing and do not insert it again.
                    kvp.Key.ID = (int)kvp.Value["ID"];
                }
               
                return true;
            }

            
        }

        /// <summary>
        /// Evtl. benötigt, wenn Patienten gelöscht werden und/oder Termine nicht zu Speicherung gebracht werden. Die Terminleistungen dürfen dann nicht im Cache bleiben.
        /// </summary>
        public virtual void ClearAppointmentPrestationsIDsCache()
        {
            // Removes every cached link row for all appointments, so the next
            // `GetPrestationsInAppointment` call reloads from the database.
            this.prestationsInAppointmentsTable.Clear();
        }

        /// <summary>
        /// Lädt die Zuordnungen der Termin-ID's aus der Datenbank in den Cache (Zuordnungstabelle!), damit diese zentral für Nachschlagefunktionen im Programm greifbar sind.
        /// </summary>
        /// <param name="appointmentIDs"></param>
        /// <param name="forceReload"></param>
        public virtual void LoadAppointmentPrestationsIDsRangeInCache(List<int> appointmentIDs, bool forceReload)
        {
            // An empty ID list does nothing. Otherwise one query loads the link rows of many
            // appointments; without `forceReload`, appointments that already have cached rows are
            // left out of it.
            if (appointmentIDs.Count == 0)
            {
                return;
            }

            DbCommand command = this.mainDatabase.NewSqlCommand();
            // The IN list is built by concatenating integer IDs, so no quoting is needed. Example:
            // uncached IDs 4 and 9 give "... WHERE AppointmentID IN (4, 9)".
            command.CommandText = @"SELECT * FROM " + this.appointmentsTableName + @" WHERE AppointmentID IN (";
            bool anyValidIDs = false;
            foreach (int appID in appointmentIDs)
            {
                if (!forceReload)
                {
                    if (prestationsInAppointmentsTable.Select("AppointmentID=" + appID.ToString()).Length > 0)
                    {
                        continue;
                    }
                }

                anyValidIDs = true;
                command.CommandText += appID.ToString() + ", "; // nummerische Werte           
            }

            // Wenn alle bereits geladen sind -> direkt beenden:
            if (!anyValidIDs)
            {
                // Every requested appointment already had cached rows, so there is nothing to
                // query and no discounts are preloaded.
                return;
            }

            // Cuts the trailing ", " left after the last ID before closing the bracket.
            command.CommandText = command.CommandText.Remove(command.CommandText.Length - 2, 2);
            command.CommandText += @")";
            // Uses the shared connection field, unlike the methods that open their own connection.
            command.Connection = this.connection;

            // The adapter's select command is swapped only for this Fill and then restored, so
            // `GetPrestationsInAppointment` keeps using its parameterized select.
            this.prestationsInAppointmentsDataAdapter.SelectCommand = command;
            this.prestationsInAppointmentsDataAdapter.Fill(this.prestationsInAppointmentsTable);
            this.prestationsInAppointmentsDataAdapter.SelectCommand = this.prestationsInAppointmentsSelect;

            List<string> toLoadAppIDs = new List<string>();
            // The discount lookup covers every requested appointment, including those skipped
            // above as already cached.
            for (int i = 0; i < appointmentIDs.Count; i++)
            {
                toLoadAppIDs.Add(appointmentIDs[i].ToString());
            }

            DataRow[] rows = prestationsInAppointmentsTable.Select(string.Format("AppointmentID in ({0})", string.Join(", ", toLoadAppIDs.ToArray())));

            List<int> DiscountIDs = new List<int>();
            foreach (DataRow row in rows)
            {
                // Null-Werte müssen nicht geladen werden:
                if (row["DiscountPrice_ID_Used"] != System.DBNull.Value)
                {
                    DiscountIDs.Add((int)row["DiscountPrice_ID_Used"]);
                }
            }

            // Hands all referenced discount IDs to the price cache; several rows sharing a
            // discount add the same ID more than once.
            LoadDiscountedPriceInCache(DiscountIDs);

        }

        /// <summary>
        /// Joins the prestation names into one string, separated by CRLF or ", ". It returns "" for
        /// a null or empty list. A separator is added only once the result is non-empty, so leading
        /// empty names produce no leading separator. Example: "A" and "B" give "A, B". If an
        /// exception occurs, an error note is appended to the text gathered so far.
        /// </summary>
        public virtual string GetPrestationsString(List<Brividor.Prestations.PrestationInApp> list, bool newLineAfterEachPrestation)
        {
            string result = "";
            if (list == null || list.Count == 0)
            {
                return result;
            }

            try
            {
                foreach (Brividor.Prestations.PrestationInApp p in list)
                {
                    if (!string.IsNullOrEmpty(result))
                    {
                        if (newLineAfterEachPrestation)
                        {
                           result += "\r\n";
                        }
                        else
                        {
                           result += ", ";
                        }
                    }

                    result += p.Name;
                }
            }
            catch
            {
                result +=  " (interner Fehler mit der Termin-Leistungsliste!)";
            }

            return result;
        }

        /// <summary>
        /// Works like the overload above and also sums `p.Cost` into `cost`. Example: costs 20 and
        /// 35.5 give 55.5. For a null or empty list `cost` is 0; after an exception it holds the
        /// sum reached so far.
        /// </summary>
        public virtual string GetPrestationsString(List<Brividor.Prestations.PrestationInApp> list, out double cost, bool newLineAfterEachPrestation)
        {
            cost = 0;
            string result = "";
            if (list == null || list.Count == 0)
            {
                return result;
            }

            try
            {
                foreach (Brividor.Prestations.PrestationInApp p in list)
                {
                    if (!string.IsNullOrEmpty(result))
                    {
                        if (newLineAfterEachPrestation)
                        {
                            result += "\r\n";
                        }
                        else
                        {
                            result += ", ";
                        }
                    }

                    result += p.Name;
                    cost += p.Cost;
                }
            }
            catch
            {
                result += " (interner Fehler mit der Termin-Leistungsliste!)";
            }

            return result;
        }


        /// <summary>
        /// Reads every prestation over its own connection and maps each non-empty code to a lab
        /// marker. The first occurrence of a code stores its `AssociatedLab` value. Later
        /// duplicates append "Loebe" or "Thyroid" unless the stored text already contains it.
        /// Example: code "T4" seen with "", then "Thyroid", then "Loebe" ends as "ThyroidLoebe". If
        /// opening the connection fails, the dictionary is returned empty; a read error returns the
        /// entries read so far.
        /// </summary>
        public Dictionary<string, string> GetExistingCodesForAllDoctors()
        {
            Dictionary<string, string> returnList = new Dictionary<string, string>();

            SqlConnection newConn = mainDatabase.CreateNewConnection();

            try
            {
                newConn.Open();
            }
            catch (Exception x)
            {
                if (newConn != null)
                {
                    newConn.Dispose();
                }

                // The failure is passed to the main database's handler instead of being thrown.
                mainDatabase.DataExceptionCaught( x);

                return returnList;
            }

            SqlCommand cmd = mainDatabase.NewSqlCommand();
            cmd.Connection = newConn;
            cmd.CommandText = @"SELECT * FROM Prestations ORDER BY Code";

            SqlDataReader reader = null;
            try
            {
                reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    // Den primären Code raussuchen
                    object codeObj = reader["Code"];
                    if (codeObj != DBNull.Value)
                    {
                        string prestationCode = (string)codeObj;

                        if (!string.IsNullOrEmpty(prestationCode))
                        {
                            // A DBNull value is not a string, so `as` yields null, which becomes
                            // "".
                            string isLoebeOrThyroidLabTest = reader["AssociatedLab"] as string ?? "";

                            if (returnList.ContainsKey(prestationCode))
                            {

                                // Nur die Labors werden unterschieden, wo es sehr viele Überscheidungen gibt.
                                // Alle anderen Prestationscodes sind einmalig, sodass eine Kennzeichnung nicht notwendig ist.

                                if ((isLoebeOrThyroidLabTest == "Loebe"))
                                {
                                    if (!returnList[prestationCode].Contains("Loebe"))
                                    {
                                        returnList[prestationCode] += "Loebe";
                                    }
                                }

                                if ((isLoebeOrThyroidLabTest == "Thyroid"))
                                {
                                    if (!returnList[prestationCode].Contains("Thyroid"))
                                    {
                                        returnList[prestationCode] += "Thyroid";
                                    }
                                }
                            }
                            else
                            {
                                returnList.Add(prestationCode, isLoebeOrThyroidLabTest);
                            }
                        }
                    }
                }
            }
            catch (Exception x)
            {
                mainDatabase.DataExceptionCaught(x);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Dispose();
                }
                if (cmd != null)
                {
                    cmd.Dispose();
                }
            }

            // The connection is released after the finally block, which only disposes the reader
            // and command.
            if (newConn != null)
            {
                newConn.Dispose();
            }

            return returnList;

        }

        /// <summary>
        /// Returns the codes of all prestations with a non-empty `AssociatedLab`, ordered by code,
        /// using a new connection. The cast expects Code to be non-NULL. On an error the user sees
        /// a message, the exception is logged and the codes read so far are returned.
        /// </summary>
        public List<string> GetLabTestCodes()
        {
            string query = @"SELECT Code FROM Prestations WHERE AssociatedLab <> '' AND AssociatedLab IS NOT NULL ORDER BY Code";
            SqlCommand cmd = new SqlCommand(query, mainDatabase.CreateNewConnection());
            List<string> ids = new List<string>();

            SqlDataReader reader = null;
            try
            {
                cmd.Connection.Open();
                reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    ids.Add((string)reader[0]);
                }
            }
            catch (Exception ex)
            {
                DialogResult res = MessageBox.Show("Fehler beim Laden der Options-Details: " + ex.Message);
                mainDatabase.LogException(ex);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }
                // Runs even when Open or the read failed, so the connection and command are always
                // released.
                cmd.Connection.Close();
                cmd.Connection.Dispose();
                cmd.Dispose();
            }

            return ids;
        }
    }
}
