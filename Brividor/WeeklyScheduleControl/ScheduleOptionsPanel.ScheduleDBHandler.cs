/*
 * Declares a parameterless delegate type, nested in the panel, that returns an IClientSupplier.
 */
using System.Windows.Forms;

using Brividor.GenericDatabaseLibrary;


namespace Brividor.WeeklyScheduleControl
{
	public partial class ScheduleOptionsPanel : UserControl
	{
		public delegate IClientSupplier ScheduleDBHandler();
	}
}
