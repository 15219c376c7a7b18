/*
 * Drives the sticky notes panel against a live MainDatabase. Each check creates a note with a
 * unique text and then reads it back through a freshly opened panel, so the assertions see what
 * was saved. Dialogs the panel raises are answered in advance through JobDialogs. The old-notes
 * button is a non-public field, so it is reached by reflection.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Brividor.MedicalCabinetDatabase;
using Brividor.RichEditorControls.StickyNotes;
using Xunit;

namespace Brividor.Tests
{
    // The sticky notes panel joined to MainDatabase as MainForm joins it (MainForm.Panels.cs: Initialize, ReloadStickyNotes).
    public class StickyNotesJobsTests
    {
        /// <summary>
        /// Initialize must come before ReloadStickyNotes, which returns true on success. A new
        /// panel per call forces a fresh load from the database.
        /// </summary>
        private static Brividor.StickyNotesPanel.StickyNotesPanel OpenPanel(MainDatabase mainDB)
        {
            Brividor.StickyNotesPanel.StickyNotesPanel panel = new Brividor.StickyNotesPanel.StickyNotesPanel();
            panel.Initialize(mainDB);
            Assert.True(panel.ReloadStickyNotes());
            return panel;
        }

        /// <summary>A note made from the day board (CreateNote) takes the day shown: today.</summary>
        private static StickyNote NoteOfToday(Brividor.StickyNotesPanel.StickyNotesPanel panel, string text)
        {
            // The day board is the BulletinBoard in the split container's second panel. The result
            // is null when no note has the given text.
            BulletinBoard day = panel.Controls.OfType<SplitContainer>().Single().Panel2.Controls.OfType<BulletinBoard>().Single();
            return day.GetCurrentNotes().SingleOrDefault(n => n.PlainText.Trim() == text);
        }

        [Fact]
        public void NoteAddedEditedAndDeletedIsReadBackAfterAReload()
        {
            MainDatabase mainDB = MainDatabaseTests.OpenMainDatabase();
            string text = "Richiamare " + Guid.NewGuid().ToString("N").Substring(0, 6);

            // A DateTime.MinValue date still puts the note on today's day board, as the assertions
            // below show.
            OpenPanel(mainDB).CreateNote(text, DateTime.MinValue, NoteAlarm.None, false);
            StickyNote added = NoteOfToday(OpenPanel(mainDB), text);
            Assert.NotNull(added);
            Assert.Equal(DateTime.Today, added.DateAndTime);
            Assert.Equal(Importance.Normal, added.Importance);

            // The answer is registered before PopSettingsDialog opens the dialog. It selects High
            // by its enum index and ticks the first check box, which the reload shows as WordWrap.
            JobDialogs.Answer<StickyNoteSettingsDialog>(dialog =>
            {
                ComboBox importance = dialog.Controls.OfType<ComboBox>().Single(c => c.Items.Contains(Importance.High.ToString()));
                importance.SelectedIndex = (int)Importance.High;
                dialog.Controls.OfType<CheckBox>().First().Checked = true;
                ((Button)dialog.AcceptButton).PerformClick();
            });
            added.PopSettingsDialog();
            StickyNote edited = NoteOfToday(OpenPanel(mainDB), text);
            Assert.Equal(Importance.High, edited.Importance);
            Assert.True(edited.WordWrap);

            edited.DestroyMyself();
            Assert.Null(NoteOfToday(OpenPanel(mainDB), text));
        }

        [Fact]
        public void NotesOlderThanTheChosenDayAreDeletedForGood()
        {
            MainDatabase mainDB = MainDatabaseTests.OpenMainDatabase();
            string text = "Vecchia " + Guid.NewGuid().ToString("N").Substring(0, 6);
            OpenPanel(mainDB).CreateNote(text, DateTime.Today.AddDays(-40), NoteAlarm.None, false);
            Brividor.StickyNotesPanel.StickyNotesPanel panel = OpenPanel(mainDB);
            Assert.Contains(mainDB.LoadStickyNotes(), n => (n.plainText ?? "").Trim() == text);

            // The picker proposes 30 days ago; the user takes it and confirms.
            JobDialogs.Answer<Brividor.StickyNotesPanel.CalendarPicker>(picker =>
            {
                // The message box answer is queued inside the picker handler, so a Yes is ready
                // for the confirmation that follows.
                JobDialogs.AnswerMessageBox(DialogResult.Yes);
                picker.DialogResult = DialogResult.OK;
            });
            ((ToolStripButton)typeof(Brividor.StickyNotesPanel.StickyNotesPanel).GetField("deleteOldNotesToolStripButton",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(panel)).PerformClick();

            Assert.DoesNotContain(mainDB.LoadStickyNotes(), n => (n.plainText ?? "").Trim() == text);
        }
    }
}
