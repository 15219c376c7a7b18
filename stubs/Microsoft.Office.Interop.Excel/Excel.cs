// Stand-in for Excel's object model (Microsoft.Office.Interop.Excel): Excel is a host program
// that cannot be had here. Only the members the project calls. Starting Excel throws, as it does
// on a machine without Office, so the callers take their "Excel not available" paths.
using System;
using System.Collections.Generic;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Imitates the Excel automation types just far enough for callers to compile. Constructing
    /// Application throws a COMException, as creating the COM object does where Excel is not
    /// registered, so no workbook is ever reached. The other members are plain stored properties or
    /// throw the same exception.
    /// </summary>
    public enum XlPlatform
    {
        xlMacintosh = 1,
        xlWindows = 2,
        xlMSDOS = 3
    }

    public enum XlWBATemplate
    {
        xlWBATChart = -4109,
        xlWBATWorksheet = -4167
    }

    public class Application
    {
        public Application()
        {
            throw new System.Runtime.InteropServices.COMException("Excel is not installed.");
        }

        public LanguageSettings LanguageSettings { get; set; }
        public bool Visible { get; set; }
        public bool Interactive { get; set; }
        public bool ScreenUpdating { get; set; }
        public Workbooks Workbooks { get; set; }
    }

    public class ApplicationClass : Application
    {
    }

    public class Workbooks
    {
        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
            object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter,
            object Editable, object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
        {
            throw new System.Runtime.InteropServices.COMException("Excel is not installed.");
        }

        public Workbook Add(object Template)
        {
            throw new System.Runtime.InteropServices.COMException("Excel is not installed.");
        }
    }

    public class Workbook
    {
        public Sheets Worksheets { get; set; }
    }

    public class Sheets
    {
        public int Count { get; set; }

        public object this[object index]
        {
            get { throw new System.Runtime.InteropServices.COMException("Excel is not installed."); }
        }

        public object Add()
        {
            throw new System.Runtime.InteropServices.COMException("Excel is not installed.");
        }
    }

    public class _Worksheet
    {
        public Range Cells { get; set; }
        public Range UsedRange { get; set; }

        public Range get_Range(object Cell1, object Cell2)
        {
            throw new System.Runtime.InteropServices.COMException("Excel is not installed.");
        }

        /// <summary>
        /// Does nothing here, where Excel would make the sheet the active one.
        /// </summary>
        public void Activate()
        {
        }
    }

    public class Worksheet : _Worksheet
    {
    }

    public class Range
    {
        public object Value2 { get; set; }
        public object NumberFormat { get; set; }
        public Range EntireColumn { get; set; }
        public Range Rows { get; set; }
        public Range Columns { get; set; }
        public int Count { get; set; }
        public Font Font { get; set; }

        public object this[object RowIndex, object ColumnIndex]
        {
            get { throw new System.Runtime.InteropServices.COMException("Excel is not installed."); }
            set { throw new System.Runtime.InteropServices.COMException("Excel is not installed."); }
        }

        public object AutoFit()
        {
            throw new System.Runtime.InteropServices.COMException("Excel is not installed.");
        }
    }

    public class Font
    {
        public object Bold { get; set; }
    }
}
