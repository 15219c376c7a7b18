/*
 * Shows the fields of a total-rows preset for editing and writes them back when the Preset
 * property is read. The constructor copies the preset into the controls, the handlers keep the
 * custom-heading buttons and column lists enabled to match their radio buttons, and custom
 * headings are held in each button's Tag until they are read back. Callers should read Preset only
 * after the dialog returns OK, because reading it overwrites the stored preset's fields.
 */
using System;
using System.Windows.Forms;

using Brividor.RichEditorControls;

namespace Brividor.Billing.BillingControlLibrary
{
	public partial class TotalRowsDialog : Form
	{
		private TotalRowsPreset preset;
		public TotalRowsDialog(TotalRowsPreset preset)
		{
			InitializeComponent();

			this.AcceptButton = buttonOK;
			this.CancelButton = buttonCancel;
			buttonOK.DialogResult = DialogResult.OK;
			buttonCancel.DialogResult = DialogResult.Cancel;

			this.preset = preset;

			textBoxName.Text = preset.name;
			textBoxNotes.Text = preset.Notes;
			totalRowsControl.TotalRows = preset.totalRows;

			// A non-null heading selects the custom radio button; its CheckedChanged handler then
			// sets the matching button's Enabled state.
			if(preset.FooterHeadingInfo != null)
			{
				radioButtonCustomFooterHeading.Checked = true;
				buttonCustomFooterHeading.Tag = preset.FooterHeadingInfo;
			}
			else
			{
				radioButtonDefaultFooterHeading.Checked = true;
			}

			if(preset.NotesHeadingInfo != null)
			{
				radioButtonCustomNotesHeading.Checked = true;
				buttonCustomNotesHeading.Tag = preset.NotesHeadingInfo;
			}
			else
			{
				radioButtonDefaultNotesHeading.Checked = true;
			}

			// BillColumnsToPrint is read through .Value here as well, so it is expected to be set
			// whenever BillColumnsToShow is.
			if(preset.BillColumnsToShow != null)
			{
				radioButtonSelectColumns.Checked = true;
				Array items = Enum.GetValues(typeof(BillColumnFlags));
				// List index i is matched to the i-th value from Enum.GetValues, so the designer's
				// item order must follow the enum's value order. For example, a mask holding only
				// the second enum value checks item 1 in that list.
				for(int i = 0; i < items.Length; i++)
				{
					if(Convert.ToBoolean(preset.BillColumnsToShow.Value & (BillColumnFlags)items.GetValue(i)))
					{
						checkedListBoxColumnsToShow.SetItemChecked(i, true);
					}
					if(Convert.ToBoolean(preset.BillColumnsToPrint.Value & (BillColumnFlags)items.GetValue(i)))
					{
						checkedListBoxColumnsToPrint.SetItemChecked(i, true);
					}
				}
			}

			textBoxFirstTotalRow.Text = preset.FirstTotalString;
			// Null and true both select item 0, so a null value comes back as true from the Preset
			// getter.
			if(preset.FirstTotalByAmount == null)
			{
				comboBoxFirstTotalByType.SelectedIndex = 0;
			}
			else if(preset.FirstTotalByAmount.Value == true)
			{
				comboBoxFirstTotalByType.SelectedIndex = 0;
			}
			else
			{
				comboBoxFirstTotalByType.SelectedIndex = 1;
			}
		}

