using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Brividor.VelriTra.Office
{
    /// <summary>
    /// One entry per column of the source data, kept in the options' Columns list.
    /// </summary>
    [Serializable]
    public class ImportExportColumn
    {
        /// <summary>
        /// This property stores the exact column index from the original data, so that we can exclude 
        /// and include columns as we see fit, but still display data froim the right source column position
        /// </summary>
        public int originalPosition;
        /// <summary>
        /// You should check this data before using it to see if it is included/"checked" or not
        /// </summary>
        public bool useMe;

    }
    /// <summary>
    /// Options shared by import and export. The default separator is the two characters backslash
    /// and t, not a tab character.
    /// </summary>
    [Serializable]
    public class ImportExportOptions:ICloneable
    {
        bool firstRowIsHeader = false;
        string separator = "\\t";
        ImportExportMode mode = ImportExportMode.Excel;
        List<ImportExportColumn> columns = new List<ImportExportColumn>();
        bool convertToUppercase = false;

        /// <summary>
        /// This property stores CSV strings in quotes always
        /// </summary>
        public bool CSVUseQuotesForStrings { get; set; }
        /// <summary>
        /// This property preserves New Lines and Carriage returns by replacing them with space if set to false
        /// </summary>
        public bool CSVPreserveNewLines { get; set; }

        public string Separator
        {
            get { return separator; }
            set { separator = value; }
        }
        public ImportExportMode Mode
        {
            get { return mode; }
            set { mode = value; }
        }
       public List<ImportExportColumn> Columns
        {
            get { return columns; }
            set { columns = value; }
        }
        public bool ConvertToUppercase
        {
            get { return convertToUppercase; }
            set { convertToUppercase = value; }
        }


        public ImportExportOptions() { }
        public ImportExportOptions(ImportExportMode mode)
        {
            this.mode = mode;
        }

        /// <summary>
        /// Counts the columns whose useMe is set. Unchecked columns are not counted.
        /// </summary>
        public int ColumnCountToExport
        {
            get
            {
                int connecteds = 0;
                foreach (ImportExportColumn col in columns)
                {
                    if (col.useMe)
                    {
                        switch (1)
                        {
                            default: connecteds++;
                                break;
                        }
                    }
                }
                return connecteds;
            }
        }

        /// <summary>
        /// Returns the source positions of the checked columns, in the order of the Columns list
        /// rather than sorted.
        /// </summary>
        public List<int> ColumnIndexesToExport
        {
            get
            {
                List<int> columnIndexes = new List<int>();
                foreach (ImportExportColumn col in columns)
                {
                    if (col.useMe)
                        columnIndexes.Add(col.originalPosition);
                }
                return columnIndexes;
            }
        }

        public bool FirstRowIsHeader
        {
            get
            {
                return firstRowIsHeader;
            }
            set
            {
                firstRowIsHeader = value;
            }
        }

        /// <summary>
        /// Not set anywhere in this class, so it defaults to 0.
        /// </summary>
        public int SplitByColumnIndex { get; set; }

        /// <summary>
        /// This is a shallow copy. The clone shares the same Columns list and the same
        /// ImportExportColumn objects, so changing useMe on either copy affects both.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

    }
}
