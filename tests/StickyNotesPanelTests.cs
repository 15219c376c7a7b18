/*
 * Feeds notes through AddNoteFromMessage and checks which board they land on. A note dated
 * DateTime.MinValue goes to the general board. A dated note shows on the day board only while
 * CurrentDay is its day, and changing CurrentDay swaps the day board's contents.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Brividor.RichEditorControls.StickyNotes;
using Xunit;

namespace Brividor.Tests
{
    public class StickyNotesPanelTests
    {
        /// <summary>
        /// Only the text and the date are set, which is all the routing depends on.
        /// </summary>
        static StickyNoteSettings Note(DateTime when)
        {
            StickyNoteSettings note = new StickyNoteSettings();
            note.plainText = "nota";
            note.dateTime = when;
            return note;
        }

        [Fact]
        public void NotesFromMessagesGoToTheGeneralBoardOrToTheirDay()
        {
            using (Brividor.StickyNotesPanel.StickyNotesPanel panel = new Brividor.StickyNotesPanel.StickyNotesPanel())
            {
                SplitContainer split = panel.Controls.OfType<SplitContainer>().Single();
                BulletinBoard general = split.Panel1.Controls.OfType<BulletinBoard>().Single();
                BulletinBoard day = split.Panel2.Controls.OfType<BulletinBoard>().Single();
                DateTime tomorrow = DateTime.Now.Date.AddDays(1);

                panel.AddNoteFromMessage(Note(DateTime.MinValue));
                panel.AddNoteFromMessage(Note(DateTime.Now.Date.AddHours(10)));
                panel.AddNoteFromMessage(Note(tomorrow.AddHours(9)));
                Assert.Single(general.GetCurrentNotes());
                Assert.Single(day.GetCurrentNotes());
                Assert.Equal(DateTime.Now.Date.AddHours(10), day.GetCurrentNotes()[0].DateAndTime);

                // Tomorrow's note appears only once CurrentDay moves to it, and the general board
                // keeps its single note.
                panel.CurrentDay = tomorrow;
                Assert.Equal(tomorrow.AddHours(9), day.GetCurrentNotes().Single().DateAndTime);
                Assert.Single(general.GetCurrentNotes());
            }
        }
    }
}
