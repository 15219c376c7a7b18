using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Brividor.AppointmentClassLibrary;
using Brividor.ImageToolsLibrary;
using Brividor.MedicalCabinetDatabase;
using Xunit;

namespace Brividor.Tests
{
    // A visit's images as the visit control shows them: the thumbnail bar and the slide exporter. Storing a new media
    // (VisitsDatabase.MediaAndSettings.cs:262) and the picture panel that prints an image (PicturePanel.cs:129) stop at hidden names.
    [Collection("Forms")]
    public class ImagesJobsTests
    {
        [Fact]
        public void VisitThumbnailsAreReadBackIntoTheThumbnailBarAndHandedToTheSlideExporter()
        {
            MainDatabase mainDB = MainDatabaseTests.OpenMainDatabase();
            mainDB.ScheduleDB.PrestationsSupplier = mainDB.PrestationsDB;
            int clientID;
            int visitID = VisitsDatabaseTests.MakePatientAndVisit(mainDB, out clientID);
            using (Bitmap picture = new Bitmap(40, 30))
            using (SqlConnection connection = new SqlConnection(MainDatabaseTests.ConnectionString))
            {
                connection.Open();
                // The rows as AddThumbnailAndMediaToVisit would write them, the thumbnail a JPEG (the test's own: the
                // helper's JPEG encoder is looked up under a hidden name).
                MemoryStream jpeg = new MemoryStream();
                picture.Save(jpeg, ImageFormat.Jpeg);
                foreach (string title in new[] { "Radiografia torace", "Ecografia" })
                {
                    SqlCommand insert = new SqlCommand("INSERT INTO Thumbnails (DoctorIndex, VisitID, MediaType, Title, MediaName, ThumbnailImage) "
                        + "VALUES (1, @VisitID, @MediaType, @Title, @MediaName, @ThumbnailImage)", connection);
                    insert.Parameters.AddWithValue("@VisitID", visitID);
                    insert.Parameters.AddWithValue("@MediaType", (int)MediaType.Image);
                    insert.Parameters.AddWithValue("@Title", title);
                    insert.Parameters.AddWithValue("@MediaName", title + ".jpg");
                    insert.Parameters.AddWithValue("@ThumbnailImage", jpeg.ToArray());
                    insert.ExecuteNonQuery();
                }
            }

            MedicalVisit visit = mainDB.VisitsDB.GetVisit(visitID);
            Assert.Equal(2, visit.Medias.Count);
            Assert.All(visit.Medias, m => Assert.Equal(new Size(40, 30), m.Thumbnail.Size));

            using (ThumbnailBar thumbnailBar = new ThumbnailBar())
            using (PowerpointExporterForm exporter = new PowerpointExporterForm(null))
            {
                // As the visit control fills its bar, then hands the bar's items to the exporter (ExportToPowerpoint).
                foreach (VisitMedia media in visit.Medias)
                    thumbnailBar.AddThumbnail(media.Thumbnail, media.Title, "ID" + media.ID, media);
                List<ListViewItem> items = thumbnailBar.GetThumbnails();
                Assert.Equal(new[] { "Ecografia", "Radiografia torace" }, items.Select(i => i.Text).OrderBy(t => t));
                exporter.SetImagesThumbnails(thumbnailBar.GetLargeImageList(), items, items.ConvertAll(i => ((VisitMedia)i.Tag).ID));
                ListView slides = (ListView)exporter.Controls.Find("_listView", true).Single();
                Assert.Equal(visit.Medias.Select(m => m.ID).OrderBy(id => id), slides.Items.Cast<ListViewItem>().Select(i => (int)i.Tag).OrderBy(id => id));
            }
        }
    }
}
