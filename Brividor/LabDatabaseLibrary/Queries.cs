/*
 * Holds the SQL statements and column names for lab files, lab tests, the tests of each file,
 * materials, per-company test prices, non-working days and the stored lab options. Most INSERTs
 * end with SELECT SCOPE_IDENTITY(), so the new row's identity comes back from the same batch as
 * its first result column. Parameter names follow the @name form of SQL Server. Column aliases
 * give a joined row its company and bill fields under names of their own.
 */
namespace Brividor.LabDatabaseLibrary
{
    /// <summary>
    /// SQL text and column names of the laboratory tables. Values always go in as parameters; the
    /// SELECT headers get their WHERE and ORDER BY appended by LabDatabase, so they end without
    /// either. The readers look columns up by name and take the first column of a name, which
    /// is why the rows' own columns come first; a lab test's key and notes and a company's
    /// creation date, which the joined tables also hold, come under names of their own.
    /// </summary>
    internal static class Queries
    {
        /// <summary>
        /// The trailing space matters: each query that uses this appends "FROM" right after it.
        /// </summary>
        private const string LABTEST_COLUMNS = "LabTests.*, LabTests.ID AS LabTestID, LabTests.Notes AS LabTestNotes ";

        #region LabFiles columns
        /// <summary>
        /// These names match the LabFiles columns in SELECT_LABFILE_HEADER, and renaming a column
        /// in the table or the SQL means changing its constant here too.
        /// </summary>
        public const string LABFILE_NUMBER = "Number";
        public const string LABFILE_DATE = "Date";
        public const string LABFILE_CLIENTID = "ClientID";
        public const string LABFILE_COMPANYID = "CompanyID";
        public const string LABFILE_PRESCRIBINGDOCTORID = "PrescribingDoctorID";
        public const string LABFILE_LOCATIONID = "LocationID";
        public const string LABFILE_READYFORPICKUP = "ReadyForPickup";
        public const string LABFILE_PATIENTWORKPLACE = "PatientWorkplace";
        public const string LABFILE_NOTES = "Notes";
        public const string LABFILE_URGENT = "Urgent";
        public const string LABFILE_SENDBYEMAIL = "SendByEmail";
        public const string LABFILE_PRINTED = "Printed";
        public const string LABFILE_HANDED = "Handed";
        public const string LABFILE_BILLID = "BillID";
        #endregion

        #region LabFiles
        /// <summary>
        /// A lab file with its patient (Clients row as patient), its company (Clients row as
        /// company, read by BuildCompany) and the date and number of its bill.
        /// </summary>
        public const string SELECT_LABFILE_HEADER =
            "SELECT LabFiles.*, patient.*, " +
            "company.Surname AS CompanyName, company.Name AS CompanyAbbreviation, company.BirthDate AS BirthdayCompany, company.CreationDate AS CompanyCreationDate, " +
            "bills.data AS BillDate, bills.numero AS BillNumber " +
            "FROM LabFiles " +
            "LEFT JOIN Clients patient ON patient.ClientID = LabFiles.ClientID " +
            "LEFT JOIN Clients company ON company.ClientID = LabFiles.CompanyID " +
            "LEFT JOIN bills ON bills.ID = LabFiles.BillID";

        /// <summary>
        /// The column list and VALUES list run in the same order. SCOPE_IDENTITY() returns the ID
        /// given to this insert, not one made by another session at the same time.
        /// </summary>
        public const string INSERT_LABFILE =
            "INSERT INTO LabFiles (Number, Date, ClientID, LocationID, CompanyID, PrescribingDoctorID, ReadyForPickup, PatientWorkplace, Notes, Urgent, Printed, Handed, SendByEmail, BillID) " +
            "VALUES (@number, @date, @clientID, @locationID, @companyID, @prescribingDoctorID, @readyForPickup, @patientWorkplace, @notes, @urgent, @printed, @handed, @sendByEmail, @billID); " +
            "SELECT SCOPE_IDENTITY()";

