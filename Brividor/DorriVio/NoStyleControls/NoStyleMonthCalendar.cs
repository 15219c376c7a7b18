/*
 * Strips the visual theme from the calendar each time its window handle is created, on NT-based
 * Windows only. It does this by calling uxtheme's SetWindowTheme with empty strings, so a
 * recreated handle is unthemed again.
 */
using System.Windows.Forms;

namespace Brividor.DorriVio.NoStyleControls
{
	/// <summary>
	/// Month calendar drawn without visual styles.
	/// </summary>
	public class NoStyleMonthCalendar : MonthCalendar
	{
		protected override void OnHandleCreated(System.EventArgs e)
		{
			base.OnHandleCreated(e);
			if (System.Environment.OSVersion.Platform == System.PlatformID.Win32NT)
			{
				SetWindowTheme(this.Handle, "", "");
			}
		}

		[System.Runtime.InteropServices.DllImport("uxtheme.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern int SetWindowTheme(System.IntPtr hWnd, string appName, string idList);
	}
}
