using System;
using System.Collections.Generic;
using Brividor.RichEditorControls.StickyNotes;

namespace Brividor.GenericDatabaseLibrary
{
    /// <summary>
    /// Interface implemented by a component that provides access to sticky notes.
    /// </summary>
    public interface IStickyNotesDatabase
    {
        /// <summary>
        /// A null date loads all notes; otherwise only those of the given week.
        /// </summary>
        List<StickyNoteSettings> LoadStickyNotes(DateTime? weekStartDate = null);
        /// <summary>
        /// Returns true when the save succeeds.
        /// </summary>
        bool SaveStickyNote(StickyNoteSettings stickyNote);
        void DeleteStickyNote(StickyNoteSettings stickyNoteSettings);
    }
}