        public const string UPDATE_LABFILE =
            "UPDATE LabFiles SET Number = @number, Date = @date, ClientID = @clientID, LocationID = @locationID, CompanyID = @companyID, " +
            "PrescribingDoctorID = @prescribingDoctorID, ReadyForPickup = @readyForPickup, PatientWorkplace = @patientWorkplace, Notes = @notes, " +
            "Urgent = @urgent, Printed = @printed, Handed = @handed, SendByEmail = @sendByEmail, BillID = @billID " +
            "WHERE ID = @labFileID";

        /// <summary>
        /// The file's tests go with it.
        /// </summary>
        public const string DELETE_LABFILE =
            "DELETE FROM LabFileTests WHERE LabFileID = @labFileID; " +
            "DELETE FROM LabFiles WHERE ID = @labFileID";

        /// <summary>
        /// Numbers already used by a location on a date.
        /// </summary>
        public const string SELECT_LABFILE_NUMBERS =
            "SELECT Number FROM LabFiles WHERE Date = @date AND LocationID = @locationID";

        /// <summary>
        /// A count above 0 means the number is taken. Numbers are checked per date and location, so
        /// the same number may appear on another date or at another location.
        /// </summary>
        public const string SELECT_IS_LABFILE_NUMBER_USED =
            "SELECT COUNT(*) FROM LabFiles WHERE Number = @number AND Date = @date AND LocationID = @locationID";
        #endregion

        #region LabTests
        /// <summary>
        /// No WHERE or ORDER BY, so either can be appended, and the whole table is read when none
        /// is.
        /// </summary>
        public const string SELECT_LABTEST =
            "SELECT " + LABTEST_COLUMNS + "FROM LabTests";

        public const string INSERT_LABTEST =
            "INSERT INTO LabTests (NumericCode, Code, Description, DefaultPrivatePrice, DefaultPrivateVAT, DaysRequired, RegionaleCode, OfficialDescription, Notes, IsBloodSample, BloodSampleID, LabMaterialID, LabMaterialQuantity, Hidden) " +
            "VALUES (@numericCode, @code, @description, @defaultPrivatePrice, @defaultPrivateVAT, @daysRequired, @regionalCode, @officialDescription, @notes, @isBloodSample, @bloodSampleID, @labMaterialID, @labMaterialQuantity, @hidden); " +
            "SELECT SCOPE_IDENTITY()";

        public const string UPDATE_LABTEST =
            "UPDATE LabTests SET NumericCode = @numericCode, Code = @code, Description = @description, DefaultPrivatePrice = @defaultPrivatePrice, " +
            "DefaultPrivateVAT = @defaultPrivateVAT, DaysRequired = @daysRequired, RegionaleCode = @regionalCode, OfficialDescription = @officialDescription, " +
            "Notes = @notes, IsBloodSample = @isBloodSample, BloodSampleID = @bloodSampleID, LabMaterialID = @labMaterialID, " +
            "LabMaterialQuantity = @labMaterialQuantity, Hidden = @hidden " +
            "WHERE ID = @labTestID";

        /// <summary>
        /// Only the LabTests row is deleted here; the rows in LabFileTests and LabTestCompanyPrices
        /// that point at it are not touched by this statement.
        /// </summary>
        public const string DELETE_LABTEST =
            "DELETE FROM LabTests WHERE ID = @labTestID";

        /// <summary>
        /// MAX over an empty table returns NULL, not 0.
        /// </summary>
        public const string SELECT_LASTNUMERICCODE =
            "SELECT MAX(NumericCode) FROM LabTests";
        #endregion

        #region LabFileTests
        /// <summary>
        /// Each test of a file with its file (as SELECT_LABFILE_HEADER gives it) and its lab test.
        /// </summary>
        public const string SELECT_LABFILETEST_HEADER =
            "SELECT LabFileTests.ID AS LabFileTest_ID, LabFileTests.Quantity, LabFileTests.Price, LabFileTests.VAT, " +
            "LabFiles.*, patient.*, " +
            "company.Surname AS CompanyName, company.Name AS CompanyAbbreviation, company.BirthDate AS BirthdayCompany, company.CreationDate AS CompanyCreationDate, " +
            "bills.data AS BillDate, bills.numero AS BillNumber, " +
            LABTEST_COLUMNS +
            "FROM LabFileTests " +
            "INNER JOIN LabFiles ON LabFiles.ID = LabFileTests.LabFileID " +
            "INNER JOIN LabTests ON LabTests.ID = LabFileTests.LabTestID " +
            "LEFT JOIN Clients patient ON patient.ClientID = LabFiles.ClientID " +
            "LEFT JOIN Clients company ON company.ClientID = LabFiles.CompanyID " +
            "LEFT JOIN bills ON bills.ID = LabFiles.BillID";

