/*
 * Loads, searches, saves and evicts a client's medical visits, using a cached DataTable
 * (visitsTable in dataSet) that visitsDataAdapter fills from the database. ClientVisitsRequest and
 * FindVisitsRequest pass their work to the shared backWorker and start a busy indicator; they
 * refuse with a message while the worker is still running. GetClientMedicalVisits builds visits
 * from cached rows, first by appointment and then by client ID, and queries the database when rows
 * are missing or a reload is forced. GetClientSharedMedicalVisits reads visits that other doctors
 * shared, and ModifySharedVisit writes one visit back with a single UPDATE. Memo or letter text
 * longer than MemoSizeLimit is stored separately and replaced by the marker "Rtf memorizzato in
 * database", which every reader here swaps back through GetRtfFromDatabase.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;

using Brividor.ClientClassLibrary;
using Brividor.GenericDatabaseLibrary;
using Brividor.AppointmentClassLibrary;
using Brividor.MedicalVisitControl;
using Brividor.Prestations;
using Brividor.WeeklyScheduleControl;

using EmbeddedResources;

namespace VisitsDatabaseLibrary
{
    public partial class VisitsDatabase : IMedicalVisitDatabase, IMedicalMediaDatabase
    {
        /// <summary>
        /// Starts an asynchronous load of a client's visits and returns only whether the load
        /// started; the visits arrive through ChangeVisitsWorker, not through the return value. It
        /// returns false after a message box when backWorker is still busy, so callers must check
        /// the result rather than assume a reload happened.
        /// </summary>
        public bool ClientVisitsRequest(Client client, int visitID, bool forceReload)
        {
            if (backWorker.IsBusy)
            {
                // Already retriving a request
                DialogResult result = MessageBox.Show(StringResources.ReadPackedString(4961));
                return false;
            }
            backWorker.DoWork += new DoWorkEventHandler(ChangeVisitsWorker);
            ChangeVisitsWorkerArgs b = new ChangeVisitsWorkerArgs();
            // The column tells the worker whether this is a switch to a client other than the one
            // visitsControl shows (Second) or a reload of the same client (Third); it travels to
            // the worker inside b with the three arguments.
            if (visitsControl.CurrentClient != client)
            {
                b.Column = MediaColumn.Second;
            }
            else
            {
                b.Column = MediaColumn.Third;
            }
            b.FirstArgument = client;
            b.SecondArgument = visitID;
            b.ThirdArgument = forceReload;
            // The busy indicator starts before the worker runs; nothing in this method stops it,
            // so the worker side is responsible for ending it.
            mainDB.BusyProcessingDataStart(LocalizedStrings.LoadingString, 4000);
            backWorker.RunWorkerAsync(b);
            return true;
        }

        /// <summary>
        /// Returns null when the supplier throws FindAppointmentCancelledException, so a cancelled
        /// search and a client that was not found look the same to the caller; any other exception
        /// reaches the caller.
        /// </summary>
        public Client FindClient(string surname, string name)
        {
            Client result = null;
            try
            {
                result = clientSupplier.FindBaseClient(surname, name);
            }
            catch (FindAppointmentCancelledException)
            {
            }
            return result;
        }

        /// <summary>
        /// Same pattern as ClientVisitsRequest, but with column Fourth and only the search data as
        /// argument; a busy worker again yields a message and false.
        /// </summary>
        public bool FindVisitsRequest(FindVisitData findData)
        {
            if (backWorker.IsBusy)
            {
                // Already retriving a request
                DialogResult result = MessageBox.Show(StringResources.ReadPackedString(5024));
                return false;
            }
            backWorker.DoWork += new DoWorkEventHandler(FindVisitsWorker);
            ChangeVisitsWorkerArgs b = new ChangeVisitsWorkerArgs();
            b.Column = MediaColumn.Fourth;
            b.FirstArgument = findData;
            mainDB.BusyProcessingDataStart(LocalizedStrings.FindingVisitsString, 4000);
            backWorker.RunWorkerAsync(b);
            return true;
        }

        /// <summary>
        /// Builds the client's full visit list in two passes. The first pass covers each
        /// appointment from scheduleDB and uses the cached row for that Appuntamento_ID, filling it
        /// from the database through visSelect when it is missing or forceReload is set. The second
        /// pass, shown below, adds visits that are linked to the client by Cliente_ID. The list
        /// comes back sorted by date, and visitsDataAdapter is left with visSelect as its
        /// SelectCommand.
        /// </summary>
        public virtual List<MedicalVisit> GetClientMedicalVisits(int clientID, bool forceReload)
        {
            List<MedicalVisit> visits = new List<MedicalVisit>();
            // The client is loaded with the caller's forceReload flag, before the first-retrieval
            // rule below may switch that flag to true.
            Client client = this.clientSupplier.GetPatient(clientID, forceReload);
            if (!this.AreClientVisitsRetrieved(clientID))	//  the client visits have to be retrieved from the database
            {   
                // The ID is recorded before any loading, so a later call treats this client as
                // already retrieved even if this call throws part way through.
                this.clientVisitsRetrieved.Add(clientID);
                forceReload = true;     //If they have never been retrieved we will ensure to download them from database
            }
            
            foreach (Appointment appointment in scheduleDB.GetClientAppointments(clientID, forceReload))
            {
                // The adapter's SelectCommand is shared with the by-client query, so it is set to
                // visSelect here to make the @Id parameter below belong to the right command.
                this.visitsDataAdapter.SelectCommand = this.visSelect;   
                DataRow[] rows = this.visitsTable.Select(string.Format("Appuntamento_ID = {0}", appointment.ID));
                // Example: for appointment 57 with a cached row and forceReload false, no query
                // runs; with forceReload true, or with no cached row, Fill loads the row into
                // visitsTableName and the Select is repeated.
                if ((rows.Length == 0) | forceReload)
                {
                    this.visitsDataAdapter.SelectCommand.Parameters["@Id"].Value = appointment.ID;
                    int fillRows = this.visitsDataAdapter.Fill(this.dataSet, this.visitsTableName);
                    rows = this.visitsTable.Select(string.Format("Appuntamento_ID = {0}", appointment.ID));
                    if (rows.Length == 0)
                    {
                        // A missing visit row for any appointment aborts the whole list; no
                        // partial result is returned.
                        throw new Exception("Cannot find query result");
                    }

                }
                // When several cached rows share the Appuntamento_ID, only the first is used.
                DataRow row = rows[0];
                MedicalVisit visit = new MedicalVisit(appointment);
                FillVisitFromRow(row, visit);
                // Every visit loads its own thumbnails; a shared visit also loads the thumbnails
                // of the shared visit, and that call always passes true.
                GetVisitThumbnails(visit, forceReload);
                if (visit.Shared)
                {
                    GetVisitThumbnailsFromSharedVisit(visit, true);
                }
                // The marker means the text was stored separately by ModifySharedVisit;
                // GetRtfFromDatabase takes the column name ("Memo" or "Lettera") and returns the
                // stored text.
                if (visit.Memo == "Rtf memorizzato in database")
                {
                    visit.Memo = GetRtfFromDatabase(visit.ID, "Memo");
                }
                if (visit.Letter == "Rtf memorizzato in database")
                {
                    visit.Letter = GetRtfFromDatabase(visit.ID, "Lettera");
                }
                visits.Add(visit);
            }

            // Visits found by client ID, not by appointment, are added as well; a row the
            // appointment loop above already returned is not added again.
            DataRow[] normalRows = this.visitsTable.Select(String.Format("Cliente_ID = {0}", clientID));
            // The by-client query runs when no cached row carries this Cliente_ID or a reload is
            // forced; it switches the adapter to visSelectByClientID, which is undone at the end
            // of the method.
            if ((normalRows.Length == 0) | forceReload)
            {
                visitsDataAdapter.SelectCommand = visSelectByClientID;
                visitsDataAdapter.SelectCommand.Parameters["@ClientID"].Value = clientID;
                int fillRows = visitsDataAdapter.Fill(dataSet, this.visitsTableName);

                normalRows = this.visitsTable.Select(String.Format("Cliente_ID = {0}", clientID));
            }
            foreach (DataRow row in normalRows)
            {
                if (visits.Exists(v => v.ID == (int)row["Appuntamento_ID"]))
                    continue;
                // A visit without an appointment has zero duration, null for the three
                // appointment-related arguments, and this database's visitsTableIndex.
                MedicalVisit visit = new MedicalVisit(
                    (int) row["Appuntamento_ID"],
                    (DateTime) row["Data_Prestazione"],
                    TimeSpan.Zero,
                    client,
                    null,
                    null,
                    null,
                    visitsTableIndex 
                );


                // The same LocationID value 255 is given to the visits built in
                // GetClientSharedMedicalVisits, which also have no appointment.
                visit.LocationID = 255;
                FillVisitFromRow(row, visit);
                GetVisitThumbnails(visit, forceReload);
                if (visit.Shared)
                {
                    GetVisitThumbnailsFromSharedVisit(visit, true);
                }
                if (visit.Memo == "Rtf memorizzato in database")
                {
                    visit.Memo = GetRtfFromDatabase(visit.ID, "Memo");
                }
                if (visit.Letter == "Rtf memorizzato in database")
                {
                    visit.Letter = GetRtfFromDatabase(visit.ID, "Lettera");
                }
                visits.Add(visit);
            }

            // Restores visSelect so that later users of the shared adapter, and the next call
            // here, start from the by-appointment query.
            this.visitsDataAdapter.SelectCommand = this.visSelect;
            visits.Sort(MedicalVisit.CompareByDate);
            return visits;
        }

        /// <summary>
        /// Reads the client's visits that other doctors shared, excluding excludeDoctorIndex, from
        /// the SharedAppointments function. Each row becomes a visit marked Shared and
        /// SharedByOtherDoctor, dated by Data_Sharing or, when that is null, by Data_Prestazione.
        /// Any exception goes to mainDB.DataExceptionCaught, and the visits read so far come back
        /// unsorted; otherwise the list is sorted by date.
        /// </summary>
        public virtual List<MedicalVisit> GetClientSharedMedicalVisits(int clientID, int excludeDoctorIndex)
        {
            List<MedicalVisit> visits = new List<MedicalVisit>();
            // The client is always reloaded here, unlike GetClientMedicalVisits, which follows the
            // caller's flag.
            Client client = this.clientSupplier.GetPatient(clientID, true);

            SqlCommand cd = new SqlCommand(@"SELECT Appuntamento_ID, Data_Prestazione, Data_Sharing, Medico_ID, Nome_Medico FROM SharedAppointments("
                                               + "@ExcludeDoctorID, @ClientID)", this.connection);
            cd.Parameters.AddWithValue("@ExcludeDoctorID", excludeDoctorIndex);
            cd.Parameters.AddWithValue("@ClientID", clientID);
            SqlDataReader dr = null;
            try
            {
                this.connection.Open();
                dr = cd.ExecuteReader();
                while (dr.Read())
                {
                    MedicalVisit visit = new MedicalVisit();
                    visit.Shared = true;
                    visit.SharedByOtherDoctor = true;
                    visit.ID = (int)dr["Appuntamento_ID"];
                    DateTime? visitTime = (DateTime?)this.GetNullableTypeFromDB(dr["Data_Sharing"]);
                    if (visitTime == null)
                    {
                        visitTime = (DateTime?)this.GetNullableTypeFromDB(dr["Data_Prestazione"]);
                    }
                    // If both dates are null, this cast throws, so the catch below returns only
                    // the visits read before this row.
                    visit.DateTime = (DateTime)visitTime;
                    visit.DurationMinutes = 0;
                    visit.Client = client;
                    visit.DoctorIndex = (int)dr["Medico_ID"];
                    visit.SavedDoctorName = (string)GetNullableTypeFromDB(dr["Nome_Medico"]);
                    visit.LocationID = 255;
                    this.FillVisitFromReader(dr, visit);

                    if (visit.Memo == "Rtf memorizzato in database")
                    {
                        visit.Memo = GetRtfFromDatabase(visit.ID, "Memo");
                    }
                    if (visit.Letter == "Rtf memorizzato in database")
                    {
                        visit.Letter = GetRtfFromDatabase(visit.ID, "Lettera");
                    }
                    // Prestations come from the prestations supplier's lookup for appointments of
                    // a different doctor, not from the cached visit tables.
                    visit.Prestations = this.mainDB.PrestationsSupplier.GetPrestationsInAppointmentOfADifferentDoctor(visit.ID);
                    visits.Add(visit);
                }
                // The reader is disposed before the thumbnail loop and set to null so that the
                // finally block does not dispose it again.
                dr.Dispose();
                dr = null;
                foreach (MedicalVisit visit in visits)
                {
                    this.GetVisitThumbnailsFromSharedVisit(visit, true);
                }
            }
            catch (Exception exe)
            {
                // The finally block below still runs on this path, closing the connection and
                // disposing the command.
                this.mainDB.DataExceptionCaught(exe);
                return visits;
            }
            finally
            {
                if (dr != null)
                {
                    dr.Dispose();
                }
                this.connection.Close();
                cd.Dispose();
            }
            visits.Sort(MedicalVisit.CompareByDate);
            return visits;
        }

        /// <summary>
        /// Writes a visit back to the Visite row with the same Appuntamento_ID and returns whether
        /// the UPDATE succeeded. For the memo and then the letter, any previously stored copy is
        /// deleted first, with errors ignored; text longer than MemoSizeLimit is stored again as
        /// ASCII bytes and the column receives the marker, while shorter text goes into the column
        /// itself. The connection is reused when the caller already opened it, and is otherwise
        /// opened and closed here.
        /// </summary>
        public virtual bool ModifySharedVisit(MedicalVisit visit)
        {
            try
            {
                // The old stored memo is deleted before the length check, so a memo that has
                // become short is saved in the column with no stale copy left behind.
                this.DeleteRtfInDatabase(visit.ID, "Memo");
            }
            catch 
            {
            }
            string memo;
            // Example: with a limit of N, a memo of N characters stays in the column and one of N
            // + 1 is stored separately. Encoding.ASCII turns each non-ASCII character into '?'.
            if ((visit.Memo != null) && (visit.Memo.Length > VisitsDatabase.MemoSizeLimit))
            {
                Byte[] dbMemo = Encoding.ASCII.GetBytes(visit.Memo.ToCharArray());
                if (dbMemo == null)
                {
                    memo = null;
                }
                else
                {
                    int newMemoID = this.AddRtfToDatabase(visit.ID, dbMemo, "Memo");
                    memo = "Rtf memorizzato in database";
                }
            }
            else
            {
                memo = visit.Memo;
            }
            
            try
            {
                // Same handling for the letter, using the "Lettera" column name for the stored
                // copy.
                this.DeleteRtfInDatabase(visit.ID, "Lettera");
            }
            catch 
            {
            }
            string letter;
            if ((visit.Letter != null) && (visit.Letter.Length > VisitsDatabase.MemoSizeLimit))
            {
                Byte[] dbLetter = Encoding.ASCII.GetBytes(visit.Letter.ToCharArray());
                if (dbLetter == null)
                {
                    letter = null;
                }
                else
                {
                    int newLetterID = this.AddRtfToDatabase(visit.ID, dbLetter, "Lettera");
                    letter = "Rtf memorizzato in database";
                }
            }
            else
            {
                letter = visit.Letter;
            }
            // Each of the 27 fixed columns and the 20 Valore_Testuale columns is set from the
            // parameter of the same name.
            string valuesColumns = @"UPDATE Visite SET  Tipo_Vista = @Tipo_Vista,
	                             Memo = @Memo,
	                             Lettera = @Lettera,
	                             Visita_Esame_Obbiettivo = @Visita_Esame_Obbiettivo,
	                             Esami_Strumentali = @Esami_Strumentali,
	                             Farmaci = @Farmaci,
	                             Terapie_Fisiche = @Terapie_Fisiche,
	                             Operazione_Proposta = @Operazione_Proposta,
	                             Anamnesi_Malattie_Pregresse = @Anamnesi_Malattie_Pregresse,
	                             Anamnesi_Operazioni_Pregresse = @Anamnesi_Operazioni_Pregresse,
	                             Anamnesi_Anamnesi_Familiare = @Anamnesi_Anamnesi_Familiare,
	                             Anamnesi_Allergie = @Anamnesi_Allergie,
	                             Anamnesi_Visita_Esame_Obbiettivo = @Anamnesi_Visita_Esame_Obbiettivo,
	                             Anamnesi_Esami_Strumentali = @Anamnesi_Esami_Strumentali,
	                             Anamnesi_Note_Diverse = @Anamnesi_Note_Diverse,
	                             Operazione_Anatomia_Patologica = @Operazione_Anatomia_Patologica,
	                             Operazione_Operazione = @Operazione_Operazione,
	                             Operazione_Descrizione = @Operazione_Descrizione,
	                             Operazione_Codice_ICD_9 = @Operazione_Codice_ICD_9,
	                             Operazione_Codice_Operazione = @Operazione_Codice_Operazione,
	                             Operazione_Generato_DRG = @Operazione_Generato_DRG,
	                             Dimissione_Anatomia_Patologica = @Dimissione_Anatomia_Patologica,
	                             Dimissione_Operazione = @Dimissione_Operazione,
	                             Dimissione_Farmaci = @Dimissione_Farmaci,
	                             Dimissione_Terapie_Fisiche = @Dimissione_Terapie_Fisiche,
	                             Dimissione_Prossimo_Controllo = @Dimissione_Prossimo_Controllo,
	                             Dimissione_Firma = @Dimissione_Firma ";
            // The 20 here must match the loop that adds the @Valore_Testuale_ parameters;
            // valuesColumnNames[i] supplies each column and parameter suffix.
            for ( int i = 0; i < 20; i ++)
            {
                valuesColumns += String.Format(@",
                Valore_Testuale_{0} = @Valore_Testuale_{0}", this.valuesColumnNames[i]);
            }
            // The WHERE clause limits the update to the one row of this visit's appointment ID.
            string command = valuesColumns + @" WHERE Appuntamento_ID = @Appuntamento_ID";

            SqlCommand cm = new SqlCommand(command, this.connection);
            // openConnection records whether the caller opened the connection, so every exit below
            // closes it only if this method opened it.
            bool openConnection = false;
            if (this.connection.State == ConnectionState.Open)
            {
                openConnection = true;
            }
            else
            {
                this.connection.Open();
            }
            cm.Parameters.AddWithValue("@Tipo_Vista", visit.VisitType);
            // AddWithValue with a plain null would leave the parameter without a value, so each
            // null field is sent as DBNull.Value.
            cm.Parameters.AddWithValue("@Memo", (memo == null) ? (Object)DBNull.Value : memo);
            cm.Parameters.AddWithValue("@Lettera", (letter == null) ? (Object)DBNull.Value : letter);
            cm.Parameters.AddWithValue("@Visita_Esame_Obbiettivo", (visit.VisitVisualExam == null) ? (Object)DBNull.Value : visit.VisitVisualExam);
            cm.Parameters.AddWithValue("@Esami_Strumentali", (visit.VisitStrumentalExams == null) ? (Object)DBNull.Value : visit.VisitStrumentalExams);
            cm.Parameters.AddWithValue("@Farmaci", (visit.VisitDrugs == null) ? (Object)DBNull.Value : visit.VisitDrugs);
            cm.Parameters.AddWithValue("@Terapie_Fisiche", (visit.VisitTherapies == null) ? (Object)DBNull.Value : visit.VisitTherapies);
            cm.Parameters.AddWithValue("@Operazione_Proposta", (visit.VisitProposedOperation == null) ? (Object)DBNull.Value : visit.VisitProposedOperation);
            cm.Parameters.AddWithValue("@Anamnesi_Malattie_Pregresse", (visit.ChartPrecedentDiseases == null) ? (Object)DBNull.Value : visit.ChartPrecedentDiseases);
            cm.Parameters.AddWithValue("@Anamnesi_Operazioni_Pregresse", (visit.ChartPrecedentOperations == null) ? (Object)DBNull.Value : visit.ChartPrecedentOperations);
            cm.Parameters.AddWithValue("@Anamnesi_Anamnesi_Familiare", (visit.ChartAnamnesis == null) ? (Object)DBNull.Value : visit.ChartAnamnesis);
            cm.Parameters.AddWithValue("@Anamnesi_Allergie", (visit.ChartAllergies == null) ? (Object)DBNull.Value : visit.ChartAllergies);
            cm.Parameters.AddWithValue("@Anamnesi_Visita_Esame_Obbiettivo", (visit.ChartVisualExam == null) ? (Object)DBNull.Value : visit.ChartVisualExam);
            cm.Parameters.AddWithValue("@Anamnesi_Esami_Strumentali", (visit.ChartStrumentalExams == null) ? (Object)DBNull.Value : visit.ChartStrumentalExams);
            cm.Parameters.AddWithValue("@Anamnesi_Note_Diverse", (visit.ChartNotes == null) ? (Object)DBNull.Value : visit.ChartNotes);
            cm.Parameters.AddWithValue("@Operazione_Anatomia_Patologica", (visit.OperationPathology == null) ? (Object)DBNull.Value : visit.OperationPathology);
            cm.Parameters.AddWithValue("@Operazione_Operazione", (visit.OperationOperation == null) ? (Object)DBNull.Value : visit.OperationOperation);
            cm.Parameters.AddWithValue("@Operazione_Descrizione", (visit.OperationDescription == null) ? (Object)DBNull.Value : visit.OperationDescription);
            cm.Parameters.AddWithValue("@Operazione_Codice_ICD_9", (visit.OperationPathologyCode == null) ? (Object)DBNull.Value : visit.OperationPathologyCode);
            cm.Parameters.AddWithValue("@Operazione_Codice_Operazione", (visit.OperationOperationCode == null) ? (Object)DBNull.Value : visit.OperationOperationCode);
            cm.Parameters.AddWithValue("@Operazione_Generato_DRG", (visit.OperationGeneratedDRG == null) ? (Object)DBNull.Value : visit.OperationGeneratedDRG);
            cm.Parameters.AddWithValue("@Dimissione_Anatomia_Patologica", (visit.DismissionPathology == null) ? (Object)DBNull.Value : visit.DismissionPathology);
            cm.Parameters.AddWithValue("@Dimissione_Operazione", (visit.DismissionOperation == null) ? (Object)DBNull.Value : visit.DismissionOperation);
            cm.Parameters.AddWithValue("@Dimissione_Farmaci", (visit.DismissionDrugs == null) ? (Object)DBNull.Value : visit.DismissionDrugs);
            cm.Parameters.AddWithValue("@Dimissione_Terapie_Fisiche", (visit.DismissionTherapies == null) ? (Object)DBNull.Value : visit.DismissionTherapies);
            cm.Parameters.AddWithValue("@Dimissione_Prossimo_Controllo", (visit.DismissionNextCheckup == null) ? (Object)DBNull.Value : visit.DismissionNextCheckup);
            cm.Parameters.AddWithValue("@Dimissione_Firma", (visit.DismissionSignature == null) ? (Object)DBNull.Value : visit.DismissionSignature);
            for ( int i = 0; i < 20; i ++)
            {
                // The parameter name is built from valuesColumnNames[i], as the SET clause names it.
                cm.Parameters.AddWithValue("@Valore_Testuale_" + valuesColumnNames[i], visit.Values[i]);
            }

            
            cm.Parameters.AddWithValue("@Appuntamento_ID", visit.ID);

            // visitHandler sees the visit before the UPDATE runs, so it is called even when the
            // update then fails.
            if (this.visitHandler != null)
            {
                visitHandler(visit);
            }
            try
            {
                int rows = cm.ExecuteNonQuery();
            }
            catch (Exception exe)
            {
                // On failure the user sees the exception message, the connection is closed if this
                // method opened it, and false is returned; the finally block still disposes the
                // command.
                DialogResult save = MessageBox.Show(exe.Message);
                if (!openConnection)
                {
                    this.connection.Close();
                }
                return false;
            }
            finally
            {
                cm.Dispose();
            }
            if (!openConnection)
            {
                this.connection.Close();
            }
            // Listeners are told that the visits table changed only after a successful update.
            if (this.tableChangedHandler != null)
            {
                this.tableChangedHandler(DoctorTables.VisitsTable, this.visitsTableIndex);
            }

            return true;
        }

        /// <summary>
        /// Removes a visit from the cache only when its row has no Cliente_ID value; rows that have
        /// one are kept and false is returned. Also returns false when no row is found.
        /// </summary>
        public virtual bool RemoveMedicalVisitFromDataSet(int appointmentID)
        {
            DataRow[] row = this.visitsTable.Select(String.Format("Appuntamento_ID = {0}", appointmentID));
            if (row.Length == 0)
            {
                return false;
            }
            if (GetNullableTypeFromDB(row[0]["Cliente_ID"]) != null)
            {
                return false;
            }
            this.visitsTable.Rows.Remove(row[0]);

            // Media and thumbnails for the appointment are removed from the dataset after the
            // visit row itself.
            this.RemoveVisitMediaAndThumbnailsFromDataset(appointmentID);

            return true;

        }

        /// <summary>
        /// Evicts every cached visit row with this Cliente_ID, together with its media and
        /// thumbnails; rows without that Cliente_ID stay cached. clientVisitsRetrieved is left
        /// unchanged, so a later GetClientMedicalVisits does not force a reload, but its by-client
        /// query still runs because no matching rows remain.
        /// </summary>
        public virtual void RemoveClientVisitsFromDataSet(int clientID)
        {
            DataRow[] normalRows = this.visitsTable.Select(string.Format("Cliente_ID = {0}", clientID));
            foreach (DataRow row in normalRows)
            {
                int appointmentID = (int)row["Appuntamento_ID"];
                // Select returned an array, so removing rows from the table inside this loop does
                // not disturb the iteration.
                this.visitsTable.Rows.Remove(row);
                this.RemoveVisitMediaAndThumbnailsFromDataset(appointmentID);
            }
        }
    }
}
