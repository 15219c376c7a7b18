using System;
using System.Windows.Forms;
using System.Drawing;

namespace Brividor.DorriVio
{
    /// <summary>
    /// Checked state of the picker represents "has a value"; unchecked means an empty cell.
    /// </summary>
    class DataGridViewDateTimeEditingControl : DateTimePicker, IDataGridViewEditingControl
    {
        private DataGridView dataGridView;
        private int rowIndex;
        private bool valueChanged = false;

        public DataGridViewDateTimeEditingControl()
            : base()
        {
            // Defaults only; InitializeEditingControl switches to a custom "g" or "d" format and
            // sets the checkbox per column.
            this.Format = DateTimePickerFormat.Short;
            this.ShowCheckBox = true;
        }

        #region Implementation of IDataGridViewEditingControl

        /// <summary>
        /// Gets or sets the formatted value of the cell.
        /// </summary>
        public object EditingControlFormattedValue
        {
            get
            {
                // Unchecked reports DBNull, which ParseFormattedValue in the cell passes through
                // as an empty value.
                if (Checked)
                {
                    switch (Format)
                    {
                        case DateTimePickerFormat.Custom:
                            // Uses the current culture, so the string round-trips through
                            // DateTime.Parse in the setter and base parsing.
                            return Value.ToString(this.CustomFormat);
                        case DateTimePickerFormat.Long:
                            return Value.ToLongDateString();
                        case DateTimePickerFormat.Short:
                            return Value.ToShortDateString();
                        case DateTimePickerFormat.Time:
                            return Value.TimeOfDay.ToString();
                        default:
                            return Value.ToShortDateString();
                    }
                }
                return DBNull.Value;
            }
            set
            {
                // Non-string values, such as DBNull, clear the date; an unparsable string throws
                // FormatException.
                if (value is String)
                {
                    this.CellValue = DateTime.Parse((string)value);
                }
                else
                {
                    this.Checked = false;
                }
            }
        }
        /// <summary>
        /// Returns the current value of the editing control.
        /// </summary>
        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            try
            {
                // Reading Value while formatting can throw; errors are reported to the grid as an
                // empty value.
                return EditingControlFormattedValue;
            }
            catch
            {
                return DBNull.Value;
            }
        }
        /// <summary>
        /// Prepares the editing control for display.
        /// </summary>
        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            this.Font = dataGridViewCellStyle.Font;
            this.CalendarForeColor = dataGridViewCellStyle.ForeColor;
            this.CalendarMonthBackground = dataGridViewCellStyle.BackColor;
        }
        /// <summary>
        /// Gets or sets the row index of the cell being edited.
        /// </summary>
        public int EditingControlRowIndex
        {
            get { return rowIndex; }
            set { rowIndex = value; }
        }
        /// <summary>
        /// Determines whether the specified key is a regular input key
        /// that the editing control should process or a special key that
        /// the DataGridView should process.
        /// </summary>
        public bool EditingControlWantsInputKey(Keys key,
            bool dataGridViewWantsInputKey)
        {
            // Modifier bits are masked so Shift+Left etc. also stay in the picker; all other keys,
            // including Tab and Enter, go to the grid.
            switch (key & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Up:
                case Keys.Down:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                case Keys.PageDown:
                case Keys.PageUp:
                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// Prepares the currently selected cell for editing.
        /// </summary>
        public void PrepareEditingControlForEdit(bool selectAll)
        {
        }
        /// <summary>
        /// Gets a value indicating whether the editing control must be
        /// repositioned when its value changes.
        /// </summary>
        public bool RepositionEditingControlOnValueChange
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Gets or sets the DataGridView that contains the cell.
        /// </summary>
        public DataGridView EditingControlDataGridView
        {
            get
            {
                return dataGridView;
            }
            set
            {
                dataGridView = value;
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether the editing control's value has changed.
        /// </summary>
        public bool EditingControlValueChanged
        {
            get
            {
                return valueChanged;
            }
            set
            {
                valueChanged = value;
            }
        }
        /// <summary>
        /// Gets the cursor used when the mouse pointer is over the EditingPanel 
        /// but not over the editing control.
        /// </summary>
        public Cursor EditingPanelCursor
        {
            get
            {
                return base.Cursor;
            }
        }

        #endregion
        protected override void OnValueChanged(EventArgs eventargs)
        {
            // Notify the DataGridView that the contents of the cell
            // have changed. 
            valueChanged = true;
            // The grid is set by the DataGridView before editing; a value change before that would
            // throw here.
            this.EditingControlDataGridView.NotifyCurrentCellDirty(true);
            base.OnValueChanged(eventargs);
        }
        public object CellValue {
            get
            {
                if (Checked)
                    return Value;
                return DBNull.Value;
            }
            set
            {
                // Setting Checked before Value keeps the picker enabled so the new date is shown
                // and reported.
                if (value == null || value == DBNull.Value)
                    Checked = false;
                else
                {
                    Checked = true;
                    Value = (DateTime)value;
                }
            }
           }
    }
}
