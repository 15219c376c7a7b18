// Stand-in for Word's object model (Microsoft.Office.Interop.Word): Word is a host program that
// cannot be had here. Only the members the project calls (WordHelper.UpdateAllFields walks an
// open document). Collections hold what is put in them; calls that need Word throw.
using System;
using System.Collections.Generic;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// Imitates Word's document tree with plain lists that the caller fills, zero-based unlike
    /// Word's one-based collections, so a document can be walked without Word. Updating fields or a
    /// table of contents, or selecting a range, throws instead.
    /// </summary>
    public enum WdViewType
    {
        wdNormalView = 1,
        wdMasterView = 5,
        wdPrintView = 3,
        wdPrintPreview = 4
    }

    public class Document
    {
        public List<Range> StoryRanges { get; } = new List<Range>();
        public List<TableOfContents> TablesOfContents { get; } = new List<TableOfContents>();
        public List<Section> Sections { get; } = new List<Section>();
        public List<Shape> Shapes { get; } = new List<Shape>();
        public List<Range> Sentences { get; } = new List<Range>();
        public Application Application { get; set; }
    }

    public class Application
    {
        public Window ActiveWindow { get; set; }
    }

    public class Window
    {
        public View View { get; set; }
    }

    public class View
    {
        public WdViewType Type { get; set; }
    }

    public class Range
    {
        public Fields Fields { get; } = new Fields();
        public List<Shape> ShapeRange { get; } = new List<Shape>();

        public void Select()
        {
            throw new InvalidOperationException("Word is not available.");
        }
    }

    public class Fields
    {
        public int Update()
        {
            throw new InvalidOperationException("Word is not available.");
        }
    }

    public class TableOfContents
    {
        public void Update()
        {
            throw new InvalidOperationException("Word is not available.");
        }
    }

    public class Section
    {
        public List<HeaderFooter> Footers { get; } = new List<HeaderFooter>();
        public List<HeaderFooter> Headers { get; } = new List<HeaderFooter>();
    }

    public class HeaderFooter
    {
        public Range Range { get; set; }
    }

    public class Shape
    {
        public MsoShapeType Type { get; set; }
        public TextFrame TextFrame { get; set; }
    }

    public class TextFrame
    {
        public int HasText { get; set; }
        public Range TextRange { get; set; }
    }
}
