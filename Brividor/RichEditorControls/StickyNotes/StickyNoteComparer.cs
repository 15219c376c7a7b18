/*
 * Orders sticky notes by date and time, earliest first; equal times put higher importance first,
 * and any remaining tie goes to the earlier creation date.
 */
using System.Collections.Generic;
using System.Windows.Forms;
namespace Brividor.RichEditorControls.StickyNotes {
  public class StickyNoteComparer:IComparer<StickyNote> {
#region IComparer<StickyNote> Members
    public int Compare(StickyNote x,StickyNote y) {
      if (x.DateAndTime<y.DateAndTime)
        return -1;
      else if (x.DateAndTime>y.DateAndTime)
        return 1;
      else if (x.Importance>y.Importance)
        return -1;
      else if (x.Importance<y.Importance)
        return 1;
      else if (x.CreationDate<y.CreationDate)
        return -1;
      else if (x.CreationDate>y.CreationDate)
        return 1;
      else
        return 0;
    }
#endregion
  }
}
