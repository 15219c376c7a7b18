/*
 * Keeps an in-memory list of doctor groups, each with its doctor indexes and location indexes, and
 * syncs it with SQL Server tables. LoadDoctorGroups refills the list from the group table and two
 * link tables. Callers then change groups and mark each one with a SaveStatus. SaveDoctorGroups
 * writes each marked group in name order over one connection, then resets every mark and drops
 * groups marked for deletion. The list is shared static state, so loading discards unsaved marks.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Brividor.GenericDatabaseLibrary;

namespace Brividor.MedicalCabinetDatabase {
    public static class DoctorGroupsManager {
        static DoctorGroupsManager() {
            DoctorGroups = new List<DoctorGroup>();
        }

        /// <summary>
        /// Backing field for DoctorGroups; the static constructor sets it to an empty list, so it
        /// is never null and readers see an empty list before the first load.
        /// </summary>
        private static List<DoctorGroup> doctorGroups;

        public static List<DoctorGroup> DoctorGroups {
            get{ return doctorGroups; }
            private set { doctorGroups = value; }
        }

        /// <summary>
        /// Clears the list, then reads the groups first and the link rows second on one connection,
        /// because link rows are attached through FindByID and need their group already loaded. Any
        /// exception is logged and swallowed, leaving only the rows read up to then. A NULL name or
        /// notes value fails the string cast and stops loading at that point.
        /// </summary>
        public static void LoadDoctorGroups() {
            DoctorGroups.Clear();
            SqlConnection conn = DatabaseHelper.CreateUsersReaderConnection();
            SqlCommand command = new SqlCommand(@"SELECT id, nume, observatii FROM dbo.GrupuriMedici", conn);

            try {
                conn.Open();
                SqlDataReader reader = command.ExecuteReader();

                while(reader.Read()) {
                    int doctorGroupID = (int)reader[@"id"];
                    string doctorGroupName = (string)reader[@"nume"];
                    string doctorGroupNotes = (string)reader[@"observatii"];
                    DoctorGroup newDoctorGroup = new DoctorGroup(doctorGroupID, doctorGroupName, doctorGroupNotes);
                    DoctorGroups.Add(newDoctorGroup);
                }
                // Each reader is disposed before the next command runs, since a connection without
                // multiple active result sets allows only one open reader.
                reader.Dispose();
                command.Dispose();

                // load doctor group doctors indexes
                command = new SqlCommand(@"SELECT idGrup, index_medic FROM dbo.rel_grupmedic_medic", conn);

                reader = command.ExecuteReader();

                while(reader.Read()) {
                    int doctorGroupID = (int)reader[@"idGrup"];
                    // The index columns of both link tables are nvarchar, so the text is converted.
                    int doctorIndex = Convert.ToInt32(reader[@"index_medic"]);

                    // A link row whose group id was not loaded is skipped; each lookup scans the
                    // whole list.
                    DoctorGroup doctorGroup = FindByID(doctorGroupID);
                    if(doctorGroup != null) {
                        doctorGroup.AddDoctorIndex(doctorIndex);
                    }
                }
                reader.Dispose();
                command.Dispose();

                // load doctor group locations indexes
                command = new SqlCommand(@"SELECT idGrup, index_locatie FROM dbo.rel_grupmedic_locatie", conn);

                reader = command.ExecuteReader();

                while(reader.Read()) {
                    int doctorGroupID = (int)reader[@"idGrup"];
                    int locationIndex = Convert.ToInt32(reader[@"index_locatie"]);

                    DoctorGroup doctorGroup = FindByID(doctorGroupID);
                    if(doctorGroup != null) {
                        doctorGroup.AddLocationIndex(locationIndex);
                    }
                }
                reader.Dispose();

            } catch(Exception exc) {
                MainDatabase.ErrorHelper.LogException(exc);
            } finally {
                // Disposes whichever command is current at this point, and the connection is
                // closed whether or not a query failed.
                command.Dispose();
                conn.Dispose();
            }
        }


        /// <summary>
        /// Sends every pending change through one connection from mainDB. The first exception is
        /// reported and stops the remaining groups, yet the status pass below still runs.
        /// </summary>
        public static void SaveDoctorGroups(MainDatabase mainDB) {
            // Sorting by name while ignoring case fixes the save order, so "alpha" is written
            // before "Beta", and leaves the shared list sorted afterwards.
            DoctorGroups.Sort((dG1, dG2) => string.Compare(dG1.Name, dG2.Name, true));
            SqlConnection conn = mainDB.CreateNewConnection();
            try {
                conn.Open();
                foreach(DoctorGroup currentDoctorGroup in DoctorGroups) {
                    switch(currentDoctorGroup.SaveStatus) {
                    case SaveStatus.PendingCreation:
                        InsertNewDoctorGroup(currentDoctorGroup, conn);
                        break;
                    case SaveStatus.PendingUpdate:
                        UpdateExistingDoctorGroup(currentDoctorGroup, conn);
                        break;
                    case SaveStatus.PendingDelete:
                        DeleteDoctorGroup(currentDoctorGroup, conn);
                        break;
                    default:
                        break;
                    }
                }
            } catch(Exception exc) {
                MainDatabase.ErrorHelper.DataExceptionCaught(exc);
            } finally {
                conn.Dispose();
            }

            // This runs even when saving failed, so groups pending creation or update are marked
            // saved (None) and those pending deletion are removed whether or not the database changed.
            for(int i = 0; i < DoctorGroups.Count; ++i) {
                switch(DoctorGroups[i].SaveStatus) {
                case SaveStatus.PendingCreation:
                    DoctorGroups[i].SaveStatus = SaveStatus.None;
                    break;
                case SaveStatus.PendingUpdate:
                    DoctorGroups[i].SaveStatus = SaveStatus.None;
                    break;
                case SaveStatus.PendingDelete:
                    DoctorGroups.RemoveAt(i);
                    --i;
                    break;
                case SaveStatus.None:
                    break;
                // Any other status value is also reset to None.
                default:
                    DoctorGroups[i].SaveStatus = SaveStatus.None;
                    break;
                }
            }
        }


        /// <summary>
        /// The INSERT and SELECT SCOPE_IDENTITY() run as one batch, so ExecuteScalar returns the
        /// identity generated here as a numeric value, which Convert.ToInt32 turns into the group's
        /// ID. The ID must be set before the link rows are written, since they store it.
        /// </summary>
        private static void InsertNewDoctorGroup(DoctorGroup doctorGroup, SqlConnection conn) {
            SqlCommand command = new SqlCommand(@"INSERT INTO dbo.GrupuriMedici(nume, observatii) VALUES(@nume, @observatii) SELECT SCOPE_IDENTITY()", conn);
            command.Parameters.AddWithValue(@"nume", doctorGroup.Name);
            command.Parameters.AddWithValue(@"observatii", doctorGroup.Notes);
            object returnedValue = command.ExecuteScalar();
            doctorGroup.ID = Convert.ToInt32(returnedValue);
            command.Dispose();

            InsertDoctorGroupDoctorsAndLocations(doctorGroup, conn);
        }

        /// <summary>
        /// Rewrites the group's links by deleting all its rows in each link table and inserting one
        /// row per index. An empty index list leaves the group with no links in that table, and a
        /// repeated index is inserted twice.
        /// </summary>
        private static void InsertDoctorGroupDoctorsAndLocations(DoctorGroup doctorGroup, SqlConnection conn) {
            SqlCommand command = new SqlCommand(@"DELETE FROM dbo.rel_grupmedic_medic WHERE idGrup = @grupid", conn);
            SqlParameter grupml = command.Parameters.AddWithValue(@"grupid", doctorGroup.ID);
            int rowsAffected = command.ExecuteNonQuery();
            command.Dispose();

            foreach(int doctorIndex in doctorGroup.DoctorIndexes) {
                // A new command per index keeps each insert's parameters separate.
                command = new SqlCommand(@"INSERT INTO dbo.rel_grupmedic_medic(index_medic, idGrup) VALUES(@indexmd, @grupid)", conn);
                SqlParameter indexml = command.Parameters.AddWithValue(@"indexmd", doctorIndex);
                SqlParameter grupIDpml = command.Parameters.AddWithValue(@"grupid", doctorGroup.ID);
                command.ExecuteNonQuery();
                command.Dispose();
            }

            command = new SqlCommand(@"DELETE FROM dbo.rel_grupmedic_locatie WHERE idGrup = @grupid", conn);
            grupml = command.Parameters.AddWithValue(@"grupid", doctorGroup.ID);
            rowsAffected = command.ExecuteNonQuery();
            command.Dispose();

            foreach(int locationIndex in doctorGroup.LocationIndexes) {
                command = new SqlCommand(@"INSERT INTO dbo.rel_grupmedic_locatie(index_locatie, idGrup) VALUES(@indexloc, @grupid)", conn);
                SqlParameter indexLocML = command.Parameters.AddWithValue(@"indexloc", locationIndex);
                SqlParameter grupIDpml = command.Parameters.AddWithValue(@"grupid", doctorGroup.ID);
                rowsAffected = command.ExecuteNonQuery();
                command.Dispose();
            }
        }

        /// <summary>
        /// The row count is not checked, so an ID with no matching row updates nothing while its
        /// link rows are still rewritten.
        /// </summary>
        private static void UpdateExistingDoctorGroup(DoctorGroup doctorGroup, SqlConnection conn) {
            SqlCommand command = new SqlCommand(@"UPDATE dbo.GrupuriMedici SET nume = @nume, observatii = @observatii WHERE id = @id", conn);
            command.Parameters.AddWithValue(@"nume", doctorGroup.Name);
            command.Parameters.AddWithValue(@"observatii", doctorGroup.Notes);
            SqlParameter idParam = command.Parameters.AddWithValue(@"id", doctorGroup.ID);
            int returnedValue = command.ExecuteNonQuery();
            command.Dispose();

            InsertDoctorGroupDoctorsAndLocations(doctorGroup, conn);
        }

        /// <summary>
        /// Removes the rows from the three relation tables named below, then the group's own row.
        /// The order of these deletes does not matter.
        /// </summary>
        private static void DeleteDoctorGroup(DoctorGroup doctorGroup, SqlConnection conn) {
            // Rows in rel_sablon_medic also refer to the group through idGrup and are cleared
            // along with its link rows; each delete binds the same ID, under @id or @grupid.
            SqlCommand command = new SqlCommand(@"DELETE FROM dbo.rel_sablon_medic WHERE idGrup = @id", conn);
            SqlParameter grupIDp = command.Parameters.AddWithValue(@"id", doctorGroup.ID);
            int rowCount = command.ExecuteNonQuery();
            command.Dispose();

            command = new SqlCommand(@"DELETE FROM dbo.rel_grupmedic_locatie WHERE idGrup = @grupid", conn);
            grupIDp = command.Parameters.AddWithValue(@"grupid", doctorGroup.ID);
            rowCount = command.ExecuteNonQuery();
            command.Dispose();

            command = new SqlCommand(@"DELETE FROM dbo.rel_grupmedic_medic WHERE idGrup = @grupid", conn);
            grupIDp = command.Parameters.AddWithValue(@"grupid", doctorGroup.ID);
            rowCount = command.ExecuteNonQuery();
            command.Dispose();

            command = new SqlCommand(@"DELETE FROM dbo.GrupuriMedici WHERE id = @id", conn);
            grupIDp = command.Parameters.AddWithValue(@"id", doctorGroup.ID);
            rowCount = command.ExecuteNonQuery();
            command.Dispose();
        }

        /// <summary>
        /// Returns the first group with that ID, or null; the search is linear over the shared
        /// list.
        /// </summary>
        public static DoctorGroup FindByID(int id) {
            return DoctorGroups.Find(dG => dG.ID == id);
        }                
    }
}
