/*
 * Keeps two sticky-note boards in step with an in-memory list of note settings and the
 * IStickyNotesDatabase behind mainDB. Undated notes (dateTime equal to DateTime.MinValue) go on
 * the general board. Dated notes appear on the day board only when their date equals refreshDay,
 * which the toolbar, the arrow keys and the mouse wheel move. Board events save, delete or move
 * notes between the boards; while the panel itself adds, removes or clears notes it sets chatMode
 * to false, so those same events return early instead of saving or re-listing. Right-clicking a
 * note fills a menu of connected users to send it to.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Brividor.RichEditorControls;
using Brividor.MedicalCabinetDatabase;
using Brividor.RichEditorControls.StickyNotes;
using System.Drawing;
using Brividor.GenericDatabaseLibrary;
using Brividor.StickyNotesPanel.Properties;

namespace Brividor.StickyNotesPanel
{
    public partial class StickyNotesPanel : UserControl
    {
        #region Private Fields

        /// <summary>
        /// Set only by Initialize. Every save, delete and load casts it to IStickyNotesDatabase, so
        /// Initialize must run before ReloadStickyNotes or any board event that persists a note.
        /// </summary>
        private MainDatabase mainDB;
        #endregion

        #region Construction -----------------------------------

        public StickyNotesPanel()
        {
            // RefreshStickyNotes needs the boards and calendar button made here. noteList is still
            // empty at that point, so the day board is only cleared and labelled with today.
            InitializeComponent();

            this.RefreshStickyNotes( DateTime.Now.Date );

            MouseWheel += new MouseEventHandler( StickyNotesPanel_MouseWheel );
        }
        #endregion

        #region Public Events

        /// <summary>
        /// Set as soon as the introduction dialog is shown, so later calls skip it unless
        /// overrideCount is true.
        /// </summary>
        private bool alreadyShowedHelptips;


        /// <summary>
        /// Adding or subtracting this to a midnight date gives the next or previous midnight,
        /// because DateTime arithmetic ignores daylight saving.
        /// </summary>
        private static TimeSpan daySpan = new TimeSpan( 24, 0, 0 );


        /// <summary>
        /// Raised with this panel as sender and null arguments when the user cancels the
        /// introduction dialog.
        /// </summary>
        public event EventHandler TurnOffAutoHints;

        #endregion

        #region Public Methods 

        public void Initialize(MainDatabase mainDB)
        {
            this.mainDB = mainDB;
        }

        /// <summary>
        /// Always adds the note to noteList. It shows on a board only if it is undated or dated on
        /// refreshDay; other dated notes appear once their day is selected. chatMode is off so the
        /// board's NoteCreated handler neither lists the note a second time nor saves it.
        /// </summary>
        public void AddNoteFromMessage( StickyNoteSettings noteSettings )
        {
            bool oldChatMode = this.chatMode;
            this.chatMode = false;
            this.noteList.Add( noteSettings );
            if ( noteSettings.dateTime == DateTime.MinValue )
            {
                this.generalBulletinBoard.AddStickyNote( noteSettings );
            }
            else if ( this.refreshDay == noteSettings.dateTime.Date )
            {
                this.dayBulletinBoard.AddStickyNote( noteSettings );
            }
            this.chatMode = oldChatMode;
        }

        /// <summary>
        /// Notes are matched by comparing their Date with this value, so a value set here should be
        /// a midnight date; with a time part, no dated note would match.
        /// </summary>
        public DateTime CurrentDay
        {
            get
            {
                return this.refreshDay;
            }
            set
            {
                this.RefreshStickyNotes( value );
            }
        }

        /// <summary>
        /// If the board's minimum height exceeds the panel, the board is docked to the top at that
        /// height instead of shrinking. For example, a minimum of 400 in a 300-high panel gives Top
        /// and 400; otherwise it fills the panel.
        /// </summary>
        public void ResizeGeneralBoardAccordingToMinimumSize( Size minimumSize )
        {
            if ( minimumSize.Height > this.splitContainer1.Panel1.Height )
            {
                this.generalBulletinBoard.Dock = DockStyle.Top;
                this.generalBulletinBoard.Height = minimumSize.Height;
            }
            else
            {
                this.generalBulletinBoard.Dock = DockStyle.Fill;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Returns true when the note is undated and stays. A dated note is taken off the general
        /// board, shown on the day board only if its date is refreshDay, and saved. chatMode is off
        /// during the removal, because generalBulletinBoard_NoteRemoved would otherwise delete it
        /// from noteList and the database.
        /// </summary>
        private bool MoveGeneralNoteIfDated( StickyNote note )
        {
            if ( note.DateAndTime != DateTime.MinValue )
            {
                bool oldChatMode = this.chatMode;
                this.chatMode = false;
                this.generalBulletinBoard.RemoveStickyNote( note, false );
                if ( note.DateAndTime.Date == this.refreshDay )
                {
                    this.dayBulletinBoard.AddStickyNote( note.Settings );
                }
                this.SaveStickyNote( note );
                this.chatMode = oldChatMode;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Records and saves the new note, then moves it off the general board if it already
        /// carries a date.
        /// </summary>
        private bool generalBulletinBoard_NoteCreated( StickyNote note )
        {
            if ( !this.chatMode )
            {
                return true;
            }
            LogHelper.LogMe( ResourceKeys.GetString( 991 ) + note.PlainText );
            this.noteList.Add( note.Settings );
            this.SaveStickyNote( note );
            return this.MoveGeneralNoteIfDated( note );
        }

        private bool generalBulletinBoard_NoteModified( StickyNote note )
        {
            if ( !this.chatMode )
            {
                return true;
            }
            // The bounds are copied into the settings first, so the saved position matches the
            // screen. A date added while editing then moves the note to the day board.
            note.Settings.bounds = note.Bounds;
            LogHelper.LogMe( "A sticky note moved or size changed. The plain text = " + note.PlainText );

            this.SaveStickyNote( note );
            return this.MoveGeneralNoteIfDated( note );
        }

        /// <summary>
        /// Only persists the new bounds; unlike NoteModified it never moves the note, so it always
        /// returns true.
        /// </summary>
        private bool generalBulletinBoard_NoteMovedOrSized( StickyNote note )
        {
            if ( !this.chatMode )
            {
                return true;
            }
            LogHelper.LogMe( ResourceKeys.GetString( 1051 ) + note.PlainText );
            note.Settings.bounds = note.Bounds;
            this.SaveStickyNote( note );
            return true;
        }

        private bool generalBulletinBoard_NoteRemoved( StickyNote note )
        {
            if ( !this.chatMode )
            {
                return true;
            }
            // Removes the note from both the list and the database, unlike the moves, which
            // suppress this handler.
            LogHelper.LogMe( "Sticky note remobed from general bulletin, notes text = " + note.PlainText );
            this.noteList.Remove( note.Settings );
            
            ( ( IStickyNotesDatabase )this.mainDB).DeleteStickyNote(note.Settings);
            return true;
        }

        private void generalBulletinBoard_MinimumSizeChanged( Size minimumSize )
        {
            ResizeGeneralBoardAccordingToMinimumSize( minimumSize );
        }

        private void splitContainer1_Panel1_SizeChanged(object sender, EventArgs e)
        {
            ResizeGeneralBoardAccordingToMinimumSize( this.generalBulletinBoard.GetMinimumSize() );
        }

        private bool generalBulletinBoard_NoteRightMouseClick( StickyNote note )
        {
            return this.StickyNote_RightMouseClick( note );
        }

        /// <summary>
        /// Rebuilds only the day board from noteList; the general board is left as is. The calendar
        /// button text is formatted from the new day.
        /// </summary>
        private void RefreshStickyNotes( DateTime newVal )
        {
            this.refreshDay = newVal;

            this.dayBulletinBoard.SelectedDate = newVal;
            this.calendarToolStripButton.Text = string.Format(ResourceKeys.GetString(1105), this.refreshDay);
            bool oldChatMode = this.chatMode;
            this.chatMode = false;
            this.dayBulletinBoard.ClearStickyNotes();
            foreach ( StickyNoteSettings note in this.noteList )
            {
                if ( note.dateTime.Date == this.refreshDay )
                {
                    this.dayBulletinBoard.AddStickyNote( note );
                }
            }
            this.chatMode = oldChatMode;
        }

        private void newNoteToolStripButton_Click(object sender, EventArgs e)
        {
            this.generalBulletinBoard.CreateNewStickyNote();
        }

        private void GoOneDayBack()
        {
           this.RefreshStickyNotes( this.refreshDay.Subtract( daySpan ) );
        }

        private void GoOneDayForward()
        {
            this.RefreshStickyNotes( this.refreshDay.Add( daySpan ) );
        }

        /// <summary>
        /// Works like the general-board version, but also widens horizontal note spacing to 10 when
        /// the board overflows the panel and narrows it to 2 when it fits.
        /// </summary>
        public void ResizeDayBoardAccordingToMinimumSize( Size minimumSize )
        {
            if ( minimumSize.Height > this.splitContainer1.Panel2.Height )
            {
                this.dayBulletinBoard.Dock = DockStyle.Top;
                this.dayBulletinBoard.Height = minimumSize.Height;
                this.dayBulletinBoard.InterNoteAutoSpacingX = 10;
            }
            else
            {
                this.dayBulletinBoard.Dock = DockStyle.Fill;
                this.dayBulletinBoard.InterNoteAutoSpacingX = 2;
            }
        }

        /// <summary>
        /// A note stays only if it is dated on refreshDay. An undated note is placed at a free spot
        /// on the general board, with the location written to both the settings and the control,
        /// and saved. A note dated on another day is only taken off the board; it stays in noteList
        /// and shows again when that day is selected.
        /// </summary>
        private bool MoveDayNoteIfNotOfDay( StickyNote note )
        {
            if ( note.DateAndTime == DateTime.MinValue || note.DateAndTime.Date != this.refreshDay )
            {
                bool oldChatMode = this.chatMode;
                this.chatMode = false;
                this.dayBulletinBoard.RemoveStickyNote( note, false );
                if ( note.DateAndTime == DateTime.MinValue )
                {
                    Point emptyLocation = this.generalBulletinBoard.FindFreeSpaceForNote( note.Settings, 100 );
                    note.Settings.bounds.Location = emptyLocation;
                    note.Location = emptyLocation;
                    
                    this.generalBulletinBoard.AddStickyNote( note.Settings );
                    this.SaveStickyNote( note );
                }
                this.chatMode = oldChatMode;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Fills in settings with auto-sizing and hands them to the day board, which moves the note
        /// to the general board if it is undated. Always returns true.
        /// </summary>
        public bool CreateNote(string text, DateTime dateTime, NoteAlarm noteAlarm, bool showDialog)
        {
            StickyNoteSettings settings = new StickyNoteSettings();
            settings.alarmMode = noteAlarm;
            settings.autoSizeOnContent = true;
            settings.dateTime = dateTime;
            settings.plainText = text;
            this.dayBulletinBoard.CreateNewStickyNote( settings, showDialog );
            return true;
        }

        private bool dayBulletinBoard_NoteCreated( StickyNote note )
        {
            if ( !this.chatMode )
            {
                return true;
            }
            // Same flow as the general board: record, save, then move if the note does not belong
            // to the shown day.
            this.noteList.Add( note.Settings );
            this.SaveStickyNote( note );
            return this.MoveDayNoteIfNotOfDay( note );
        }

        private bool dayBulletinBoard_NoteModified( StickyNote note )
        {
            if ( !this.chatMode )
            {
                return true;
            }
            note.Settings.bounds = note.Bounds;
            this.SaveStickyNote( note );
            return this.MoveDayNoteIfNotOfDay( note );
        }

        private bool dayBulletinBoard_NoteRemoved( StickyNote note )
        {
            if ( !this.chatMode )
            {
                return true;
            }
            // Deletes from the list and the database; moves between boards never reach here
            // because they run with chatMode off.
            this.noteList.Remove( note.Settings );
            ( ( IStickyNotesDatabase )this.mainDB).DeleteStickyNote(note.Settings);
            return true;
        }

        private void dayBulletinBoard_MinimumSizeChanged( Size minimumSize )
        {
            this.ResizeDayBoardAccordingToMinimumSize( minimumSize );
        }

        private void splitContainer1_Panel2_SizeChanged(object sender, EventArgs e)
        {
            this.ResizeDayBoardAccordingToMinimumSize( this.dayBulletinBoard.GetMinimumSize() );
        }

        private bool dayBulletinBoard_NoteRightMouseClick( StickyNote note )
        {
            return this.StickyNote_RightMouseClick( note );
        }

        /// <summary>
        /// weekStartDate is passed through to the database load. A null result returns false and
        /// leaves the boards and noteList unchanged; otherwise the loaded list replaces noteList.
        /// </summary>
        public  bool ReloadStickyNotes(DateTime? weekStartDate = default(DateTime?))
        {
            List<StickyNoteSettings> noteList = ((IStickyNotesDatabase)this.mainDB).LoadStickyNotes(weekStartDate);
            if (noteList != null)
            {
                this.PopulateNotesFromDatabase(noteList);
                return true;
            }
            return false;
        }

        private void SaveStickyNote(StickyNote note)
        {
           bool result = ((IStickyNotesDatabase)this.mainDB).SaveStickyNote(note.Settings);
        }


        /// <summary>
        /// Clears both boards and adopts the given list itself as noteList, then sorts each entry
        /// onto a board by the same rule as AddNoteFromMessage. chatMode is off so the re-adds
        /// raise no saves.
        /// </summary>
        private void PopulateNotesFromDatabase(List<StickyNoteSettings> list)
        {


            LogHelper.LogMe("PopulateNotesFromDb: Saving old chatmode");
            bool oldChatMode = chatMode;
            chatMode = false;
            LogHelper.LogMe("PopulateNotesFromDb: cleared general board");
            this.generalBulletinBoard.ClearStickyNotes();
            this.dayBulletinBoard.ClearStickyNotes();
            LogHelper.LogMe("PopulateNotesFromDb: notelist null = ");
            if (list != null)
            {
                LogHelper.LogMe("PopulateNotesFromDb: notelist elements = " + list.Count);
            }
            noteList = list;
            if (list != null)
            {
                LogHelper.LogMe("PopulateNotesFromDb: notelist new elements = " + list.Count);
            }
            for (int ii = 0; ii < noteList.Count; ii++)
            {
                if (noteList[ii].dateTime == DateTime.MinValue)
                {
                    this.generalBulletinBoard.AddStickyNote(noteList[ii]);
                }
                else if (this.refreshDay == noteList[ii].dateTime.Date)
                {
                    this.dayBulletinBoard.AddStickyNote(noteList[ii]);
                }
            }
            this.chatMode = oldChatMode;
            LogHelper.LogMe("PopulateNotesFromDb: Restored chatmode");

        }

        /// <summary>
        /// Arranges the general board once, whereas the auto-arrange button toggles ongoing
        /// arranging.
        /// </summary>
        private void arrangeNotesToolStripButton_Click(object sender, EventArgs e)
        {
            this.generalBulletinBoard.ArrangeNotes();
        }

        private void autoArrangeNotesToolStripButton_Click(object sender, EventArgs e)
        {
            this.generalBulletinBoard.AutoArrange = this.autoArrangeNotesToolStripButton.Checked;
        }

        private void backwardDayToolStripButton_Click(object sender, EventArgs e)
        {
            this.GoOneDayBack();
        }

        private void forwardDayToolStripButton_Click(object sender, EventArgs e)
        {
            this.GoOneDayForward();
        }

        /// <summary>
        /// The picker opens on the shown day; only OK changes it. The picker is disposed either
        /// way.
        /// </summary>
        private void calendarToolStripButton_Click(object sender, EventArgs e)
        {
            CalendarPicker picker = new CalendarPicker();
            picker.SelectedDay = this.refreshDay;
            if (picker.ShowDialog() == DialogResult.OK)
            {
                this.RefreshStickyNotes( picker.SelectedDay );
            }
            picker.Dispose();
        }

        /// <summary>
        /// Offers a cutoff 30 days before today. After confirmation, undated notes and notes at or
        /// after the cutoff are kept; the rest are deleted from the database. The comparison uses
        /// the full dateTime: with a midnight cutoff D, a note at D 09:00 stays and one at 23:00
        /// the day before is deleted. Both boards are then rebuilt.
        /// </summary>
        private void deleteOldNotesToolStripButton_Click(object sender, EventArgs e)
        {
            CalendarPicker picker = new CalendarPicker();
            picker.Description = Resources2.DeleteChoiceString;
            picker.SelectedDay = DateTime.Now.Date.Subtract( TimeSpan.FromDays( 30 ) );
            if ( picker.ShowDialog() == DialogResult.OK)
            {
                MessageBoxIcon b = MessageBoxIcon.Question;
                if (MessageBox.Show(String.Format(Resources2.DeleteConfirmString, picker.SelectedDay.ToShortDateString()), "", MessageBoxButtons.YesNo, b) == DialogResult.Yes)
                {
                    List<StickyNoteSettings> newList = new List<StickyNoteSettings>();
                    foreach ( StickyNoteSettings settings in this.noteList )
                    {
                        if ( settings.dateTime == DateTime.MinValue || settings.dateTime >= picker.SelectedDay)
                        {
                            newList.Add( settings );
                        }
                        else
                        {
                            ( ( IStickyNotesDatabase )this.mainDB).DeleteStickyNote( settings );
                        }
                    }
                    this.noteList = newList;
                    this.PopulateNotesFromDatabase( this.noteList );
                }
            }
            picker.Dispose();
        }

        /// <summary>
        /// Left and Right step one day; Down jumps back to today.
        /// </summary>
        private void StickyNotesPanel_KeyUp(object sender, KeyEventArgs e)
        {
            if ( e.KeyCode == Keys.Left )
            {
                this.GoOneDayBack();
            }
            else if ( e.KeyCode == Keys.Right )
            {
                this.GoOneDayForward();
            }
            else if ( e.KeyCode == Keys.Down )
            {
                this.RefreshStickyNotes( DateTime.Now.Date );
            }
        }

        /// <summary>
        /// Wheeling up (positive delta) goes back a day, wheeling down goes forward, and a zero
        /// delta does nothing.
        /// </summary>
        private void StickyNotesPanel_MouseWheel( object sender, MouseEventArgs e )
        {
            if ( e.Delta > 0 )
            {
                this.GoOneDayBack();
            }
            else if ( e.Delta < 0 )
            {
                this.GoOneDayForward();
            }
        }

        /// <summary>
        /// The general board is rearranged only when auto-arrange is on; the day board always is.
        /// </summary>
        private void splitContainer1_SplitterMoved( object sender, SplitterEventArgs e )
        {
            if ( this.generalBulletinBoard.AutoArrange )
            {
                this.generalBulletinBoard.ArrangeNotes();
            }
            this.dayBulletinBoard.ArrangeNotes();
        }

        public void InitToolTips()
        {
            // Help is deferred until the panel first becomes visible.
            this.VisibleChanged += new EventHandler( this.StickyNotesPanel_VisibleChanged );
        }

        private void StickyNotesPanel_VisibleChanged( object sender, EventArgs e )
        {
            if ( this.Visible )
            {
                this.ShowHelpToolTips( false );
                // Removes the handler after its first visible run, so help shows only on the first
                // appearance; a new delegate for the same target and method matches the subscribed
                // one.
                this.VisibleChanged -= new EventHandler( this.StickyNotesPanel_VisibleChanged );
            }
        }

        public void ShowHelpToolTips( bool overrideCount )
        {
            if ( !overrideCount && this.alreadyShowedHelptips )
            {
                return;
            }
            // The flag is set before the dialog opens, so re-entry while it is showing does not
            // open another.
            IntroductionDialog id = new IntroductionDialog();
            this.alreadyShowedHelptips = true;
            if ( id.ShowDialog() == DialogResult.Cancel )
            {
                if ( this.TurnOffAutoHints != null )
                {
                    this.TurnOffAutoHints( this, null );
                }
            }
            id.Dispose();
        }

        private bool StickyNote_RightMouseClick( StickyNote note )
        {
            // The submenu is rebuilt on every click from the current user list, so it reflects who
            // is connected right now.
            this.noteSendToolStripMenuItem.DropDown.Items.Clear();
            foreach (ConnectedUser user in CommunicationHelper.UserList)
            {
                ToolStripItem item = this.noteSendToolStripMenuItem.DropDown.Items.Add( user.ScreenName );
                item.Tag = user;
                item.Click += new EventHandler( noteSendUserItem_Click );
            }
            // The menu's Tag carries the clicked note to noteSendUserItem_Click.
            this.contextMenuStrip1.Tag = note;
            this.contextMenuStrip1.Show( Cursor.Position );
            return true;
        }

        private void noteSendUserItem_Click( object sender, EventArgs e )
        {
            // The note comes from the menu Tag and the recipient from the clicked item's Tag; each
            // "as" cast gives null if its Tag is not of that type.
            CommunicationHelper.SendStickyNote( this.contextMenuStrip1.Tag as StickyNote, ( ( ToolStripItem )sender ).Tag as ConnectedUser );
        }
        #endregion
    }
}
