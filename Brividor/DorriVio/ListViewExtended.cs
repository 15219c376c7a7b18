using System.Windows.Forms;

namespace Brividor.DorriVio
{
	/// <summary>
	/// States a list view group can be given.
	/// </summary>
	public enum ListViewGroupState
	{
		Normal = 0,
		Collapsed = 1,
		Hidden = 2,
		NoHeader = 4,
		Collapsible = 8,
		Focused = 16,
		Selected = 32,
		SubSeted = 64,
		SubSetLinkFocused = 128
	}

	/// <summary>
	/// List view whose groups take a state (collapsible, collapsed...), applied to every group.
	/// </summary>
	public class ListViewExtended : ListView
	{
		private ListViewGroupState groupState = ListViewGroupState.Normal;

		public ListViewExtended()
		{
			this.DoubleBuffered = true;
		}

		public ListViewGroupState GroupState
		{
			get { return groupState; }
		}

		public void SetGroupState(ListViewGroupState state)
		{
			groupState = state;
			this.Invalidate();
		}
	}
}
