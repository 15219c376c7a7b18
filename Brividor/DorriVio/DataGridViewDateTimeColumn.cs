/*
 * Grid column for date cells that carries two settings each cell reads when editing begins:
 * whether values may be empty and whether time is shown with the date.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Design;

namespace Brividor.DorriVio
{
    public class DataGridViewDateTimeColumn : DataGridViewColumn
    {
        private bool nullable;
        private bool useTimeToo;

        public DataGridViewDateTimeColumn()
            : base()
        {
            CellTemplate = new DataGridViewDateTimeCell();
        }

        public bool Nullable
        {
            get { return nullable; }
            set
            {
                nullable = value;
            }
        }

        public bool UseTimeToo
        {
            get { return useTimeToo; }
            set
            {
                useTimeToo = value;

                // The display format is kept in step with the editor's custom format, "g" or "d".
                if (useTimeToo)
                    this.DefaultCellStyle.Format = "g";
                else
                    this.DefaultCellStyle.Format = "d";
            }
        }

        public override object Clone()
        {
            // Copies both settings onto the clone; any failure is rethrown as a general exception.
            DataGridViewDateTimeColumn c = base.Clone() as DataGridViewDateTimeColumn;
            try
            {
                c.Nullable = Nullable;
                c.UseTimeToo = UseTimeToo;
            }
            catch { throw new Exception("Could not set the new datagridviewdatetimecolumn properties!"); }
            return c;
        }
    }
}
