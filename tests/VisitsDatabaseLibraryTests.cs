/*
 * Tests the visit media and the visit cache of the visits database, plus the binary serialization
 * of a visit's media. The database tests open MainDatabase, link the schedule to the prestations
 * database, and use VisitsDatabaseTests.MakePatientAndVisit to get a fresh patient with one visit.
 * A media row is then written straight into Thumbnails, or the patient's visits are loaded into
 * the cache, before the visits database is read back. The serialization test needs no database.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Brividor.AppointmentClassLibrary;
using Brividor.MedicalCabinetDatabase;
using Xunit;

namespace Brividor.Tests
{
    public class VisitsDatabaseLibraryTests
    {
        [Fact]
        public void MediaRowsAreReadBackWithTheirTypeTitleAndTags()
        {
            MainDatabase mainDB = MainDatabaseTests.OpenMainDatabase();
            // The schedule database needs its prestations supplier before MakePatientAndVisit
            // creates the appointment through it.
            mainDB.ScheduleDB.PrestationsSupplier = mainDB.PrestationsDB;
            int clientID;
            int visitID = VisitsDatabaseTests.MakePatientAndVisit(mainDB, out clientID);
            using (SqlConnection connection = new SqlConnection(MainDatabaseTests.ConnectionString))
            {
                connection.Open();
                // The row is written with raw SQL under doctor 1, the doctor MakePatientAndVisit
                // gives the appointment, so that GetVisit finds it as one of the visit's media.
                SqlCommand insert = new SqlCommand("INSERT INTO Thumbnails (DoctorIndex, VisitID, MediaType, Title, Tags, MediaName) VALUES (1, @VisitID, @MediaType, @Title, @Tags, @MediaName)", connection);
                insert.Parameters.AddWithValue("@VisitID", visitID);
                insert.Parameters.AddWithValue("@MediaType", (int)MediaType.Audio);
                insert.Parameters.AddWithValue("@Title", "Auscultazione");
                // The tags are encoded with the library's own GenerateTagsString, so reading them
                // back must give the same two tags in the same order.
                insert.Parameters.AddWithValue("@Tags", VisitMedia.GenerateTagsString(new[] { "cuore", "adulto" }));
                insert.Parameters.AddWithValue("@MediaName", "cuore.wav");
                insert.ExecuteNonQuery();
            }

            MedicalVisit visit = mainDB.VisitsDB.GetVisit(visitID);

            VisitMedia media = Assert.Single(visit.Medias);
            Assert.Equal(visitID, media.VisitID);
            Assert.Equal(MediaType.Audio, media.MediaType);
            Assert.Equal("Auscultazione", media.Title);
            // The insert gives no long description, so null, not an empty string, is expected.
            Assert.Null(media.LongDescription);
            Assert.Equal(new[] { "cuore", "adulto" }, media.Tags);
            // The insert writes no image, yet the media is still expected to carry a thumbnail
            // object.
            Assert.NotNull(media.Thumbnail);
            // The media's date is expected to be the date of its visit.
            Assert.Equal(visit.DateTime, media.DateTime);
            // One media by its ID, as the media preview asks for it when it is not held yet.
            Assert.Equal("Auscultazione", MainDatabaseTests.OpenMainDatabase().VisitsDB.GetVisitMedia(media.ID, true).Title);
        }

        [Fact]
        public void CachedVisitOfAPatientIsKeptWhenItsAppointmentIsDeleted()
        {
            MainDatabase mainDB = MainDatabaseTests.OpenMainDatabase();
            mainDB.ScheduleDB.PrestationsSupplier = mainDB.PrestationsDB;
            int clientID;
            int visitID = VisitsDatabaseTests.MakePatientAndVisit(mainDB, out clientID);
            // Passing true loads the patient's visits from the database into the cache that the
            // false call further down reads.
            mainDB.VisitsDB.GetClientMedicalVisits(clientID, true);

            // As MainForm calls it for a deleted appointment: the visit has its patient, so it stays in the cache.
            Assert.False(mainDB.VisitsDB.RemoveMedicalVisitFromDataSet(visitID));
            // Reading with false must still list the visit, proving it was not dropped from the
            // cache.
            Assert.Contains(mainDB.VisitsDB.GetClientMedicalVisits(clientID, false), v => v.ID == visitID);
        }

        [Fact]
        public void MediaKeepsItsVisitDateWhenSerialized()
        {
            // As the save file holds a visit's media.
            VisitMedia media = new VisitMedia(3, "Fondo", null, 7, new DateTime(2026, 5, 6, 10, 30, 0), "fondo.jpg");
            BinaryFormatter formatter = new BinaryFormatter();
            MemoryStream stream = new MemoryStream();
            formatter.Serialize(stream, media);
            // The stream is rewound before Deserialize, which reads from the current position;
            // left at the end, it would have nothing to read.
            stream.Position = 0;
            Assert.Equal(new DateTime(2026, 5, 6, 10, 30, 0), ((VisitMedia)formatter.Deserialize(stream)).DateTime);
        }
    }
}
