/*
 * Date cell that edits through a DateTimePicker-based control and stores either a DateTime or
 * DBNull. When editing starts, InitializeEditingControl copies the cell value into the control and
 * applies the owning column's settings: a date-and-time or date-only format, and a checkbox when
 * empty values are allowed. When editing ends, strings go through the base parser and any other
 * formatted value becomes DBNull.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace Brividor.DorriVio
{
    public class DataGridViewDateTimeCell : DataGridViewTextBoxCell
    {

        public DataGridViewDateTimeCell()
            : base()
        {
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue,
                dataGridViewCellStyle);
            DataGridViewDateTimeEditingControl ctl =
                DataGridView.EditingControl as DataGridViewDateTimeEditingControl;

            // Null or DBNull unchecks the picker; a string is parsed to a DateTime, any other value
            // must be a DateTime.
            ctl.CellValue = Value is string ? (object)DateTime.Parse((string)Value) : Value;
            DataGridViewDateTimeColumn col = (DataGridViewDateTimeColumn)OwningColumn;
            // "g" shows the general date with short time and "d" only the short date, matching the
            // column's display format.
            if (col.UseTimeToo)
                ctl.CustomFormat = "g";
            else
                ctl.CustomFormat = "d";

            ctl.Format = DateTimePickerFormat.Custom;
            // With the checkbox shown, the user can uncheck the picker, which makes the control
            // report DBNull.
            if (col.Nullable)
                ctl.ShowCheckBox = true;
            else
                ctl.ShowCheckBox = false;
        }

        public override object ParseFormattedValue(object formattedValue,
            DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter,
            TypeConverter valueTypeConverter)
        {
            if (formattedValue is string)
                return base.ParseFormattedValue(formattedValue, cellStyle,
                    formattedValueTypeConverter, valueTypeConverter);

            // An unchecked picker returns DBNull as its formatted value, which arrives here and is
            // stored as DBNull.
            return DBNull.Value;
        }

        public override Type EditType
        {
            get
            {
                return typeof(DataGridViewDateTimeEditingControl);
            }
        }

        public override object DefaultNewRowValue
        {
            get
            {
                return DateTime.Now;
            }
        }

        public override Type ValueType
        {
            get
            {
                // Declared as object so the cell value can be a DateTime or DBNull.
                return typeof(object);
            }
        }
    }
}
