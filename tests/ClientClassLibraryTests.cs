/*
 * Unit tests for the client model library. Each test builds plain values or an in-memory DataTable
 * row, calls one constructor, static helper or filter builder, and asserts the exact result. Only
 * the referral test touches shared state: the static GenericClient.Referrals tree, which it sets
 * to null again in a finally block so that later tests see no tree. No database or window is
 * involved.
 */
using System;
using System.Data;
using System.Drawing;
using Brividor.ClientClassLibrary;
using Xunit;

namespace Brividor.Tests
{
    public class ClientClassLibraryTests
    {
        [Fact]
        public void PatientIsReadFromAClientsTableRow()
        {
            // The columns carry the types that the Patient row constructor is given. Cells left
            // unset hold DBNull, so the test also covers missing values: scheduleID is never set
            // and is asserted below as 0.
            DataTable table = new DataTable();
            string[] textColumns = { "surname", "name", "address", "postalCode", "city", "province", "birthPlace", "phoneNumber",
                "mobileNumber", "officeNumber", "EMail", "PEC", "profession", "nationality", "profile", "SSNumber", "OtherID",
                "TaxIDNumber", "TaxIDNumber2", "billingAddress", "category", "insuranceAsl", "insuranceType", "insuranceName" };
            foreach (string column in textColumns)
                table.Columns.Add(column, typeof(string));
            table.Columns.Add("ID", typeof(int));
            table.Columns.Add("paintColour", typeof(int));
            table.Columns.Add("referralID", typeof(int));
            table.Columns.Add("scheduleID", typeof(int));
            table.Columns.Add("birthDate", typeof(DateTime));
            table.Columns.Add("creationDate", typeof(DateTime));
            foreach (string column in new[] { "gender", "isSociety", "privacyModule", "DidNotCome", "Registered", "billLinkedWithCompany" })
                table.Columns.Add(column, typeof(bool));

            DataRow row = table.NewRow();
            row["ID"] = 7;
            row["surname"] = "Rossi";
            row["name"] = "Maria";
            row["birthDate"] = new DateTime(1980, 5, 2);
            row["creationDate"] = new DateTime(2020, 1, 1);
            // The colour goes into an int column as its ARGB value.
            row["paintColour"] = Color.Red.ToArgb();
            // gender is a bool column, and the assertion below expects true to read back as
            // Gender.Female.
            row["gender"] = true;
            row["city"] = "Roma";
            row["referralID"] = 0;
            row["Registered"] = false;
            row["DidNotCome"] = true;
            row["TaxIDNumber"] = "RSSMRA80E42H501X";

            // The row is never added to the table, and the constructor reads the detached row's
            // values directly.
            Patient patient = new Patient(row);
            Assert.Equal(7, patient.ID);
            // FullName is the surname, then one space, then the name.
            Assert.Equal("Rossi Maria", patient.FullName);
            Assert.Equal(Gender.Female, patient.Gender);
            Assert.Equal("Roma", patient.City);
            Assert.True(patient.DidNotCome);
            Assert.Equal("RSSMRA80E42H501X", patient.TaxIDNumber);
            Assert.Equal(0, patient.ScheduleID);
        }

        [Fact]
        public void FullAddressJoinsOnlyThePartsGiven()
        {
            // Street, then " - ", then postal code and city separated by a space, then the
            // province in parentheses.
            Assert.Equal("Via Roma 1 - 00100 Roma (RM)", GenericClient.GetFullAddress("Via Roma 1", "00100", "Roma", "RM"));
            // A null postal code drops that part and its space, but the " - " stays because the
            // city is present.
            Assert.Equal("Via Roma 1 - Roma (RM)", GenericClient.GetFullAddress("Via Roma 1", null, "Roma", "RM"));
            // An empty postal code counts like null, and with the city also missing the " - "
            // disappears too.
            Assert.Equal("Via Roma 1 (RM)", GenericClient.GetFullAddress("Via Roma 1", "", null, "RM"));
            // With every part null, the result is an empty string rather than null.
            Assert.Equal("", GenericClient.GetFullAddress(null, null, null, null));
        }

