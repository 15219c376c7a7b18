/*
 * Holds a sticky note's serialisable appearance, text and alarm settings, copies them to and from
 * a StickyNote, and converts them to and from database rows. SetFromSqlFields reads positions in
 * the same column order that GetSqlFields writes, so the two must change together.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace Brividor.RichEditorControls.StickyNotes {
  [Serializable()]
  public class StickyNoteSettings {
    /// <summary>
    /// The id of the note.  Useful for saving & retrieving notes from a database
    /// </summary>
    public int ID { get; set; }
    /// <summary>
    /// Starts from the note defaults so that settings never filled from a note or a row still have
    /// usable colours and bounds.
    /// </summary>
    public StickyNoteSettings() {
      bounds=StickyNote.defaultBounds;
      backColour=StickyNote.defaultBackColour;
      titleColour=StickyNote.defaultTitleColour;
    }
    public Rectangle bounds;
    public Color backColour;
    public Color titleColour;

    public bool wordWrap=false;
    public bool autoSizeOnContent=true;
    public string rtfText=null;
    public string plainText=null;
    public bool deleteAfterDateTimePassed=true;
    public NoteAlarm alarmMode=NoteAlarm.None;
    public DateTime dateTime=DateTime.MinValue;
    public Importance importance=Importance.Normal;
    internal void ApplyToStickyNote(StickyNote stickyNote) {
      stickyNote.BackgroundColour=backColour;
      stickyNote.TitleBarColour=titleColour;
      // An empty rectangle means no stored position, so the note keeps its current bounds.
      if (bounds!=Rectangle.Empty)
        stickyNote.Bounds=bounds;
      stickyNote.DateAndTime=dateTime;
      // RTF wins; plain text is used only when no RTF is held.
      if (rtfText!=null)
        stickyNote.RTFText=rtfText;
      else
        stickyNote.PlainText=plainText;
      stickyNote.WordWrap=wordWrap;
      stickyNote.AutoSizeOnContent=autoSizeOnContent;
      switch (alarmMode) {
        case NoteAlarm.None:
          //Don't show anything at all
          stickyNote.CancelAlarm();
          return;
      }
      // A time of day of exactly midnight is treated as a date without a time, so no alarm is set;
      // for example, a future date at 00:00 cancels the alarm, while the same date at 09:30 sets
      // one.
      if (dateTime.TimeOfDay!=TimeSpan.Zero&&dateTime>DateTime.Now)
        stickyNote.SetAlarm();
      else
        stickyNote.CancelAlarm();
    }
    /// <summary>
    /// Copies only the colours, bounds, RTF and word wrap; date, alarm, importance and plain text
    /// keep their earlier values.
    /// </summary>
    internal void ApplyFromStickyNote(StickyNote stickyNote) {
      backColour=stickyNote.BackColor;
      titleColour=stickyNote.TitleBarColour;
      bounds=stickyNote.Bounds;
      rtfText=stickyNote.RTFText;
      wordWrap=stickyNote.WordWrap;
    }
    public string GetSqlFields() {
      string dateTimeToUse;
      // MinValue is written as SQL NULL; other dates use an invariant ISO-style literal, so the
      // local culture cannot change the text.
      if (dateTime==DateTime.MinValue)
        dateTimeToUse="NULL";
      else
        dateTimeToUse=String.Format("'{0}'",dateTime.ToString("yyyy-MM-ddTHH:mm:ss",System.Globalization.CultureInfo.InvariantCulture));
      // Booleans become 1 or 0 and colours their ARGB integers, and the bounds become
      // Left;Top;Right;Bottom; for example, a 100x50 rectangle at (10,20) gives '10;20;110;70'.
      return String.Format("AlarmMode = {0}, AutoSizeOnContent = {1}, BackColour = {2}, NoteBounds = '{3}', DateTime = {4}, DeleteAfterDateTimePassed = {5}, Importance = {6}, PlainText = '{7}', RTFText = '{8}', TitleColour = {9}, WordWrap = {10}",
        (int)alarmMode,
        ((autoSizeOnContent)?1:0),
        backColour.ToArgb(),
        String.Format("{0};{1};{2};{3}",bounds.Left,bounds.Top,bounds.Right,bounds.Bottom),
        dateTimeToUse,
        ((deleteAfterDateTimePassed)?1:0),
        (int)importance,
        EscapeSQLString(plainText),
        EscapeSQLString(rtfText),
        titleColour.ToArgb(),
        ((wordWrap)?1:0));
    }
    /// <summary>
    /// Builds exactly the same text as GetSqlFields.
    /// </summary>
    public string GetSqlFieldsForUpdate() {
      string dateTimeToUse;
      if (dateTime==DateTime.MinValue)
        dateTimeToUse="NULL";
      else
        dateTimeToUse=String.Format("'{0}'",dateTime.ToString("yyyy-MM-ddTHH:mm:ss",System.Globalization.CultureInfo.InvariantCulture));
      return String.Format("AlarmMode = {0}, AutoSizeOnContent = {1}, BackColour = {2}, NoteBounds = '{3}', DateTime = {4}, DeleteAfterDateTimePassed = {5}, Importance = {6}, PlainText = '{7}', RTFText = '{8}', TitleColour = {9}, WordWrap = {10}",
        (int)alarmMode,
        ((autoSizeOnContent)?1:0),
        backColour.ToArgb(),
        String.Format("{0};{1};{2};{3}",bounds.Left,bounds.Top,bounds.Right,bounds.Bottom),
        dateTimeToUse,
        ((deleteAfterDateTimePassed)?1:0),
        (int)importance,
        EscapeSQLString(plainText),
        EscapeSQLString(rtfText),
        titleColour.ToArgb(),
        ((wordWrap)?1:0));
    }
    /// <summary>
    /// Doubles single quotes for use inside a quoted SQL literal, so it's becomes it''s; null
    /// becomes empty, so missing text is stored as ''.
    /// </summary>
    public static string EscapeSQLString(string originalString) {
      if (originalString==null)
        return String.Empty;
      return originalString.Replace("'","''");
    }
    /// <summary>
    /// Reads a row by position: index 0 is the ID, indexes 1 and 2 are skipped, and indexes 3 to 13
    /// follow GetSqlFields' column order. Each field has its own try, and i advances before the
    /// cast, so a bad value leaves only that field unchanged and later fields still line up.
    /// </summary>
    public void SetFromSqlFields(object[] fields) {
      int i = 0;
      //ID field
      try {
        ID=(int)fields[i++];
      } catch { }
      i++;
      i++;
      try {
        alarmMode=(NoteAlarm)(int)fields[i++];
      } catch { }
      try {
        autoSizeOnContent=((int)fields[i++])==1;
      } catch { }
      try {
        backColour=Color.FromArgb((int)fields[i++]);
      } catch { }
      try {
        // Parses the Left;Top;Right;Bottom text that GetSqlFields writes.
        String[] boundsArray=((string)fields[i++]).Split(new char[] { ';' });
        bounds=Rectangle.FromLTRB(
          int.Parse(boundsArray[0]),
          int.Parse(boundsArray[1]),
          int.Parse(boundsArray[2]),
          int.Parse(boundsArray[3]));
      } catch { }
      try {
        dateTime=(DateTime)fields[i++];
      } catch { }
      try {
        deleteAfterDateTimePassed=((int)fields[i++])==1;
      } catch { }
      try {
        importance=(Importance)(int)fields[i++];
      } catch { }
      try {
        plainText=(string)fields[i++];
      } catch { }
      try {
        rtfText=(string)fields[i++];
      } catch { }
      try {
        titleColour=Color.FromArgb((int)fields[i++]);
      } catch { }
      try {
        wordWrap=((int)fields[i++])==1;
      } catch { }
    }
  }
}
