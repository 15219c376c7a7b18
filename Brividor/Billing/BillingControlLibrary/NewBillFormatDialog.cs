/*
 * Lists one row per DefaultPreset value, captioned by GetDefaultPresetName, and maps the selected
 * row back to a preset factory whenever SelectedPreset is read. Double-clicking a row closes the
 * dialog just as OK does.
 */
using System;
using System.Windows.Forms;

namespace Brividor.Billing.BillingControlLibrary
{
	/// <summary>
	/// Lets the user pick the built-in layout a new bill format starts from.
	/// </summary>
	public class NewBillFormatDialog : Form
	{
		private ListBox presetListBox;
		private Button btnOK;
		private Button btnCancel;

		public NewBillFormatDialog()
		{
			this.presetListBox = new ListBox();
			this.btnOK = new Button();
			this.btnCancel = new Button();

			this.presetListBox.SetBounds(8, 8, 268, 134);
			// Enum.GetValues returns the values sorted by number, so row i holds the i-th value.
			// The getter's cast from SelectedIndex matches only while those values run 0, 1, 2 and
			// on, with no gaps.
			foreach (TotalRowsPreset.DefaultPreset preset in Enum.GetValues(typeof(TotalRowsPreset.DefaultPreset)))
				this.presetListBox.Items.Add(TotalRowsPreset.GetDefaultPresetName(preset));
			// Because the first row starts selected, pressing OK without any click still yields a
			// preset.
			this.presetListBox.SelectedIndex = 0;
			this.presetListBox.DoubleClick += delegate { this.DialogResult = DialogResult.OK; };

			this.btnOK.SetBounds(120, 150, 75, 23);
			this.btnOK.Text = "OK";
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnCancel.SetBounds(201, 150, 75, 23);
			this.btnCancel.DialogResult = DialogResult.Cancel;

			this.ClientSize = new System.Drawing.Size(284, 181);
			this.Controls.Add(this.presetListBox);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
		}

		/// <summary>
		/// A new copy of the chosen built-in layout, or null when nothing is selected.
		/// </summary>
		public TotalRowsPreset SelectedPreset
		{
			get
			{
				// Each read calls a factory, so two reads give two separate objects. An index that
				// matches no listed case returns null.
				switch ((TotalRowsPreset.DefaultPreset)this.presetListBox.SelectedIndex)
				{
					case TotalRowsPreset.DefaultPreset.Simple:
						return TotalRowsPreset.CreateSimplePreset();
					case TotalRowsPreset.DefaultPreset.SimpleStamp:
						return TotalRowsPreset.CreateSimpleBolloPreset();
					case TotalRowsPreset.DefaultPreset.SimpleRitenuta:
						return TotalRowsPreset.CreateSimpleRitenutaPreset();
					case TotalRowsPreset.DefaultPreset.SimpleStampAndRitenuta:
						return TotalRowsPreset.CreateSimpleStampRitenutaPreset();
					case TotalRowsPreset.DefaultPreset.VatByTask:
						return TotalRowsPreset.CreateVatByTaskPreset();
					case TotalRowsPreset.DefaultPreset.VatByTaskStamp:
						return TotalRowsPreset.CreateVatByTaskStampPreset();
					case TotalRowsPreset.DefaultPreset.NoExemption:
						return TotalRowsPreset.CreateNoExemptionPreset();
					default:
						return null;
				}
			}
		}
	}
}
