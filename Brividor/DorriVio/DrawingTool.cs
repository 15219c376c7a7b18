/*
 * Names the five drawing tools: pen, brush, line, bullet and text.
 */
using System.Windows.Forms;

namespace Brividor.DorriVio
{
	public enum DrawingTool
	{
		Pen,
		Brush,
		Line,
		Bullet,
		Text
	}
}
