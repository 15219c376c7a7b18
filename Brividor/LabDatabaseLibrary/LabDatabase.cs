/*
 * Loads and saves lab files, the tests requested on them, the test catalogue, lab materials,
 * per-company test prices, non-working days and user options in SQL Server, over one connection
 * taken from the main database. Each method that runs SQL opens that shared connection, runs its
 * commands and closes it in a finally block, so only one such call can be in progress at a time.
 * Most failures go to MainDB.DataExceptionCaught and come back as false, 0, null or a partial list
 * instead of an exception. Locations, prescribing doctors, workplaces, materials, tests and
 * non-working days are cached in lists when the object is built. The Build methods resolve foreign
 * keys against those caches while they read rows.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Brividor.LabClassLibrary;
using System.Data;
using Brividor.ClientClassLibrary;
using System.IO;
using Brividor.VelriTra.Sql;
using Helpers = Brividor.VelriTra.Sql.Helpers;
using System.Drawing;
using Brividor.Billing;
using Brividor.VelriTra.Serialization;
using Brividor.Prestations;
using Brividor.VelriTra;
using Brividor.GenericDatabaseLibrary;

namespace Brividor.LabDatabaseLibrary
{
    /// <summary>
    /// Holds one SqlConnection for its whole lifetime and releases it in Dispose. Between calls the
    /// connection stays closed. The cached lists are public, but they can only be replaced through
    /// the Reload methods.
    /// </summary>
    public class LabDatabase : IDisposable
    {
        /// <summary>
        /// Created once in the constructor and reused by every query here. Each data method opens
        /// it and closes it again in its finally block.
        /// </summary>
        public SqlConnection Connection { get; private set; }
        public IMainDatabase MainDB { get; set; }
        public ICustomListSupplier CustomListSupplier { get; set; }
        public IClientSupplier ClientSupplier { get; set; }
        #region Initialization
        /// <summary>
        /// The order of loads matters. The lists are created before the Reload calls that clear
        /// them. Materials are loaded before the test cache, because BuildLabTest resolves
        /// LabMaterialID through LabMaterialsCache. Non-working days come last and do not depend on
        /// the other caches.
        /// </summary>
        public LabDatabase(IMainDatabase mainDB)
        {
            MainDB = mainDB;
            Connection = mainDB.CreateNewConnection();
            // Both casts are direct. A main database object that does not implement these
            // interfaces throws InvalidCastException here, before any cache is loaded.
            ClientSupplier = (IClientSupplier)mainDB;
            CustomListSupplier = (ICustomListSupplier)mainDB;
            // ReloadLabLocations and ReloadLabPrescribingDoctors begin with Clear, so these lists
            // must exist before they are called.
            LabLocations = new List<LabLocation>();
            LabPrescribingDoctors = new List<LabPrescribingDoctor>();
            ReloadLabLocations();
            ReloadLabPrescribingDoctors();
            ReloadPatientWorkplaces();
            // ReloadLabMaterials clears this list in place, so it has to be created before the
            // call below.
            LabMaterialsCache = new List<LabMaterial>();
            bool res=ReloadLabMaterials();
            ReloadLabTestCache();
            NonWorkingDays = new List<LabNonWorkingDay>();
            ReloadNonWorkingDays();
        }
        #endregion

        #region Data access routines
        /// <summary>
        /// Releases only the connection. The cached lists keep their contents, but every query
        /// method fails once the connection is disposed.
        /// </summary>
        public void Dispose()
        {
            Connection.Dispose();
        }
        #region LabFile
        #region Load
        /// <summary>
        /// Builds one SELECT from the fields of findData that differ from their defaults, joined
        /// with AND, and reads the header rows. It then loads each file's tests with a separate
        /// query per file. If LabTestIDs is set, it drops files that contain none of those tests.
        /// Default values mean no filter: 0 for ID and MinNumber, MinValue/MaxValue for dates, null
        /// or empty lists, null flags. With no criteria every lab file is returned. When the query
        /// fails, the files read so far are kept and still get their tests.
        /// </summary>
        public List<LabFile> LoadLabFiles(FindLabFileData findData)
        {
            List<LabFile> labFiles = new List<LabFile>();

            SqlCommand command = new SqlCommand(Queries.SELECT_LABFILE_HEADER, Connection);
            //build WHERE criteria from the provided data
            List<string> criteria = new List<string>();

            // Ids, numbers and flags are formatted straight into the SQL text. Only the dates and
            // the workplace and notes text go through parameters.
            if (findData.ID != 0)
            {
                criteria.Add(string.Format("(LabFiles.ID = {0})", findData.ID));
            }
            if (findData.MinNumber != 0)
            {
                // The number range applies only when MinNumber is non-zero, so a MaxNumber on its
                // own is ignored. int.MaxValue means no upper bound. Otherwise both ends are
                // inclusive: Min 5 and Max 9 matches 5, 6, 7, 8 and 9.
                if(findData.MaxNumber==int.MaxValue)
                    criteria.Add(string.Format("(LabFiles.Number >= {0})", findData.MinNumber));
                else
                    criteria.Add(string.Format("(LabFiles.Number between {0} and {1})", findData.MinNumber, findData.MaxNumber));
            }
            if (findData.MinDate != DateTime.MinValue)
            {
                // The date is passed as a typed parameter, so it does not depend on the client
                // culture or the server's date format settings.
                criteria.Add("(LabFiles.Date >= @MinDate)");
                // .Date drops the time of day, so the bound is midnight of the given day. A
                // MinDate at 14:30 still admits files dated that day at midnight.
                command.Parameters.AddWithValue("@MinDate", findData.MinDate.Date);
            }
            if (findData.MaxDate != DateTime.MaxValue)
            {
                criteria.Add("(LabFiles.Date <= @MaxDate)");
                // The upper bound is also midnight of MaxDate. A stored value later on that same
                // day would fall outside the range.
                command.Parameters.AddWithValue("@MaxDate", findData.MaxDate.Date);
            }
            if (findData.MinDateReadyForPickup != DateTime.MinValue)
            {
                criteria.Add("(LabFiles.ReadyForPickup >= @MinDateReadyForPickup)");
                command.Parameters.AddWithValue("@MinDateReadyForPickup", findData.MinDateReadyForPickup.Date);
            }
            if (findData.MaxDateReadyForPickup != DateTime.MaxValue)
            {
                criteria.Add("(LabFiles.ReadyForPickup <= @MaxDateReadyForPickup)");
                command.Parameters.AddWithValue("@MaxDateReadyForPickup", findData.MaxDateReadyForPickup.Date);
            }
            //add sections for the lists
            if (findData.ClientIDs != null)
            {
                // An empty list adds no criterion, the same as null. It matches all clients
                // instead of none.
                if (findData.ClientIDs.Count > 0)
                {
                    // The helper's text is inserted between the IN parentheses as it stands.
                    string patientIDs = Helpers.ConvertIntArrayToCommaSeparatedString(findData.ClientIDs.ToArray());
                    criteria.Add(string.Format("(LabFiles.ClientID IN ({0}))", patientIDs));
                }
            }
            if (findData.CompanyIDs != null)
            {
                if (findData.CompanyIDs.Count > 0)
                {
                    string companyIDs = Helpers.ConvertIntArrayToCommaSeparatedString(findData.CompanyIDs.ToArray());
                    criteria.Add(string.Format("(LabFiles.CompanyID IN ({0}))", companyIDs));
                }
            }
            if (findData.LabLocationIDs != null)
            {
                if (findData.LabLocationIDs.Count > 0)
                {
                    string locationIDs = Helpers.ConvertIntArrayToCommaSeparatedString(findData.LabLocationIDs.ToArray());
                    criteria.Add(string.Format("(LabFiles.LocationID IN ({0}))", locationIDs));
                }
            }
            if(findData.PrescribingDoctorsIDs != null)
            {
                if(findData.PrescribingDoctorsIDs.Count>0)
                {
                    string doctorsIDs = Helpers.ConvertIntArrayToCommaSeparatedString(findData.PrescribingDoctorsIDs.ToArray());
                    criteria.Add(string.Format("(LabFiles.PrescribingDoctorID IN ({0}))", doctorsIDs));
                }
            }
            // % on both sides turns this into a contains match. An empty string is treated like
            // null and adds nothing.
            if (!string.IsNullOrEmpty(findData.PatientWorkplace))
            {
                criteria.Add("(LabFiles.PatientWorkplace like @WorkplaceContains)");
                command.Parameters.AddWithValue("@WorkplaceContains", string.Format("%{0}%", findData.PatientWorkplace));
            }
            // Only null is skipped here, unlike the workplace filter. An empty string becomes
            // '%%', which matches any non-NULL Notes, so files whose Notes is NULL are still
            // excluded.
            if (findData.NotesContain != null)
            {
                criteria.Add("(LabFiles.Notes like @NotesContain)");
                SqlParameter par=command.Parameters.AddWithValue("@NotesContain", string.Format("%{0}%", findData.NotesContain));
            }
            // The nullable flags work the same way: null accepts either value, and true or false
            // become the bit literals 1 or 0.
            if (findData.Urgent.HasValue)
            {
                criteria.Add(string.Format("(LabFiles.Urgent={0})", findData.Urgent.Value ? 1 : 0));
            }
            if (findData.Printed.HasValue)
            {
                criteria.Add(string.Format("(LabFiles.Printed={0})", findData.Printed.Value ? 1 : 0));
            }
            if (findData.Handed.HasValue)
            {
                criteria.Add(string.Format("(LabFiles.Handed={0})", findData.Handed.Value ? 1 : 0));
            }
            if (findData.SendByEmail.HasValue)
            {
                criteria.Add(string.Format("(LabFiles.SendByEmail={0})", findData.SendByEmail.Value ? 1 : 0));
            }
            // A BillID of NULL and a BillID of 0 both count as not billed, so each branch tests
            // both forms.
            if (findData.Billed.HasValue)
            {
                if (findData.Billed.Value)
                {
                    criteria.Add("(LabFiles.BillID is not null and LabFiles.BillID<>0)");
                }
                else
                {
                    criteria.Add("(LabFiles.BillID is null or LabFiles.BillID=0)");
                }
            }
            // A single WHERE is followed by the criteria joined with AND. For example, ID 7 with
            // Urgent true gives "WHERE (LabFiles.ID = 7) AND (LabFiles.Urgent=1)" across separate
            // lines.
            if (criteria.Count > 0)
            {
                command.CommandText += "\r\nWHERE\r\n";
                command.CommandText += criteria[0];
                for (int i = 1; i < criteria.Count; i++)
                {
                    command.CommandText += "\r\nAND " + criteria[i];
                }
            }
            // Only PatientFullName has its own order. Every other SortField falls back to date, then
            // number.
            switch (findData.SortField)
            {
                case LabFile.LabFileField.PatientFullName:
                    // This sort uses the alias patient, so the header query has to expose the
                    // patient's Surname and Name under that alias.
                    command.CommandText += "\r\nORDER BY patient.Surname, patient.Name, LabFiles.ReadyForPickup";
                    break;
                default:
                    command.CommandText += "\r\nORDER BY LabFiles.Date, LabFiles.Number";
                    break;
            }
            SqlDataReader reader = null;
            try
            {
                // The connection is opened here and closed in finally. The per-file test loading
                // further down opens it again, so that loading has to come after this block.
                Connection.Open();
                reader = command.ExecuteReader();
                while (reader.Read())
                {
                    LabFile labFile = BuildLabFile(reader);
                    labFiles.Add(labFile);
                }
            }
            catch (DataException ex)
            {
                MainDB.DataExceptionCaught(ex);
            }
            catch (Exception ex)
            {
                MainDB.DataExceptionCaught(ex);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Dispose();
                }
                command.Dispose();
                Connection.Close();
            }
            //we need to load the labFileTests for each labFile
            foreach (LabFile labFile in labFiles)
            {
                labFile.LabFileTests = LoadLabFileTests(labFile);
            }
            // Filtering by test happens in memory, not in SQL. A file is kept when at least one of
            // its tests has an ID in LabTestIDs. A non-null but empty LabTestIDs therefore removes
            // every file.
            if (findData.LabTestIDs != null)
            {
                for (int i = 0; i < labFiles.Count; i++)
                {
                    LabFile labFile = labFiles[i];
                    if (labFile.LabFileTests.Find(lft =>
                        {
                            return findData.LabTestIDs.Contains(lft.LabTest.ID);
                        }) == null)
                    {
                        //the required test is not in there, so we need to remove the complete lab file again
                        labFiles.Remove(labFile);
                        // Remove shifts the later items down by one, so the index steps back to
                        // look at the same slot again. With [A, B, C] and B removed at i=1, i
                        // becomes 0 and then 1 again, which now holds C.
                        i--;
                    }
                }
            }
            return labFiles;
        }
        /// <summary>
        /// Runs the general search with only the ID set. Returns null when no row matches and also
        /// when the query failed.
        /// </summary>
        public LabFile LoadLabFile(int id)
        {
            FindLabFileData data = new FindLabFileData();
            data.ID = id;
            List<LabFile> lst = LoadLabFiles(data);
            if (lst.Count > 0)
            {
                return lst[0];
            }
            return null;
        }
        #endregion
        #region Insert/Modify/Delete
        /// <summary>
        /// Sends the file's fields as parameters. The insert query must return the new key as a
        /// scalar, which is written back to labFile.ID. A key of 0 is reported as failure. Company,
        /// doctor, pickup date, workplace, notes and bill go through ParameterHelper instead of
        /// AddWithValue.
        /// </summary>
        public bool InsertLabFile(LabFile labFile)
        {
            SqlCommand command = new SqlCommand(Queries.INSERT_LABFILE, Connection);
            SqlParameter par=command.Parameters.AddWithValue("@number", labFile.Number);
            // .Date stores the day at midnight, matching the day-only values that the number
            // lookups pass for @date.
            SqlParameter pars = command.Parameters.AddWithValue("@date", labFile.Date.Date);
            // Patient is cast to Client to read its ID. The cast sits outside the try, so a
            // patient of another type throws to the caller instead of reaching
            // DataExceptionCaught.
            par = command.Parameters.AddWithValue("@clientID", ((Client)labFile.Patient).ID);
            par=command.Parameters.AddWithValue("@locationID", labFile.LocationID);
            ParameterHelper.AddIntParameterOrNullForZero(command, "@companyID", labFile.CompanyID);
            ParameterHelper.AddIntParameterOrNullForZero(command, "@prescribingDoctorID", labFile.PrescribingDoctorID);
            ParameterHelper.AddDateParameterOrNullForMin(command, "@readyForPickup", labFile.ReadyForPickup);
            ParameterHelper.AddNullableParameter(command, "@patientWorkplace", labFile.PatientWorkplace);
            ParameterHelper.AddNullableParameter(command, "@notes", labFile.Notes);
            par = command.Parameters.AddWithValue("@urgent", labFile.Urgent);
            par = command.Parameters.AddWithValue("@printed", labFile.Printed);
            par = command.Parameters.AddWithValue("@handed", labFile.Handed);
            par = command.Parameters.AddWithValue("@sendByEmail", labFile.SendByEmail);
            ParameterHelper.AddIntParameterOrNullForZero(command, "@billID", labFile.BillID);
            try
            {
                Connection.Open();
                // Convert.ToInt32 turns a null scalar into 0, which the return reports as failure.
                // A DBNull throws, and the catch turns that into false.
                int id = Convert.ToInt32(command.ExecuteScalar());
                labFile.ID = id;
                return id != 0;
            }
            catch (Exception ex)
            {
                MainDB.DataExceptionCaught(ex);
                return false;
            }
            finally
            {
                command.Dispose();
                Connection.Close();
            }
        }
        public bool ModifyLabFile(LabFile labFile)
        {
            SqlCommand command = new SqlCommand(Queries.UPDATE_LABFILE, Connection);
            SqlParameter par = command.Parameters.AddWithValue("@labFileID", labFile.ID);
            par = command.Parameters.AddWithValue("@number", labFile.Number);
            par = command.Parameters.AddWithValue("@date", labFile.Date.Date);
            par = command.Parameters.AddWithValue("@clientID", ((Client)labFile.Patient).ID);
            par = command.Parameters.AddWithValue("@locationID", labFile.LocationID);
            ParameterHelper.AddIntParameterOrNullForZero(command, "@companyID", labFile.CompanyID);
            ParameterHelper.AddIntParameterOrNullForZero(command, "@prescribingDoctorID", labFile.PrescribingDoctorID);
            ParameterHelper.AddDateParameterOrNullForMin(command, "@readyForPickup", labFile.ReadyForPickup);
            ParameterHelper.AddNullableParameter(command, "@patientWorkplace", labFile.PatientWorkplace);
            ParameterHelper.AddNullableParameter(command, "@notes", labFile.Notes);
            par = command.Parameters.AddWithValue("@urgent", labFile.Urgent);
            par = command.Parameters.AddWithValue("@printed", labFile.Printed);
            par = command.Parameters.AddWithValue("@handed", labFile.Handed);
            par = command.Parameters.AddWithValue("@sendByEmail", labFile.SendByEmail);
            ParameterHelper.AddIntParameterOrNullForZero(command, "@billID", labFile.BillID);
            try
            {
                Connection.Open();
                return command.ExecuteNonQuery() > 0;
            }
            catch (Exception ex)
            {
                MainDB.DataExceptionCaught(ex);
                return false;
            }
            finally
            {
                command.Dispose();
                Connection.Close();
            }
        }
        /// <summary>
        /// Uses only labFile.ID. False covers both a missing row and an error.
        /// </summary>
        public bool DeleteLabFile(LabFile labFile)
        {
            SqlCommand command = new SqlCommand(Queries.DELETE_LABFILE, Connection);
            SqlParameter par=command.Parameters.AddWithValue("@labFileID", labFile.ID);
            try
            {
                Connection.Open();
                return command.ExecuteNonQuery() > 0;
            }
            catch (Exception ex)
            {
                MainDB.DataExceptionCaught(ex);
                return false;
            }
            finally
            {
                command.Dispose();
                Connection.Close();
            }
        }
        #endregion
        #region LabFile Numbers
        /// <summary>
        /// Reads every number already used for the day and location, then counts up from 1 until it
        /// reaches one not in use. Used numbers 1, 2, 4 give 3, and no used numbers give 1. If the
        /// query fails before the count runs, the result stays 0, which no successful call returns.
        /// </summary>
        public int GetNextAvailableLabFileNumberForDate(DateTime date,int locationID)
        {
            SqlCommand command = new SqlCommand(Queries.SELECT_LABFILE_NUMBERS, Connection);
            SqlParameter pars = command.Parameters.AddWithValue("@date", date.Date);
            SqlParameter parl = command.Parameters.AddWithValue("@locationID", locationID);

            int firstAvailable = 0;
            SqlDataReader rd = null;
            List<int> Numbers = new List<int>();
            try
            {
                Connection.Open();
                rd = command.ExecuteReader();
                while (rd.Read())
                {
                    // The cast needs a non-null int in the first column. A NULL throws, skips the
                    // count and leaves the result at 0.
                    int usedNumber=(int)rd[0];
                    Numbers.Add(usedNumber);
                }
                do
                {
                    firstAvailable++;
                } while (Numbers.Contains(firstAvailable));
            }
            catch (Exception ex)
            {
                MainDB.DataExceptionCaught(ex);
            }
            finally
            {
                Connection.Close();
                command.Dispose();
                if (rd != null) rd.Dispose();
            }
            return firstAvailable;
        }
        /// <summary>
        /// Does the same scan as GetNextAvailableLabFileNumberForDate but collects the first 200
        /// free numbers in ascending order. Used numbers 1, 2, 4 give 3, 5, 6 and so on up to 202.
        /// A failed read returns an empty list, because the list is filled only after reading ends.
        /// </summary>
        public List<int> GetAvailableLabFileNumbersForDate(DateTime date,int locationID)
        {
            SqlCommand command = new SqlCommand(Queries.SELECT_LABFILE_NUMBERS, Connection);
            SqlParameter pars = command.Parameters.AddWithValue("@date", date.Date);
            SqlParameter parl = command.Parameters.AddWithValue("@locationID", locationID);

            List<int> availables = new List<int>();
            int nextAvailable = 0;
            SqlDataReader rd = null;
            List<int> Numbers = new List<int>();
            try
            {
                Connection.Open();
                rd = command.ExecuteReader();
                while (rd.Read())
                {
                    int usedNumber = (int)rd[0];
                    Numbers.Add(usedNumber);
                }
                // The loop ends because each used number can block at most one step. 200 free
                // numbers are therefore found within 200 plus the count of used numbers.
                while(true)
                {
                    nextAvailable++;
                    if (!Numbers.Contains(nextAvailable))
                    {
                        availables.Add(nextAvailable);
                        if (availables.Count >= 200)
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                MainDB.DataExceptionCaught(ex);
            }
            finally
            {
                Connection.Close();
                command.Dispose();
                if (rd != null) rd.Dispose();
            }
            return availables;
        }
        /// <summary>
        /// Counts the files that already have this number on this date at this location, and
        /// reports the number as available only for a count of 0. Unlike the other number lookups,
        /// the date is sent with its time part. An error returns false, which reports the number as
        /// taken. location.ID is read outside the try, so a null location throws to the caller.
        /// </summary>
        public bool IsNumberAvailable(int number,DateTime date,LabLocation location)
        {
            SqlCommand command = new SqlCommand(Queries.SELECT_IS_LABFILE_NUMBER_USED, Connection);
            SqlParameter par = command.Parameters.AddWithValue("@number", number);
            SqlParameter pars = command.Parameters.AddWithValue("@date", date);
            SqlParameter parl = command.Parameters.AddWithValue("@locationID", location.ID);
            try
            {
                Connection.Open();
                // The cast expects the query to return an int count. A NULL or another numeric
                // type lands in the catch.
                int count = (int)command.ExecuteScalar();
                return count == 0;
            }
            catch (Exception ex)
            {
                MainDB.DataExceptionCaught(ex);
                return false;
            }
            finally
            {
                Connection.Close();
                command.Dispose();
            }
        }
        #endregion
        #endregion
        #region LabTests
        #region Cache
        /// <summary>
        /// Holds tests that are not blood samples, hidden ones included. It is replaced as a whole
        /// by ReloadLabTestCache.
        /// </summary>
        private List<LabTest> _labTestCache;
        public List<LabTest> LabTestCache
        {
            get { return _labTestCache; }
            private set { _labTestCache = value; }
        }
        /// <summary>
        /// Holds the non-blood tests followed by the blood samples, as one new list built on each
        /// reload.
        /// </summary>
        private List<LabTest> _labTestCacheWithBloodSamples;
        public List<LabTest> LabTestCacheWithBloodSamples
        {
            get { return _labTestCacheWithBloodSamples; }
            private set { _labTestCacheWithBloodSamples = value; }
        }
        #endregion
        #region Load
        /// <summary>
        /// Works like LoadLabFiles: each field that differs from its default adds one AND
        /// criterion. 0, int.MaxValue, null and empty mean no filter. No ORDER BY is added, so rows
        /// come back in the server's order. On error the tests read so far are returned.
        /// </summary>
        public List<LabTest> LoadLabTests(FindLabTestData findData)
        {
            List<LabTest> labTests = new List<LabTest>();

            SqlCommand command = new SqlCommand(Queries.SELECT_LABTEST, Connection);
            //build WHERE criteria from the provided data
            List<string> criteria = new List<string>();

            if (findData.ID != 0)
            {
                criteria.Add(string.Format("(LabTests.ID = {0})", findData.ID));
            }
            if (findData.NumericCodeExact != 0)
            {
                criteria.Add(string.Format("(LabTests.NumericCode = {0})", findData.NumericCodeExact));
            }
            // CodeExact and CodeContains are alternatives, and when both are set only the exact
            // one is used. Both bind @CodeExact, and the contains form wraps the value in % signs.
            // The exact form still goes through LIKE, so a % or _ in the value acts as a wildcard.
            if (!string.IsNullOrEmpty(findData.CodeExact))
            {
                criteria.Add("(LabTests.Code like @CodeExact)");
                SqlParameter parc=command.Parameters.AddWithValue("@CodeExact", findData.CodeExact);
            }
            else if (!string.IsNullOrEmpty(findData.CodeContains))
            {
                criteria.Add("(LabTests.Code like @CodeExact)");
                command.Parameters.AddWithValue("@CodeExact", string.Format("%{0}%", findData.CodeContains));
            }
            if (!string.IsNullOrEmpty(findData.DescriptionContains))
            {
                criteria.Add("(LabTests.Description like @DescriptionContains)");
                SqlParameter pard = command.Parameters.AddWithValue("@DescriptionContains", string.Format("%{0}%", findData.DescriptionContains));
            }

            // Zero and int.MaxValue mark an unset price or day range. Both bounds are inclusive
            // and are formatted into the SQL text.
            if (findData.DefaultPrivatePriceMin != 0)
            {
                criteria.Add(string.Format("(LabTests.DefaultPrivatePrice >= {0})", findData.DefaultPrivatePriceMin));
            }
            if (findData.DefaultPrivatePriceMax != int.MaxValue)
            {
                criteria.Add(string.Format("(LabTests.DefaultPrivatePrice <= {0})", findData.DefaultPrivatePriceMax));
            }
            if (findData.DaysRequiredMin != 0)
            {
                criteria.Add(string.Format("(LabTests.DaysRequired >= {0})", findData.DaysRequiredMin));
            }
            if (findData.DaysRequiredMax != int.MaxValue)
            {

                criteria.Add(string.Format("(LabTests.DaysRequired <= {0})", findData.DaysRequiredMax));
            }

            // LIKE is used without added % signs, so this is an exact match unless the value
            // itself holds wildcards.
            if (!string.IsNullOrEmpty(findData.RegionalCodeExact))
            {
                criteria.Add("(LabTests.RegionaleCode like @regionalCode)");
                SqlParameter parr=command.Parameters.AddWithValue("@regionalCode", findData.RegionalCodeExact);
            }
            if (!string.IsNullOrEmpty(findData.OfficialDescriptionContains))
            {
                criteria.Add("(LabTests.OfficialDescription like @officialDescription)");
                SqlParameter paro=command.Parameters.AddWithValue("@officialDescription",string.Format("%{0}%",findData.OfficialDescriptionContains) );
            }
            if (!string.IsNullOrEmpty(findData.NotesContain))
            {
                criteria.Add("(LabTests.Notes like @NotesContain)");
                SqlParameter parn=command.Parameters.AddWithValue("@NotesContain", string.Format("%{0}%", findData.NotesContain));
            }
            // Here the bit filters are bound as parameters, with true sent as 1 and false as 0.
            if (findData.IsBloodSample.HasValue)
            {
                criteria.Add("(LabTests.IsBloodSample=@isBloodSample)");
                SqlParameter parb=command.Parameters.AddWithValue("@isBloodSample",findData.IsBloodSample.Value?1:0 );
            }
            if (findData.Hidden.HasValue)
            {
                criteria.Add("(LabTests.Hidden=@hidden)");
                SqlParameter parh=command.Parameters.AddWithValue("@hidden",findData.Hidden.Value?1:0 );
            }

            if (criteria.Count > 0)
            {
                command.CommandText += "\r\nWHERE\r\n";
                command.CommandText += criteria[0];
                for (int i = 1; i < criteria.Count; i++)
                {
                    command.CommandText += "\r\nAND " + criteria[i];
                }
            }
            SqlDataReader reader=null;
            try
            {
                Connection.Open();
                reader = command.ExecuteReader();
                while (reader.Read())
                {
                    LabTest labTest = BuildLabTest(reader);
                    labTests.Add(labTest);
                }
            }
            catch (DataException ex)
            {
                MainDB.DataExceptionCaught(ex);
            }
            catch (Exception ex)
            {
                MainDB.DataExceptionCaught(ex);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Dispose();
                }
                command.Dispose();
                Connection.Close();
            }
            return labTests;
        }
        #endregion
        #region Insert/Modify/Delete
        /// <summary>
        /// Returns the new key as a scalar and stores it in labTest.ID. A key of 0 counts as
        /// failure. The cached test lists are not updated, so a new test appears in them only after
        /// ReloadLabTestCache.
        /// </summary>
        public bool InsertLabTest(LabTest labTest)
        {
            SqlCommand command = new SqlCommand(Queries.INSERT_LABTEST, Connection);
            SqlParameter par=command.Parameters.AddWithValue("@numericCode", labTest.NumericCode);
            par = command.Parameters.AddWithValue("@code", labTest.Code);
            par = command.Parameters.AddWithValue("@description", labTest.Description);
            par = command.Parameters.AddWithValue("@defaultPrivatePrice", labTest.DefaultPrivatePrice);
            par = command.Parameters.AddWithValue("@defaultPrivateVAT", labTest.DefaultPrivateVAT);
            par = command.Parameters.AddWithValue("@daysRequired", labTest.DaysRequired);
            ParameterHelper.AddNullableParameter(command, "@regionalCode", labTest.RegionaleCode);
            ParameterHelper.AddNullableParameter(command, "@officialDescription", labTest.OfficialDescription);
            ParameterHelper.AddNullableParameter(command, "@notes", labTest.Notes);
            par = command.Parameters.AddWithValue("@isBloodSample", labTest.IsBloodSample);
            ParameterHelper.AddIntParameterOrNullForZero(command, "@bloodSampleID", labTest.BloodSampleID);
            ParameterHelper.AddIntParameterOrNullForZero(command, "@labMaterialID", labTest.LabMaterialID);
            par = command.Parameters.AddWithValue("@labMaterialQuantity", labTest.LabMaterialQuantity);
            par = command.Parameters.AddWithValue("@hidden", labTest.Hidden);
            try
            {
                Connection.Open();
                int id = Convert.ToInt32(command.ExecuteScalar());
                labTest.ID = id;
                return id != 0;
            }
            catch (Exception ex)
            {
                MainDB.DataExceptionCaught(ex);
                return false;
            }
            finally
            {
                command.Dispose();
                Connection.Close();
            }
        }
        public bool ModifyLabTest(LabTest labTest)
        {
            SqlCommand command = new SqlCommand(Queries.UPDATE_LABTEST, Connection);
            SqlParameter par = command.Parameters.AddWithValue("@numericCode", labTest.NumericCode);
            par = command.Parameters.AddWithValue("@code", labTest.Code);
            par = command.Parameters.AddWithValue("@description", labTest.Description);
            par = command.Parameters.AddWithValue("@defaultPrivatePrice", labTest.DefaultPrivatePrice);
            par = command.Parameters.AddWithValue("@defaultPrivateVAT", labTest.DefaultPrivateVAT);
            par = command.Parameters.AddWithValue("@daysRequired", labTest.DaysRequired);
            // As in the insert, these three go through the helper, so a null value here becomes
            // DBNull.
            ParameterHelper.AddNullableParameter(command, "@regionalCode", labTest.RegionaleCode);
            ParameterHelper.AddNullableParameter(command, "@officialDescription", labTest.OfficialDescription);
            ParameterHelper.AddNullableParameter(command, "@notes", labTest.Notes);
            par = command.Parameters.AddWithValue("@isBloodSample", labTest.IsBloodSample);
            ParameterHelper.AddIntParameterOrNullForZero(command, "@bloodSampleID", labTest.BloodSampleID);
            ParameterHelper.AddIntParameterOrNullForZero(command, "@labMaterialID", labTest.LabMaterialID);
            par = command.Parameters.AddWithValue("@labMaterialQuantity", labTest.LabMaterialQuantity);
            par = command.Parameters.AddWithValue("@hidden", labTest.Hidden);
            par=command.Parameters.AddWithValue("@labTestID",labTest.ID);
            try
            {
                Connection.Open();
                return command.ExecuteNonQuery() > 0;
            }
            catch (Exception ex)
            {
                MainDB.DataExceptionCaught(ex);
                return false;
            }
            finally
            {
                command.Dispose();
                Connection.Close();
            }
        }
        /// <summary>
        /// Sends only the ID. This method does not call IsLabTestUsed and does not touch the
        /// caches.
        /// </summary>
        public bool DeleteLabTest(LabTest labTest)
        {
            SqlCommand command = new SqlCommand(Queries.DELETE_LABTEST, Connection);
            SqlParameter par=command.Parameters.AddWithValue("@labTestID", labTest.ID);
            try
            {
                Connection.Open();
                return command.ExecuteNonQuery() > 0;
            }
            catch (Exception ex)
            {
                MainDB.DataExceptionCaught(ex);
                return false;
            }
            finally
            {
                command.Dispose();
                Connection.Close();
            }
        }
        #endregion
        /// <summary>
        /// Loads blood samples first into BloodSampleCache, because BuildLabTest resolves each
        /// ordinary test's BloodSampleID through that cache during the second load. Hidden is left
        /// null, so hidden tests appear in all three lists. The combined list is a new instance
        /// each time, so a reference taken earlier keeps the old contents.
        /// </summary>
        public void ReloadLabTestCache()
        {
            FindLabTestData data = new FindLabTestData();
            data.IsBloodSample = true;
            BloodSampleCache = LoadLabTests(data);
            // The same search object is reused and only IsBloodSample changes, so no other filter
            // applies to either load.
            data.IsBloodSample = false;
            LabTestCache = LoadLabTests(data);

            LabTestCacheWithBloodSamples = new List<LabTest>();
            LabTestCacheWithBloodSamples.AddRange(LabTestCache.ToArray());
            LabTestCacheWithBloodSamples.AddRange(BloodSampleCache.ToArray());
        }
        /// <summary>
        /// Counts tests with this numeric code, minus the one whose ID equals ignoreLabTestID, so a
        /// test being edited can keep its own code. If code 12 is used by tests 5 and 8 and 5 is
        /// ignored, 1 is left and the result is true. If only test 5 has it, the result is false. A
        /// failed query gives an empty list and therefore false.
        /// </summary>
        public bool NumericCodeExists(int numericCode,int ignoreLabTestID=0)
        {
            FindLabTestData findData = new FindLabTestData();
            findData.NumericCodeExact = numericCode;

            List<LabTest> lst = LoadLabTests(findData);
            int count = lst.Count;

            if (lst.Find((lt) =>
                {
                    return lt.ID == ignoreLabTestID;
                }) != null)
                count--;
            return count > 0;
        }
        /// <summary>
        /// Counts the same way as NumericCodeExists, through the exact-code filter. A null or empty
        /// code adds no filter, so every test is loaded, and the result is true if any test besides
        /// the ignored one exists.
        /// </summary>
        public bool CodeExists(string code,int ignoreLabTestID=0)
        {
            FindLabTestData findData = new FindLabTestData();
            findData.CodeExact = code;

            List<LabTest> lst = LoadLabTests(findData);
            int count = lst.Count;

            if (lst.Find((lt) =>
                {
                    return lt.ID == ignoreLabTestID;
                }) != null)
                count--;
            return count > 0;
        }
        /// <summary>
        /// Adds 1 to the scalar from the last-code query. A null scalar (no row) and a NULL value
        /// both count as 0, giving 1. A last code of 41 gives 42. Returns 0 on error.
        /// </summary>
        public int GetNextLabTestNumericCode()
        {
            SqlCommand command = new SqlCommand(Queries.SELECT_LASTNUMERICCODE, Connection);
            try
            {
                Connection.Open();
                object o = command.ExecuteScalar();
                int lastCode = 0;
                if (o != null)
                {
                    if (o != DBNull.Value)
                        lastCode = (int)o;
                }
                return lastCode + 1;
            }
            catch (Exception ex)
            {
                MainDB.DataExceptionCaught(ex);
                return 0;
            }
            finally
            {
                Connection.Close();
                command.Dispose();
            }
        }
        /// <summary>
        /// A test that has not been saved (ID 0) is reported as unused without a query. Otherwise
        /// it searches lab file tests for this single test ID. A failed query yields an empty list
        /// and also reports the test as unused.
        /// </summary>
        public bool IsLabTestUsed(LabTest labTest)
        {
            if (labTest.ID == 0) return false;
            FindLabFileTestData find = new FindLabFileTestData();
            find.LabTestIDs = new List<int> { labTest.ID };
            List<LabFileTest> lst = LoadLabFileTests(find);
            return lst.Count > 0;
        }
        #region bloodSamples
        private List<LabTest> _bloodSampleCache;
        public List<LabTest> BloodSampleCache
        {
            get { return _bloodSampleCache; }
            private set { _bloodSampleCache = value; }
        }
        /// <summary>
        /// Looks only in BloodSampleCache. A BloodSampleID that points at a test not flagged as a
        /// blood sample, or at one added since the last reload, resolves to null.
        /// </summary>
        private LabTest GetBloodSample(int id)
        {
            return BloodSampleCache.Find((test) =>
                {
                    return test.ID == id;
                }
                );
        }
        #endregion
        #endregion
        #region LabFileTest
        #region Load
        /// <summary>
        /// Each row carries the lab file columns as well as the test columns. BuildLabFileTest gets
        /// null here, so it builds a new LabFile for every row. Two tests of one file end up with
        /// two separate LabFile objects, and none of them has its LabFileTests filled.
        /// </summary>
        public List<LabFileTest> LoadLabFileTests(FindLabFileTestData findData)
        {
            List<LabFileTest> labFileTests = new List<LabFileTest>();

            SqlCommand command = new SqlCommand(Queries.SELECT_LABFILETEST_HEADER, Connection);
            //build WHERE criteria from the provided data
            List<string> criteria = new List<string>();

            if (findData.ID != 0)
            {
                criteria.Add(string.Format("(LabFileTests.ID = {0})", findData.ID));
            }
            if (findData.LabFileID != 0)
            {
                criteria.Add(string.Format("(LabFileTests.LabFileID = {0})",findData.LabFileID ));
            }
            if (findData.LabTestIDs != null)
            {
                // For any non-null LabTestIDs the criterion is added, with the ID list supplied by
                // LabTestIDsString. InvertedTestSearch places "not" before IN, which turns the
                // match into an exclusion of those tests.
                criteria.Add(string.Format("(LabFileTests.LabTestID {1} IN ({0}))", findData.LabTestIDsString,findData.InvertedTestSearch?"not":"" ));
            }
            if (!string.IsNullOrEmpty(findData.LabTestCode))
            {
                // LIKE is used without added % signs, so this is an exact code match unless the
                // value holds wildcards. It filters on LabTests columns, so the header query must
                // include that table.
                criteria.Add("(LabTests.Code like @labTestCode)");
                command.Parameters.AddWithValue("@labTestCode", findData.LabTestCode);
            }
            if (findData.PrescribingDoctorID != 0)
            {
                criteria.Add(string.Format("(LabFiles.PrescribingDoctorID={0})", findData.PrescribingDoctorID));
            }
            if (findData.LabLocationID != 0)
            {
                criteria.Add(string.Format("(LabFiles.LocationID={0})", findData.LabLocationID));
            }
            if (findData.CompanyID != 0)
            {
                criteria.Add(string.Format("(LabFiles.CompanyID={0})", findData.CompanyID));
            }
            if (criteria.Count > 0)
            {
                command.CommandText += "\r\nWHERE\r\n";
                command.CommandText += criteria[0];
                for (int i = 1; i < criteria.Count; i++)
                {
                    command.CommandText += "\r\nAND " + criteria[i];
                }
            }
            SqlDataReader reader = null;
            try
            {
                Connection.Open();
                reader = command.ExecuteReader();
                while (reader.Read())
                {
                    LabFileTest labFileTest = BuildLabFileTest(reader, null);
                    labFileTests.Add(labFileTest);
                }
            }
            catch (DataException ex)
            {
                MainDB.DataExceptionCaught(ex);
            }
            catch (Exception ex)
            {
                MainDB.DataExceptionCaught(ex);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Dispose();
                }
                command.Dispose();
                Connection.Close();
            }
            return labFileTests;
        }
        /// <summary>
        /// Used by LoadLabFiles for one file. Passing labFile to BuildLabFileTest makes each test
        /// point to that instance and skips rebuilding the file from every row.
        /// </summary>
        private List<LabFileTest> LoadLabFileTests(LabFile labFile)
        {
            List<LabFileTest> labFileTests = new List<LabFileTest>();

            SqlCommand command = new SqlCommand(Queries.SELECT_LABFILETEST_HEADER_FOR_LABFILE, Connection);
            SqlParameter par=command.Parameters.AddWithValue("@labfileID", labFile.ID);

            SqlDataReader reader =null;
            try
            {
                Connection.Open();
                reader = command.ExecuteReader();
                while (reader.Read())
                {
                    LabFileTest labFileTest = BuildLabFileTest(reader,labFile);
                    labFileTests.Add(labFileTest);
                }
            }
            catch (DataException ex)
            {
                MainDB.DataExceptionCaught(ex);
            }
            catch (Exception ex)
            {
                MainDB.DataExceptionCaught(ex);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Dispose();
                }
                command.Dispose();
                Connection.Close();
            }
            return labFileTests;
        }
        #endregion
        #region Insert/Modify/Delete
        /// <summary>
        /// LabFile and LabTest must both be set, because their IDs become the foreign keys. A file
        /// that has not been inserted yet sends ID 0. The new key is written back to
        /// labFileTest.ID, and 0 counts as failure.
        /// </summary>
        public bool InsertLabFileTest(LabFileTest labFileTest)
        {
            SqlCommand command = new SqlCommand(Queries.INSERT_LABFILETEST, Connection);
            SqlParameter par = command.Parameters.AddWithValue("@labFileID", labFileTest.LabFile.ID);
            par = command.Parameters.AddWithValue("@labTestID", labFileTest.LabTest.ID);
            par=command.Parameters.AddWithValue("@price",labFileTest.Price);
            par=command.Parameters.AddWithValue("@vat",labFileTest.VAT);
            par=command.Parameters.AddWithValue("@quantity",labFileTest.Quantity);
            try
            {
                Connection.Open();
                int id = Convert.ToInt32(command.ExecuteScalar());
                labFileTest.ID = id;
                return id != 0;
            }
            catch (Exception ex)
            {
                MainDB.DataExceptionCaught(ex);
                return false;
            }
            finally
            {
                command.Dispose();
                Connection.Close();
            }
        }
        /// <summary>
        /// Changes only quantity, price and VAT. The file and test of an existing row stay as they
        /// are.
        /// </summary>
        public bool ModifyLabFileTest(LabFileTest labFileTest)
        {
            SqlCommand command = new SqlCommand(Queries.UPDATE_LABFILETEST, Connection);
            SqlParameter par= command.Parameters.AddWithValue("@quantity", labFileTest.Quantity);
            par=command.Parameters.AddWithValue("@price",labFileTest.Price);
            par=command.Parameters.AddWithValue("@vat",labFileTest.VAT);
            par=command.Parameters.AddWithValue("@id", labFileTest.ID);
            try
            {
                Connection.Open();
                return command.ExecuteNonQuery() > 0;
            }
            catch (Exception ex)
            {
                MainDB.DataExceptionCaught(ex);
                return false;
            }
            finally
            {
                command.Dispose();
                Connection.Close();
            }
        }
        /// <summary>
        /// Deletes by ID alone. It returns false both when no row matched and when an error
        /// occurred.
        /// </summary>
        public bool DeleteLabFileTest(LabFileTest labFileTest)
        {
            SqlCommand command = new SqlCommand(Queries.DELETE_LABFILETEST, Connection);
            SqlParameter par=command.Parameters.AddWithValue("@id", labFileTest.ID);
            try
            {
                Connection.Open();
                return command.ExecuteNonQuery() > 0;
            }
            catch (Exception ex)
            {
                MainDB.DataExceptionCaught(ex);
                return false;
            }
            finally
            {
                command.Dispose();
                Connection.Close();
            }
        }
        #endregion
        #endregion
        #region LabMaterials
        #region Cache
        /// <summary>
        /// Filled by ReloadLabMaterials and used by BuildLabTest, so it must be current before
        /// tests are loaded.
        /// </summary>
        private List<LabMaterial> _labMaterialsCache;
        public List<LabMaterial> LabMaterialsCache
        {
            get { return _labMaterialsCache; }
            private set { _labMaterialsCache = value; }
        }
        /// <summary>
        /// Clears the cache in place first, keeping the same list instance. After a failure the
        /// cache holds only the rows read before the error, and the method returns false.
        /// </summary>
        public bool ReloadLabMaterials()
        {
            LabMaterialsCache.Clear();
            SqlCommand command = new SqlCommand(Queries.SELECT_LABMATERIALS, Connection);
            SqlDataReader reader = null;
            try
            {
                Connection.Open();
                reader = command.ExecuteReader();
                while (reader.Read())
                {
                    LabMaterial lm = BuildLabMaterial(reader);
                    LabMaterialsCache.Add(lm);
                }
            }
            catch (DataException ex)
            {
                MainDB.DataExceptionCaught(ex);
                return false;
            }
            catch (Exception ex)
            {
                MainDB.DataExceptionCaught(ex);
                return false;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Dispose();
                }
                command.Dispose();
                Connection.Close();
            }
            return true;
        }
        #endregion
        #region Insert/Modify/Delete
        public bool InsertLabMaterial(LabMaterial labMaterial)
        {
            SqlCommand command = new SqlCommand(Queries.INSERT_LABMATERIAL, Connection);
            SqlParameter par = command.Parameters.AddWithValue("@numericCode", labMaterial.NumericCode);
            par = command.Parameters.AddWithValue("@code", labMaterial.Code);
            par = command.Parameters.AddWithValue("@description", labMaterial.Description);
            par = command.Parameters.AddWithValue("@printOnLabelRow1", labMaterial.PrintOnLabelRow1);
            par = command.Parameters.AddWithValue("@printOnLabelRow2", labMaterial.PrintOnLabelRow2);
            try
            {
                Connection.Open();
                int id = Convert.ToInt32(command.ExecuteScalar());
                labMaterial.ID = id;
                return id != 0;
            }
            catch (Exception ex)
            {
                MainDB.DataExceptionCaught(ex);
                return false;
            }
            finally
            {
                command.Dispose();
                Connection.Close();
            }
        }
        public bool ModifyLabMaterial(LabMaterial labMaterial)
        {
            SqlCommand command = new SqlCommand(Queries.UPDATE_LABMATERIAL, Connection);
            SqlParameter par = command.Parameters.AddWithValue("@numericCode", labMaterial.NumericCode);
            par = command.Parameters.AddWithValue("@code", labMaterial.Code);
            par = command.Parameters.AddWithValue("@description", labMaterial.Description);
            par = command.Parameters.AddWithValue("@printOnLabelRow1", labMaterial.PrintOnLabelRow1);
            par = command.Parameters.AddWithValue("@printOnLabelRow2", labMaterial.PrintOnLabelRow2);
            par = command.Parameters.AddWithValue("@labMaterialID", labMaterial.ID);
            try
            {
                Connection.Open();
                return command.ExecuteNonQuery() > 0;
            }
            catch (Exception ex)
            {
                MainDB.DataExceptionCaught(ex);
                return false;
            }
            finally
            {
                command.Dispose();
                Connection.Close();
            }
        }
        public bool DeleteLabMaterial(LabMaterial labMaterial)
        {
            SqlCommand command = new SqlCommand(Queries.DELETE_LABMATERIAL, Connection);
            SqlParameter par = command.Parameters.AddWithValue("@labMaterialID", labMaterial.ID);
            try
            {
                Connection.Open();
                return command.ExecuteNonQuery() > 0;
            }
            catch (Exception ex)
            {
                MainDB.DataExceptionCaught(ex);
                return false;
            }
            finally
            {
                command.Dispose();
                Connection.Close();
            }
        }
        #endregion
        /// <summary>
        /// Looks only in the cache, without reloading. A material inserted since the last
        /// ReloadLabMaterials returns null, and tests built from rows then get a null LabMaterial.
        /// </summary>
        public LabMaterial GetLabMaterial(int labMaterialID)
        {
            return LabMaterialsCache.Find((lm) =>
            {
                return lm.ID == labMaterialID;
            });
        }
        /// <summary>
        /// Returns the first cached material with this numeric code, or null.
        /// </summary>
        public LabMaterial GetLabMaterialByNumericCode(int numericCode)
        {
            return LabMaterialsCache.Find((lm) =>
            {
                return lm.NumericCode == numericCode;
            });
        }
        /// <summary>
        /// Reloads the cache first so the check sees the current rows, then takes the first
        /// material whose Code compares equal. string.Compare is culture-aware and case-sensitive
        /// here, so "ab" and "AB" differ. The result is true only when the match belongs to a
        /// material other than id. If material 4 has code "X", asking for "X" with id 4 gives
        /// false, and with any other id gives true.
        /// </summary>
        public bool LabMaterialCodeExists(string code,int id)
        {
            bool found=ReloadLabMaterials();
            LabMaterial lm = LabMaterialsCache.Find((hmm) =>
            {
                return string.Compare(hmm.Code, code) == 0;
            });
            if (lm != null)
                return lm.ID != id;
            return false;
        }
        /// <summary>
        /// Uses the same reload and first-match rule as LabMaterialCodeExists, comparing numeric
        /// codes instead of text.
        /// </summary>
        public bool LabMaterialNumericCodeExists(int numericCode,int id)
        {
            ReloadLabMaterials();
            LabMaterial lm = LabMaterialsCache.Find((hmm) =>
            {
                return hmm.NumericCode == numericCode;
            });
            if (lm != null)
                return lm.ID != id;
            return false;
        }
        #endregion
        #region LabLocations
        #region Cache
        /// <summary>
        /// Built from the entries of the lab locations system custom list and read by BuildLabFile
        /// through GetLabLocation.
        /// </summary>
        private List<LabLocation> _labLocations;
        public List<LabLocation> LabLocations
        {
            get { return _labLocations; }
            private set { _labLocations = value; }
        }
        /// <summary>
        /// Locations are stored as entries of a system custom list. If that list does not exist
        /// yet, it is created with a fixed name and notes, so the first load on an empty database
        /// sets it up. Each entry becomes a LabLocation holding the entry's ID, text, code and
        /// notes.
        /// </summary>
        public void ReloadLabLocations()
        {
            LabLocations.Clear();
            CustomList labLocationList = CustomListSupplier.GetCustomList(SystemListType.LabLocations);
            if (labLocationList == null)
            {
                labLocationList = new CustomList();
                labLocationList.SystemListType = SystemListType.LabLocations;
                labLocationList.Name = "List of lab locations";
                labLocationList.Notes = "This is a list of lab locations";
                labLocationList.DoctorIndex = 0;
                CustomListSupplier.CreateCustomList(labLocationList,true);
            }
            foreach (CustomListEntry cle in CustomListSupplier.GetCustomListEntries(labLocationList))
            {
                LabLocation ll = new LabLocation();
                ll.ID = cle.ID;
                ll.Name = cle.Text;
                ll.ShortCode = cle.Code;
                ll.Notes = cle.Notes;
                LabLocations.Add(ll);
            }
        }
        /// <summary>
        /// Looks in the cache, and on a miss reloads the whole list and tries once more, so a
        /// location added elsewhere since startup is still found. An ID missing even after the
        /// reload returns null and triggers a reload on every lookup.
        /// </summary>
        private LabLocation GetLabLocation(int labLocationID)
        {
            LabLocation ll = LabLocations.Find((lll) =>
            {
                return lll.ID == labLocationID;
            });
            if (ll == null)
            {
                ReloadLabLocations();
                ll = LabLocations.Find((lll) =>
                {
                    return lll.ID == labLocationID;
                });
            }
            return ll;
        }
        #endregion
        #endregion
        #region LabPrescribingDoctors
        #region Cache
        private List<LabPrescribingDoctor> _labPrescribingDoctors;
        public List<LabPrescribingDoctor> LabPrescribingDoctors
        {
            get { return _labPrescribingDoctors; }
            private set { _labPrescribingDoctors = value; }
        }
        /// <summary>
        /// Uses the same custom-list scheme as ReloadLabLocations, creating the system list on
        /// first use. Each doctor takes the entry's ID, text and code, and entry notes are not
        /// copied.
        /// </summary>
        public void ReloadLabPrescribingDoctors()
        {
            LabPrescribingDoctors.Clear();
            CustomList labPrescribingDoctorList = CustomListSupplier.GetCustomList(SystemListType.LabPrescribingDoctors);
            if (labPrescribingDoctorList == null)
            {
                labPrescribingDoctorList = new CustomList();
                labPrescribingDoctorList.SystemListType = SystemListType.LabPrescribingDoctors;
                labPrescribingDoctorList.Name = "List of lab prescribing doctors";
                labPrescribingDoctorList.Notes = "This is a list of lab locations";
                labPrescribingDoctorList.DoctorIndex = 0;
                CustomListSupplier.CreateCustomList(labPrescribingDoctorList,true);
            }
            foreach (CustomListEntry cle in CustomListSupplier.GetCustomListEntries(labPrescribingDoctorList))
            {
                LabPrescribingDoctor ll = new LabPrescribingDoctor();
                ll.ID = cle.ID;
                ll.Name = cle.Text;
                ll.Code = cle.Code;
                LabPrescribingDoctors.Add(ll);
            }
        }
        /// <summary>
        /// Uses the same cache-then-reload lookup as GetLabLocation. An unknown ID returns null.
        /// </summary>
        private LabPrescribingDoctor GetLabPrescribingDoctor(int labPrescribingDoctorID)
        {
            LabPrescribingDoctor ll = LabPrescribingDoctors.Find((lll) =>
            {
                return lll.ID == labPrescribingDoctorID;
            });
            if (ll == null)
            {
                ReloadLabPrescribingDoctors();
                ll = LabPrescribingDoctors.Find((lll) =>
                {
                    return lll.ID == labPrescribingDoctorID;
                });
            }
            return ll;
        }
        #endregion
        #endregion
        #region LabTestGroups
        #region Cache
        private List<CustomList> _labTestGroups;
        public List<CustomList> LabTestGroups
        {
            get { return _labTestGroups; }
            private set { _labTestGroups = value; }
        }
        /// <summary>
        /// The constructor does not load this cache, so LabTestGroups stays null until the first
        /// call. The old list is cleared and then replaced by the supplier's list, which also
        /// empties it for anyone still holding the previous reference.
        /// </summary>
        public void ReloadLabTestGroups()
        {
            if (LabTestGroups != null)
            {
                LabTestGroups.Clear();
            }
            LabTestGroups = CustomListSupplier.GetCustomLists(SystemListType.LabTestGroups);
        }
        #endregion
        /// <summary>
        /// Stores a group as a system custom list with one entry per test. Each entry holds the
        /// test's code and description, and its numeric code as text in Notes, so 42 becomes "42".
        /// labTestGroup.ID is read after CreateCustomList, and each entry gets whatever ID the list
        /// has at that point. LabTestGroups is not refreshed.
        /// </summary>
        public void CreateLabTestGroup(CustomList labTestGroup, List<LabFileTest> labFileTests)
        {
            labTestGroup.SystemListType = SystemListType.LabTestGroups;
            CustomListSupplier.CreateCustomList(labTestGroup,true);
            foreach (LabFileTest lft in labFileTests)
            {
                CustomListEntry entry = new CustomListEntry();
                entry.Code = lft.LabTestCode;
                entry.CustomListID = labTestGroup.ID;
                entry.Notes = lft.LabTestNumericCode.ToString();
                entry.Text = lft.LabTestDescription;
                CustomListSupplier.AddCustomListEntry(labTestGroup, entry);
            }
        }
        public void DeleteLabTestGroup(CustomList labTestGroup)
        {
            CustomListSupplier.DeleteCustomList(labTestGroup);
        }
        #endregion
        #region CompanyPrices
        /// <summary>
        /// Each row carries company, test and price columns. BuildLabTestCompanyPrice builds a new
        /// LabTest from the row, so the returned prices do not reference the labTest that was
        /// passed in. On error the prices read so far are returned.
        /// </summary>
        public List<LabTestCompanyPrice> LoadLabTestCompanyPrices(LabTest labTest)
        {
            int labTestID = labTest.ID;
            List<LabTestCompanyPrice> prices = new List<LabTestCompanyPrice>();
            SqlCommand command = new SqlCommand(Queries.SELECT_LABTESTCOMPANYPRICES_FROM_LABTEST, Connection);
            SqlParameter par = command.Parameters.AddWithValue("@labTestID", labTestID);
            SqlDataReader rd = null;
            try
            {
                Connection.Open();
                rd = command.ExecuteReader();
                while (rd.Read())
                {
                    LabTestCompanyPrice ltcp = BuildLabTestCompanyPrice(rd);
                    prices.Add(ltcp);
                }
            }
            catch (DataException ex)
            {
                MainDB.DataExceptionCaught(ex);
            }
            catch (Exception ex)
            {
                MainDB.DataExceptionCaught(ex);
            }
            finally
            {
                if (rd != null)
                {
                    rd.Dispose();
                }
                command.Dispose();
                Connection.Close();
            }
            return prices;
        }
        /// <summary>
        /// This overload filters by company. It reads rows in the same way, and each price gets its
        /// own Client built from the row.
        /// </summary>
        public List<LabTestCompanyPrice> LoadLabTestCompanyPrices(Client company)
        {
            int companyID = company.ID;
            List<LabTestCompanyPrice> prices = new List<LabTestCompanyPrice>();
            SqlCommand command = new SqlCommand(Queries.SELECT_LABTESTCOMPANYPRICES_FROM_COMPANY, Connection);
            SqlParameter par = command.Parameters.AddWithValue("@companyID", companyID);
            SqlDataReader rd = null;
            try
            {
                Connection.Open();
                rd = command.ExecuteReader();
                while (rd.Read())
                {
                    LabTestCompanyPrice ltcp = BuildLabTestCompanyPrice(rd);
                    prices.Add(ltcp);
                }
            }
            catch (DataException ex)
            {
                MainDB.DataExceptionCaught(ex);
            }
            catch (Exception ex)
            {
                MainDB.DataExceptionCaught(ex);
            }
            finally
            {
                if (rd != null)
                {
                    rd.Dispose();
                }
                command.Dispose();
                Connection.Close();
            }
            return prices;
        }
        /// <summary>
        /// Company and LabTest must both be set, because their IDs become the foreign keys. The new
        /// key is written back, and 0 counts as failure.
        /// </summary>
        public bool InsertLabTestCompanyPrice(LabTestCompanyPrice labTestCompanyPrice)
        {
            SqlCommand command = new SqlCommand(Queries.INSERT_LABTESTCOMPANYPRICE, Connection);
            SqlParameter par = command.Parameters.AddWithValue("@companyID", labTestCompanyPrice.Company.ID);
            par = command.Parameters.AddWithValue("@labTestID", labTestCompanyPrice.LabTest.ID);
            par=command.Parameters.AddWithValue("@price",labTestCompanyPrice.Price);
            par=command.Parameters.AddWithValue("@vat",labTestCompanyPrice.VAT);
            try
            {
                Connection.Open();
                int id = Convert.ToInt32(command.ExecuteScalar());
                labTestCompanyPrice.ID = id;
                return id != 0;
            }
            catch (Exception ex)
            {
                MainDB.DataExceptionCaught(ex);
                return false;
            }
            finally
            {
                command.Dispose();
                Connection.Close();
            }
        }
        public bool ModifyLabTestCompanyPrice(LabTestCompanyPrice labTestCompanyPrice)
        {
            SqlCommand command = new SqlCommand(Queries.UPDATE_LABTESTCOMPANYPRICE, Connection);
            SqlParameter par = command.Parameters.AddWithValue("@ID", labTestCompanyPrice.ID);
            par = command.Parameters.AddWithValue("@companyID", labTestCompanyPrice.Company.ID);
            par = command.Parameters.AddWithValue("@labTestID", labTestCompanyPrice.LabTest.ID);
            par=command.Parameters.AddWithValue("@price", labTestCompanyPrice.Price);
            par=command.Parameters.AddWithValue("@vat", labTestCompanyPrice.VAT);
            try
            {
                Connection.Open();
                return command.ExecuteNonQuery() > 0;
            }
            catch (Exception ex)
            {
                MainDB.DataExceptionCaught(ex);
                return false;
            }
            finally
            {
                command.Dispose();
                Connection.Close();
            }
        }
        /// <summary>
        /// This overload takes a company price and deletes the price row with that ID. Overload
        /// resolution picks it by the argument type.
        /// </summary>
        public bool DeleteLabFile(LabTestCompanyPrice labTestCompanyPrice)
        {
            SqlCommand command = new SqlCommand(Queries.DELETE_LABTESTCOMPANYPRICE, Connection);
            SqlParameter par = command.Parameters.AddWithValue("@id", labTestCompanyPrice.ID);
            try
            {
                Connection.Open();
                return command.ExecuteNonQuery() > 0;
            }
            catch (Exception ex)
            {
                MainDB.DataExceptionCaught(ex);
                return false;
            }
            finally
            {
                command.Dispose();
                Connection.Close();
            }
        }
        /// <summary>
        /// Saves a full set of prices for one company. Rows with ID 0 are inserted and receive
        /// their new ID, and the others are updated. Then every row of this company whose ID is not
        /// in the list is deleted. IDs 0 (inserted as 31) and 12 give the kept list "31,12,0". A
        /// failed insert leaves ID 0, which keeps nothing extra.
        /// </summary>
        public void SaveCompanyPrices(Client company, List<LabTestCompanyPrice> prices)
        {
            List<string> presentIDs = new List<string>();
            foreach (LabTestCompanyPrice ltcp in prices)
            {
                if (ltcp.ID == 0)
                {
                    //these need to be inserted
                    InsertLabTestCompanyPrice(ltcp);
                }
                else
                {
                    ModifyLabTestCompanyPrice(ltcp);
                }
                presentIDs.Add(ltcp.ID.ToString());
            }
            // Appending "0" keeps the list from being empty. With no prices it reads "0", so the
            // delete removes all of the company's prices.
            presentIDs.Add("0");
            string presentIDsString = string.Join(",", presentIDs.ToArray());
            string queryString = Queries.DELETE_LABTESTCOMPANYPRICES_OF_COMPANY_NOT_IN_LIST;
            // The delete template must have {0} where the ID list goes. The company ID stays a
            // parameter.
            string queryString2 = string.Format(queryString, presentIDsString);

            SqlCommand command = new SqlCommand(queryString2, Connection);
            SqlParameter par = command.Parameters.AddWithValue("@companyID", company.ID);
            try
            {
                Connection.Open();
                int Success = command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MainDB.DataExceptionCaught(ex);
            }
            finally
            {
                command.Dispose();
                Connection.Close();
            }
        }
        /// <summary>
        /// Uses the same insert, update and delete-the-rest sequence as the company overload, but
        /// the delete is limited to rows of this lab test. An empty prices list removes all prices
        /// of the test.
        /// </summary>
        public void SaveCompanyPrices(LabTest labTest, List<LabTestCompanyPrice> prices)
        {
            List<string> presentIDs = new List<string>();
            foreach (LabTestCompanyPrice ltcp in prices)
            {
                if (ltcp.ID == 0)
                {
                    //these need to be inserted
                    InsertLabTestCompanyPrice(ltcp);
                }
                else
                {
                    ModifyLabTestCompanyPrice(ltcp);
                }
                presentIDs.Add(ltcp.ID.ToString());
            }
            presentIDs.Add("0");
            string presentIDsString = string.Join(",", presentIDs.ToArray());
            string queryString = Queries.DELETE_LABTESTCOMPANYPRICES_OF_LABTEST_NOT_IN_LIST;
            string queryString2 = string.Format(queryString, presentIDsString);

            SqlCommand command = new SqlCommand(queryString2, Connection);
            SqlParameter par = command.Parameters.AddWithValue("@labTestID", labTest.ID);
            try
            {
                Connection.Open();
                int Success = command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MainDB.DataExceptionCaught(ex);
            }
            finally
            {
                command.Dispose();
                Connection.Close();
            }
        }
        /// <summary>
        /// Loads all of the company's prices from the database on every call and returns the first
        /// one whose test and company IDs match. Returns null when the company has no price for
        /// this test or the load failed.
        /// </summary>
        public LabTestCompanyPrice GetCompanyPriceForLabTest(LabTest labTest, Client company)
        {
            List<LabTestCompanyPrice> prices = LoadLabTestCompanyPrices(company);
            return prices.Find((ltcp) =>
            {
                return ltcp.LabTest.ID==labTest.ID && ltcp.Company.ID==company.ID;
            });
        }
        #endregion
        #region NonWorkingDays
        /// <summary>
        /// Holds every non-working day of every location, loaded at construction.
        /// SaveNonWorkingDays does not update it.
        /// </summary>
        private List<LabNonWorkingDay> _nonWorkingDays;
        public List<LabNonWorkingDay> NonWorkingDays
        {
            get { return _nonWorkingDays; }
            private set { _nonWorkingDays = value; }
        }
        /// <summary>
        /// Clears the list and reloads all rows. An error leaves only the rows read before it. The
        /// casts need non-NULL Date and LocationID columns.
        /// </summary>
        public void ReloadNonWorkingDays()
        {
            NonWorkingDays.Clear();
            SqlCommand command = new SqlCommand(Queries.SELECT_ALL_LABNONWORKINGDAYS, Connection);
            SqlDataReader rd = null;
            try
            {
                Connection.Open();
                rd = command.ExecuteReader();
                while (rd.Read())
                {
                    DateTime date = (DateTime)rd["Date"];
                    int loc = (int)rd["LocationID"];
                    NonWorkingDays.Add(new LabNonWorkingDay() { Date = date, LocationID = loc });
                }
            }
            catch (Exception ex)
            {
                MainDB.DataExceptionCaught(ex);
            }
            finally
            {
                if (rd != null)
                {
                    rd.Dispose();
                }
                command.Dispose();
                Connection.Close();
            }
        }
        /// <summary>
        /// Replaces one location's days for a calendar year. It deletes the range from 1 January of
        /// year to 1 January of year + 1, then inserts each date in list with its own command on
        /// the same open connection. If an insert fails, the deletion and the earlier inserts stay
        /// in place and the remaining dates are skipped. NonWorkingDays changes only after
        /// ReloadNonWorkingDays.
        /// </summary>
        public void SaveNonWorkingDays(int year, int locationID, List<DateTime> list)
        {
            SqlCommand command = new SqlCommand(Queries.DELETE_ALL_LABNONWORKINGDAYS_OF_PERIOD_AND_LOCATION, Connection);
            command.Parameters.AddWithValue("@startTime", new DateTime(year, 1, 1));
            command.Parameters.AddWithValue("@endTime", new DateTime(year + 1, 1, 1));
            SqlParameter par = command.Parameters.AddWithValue("@locationID", locationID);
            
            try
            {
                Connection.Open();
                int i=command.ExecuteNonQuery();
                // The delete command is disposed here and command is reassigned for each date.
                // Each insert command is disposed inside the loop, so finally only has to close
                // the connection.
                command.Dispose();
                foreach (DateTime dt in list)
                {
                    command = new SqlCommand(Queries.INSERT_LABNONWORKINGDAY, Connection);
                    SqlParameter pard = command.Parameters.AddWithValue("@date", dt);
                    par=command.Parameters.AddWithValue("@locationID", locationID);
                    command.ExecuteNonQuery();
                    command.Dispose();
                }
            }
            catch (Exception ex)
            {
                MainDB.DataExceptionCaught(ex);
            }
            finally
            {
                Connection.Close();
            }
        }
        /// <summary>
        /// The == comparison includes the time of day. The caller's date must carry the same time
        /// as the stored value, so a pure day has to be passed as midnight.
        /// </summary>
        public bool NonWorkingDaysContain(int locationID, DateTime date)
        {
            return NonWorkingDays.Find((lnwd) =>
            {
                return lnwd.LocationID == locationID && lnwd.Date == date;
            }) != null;
        }
        /// <summary>
        /// Returns only the dates of this location, in cache order. An unknown location gives an
        /// empty list.
        /// </summary>
        public List<DateTime> NonWorkingDaysForLocation(int locationID)
        {
            List<LabNonWorkingDay> lst = NonWorkingDays.FindAll((labNWD) =>
            {
                return labNWD.LocationID == locationID;
            });
            List<DateTime> dts=new List<DateTime>();
            foreach (LabNonWorkingDay lnwd in lst)
            {
                dts.Add(lnwd.Date);
            }
            return dts;
        }
        #endregion
        #endregion
        #region LocalDataAccess
        #region LabFile
        #region LabFile
        /// <summary>
        /// Maps one header row to a LabFile. The location comes from the cache, which reloads once
        /// on a miss. A zero or unknown location ID becomes LabFile.LocationError instead of null.
        /// Company columns are read only when CompanyID is non-zero. BillDate and BillNumber are
        /// read only when BillID is non-zero.
        /// </summary>
        private LabFile BuildLabFile(SqlDataReader reader)
        {
            int locationID = (int)reader["LocationID"];
            LabLocation location = null;
            if (locationID != 0)
            {
                location = GetLabLocation(locationID);
            }
            if (location == null)
            {
                location = LabFile.LocationError;
            }

            Patient patient = new Patient(reader);
            // "ID" here is the lab file's own key (its columns come first): the patient is the file's ClientID.
            patient.ID = (int)reader["ClientID"];

            LabFile labFile = new LabFile((int)reader["Number"], (DateTime)reader["Date"], location, patient);
            labFile.ID = (int)reader["ID"];
            if (DataRowHelper.GetNullableIntOrZeroFromDB(reader["CompanyID"]) == 0)
            {
                labFile.Company = null;
            }
            else
            {
                labFile.Company = BuildCompany(reader);
            }
            
            int prescribingDoctorID=DataRowHelper.GetNullableIntOrZeroFromDB(reader["PrescribingDoctorID"]);
            if (prescribingDoctorID != 0)
            {
                // An unknown doctor ID leaves PrescribingDoctor null after one reload attempt. An
                // ID of 0 leaves it unset without any lookup.
                labFile.PrescribingDoctor = GetLabPrescribingDoctor(prescribingDoctorID);
            }
            labFile.ReadyForPickup = DataRowHelper.GetNullableDateTimeOrMinFromDB(reader["ReadyForPickup"]);
            labFile.PatientWorkplace = DataRowHelper.GetNullableStringFromDB(reader["PatientWorkplace"]);
            labFile.Notes = DataRowHelper.GetNullableStringFromDB(reader["Notes"]);
            labFile.Urgent = (bool)reader["Urgent"];
            labFile.SendByEmail = (bool)reader["SendByEmail"];
            labFile.Printed = (bool)reader["Printed"];
            labFile.Handed = (bool)reader["Handed"];
            int billID = DataRowHelper.GetNullableIntOrZeroFromDB(reader["BillID"]);
            if (billID == 0)
            {
                labFile.Bill = null;
            }
            else
            {
                // The casts need BillDate and BillNumber to be non-NULL whenever BillID is
                // non-zero. Otherwise building the row throws.
                labFile.Bill = new BillBaseInfo(billID, (DateTime)reader["BillDate"], (int)reader["BillNumber"]);
            }
            return labFile;
        }
        #region Serialization
        /// <summary>
        /// Copies a lab file into a DataRow under the Queries column names. Unlike InsertLabFile,
        /// it copies Date with its time part and passes LocationID through the zero helper. Patient
        /// is cast to Client in the same way as in the insert.
        /// </summary>
        private void FillLabFileDataRow(LabFile labFile, DataRow dataRow)
        {
            dataRow[Queries.LABFILE_NUMBER] = labFile.Number;
            dataRow[Queries.LABFILE_DATE] = labFile.Date;
            dataRow[Queries.LABFILE_CLIENTID] = ((Client)labFile.Patient).ID;
            DataRowHelper.SetIntOrNullForZeroInDB(dataRow, Queries.LABFILE_COMPANYID, labFile.CompanyID);
            DataRowHelper.SetIntOrNullForZeroInDB(dataRow, Queries.LABFILE_PRESCRIBINGDOCTORID, labFile.PrescribingDoctorID);
            DataRowHelper.SetIntOrNullForZeroInDB(dataRow, Queries.LABFILE_LOCATIONID, labFile.LocationID);
            DataRowHelper.SetDateOrNullForMinInDB(dataRow, Queries.LABFILE_READYFORPICKUP, labFile.ReadyForPickup);
            dataRow[Queries.LABFILE_PATIENTWORKPLACE] = labFile.PatientWorkplace;
            dataRow[Queries.LABFILE_NOTES] = labFile.Notes;
            dataRow[Queries.LABFILE_URGENT] = labFile.Urgent;
            dataRow[Queries.LABFILE_SENDBYEMAIL] = labFile.SendByEmail;
            dataRow[Queries.LABFILE_PRINTED] = labFile.Printed;
            dataRow[Queries.LABFILE_HANDED] = labFile.Handed;
            DataRowHelper.SetIntOrNullForZeroInDB(dataRow, Queries.LABFILE_BILLID, labFile.BillID);
        }
        #endregion
        #endregion
        #region LabTest
        /// <summary>
        /// Reads the test's own columns under the names LabTestID and LabTestNotes, so they can
        /// share a row with lab file columns named ID and Notes. Blood sample and material are
        /// resolved through the caches and stay null when they are not found.
        /// </summary>
        private LabTest BuildLabTest(SqlDataReader reader)
        {
            LabTest labTest = new LabTest();
            labTest.ID = (int)reader["LabTestID"];
            labTest.NumericCode = (int)reader["NumericCode"];
            labTest.Code = (string)reader["Code"];
            labTest.Description = (string)reader["Description"];
            // The column must be decimal, and it is narrowed to float. Unboxing the value straight
            // to float would throw InvalidCastException.
            labTest.DefaultPrivatePrice = (float)(decimal)reader["DefaultPrivatePrice"];
            labTest.DefaultPrivateVAT = (byte)reader["DefaultPrivateVAT"];
            labTest.DaysRequired = (int)reader["DaysRequired"];
            labTest.RegionaleCode = DataRowHelper.GetNullableStringFromDB(reader["RegionaleCode"]);
            labTest.OfficialDescription = DataRowHelper.GetNullableStringFromDB(reader["OfficialDescription"]);
            labTest.Notes = DataRowHelper.GetNullableStringFromDB(reader["LabTestNotes"]);
            labTest.IsBloodSample = (bool)reader["IsBloodSample"];
            int bloodSampleID = DataRowHelper.GetNullableIntOrZeroFromDB(reader["BloodSampleID"]);
            if (bloodSampleID != 0)
            {
                labTest.BloodSample = GetBloodSample(bloodSampleID);
            }
            labTest.Hidden= (bool)reader["Hidden"];
            int labMaterialID=DataRowHelper.GetNullableIntOrZeroFromDB(reader["LabMaterialID"]);
            if (labMaterialID != 0)
            {
                labTest.LabMaterial = GetLabMaterial(labMaterialID);
            }
            labTest.LabMaterialQuantity = (int)reader["LabMaterialQuantity"];
            return labTest;
        }
        #region LabFileTest
        /// <summary>
        /// The row key is read from LabFileTest_ID, because ID belongs to the lab file columns.
        /// When no labFile is given, the file is rebuilt from the same row. Quantity, price and VAT
        /// come from the lab file test columns.
        /// </summary>
        private LabFileTest BuildLabFileTest(SqlDataReader reader, LabFile labFile = null)
        {
            LabFileTest labFileTest = new LabFileTest();
            labFileTest.ID = (int)reader["LabFileTest_ID"];
            if (labFile == null)
            {
                labFile = BuildLabFile(reader);
            }
            labFileTest.LabFile = labFile;
            labFileTest.LabTest = BuildLabTest(reader);
            labFileTest.Quantity = (int)reader["Quantity"];
            labFileTest.Price = (float)(decimal)reader["Price"];
            labFileTest.VAT = (byte)reader["VAT"];
            return labFileTest;
        }

        #region LabTestCompanyPrice
        /// <summary>
        /// Company and test are built from the same row through BuildCompany and BuildLabTest, so
        /// both price queries must return those columns too. The price row's key is read from ID.
        /// </summary>
        private LabTestCompanyPrice BuildLabTestCompanyPrice(SqlDataReader reader)
        {
            return new LabTestCompanyPrice()
            {
                ID = (int)reader["ID"],
                Company = BuildCompany(reader),
                LabTest = BuildLabTest(reader),
                Price = (float)(decimal)reader["Price"],
                VAT = (byte)reader["VAT"],
            };
        }
        #endregion
        #endregion
        #endregion
        #endregion
        #region Company from reader
        /// <summary>
        /// Builds a Client from the company columns and passes Color.Black as the colour. The two
        /// date columns are cast directly, so a NULL in either one throws.
        /// </summary>
        private Client BuildCompany(SqlDataReader reader)
        {
            return new Client((int)reader["CompanyID"],
                (string)reader["CompanyName"],
                (string)reader["CompanyAbbreviation"],
                (DateTime)reader["BirthdayCompany"],
                (DateTime)reader["CompanyCreationDate"],
                Color.Black);
        }
        #endregion
        #region LabMaterial
        /// <summary>
        /// PrintOnLabelRow1 is cast directly and must be non-NULL. Only row 2 may be NULL.
        /// </summary>
        private LabMaterial BuildLabMaterial(SqlDataReader reader)
        {
            return new LabMaterial()
            {
                ID = (int)reader["LabMaterialID"],
                NumericCode = (int)reader["NumericCode"],
                Code = (string)reader["Code"],
                Description = (string)reader["Description"],
                PrintOnLabelRow1 = (string)reader["PrintOnLabelRow1"],
                PrintOnLabelRow2 = DataRowHelper.GetNullableStringFromDB(reader["PrintOnLabelRow2"])
            };
        }
        #endregion
        #region PatientWorkplace
        private string[] _patientWorkplaces;
        public string[] PatientWorkplaces
        {
            get { return _patientWorkplaces; }
            private set { _patientWorkplaces = value; }
        }
        /// <summary>
        /// Replaces the array with a new one built from the main database's workplace presets.
        /// </summary>
        public void ReloadPatientWorkplaces()
        {
            PatientWorkplaces = MainDB.LoadTextPresets(TextPresetTypes.PatientWorkplace).ToArray();
        }
        #endregion
        #region Options
        /// <summary>
        /// Reads the serialized options of the current user (null argument) or of the named user.
        /// The local file then fills in for a missing database result. In either case the local
        /// PresetLabLocationID wins, so the preset location follows the machine. Returns null when
        /// both sources fail.
        /// </summary>
        public LabOptions LoadOptions(string userToLoadFor=null)
        {
            LabOptions labOptions = null;

            SqlCommand command;
            if (userToLoadFor == null)
            {
                command = new SqlCommand(Queries.SELECT_STRING_OPTIONS_FROM_CURRENTUSER, Connection);
                int id = MainDB.CurrentUserDetails.ID;
                SqlParameter par = command.Parameters.AddWithValue("@UserID", id);
            }
            else
            {
                command = new SqlCommand(Queries.SELECT_STRING_OPTIONS_FROM_USERNAME, Connection);
                SqlParameter par = command.Parameters.AddWithValue("@UserName", userToLoadFor);
            }
            try
            {
                Connection.Open();
                object o = command.ExecuteScalar();
                // A missing row and a NULL blob are both turned into exceptions, so the empty
                // catch handles them like any other failure and leaves labOptions null.
                if(o==null)
                    throw new Exception();
                if(o==DBNull.Value)
                    throw new Exception();
                labOptions = (LabOptions)SerializationHelper.Deserialize((byte[])o);
            }
            catch (Exception)
            {

            }
            finally
            {
                command.Dispose();
                Connection.Close();
            }
            //load local defaults
            string localPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Brividor", "MediaBouge", "Labo");
            string labOptionsFile = Path.Combine(localPath, "LabOptions.bin");
            try
            {
                LabOptions localOpt = (LabOptions)SerializationHelper.Deserialize(File.ReadAllBytes(labOptionsFile));
                if (labOptions == null)
                {
                    labOptions = localOpt;
                }
                if (localOpt != null)
                {
                    // This overrides the database value even when the database options were loaded
                    // successfully.
                    labOptions.PresetLabLocationID = localOpt.PresetLabLocationID;
                }
            }
            catch
            {

            }
            return labOptions;
        }
        /// <summary>
        /// The local file is written first and outside the try block, so an IO error throws before
        /// the database is touched.
        /// </summary>
        public bool SaveOptions(LabOptions options)
        {
            //Save local defaults
            string localPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Brividor", "MediaBouge", "Labo");
            string labOptionsFile = Path.Combine(localPath, "LabOptions.bin");
            // The same options are serialized again below for the database parameter, so the file
            // and the database row get the same bytes.
            byte[] data = SerializationHelper.SerializeToBinary(options);
            Directory.CreateDirectory(localPath);
            File.WriteAllBytes(labOptionsFile, data);

            // Tries an update keyed by user first. The doctor index and user type of the current
            // user are stored with the blob.
            SqlCommand command = new SqlCommand(Queries.UPDATE_STRING_OPTIONS, Connection);
            SqlParameter par = command.Parameters.AddWithValue("@doctorIndex", MainDB.CurrentUserDetails.DefaultUserDoctorIndex);
            par = command.Parameters.AddWithValue("@userType", (int)MainDB.CurrentUserDetails.UserType);
            par = command.Parameters.AddWithValue("@userID", MainDB.CurrentUserDetails.ID);
            byte[] serialized = SerializationHelper.SerializeToBinary(options);
            par = command.Parameters.AddWithValue("@data", serialized);
            try
            {
                Connection.Open();
                int success = command.ExecuteNonQuery();
                // No affected row means the update matched nothing, so the same values are
                // inserted with the insert query.
                if (success == 0)
                {
                    command.Dispose();
                    command = new SqlCommand(Queries.INSERT_STRING_OPTIONS,Connection);
                    par = command.Parameters.AddWithValue("@doctorIndex", MainDB.CurrentUserDetails.DefaultUserDoctorIndex);
                    par = command.Parameters.AddWithValue("@userType", (int)MainDB.CurrentUserDetails.UserType);
                    par = command.Parameters.AddWithValue("@userID", MainDB.CurrentUserDetails.ID);
                    par = command.Parameters.AddWithValue("@data", serialized);
                    success = command.ExecuteNonQuery();
                }
                // Returns true only when the update or the insert affected a row. Errors go to
                // DataExceptionCaught and return false.
                return success > 0;
            }
            catch (Exception ex)
            {
                MainDB.DataExceptionCaught(ex);
            }
            finally
            {
                command.Dispose();
                Connection.Close();
            }
            return false;
        }
        #endregion
        #endregion
    }
}