		public TotalRowsPreset Preset
		{
			// Each read writes the controls' current values into the stored preset and returns it.
			get
			{
				this.preset.totalRows = totalRowsControl.TotalRows;
				this.preset.name = textBoxName.Text;
				this.preset.Notes = textBoxNotes.Text;

				if(radioButtonDefaultFooterHeading.Checked == true)
				{
					this.preset.FooterHeadingInfo = null;
				}
				else if(buttonCustomFooterHeading.Tag != null)
				{
					this.preset.FooterHeadingInfo = (Brividor.RichEditorControls.HeadingInfo)buttonCustomFooterHeading.Tag;
				}
				else
				{
					this.preset.FooterHeadingInfo = null;
				}

				if(radioButtonDefaultNotesHeading.Checked == true)
				{
					this.preset.NotesHeadingInfo = null;
				}
				else if(buttonCustomNotesHeading.Tag != null)
				{
					this.preset.NotesHeadingInfo = (Brividor.RichEditorControls.HeadingInfo)buttonCustomNotesHeading.Tag;
				}
				else
				{
					this.preset.NotesHeadingInfo = null;
				}

				if(radioButtonSelectColumns.Checked == true)
				{
					// Both masks start at zero and gain each checked item's enum value by OR. For
					// example, checking items 0 and 2 gives the first and third enum values
					// combined.
					this.preset.BillColumnsToShow = 0;
					this.preset.BillColumnsToPrint = 0;
					Array items = Enum.GetValues(typeof(BillColumnFlags));
					for(int i = 0; i < items.Length; i++)
					{
						if(checkedListBoxColumnsToShow.GetItemChecked(i) == true)
						{
							this.preset.BillColumnsToShow = this.preset.BillColumnsToShow | (BillColumnFlags)items.GetValue(i);
						}
						if(checkedListBoxColumnsToPrint.GetItemChecked(i) == true)
						{
							this.preset.BillColumnsToPrint = this.preset.BillColumnsToPrint | (BillColumnFlags)items.GetValue(i);
						}
					}
				}
				else
				{
					this.preset.BillColumnsToPrint = null;
					this.preset.BillColumnsToShow = null;
				}

				this.preset.FirstTotalString = textBoxFirstTotalRow.Text;
				if(comboBoxFirstTotalByType.SelectedIndex == 0)
				{
					this.preset.FirstTotalByAmount = true;
				}
				else
				{
					this.preset.FirstTotalByAmount = false;
				}

				return preset;
			}
		}

		/// <summary>
		/// Setting DialogResult to None cancels the close that the button's OK result would
		/// trigger, so the dialog stays open until a name is entered.
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			if(string.IsNullOrEmpty(textBoxName.Text))
			{
				MessageBox.Show(BillPrinting.ResourceStrings.GetString(60252));
				this.DialogResult = DialogResult.None;
			}
		}

		private void buttonCustomFooterHeading_Click(object sender, EventArgs e)
		{
			HeadingDetailsDialog hdlg = new HeadingDetailsDialog(buttonCustomFooterHeading.Tag as Brividor.RichEditorControls.HeadingInfo, BillPrinting.BillingStrings.FooterDetailsString);
			// The Tag changes only on OK; cancelling keeps the previous heading.
			if(hdlg.ShowDialog() == DialogResult.OK)
			{
				buttonCustomFooterHeading.Tag = hdlg.HeadingInfo;
			}
			hdlg.Dispose();
		}

		private void buttonCustomNotesHeading_Click(object sender, EventArgs e)
		{
			HeadingDetailsDialog hdlg = new HeadingDetailsDialog(buttonCustomNotesHeading.Tag as Brividor.RichEditorControls.HeadingInfo, BillPrinting.BillingStrings.NotesDetailsString);
			if(hdlg.ShowDialog() == DialogResult.OK)
			{
				buttonCustomNotesHeading.Tag = hdlg.HeadingInfo;
			}
			hdlg.Dispose();
		}

		/// <summary>
		/// Runs when the custom footer radio button changes, so the custom button is enabled only
		/// while that option is chosen.
		/// </summary>
		private void radioButtonDefaultFooterHeading_CheckedChanged(object sender, EventArgs e)
		{
			buttonCustomFooterHeading.Enabled = radioButtonCustomFooterHeading.Checked;
		}

		/// <summary>
		/// Runs when the custom notes radio button changes and enables its button to match.
		/// </summary>
		private void radioButtonSelectColumns_CheckedChanged(object sender, EventArgs e)
		{
			buttonCustomNotesHeading.Enabled = radioButtonCustomNotesHeading.Checked;
		}

		/// <summary>
		/// Runs when the select-columns radio button changes; both lists are editable only in that
		/// mode.
		/// </summary>
		private void radioButtonAllColumns_CheckedChanged(object sender, EventArgs e)
		{
			checkedListBoxColumnsToShow.Enabled = checkedListBoxColumnsToPrint.Enabled = radioButtonSelectColumns.Checked;
		}

		private void buttonFirstTotalHint_Click(object sender, EventArgs e)
		{
			MessageBox.Show(BillPrinting.BillingStrings.FirstTotalRowHintString);
		}
	}
}
