/*
 * A corkboard-style panel that holds sticky notes as its child controls. Notes are created from a
 * settings dialog or straight from settings. Each note's events are wired to handlers that
 * re-arrange the board and pass the note on through the board's own events. ArrangeNotes lays the
 * notes out either in wrapping rows or in one full-width column, depending on the day-view flag.
 * Notes are never kept in a separate list: every method finds them by scanning Controls, so adding
 * or removing a child is what puts a note on or off the board.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Brividor.RichEditorResources;

namespace Brividor.RichEditorControls.StickyNotes
{
    public partial class BulletinBoard : UserControl
    {
        /// <summary>
        /// Seeded from the clock ticks cut to an int. It is shared by GetRandomNoteLocation and
        /// FindFreeSpaceForNote.
        /// </summary>
        Random rng = new Random((int)DateTime.Now.Ticks);
        /// <summary>
        /// The client position of the last right-click. The Create Note menu item uses it so the
        /// note appears where the menu was opened, not where the item was clicked.
        /// </summary>
        Point contextmenuPoint = new Point();
        bool showBackground = true;
        bool autoarrange = false;
        /// <summary>
        /// Chooses the layout ArrangeNotes uses and greys out the auto-arrange menu item when true.
        /// </summary>
        bool arrangeDayView = false;
        /// <summary>
        /// DateTime.MinValue means no date is selected. It is only read by CreateNewStickyNote
        /// while day view is on.
        /// </summary>
        DateTime selectedDate = DateTime.MinValue;
        /// <summary>
        /// X and Y serve as both the outer margin and the spacing between notes in both layouts.
        /// </summary>
        Point interNoteGap = new Point(5, 5);
        
        #region Default Cases
        
        public BulletinBoard()
        {
            InitializeComponent();
        }
        
        #endregion
        
        #region Delegates

        public event StickyNoteHandler NoteCreated;
        public event StickyNoteHandler NoteRemoved;
        public event StickyNoteHandler NoteModified;
        public event SizeHandler MinimumSizeChanged;
        public event StickyNoteHandler NoteMovedOrSized;
        public event StickyNoteHandler NoteRightMouseClick;

        #endregion
        
        #region Properties
        
        public bool AutoArrange
        {
            get
            {
                return autoarrange;
            }
            set
            {
                autoarrange = value;
                // Turning it on re-arranges at once; turning it off leaves notes where they are.
                if (autoarrange) ArrangeNotes();
            }
        }

        public bool ArrangeDayView
        {
            get
            {
                return arrangeDayView;
            }
            set
            {
                // Does not re-arrange; call ArrangeNotes to apply the new layout.
                arrangeDayView = value;
            }
        }

        public bool ShowBackgroundImage
        {
            get
            {
                return showBackground;
            }
            set
            {
                showBackground = value;
                if (showBackground) BackgroundImage = EditorResources.corkboard;
                else BackgroundImage = null;
            }
        }
        
        public int InterNoteAutoSpacingX
        {
            get
            {
                return interNoteGap.X;
            }
            set
            {
                interNoteGap.X = value;
            }
        }

        public int InterNoteAutoSpacingY
        {
            get
            {
                return interNoteGap.Y;
            }
            set
            {
                interNoteGap.Y = value;
            }
        }

        /// <summary>
        /// Builds a new list on each call, in Controls order, and skips children that are not
        /// StickyNote. Callers can sort it or remove notes from Controls while walking it. An empty
        /// board gives an empty list.
        /// </summary>
        public List<StickyNote> GetCurrentNotes()
        {
            List<StickyNote> notelist = new List<StickyNote>();
            
            foreach (Control c in Controls)
            {
                if (c is StickyNote) notelist.Add(c as StickyNote);
            }
            return notelist;
        }

        public DateTime SelectedDate 
        {
            get
            {
                return selectedDate;
            }
            set
            {
                selectedDate = value;
            }
        }

        #endregion

        #region Manipulate

        /// <summary>
        /// Order: fill in the day-view date, optionally show the dialog, build the note, wire its
        /// events, add it, clamp its size, show it, ask NoteCreated, then auto-arrange.
        /// </summary>
        public void CreateNewStickyNote(StickyNoteSettings settings, bool popDialog)
        {
            StickyNoteSettingsDialog settingsdialog = new StickyNoteSettingsDialog();
            // A date is filled in only when day view is on, a date is selected and the settings
            // have none yet. .Date drops the time of day.
            if (arrangeDayView && selectedDate != DateTime.MinValue && settings.dateTime == DateTime.MinValue)
            {
                settings.dateTime = selectedDate.Date;
            }
            // Settings pass through the dialog even when popDialog is false, so the note is always
            // built from settingsdialog.Settings.
            settingsdialog.Settings = settings;
            if (popDialog)
            {
                // Cancelling leaves the board unchanged and creates no note.
                if (settingsdialog.ShowDialog() != DialogResult.OK)
                {
                    settingsdialog.Dispose();
                    return;
                }
            }
            StickyNote sn = new StickyNote(settingsdialog.Settings);

            sn.Closed += new EventHandler(OnNoteClosed);
            sn.Modified += new EventHandler(OnNoteModified);
            sn.MovingOrSizing += new MoveSizeHandler(OnNoteMovingOrSizing);
            sn.MovedOrSized += new EventHandler(OnNoteMovedOrSized);
            sn.RightMouseClick += new MouseEventHandler(OnNoteRightMouseClick);
            Controls.Add(sn);
            AdjustNoteSize(sn);
            sn.Show();
            // A false answer skips auto-arrange, but the note is already added and shown and stays
            // on the board.
            if (NoteCreated != null) if (!NoteCreated(sn))
                {
                    settingsdialog.Dispose();
                    return;
                }
            if (autoarrange) ArrangeNotes();
            settingsdialog.Dispose();
        }

        public void CreateNewStickyNote(Point point)
        {
            StickyNoteSettings settings = new StickyNoteSettings();
            settings.bounds.Location = point;
            CreateNewStickyNote(settings, true);
        }

        public void CreateNewStickyNote()
        {
            StickyNoteSettings settings = new StickyNoteSettings();
            settings.bounds.Location = GetRandomNoteLocation();
            CreateNewStickyNote(settings, true);
        }

        /// <summary>
        /// Unlike CreateNewStickyNote, shows no dialog and sets no day-view date. Show runs only
        /// after the NoteCreated check and the arrange, so a false answer returns before it.
        /// </summary>
        public void AddStickyNote(StickyNoteSettings settings)
        {
            StickyNote sn = new StickyNote(settings);
            sn.Closed += new EventHandler(OnNoteClosed);
            sn.Modified += new EventHandler(OnNoteModified);
            sn.MovingOrSizing += new MoveSizeHandler(OnNoteMovingOrSizing);
            sn.MovedOrSized += new EventHandler(OnNoteMovedOrSized);
            sn.RightMouseClick += new MouseEventHandler(OnNoteRightMouseClick);
            Controls.Add(sn);
            AdjustNoteSize(sn);
            if (NoteCreated != null) if (!NoteCreated(sn)) return;
            if (autoarrange) ArrangeNotes();
            sn.Show();
        }

        public void RemoveStickyNote(StickyNote note, bool destroyToo)
        {
            // Removing before ArrangeNotes matters because the layout reads Controls. NoteRemoved
            // is not raised here.
            Controls.Remove(note);
            if (destroyToo) note.DestroyMyself();
            if (autoarrange) ArrangeNotes();
        }

        /// <summary>
        /// Walks a snapshot so removing children does not disturb the loop. Raises no NoteRemoved
        /// and does no arranging.
        /// </summary>
        public void ClearStickyNotes()
        {
            List<StickyNote> notelist = GetCurrentNotes();
            for (int i = 0; i < notelist.Count; i++)
            {
                Controls.Remove(notelist[i]);
                notelist[i].DestroyMyself();
            }
        }

        public void ArrangeNotes()
        {
            if(!arrangeDayView)
                ArrangeNotesVertical();
            else
                ArrangeNotesHorizontal();
        }

        #endregion

        #region Helper

        /// <summary>
        /// Random search: tries maxTries top-left positions. For each it takes the largest overlap
        /// with any single existing note and keeps the position whose largest overlap is smallest.
        /// With maxTries 0, or if no try beats the start, returns (0,0).
        /// </summary>
        public Point FindFreeSpaceForNote(StickyNoteSettings settings, int maxTries)
        {
            Point retValue = Point.Empty;
            Rectangle testRegion = settings.bounds;
            // Starts as the note's full area, which any overlap is at most, so the first try with
            // a smaller overlap wins. For a 100x100 note, an overlap of 30x20=600 is below 10000.
            Rectangle currentBest = testRegion;
            Rectangle intersection = Rectangle.Empty;
            // Limits the random range so the note stays inside the board. For a 400x300 board and
            // a 150x100 note, X falls in 0..249 and Y in 0..199. If the note is larger, half the
            // board size is used instead.
            Size tryableSize = new Size(Width - testRegion.Width, Height - testRegion.Height);
            if (tryableSize.Width < 0)
                tryableSize.Width = Width / 2;
            if (tryableSize.Height < 0)
                tryableSize.Height = Height / 2;

            for (int j = 0; j < maxTries; j++)
            {
                Rectangle intsectionBest = Rectangle.Empty;
                testRegion.X = rng.Next() % tryableSize.Width;
                testRegion.Y = rng.Next() % tryableSize.Height;
                List<StickyNote> currentNotes = GetCurrentNotes();
                foreach (StickyNote note in currentNotes)
                {
                    intersection = Rectangle.Intersect(testRegion, note.Bounds);
                    // Keeps the single largest overlap, not the sum over all notes.
                    if (GetAreaDifference(intersection, intsectionBest) > 0)
                    {
                        intsectionBest = intersection;
                    }
                }
                // Strictly smaller, so on a tie the earlier position is kept.
                if (GetAreaDifference(intsectionBest, currentBest) < 0)
                {
                    retValue = testRegion.Location;
                    currentBest = intsectionBest;
                }
            }
            return retValue;
        }

        /// <summary>
        /// Returns the area of rec1 minus the area of rec2. For
        /// example, 10x10 against 5x4 gives 100 - 20 = 80.
        /// </summary>
        int GetAreaDifference(Rectangle rec1, Rectangle rec2)
        {
            return (rec1.Width * rec1.Height) - (rec2.Width * rec2.Height);
        }

        /// <summary>
        /// Row layout: notes are sorted by noteComparer and placed left to right. When the next
        /// note would cross the right margin, a new row starts below the tallest note of the row
        /// just finished. Example: width 300, gap 5, notes 100 wide go at x=5 and x=110; the third
        /// needs 215+100+5=320&gt;300, so it wraps to x=5.
        /// </summary>
        void ArrangeNotesVertical()
        {
            #region normal
            List<StickyNote> notelist = GetCurrentNotes();
            notelist.Sort(StickyNote.noteComparer);
            Point newlocation = interNoteGap;
            int lastprocessed = 0;
            for (int j = 0; j < notelist.Count; j++)
            {
                // Called in sorted order, so each note goes behind the previous one and the first
                // sorted note ends up on top.
                notelist[j].SendToBack();
                // The lastprocessed check stops a note that already starts a row from wrapping
                // again, so a note wider than the board gets its own row and no empty row is made.
                if (Width < newlocation.X + notelist[j].Width + interNoteGap.X &&
                    lastprocessed != j)
                {
                    int maxheight = 0;
                    for (int i = lastprocessed; i < j; i++)
                    {
                        if (notelist[i].Height > maxheight) maxheight = notelist[i].Height;
                    }
                    newlocation.Y = newlocation.Y + maxheight + interNoteGap.Y;
                    lastprocessed = j;
                    newlocation.X = interNoteGap.X;
                }
                
                notelist[j].Location = newlocation;
                newlocation.X = newlocation.X + notelist[j].Width + interNoteGap.X;
            }
            #endregion
        }

        /// <summary>
        /// Day view: one column of notes, each as wide as the board less three gaps. Height is
        /// recomputed for that width, and notes are stacked with a Y gap between them.
        /// </summary>
        void ArrangeNotesHorizontal()
        {
            #region day view
            List<StickyNote> notelist = GetCurrentNotes();
            notelist.Sort(StickyNote.noteComparer);
            int offsetY = interNoteGap.Y;
            foreach (StickyNote note in notelist)
            {
                note.WordWrap = true;
                note.AutoSizeOnContent = false;
                note.Left = interNoteGap.X;
                // With Width 400 and gap 5 the note is 385 wide, leaving 5 pixels on the left and
                // 10 on the right.
                note.Width = Width - (interNoteGap.X * 3);
                note.AdjustHeightWithThisWidth();
                note.Top = offsetY;
                offsetY += note.Height + interNoteGap.Y;
                note.Show();
            }
            #endregion
        }

        /// <summary>
        /// Brings the check marks up to date with the current flags before showing the menu at the
        /// mouse cursor.
        /// </summary>
        void StandardContextMenu()
        {
            menuautoarrange.Enabled = !arrangeDayView;
            menuautoarrange.Checked = autoarrange;
            menuShowImage.Checked = showBackground;
            arrangementmenu.Show(Cursor.Position);
        }
        
        /// <summary>
        /// Keeps a 100-pixel margin right and bottom. A 500x400 board gives X in 0..399 and Y in
        /// 0..299.
        /// </summary>
        public Point GetRandomNoteLocation()
        {
            return new Point(rng.Next() % (Width - 100), rng.Next() % (Height - 100));
        }
        
        /// <summary>
        /// Moves a note whose top-left lies beyond the board to a random spot and raises width and
        /// height to at least 80. A 50x120 note becomes 80x120. Rectangle is a struct, so the
        /// edited copy is written back to Settings before being applied to Bounds.
        /// </summary>
        void AdjustNoteSize(StickyNote stickynote)
        {
            Rectangle bounds = stickynote.Settings.bounds;
            if (bounds.Left >= Width || bounds.Top >= Height)
            {
                bounds.Location = GetRandomNoteLocation();
            }
            if (bounds.Width < 80) bounds.Width = 80;
            if (bounds.Height < 80) bounds.Height = 80;
            stickynote.Settings.bounds = bounds;
            stickynote.Bounds = stickynote.Settings.bounds;
        }

        /// <summary>
        /// The furthest right and bottom edges of all notes, the size the board needs to show each
        /// one. An empty board gives Size.Empty.
        /// </summary>
        public Size GetMinimumSize()
        {
            Size returnsize = Size.Empty;
            List<StickyNote> notelist = GetCurrentNotes();
            foreach (StickyNote note in notelist)
            {
                if (note.Bottom > returnsize.Height)
                {
                    returnsize.Height = note.Bottom;
                }
                if (note.Right > returnsize.Width) returnsize.Width = note.Right;
            }
            return returnsize;
        }

        #endregion

        #region Events

        void OnNoteClosed(object sender, EventArgs e)
        {
            StickyNote note = sender as StickyNote;
            if (autoarrange) ArrangeNotes();
            if (NoteRemoved != null) NoteRemoved(note);
        }

        void OnNoteModified(object sender, EventArgs e)
        {
            // A false answer from the subscriber skips auto-arrange.
            if (NoteModified != null) if (!NoteModified(sender as StickyNote)) return;
            if (autoarrange) ArrangeNotes();
        }

        /// <summary>
        /// Answers the note's MovingOrSizing query: false while auto-arrange is on, true otherwise.
        /// whichCase is ignored.
        /// </summary>
        bool OnNoteMovingOrSizing(int whichCase)
        {
            if (autoarrange) return false;
            return true;
        }

        void OnNoteMovedOrSized(object sender, EventArgs e)
        {
            if (MinimumSizeChanged != null)
            {
                // Only computed when someone listens.
                Size minsize = GetMinimumSize();
                MinimumSizeChanged(minsize);
                
            }
            if (NoteMovedOrSized != null)
            {
                NoteMovedOrSized(sender as StickyNote);
            }
        }

        void OnNoteRightMouseClick(object sender, MouseEventArgs e)
        {
            if (NoteRightMouseClick != null) NoteRightMouseClick(sender as StickyNote);
        }
        #endregion
        #region GUI events
        
        /// <summary>
        /// Right-click stores the point and opens the menu. Left-click opens the new-note dialog at
        /// that point. Other buttons do nothing.
        /// </summary>
        void OnMouseClick(object sender, MouseEventArgs e)
        {
            if(e.Button == MouseButtons.Right)
            {
                contextmenuPoint = e.Location;
                StandardContextMenu();
            }
            else if (e.Button == MouseButtons.Left)
            {
                CreateNewStickyNote(e.Location);
            }
        }
        
        void OnMenuAddNoteClick(object sender, EventArgs e)
        {
            CreateNewStickyNote(contextmenuPoint);
        }
        
        void OnMenuArrangeNotesClick(object sender, EventArgs e)
        {
            ArrangeNotes();
        }
        
        void OnMenuAutoArrangeClick(object sender, EventArgs e)
        {
            // Toggles the field directly, with the same effect as the AutoArrange setter.
            autoarrange = !autoarrange;
            if (autoarrange) ArrangeNotes();
        }
        
        void OnMenuImageBackgroundClick(object sender, EventArgs e)
        {
            ShowBackgroundImage = !ShowBackgroundImage;
        }

        #endregion

    }
}