        [Fact]
        public void AddressNumberIsWhatFollowsTheLastComma()
        {
            // The text before the last comma is kept with its own inner comma: "Via Roma, 1, int.
            // 3" splits into "Via Roma, 1" and "int. 3".
            Assert.Equal("Via Roma, 1", GenericClient.GetAddressNoNumber("Via Roma, 1, int. 3"));
            Assert.Equal("int. 3", GenericClient.GetAddressNumber("Via Roma, 1, int. 3"));
            // With no comma there is no number part, so the result is null unless the second
            // argument asks for the trailing number, as on the next line.
            Assert.Null(GenericClient.GetAddressNumber("Via Roma 12"));
            Assert.Equal("12", GenericClient.GetAddressNumber("Via Roma 12", true));
            // A comma followed by a numeric part such as "12/B" needs no change; a missing comma,
            // or a non-numeric part after it, does.
            Assert.False(GenericClient.ClientAddressNumberNeedsFixing("Via Roma, 12/B"));
            Assert.True(GenericClient.ClientAddressNumberNeedsFixing("Via Roma 12"));
            Assert.True(GenericClient.ClientAddressNumberNeedsFixing("Via Roma, snc"));
        }

        [Fact]
        public void ClientsSortBySurnameNameThenBirthDateWithNullsFirst()
        {
            Client a = new Client(1, "rossi", "Anna", new DateTime(1970, 1, 1), DateTime.Now, Color.Black);
            Client b = new Client(2, "Rossi", "anna", new DateTime(1960, 1, 1), DateTime.Now, Color.Black);
            Client c = new Client(3, "Bianchi", "Zoe", new DateTime(1990, 1, 1), DateTime.Now, Color.Black);
            // Surname and name compare without regard to case, so these two tie and the earlier
            // birth date (1960 before 1970) puts b first.
            Assert.True(Client.CompareClients(b, a) < 0);
            // The surname decides before anything else: Bianchi precedes Rossi despite c's later
            // birth date.
            Assert.True(Client.CompareClients(c, a) < 0);
            // A null client sorts before any client.
            Assert.True(Client.CompareClients(null, c) < 0);
        }

        [Fact]
        public void BirthDateIsClampedAndCompaniesHaveNoName()
        {
            Client old = new Client(1, "Rossi", "Anna", new DateTime(1850, 1, 1), DateTime.Now, Color.Black);
            // A birth date before 1900 is raised to 1900-01-01.
            Assert.Equal(new DateTime(1900, 1, 1), old.BirthDate);
            // Initials are the first letter of the surname and of the name, each followed by a
            // dot.
            Assert.Equal("R.A.", old.Initials);
            Assert.False(old.IsSociety);
            // An empty name marks the client as a company.
            Assert.True(new Client(2, "ACME Srl", "", DateTime.Now, DateTime.Now, Color.Black).IsSociety);
        }

        [Fact]
        public void ReferralIsFoundBelowTheRootWithItsFullPath()
        {
            ReferralLevel root = new ReferralLevel { ID = 1, Name = "All" };
            ReferralLevel web = new ReferralLevel { ID = 2, Name = "Web", Parent = root };
            ReferralLevel ads = new ReferralLevel { ID = 3, Name = "Ads", Parent = web };
            // Both directions of the tree are set by hand: Parent upward and SubLevels downward.
            root.SubLevels.Add(web);
            web.SubLevels.Add(ads);
            // Referrals is static and shared by every GenericClient, so it is reset in the finally
            // block.
            GenericClient.Referrals = root;
            try
            {
                GenericClient client = new GenericClient(9) { ReferralID = 3 };
                Assert.Equal("Ads", client.Referral);
                // The full path joins the names from the root down, separated by backslashes.
                Assert.Equal(@"All\Web\Ads", client.ReferralFullPath);
                // Looking up the root's own ID returns null, because the search covers only the
                // levels below the root.
                Assert.Null(ReferralLevel.Find(1, root));
                // A client with no ReferralID set has no level.
                Assert.Null(new GenericClient(10).ReferralLevel);
            }
            finally
            {
                GenericClient.Referrals = null;
            }
        }

        [Fact]
        public void FindFilterJoinsTheGivenCriteriaWithAndAndEscapesQuotes()
        {
            FindClientData data = new FindClientData { surname = "D'Amico", city = "Roma" };
            // Each given criterion becomes "column LIKE 'value%' ", and the criteria are joined by
            // AND. A single quote is doubled, so D'Amico becomes 'D''Amico%'. The trailing space
            // is part of the expected string.
            Assert.Equal("surname LIKE 'D''Amico%' AND city LIKE 'Roma%' ", data.CreateFilterString());

            FindClientData birthdays = new FindClientData { birthDateStart = new DateTime(1980, 3, 14), birthDateYear = false };
            // With birthDateYear false, only month and day are matched: dateBirth % 10000 keeps
            // the last four digits, and 14 March gives 3*100 + 14 = 314.
            Assert.Equal("(dateBirth % 10000) = 314 ", birthdays.CreateFilterString());
        }
    }
}
