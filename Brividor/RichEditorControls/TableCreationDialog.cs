/*
 * RTFTableSetting carries a table layout. TableCreationDialog collects the layout through three
 * bounded numeric boxes and a borders check box. Each read of TableSettings builds a new
 * RTFTableSetting, converting the width from millimetres to twips.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Brividor.RichEditorControls
{
	/// <summary>
	/// Layout of a table to append to the editor: rows, columns, column width (twips) and borders.
	/// </summary>
	public class RTFTableSetting
	{
		public int Rows = 2;
		public int Columns = 2;
		/// <summary>
		/// The dialog's getter always overwrites this default.
		/// </summary>
		public int ColumnWidth = 2000;
		public bool Borders = true;
	}

	/// <summary>
	/// Asks for the rows, columns, column width and borders of a new table.
	/// </summary>
	public class TableCreationDialog : Form
	{
		private NumericUpDown numRows;
		private NumericUpDown numColumns;
		private NumericUpDown numColumnWidth;
		private CheckBox chkBorders;
		private Button btnOk;
		private Button btnCancel;

		public TableCreationDialog()
		{
			InitializeComponent();
		}

		public RTFTableSetting TableSettings
		{
			get
			{
				RTFTableSetting setting = new RTFTableSetting();
				setting.Rows = (int)numRows.Value;
				setting.Columns = (int)numColumns.Value;
				// millimeters to twips
				setting.ColumnWidth = (int)Math.Round((double)numColumnWidth.Value * 1440 / 25.4);
				setting.Borders = chkBorders.Checked;
				return setting;
			}
		}

		private void InitializeComponent()
		{
			this.numRows = new NumericUpDown();
			this.numColumns = new NumericUpDown();
			this.numColumnWidth = new NumericUpDown();
			this.chkBorders = new CheckBox();
			this.btnOk = new Button();
			this.btnCancel = new Button();
			this.numRows.Location = new Point(12, 12);
			this.numRows.Minimum = 1;
			this.numRows.Maximum = 100;
			this.numRows.Value = 2;
			this.numColumns.Location = new Point(12, 40);
			this.numColumns.Minimum = 1;
			this.numColumns.Maximum = 20;
			this.numColumns.Value = 2;
			this.numColumnWidth.Location = new Point(12, 68);
			this.numColumnWidth.Minimum = 5;
			this.numColumnWidth.Maximum = 200;
			this.numColumnWidth.Value = 35;
			this.chkBorders.Location = new Point(12, 96);
			this.chkBorders.Checked = true;
			this.btnOk.Location = new Point(12, 128);
			this.btnOk.DialogResult = DialogResult.OK;
			this.btnCancel.Location = new Point(100, 128);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.AcceptButton = this.btnOk;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(200, 164);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Controls.AddRange(new Control[] { numRows, numColumns, numColumnWidth, chkBorders, btnOk, btnCancel });
		}
	}
}