        /// <summary>
        /// Complete with its own WHERE and ORDER BY, so nothing is appended to it. Ordering by the
        /// identity ID lists a file's tests in the order they were inserted.
        /// </summary>
        public const string SELECT_LABFILETEST_HEADER_FOR_LABFILE =
            "SELECT LabFileTests.ID AS LabFileTest_ID, LabFileTests.Quantity, LabFileTests.Price, LabFileTests.VAT, " + LABTEST_COLUMNS +
            "FROM LabFileTests INNER JOIN LabTests ON LabTests.ID = LabFileTests.LabTestID " +
            "WHERE LabFileTests.LabFileID = @labfileID " +
            "ORDER BY LabFileTests.ID";

        /// <summary>
        /// Price and VAT are stored per row, so the prices a file was given stay with it even if
        /// the test's default or company price changes later.
        /// </summary>
        public const string INSERT_LABFILETEST =
            "INSERT INTO LabFileTests (LabFileID, LabTestID, Price, VAT, Quantity) VALUES (@labFileID, @labTestID, @price, @vat, @quantity); " +
            "SELECT SCOPE_IDENTITY()";

        /// <summary>
        /// Only quantity and prices can change; the file and test a row belongs to stay fixed.
        /// </summary>
        public const string UPDATE_LABFILETEST =
            "UPDATE LabFileTests SET Quantity = @quantity, Price = @price, VAT = @vat WHERE ID = @id";

        public const string DELETE_LABFILETEST =
            "DELETE FROM LabFileTests WHERE ID = @id";
        #endregion

        #region LabMaterials
        /// <summary>
        /// ID is renamed LabMaterialID, matching the LabMaterialID column that LabTests rows carry.
        /// </summary>
        public const string SELECT_LABMATERIALS =
            "SELECT ID AS LabMaterialID, NumericCode, Code, Description, PrintOnLabelRow1, PrintOnLabelRow2 FROM LabMaterials ORDER BY NumericCode";

        public const string INSERT_LABMATERIAL =
            "INSERT INTO LabMaterials (NumericCode, Code, Description, PrintOnLabelRow1, PrintOnLabelRow2) " +
            "VALUES (@numericCode, @code, @description, @printOnLabelRow1, @printOnLabelRow2); " +
            "SELECT SCOPE_IDENTITY()";

        public const string UPDATE_LABMATERIAL =
            "UPDATE LabMaterials SET NumericCode = @numericCode, Code = @code, Description = @description, " +
            "PrintOnLabelRow1 = @printOnLabelRow1, PrintOnLabelRow2 = @printOnLabelRow2 WHERE ID = @labMaterialID";

        public const string DELETE_LABMATERIAL =
            "DELETE FROM LabMaterials WHERE ID = @labMaterialID";
        #endregion

        #region LabTestCompanyPrices
        /// <summary>
        /// Ends with a space so the WHERE of the two queries below can follow it directly. The
        /// INNER JOINs leave out any price whose test or company row does not exist.
        /// </summary>
        private const string SELECT_LABTESTCOMPANYPRICES =
            "SELECT LabTestCompanyPrices.ID, LabTestCompanyPrices.CompanyID, LabTestCompanyPrices.Price, LabTestCompanyPrices.VAT, " +
            "company.Surname AS CompanyName, company.Name AS CompanyAbbreviation, company.BirthDate AS BirthdayCompany, company.CreationDate AS CompanyCreationDate, " +
            LABTEST_COLUMNS +
            "FROM LabTestCompanyPrices " +
            "INNER JOIN LabTests ON LabTests.ID = LabTestCompanyPrices.LabTestID " +
            "INNER JOIN Clients company ON company.ClientID = LabTestCompanyPrices.CompanyID ";

