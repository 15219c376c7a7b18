/*
 * Sticky-note value types: an importance scale from 0 to 10, alarm modes, and callback signatures
 * taking a note, a size or an integer action code.
 */
using System.Drawing;
using System.Windows.Forms;
using Brividor;

namespace Brividor.RichEditorControls.StickyNotes
{
	public enum Importance
	{
		None = 0,
		ExtremelyLow = 1,
		VeryLow = 2,
		Low = 3,
		BelowNormal = 4,
		Normal = 5,
		AboveNormal = 6,
		High = 7,
		VeryHigh = 8,
		ExtremelyHigh = 9,
		Maximum = 10
	}

	public enum NoteAlarm
	{
		None = 0,
		VisualOnly = 1,
		AudioAndVisual = 2
	}

	public delegate bool StickyNoteHandler(StickyNote note);
	public delegate void SizeHandler(Size size);
	public delegate bool MoveSizeHandler(int actionCode);
}
