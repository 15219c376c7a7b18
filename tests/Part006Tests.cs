using System;
using System.Collections;
using System.Windows.Forms;
using Brividor.AppointmentClassLibrary;
using Brividor.MedicalVisitControl;
using Xunit;

namespace Brividor.Tests
{
    public class Part006Tests
    {
        static IComparer Create(string typeName)
        {
            Type type = typeof(MedicalVisit).Assembly.GetType("App.Appointments." + typeName, true);
            return (IComparer)Activator.CreateInstance(type, true);
        }

        static ListViewItem VisitItem(DateTime when, string text)
        {
            MedicalVisit visit = new MedicalVisit();
            visit.DateTime = when;
            ListViewItem item = new ListViewItem(new[] { when.ToShortDateString(), text });
            item.Tag = visit;
            return item;
        }

        static ListViewItem MediaItem(int id, DateTime when)
        {
            ListViewItem item = new ListViewItem();
            item.Tag = new VisitMedia(id, "", null, 1, when, "");
            return item;
        }

        [Fact]
        public void VisitListSortsByVisitDateOnFirstColumnAndByTextOtherwise()
        {
            IComparer sorter = Create("VisitListSorter");
            ListViewItem early = VisitItem(new DateTime(2020, 1, 2, 9, 0, 0), "b");
            ListViewItem late = VisitItem(new DateTime(2020, 1, 2, 10, 0, 0), "A");

            Assert.True(sorter.Compare(early, late) < 0);

            sorter.GetType().GetProperty("SortDirection").SetValue(sorter, SortOrder.Descending);
            Assert.True(sorter.Compare(early, late) > 0);

            sorter.GetType().GetProperty("SortDirection").SetValue(sorter, SortOrder.Ascending);
            sorter.GetType().GetProperty("SortColumn").SetValue(sorter, 1);
            Assert.True(sorter.Compare(late, early) < 0);
        }

        [Fact]
        public void VisitListCountsItemsWithoutVisitAsEqual()
        {
            IComparer sorter = Create("VisitListSorter");
            ListViewItem noVisit = new ListViewItem(new[] { "", "" });

            Assert.Equal(0, sorter.Compare(noVisit, VisitItem(DateTime.Now, "")));
        }

        [Fact]
        public void MediaSortsByDateThenIdWithItemsWithoutMediaFirst()
        {
            IComparer comparer = Create("MediaDateComparer");
            DateTime day = new DateTime(2021, 5, 1);

            Assert.True(comparer.Compare(MediaItem(9, day), MediaItem(1, day.AddDays(1))) < 0);
            Assert.True(comparer.Compare(MediaItem(2, day), MediaItem(1, day)) > 0);
            Assert.Equal(-1, comparer.Compare(new ListViewItem(), MediaItem(1, day)));
            Assert.Equal(1, comparer.Compare(MediaItem(1, day), new ListViewItem()));
        }

        [Fact]
        public void MediaIsMatchedByVisitIdAndByMediaId()
        {
            IComparer byVisit = Create("VisitIdComparer");
            IComparer byMedia = Create("MediaIdComparer");
            VisitMedia media = new VisitMedia(5, "", null, 3, DateTime.Now, "");

            Assert.Equal(0, byVisit.Compare(media, 3));
            Assert.Equal(1, byVisit.Compare(media, 4));
            Assert.Equal(1, byVisit.Compare("not media", 3));
            Assert.Equal(0, byMedia.Compare(media, 5));
            Assert.Equal(1, byMedia.Compare(media, 3));
        }

        [Fact]
        public void MediaIntroductionAnswersCancelWhenNotToBeShownAgain()
        {
            using (VisitMediaIntroductionDialog dialog = new VisitMediaIntroductionDialog())
            {
                dialog.Show();
                dialog.AcceptButton.PerformClick();
                Assert.Equal(DialogResult.OK, dialog.DialogResult);

                foreach (Control control in dialog.Controls)
                {
                    if (control is CheckBox)
                        ((CheckBox)control).Checked = true;
                }
                dialog.AcceptButton.PerformClick();
                Assert.Equal(DialogResult.Cancel, dialog.DialogResult);
            }
        }
    }
}