        public const string SELECT_LABTESTCOMPANYPRICES_FROM_LABTEST =
            SELECT_LABTESTCOMPANYPRICES + "WHERE LabTestCompanyPrices.LabTestID = @labTestID";

        public const string SELECT_LABTESTCOMPANYPRICES_FROM_COMPANY =
            SELECT_LABTESTCOMPANYPRICES + "WHERE LabTestCompanyPrices.CompanyID = @companyID";

        public const string INSERT_LABTESTCOMPANYPRICE =
            "INSERT INTO LabTestCompanyPrices (CompanyID, LabTestID, Price, VAT) VALUES (@companyID, @labTestID, @price, @vat); " +
            "SELECT SCOPE_IDENTITY()";

        /// <summary>
        /// Unlike the other updates, the company and the test are rewritten too, so one price row
        /// can be moved to another pair.
        /// </summary>
        public const string UPDATE_LABTESTCOMPANYPRICE =
            "UPDATE LabTestCompanyPrices SET CompanyID = @companyID, LabTestID = @labTestID, Price = @price, VAT = @vat WHERE ID = @ID";

        public const string DELETE_LABTESTCOMPANYPRICE =
            "DELETE FROM LabTestCompanyPrices WHERE ID = @id";

        /// <summary>
        /// {0} is the comma-separated list of the IDs to keep.
        /// </summary>
        public const string DELETE_LABTESTCOMPANYPRICES_OF_COMPANY_NOT_IN_LIST =
            "DELETE FROM LabTestCompanyPrices WHERE CompanyID = @companyID AND ID NOT IN ({0})";

        /// <summary>
        /// {0} is the comma-separated list of the IDs to keep.
        /// </summary>
        public const string DELETE_LABTESTCOMPANYPRICES_OF_LABTEST_NOT_IN_LIST =
            "DELETE FROM LabTestCompanyPrices WHERE LabTestID = @labTestID AND ID NOT IN ({0})";
        #endregion

        #region LabNonWorkingDays
        /// <summary>
        /// Reads every non-working day of every location, with no filter.
        /// </summary>
        public const string SELECT_ALL_LABNONWORKINGDAYS =
            "SELECT Date, LocationID FROM LabNonWorkingDays";

        public const string DELETE_ALL_LABNONWORKINGDAYS_OF_PERIOD_AND_LOCATION =
            "DELETE FROM LabNonWorkingDays WHERE Date >= @startTime AND Date < @endTime AND LocationID = @locationID";

        /// <summary>
        /// One row per day and location; a day closed at two locations takes two rows.
        /// </summary>
        public const string INSERT_LABNONWORKINGDAY =
            "INSERT INTO LabNonWorkingDays (Date, LocationID) VALUES (@date, @locationID)";
        #endregion

        #region Options
        /// <summary>
        /// The lab options are kept serialized in the LabOptions column of the Options table.
        /// </summary>
        public const string SELECT_STRING_OPTIONS_FROM_CURRENTUSER =
            "SELECT TOP 1 LabOptions FROM Options WHERE UserID = @UserID";

        /// <summary>
        /// Finds the options through the login name, joining Users on both DoctorIndex and
        /// UserType. TOP 1 returns a single row even when several match.
        /// </summary>
        public const string SELECT_STRING_OPTIONS_FROM_USERNAME =
            "SELECT TOP 1 O.LabOptions FROM Options O INNER JOIN Users U ON O.DoctorIndex = U.DoctorIndex AND O.UserType = U.UserType WHERE U.LoginName = @UserName";

        /// <summary>
        /// Matches on DoctorIndex, UserType and UserID together. When no such row exists it changes
        /// 0 rows; INSERT_STRING_OPTIONS creates a row with the same three keys.
        /// </summary>
        public const string UPDATE_STRING_OPTIONS =
            "UPDATE Options SET LabOptions = @data WHERE DoctorIndex = @doctorIndex AND UserType = @userType AND UserID = @userID";

        public const string INSERT_STRING_OPTIONS =
            "INSERT INTO Options (DoctorIndex, UserType, UserID, LabOptions) VALUES (@doctorIndex, @userType, @userID, @data)";
        #endregion
    }
}
