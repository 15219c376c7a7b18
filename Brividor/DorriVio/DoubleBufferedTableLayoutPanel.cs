using System.ComponentModel;
using System.Windows.Forms;

namespace Brividor.DorriVio
{
	/// <summary>
	/// Table layout panel painted double buffered, so it does not flicker while its rows change.
	/// </summary>
	public class DoubleBufferedTableLayoutPanel : TableLayoutPanel
	{
		public DoubleBufferedTableLayoutPanel()
		{
			this.DoubleBuffered = true;
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
		}

		public DoubleBufferedTableLayoutPanel(IContainer container)
			: this()
		{
			container.Add(this);
		}
	}
}
