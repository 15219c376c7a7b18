/*
 * Date-and-time form: the calendar holds the day and the up-down time picker holds the time of
 * day; DateTime joins them on read and splits them on write.
 */
using System;
using System.Windows.Forms;

namespace Brividor.VelriTra
{
	public partial class DateTimeDialog : System.Windows.Forms.Form
	{
		public DateTimeDialog()
		{
			InitializeComponent();

			_btnSelectDate.DialogResult = System.Windows.Forms.DialogResult.OK;
			_btnCancelDate.DialogResult = System.Windows.Forms.DialogResult.Cancel;

			this.AcceptButton = _btnSelectDate;
		}

		public DateTime DateTime
		{
			get
			{
				DateTime ret = _mcDate.SelectionStart;
				// Only TimeOfDay is taken from the picker, so the picker's own date part never
				// reaches the result.
				return ret.Add(_dtpTime.Value.TimeOfDay);
			}

			set
			{
				_mcDate.SelectionStart = value.Date;
				_dtpTime.Value = value;
			}
		}
	}
}
