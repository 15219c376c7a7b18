// Stand-in for PowerPoint's object model (Microsoft.Office.Interop.PowerPoint): PowerPoint is a
// host program that cannot be had here. Only the members the project calls. Starting PowerPoint
// throws, as it does on a machine without Office.
using System;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.PowerPoint
{
    /// <summary>
    /// Imitates the PowerPoint automation types only so callers compile. Constructing Application
    /// throws a COMException, as creating the COM object does where PowerPoint is not registered,
    /// so no presentation, slide or shape is ever reached. The enum holds only the blank layout.
    /// </summary>
    public enum PpSlideLayout
    {
        ppLayoutBlank = 12
    }

    public class Application
    {
        public Application()
        {
            throw new System.Runtime.InteropServices.COMException("PowerPoint is not installed.");
        }

        public int HWND { get; set; }
        public LanguageSettings LanguageSettings { get; set; }
        public MsoTriState Visible { get; set; }
        public Presentations Presentations { get; set; }
    }

    public class ApplicationClass : Application
    {
    }

    public class Presentations
    {
        public int Count { get; set; }

        public Presentation this[object index]
        {
            get { throw new System.Runtime.InteropServices.COMException("PowerPoint is not installed."); }
        }

        public Presentation Add(MsoTriState WithWindow)
        {
            throw new System.Runtime.InteropServices.COMException("PowerPoint is not installed.");
        }
    }

    public class _Presentation
    {
        public PageSetup PageSetup { get; set; }
        public Slides Slides { get; set; }
    }

    public class Presentation : _Presentation
    {
    }

    public class PageSetup
    {
        public float SlideWidth { get; set; }
        public float SlideHeight { get; set; }
    }

    public class Slides
    {
        public int Count { get; set; }

        public _Slide Add(int Index, PpSlideLayout Layout)
        {
            throw new System.Runtime.InteropServices.COMException("PowerPoint is not installed.");
        }
    }

    public class _Slide
    {
        public MsoTriState FollowMasterBackground { get; set; }
        public ShapeRange Background { get; set; }
        public Shapes Shapes { get; set; }
    }

    public class Shapes
    {
        public Shape AddPicture(string FileName, MsoTriState LinkToFile, MsoTriState SaveWithDocument, float Left, float Top, float Width, float Height)
        {
            throw new System.Runtime.InteropServices.COMException("PowerPoint is not installed.");
        }

        public Shape AddTextbox(MsoTextOrientation Orientation, float Left, float Top, float Width, float Height)
        {
            throw new System.Runtime.InteropServices.COMException("PowerPoint is not installed.");
        }
    }

    public class Shape
    {
        public TextFrame TextFrame { get; set; }
    }

    public class ShapeRange
    {
        public FillFormat Fill { get; set; }
    }

    public class FillFormat
    {
        public ColorFormat ForeColor { get; set; }
    }

    public class ColorFormat
    {
        public int RGB { get; set; }
    }

    public class TextFrame
    {
        public TextRange TextRange { get; set; }
    }

    public class TextRange
    {
        public string Text { get; set; }
        public Font Font { get; set; }
    }

    public class Font
    {
        public MsoTriState Bold { get; set; }
        public MsoTriState Italic { get; set; }
        public MsoTriState Underline { get; set; }
        public string Name { get; set; }
        public float Size { get; set; }
    }
}
