/*
 * A top-most dialog without a control box lets the user pick a one-based sheet number, from 1 up
 * to the given maximum.
 */
using System.Windows.Forms;

namespace Brividor.VelriTra.Office
{
	public partial class ExcelSheetSelectionDialog : Form
	{
		public ExcelSheetSelectionDialog(int maxValue)
		{
			InitializeComponent();
			m_nudSheet.Minimum = 1;
			m_nudSheet.Maximum = maxValue;
			m_nudSheet.Value = 1;
		}

		/// <summary>
		/// Value is a decimal, so it is cast to an int.
		/// </summary>
		public int SelectedSheet
		{
			get { return (int)m_nudSheet.Value; }
		}
	}
}
