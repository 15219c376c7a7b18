/*
 * Runs visit searches and media loads on BackgroundWorkers and routes the results back to the
 * visits and schedule controls. It also builds MedicalVisit objects from the visits table. Each
 * worker method detaches itself from DoWork, waits debugTime, stores its result in the argument
 * object it was given and returns that object as e.Result. The matching completion handler first
 * releases mainDB's busy state, then hands errors to mainDB and dispatches on the object's Column
 * or action. GetVisit combines an appointment from scheduleDB with the visit row, using
 * FillVisitFromReader for the clinical fields; FillVisitFromRow maps the same columns from a
 * DataRow.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.Threading;
using Brividor.MedicalVisitControl;
using Brividor.ClientClassLibrary;
using Brividor.AppointmentClassLibrary;
using Brividor.WeeklyScheduleControl;
using Brividor.GenericDatabaseLibrary;
using Brividor.Prestations;

namespace VisitsDatabaseLibrary
{
    public partial class VisitsDatabase : IMedicalVisitDatabase, IMedicalMediaDatabase
    {
        /// <summary>
        /// Runs on the backWorker thread. It receives a ChangeVisitsWorkerArgs whose FirstArgument
        /// holds the search criteria, and returns the same object with FirstArgument replaced by
        /// the sorted matches.
        /// </summary>
        protected void FindVisitsWorker(object sender, DoWorkEventArgs e)
        {
            // Detaches this handler so the shared backWorker can be wired to a different DoWork
            // handler for its next run; if it stayed attached, later runs would invoke it again
            // alongside the new handler.
            backWorker.DoWork -= FindVisitsWorker;

            Thread.Sleep(debugTime);

            // Both casts use as, so a wrong argument type gives null, and the next dereference
            // throws; BackgroundWorker reports that exception through e.Error in WorkerCompleted.
            ChangeVisitsWorkerArgs details = e.Argument as ChangeVisitsWorkerArgs;
            FindVisitData data = details.FirstArgument as FindVisitData;

            List<MedicalVisit> visits = FindVisitsHelper(data);
            // Sorts in place with ScheduleTimeSpan.CompareByDate, so the control receives the
            // visits already in date order.
            visits.Sort(ScheduleTimeSpan.CompareByDate);

            // Reuses the argument object so that Column survives to WorkerCompleted, where
            // MediaColumn.Fourth expects FirstArgument to be this List<MedicalVisit>.
            details.FirstArgument = visits;

            e.Result = details;
        }

        /// <summary>
        /// Completion handler for backWorker runs. The busy state is released before the cancel and
        /// error checks, so it is ended whatever the outcome.
        /// </summary>
        protected void WorkerCompleted(Object sender, RunWorkerCompletedEventArgs e)
        {
            //release db control
            mainDB.BusyProcessingDataEnd(null);

            if (e.Cancelled)
                return;

            // On error no response is sent to any control; mainDB receives the exception instead.
            if (e.Error != null)
            {
                mainDB.DataExceptionCaught(e.Error);
                return;
            }

            // A null or differently typed result makes details null, and then nothing is
            // dispatched.
            ChangeVisitsWorkerArgs details = e.Result as ChangeVisitsWorkerArgs;

            if (details != null)
            {
                // Each case depends on the slot layout the producing worker used: Fourth carries a
                // visit list in FirstArgument. Second carries a Client in FirstArgument, an int in
                // SecondArgument and a visit list in ThirdArgument.
                switch (details.Column)
                {
                    case MediaColumn.Fourth:
                        visitsControl.FindVisitsResponse((List<MedicalVisit>)details.FirstArgument);
                        break;
                    case MediaColumn.First:
                        //a new visit has been created by the user
                        //go to the schedule view
                        scheduleControl.RefreshCurrentWeekView();
                        break;
                    case MediaColumn.Second:
                        // The (int) cast unboxes, so SecondArgument must hold a boxed int exactly;
                        // any other type throws InvalidCastException here.
                        visitsControl.SetClientVisitsResponse((Client)details.FirstArgument, (List<MedicalVisit>)details.ThirdArgument, (int)details.SecondArgument);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Runs on the imageBackWorker thread. It reads the media ID from param1, stores the raw
        /// bytes from GetMediaRaw in param2 and returns the same details object.
        /// </summary>
        protected void MediaRequestWorker(object sender, DoWorkEventArgs e)
        {
            // Same self-detaching as in FindVisitsWorker, here for the separate imageBackWorker.
            imageBackWorker.DoWork -= MediaRequestWorker;

            Thread.Sleep(debugTime);

            MediaWorkerDetails details = e.Argument as MediaWorkerDetails;
            // Unboxing cast: param1 must be a boxed int, otherwise the exception reaches
            // MediaWorkerCompleted as e.Error.
            int visitMediaID = (int)details.param1;

            details.param2 = GetMediaRaw(visitMediaID);

            e.Result = details;
        }

        /// <summary>
        /// Completion handler for imageBackWorker runs, following the same release-then-check order
        /// as WorkerCompleted.
        /// </summary>
        protected void MediaWorkerCompleted(Object sender, RunWorkerCompletedEventArgs e)
        {
            //release db control
            mainDB.BusyProcessingDataEnd(null);

            if (e.Cancelled)
                return;

            if (e.Error != null)
            {
                mainDB.DataExceptionCaught(e.Error);
                return;
            }

            MediaWorkerDetails details = e.Result as MediaWorkerDetails;

            if (details != null)
            {
                // Only LoadMedia results are forwarded. Other actions are dropped without a
                // response.
                switch (details.action)
                {
                    case MediaDBAction.LoadMedia:
                        SendVisitMediaResponse(details);
                        break;
                    default:
                        break;
                }
            }
        }

        //drill down, decreasing memory footprint
        public virtual void SendVisitMediaResponse(MediaWorkerDetails details)
        {
            // A direct cast, so param2 must be a byte[] or null; any other type throws.
            byte[] data = (byte[])details.param2;

            // When GetMediaRaw produced null, no response is sent and the control receives no
            // callback for this media ID.
            if (data != null)
            {
                //the VisitMediaRetrieved from visitsControl will invoke VisitMediaSet from medicalVisitPopupControl/medicalGalleryPopupControl
                visitsControl.VisitMediaResponse(data, (int)details.param1);
            }
        }

        /// <summary>
        /// Copies every clinical column of the current row into visit. The reader must already be
        /// positioned on a row. Text columns go through GetNullableTypeFromDB before the string
        /// cast. VisitType and sharedVisit are cast directly, so a DBNull in either throws
        /// InvalidCastException.
        /// </summary>
        private void FillVisitFromReader(SqlDataReader reader, MedicalVisit visit)
        {
            visit.Memo = (string)GetNullableTypeFromDB(reader[VisitColumnNames.memoText]);
            visit.Letter = (string)GetNullableTypeFromDB(reader[VisitColumnNames.letterText]);
            visit.VisitType = (VisitType)reader[VisitColumnNames.visitType];

            visit.VisitVisualExam = (string)GetNullableTypeFromDB(reader[VisitColumnNames.visitVisualExams]);
            visit.VisitStrumentalExams = (string)GetNullableTypeFromDB(reader[VisitColumnNames.visitStrumentalExams]);
            visit.VisitDrugs = (string)GetNullableTypeFromDB(reader[VisitColumnNames.visitDrugs]);
            visit.VisitTherapies = (string)GetNullableTypeFromDB(reader[VisitColumnNames.visitTherapies]);
            visit.VisitProposedOperation = (string)GetNullableTypeFromDB(reader[VisitColumnNames.visitProposedOperation]);

            visit.ChartPrecedentDiseases = (string)GetNullableTypeFromDB(reader[VisitColumnNames.chartPrecedentDiseases]);
            visit.ChartPrecedentOperations = (string)GetNullableTypeFromDB(reader[VisitColumnNames.chartPrecedentOperations]);
            visit.ChartAnamnesis = (string)GetNullableTypeFromDB(reader[VisitColumnNames.chartAnamnesis]);
            visit.ChartAllergies = (string)GetNullableTypeFromDB(reader[VisitColumnNames.chartAllergies]);
            visit.ChartVisualExam = (string)GetNullableTypeFromDB(reader[VisitColumnNames.chartVisualExams]);
            visit.ChartStrumentalExams = (string)GetNullableTypeFromDB(reader[VisitColumnNames.chartStrumentalExams]);
            visit.ChartNotes = (string)GetNullableTypeFromDB(reader[VisitColumnNames.chartNotes]);

            visit.OperationPathology = (string)GetNullableTypeFromDB(reader[VisitColumnNames.operationPathology]);
            visit.OperationOperation = (string)GetNullableTypeFromDB(reader[VisitColumnNames.operationOperation]);
            visit.OperationDescription = (string)GetNullableTypeFromDB(reader[VisitColumnNames.operationDescription]);
            visit.OperationPathologyCode = (string)GetNullableTypeFromDB(reader[VisitColumnNames.operationPathologyCode]);
            visit.OperationOperationCode = (string)GetNullableTypeFromDB(reader[VisitColumnNames.operationOperationCode]);
            visit.OperationGeneratedDRG = (string)GetNullableTypeFromDB(reader[VisitColumnNames.operationGeneratedDRG]);

            visit.DismissionPathology = (string)GetNullableTypeFromDB(reader[VisitColumnNames.dismissionPathology]);
            visit.DismissionOperation = (string)GetNullableTypeFromDB(reader[VisitColumnNames.dismissionOperation]);
            visit.DismissionDrugs = (string)GetNullableTypeFromDB(reader[VisitColumnNames.dismissionDrugs]);
            visit.DismissionTherapies = (string)GetNullableTypeFromDB(reader[VisitColumnNames.dismissionTherapies]);
            visit.DismissionNextCheckup = (string)GetNullableTypeFromDB(reader[VisitColumnNames.dismissionNextCheckup]);
            visit.DismissionSignature = (string)GetNullableTypeFromDB(reader[VisitColumnNames.dismissionSignature]);

            // The fixed bound of 20 requires both valuesColumnNames and visit.Values to have at
            // least 20 entries, otherwise IndexOutOfRangeException. GetDecimalOrZero supplies each
            // slot's value.
            for (int i = 0; i < 20; ++i)
            {
                visit.Values[i] = GetDecimalOrZero(reader[valuesColumnNames[i]]);
            }

            visit.Shared = (bool)reader[VisitColumnNames.sharedVisit];
            visit.SavedDoctorName = (string)GetNullableTypeFromDB(reader[VisitColumnNames.savedDoctorName]);
        }

        /// <summary>
        /// Same column-to-property mapping as FillVisitFromReader, but for a DataRow. A column
        /// added to one method must also be added to the other, or visits loaded by the two paths
        /// will differ.
        /// </summary>
        private void FillVisitFromRow(DataRow row, MedicalVisit visit)
        {
            visit.Memo = (string)GetNullableTypeFromDB(row[VisitColumnNames.memoText]);
            visit.Letter = (string)GetNullableTypeFromDB(row[VisitColumnNames.letterText]);
            visit.VisitType = (VisitType)row[VisitColumnNames.visitType];
            
            visit.VisitVisualExam = (string)GetNullableTypeFromDB(row[VisitColumnNames.visitVisualExams]);
            visit.VisitStrumentalExams = (string)GetNullableTypeFromDB(row[VisitColumnNames.visitStrumentalExams]);
            visit.VisitDrugs = (string)GetNullableTypeFromDB(row[VisitColumnNames.visitDrugs]);
            visit.VisitTherapies = (string)GetNullableTypeFromDB(row[VisitColumnNames.visitTherapies]);
            visit.VisitProposedOperation = (string)GetNullableTypeFromDB(row[VisitColumnNames.visitProposedOperation]);
            
            visit.ChartPrecedentDiseases = (string)GetNullableTypeFromDB(row[VisitColumnNames.chartPrecedentDiseases]);
            visit.ChartPrecedentOperations = (string)GetNullableTypeFromDB(row[VisitColumnNames.chartPrecedentOperations]);
            visit.ChartAnamnesis = (string)GetNullableTypeFromDB(row[VisitColumnNames.chartAnamnesis]);
            visit.ChartAllergies = (string)GetNullableTypeFromDB(row[VisitColumnNames.chartAllergies]);
            visit.ChartVisualExam = (string)GetNullableTypeFromDB(row[VisitColumnNames.chartVisualExams]);
            visit.ChartStrumentalExams = (string)GetNullableTypeFromDB(row[VisitColumnNames.chartStrumentalExams]);
            visit.ChartNotes = (string)GetNullableTypeFromDB(row[VisitColumnNames.chartNotes]);
            
            visit.OperationPathology = (string)GetNullableTypeFromDB(row[VisitColumnNames.operationPathology]);
            visit.OperationOperation = (string)GetNullableTypeFromDB(row[VisitColumnNames.operationOperation]);
            visit.OperationDescription = (string)GetNullableTypeFromDB(row[VisitColumnNames.operationDescription]);
            visit.OperationPathologyCode = (string)GetNullableTypeFromDB(row[VisitColumnNames.operationPathologyCode]);
            visit.OperationOperationCode = (string)GetNullableTypeFromDB(row[VisitColumnNames.operationOperationCode]);
            visit.OperationGeneratedDRG = (string)GetNullableTypeFromDB(row[VisitColumnNames.operationGeneratedDRG]);
            
            visit.DismissionPathology = (string)GetNullableTypeFromDB(row[VisitColumnNames.dismissionPathology]);
            visit.DismissionOperation = (string)GetNullableTypeFromDB(row[VisitColumnNames.dismissionOperation]);
            visit.DismissionDrugs = (string)GetNullableTypeFromDB(row[VisitColumnNames.dismissionDrugs]);
            visit.DismissionTherapies = (string)GetNullableTypeFromDB(row[VisitColumnNames.dismissionTherapies]);
            visit.DismissionNextCheckup = (string)GetNullableTypeFromDB(row[VisitColumnNames.dismissionNextCheckup]);
            visit.DismissionSignature = (string)GetNullableTypeFromDB(row[VisitColumnNames.dismissionSignature]);
            
            for (int i = 0; i < 20; ++i)
            {
                visit.Values[i] = GetDecimalOrZero(row[valuesColumnNames[i]]);
            }

            visit.Shared = (bool)row[VisitColumnNames.sharedVisit];
            visit.SavedDoctorName = (string)GetNullableTypeFromDB(row[VisitColumnNames.savedDoctorName]);
        }

        //may return null if over network
        //we need 2 db calls here
        public virtual MedicalVisit GetVisit(int visitID)
        {
            // First of the two lookups: an appointment with this ID supplies the schedule fields
            // when it exists.
            Appointment app = scheduleDB.GetAppointmentByID(visitID, false);
            // The numeric ID is concatenated straight into the SQL text. The command gets its own
            // new connection, which this method closes and disposes on both exit paths.
            SqlCommand selectCommand = mainDB.NewSqlCommand("SELECT * FROM " + visitsTableName + " WHERE " + VisitColumnNames.ID + "=" + visitID.ToString(), mainDB.CreateNewConnection());
            selectCommand.Connection.Open();
            SqlDataReader reader = selectCommand.ExecuteReader();
            // Advances to the single matching row; every column read below depends on this call.
            reader.Read();

            DateTime primaryDate;
            TimeSpan duration;
            Client client;
            string description;
            
            //if local, don't retrieve values and don't create new because we have the exact values in the appointment
            if (app != null)
            {
                // With an appointment, its date, duration, client and description are used as they
                // are, and the row's date and client columns are ignored.
                primaryDate = app.DateTime;
                duration = app.Duration;
                client = app.Client;
                description = app.Description;
            }
            //if remote, note: extra query
            else
            {
                //it happened that app is null, but a visit still exists - let's not throw an exception for it
                try
                {
                    // Without an appointment, the date and client come from the row. The client is
                    // loaded by ID through clientSupplier, and duration and description get fixed
                    // defaults. A missing row or a failing read lands in the catch block.
                    primaryDate = (DateTime)reader[VisitColumnNames.primaryDate];
                    int clientID = (int)reader[VisitColumnNames.clientID];
                    client = clientSupplier.GetPatient(clientID, false);
                    duration = TimeSpan.Zero;
                    description = "";
                }
                catch
                {
                    // Closes the reader before the connection, and the connection is disposed
                    // because it was opened here; the caller then receives null instead of an
                    // exception.
                    reader.Close();
                    selectCommand.Connection.Close();
                    selectCommand.Connection.Dispose();
                    return null;
                }
            }
            
            // Memo and letter are passed to the constructor here and set again from the same
            // columns by FillVisitFromReader.
            MedicalVisit visit = new MedicalVisit(visitID, primaryDate, duration, client, description, (string)GetNullableTypeFromDB(reader[VisitColumnNames.memoText]),
                (string)GetNullableTypeFromDB(reader[VisitColumnNames.letterText]), visitsTableIndex);

            //copy these still non existent values
            if (app != null)
            {
                // Location, colour, icon and prestations exist only on appointments, so a visit
                // loaded without one keeps MedicalVisit's own defaults for these fields.
                visit.LocationID = app.LocationID;
                visit.CustomColourID = app.CustomColourID;
                visit.CustomIconID = app.CustomIconID;
                visit.Prestations = app.Prestations;
            }

            FillVisitFromReader(reader, visit);

            //cleanup
            reader.Close();
            // The reader is already closed at this point. The connection is released before the
            // thumbnail calls, which make their own database requests.
            selectCommand.Connection.Close();
            selectCommand.Connection.Dispose();

            //add images
            GetVisitThumbnails(visit, false);

            //we may do it this way but would lead to multiple requests if 2 visits with same movie were initially opened
            if (visit.Shared)
                GetVisitThumbnailsFromSharedVisit(visit, true);

            return visit;
        }

        /// <summary>
        /// Linear scan of clientVisitsRetrieved; it returns true as soon as clientID appears, and
        /// false for an empty collection.
        /// </summary>
        protected virtual bool AreClientVisitsRetrieved(int clientID)
        {
            foreach (var ID in clientVisitsRetrieved)
            {
                if (clientID == ID)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Same linear scan over visitThumbnailsRetrieved, keyed by visit ID.
        /// </summary>
        protected virtual bool AreVisitThumbnailsRetrieved(int visitID)
        {
            foreach (var ID in visitThumbnailsRetrieved)
            {
                if (visitID == ID)
                    return true;
            }
            return false;
        }
    }
}
