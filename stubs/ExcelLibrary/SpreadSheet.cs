// Stand-in for ExcelLibrary (ExcelLibrary.SpreadSheet, an .xls writer that no registry serves).
// Only the members the project calls. Workbooks, sheets and cells hold their data; writing the
// .xls file needs the library's own writer, which is not here, so Save throws.
using System;
using System.Collections.Generic;

namespace ExcelLibrary.SpreadSheet
{
    public class Cell
    {
        public object Value { get; set; }

        public Cell(object value)
        {
            Value = value;
        }
    }

    public class CellCollection
    {
        Dictionary<KeyValuePair<int, int>, Cell> cells = new Dictionary<KeyValuePair<int, int>, Cell>();

        public Cell this[int row, int column]
        {
            get
            {
                Cell cell;
                cells.TryGetValue(new KeyValuePair<int, int>(row, column), out cell);
                return cell;
            }
            set { cells[new KeyValuePair<int, int>(row, column)] = value; }
        }
    }

    public class Worksheet
    {
        public string Name { get; set; }
        public CellCollection Cells { get; } = new CellCollection();

        public Worksheet(string name)
        {
            Name = name;
        }
    }

    public class Workbook
    {
        public List<Worksheet> Worksheets { get; } = new List<Worksheet>();

        public void Save(string file)
        {
            throw new NotSupportedException("No .xls writer is available.");
        }
    }
}
