/*
 * Date picker form: when shown with ShowDialog, the select button closes it with OK and is the
 * Enter default, the cancel button closes it with Cancel, and Date reads or sets the single
 * selected day.
 */
using System;
using System.Windows.Forms;

namespace Brividor.VelriTra
{
	public partial class DateDialog : System.Windows.Forms.Form
	{
		public DateDialog()
		{
			InitializeComponent();

			_btnSelectDate.DialogResult = System.Windows.Forms.DialogResult.OK;
			_btnCancelDate.DialogResult = System.Windows.Forms.DialogResult.Cancel;

			this.AcceptButton = _btnSelectDate;

			// One-day selection makes SelectionStart alone the chosen date.
			_mcDate.MaxSelectionCount = 1;
		}

		public DateTime Date
		{
			get { return _mcDate.SelectionStart; }
			set { _mcDate.SelectionStart = value; }
		}
	}
}
