/*
 * Searches stored medical visits and manages visit thumbnails held in a local DataSet, as one part
 * of the VisitsDatabase class. FindVisitsHelper can first resolve a patient from surname, name and
 * birth date with a parameterized query. It then builds one SQL text by appending a fragment for
 * each filter set in FindVisitData, reads each row into a MedicalVisit, and afterwards attaches
 * full patient objects from clientSupplier. The thumbnail methods fill thumbDataAdapter results
 * into the local thumbnails table, record loaded visit IDs in visitThumbnailsRetrieved, and build
 * VisitMedia from rows selected by visit ID. Smaller helpers prune appointments without a client,
 * turn DBNull into null or zero, drop a visit's media rows together with their stored data, and
 * find the patient ID of a visit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

using EmbeddedResources;
using Brividor.AppointmentClassLibrary;
using Brividor.ClientClassLibrary;
using Brividor.VelriTra.Text;
using Brividor.GenericDatabaseLibrary;
using Brividor.MedicalVisitControl;
using Brividor.WeeklyScheduleControl;

namespace VisitsDatabaseLibrary
{
    public partial class VisitsDatabase : IMedicalVisitDatabase, IMedicalMediaDatabase
    {
        /// <summary>
        /// Loads MedicalVisits from database; if no visit found, should return empty list.
        /// </summary>
        /// <param name="findVisitData">a FindVisitData objecte containing search criteria</param>
        public virtual List<MedicalVisit> FindVisitsHelper(FindVisitData findVisitData)
        {
            // Search criteria are copied into locals first. A null string or a null date means
            // that criterion is not used, and every filter below checks for null before it adds a
            // fragment.
            string surname = findVisitData.surname;
            string name = findVisitData.name;
            DateTime? birthDate = findVisitData.birthDate;
            DateTime? rangeStart = findVisitData.rangeStart;
            DateTime? rangeEnd = findVisitData.rangeEnd;
            string description = findVisitData.descriptionContains;

            // Visite da ritornare
            List<MedicalVisit> medVisitList = new List<MedicalVisit>();

            // Zero means no patient filter. It stays zero unless the lookup below finds a matching
            // client, and later steps branch on it both to choose the query fragment and to decide
            // how visits get their Client.
            int patientID = 0;

            // Se è specificato il paziente estraggo il suo ID
            SqlDataReader reader = null;
            // One connection serves both the patient lookup and the visit query. The using block
            // also disposes it on the early return taken when the patient is not found.
            using (SqlConnection clientConnection = mainDB.CreateNewConnection())
            {
                clientConnection.Open();
                // The lookup runs only when a surname is given. Name and birth date are then read
                // as well, and birthDate must have a value because .Value is read; a null birth
                // date here throws InvalidOperationException.
                if (surname != null)
                {
                    SqlCommand getPatientCommand = mainDB.NewSqlCommand();
                    getPatientCommand.Connection = clientConnection;

                    string query = string.Format(LocalizedStrings.GetClientByFullName, clientsTableName);
                    getPatientCommand.CommandText = query;

                    // Unlike the visit query built later, this lookup passes surname, name and
                    // birth date as SqlParameter values rather than putting them into the command
                    // text.
                    getPatientCommand.Parameters.Add(new SqlParameter(LocalizedStrings.FullNameSurnameString, surname));
                    getPatientCommand.Parameters.Add(new SqlParameter(LocalizedStrings.FullNameNameString, name));
                    getPatientCommand.Parameters.Add(new SqlParameter(LocalizedStrings.BirthDateString, birthDate.Value));

                    // Se il paziente è specificato cerco l'ID; se non è specificato *non* è un errore
                    try
                    {
                        // Only the first matching row is read. If several clients share the same
                        // full name and birth date, the first one returned is used.
                        reader = getPatientCommand.ExecuteReader();
                        if (reader.Read())
                        {
                            patientID = (int)reader[LocalizedStrings.ClientIDString];
                        }
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    finally
                    {
                        // The reader is closed whether the read succeeds or throws. It has to be
                        // closed before the same connection runs the visit query, because a
                        // SqlConnection normally allows only one open data reader at a time.
                        reader.Close();
                        reader.Dispose();
                    }

                    // Se il paziente è specificato ma non è stato trovato, ritorna la lista vuota e chiudi
                    if (patientID == 0)
                    {
                        // The connection is closed before the modal warning is shown, so it is not
                        // held open while the dialog waits for the user.
                        clientConnection.Close();
                        // Notifica che il cliente non è stato trovato
                        DialogResult result = MessageBox.Show(LocalizedStrings.ClientNotFoundString, "",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // Callers get an empty list, not null, when the named patient does not
                        // exist. They cannot tell this case from a search that simply matched no
                        // visits, except that the warning has already been shown.
                        return medVisitList;
                    }
                }

                // The visit query is built as plain text in query2. Every fragment below is
                // appended in a fixed order, and FinalOrderByID must stay the last one appended.
                SqlCommand command = mainDB.NewSqlCommand();
                command.Connection = clientConnection;
                StringBuilder query2 = new StringBuilder();
                // The base query is formatted with the visits and appointments table names. All
                // later fragments are appended directly after it, so each fragment must fit the
                // text that comes before it.
                query2 = query2.AppendFormat(LocalizedStrings.GetVisitsByFullName, visitsTableName, appointmentsTableName);

                // Each ID is written as "id, " and the list is closed with "-1)", which absorbs
                // the trailing comma. For IDs {5, 7} the text becomes " and appVisits.Id in (5, 7,
                // -1)", and an empty list gives " and appVisits.Id in (-1)".
                if (findVisitData.visitIDRange != null)
                {
                    query2 = query2.Append(" and appVisits.Id in (");
                    foreach (int visitID in findVisitData.visitIDRange)
                    {
                        query2 = query2.AppendFormat("{0}, ", visitID);
                    }
                    query2 = query2.Append("-1)");
                }

                // The patient filter uses the ID found above, so it applies only when the surname
                // lookup succeeded.
                if (patientID != 0)
                {
                    query2 = query2.AppendFormat(LocalizedStrings.GetVisitsByID, patientID);
                }

                if (description != null)
                {
                    // The search text is passed through TextHelper.EncodeToRtf before it is
                    // escaped, so it is compared in that encoded form rather than as typed.
                    description = TextHelper.EncodeToRtf(description);

                    // descriptionFlag is cast to VisitField and only three exact values are
                    // handled: VisitDate alone, VisitDescription|MemoComplete, and
                    // VisitDuration|LetterComplete. Any other value, including other flag
                    // combinations, adds no description filter even though description is set.
                    switch ((VisitField)findVisitData.descriptionFlag)
                    {
                        case VisitField.VisitDate:
                            query2 = query2.AppendFormat(LocalizedStrings.GetVisitsByDescription,
                                DatabaseHelper.EscapeSQLString(description));
                            break;
                        case VisitField.VisitDescription | VisitField.MemoComplete:
                            query2 = query2.AppendFormat(LocalizedStrings.GetVisitsByChartDiseasesAnamnesis,
                                DatabaseHelper.EscapeSQLString(description));
                            break;
                        case VisitField.VisitDuration | VisitField.LetterComplete:
                            query2 = query2.AppendFormat(LocalizedStrings.GetVisitsByVisitEndDataDischargeDiagnosis,
                                DatabaseHelper.EscapeSQLString(description));
                            break;
                    }
                }

                // --------- ALTRE COSE

                if (findVisitData.locationID != 255)
                {
                    // Any locationID other than 255 adds a location fragment, with the numeric ID
                    // written straight into the text.
                    query2 = query2.AppendFormat(LocalizedStrings.AndAppointmentLocationEquals, findVisitData.locationID);
                }

                if (rangeStart != null)
                {
                    // When rangeStart is set, rangeEnd must be set too, because its .Value is
                    // read. Both dates are written into the text by AppendFormat, which formats
                    // them with the current culture.
                    query2 = query2.AppendFormat(LocalizedStrings.GetVisitsByDate, rangeStart.Value, rangeEnd.Value);
                }

                char[] commaDelimiter = { ',' };
                // Toggle data

                // Visit
                if (findVisitData.visitVisualExam != null)
                {
                    // Each comma-separated term adds its own fragment. RemoveEmptyEntries drops
                    // only empty pieces, so "aspirin, , ibuprofen " splits into "aspirin", " " and
                    // " ibuprofen ". After Trim this appends three fragments, one of them with an
                    // empty term.
                    string[] visitVisualExams = findVisitData.visitVisualExam.Split(commaDelimiter,
                        StringSplitOptions.RemoveEmptyEntries);
                    foreach (string visitVisualExam in visitVisualExams)
                    {
                        // Every term goes through DatabaseHelper.EscapeSQLString because it is
                        // placed directly into the command text. The same split, trim and escape
                        // pattern is repeated for each visit, chart, operation and dismission
                        // field below.
                        query2 = query2.AppendFormat(LocalizedStrings.AndVisitVisualExamContains,
                            DatabaseHelper.EscapeSQLString(visitVisualExam.Trim()));
                    }

                }
                if (findVisitData.visitStrumentalExams != null)
                {
                    string[] visitStrumentalExams = findVisitData.visitStrumentalExams.Split(commaDelimiter,
                        StringSplitOptions.RemoveEmptyEntries);
                    foreach (string visitStrumentalExam in visitStrumentalExams)
                    {
                        query2 = query2.AppendFormat(LocalizedStrings.AndVisitStrumentalExamContains,
                            DatabaseHelper.EscapeSQLString(visitStrumentalExam.Trim()));
                    }
                }
                if (findVisitData.visitDrugs != null)
                {
                    string[] visitDrugs = findVisitData.visitDrugs.Split(commaDelimiter,
                        StringSplitOptions.RemoveEmptyEntries);
                    foreach (string visitDrug in visitDrugs)
                    {
                        query2 = query2.AppendFormat(LocalizedStrings.AndVisitDrugsContains,
                            DatabaseHelper.EscapeSQLString(visitDrug.Trim()));
                    }
                }
                if (findVisitData.visitTherapies != null)
                {
                    string[] visitTherapies = findVisitData.visitTherapies.Split(commaDelimiter,
                        StringSplitOptions.RemoveEmptyEntries);
                    foreach (string visitTherapy in visitTherapies)
                    {
                        query2 = query2.AppendFormat(LocalizedStrings.AndVisitTherapiesContains,
                            DatabaseHelper.EscapeSQLString(visitTherapy.Trim()));
                    }
                }
                if (findVisitData.visitProposedOperation != null)
                {
                    string[] visitProposedOperations = findVisitData.visitProposedOperation.Split(commaDelimiter,
                        StringSplitOptions.RemoveEmptyEntries);
                    foreach (string visitProposedOperation in visitProposedOperations)
                    {
                        query2 = query2.AppendFormat(LocalizedStrings.AndVisitProposedOperationsContains,
                            DatabaseHelper.EscapeSQLString(visitProposedOperation.Trim()));
                    }
                }

                // Chart
                if (findVisitData.chartPrecedentDiseases != null)
                {
                    // The chart fields follow the same per-term pattern. Each non-null field adds
                    // one escaped fragment per comma-separated term.
                    string[] chartPrecedentDiseases = findVisitData.chartPrecedentDiseases.Split(commaDelimiter,
                        StringSplitOptions.RemoveEmptyEntries);
                    foreach (string chartPrecedentDisease in chartPrecedentDiseases)
                    {
                        query2 = query2.AppendFormat(LocalizedStrings.AndChartPrecedentDiseasesContains,
                            DatabaseHelper.EscapeSQLString(chartPrecedentDisease.Trim()));
                    }
                }

                if (findVisitData.chartPrecedentOperations != null)
                {
                    string[] chartPrecedentOperations = findVisitData.chartPrecedentOperations.Split(commaDelimiter,
                        StringSplitOptions.RemoveEmptyEntries);
                    foreach (string chartPrecedentOperation in chartPrecedentOperations)
                    {
                        query2 = query2.AppendFormat(LocalizedStrings.AndChartPrecedentOperationsContains,
                            DatabaseHelper.EscapeSQLString(chartPrecedentOperation.Trim()));
                    }
                }
                if (findVisitData.chartAnamnesis != null)
                {
                    string[] chartAnamneses = findVisitData.chartAnamnesis.Split(commaDelimiter,
                        StringSplitOptions.RemoveEmptyEntries);
                    foreach (string chartAnamnesis in chartAnamneses)
                    {
                        query2 = query2.AppendFormat(LocalizedStrings.AndChartAnamnesiContains,
                            DatabaseHelper.EscapeSQLString(chartAnamnesis.Trim()));
                    }

                }
                if (findVisitData.chartAllergies != null)
                {
                    string[] chartAllergies = findVisitData.chartAllergies.Split(commaDelimiter,
                        StringSplitOptions.RemoveEmptyEntries);
                    foreach (string chartAllergy in chartAllergies)
                    {
                        query2 = query2.AppendFormat(LocalizedStrings.AndChartAllergiesContains,
                            DatabaseHelper.EscapeSQLString(chartAllergy.Trim()));
                    }
                }
                if (findVisitData.chartVisualExam != null)
                {
                    string[] chartVisualExams = findVisitData.chartVisualExam.Split(commaDelimiter,
                        StringSplitOptions.RemoveEmptyEntries);
                    foreach (string chartVisualExam in chartVisualExams)
                    {
                        query2 = query2.AppendFormat(LocalizedStrings.AndChartVisualExamsContains,
                            DatabaseHelper.EscapeSQLString(chartVisualExam.Trim()));
                    }

                }
                if (findVisitData.chartStrumentalExams != null)
                {
                    string[] chartStrumentalExams = findVisitData.chartStrumentalExams.Split(commaDelimiter,
                        StringSplitOptions.RemoveEmptyEntries);
                    foreach (string chartStrumentalExam in chartStrumentalExams)
                    {
                        query2 = query2.AppendFormat(LocalizedStrings.AndChartStrumentalExamsContains,
                            DatabaseHelper.EscapeSQLString(chartStrumentalExam.Trim()));
                    }
                }

                // Operation
                if (findVisitData.operationPathology != null)
                {
                    string[] operationPathologies = findVisitData.operationPathology.Split(commaDelimiter,
                        StringSplitOptions.RemoveEmptyEntries);
                    foreach (string operationPathology in operationPathologies)
                    {
                        query2 = query2.AppendFormat(LocalizedStrings.AndOperationPathologyContains,
                            DatabaseHelper.EscapeSQLString(operationPathology.Trim()));
                    }
                }
                if (findVisitData.operationOperation != null)
                {
                    string[] operationOperations = findVisitData.operationOperation.Split(commaDelimiter,
                        StringSplitOptions.RemoveEmptyEntries);
                    foreach (string operationOperation in operationOperations)
                    {
                        query2 = query2.AppendFormat(LocalizedStrings.AndOperationOperationContains,
                            DatabaseHelper.EscapeSQLString(operationOperation.Trim()));
                    }

                }
                if (findVisitData.operationPathologyCode != null)
                {
                    string[] operationPathologyCodes = findVisitData.operationPathologyCode.Split(commaDelimiter,
                        StringSplitOptions.RemoveEmptyEntries);
                    foreach (string operationPathologyCode in operationPathologyCodes)
                    {
                        query2 = query2.AppendFormat(LocalizedStrings.AndOperationPathologyCodeContains,
                            DatabaseHelper.EscapeSQLString(operationPathologyCode.Trim()));
                    }

                }
                if (findVisitData.operationOperationCode != null)
                {
                    string[] operationOperationCodes = findVisitData.operationOperationCode.Split(commaDelimiter,
                        StringSplitOptions.RemoveEmptyEntries);
                    foreach (string operationOperationCode in operationOperationCodes)
                    {
                        query2 = query2.AppendFormat(LocalizedStrings.AndOperationOperationCodeContains,
                            DatabaseHelper.EscapeSQLString(operationOperationCode.Trim()));
                    }

                }
                if (findVisitData.operationGeneratedDRG != null)
                {
                    string[] operationGeneratedDRGs = findVisitData.operationGeneratedDRG.Split(commaDelimiter,
                        StringSplitOptions.RemoveEmptyEntries);
                    foreach (string operationGeneratedDRG in operationGeneratedDRGs)
                    {
                        query2 = query2.AppendFormat(LocalizedStrings.AndOperationGeneratedDRGContains,
                            DatabaseHelper.EscapeSQLString(operationGeneratedDRG.Trim()));
                    }

                }

                // Dismission
                if (findVisitData.dismissionPathology != null)
                {
                    string[] dismissionPathologies = findVisitData.dismissionPathology.Split(commaDelimiter,
                        StringSplitOptions.RemoveEmptyEntries);
                    foreach (string dismissionPathology in dismissionPathologies)
                    {
                        query2 = query2.AppendFormat(LocalizedStrings.AndDismissionPathologyContains,
                            DatabaseHelper.EscapeSQLString(dismissionPathology.Trim()));
                    }
                }
                if (findVisitData.dismissionOperation != null)
                {
                    string[] dismissionOperations = findVisitData.dismissionOperation.Split(commaDelimiter,
                        StringSplitOptions.RemoveEmptyEntries);
                    foreach (string dismissionOperation in dismissionOperations)
                    {
                        query2 = query2.AppendFormat(LocalizedStrings.AndDismissionOperationContains,
                            DatabaseHelper.EscapeSQLString(dismissionOperation.Trim()));
                    }

                }
                if (findVisitData.dismissionDrugs != null)
                {
                    string[] dismissionDrugs = findVisitData.dismissionDrugs.Split(commaDelimiter,
                        StringSplitOptions.RemoveEmptyEntries);
                    foreach (string dismissionDrug in dismissionDrugs)
                    {
                        query2 = query2.AppendFormat(LocalizedStrings.AndDismissionDrugsContains,
                            DatabaseHelper.EscapeSQLString(dismissionDrug.Trim()));
                    }

                }
                if (findVisitData.dismissionTherapies != null)
                {
                    string[] dismissionTherapies = findVisitData.dismissionTherapies.Split(commaDelimiter,
                        StringSplitOptions.RemoveEmptyEntries);
                    foreach (string dismissionTherapy in dismissionTherapies)
                    {
                        query2 = query2.AppendFormat(LocalizedStrings.AndDismissionTherapiesContains,
                            DatabaseHelper.EscapeSQLString(dismissionTherapy.Trim()));
                    }
                }

                // AnyField
                if (findVisitData.anyField != null)
                {
                    // Each any-field term is wrapped in the Start and End fragments. Between them,
                    // one Mid fragment is added for every name in the VisitDetailsType enum, so
                    // two terms with an enum of N names produce 2 Start, 2N Mid and 2 End
                    // fragments.
                    string[] anyFields = findVisitData.anyField.Split(commaDelimiter,
                        StringSplitOptions.RemoveEmptyEntries);
                    foreach (string anyField in anyFields)
                    {
                        query2 = query2.Append(LocalizedStrings.AndAnyFieldContainsStart);
                        foreach (string visitDetailsType in Enum.GetNames(typeof(VisitDetailsType)))
                        {
                            query2 = query2.AppendFormat(LocalizedStrings.AndAnyFieldContainsMid,
                                visitDetailsType, DatabaseHelper.EscapeSQLString(anyField.Trim()));
                        }
                        query2 = query2.Append(LocalizedStrings.AndAnyFieldContainsEnd);
                    }
                }

                // Media

                if (findVisitData.withImages != null || findVisitData.withSounds != null || findVisitData.withVideos != null)
                {
                    // The media block is entered when any of the three nullable flags is non-null.
                    // A type fragment is appended only for a flag equal to true, so flags that are
                    // all false still add the AndMedia opening and the closing text, with nothing
                    // in between.
                    StringBuilder thumbnailJoin = query2.AppendFormat(LocalizedStrings.AndMedia,
                        visitsTableName, thumbnailsTableName);

                    if (findVisitData.withImages == true)
                    {
                        query2 = query2.Append(LocalizedStrings.AndMediaImages);
                    }
                    if (findVisitData.withSounds == true)
                    {
                        query2 = query2.Append(LocalizedStrings.AndMediaSounds);
                    }
                    if (findVisitData.withVideos == true)
                    {
                        query2 = query2.Append(LocalizedStrings.AndMediaVideos);
                    }

                    // This closing parenthesis pairs with the opening written by AndMedia, so both
                    // must stay together when this block is changed.
                    query2 = query2.Append(") ");

                }

                // The ordering clause comes after every filter fragment. Anything appended after
                // it would end up outside the filter part of the query.
                query2 = query2.Append(LocalizedStrings.FinalOrderByID);

                // Query di selezione finale

                command.CommandText = query2.ToString();

                // The reader variable is reused for the visit query. The earlier lookup reader was
                // already closed in its finally block.
                reader = command.ExecuteReader();

                // Litte hack
                Client patient = null;

                // With a resolved patient, one Client object is built once and shared by every
                // visit. The birth date comes from the search criteria, and the second date is set
                // to the current time.
                if (patientID != 0)
                {
                    patient = new Client(patientID, surname, name, birthDate.Value, 
                        DateTime.Now, Color.Black);
                }

                // Lettura database
                while (reader.Read())
                {
                    // Without a patient filter, each row gets its own placeholder Client built
                    // from the ClientID column. When that column is DBNull, the row's ID column is
                    // used instead. These placeholders are replaced after the loop, when full
                    // patients are loaded by ClientID.
                    if (patientID == 0)
                    {
                        int cID;
                        object objClientID = GetNullableTypeFromDB(reader[LocalizedStrings.ClientIDString]);
                        if (objClientID != null)
                            cID = (int)objClientID;
                        else cID = (int)reader[LocalizedStrings.IDString];
                        patient = new Client(cID, null, null,
                            DateTime.Now, DateTime.Now, Color.Black);
                    }

                    // Primo passaggio
                    DateTime visitEndData;
                    // VisitEndData può essere DBNull
                    object objVisitEndData = GetNullableTypeFromDB(reader[LocalizedStrings.VisitEndDataString]);
                    bool thisVisitEndDataIsNull;
                    // A visit with a non-null VisitEndData is read in full. When it is DBNull, the
                    // row's date column supplies the visit time and the appointment-specific
                    // fields below are skipped.
                    if (objVisitEndData != null)
                    {
                        visitEndData = (DateTime)objVisitEndData;
                        thisVisitEndDataIsNull = false;
                    }
                    else
                    {
                        thisVisitEndDataIsNull = true;
                        // For a null end date this row must still carry a non-null date column,
                        // since it is cast straight to DateTime.
                        visitEndData = (DateTime)reader[LocalizedStrings.dateString];
                    }

                    // Visita per la lista
                    MedicalVisit visit = new MedicalVisit((int)reader[LocalizedStrings.IDString],
                        visitEndData, TimeSpan.Zero, patient, null,
                        (string)GetNullableTypeFromDB(reader[LocalizedStrings.ChartString]),
                        (string)GetNullableTypeFromDB(reader[LocalizedStrings.ExamString]),
                        visitsTableIndex);

                    if (!thisVisitEndDataIsNull)
                    {
                        visit.Description = (string)GetNullableTypeFromDB(reader[LocalizedStrings.DescrizioneString]);
                        // A boxed smallint has to be unboxed as Int16 before it is widened,
                        // because unboxing a boxed short directly to int throws
                        // InvalidCastException. The byte cast on the next line likewise requires
                        // the column to arrive as a boxed byte.
                        visit.DurationMinutes = (int)(Int16)(reader[LocalizedStrings.durationMinutesString]);
                        visit.LocationID = (byte)reader[LocalizedStrings.locationIDString];
                        visit.CustomColourID = (int)reader[LocalizedStrings.customColourIDString];
                        visit.CustomIconID = (int)reader[LocalizedStrings.customIconIDString];

                        // Carica le prestazioni associate alla visita controllando se esistono quelle nascoste
                        visit.Prestations = scheduleDB.PrestationsSupplier.GetPrestationsInAppointment(
                            visit.ID, false);
                    }

                    // Il resto sono informazioni specifiche delle visite
                    FillVisitFromReader(reader, visit);
                    // FillVisitFromReader runs for every row, including rows with a null end date,
                    // before the visit is added to the list.
                    medVisitList.Add(visit);
                } // while read

                // The reader and the connection are released before the patient loading below, so
                // those lookups run outside this connection.
                reader.Close();

                clientConnection.Close();
                clientConnection.Dispose();

                // Carica i pazienti per gli appuntamenti
                if (patientID == 0)
                {
                    // Each visit's placeholder Client is replaced with the patient that
                    // clientSupplier returns for its ClientID, which means one lookup per visit.
                    foreach (MedicalVisit mv in medVisitList)
                    {
                        mv.Client = (Client) clientSupplier.GetPatient(mv.ClientID, false);
                    }
                }
                else
                {
                    // Carica un singolo paziente
                    Patient extPatient = clientSupplier.GetPatient(patientID, false);
                    // All visits share the one patient object fetched for the resolved patient ID.
                    foreach (MedicalVisit mv in medVisitList)
                    {
                        mv.Client = extPatient;
                    }
                }

                // Piccolo hack per permettere il Chart write non NULL
                foreach (MedicalVisit mv in medVisitList)
                {
                    // Memo and Letter values equal to DatabaseNullString are swapped for the
                    // uninitialized chart and letter texts. This runs after every visit is loaded,
                    // so it applies to the whole result list.
                    if (mv.Memo == LocalizedStrings.DatabaseNullString)
                    {
                        mv.Memo = LocalizedStrings.UninitializedChart;
                    }
                    if (mv.Letter == LocalizedStrings.DatabaseNullString)
                    {
                        mv.Letter = LocalizedStrings.UninitializedLetter;
                    }
                }

                return medVisitList;
            }
        }

        /// <summary>
        /// Elimina le visite orfane, ovvero senza paziente
        /// </summary>
        protected virtual void CleanOrphanedVisits(List<Appointment> appList)
        {
            // A List cannot be changed while foreach is enumerating it. So after removing one
            // appointment without a client, the method calls itself on the shortened list and
            // returns at once. For [A(no client), B, C(no client)], the first call removes A, the
            // second removes C, and the third finds none. n such appointments therefore need n+1
            // nested calls.
            foreach (Appointment app in appList)
            {
                if (app.Client == null)
                {
                    // List.Remove deletes the first occurrence of this reference, which is the
                    // appointment just found.
                    bool removed = appList.Remove(app);
                    CleanOrphanedVisits(appList);
                    return;
                }
            }
        }

        /// <summary>
        /// Carica tutte le thumbnails da database associate alla specifica visita 
        /// e le carica nella relativa lista nella medical visit.
        /// </summary>
        protected virtual void GetVisitThumbnails(MedicalVisit visit, bool forceReload)
        {
            // Check locale per determinare se le thumbnails devono essere ricaricate

            bool thumbnailsRetrieved = AreVisitThumbnailsRetrieved(visit.ID);
            // The fetch from the database runs when the visit's thumbnails have not been loaded
            // yet, or when forceReload asks for it. Otherwise only the local thumbnails table is
            // read.
            if (!thumbnailsRetrieved || forceReload)
            {
                // The adapter's SelectCommand is set back to thumbSelectByVisitID here.
                // GetVisitThumbnailsFromSharedVisit reuses whatever command is currently set, so
                // it depends on this assignment having been made.
                thumbDataAdapter.SelectCommand = thumbSelectByVisitID;
                thumbDataAdapter.SelectCommand.Parameters[LocalizedStrings.filterByVisitIDParameterName].Value = visit.ID;
                thumbDataAdapter.Fill(dataSet, thumbnailsTableName);

                if (!thumbnailsRetrieved)
                {
                    // A visit ID is added only on its first load, so a forced reload does not add
                    // a duplicate entry to visitThumbnailsRetrieved.
                    visitThumbnailsRetrieved.Add(visit.ID);
                }
            }

            // Dalla tabella locale estrai le thumbnails associate alla visita e creale
            foreach (DataRow row in thumbnailsTable.Select(
                string.Format(LocalizedStrings.visitThumbnailsListFilter, visit.ID)))
            {
                // Media built from the filtered rows take the visit's DateTime. They are appended
                // to whatever visit.Medias already holds, because the list is not cleared first.
                VisitMedia media = CreateVisitMedia(row, visit.DateTime);
                visit.Medias.Add(media);
            }
        }

        /// <summary>
        /// Carica le thumbnails associate alla visita estraendole però dalla tabella
        /// SharedVisitsMedia. Il caso d'uso è per quando voglio visualizzare le visite
        /// associate a una visita in cui sono state spostate solo alcune thumbnails.
        /// </summary>
        protected virtual void GetVisitThumbnailsFromSharedVisit(MedicalVisit visit, bool forceReload)
        {
            bool thumbnailsRetrieved = AreVisitThumbnailsRetrieved(visit.ID);
            if (!thumbnailsRetrieved || forceReload)
            {
                // The current command text is saved, and every occurrence of the thumbnails table
                // name is replaced with the shared-media table name for this one fill. The
                // original text is restored right after Fill.
                string selectCommandTextOld = thumbDataAdapter.SelectCommand.CommandText;
                thumbDataAdapter.SelectCommand.CommandText = selectCommandTextOld.Replace(
                    thumbnailsTableName, LocalizedStrings.sharedVisitsMediaTableName);

                thumbDataAdapter.SelectCommand.Parameters[LocalizedStrings.filterByVisitIDParameterName].Value = visit.ID;
                // The rows are loaded into the same local thumbnails table that GetVisitThumbnails
                // uses, so later selects by visit ID see rows from both sources.
                thumbDataAdapter.Fill(dataSet, thumbnailsTableName);
                thumbDataAdapter.SelectCommand.CommandText = selectCommandTextOld;

                if (!thumbnailsRetrieved)
                {
                    visitThumbnailsRetrieved.Add(visit.ID);
                }
            }

            // Dalla tabella locale estrai le thumbnails associate alla visita e creale
            foreach (DataRow row in thumbnailsTable.Select(
                string.Format(LocalizedStrings.visitThumbnailsListFilter, visit.ID)))
            {
                // A media item is added only when no entry in visit.Medias already has its ID.
                // This keeps thumbnails that are present both in the original visit and in the
                // shared table from appearing twice.
                VisitMedia media = CreateVisitMedia(row, visit.DateTime);
                // Evita thumbnails duplicate che potrebbero ancora esistere anche nella
                // visita originale
                if (!(visit.Medias.Find((compMedia) => compMedia.ID == media.ID) != null))
                {
                    visit.Medias.Add(media);
                }
                
            }

        }

        /// <summary>
        /// Ritorna una lista di ID interi delle thumbnails associate alla visita con
        /// l'ID indicato
        /// </summary>
        protected virtual List<int> GetVisitThumbnailsIDs(int id)
        {
            // Unlike GetVisitThumbnails, this always queries the database and does not consult or
            // update visitThumbnailsRetrieved.
            thumbDataAdapter.SelectCommand = thumbSelectByVisitID;
            thumbDataAdapter.SelectCommand.Parameters[LocalizedStrings.filterByVisitIDParameterName].Value = id;
            // Fill loads the rows into the local thumbnails table, and the select below then reads
            // them back from thumbnailsTable using the visit ID filter.
            thumbDataAdapter.Fill(dataSet, thumbnailsTableName);

            // The returned IDs follow the order in which Select returns the rows, and any rows
            // already in the table for this visit are included too.
            DataRow[] thumbRows = thumbnailsTable.Select(
                string.Format(LocalizedStrings.visitThumbnailsListFilter, id));

            List<int> thumbIDs = new List<int>();

            foreach (DataRow row in thumbRows)
            {
                int thumbID = (int)row[LocalizedStrings.IDString];
                thumbIDs.Add(thumbID);
            }

            return thumbIDs;
        }

        // Nullable per DB
        protected object GetNullableTypeFromDB(object dbObject)
        {
            // DBNull becomes null, so callers can test with != null and cast to string, since
            // casting null to string gives null. Any other value is returned unchanged.
            if (dbObject == DBNull.Value)
                return null;
            else
                return dbObject;
        }

        // Utility
        private decimal GetDecimalOrZero(object dbVal)
        {
            // DBNull and any value that is not a boxed decimal both give zero. For example, a
            // boxed double 3.5 returns 0, not 3.5.
            if (dbVal == DBNull.Value)
                // Per l'utilizzo che me ne faccio è meglio convertire
                // a zero il campo nullo piuttosto di usare i Nullable
                return decimal.Zero;
            else if (dbVal is decimal)
                return (decimal)dbVal;
            else
                return decimal.Zero;
        }

        /// <summary>
        /// Elimina le thumbnails (e le relative sound/video) dal dataset, ma NON le
        /// informazioni stesse delle visite 
        /// </summary>
        protected virtual void RemoveVisitMediaAndThumbnailsFromDataset(int visitID)
        {
            // DataTable.Select returns an array of the matching rows, so removing rows from the
            // table inside this loop does not disturb the iteration.
            foreach (DataRow row in thumbnailsTable.Select(
                string.Format(LocalizedStrings.visitThumbnailsListFilter, visitID)))
            {
                // The media ID is read while the row is still in the table. The stored media are
                // then deleted either from the database or from the local directory, depending on
                // the StoreMediaOnLocalDirectory option.
                int mediaID = (int)row[LocalizedStrings.IDString];

                thumbnailsTable.Rows.Remove(row);

                // Elimina dalla memoria ram o dal disco
                if (!visitsControl.Options.StoreMediaOnLocalDirectory)
                {
                    DeleteMediaInDatabase(mediaID);
                }
                else
                {
                    DeleteMediaInLocalDirectory(mediaID);
                }
            }
        }

        /// <summary>
        /// Ritorna l'ID del paziente associato alla visita.
        /// </summary>
        protected virtual int GetVisitPatientID(int visitID)
        {
            // The visit ID is passed as an appointment ID. When scheduleDB already has that
            // appointment, its ClientID is returned without any query.
            Appointment appointment = scheduleDB.GetAppointmentByID(visitID, false);
            if (appointment != null)
            {
                return appointment.ClientID;
            }
            else
            {
                // Ritorna direttamente dal database
                SqlCommand getIDCmd = mainDB.NewSqlCommand(string.Format(
                    LocalizedStrings.GetPatientIDFromVisit,
                    visitsTableName, visitID),
                    mainDB.CreateNewConnection());

                // The fallback query gets its own new connection, with the visit ID formatted into
                // the command text.
                try
                {
                    getIDCmd.Connection.Open();
                    // If no row matches, ExecuteScalar returns null and unboxing it to int throws.
                    // The catch below then reports the error and returns 0.
                    return (int) getIDCmd.ExecuteScalar();
                }
                catch (Exception ex)
                {
                    // Failures are passed to mainDB.DataExceptionCaught, and 0 is returned in
                    // place of a patient ID.
                    mainDB.DataExceptionCaught(ex);
                    return 0;
                }
                finally
                {
                    // The connection and the command are closed and disposed whether the query
                    // succeeded or threw.
                    getIDCmd.Connection.Close();
                    getIDCmd.Connection.Dispose();
                    getIDCmd.Dispose();
                }
            }
        }
    }
}
