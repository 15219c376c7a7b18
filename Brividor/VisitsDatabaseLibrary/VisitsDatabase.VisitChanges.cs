/*
 * Builds the SQL commands for thumbnail rows, exposes the visit events and controls, keeps the
 * in-memory visit and thumbnail cache within a size limit, and writes visit edits back to the
 * database. An edit goes through ModifyVisit, which finds the visit row or loads it, stores a long
 * memo or letter apart, copies the fields, raises VisitModified and then calls CommitChanges.
 * CommitChanges sends visitsTable, and thumbnailsTable when the user has permission, through their
 * data adapters and raises DatabaseModified. On a concurrency conflict it asks the user what to
 * do, drops the conflicting local row and retries. The tables, the retrieved-key sets and
 * thumbnailCache are shared by all of these methods, and ClearCache commits before it empties
 * them. The command builders need mainDB and connection set before they run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Windows.Forms;
using Brividor.GenericDatabaseLibrary;
using Brividor.MedicalVisitControl;
using Brividor.ImageToolsLibrary;
using Brividor.AppointmentClassLibrary;
using Brividor.Prestations;
using Brividor.ClientClassLibrary;
using Brividor.WeeklyScheduleControl;
using Brividor.RichEditorControls;
using EmbeddedResources;

namespace VisitsDatabaseLibrary
{
    public partial class VisitsDatabase : IMedicalVisitDatabase, IMedicalMediaDatabase
    {
        #region Create commands for thumbnails
        /// <summary>
        /// Builds thumbInsert on the shared connection. Each parameter has a SourceColumn, so when
        /// a data adapter runs the command, each value is read from that column of the row being
        /// inserted. The parameters cover Thumbnail, VisitID, Int1Value, Int3Value to Int6Value
        /// (typed as strings) and Int7Value. The command text set by SetThumbInsertText must use
        /// these same parameter names.
        /// </summary>
        protected void CreateThumbnailsInsertCommand()
        {
            thumbInsert = mainDB.NewSqlCommand();
            thumbInsert.Connection = connection;

            SetThumbInsertText();

            SqlParameter parameter = new SqlParameter();
            parameter.SourceColumn = "Thumbnail";
            parameter.DbType = System.Data.DbType.Binary;
            parameter.ParameterName = "@Thumbnail";
            thumbInsert.Parameters.Add(parameter);

            parameter = new SqlParameter();
            parameter.SourceColumn = "VisitID";
            parameter.DbType = System.Data.DbType.Int32;
            parameter.ParameterName = "@VisitID";
            int visitIDPar = thumbInsert.Parameters.Add(parameter);

            parameter = new SqlParameter();
            parameter.SourceColumn = "Int1Value";
            parameter.DbType = System.Data.DbType.Int32;
            parameter.ParameterName = "@Int1Value";
            int int1ValuePar = thumbInsert.Parameters.Add(parameter);

            parameter = new SqlParameter();
            parameter.SourceColumn = "Int3Value";
            parameter.DbType = System.Data.DbType.String;
            parameter.ParameterName = "@Int3Value";
            int int3ValuePar = thumbInsert.Parameters.Add(parameter);

            parameter = new SqlParameter();
            parameter.SourceColumn = "Int4Value";
            parameter.DbType = System.Data.DbType.String;
            parameter.ParameterName = "@Int4Value";
            int int4ValuePar = thumbInsert.Parameters.Add(parameter);

            parameter = new SqlParameter();
            parameter.SourceColumn = "Int5Value";
            parameter.DbType = System.Data.DbType.String;
            parameter.ParameterName = "@Int5Value";
            int int5ValuePar = thumbInsert.Parameters.Add(parameter);

            parameter = new SqlParameter();
            parameter.SourceColumn = "Int6Value";
            parameter.DbType = System.Data.DbType.String;
            parameter.ParameterName = "@Int6Value";
            int int6ValuePar = thumbInsert.Parameters.Add(parameter);

            parameter = new SqlParameter();
            parameter.SourceColumn = "Int7Value";
            parameter.DbType = System.Data.DbType.Int32;
            parameter.ParameterName = "@Int7Value";
            thumbInsert.Parameters.Add(parameter);

            // @NewID is an output parameter mapped to ThumbnailID. When the adapter runs the
            // insert, the value the command text writes here is copied back into the new row's
            // ThumbnailID, so the row then carries the key that update and delete use.
            parameter = new SqlParameter();
            parameter.DbType = System.Data.DbType.Int32;
            parameter.ParameterName = "@NewID";
            parameter.SourceColumn = "ThumbnailID";
            parameter.Direction = System.Data.ParameterDirection.Output;
            int newIdPar = thumbInsert.Parameters.Add(parameter);
        }
        #endregion Command creation for thumbnails

        #region Update command for thumbnails

        protected void CreateThumbnailsUpdateCommand()
        {
            thumbUpdate = mainDB.NewSqlCommand();
            thumbUpdate.Connection = connection;

            SetThumbUpdateText();

            SqlParameter parameter = new SqlParameter();
            parameter.SourceColumn = "ThumbnailID";
            parameter.DbType = System.Data.DbType.Int32;
            parameter.ParameterName = "@ThumbnailID";
            thumbUpdate.Parameters.Add(parameter);

            parameter = new SqlParameter();
            parameter.SourceColumn = "Int3Value";
            parameter.DbType = System.Data.DbType.String;
            parameter.ParameterName = "@Int3Value";
            int int3ValuePar = thumbUpdate.Parameters.Add(parameter);

            parameter = new SqlParameter();
            parameter.SourceColumn = "Int4Value";
            parameter.DbType = System.Data.DbType.String;
            parameter.ParameterName = "@Int4Value";
            int int4ValuePar = thumbUpdate.Parameters.Add(parameter);

            parameter = new SqlParameter();
            parameter.SourceColumn = "Int5Value";
            parameter.DbType = System.Data.DbType.String;
            parameter.ParameterName = "@Int5Value";
            int int5ValuePar = thumbUpdate.Parameters.Add(parameter);

            parameter = new SqlParameter();
            parameter.SourceColumn = "Int6Value";
            parameter.DbType = System.Data.DbType.String;
            parameter.ParameterName = "@Int6Value";
            int int6ValuePar = thumbUpdate.Parameters.Add(parameter);

            parameter = new SqlParameter();
            parameter.SourceColumn = "Thumbnail";
            parameter.DbType = System.Data.DbType.Binary;
            parameter.ParameterName = "@Thumbnail";
            int thumbnailPar = thumbUpdate.Parameters.Add(parameter);
        }

        #endregion Thumbnails update command

        #region Delete command for thumbnails

        /// <summary>
        /// Builds thumbDelete with a single parameter, so a thumbnail row is removed by its
        /// ThumbnailID key alone.
        /// </summary>
        protected void CreateThumbnailsDeleteCommand()
        {
            thumbDelete = mainDB.NewSqlCommand();
            thumbDelete.Connection = connection;

            SetThumbDeleteText();

            SqlParameter parameter = new SqlParameter();
            parameter.ParameterName = "@ThumbnailID";
            parameter.DbType = System.Data.DbType.Int32;
            parameter.SourceColumn = "ThumbnailID";
            int thumbnailIDPar = thumbDelete.Parameters.Add(parameter);

        }
        #endregion Delete command for thumbnails

        #region Events to be declared before initialization
        /// <summary>
        /// These accessors store subscribers in backing delegate fields, which the class then calls
        /// directly: visitHandler in ModifyVisit, visitDeletedHandler in DeleteVisit and
        /// tableChangedHandler in CommitChanges. Subscribers to PageChanged go into
        /// clientChangedHandler.
        /// </summary>
        public event VisitHandler VisitModified
        {
            add { visitHandler += value; }
            remove { visitHandler -= value; }
        }

        public event VisitIDHandler VisitDeleted
        {
            add { visitDeletedHandler += value; }
            remove { visitDeletedHandler -= value; }
        }

        public event EventHandler PageChanged
        {
            add { clientChangedHandler += value; }
            remove { clientChangedHandler -= value; }
        }

        public event DatabaseTableHandler DatabaseModified
        {
            add { tableChangedHandler += value; }
            remove { tableChangedHandler -= value; }
        }
        #endregion Events to be declared before initialization

        #region Protected properties

        /// <summary>
        /// ClearCache checks this control for null before using it. CreateNewVisit, and the
        /// CommitChanges retry path, call it without that check.
        /// </summary>
        public MedicalVisitControl VisitsControl
        {
            get { return visitsControl; }
            set { visitsControl = value; }
        }

        public IMainDatabase MainDB
        {
            get { return mainDB; }
        }
        #endregion Protected properties

        #region Cache management
        /// <summary>
        /// Compares the number of cached visit rows and thumbnails with limits for the configured
        /// level, and empties the cache through ClearCache once either limit is reached. For
        /// example, at Large with 260 visit rows, 260 &gt;= 250, so control jumps to the
        /// AlwaysClear case. At Small with 49 rows and 4 thumbnails, both stay under their limits
        /// and nothing is cleared. AlwaysRetrieve never clears. AlwaysClear and any unlisted level
        /// always clear.
        /// </summary>
        public void CheckCacheLevel()
        {
            switch (mainDB.CacheLevel)
            {
                case (CacheLevel.AlwaysRetrieve):
                    break;
                case (CacheLevel.VeryLarge):
                    if ((visitsTable.Rows.Count >= 500) || (thumbnailCache.Count >= 50))
                        goto case CacheLevel.AlwaysClear;
                    break;
                case (CacheLevel.Large):
                    if ((visitsTable.Rows.Count >= 250) || (thumbnailCache.Count >= 25))
                        goto case CacheLevel.AlwaysClear;
                    break;
                case (CacheLevel.Small):
                    if ((visitsTable.Rows.Count >= 50) || (thumbnailCache.Count >= 5))
                        goto case CacheLevel.AlwaysClear;
                    break;
                case (CacheLevel.AlwaysClear):
                default:
                    ClearCache();         //resetta sempre la cache
                    break;
            }
        }

        /// <summary>
        /// First runs GetAndStoreCurrentVisit on the control's UI thread through Invoke, so the
        /// visit being edited is saved into visitsTable before the commit. Then it commits, so
        /// pending row changes are written before the tables are emptied. The commit result is
        /// ignored, so the clearing happens even when the commit fails.
        /// </summary>
        public virtual void ClearCache()
        {
            if (visitsControl != null)
                visitsControl.Invoke(new System.Threading.ThreadStart(visitsControl.GetAndStoreCurrentVisit));

            bool committed = CommitChanges();

            visitsTable.Clear();
            clientVisitsRetrieved.Clear();
            // The thumbnail table, its retrieved-key set and thumbnailCache are cleared only when
            // the thumbnail table exists.
            if (thumbnailsTable != null)
            {
                thumbnailsTable.Clear();
                visitThumbnailsRetrieved.Clear();
                thumbnailCache.Clear();
            }
        }

        /// <summary>
        /// Unlike ClearCache, clearing here does not commit first, so any pending row edits in the
        /// tables are discarded. Errors from GetClientMedicalVisits are reported to mainDB, and the
        /// method then returns null instead of throwing.
        /// </summary>
        public virtual List<MedicalVisit> LoadVisitsSynchronous(int clientID, bool clearCache)
        {
            if (clearCache)
            {
                visitsTable.Clear();
                clientVisitsRetrieved.Clear();
                thumbnailsTable.Clear();
                visitThumbnailsRetrieved.Clear();
                thumbnailCache.Clear();
            }
            List<MedicalVisit> visits = null;
            try
            {
                visits = GetClientMedicalVisits(clientID, clearCache);
            }
            catch (Exception ex)
            {
                mainDB.DataExceptionCaught(ex);
                return null;
            }
            return visits;
        }


        #endregion Cache management

        #region Interface implementation

        /// <summary>
        /// Updates the visits table first, then the thumbnails only when the current user has
        /// VisitsPermission. DatabaseModified is raised once if either update wrote any rows. The
        /// method returns true on success even when nothing changed. It returns false only when a
        /// conflict is cancelled, the retry fails, or another exception is caught.
        /// </summary>
        public virtual bool CommitChanges()
        {
            try
            {
                bool changes = false;
                if (visitsDataAdapter.Update(visitsTable) > 0)
                {
                    changes = true;
                }
                if (mainDB.CurrentUserDetails.VisitsPermission)
                {
                    if (thumbDataAdapter.Update(thumbnailsTable) > 0)
                        changes = true;
                }
                if (changes)
                    if (tableChangedHandler != null)
                        tableChangedHandler(DoctorTables.VisitsTable, visitsTableIndex); //generates a db changes event
                return true;
            }
            catch (DBConcurrencyException dbex)
            {
                // The conflicting row's AppointmentID is used to find the matching row in the
                // dataset's appointments table and remove it. Before removing it, the appointment
                // is fetched so its details can title the notes window. Failures in either step
                // are ignored.
                Appointment app = null;
                try
                {
                    //remove it from dataset!!
                    DataRow rowToRemove = dataSet.Tables[appointmentsTableName].Rows.Find(dbex.Row[scheduleDB.AppointmentIDColumn]);
                    if (rowToRemove != null)
                    {
                        try
                        {
                            app = scheduleDB.GetAppointmentByID((int)dbex.Row[scheduleDB.AppointmentIDColumn], false);
                        }
                        catch
                        {
                        }
                        dataSet.Tables[appointmentsTableName].Rows.Remove(rowToRemove);
                    }
                }
                catch
                {
                }

                // Yes shows the unsaved memo in an editor before the local change is dropped. No
                // drops the change without showing it. Cancel returns false and leaves the local
                // change pending.
                DialogResult yesNoCancel = MessageBox.Show(LocalizedStrings.DbModifiedWhileEdit, LocalizedStrings.DbModifiedWhileEditCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                if (yesNoCancel == DialogResult.Yes)
                {

                    string savedNotes = null;
                    try
                    {
                        // A DBNull memo fails this cast, so the editor opens empty.
                        savedNotes = (string)dbex.Row["Memo"];
                    }
                    catch
                    {
                        savedNotes = "";
                    }

                    RichEditorForm notesForm = new RichEditorForm();
                    notesForm.RTFText = savedNotes;

                    
                    if (app != null)
                    {
                        // The window title is the client name, the appointment time in dd/MM/yyyy
                        // HH:mm format and the description, joined by " - ". Without a fetched
                        // appointment the editor keeps its default title.
                        notesForm.Text = app.ClientFullName + " - " + app.DateTime.ToString("dd/MM/yyyy HH:mm") + " - " + app.Description;
                    }
                    DialogResult res = notesForm.ShowDialog();
                    notesForm.Dispose();
                }
                else if (yesNoCancel == DialogResult.Cancel)
                {
                    return false;
                }
                //otherwise load new changes
                try
                {
                    // Removing the row outright, rather than marking it deleted, takes it out of
                    // the adapter's change set, so the retry below does not hit the same conflict.
                    // Errors here are ignored.
                    visitsTable.Rows.Remove(dbex.Row);//rigetta le modifiche
                }
                catch
                {
                }
                // The retry calls this method again, so a further conflict shows the dialog again.
                // After a successful commit, both the visits control and the schedule week are
                // reloaded so they show the database's current data.
                if (CommitChanges())
                {
                    visitsControl.ReloadVisitsSynchronous(false);
                    scheduleControl.ReloadCurrentWeek(false);
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                mainDB.DataExceptionCaught(ex);
                return false;
            }
        }

        /// <summary>
        /// Commits only thumbnail rows, without the permission check or the exception handling of
        /// CommitChanges, so errors reach the caller. DatabaseModified is raised only when rows
        /// were written.
        /// </summary>
        protected virtual void CommitThumbnailsOnly()
        {
            if (thumbDataAdapter.Update(thumbnailsTable) > 0)
                if (tableChangedHandler != null)
                    tableChangedHandler(DoctorTables.VisitsTable, visitsTableIndex); //generates a db changes event
        }
        /// <summary>
        /// Creates a new visit for the current client. Memo not saved.
        /// </summary>
        /// <returns></returns>
        public virtual bool CreateNewVisit()
        {
            //Create new Appointment in current client

            Appointment a = null;
            // When a client is shown, a copy of it seeds the new appointment. Otherwise the
            // schedule control creates a new appointment on its own. The method returns true even
            // when no appointment is created.
            if (visitsControl.CurrentClient != null)
            {
                Client c = new Client(visitsControl.CurrentClient);
                a = scheduleControl.CreateNewAppointmentFromClient(c);
            }
            else
            {
                a = scheduleControl.CreateNewAppointment();
            }

            if (a != null)
            {
                if (a.Client != null)
                {
                    // Visits are reloaded asynchronously only when the new appointment belongs to
                    // a different client from the one on display, or when no client is on display.
                    if ((visitsControl.CurrentClient == null) || (a.ClientID != visitsControl.CurrentClient.ID))
                    {
                        visitsControl.LoadVisitsAsynchronous(a.Client, 0); //assumes to add all stuff
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Applies changes to database both for appointment and for its associated visit for the passed clone
        /// </summary>
        /// <param name="visit"></param>
        /// <returns></returns>
        public virtual bool ModifyVisit(MedicalVisit visit)
        {
            //retriving visits!!
            DataRow[] rows = visitsTable.Select(String.Format("AppointmentID={0}", visit.ID));
            // A visit that is not cached is loaded by its ID into the dataset. If it is still
            // missing, it has no row of its own and is saved through ModifySharedVisit instead.
            if (rows.Length == 0)
            {
                visitsDataAdapter.SelectCommand.Parameters[0].Value = visit.ID;
                visitsDataAdapter.Fill(dataSet, visitsTableName);
                rows = visitsTable.Select(String.Format("AppointmentID={0}", visit.ID));

                if (rows.Length == 0)
                {
                    return ModifySharedVisit(visit);
                }
            }

            try
            {
                // Any memo already stored apart is deleted first, and errors are ignored. This way
                // a new long memo replaces the old one, and a short memo leaves no stored copy
                // behind.
                DeleteRtfInDatabase(visit.ID, "Memo");
            }
            catch
            {
            }
            // A memo longer than MemoSizeLimit characters is stored apart through
            // AddRtfToDatabase. The visit row then holds only the "Rtf memorizzato in database" marker, so readers
            // must fetch the real text when they see that marker.
            if (visit.Memo != null && visit.Memo.Length > MemoSizeLimit)
            {
                // Encoding.ASCII turns every character outside ASCII into '?', so the stored text
                // keeps only ASCII characters.
                byte[] textBytes = System.Text.Encoding.ASCII.GetBytes(visit.Memo.ToCharArray());
                if (textBytes == null)
                {
                    rows[0][VisitColumnNames.memoText] = null;
                }
                else
                {
                    int rtfBytesRet = AddRtfToDatabase(visit.ID, textBytes, "Memo");
                    rows[0][VisitColumnNames.memoText] = "Rtf memorizzato in database";
                }
            }
            else
                rows[0][VisitColumnNames.memoText] = visit.Memo;

            // The letter follows the same steps as the memo: delete any stored copy, then store it
            // apart with the marker when it is longer than MemoSizeLimit, or inline otherwise.
            try
            {
                DeleteRtfInDatabase(visit.ID, "Lettera");
            }
            catch
            {
            }
            //same for Letter!
            if (visit.Letter != null && visit.Letter.Length > MemoSizeLimit)
            {
                byte[] textBytes = System.Text.Encoding.ASCII.GetBytes(visit.Letter.ToCharArray());
                if (textBytes == null)
                {
                    rows[0][VisitColumnNames.letterText] = null;
                }
                else
                {
                    int rtfBytesRet = AddRtfToDatabase(visit.ID, textBytes, "Lettera");
                    rows[0][VisitColumnNames.letterText] = "Rtf memorizzato in database";
                }
            }
            else
                rows[0][VisitColumnNames.letterText] = visit.Letter;

            // Each visit field is copied into its column. The row stays Modified in the table
            // until CommitChanges sends it through the adapter.
            rows[0]["VisitType"] = visit.VisitType;
            rows[0][VisitColumnNames.visitVisualExams] = visit.VisitVisualExam;
            rows[0]["VisitStrumentalExams"] = visit.VisitStrumentalExams;
            rows[0]["VisitDrugs"] = visit.VisitDrugs;
            rows[0]["VisitTherapies"] = visit.VisitTherapies;
            rows[0]["VisitProposedOperation"] = visit.VisitProposedOperation;
            rows[0]["ChartPrecedentDiseases"] = visit.ChartPrecedentDiseases;
            rows[0]["ChartPrecedentOperations"] = visit.ChartPrecedentOperations;
            rows[0]["ChartAnamnesis"] = visit.ChartAnamnesis;
            rows[0]["ChartAllergies"] = visit.ChartAllergies;
            rows[0][VisitColumnNames.chartVisualExams] = visit.ChartVisualExam;
            rows[0]["ChartStrumentalExams"] = visit.ChartStrumentalExams;
            rows[0]["ChartNotes"] = visit.ChartNotes;
            rows[0]["OperationPathology"] = visit.OperationPathology;
            rows[0]["OperationOperation"] = visit.OperationOperation;
            rows[0]["OperationDescription"] = visit.OperationDescription;
            rows[0]["OperationPathologyCode"] = visit.OperationPathologyCode;
            rows[0]["OperationOperationCode"] = visit.OperationOperationCode;
            rows[0]["OperationGeneratedDRG"] = visit.OperationGeneratedDRG;
            rows[0]["DismissionPathology"] = visit.DismissionPathology;
            rows[0]["DismissionOperation"] = visit.DismissionOperation;
            rows[0]["DismissionDrugs"] = visit.DismissionDrugs;
            rows[0]["DismissionTherapies"] = visit.DismissionTherapies;
            rows[0]["DismissionNextCheckup"] = visit.DismissionNextCheckup;
            rows[0]["DismissionSignature"] = visit.DismissionSignature;

            // Exactly 20 generic value columns are filled from valuesColumnNames, so both that
            // array and visit.Values must have at least 20 entries, or an IndexOutOfRangeException
            // is thrown.
            for (int i = 0; i < 20; i++)
            {
                rows[0][valuesColumnNames[i]] = visit.Values[i];
            }

            rows[0][VisitColumnNames.sharedVisit] = visit.Shared;
            rows[0]["SavedDoctorName"] = visit.SavedDoctorName;
            // VisitModified is raised before the commit, so subscribers see the edit even when the
            // commit that follows fails and the method returns false.
            if (visitHandler != null)
                visitHandler(visit);

            if (!CommitChanges())
                return false;

            return true;
        }

        public virtual bool DeleteVisit(MedicalVisit visit)
        {
            // Only cached rows are searched, and nothing is loaded from the database, so a visit
            // that was never retrieved returns false.
            DataRow[] rows = visitsTable.Select(String.Format("AppointmentID={0}", visit.ID));
            if (rows.Length == 0)
                return false;

            // A row with a Client value is deleted here, after the user confirms. A row without
            // one is treated as a shared visit and is deleted through the schedule control.
            if (GetNullableTypeFromDB(rows[0]["Client"]) != null)
            {
                //delete row -> delete appointment!
                if (MessageBox.Show(LocalizedStrings.DeleteConfirmationString, LocalizedStrings.DeleteVisitString, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                    return false;
                try
                {
                    // An error from Delete is reported, but the commit and the VisitDeleted event
                    // still follow.
                    rows[0].Delete();
                }
                catch (Exception ex)
                {
                    mainDB.DataExceptionCaught(ex);
                }

                // The commit result is ignored, so VisitDeleted is raised and true is returned
                // even when the commit did not succeed.
                bool committed = CommitChanges();
                if (visitDeletedHandler != null)
                    visitDeletedHandler(visit.ID);
            }
            else //shared visit!!
            {
                bool deleted = scheduleControl.DeleteAppointment(visit, true);
            }
            return true;
        }

        #endregion Interface implementation
    }
}
