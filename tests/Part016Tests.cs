using System;
using System.Data;
using System.Reflection;
using System.Runtime.Serialization;
using Brividor.AppointmentClassLibrary;
using VisitsDatabaseLibrary;
using Xunit;

namespace Brividor.Tests
{
    public class Part016Tests
    {
        [Fact]
        public void MediaRowsAreReadBackWithTheirTypeTitleAndTags()
        {
            // The constructor reads the visits table's schema from the server; reading a media row
            // needs none of it.
            VisitsDatabase database = (VisitsDatabase)FormatterServices.GetUninitializedObject(typeof(VisitsDatabase));
            DataTable table = new DataTable();
            foreach (string column in new[] { "ThumbnailID", "VisitID", "MediaType" })
                table.Columns.Add(column, typeof(int));
            foreach (string column in new[] { "Title", "Tags", "LongDescription", "MediaName" })
                table.Columns.Add(column, typeof(string));
            table.Columns.Add("ThumbnailImage", typeof(byte[]));
            DataRow row = table.Rows.Add(7, 3, (int)MediaType.Audio, "Auscultazione", null, DBNull.Value, "cuore.wav", DBNull.Value);
            row["Tags"] = VisitMedia.GenerateTagsString(new[] { "cuore", "adulto" });
            DateTime when = new DateTime(2024, 2, 3);

            VisitMedia media = (VisitMedia)typeof(VisitsDatabase).GetMethod("CreateVisitMedia", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(database, new object[] { row, when });

            Assert.Equal(7, media.ID);
            Assert.Equal(3, media.VisitID);
            Assert.Equal(MediaType.Audio, media.MediaType);
            Assert.Equal("Auscultazione", media.Title);
            Assert.Null(media.LongDescription);
            Assert.Equal(new[] { "cuore", "adulto" }, media.Tags);
            Assert.NotNull(media.Thumbnail);
            Assert.Equal(when, media.DateTime);
        }
    }
}
