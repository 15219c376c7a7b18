/*
 * Shows an image in a scrollable panel and lets the user pan, zoom by wheel, keys or a dragged
 * rectangle, measure lengths in millimetres, overlay a grid, and change brightness, contrast and
 * gamma. The Image setter keeps a private clone in _image as the only source for rendering.
 * PositionModeChanged scales that clone by _imageZoomFactor into _cachedResizedImage, applies the
 * track bar colour settings, swaps the result into the PictureBox and, when asked, recentres the
 * scroll position on a focus point. Mouse handlers run a small state machine over _lbtPressed,
 * _isZooming, _isMeasuring and _selectRect, and DoPaint draws the overlays both on screen and for
 * printing. Keyboard shortcuts, toolbar items and context menu items all call the same zoom, mode
 * and save methods, and ApplyViewParameters refreshes the value labels after each change.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Diagnostics;
using System.ComponentModel;
using System.Drawing.Imaging;
using Brividor.ImageToolsLibrary.Misc;
using Brividor.ImageToolsLibrary.ImageMetadata;
using System.IO;
using Brividor.ImageToolsLibrary;
using App.Lookup;

namespace Brividor.ImageToolsLibrary
{
    public partial class PicturePanel : UserControl
    {
        #region ...Move-Scroll / WinApi

        /// <summary>
        /// Sends native scroll messages to the scroller's window handle, so keyboard and thumb
        /// scrolling go through the standard Win32 scroll bar handling rather than setting
        /// positions directly.
        /// </summary>
        [DllImport("user32.dll")]
        static extern int SendMessage(IntPtr hWnd, int wMsg, int wParam, IntPtr lParam);
        /// <summary>
        /// Win32 message ids and SB_ request codes for scroll messages. SB_LINELEFT and SB_LINEUP
        /// share the value 0 because WM_HSCROLL and WM_VSCROLL read the same code along different
        /// axes.
        /// </summary>
        const int WM_VSCROLL = 0x115;
        const int WM_HSCROLL = 0x114;
        const int SB_HORZ = 0x0;
        const int SB_VERT = 0x1;
        const int SB_CTL = 0x2;
        const int SB_BOTH = 0x3;
        const int SB_LINELEFT = 0x0;
        const int SB_LINERIGHT = 0x1;
        const int SB_PAGELEFT = 0x2;
        const int SB_PAGERIGHT = 0x3;
        const int SB_LINEUP = 0x0;
        const int SB_LINEDOWN = 0x1;
        const int SB_PAGEUP = 0x2;
        const int SB_PAGEDOWN = 0x3;
        const int SB_THUMBPOSITION = 0x4;
        const int SB_THUMBTRACK = 0x5;
        const int SB_TOP = 0x6;
        const int SB_LEFT = 0x6;
        const int SB_BOTTOM = 0x7;
        const int SB_RIGHT = 0x7;
        const int SB_ENDSCROLL = 0x8;
        const int WM_SETREDRAW = 0xB;

        /// <summary>
        /// Reads the native position of the scroller's horizontal or vertical bar, chosen by
        /// SB_HORZ or SB_VERT.
        /// </summary>
        [DllImport("user32.dll")]
        static extern int GetScrollPos(IntPtr hWnd, int nBar);

        [DllImport("user32.dll")]
        static extern int SetScrollPos(IntPtr hWnd, int nBar, int nPos, int redraw);

        [DllImport("user32.dll")]
        static extern short GetKeyState(int nVirtKey);
        #endregion

        #region ...Fields
        /// <summary>
        /// Current mouse tool. It decides the cursor, what mouse down, move and up do, and what
        /// DoPaint draws. Panning is the start value.
        /// </summary>
        CursorMode _cursorMode = CursorMode.Panning;
        /// <summary>
        /// Set between a left-button down and the next mouse up in panning mode. While it is set,
        /// MouseMove drags the view and SetCursor shows the closed hand.
        /// </summary>
        bool _lbtPressed = false;
        /// <summary>
        /// Set while a zoom rectangle is being dragged and cleared on mouse up. The finished
        /// _selectRect stays, so a later click inside it applies the zoom.
        /// </summary>
        bool _isZooming = false;
        /// <summary>
        /// Set while a measure line is being dragged. DoPaint then draws the live line from
        /// _pbxMouseKeyDownPoint to _pbxMouseKeyUpPoint.
        /// </summary>
        bool _isMeasuring = false;
        string _description;
        /// <summary>
        /// Caller-supplied property list. Null means SetImageProperties falls back to the image
        /// metadata. The list is kept so that setting Description can rebuild the view with the
        /// same source.
        /// </summary>
        Dictionary<string, string> _imageProperties = null;

        /// <summary>
        /// When true, the wheel over the scroller zooms instead of scrolling. The W key and both
        /// blind mode menu items change it.
        /// </summary>
        bool _allowMouseWeelZoom = true;
        /// <summary>
        /// Scale of the displayed bitmap relative to _image in AutoSize mode. In fit mode the
        /// PictureBox scales the image itself, and CurrentZoomFactor uses AutoZoomFactor instead of
        /// this value.
        /// </summary>
        double _imageZoomFactor = 1.0;
        /// <summary>
        /// Upper zoom limit from GetMaxZoomFactor, recomputed each time a new image is set.
        /// </summary>
        double _maxZoomFactor = 1.0;
        /// <summary>
        /// Dots per millimetre used for mm readouts and grid spacing. A calibration line in
        /// actionBitmap may overwrite it.
        /// </summary>
        double _dotsPerMm = 0.0;
        /// <summary>
        /// The resolution-derived or caller-set dots per millimetre. _measureDirectOff_Click copies
        /// it back into _dotsPerMm after a calibration.
        /// </summary>
        double _currentDotsPerMm = 0.0;
        /// <summary>
        /// Number of millimetres the next calibration line stands for, parsed from the Tag of a
        /// measureDirect menu item.
        /// </summary>
        int _magnifyingFactor = 1;


        /// <summary>
        /// Finished measure lines, each a two-point array in displayed bitmap coordinates. The list
        /// is cleared on zoom, size mode change and new image, because stored points would no
        /// longer match the picture.
        /// </summary>
        List<Point[]> _measurePoints = new List<Point[]>();
        /// <summary>
        /// Grid spacing in millimetres. Zero turns the grid off.
        /// </summary>
        double _desiredDotsSpacing = 0.0;
        /// <summary>
        /// Calibration flag. While true, the next measure line sets _dotsPerMm through actionBitmap
        /// instead of being stored, and labels show pixels rather than mm.
        /// </summary>
        bool _showMeasureFrom1mmFixed = false;
        /// <summary>
        /// Private clone of the caller's image, used as the source for every rescale. It is
        /// disposed when replaced and when the control is disposed.
        /// </summary>
        Image _image = null;

        Pen _aroundAreaBorderPen = null;
        Brush _aroundAreaInnerBrush = null;
        Pen _measurePen = null;
        Pen _grid_pen = null;

        /// <summary>
        /// Flips on each thumb-track scroll event. When it is false the handler sends a
        /// thumb-position message and sets it; the next thumb-track event only clears it. Messages
        /// are therefore sent on every other event.
        /// </summary>
        bool _ignorNextCallFrom_scrollBmp;
        /// <summary>
        /// While false, the track bar handlers return at once. ResetViewControl clears it while
        /// zeroing the three bars, so zeroing them triggers no rendering.
        /// </summary>
        bool _imageIsInternalChanging = true;

        /// <summary>
        /// Colour settings recomputed from the track bars in PositionModeChanged on every call. The
        /// start values here are overwritten before they are read.
        /// </summary>
        float _brightnessValue = 1f;
        float _contrastValue = 1f;
        float _gammaValue = 1f;

        /// <summary>
        /// Created in the constructor and disposed in PicturePanel_Disposed, so they exist only
        /// outside design mode.
        /// </summary>
        Cursor _zoomCursor;
        Cursor _handClosedCursor;
        Cursor _handOpenCursor;

        /// <summary>
        /// In zooming mode this is the dragged or pending zoom area. In measuring mode it is the
        /// bounding box of the current line. DoPaint draws measure lines only while it is not
        /// empty.
        /// </summary>
        Rectangle _selectRect = Rectangle.Empty;
        /// <summary>
        /// Mouse-down point in PictureBox coordinates. It anchors the panning delta, the zoom
        /// rectangle corner and the start of a measure line.
        /// </summary>
        Point _pbxMouseKeyDownPoint;
        /// <summary>
        /// Latest mouse point during a zoom or measure drag, used as the end of the live measure
        /// line.
        /// </summary>
        Point _pbxMouseKeyUpPoint;

        /// <summary>
        /// Raised with null EventArgs by both edit menu items and by Ctrl+E.
        /// </summary>
        public event EventHandler EditImage;

        #endregion

        #region ...Init / Dispose
        /// <summary>
        /// Initializes a new instance of the <see cref="PicturePanel"/> class.
        /// </summary>
        public PicturePanel()
        {
            // Runs first because every later step touches controls that the designer code creates.
            InitializeComponent();
            // This DesignMode is the process-name property declared further down, not the
            // component one. In that case only designer controls are built, with no pens, cursors
            // or wheel hook.
            if (DesignMode)
            {
            }
            else
            {
                // The wheel handler returns false after it zooms and true when wheel zoom is off,
                // so the panel can tell the two cases apart.
                _scroller.MouseWheel += new MouseWheelHandler(picturePanel_MouseWeelOver);
                // Overlay drawing tools: a dotted gray border and a blue fill with alpha 50 for
                // the zoom rectangle, a yellow measure pen with a square start and arrow end, and
                // a half-transparent gray grid pen.
                _aroundAreaBorderPen = new Pen(Color.Gray, 1);
                _aroundAreaBorderPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                _aroundAreaInnerBrush = new SolidBrush(Color.FromArgb(50, Color.Blue));
                _measurePen = new Pen(Color.Yellow, 1);
                _grid_pen = new Pen(Color.FromArgb(125, Color.Gray), 1);
                _measurePen.StartCap = System.Drawing.Drawing2D.LineCap.SquareAnchor;
                _measurePen.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
                // All pens, brushes, cursors and the image clone are released in this handler, so
                // it must be wired whenever they are created.
                this.Disposed += new EventHandler(PicturePanel_Disposed);
                // The cursors are built from embedded byte arrays wrapped in memory streams.
                using (MemoryStream ms = new MemoryStream(DisplayResources.Hand_Grab_Closed))
                {
                    _handClosedCursor = new Cursor(ms);
                }
                using (MemoryStream ms = new MemoryStream(DisplayResources.Hand_Grab_Open))
                {
                    _handOpenCursor = new Cursor(ms);
                }

                // The zoom cursor comes from ColourCursorHelper using a packed resource name.
                _zoomCursor = ColourCursorHelper.GetColourCursorFromFile(ResourceStrings.ReadPackedString(4612));
                // _cursorMode still holds Panning here, so this shows the open hand cursor.
                SetCursor();

                // Starts in AutoSize mode with the properties list hidden, and fills the value
                // labels before any image is set.
                SetPictureSizeMode(false);
                splitContainer_properties.Panel2Collapsed = true;
                ApplyViewParameters();
            }
        }

        void PicturePanel_Disposed(object sender, EventArgs e)
        {
            if (_image != null) _image.Dispose();

            _zoomCursor.Dispose();
            _handClosedCursor.Dispose();
            _handOpenCursor.Dispose();

            _aroundAreaInnerBrush.Dispose();
            _aroundAreaBorderPen.Dispose();
            _measurePen.Dispose();
            _grid_pen.Dispose();
        }

        /// <summary>
        /// Gets the PictureBox control wich is contained in the PicturePanel control
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public PictureBox PictureBox
        {
            get { return _pbx_picture; }
        }
        #endregion
        #region ...Helper Properties

        /// <summary>
        /// Sets and gets the information in connection with the showing image. Convenience property
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Description
        {
            get { return _description; }
            set 
            {
                // Rebuilds the property list so the new description row appears. It passes the
                // stored list, so either the caller's properties or the metadata fallback is used
                // again.
                _description = value;
                SetImageProperties(_imageProperties);
            }
        }
        /// <summary>
        /// Sets and gets the physical dots of per millimeter of the showing image 
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double DotsPerMm
        {
            get { return _dotsPerMm; }
            set
            {
                // Sets both the working and the restore value. Because the Image setter overwrites
                // both from the image resolution, a caller must set this after Image for it to
                // last.
                _dotsPerMm = _currentDotsPerMm = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public double ZoomFactor
        {
            get { return _imageZoomFactor; }
            set
            {
                // Does nothing without a displayed image, and ChangeZoom also refuses to act in
                // fit mode.
                if (_pbx_picture.Image != null)
                    ChangeZoom(value);
            }
        }

        public double AutoZoomFactor
        {
            get
            {
                // Returns the scale at which the whole image fits the PictureBox, taking the
                // smaller of the width and height ratios. Example: box 800x600, image 1600x900
                // gives 0.5 and 0.667, so 0.5 is returned.
                if (_image == null)
                    return 1.0;
                double xZoomToFitWholeImage = (double)_pbx_picture.Width / (double)_image.Width;
                double yZoomToFitWholeImage = (double)_pbx_picture.Height / (double)_image.Height;
                if (xZoomToFitWholeImage > yZoomToFitWholeImage)
                    return yZoomToFitWholeImage;
                return xZoomToFitWholeImage;
            }
        }

        public double CurrentZoomFactor
        {
            get
            {
                // In fit mode the PictureBox scales the image itself, so the effective factor is
                // AutoZoomFactor. Otherwise the bitmap has already been scaled by
                // _imageZoomFactor.
                if (_pbx_picture.SizeMode == PictureBoxSizeMode.Zoom)
                    return AutoZoomFactor;
                return _imageZoomFactor;
            }
        }

        public double MaxZoomFactor
        {
            get { return _maxZoomFactor; }
        }

        

        /// <summary>
        /// Sets and gets the image wich is showing in the PicturePanel
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Image Image
        {
            get { return _image; }
            // A clone of the caller's image goes into the PictureBox, while another clone is kept
            // in _image as the source for every rescale. The previous clone is disposed before it
            // is replaced.
            set
            {
                // The PictureBox gets its own clone, and a second clone goes into _image below, so
                // the caller keeps ownership of the object it passed in.
                _pbx_picture.Image = value != null ? (Image)value.Clone() : null;
                // Resolution is cleared and then read again from the new image by SetResolution.
                // Without an image both stay 0.
                _currentDotsPerMm = _dotsPerMm = 0.0;
                // Old measure lines refer to the previous picture's coordinates.
                _measurePoints.Clear();
                // In AutoSize mode the view goes back to the top-left corner for the new image.
                if (!FitImageToSize) FromTop();
                if (_image != null) _image.Dispose();
                // The cached scaled copy belongs to the old image. Setting it to null forces the
                // next PositionModeChanged to rebuild it.
                if (_cachedResizedImage != null) _cachedResizedImage.Dispose();
                _cachedResizedImage = null;
                if (value != null)
                {
                    _image = (Image)value.Clone();
                    // The zoom is reset to 1, and the limit is computed from the new image's pixel
                    // count.
                    _imageZoomFactor = 1.0;
                    _maxZoomFactor = GetMaxZoomFactor(value);
                    SetResolution(_image);
                    // The slider panel is enabled only while there is an image. The slider
                    // handlers rely on this because they read the displayed image's size.
                    pnl_viewParameter.Enabled = true;
                }
                else
                {
                    _image = null;
                    pnl_viewParameter.Enabled = false;
                }
                // Passing false zeroes the sliders and updates the labels without rendering, so
                // the unscaled clone stays on display until the next zoom or slider change.
                ResetViewControl(false);
                _pbx_picture.SendToBack();
            }
        }

        /// <summary>
        /// Gets the zoomed me first the zoomed image is because of the synchronization of the image and direct drawings
        /// with the mouse necessary. We stay with the solution that we show first the zoomed image.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Image ZoomedImage
        {
            get 
            {
                // Returns the displayed bitmap, which is zoomed and colour-adjusted. The Image
                // property returns the untouched source clone instead.
                return _pbx_picture.Image;
            }
        }

        /// <summary>
        /// Sets and gets the CusorMode (Panning, Zooming and Measuring) of mouse in the PicturePanel
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CursorMode ImageCursorMode
        {
            get { return _cursorMode; }
            set
            {
                SetImageCursorMode(value);
            }
        }

        public bool EditorCommandEnabled
        {
            // Affects only the context menu edit item. The toolbar edit item and Ctrl+E keep
            // working either way.
            get { return _cmn_edit.Enabled; }
            set { _cmn_edit.Enabled = value; }
        }
        #endregion
        #region -SetImageCursorMode(CursorMode mode)- setzt den CursorMode
        private void SetImageCursorMode(CursorMode mode)
        {
            // Switching modes drops a pending zoom rectangle and all measure lines, but only when
            // _selectRect is not empty.
            _cursorMode = mode;
            if (_selectRect != Rectangle.Empty)
            {
                _measurePoints.Clear();
                _selectRect = Rectangle.Empty;
                _pbx_picture.Invalidate();
            }
            // Only the context menu items get check marks here; the toolbar mode items are left as
            // they are.
            _mnu_panningMode.Checked = _mnu_zoomingMode.Checked = _mnu_measuringMode.Checked = false;
            switch (_cursorMode)
            {
                case CursorMode.Panning:
                    _mnu_panningMode.Checked = true;
                    break;
                case CursorMode.Zooming:
                    _mnu_zoomingMode.Checked = true;
                    break;
                case CursorMode.Measuring:
                    _mnu_measuringMode.Checked = true;
                    break;
            }
            SetCursor();
        }
        #endregion
        #region -SetCursor()- setzt den CursorMode
        public void SetCursor()
        {
            // Panning shows an open or closed hand depending on the button. Zooming shows the zoom
            // cursor only when a finished rectangle is waiting for a click, and an arrow
            // otherwise. Measuring shows a cross.
            switch (_cursorMode)
            {
                case CursorMode.Panning:
                    if (_lbtPressed)
                        _pbx_picture.Cursor = _handClosedCursor;
                    else
                        _pbx_picture.Cursor = _handOpenCursor;
                    break;
                case CursorMode.Zooming:
                    if (_selectRect.IsEmpty || _isZooming)
                        _pbx_picture.Cursor = Cursors.Arrow;
                    else
                        _pbx_picture.Cursor = _zoomCursor;
                    break;
                case CursorMode.Measuring:
                    _pbx_picture.Cursor = Cursors.Cross;
                    break;
            }
        }
        #endregion
        #region -Switch Mode()- wechselt zwischen Hand, Zoom und Measuring
        public void SwitchMode()
        {
            // Cycles Panning to Zooming to Measuring and back to Panning.
            switch (_cursorMode)
            {
                case CursorMode.Panning:
                    SetImageCursorMode(CursorMode.Zooming);
                    break;
                case CursorMode.Zooming:
                    SetImageCursorMode(CursorMode.Measuring);
                    break;
                case CursorMode.Measuring:
                    SetImageCursorMode(CursorMode.Panning);
                    break;
            }
        } 
        #endregion
        #region -MoveByCursor(MouseEventArgs e)- im Panning Mode bewegt %MouseEventArgs.Location sich die Maus
        private void MoveBmpByCursor(MouseEventArgs e)
        {
            // Turns the drag offset into scroll positions. The new left edge, negated and divided
            // by the bitmap width, is a fraction of the scroll range. Example: Left -400, down X
            // 300, now X 200 gives newLeft -500; with width and range 2000 that is 0.25, so the
            // value is 500.
            int newLeft = _pbx_picture.Left + (e.Location.X - _pbxMouseKeyDownPoint.X);
            int newTop = _pbx_picture.Top + (e.Location.Y - _pbxMouseKeyDownPoint.Y);

            double imageWeitWidthScrollRange = (double)-newLeft / (double)_pbx_picture.Image.Width;
            int toSetScrollPosX = (int)(_scroller.HorizontalScroll.Minimum + (_scroller.HorizontalScroll.Maximum - _scroller.HorizontalScroll.Minimum) * imageWeitWidthScrollRange);
            // An out-of-range position is not applied. Instead the anchor moves to the current
            // point, so dragging back starts from the edge without a jump.
            if (toSetScrollPosX >= _scroller.HorizontalScroll.Minimum && toSetScrollPosX <= _scroller.HorizontalScroll.Maximum)
                _scroller.HorizontalScroll.Value = toSetScrollPosX;
            else
                _pbxMouseKeyDownPoint.X = e.Location.X;

            // Same calculation on the vertical axis using the bitmap height and the vertical
            // scroll range.
            double imageWeitHeightScrollRange = (double)-newTop / (double)_pbx_picture.Image.Height;
            int toSetScrollPosY = (int)(_scroller.VerticalScroll.Minimum + (_scroller.VerticalScroll.Maximum - _scroller.VerticalScroll.Minimum) * imageWeitHeightScrollRange);
            if (toSetScrollPosY >= _scroller.VerticalScroll.Minimum && toSetScrollPosY <= _scroller.VerticalScroll.Maximum)
                _scroller.VerticalScroll.Value = toSetScrollPosY;
            else
                _pbxMouseKeyDownPoint.Y = e.Location.Y;
        } 
        #endregion
        #region -FromTop()- seht das Bild wieder Anzeigebereich oben links
        private void FromTop()
        {
            // Scrolls to the top-left corner, taking the minimum values from this control's own
            // scroll properties.
            _scroller.HorizontalScroll.Value = this.HorizontalScroll.Minimum;
            _scroller.VerticalScroll.Value = this.VerticalScroll.Minimum;
        }
        #endregion
        #region -Picturepanel_MouseWheel(MouseEventArgs e)- Zoom über Mousewheel
        private bool picturePanel_MouseWeelOver(MouseEventArgs e)
        {
            // A positive Delta, meaning the wheel rolled away from the user, zooms in; any other
            // value zooms out.
            if (_allowMouseWeelZoom)
            {
                if (e.Delta > 0)
                    ZoomIn();
                else
                    ZoomOut();
                return false;
            }
            return true;
        } 
        #endregion
        #region -Zooming-
        public void ChangeZoom(double newZoomFactor)
        {
            // Without an image nothing happens. In fit mode a message is shown instead, because
            // the PictureBox scaling ignores _imageZoomFactor.
            if (_pbx_picture.Image == null)
                return;
            else if (_pbx_picture.SizeMode == PictureBoxSizeMode.Zoom)
            {
                var dlgResult = MessageBox.Show(DisplayResources.NoZoomInAutoZoomString);
                return;
            }
            
            // Measure lines are dropped because their points are in the old scale.
            _measurePoints.Clear();
            // Requests above the limit are clamped. Once the factor already equals the limit,
            // further requests return without rendering. Example: limit 5.48, current 5.0, a
            // request of 6.0 sets 5.48, and the next request does nothing.
            if (newZoomFactor > _maxZoomFactor)
            {
                if (_imageZoomFactor == _maxZoomFactor)
                    return;
                newZoomFactor = _maxZoomFactor;
            }

            _imageZoomFactor = newZoomFactor;
            
            // Passing true rebuilds the scaled bitmap and recentres on the middle of the visible
            // area, then the labels are refreshed.
            PositionModeChanged(true);
            ApplyViewParameters();
        }

        private void ZoomOut()
        {
            // Refused when the displayed bitmap is under 10,000 pixels, for example 100x100, so
            // the picture cannot shrink much further.
            if (_pbx_picture.Image == null 
                || (double)(_pbx_picture.Image.Width * _pbx_picture.Image.Height) < 10000)
                return;

            // Each step multiplies by 0.8 with a floor of 0.1. Example: 1.0, then 0.8, then 0.64.
            double newZoomFactor = _imageZoomFactor * 0.8;
            if (newZoomFactor < 0.1)
                newZoomFactor = 0.1;
            ChangeZoom(newZoomFactor);
        }

        private void ZoomIn()
        {
            // Refused when the displayed bitmap is over 10,000,000 pixels. Each step multiplies by
            // 1.2, and ChangeZoom still caps the result at _maxZoomFactor.
            if (_pbx_picture.Image == null
                || (double)(_pbx_picture.Image.Width * _pbx_picture.Image.Height)  > 10000000)
                return;

            double newZoomFactor = _imageZoomFactor * 1.2;
            ChangeZoom(newZoomFactor);
        }


        public void ResetZoom()
        {
            // 1.0 is the source image size. Like any zoom, it is refused in fit mode.
            ChangeZoom(1.0);
        }

        private void DoZoomRect(Rectangle zoomAreaRect)
        {
            // Same guards as ChangeZoom. Callers only pass rectangles larger than 20x20, so the
            // divisions below cannot be by zero.
            if (_pbx_picture.Image == null)
                return;
            else if (_pbx_picture.SizeMode == PictureBoxSizeMode.Zoom)
            {
                var dlgResult = MessageBox.Show(DisplayResources.NoZoomInAutoZoomString);
                return;

            }

            double newZoomFactor;
            // The ratio of the displayed bitmap to the rectangle becomes the new _imageZoomFactor
            // directly, using the smaller axis ratio. Example: displayed 2000x1500 with a 400x500
            // rectangle gives 5 and 3, so 3 is used.
            double xZoomFactor = (double)(_pbx_picture.Image.Width) / (double)zoomAreaRect.Width;
            double yZoomFactor = (double)(_pbx_picture.Image.Height) / (double)zoomAreaRect.Height;
            if (xZoomFactor < yZoomFactor)
                newZoomFactor = xZoomFactor;
            else
                newZoomFactor = yZoomFactor;
            if (newZoomFactor > _maxZoomFactor)
            {
                if (_imageZoomFactor == _maxZoomFactor)
                {
                    // Already at the limit, so only a repaint is needed to clear the rectangle.
                    _pbx_picture.Invalidate();
                    return;
                }
                newZoomFactor = _maxZoomFactor;
            }

            _imageZoomFactor = newZoomFactor;

            ApplyViewParameters();
            // The rectangle centre is in the old displayed coordinates. PositionModeChanged turns
            // it into a fraction before it swaps the bitmap, so this call must come after the new
            // factor is set and with the old image still shown.
            Point zoomFrom = new Point(zoomAreaRect.Left + zoomAreaRect.Width / 2, zoomAreaRect.Top + zoomAreaRect.Height / 2);
            PositionModeChanged(true, zoomFrom);
        }

        /// <summary>
        /// The zoom limit is chosen so that the zoomed bitmap stays near 30,000,000 pixels. The
        /// division is done in floating point. For example, 1000x1000 gives 30, and sqrt(30) is about 5.48.
        /// </summary>
        private double GetMaxZoomFactor(Image img)
        {
            // The product is taken as long so that width times height of a large image cannot
            // overflow int.
            long imgSize = (long)img.Width * img.Height;
            return Math.Sqrt(30000000.0 / (double)imgSize);
        }
        #endregion
        #region -Other Tools-

        private void setAroundAreaBorderActions()
        {
            // Toggles wheel zoom for the W key. The context menu check is synced from this flag
            // each time the menu opens.
            _allowMouseWeelZoom = !_allowMouseWeelZoom;
        }

        private void SetResolution(Image img)
        {
            // HorizontalResolution is in dots per inch, and there are 25.4 mm per inch. Example:
            // 96 dpi gives about 3.78 dots per mm.
            var horRes = img.HorizontalResolution;
            _currentDotsPerMm = _dotsPerMm = horRes / 25.4;
        }

        /// <summary>
        /// Divides by _dotsPerMm. For example, 378 pixels at 3.78 gives 378 / 3.78 = 100.
        /// </summary>
        private double getMMfromPixel(double pixelCount)
        {
            return pixelCount / _dotsPerMm;
        }

        private double getMMLengthOfLine(Point fromPoint, Point toPoint)
        {
            // Converts a screen line to source pixels first, then to millimetres with the current
            // _dotsPerMm.
            double analogMMValue = getMMRealLengthOfLine(fromPoint, toPoint);
            return getMMfromPixel(analogMMValue);
        }

        private int getMMRealLengthOfLine(Point fromPoint, Point toPoint)
        {
            // Euclidean length in displayed pixels, truncated to int and then divided by the
            // effective zoom to give source pixels, truncated again. Example: (0,0) to (300,400)
            // at zoom 2 gives 500, then 250.
            int imgLengthX = fromPoint.X - toPoint.X;
            int imgLengthY = fromPoint.Y - toPoint.Y;
            double analogMMValue = (int)Math.Sqrt((imgLengthX * imgLengthX) + (imgLengthY * imgLengthY));
            return (int)(analogMMValue / CurrentZoomFactor);
        }

        private void _doMeasureMenu_Click(object sender, EventArgs e)
        {
            // Removes all stored measure lines and repaints.
            _measurePoints.Clear();
            _pbx_picture.Invalidate();
        }

        private void doMeasureLine(Graphics g, Point from, Point to)
        {
            // The caller's Graphics is shared with other drawing, so its quality settings are
            // saved here and restored at the end.
            var oldCompQuality = g.CompositingQuality;
            var oldSmoothingMode = g.SmoothingMode;
            g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

            g.DrawLine(_measurePen, from, to);
            PointF pnt = to;
            string rangeString;
            // In normal mode the label shows millimetres with two decimals. In calibration mode it
            // shows source pixels, because the scale is still being set.
            if (!_showMeasureFrom1mmFixed)
            {
                double length = getMMLengthOfLine(from, to);
                rangeString = length.ToString("N2") + " mm";
            } 
            else
            {
                int length = getMMRealLengthOfLine(from, to);
                rangeString = length.ToString("0") + " px";
            }
            // The label is anchored at the line's end point and pushed left or up just enough to
            // stay inside the PictureBox.
            var size = g.MeasureString(rangeString, SystemFonts.CaptionFont, pnt, StringFormat.GenericDefault);

            RectangleF rect = new RectangleF(pnt, size);
            if (rect.Right > _pbx_picture.Width)
                pnt.X = pnt.X - (rect.Right - _pbx_picture.Width);
            if (rect.Bottom > _pbx_picture.Height)
                pnt.Y = pnt.Y - (rect.Bottom - _pbx_picture.Height);
            // The text is drawn twice, one pixel apart in two colours, so it stays readable on
            // light and dark areas.
            g.DrawString(rangeString, SystemFonts.CaptionFont, Brushes.Brown, pnt);
            g.DrawString(rangeString, SystemFonts.CaptionFont, Brushes.Goldenrod, pnt.X + 1, pnt.Y + 1);

            g.CompositingQuality = oldCompQuality;
            g.SmoothingMode = oldSmoothingMode;
        }
        private void actionBitmap(Point from, Point to)
        {

            // Calibration: the line's length in source pixels divided by the chosen millimetre
            // count gives the new dots per mm. Example: 200 px for 4 mm sets 50. The flag is
            // cleared so later lines show mm, and the repaint updates the existing labels.
            _showMeasureFrom1mmFixed = false;
            int lengthAnalog = getMMRealLengthOfLine(from, to);
            _dotsPerMm = (double)lengthAnalog / (double)_magnifyingFactor;
            _pbx_picture.Invalidate();
        }

        #endregion
        #region -SetFitToScreenSize()- to set if image shall fit to the size of the component or not
        /// <summary>
        /// Gets and sets if the image shall fit to the screen size of the picture box
        /// </summary>
        /// <value><c>true</c> if [fit image to size]; otherwise, <c>false</c>.</value>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool FitImageToSize
        {
            // Fit mode is the PictureBox Zoom size mode; this property reads it straight from the
            // control.
            get { return _pbx_picture.SizeMode == PictureBoxSizeMode.Zoom; }
            set
            {
                SetPictureSizeMode(value);
            }
        }

        private void SetPictureSizeMode(bool fitImageToSize)
        {
            // Measure lines are cleared because the coordinates change with the size mode.
            _measurePoints.Clear();
            if (fitImageToSize)
            {
                // In fit mode the PictureBox fills the scroller and scales itself. Measuring is
                // switched to panning here because its readouts assume the pre-scaled bitmap.
                _pbx_picture.SizeMode = PictureBoxSizeMode.Zoom;
                _pbx_picture.Dock = DockStyle.Fill;
                if (_cursorMode == CursorMode.Measuring)
                    SetImageCursorMode(CursorMode.Panning);
            }
            else
            {
                // Otherwise the PictureBox sits at the origin and takes the bitmap size, so the
                // scroller can scroll over it.
                _pbx_picture.Dock = DockStyle.None;
                _pbx_picture.Left = _pbx_picture.Top = 0;
                _pbx_picture.SizeMode = PictureBoxSizeMode.AutoSize;
            }
            ApplyViewParameters();
        }
        #endregion

        public void SwitchSizeMode()
        {
            // Toggles between AutoSize and fit mode.
            SetPictureSizeMode(_pbx_picture.SizeMode == PictureBoxSizeMode.AutoSize);
        }

        #region -PositionModeChanged(bool resetScroll, Point zoomFocusPoint)-
        private void PositionModeChanged(bool resetScroll)
        {
            // The focus point is the centre of the visible area in bitmap coordinates; Location is
            // negative when scrolled. Example: Location (-300,-200) in an 800x600 scroller gives
            // (700,500).
            Point zoomPoint = new Point(-_pbx_picture.Location.X + (_scroller.Width / 2), -_pbx_picture.Location.Y + (_scroller.Height / 2));
            PositionModeChanged(resetScroll, zoomPoint);
        }

        /// <summary>
        /// Scaled copy of _image at the current zoom without colour changes. Slider changes reuse
        /// it and skip rescaling; it is rebuilt when it is null or when resetScroll is true.
        /// </summary>
        Image _cachedResizedImage = null;
        private void PositionModeChanged(bool resetScroll, Point zoomFocusPoint)
        {
            // this will become the new image
            Image img = null;

            // Target size of the scaled bitmap. Example: 4000x3000 at 0.25 gives 1000x750.
            var bmpSize = new Size((int)(_image.Width * _imageZoomFactor), (int)(_image.Height * _imageZoomFactor));

            // The focus becomes a fraction of the old displayed bitmap, so it maps to the same
            // image spot after rescaling. This needs the old image, which is replaced further
            // down.
            double zoomFocusPointX = (double)zoomFocusPoint.X / (double)_pbx_picture.Image.Width;
            double zoomFocusPointY = (double)zoomFocusPoint.Y / (double)_pbx_picture.Image.Height;

            var oldCursor = this.Cursor;

            // Rescaling is the slow step, so it runs only when there is no cache or a new zoom was
            // applied.
            if (_cachedResizedImage == null || resetScroll)
            {
                this._pbx_picture.Cursor = Cursors.WaitCursor;
                // try to release first picture to reduce the load on the garbage collector
                if (_cachedResizedImage != null)
                    _cachedResizedImage.Dispose();

                // create the "low quality" image
                _cachedResizedImage = new System.Drawing.Bitmap(bmpSize.Width, bmpSize.Height, PixelFormat.Format32bppArgb);
                Graphics gr_dest = Graphics.FromImage(_cachedResizedImage);
                gr_dest.DrawImage(_image, 0, 0, bmpSize.Width, bmpSize.Height);
                gr_dest.Dispose();

            }

            // The sliders run from -100 to 100. The hue bar gives a brightness offset of -1 to 1,
            // the contrast bar a factor of 0 to 2, and the gamma bar a value of 2 to 0. Example:
            // contrast +50 gives 1.5, gamma -50 gives 1.5, hue +20 gives 0.2.
            _brightnessValue = _hueTrackBar.Value / 100f;
            _contrastValue = (_contTrackBar.Value + 100) / 100f;
            _gammaValue = (100 - _gammaTrackBar.Value) / 100f;
            // With all three neutral, a plain clone of the cache is shown and the colour pass is
            // skipped.
            if (_brightnessValue == 0f && _contrastValue == 1f && _gammaValue == 1f)
            {
                img = (Bitmap)_cachedResizedImage.Clone();
            }
            else
            {
                this._pbx_picture.Cursor = Cursors.WaitCursor;

                // The copy of the cache is the drawing target; the adjusted draws paint over it.
                img = new System.Drawing.Bitmap(_cachedResizedImage);

                var gr_dest = Graphics.FromImage((Bitmap)img);
                gr_dest.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighSpeed;
                gr_dest.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
                gr_dest.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Low;
                if (_gammaValue <= 0) _gammaValue = 0.01f; // dirty but works :-(
                // The diagonal scales R, G and B by the contrast factor, and the last row adds the
                // brightness offset to each. Example: a channel value of 0.4 at contrast 1.5 and
                // brightness 0.2 becomes 0.8. Gamma is added on top through the attributes.
                ColorMatrix colorMatrix = new ColorMatrix(new float[][]
                    {
                        new float[] { _contrastValue,  0,  0,  0, 0},
                        new float[] {  0 ,  _contrastValue ,  0,  0, 0},
                        new float[] {  0,  0 ,  _contrastValue,  0, 0},
                        new float[] { 0,  0,  0,  1, 0},
                        new float[] { _brightnessValue,  _brightnessValue,  _brightnessValue,  0, 1}
                    });
                ImageAttributes attributes = new ImageAttributes();
                attributes.ClearColorMatrix();
                attributes.SetColorMatrix(colorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
                attributes.SetGamma(_gammaValue, ColorAdjustType.Bitmap);

                // The colour pass is drawn in steps of 500 pixels across and down the bitmap.
                for (int x = 0; x < bmpSize.Width; x += 500)
                {
                    for (int y = 0; y < bmpSize.Height; y += 500)
                    {
                        gr_dest.DrawImage(_cachedResizedImage, new Rectangle(x, y, x + 500, y + 500), x, y, x + 500, y + 500, GraphicsUnit.Pixel, attributes);
                    }
                }
                gr_dest.Dispose();
            }

            // set new image
            var oldImg = _pbx_picture.Image; // free existing Imagebox image
            // The old bitmap is disposed only after the new one is assigned, so the PictureBox
            // never holds a disposed image.
            _pbx_picture.Image = img;
            if (oldImg != null) oldImg.Dispose();

            _pbx_picture.Cursor = oldCursor;

            if (resetScroll)
            {
                // The scroll ranges follow the new bitmap size. The focus fraction is placed at
                // the scroller centre and clamped into range. Example: width 2000, fraction 0.35
                // and scroller width 800 give 700 - 400 = 300.
                _scroller.HorizontalScroll.Minimum = 0;
                _scroller.HorizontalScroll.Maximum = (int)(_pbx_picture.Image.Width);
                _scroller.VerticalScroll.Minimum = 0;
                _scroller.VerticalScroll.Maximum = (int)(_pbx_picture.Image.Height);
                int newXScrollValue = (int)(((_pbx_picture.Image.Width) * zoomFocusPointX) - (_scroller.Width / 2));
                int newYScrollValue = (int)(((_pbx_picture.Image.Height) * zoomFocusPointY) - (_scroller.Height / 2));
                if (newXScrollValue < 0)
                    newXScrollValue = 0;
                else if (newXScrollValue > _scroller.HorizontalScroll.Maximum)
                    newXScrollValue = _scroller.HorizontalScroll.Maximum;
                if (newYScrollValue < 0)
                    newYScrollValue = 0;
                else if (newYScrollValue > _scroller.VerticalScroll.Maximum)
                    newYScrollValue = _scroller.VerticalScroll.Maximum;
                _scroller.HorizontalScroll.Value = newXScrollValue;
                _scroller.VerticalScroll.Value = newYScrollValue;
                // Focus returns to this control so that the shortcuts in ProcessCmdKey keep
                // working after a zoom.
                this.Focus();
            }

        }

        #endregion
        #region -DoPaint-ing
        /// <summary>
        /// Draws overlays onto any Graphics. It is used both for screen painting and by
        /// GetUserDecoratedImage for printing.
        /// </summary>
        private void DoPaint(Graphics e)
        {
            switch (_cursorMode)
            {
                case CursorMode.Panning:
                    break;
                case CursorMode.Zooming:
                    // The pending or dragged zoom area is drawn as a translucent fill with a
                    // dotted border.
                    e.FillRectangle(_aroundAreaInnerBrush, _selectRect);
                    e.DrawRectangle(_aroundAreaBorderPen, _selectRect);
                    break;
                case CursorMode.Measuring:
                    // Nothing is drawn while _selectRect equals Rectangle.Empty, which a mode
                    // change sets after any selection.
                    if (_selectRect.IsEmpty)
                    {
                        break;
                    }

                    foreach (Point[] points in _measurePoints)
                    {
                        doMeasureLine(e, points[0], points[1]);
                    }
                    if (_isMeasuring)
                    {
                        doMeasureLine(e, _pbxMouseKeyDownPoint, _pbxMouseKeyUpPoint);
                    }
                    break;
            }

            if (_desiredDotsSpacing != 0.0 && _image != null)
            {
                // Grid spacing in displayed pixels is millimetres times dots per mm times the
                // effective zoom. Example: 5 mm at 3.78 and zoom 2 gives 37 px. The grid covers
                // the scaled image area, and a spacing below one pixel draws nothing so the loops
                // can end.
                int wantedDotsSpacing = (int)(_desiredDotsSpacing * _dotsPerMm * CurrentZoomFactor);
                int gridWidth = (int)(_image.Width * CurrentZoomFactor);
                int gridHeight = (int)(_image.Height * CurrentZoomFactor);
                if (wantedDotsSpacing > 0)
                {
                    for (int points = 0; points < gridWidth; points = points + wantedDotsSpacing)
                    {
                        e.DrawLine(_grid_pen, points, 0, points, gridHeight);
                    }
                    for (int points = 0; points < gridHeight; points = points + wantedDotsSpacing)
                    {
                        e.DrawLine(_grid_pen, 0, points, gridWidth, points);
                    }
                }
            }
        }
        #endregion
        #region (Mouse eveents)
        private void _pbx_picture_MouseEnter(object sender, EventArgs e)
        {
            // Gives focus to the scroller on hover and click so it receives wheel and key input.
            // The result is not used.
            var isFocused = _pbx_picture.Parent.Focus();
        }
        private void _pbx_picture_Click(object sender, EventArgs e)
        {
            var isFocused = _pbx_picture.Parent.Focus();
        }
        private void _pbx_picture_DoubleClick(object sender, MouseEventArgs e)
        {
            // Only a left double-click toggles fit mode.
            if (e.Button != MouseButtons.Left)
                return;
            SwitchSizeMode();
        }
        private void _pbx_picture_MouseMove(object sender, MouseEventArgs e)
        {
            // Uses the process-name DesignMode, so no dragging runs inside the designer.
            if (DesignMode) return;
            if (_lbtPressed)
                MoveBmpByCursor(e);
            else if (_isZooming || _isMeasuring)
            {
                // The rectangle is normalised so X and Y are the top-left corner whatever the drag
                // direction. Example: down at (100,80) and now at (60,120) gives X 60, Y 80, W 40,
                // H 40.
                _selectRect.Width = Math.Abs(_pbxMouseKeyDownPoint.X - e.X);
                _selectRect.Height = Math.Abs(_pbxMouseKeyDownPoint.Y - e.Y);
                if (e.X < _pbxMouseKeyDownPoint.X)
                    _selectRect.X = e.X;
                else
                    _selectRect.X = _pbxMouseKeyDownPoint.X;
                if (e.Y < _pbxMouseKeyDownPoint.Y)
                    _selectRect.Y = e.Y;
                else
                    _selectRect.Y = _pbxMouseKeyDownPoint.Y;
                _pbxMouseKeyUpPoint = e.Location;
                _pbx_picture.Invalidate();
            }
        }


        private void _pbx_picture_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button starts a gesture, and only when an image is shown.
            if (e.Button != MouseButtons.Left || _pbx_picture.Image == null)
                return;

            switch (_cursorMode)
            {
                case CursorMode.Panning:
                    // A second down without an up is ignored, so the anchor is not moved mid-drag.
                    if (_lbtPressed)
                        break;
                    _lbtPressed = true;
                    _pbxMouseKeyDownPoint = e.Location;
                    SetCursor();
                    break;
                case CursorMode.Zooming:
                    if (_isZooming)
                        break;
                    // Zooming takes two steps: drag a rectangle, then click inside it. Rectangles
                    // of 20 pixels or less on either side are discarded rather than zoomed.
                    if (_selectRect.Contains(e.Location))
                    {
                        if (_selectRect.Width > 20 && _selectRect.Height > 20)
                            DoZoomRect(_selectRect);
                        _selectRect = Rectangle.Empty;
                        SetCursor();
                    }
                    else
                    {
                        // A click outside the pending rectangle starts a new one at the click
                        // point.
                        _selectRect = Rectangle.Empty;
                        _pbxMouseKeyDownPoint = e.Location;
                        _selectRect.X = e.X;
                        _selectRect.Y = e.Y;
                        _isZooming = true;
                    }
                    break;
                case CursorMode.Measuring:
                    if (_isMeasuring)
                        break;
                    // Start and end points begin equal, so the live line starts with zero length.
                    _selectRect = Rectangle.Empty;
                    _pbxMouseKeyUpPoint = _pbxMouseKeyDownPoint = e.Location;
                    _selectRect.X = e.X;
                    _selectRect.Y = e.Y;
                    _isMeasuring = true;
                    break;
            }
        }
        
        private void _pbx_picture_MouseUp(object sender, MouseEventArgs e)
        {
            // Right button opens the context menu when there is an image. Any other button
            // finishes the current gesture.
            if (e.Button == MouseButtons.Right)
            {
                if (Image != null)
                {
                    ShowPictureBoxContextMenu(e.Location);
                }
            }
            else
            {
                switch (_cursorMode)
                {
                    case CursorMode.Panning:
                        _lbtPressed = false;
                        break;
                    case CursorMode.Zooming:
                        _isZooming = false;
                        // A rectangle under 20 pixels on both sides counts as a click and is
                        // dropped. Larger ones stay pending for a click inside.
                        if (_selectRect.Width < 20 && _selectRect.Height < 20)
                        {
                            _selectRect = Rectangle.Empty;
                            _pbx_picture.Invalidate();
                        }
                        break;
                    case CursorMode.Measuring:
                        if (_isMeasuring)
                        {
                            _isMeasuring = false;
                            if (!_showMeasureFrom1mmFixed)
                            {
                                // A line is stored only if it moved more than 8 pixels on either
                                // axis. The non-short-circuit | still yields the same result. In
                                // calibration mode the line is used for actionBitmap whatever its
                                // length.
                                if ((Math.Abs(_pbxMouseKeyDownPoint.X - _pbxMouseKeyUpPoint.X) > 8)
                                | (Math.Abs(_pbxMouseKeyDownPoint.Y - _pbxMouseKeyUpPoint.Y) > 8))
                                {
                                    _measurePoints.Add(new Point[] { _pbxMouseKeyDownPoint, _pbxMouseKeyUpPoint });
                                }
                            }
                            else
                            {
                                actionBitmap(_pbxMouseKeyDownPoint, _pbxMouseKeyUpPoint);
                            }
                        }
                        break;
                }

                // Refreshes the cursor, so panning shows the open hand again and zooming shows the
                // zoom cursor over a pending rectangle.
                SetCursor();
            }
        }
        private void _pbx_picture_Paint(object sender, PaintEventArgs e)
        {
            DoPaint(e.Graphics);
        }
        #endregion

        private void _resetViewControl_Click(object sender, EventArgs e)
        {
            // Zeroes the sliders and renders again without moving the scroll position.
            ResetViewControl(true);
        }

        #region -Scrolling-
        private void _scroller_Scroll(object sender, ScrollEventArgs e)
        {
            // Only thumb drags are handled here; other scroll types pass through unchanged.
            if (e.Type != ScrollEventType.ThumbTrack) return;

            if (_ignorNextCallFrom_scrollBmp)
                _ignorNextCallFrom_scrollBmp = false;
            else
            {
                _ignorNextCallFrom_scrollBmp = true;
                if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
                {
                    int oldPos = GetScrollPos(_scroller.Handle, SB_HORZ);
                    // Win32 packs the request code in the low word and the position in the high
                    // word. Example: NewValue 300 gives 0x012C0004.
                    int lParam = SB_THUMBPOSITION | e.NewValue << 16;
                    SendMessage(_scroller.Handle, WM_HSCROLL, lParam, IntPtr.Zero);
                }
                else
                {
                    int oldPos = GetScrollPos(_scroller.Handle, SB_VERT);
                    int lParam = SB_THUMBPOSITION | e.NewValue << 16;
                    SendMessage(_scroller.Handle, WM_VSCROLL, lParam, IntPtr.Zero);
                }
            }
        }

        /// <summary>
        /// Sends one line step in the given direction, as if a scroll bar arrow had been clicked.
        /// </summary>
        public void ScrollLine(ArrowDirection direction)
        {
            switch (direction)
            {
                case ArrowDirection.Left:
                    SendMessage(_scroller.Handle, WM_HSCROLL, SB_LINELEFT, IntPtr.Zero);
                    break;
                case ArrowDirection.Up:
                    SendMessage(_scroller.Handle, WM_VSCROLL, SB_LINEUP, IntPtr.Zero);
                    break;
                case ArrowDirection.Down:
                    SendMessage(_scroller.Handle, WM_VSCROLL, SB_LINEDOWN, IntPtr.Zero);
                    break;
                case ArrowDirection.Right:
                    SendMessage(_scroller.Handle, WM_HSCROLL, SB_LINERIGHT, IntPtr.Zero);
                    break;
            }
        }
        /// <summary>
        /// Sends one page step in the given direction, as a click in the scroll bar track would.
        /// </summary>
        public void ScrollPage(ArrowDirection direction)
        {
            switch (direction)
            {
                case ArrowDirection.Left:
                    SendMessage(_scroller.Handle, WM_HSCROLL, SB_PAGELEFT, IntPtr.Zero);
                    break;
                case ArrowDirection.Up:
                    SendMessage(_scroller.Handle, WM_VSCROLL, SB_PAGEUP, IntPtr.Zero);
                    break;
                case ArrowDirection.Down:
                    SendMessage(_scroller.Handle, WM_VSCROLL, SB_PAGEDOWN, IntPtr.Zero);
                    break;
                case ArrowDirection.Right:
                    SendMessage(_scroller.Handle, WM_HSCROLL, SB_PAGERIGHT, IntPtr.Zero);
                    break;
            }
        }
        #endregion
        #region --Context menu
        private void ShowPictureBoxContextMenu(Point pt)
        {
            // Check marks are synced from the current state each time, because keys and toolbar
            // items can change the state without updating the menu.
            _mnu_applyBlindMode.Checked = _allowMouseWeelZoom;
            _mnu_panningMode.Checked = _cursorMode == CursorMode.Panning;
            _mnu_zoomingMode.Checked = _cursorMode == CursorMode.Zooming;
            this._picturePanelContextMenu.Show(Cursor.Position);
            
            // The metadata submenu is rebuilt on every opening, after the menu is shown but before
            // it can be hovered.
            _mnu_metadataMenu.DropDown.Items.Clear();

            if (Image == null)
            {
                _mnu_printImage.Enabled = _mnu_saveImage.Enabled = _mnu_copyImage.Enabled = _cmn_edit.Enabled = _mnu_metadataMenu.Enabled = false;
                return;
            }
            _mnu_printImage.Enabled = _mnu_saveImage.Enabled = _mnu_copyImage.Enabled = _cmn_edit.Enabled = _mnu_metadataMenu.Enabled = true;
            
            // If the reader cannot be built, the submenu is disabled. Each field is read in its
            // own try, so a missing tag drops only its line.
            ImageMetadataReader reader = null;
            try
            {
                reader = new ImageMetadataReader(Image);
            }
            catch
            {
                _mnu_metadataMenu.Enabled = false;
                return;
            }
            try
            {
                _mnu_metadataMenu.DropDown.Items.Add(@"Datum: " + reader.DateTime);
            }
            catch { }
            try
            {
                _mnu_metadataMenu.DropDown.Items.Add(@"Copyright: " + reader.Copyright);
            }
            catch { }
            try
            {
                _mnu_metadataMenu.DropDown.Items.Add(@"Gerät: " + reader.EquipMake);
            }
            catch { }
            try
            {
                _mnu_metadataMenu.DropDown.Items.Add(@"Modell: " + reader.EquipModel);
            }
            catch { }

            try
            {
                _mnu_metadataMenu.DropDown.Items.Add(@"Orientation: " + reader.Orientation.ToString());
            }
            catch { }

            try
            {
                _mnu_metadataMenu.DropDown.Items.Add(@"X-Resolution: " + reader.XResolution + "");
            }
            catch { }

            try
            {
                _mnu_metadataMenu.DropDown.Items.Add(@"Y-Resolution: " + reader.YResolution + "");
            }
            catch { }

            try
            {
                _mnu_metadataMenu.DropDown.Items.Add(@"ResolutionUnit: " + reader.ResolutionUnit.ToString() + "");
            }
            catch { }

            // The submenu stays enabled only if at least one field could be read.
            _mnu_metadataMenu.Enabled = _mnu_metadataMenu.DropDown.Items.Count != 0;
        }
        private void _mnu_panningMode_Click(object sender, EventArgs e)
        {
            SetImageCursorMode(CursorMode.Panning);
        }
        private void _mnu_zoomingMode_Click(object sender, EventArgs e)
        {
            SetImageCursorMode(CursorMode.Zooming);
        }
        private void _mnu_measuringMode_Click(object sender, EventArgs e)
        {
            SetImageCursorMode(CursorMode.Measuring);
        }

        private void _mnu_resetZoom_Click(object sender, EventArgs e)
        {
            ResetZoom();
        }

        private void _mnu_applyBlindMode_Click(object sender, EventArgs e)
        {
            // The item has CheckOnClick set, so Checked has already flipped when Click fires and
            // wheel zoom follows it.
            _allowMouseWeelZoom = _mnu_applyBlindMode.Checked;
        }

        private void _switchSizeMode_Click(object sender, EventArgs e)
        {
            SwitchSizeMode();
        }

        private void _mnu_zoomIn_Click(object sender, EventArgs e)
        {
            ZoomIn();
        }

        private void _mnu_zoomOut_Click(object sender, EventArgs e)
        {
            ZoomOut();
        }

        private void _mnu_printImage_Click(object sender, EventArgs e)
        {
            PrintImage(false);
        }
        private void _mnu_printImageWithOverlays_Click(object sender, EventArgs e)
        {
            PrintImage(true);
        }

        private void _mnu_saveImage_Click(object sender, EventArgs e)
        {
            // Saves the source clone, not the zoomed or colour-adjusted bitmap; Ctrl+S does the
            // same.
            if (Image != null)
                SaveImage(Image);
        }
        private void _cmn_edit_Click(object sender, EventArgs e)
        {
            if (EditImage != null)
                EditImage(this, null);
        }
        private void _mnu_copyImage_Click(object sender, EventArgs e)
        {
            // Copies the displayed bitmap, which includes zoom and colour changes but no overlays.
            Clipboard.SetImage(_pbx_picture.Image);
        }
        private void _showProperties_Click(object sender, EventArgs e)
        {
            // Shows or hides the property list in the lower split panel.
            splitContainer_properties.Panel2Collapsed = !splitContainer_properties.Panel2Collapsed;
        }
        #endregion

        /// <summary>
        /// Hides the component DesignMode with a test on the running process name, which also works
        /// in the constructor where the component value is not yet set.
        /// </summary>
        [Browsable(false)]
        public new bool DesignMode
        {
            get { return Process.GetCurrentProcess().ProcessName == ResourceStrings.ReadPackedString(1003); }
        }

        #region -Save / Print Image-
        private void SaveImage(Image image)
        {
            // The writing itself is left to ImageToolsHelper.SaveImageToFile with the chosen path;
            // the dialog is disposed afterwards.
            var saveDialog = new SaveFileDialog();
            saveDialog.Filter = "Images (BMP, PNG, JPG, TIF, GIF, ICO)|*.bmp;*.png;*.jpg;*.tif;*.gif;*.ico";
            saveDialog.AddExtension = true;
            saveDialog.OverwritePrompt = true;
            if (saveDialog.ShowDialog() == DialogResult.OK)
            {
                ImageToolsHelper.SaveImageToFile(image, saveDialog.FileName);
            }

            saveDialog.Dispose();
        }

        private void PrintImage(bool allowUserOverlays)
        {
            if (_pbx_picture.Image == null)
            {
                return;
            }
            ImagePrinter printer;
            // Without overlays the source clone is printed. With overlays a decorated copy of the
            // displayed bitmap is printed and disposed once the dialog closes.
            if (!allowUserOverlays)
            {
                printer = new ImagePrinter(Image, _description);
                var dlgResult = printer.ShowDialog();
                printer.Dispose();
            } else
            {
                var userImg = GetUserDecoratedImage();
                printer = new ImagePrinter(userImg, _description);
                var dlgResult = printer.ShowDialog();
                printer.Dispose();
                userImg.Dispose();
            }
        }
        public Image GetUserDecoratedImage()
        {
            // Clones the displayed bitmap and draws the current overlays onto it. The caller owns
            // the result and must dispose it, and a displayed image must exist.
            var img = (Image)_pbx_picture.Image.Clone();
            Graphics gr = Graphics.FromImage(img);
            DoPaint(gr);
            gr.Dispose();
            return img;
        }

        #endregion
        #region -Other clickings-
        private void ResetViewControl(bool action = true)
        {
            // Handlers are muted while all three bars go to 0, so zeroing does not render three
            // times. The labels are then refreshed, and rendering runs only when action is true.
            _imageIsInternalChanging = false;
            _hueTrackBar.Value = _contTrackBar.Value = _gammaTrackBar.Value = 0;
            _imageIsInternalChanging = true;
            ApplyViewParameters();
            if (action)
                PositionModeChanged(false);
        }
        #endregion

        #region .) Windows hotkeys .)
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.PageUp:
                    ScrollPage(ArrowDirection.Up);
                    break;
                case Keys.PageDown:
                    ScrollPage(ArrowDirection.Down);
                    break;
                case Keys.Up:
                    ScrollLine(ArrowDirection.Up);
                    break;
                case Keys.Down:
                    ScrollLine(ArrowDirection.Down);
                    break;
                case Keys.Left:
                    ScrollLine(ArrowDirection.Left);
                    break;
                case Keys.Right:
                    ScrollLine(ArrowDirection.Right);
                    break;
                case Keys.Control | Keys.P:
                    PrintImage(false);
                    break;
                case Keys.Control | Keys.S:
                    if (_image != null)
                        SaveImage(_image);
                    break;
                case Keys.Control | Keys.E:
                    if (EditImage != null)
                        EditImage(this, null);
                    break;
                case Keys.Control | Keys.C:
                    // Goes through the menu item so copying uses the same handler as the menu.
                    _mnu_copyImage.PerformClick();
                    break;
                case Keys.Z:
                    SetImageCursorMode(CursorMode.Zooming);
                    break;
                case Keys.P:
                    SetImageCursorMode(CursorMode.Panning);
                    break;
                case Keys.W:
                    setAroundAreaBorderActions();
                    break;
                case Keys.S:
                    SwitchSizeMode();
                    break;
                case Keys.R:
                    ResetZoom();
                    break;
                case Keys.I:
                    ZoomIn();
                    break;
                case Keys.O:
                    ZoomOut();
                    break;
            }
            // The base result is returned after every key, so handled keys still get normal
            // processing too.
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion
        #region -Action panel-

        private void toggleActionPanelVisibility_Click(object sender, EventArgs e)
        {
            // Collapses or shows the slider panel and flips the arrow image to point the way the
            // next click will move it.
            splitContainer_image.Panel2Collapsed = !splitContainer_image.Panel2Collapsed;
            if (splitContainer_image.Panel2Collapsed)
            {
                toggleActionPanelVisibility_btn.Image = DisplayResources.nav_left_yellow;
            }
            else
            {
                toggleActionPanelVisibility_btn.Image = DisplayResources.nav_right_yellow;
            }
        }
        #endregion

        #region --Position and Zoom synchronization--
        #region ----Keys KeyValue  or SelectedTap changed---

        private void syncZoomAndScroll_valueChanged(object sender, EventArgs e)
        {
            // Returns while ResetViewControl is zeroing the bars.
            if (!_imageIsInternalChanging)
                return;

            // During a drag, the image renders live only when the displayed bitmap has under
            // 1,000,000 pixels; 1000x1000 does not qualify. The panel is disabled without an
            // image, so Image is expected to be set here.
            if(_pbx_picture.Image.Width * _pbx_picture.Image.Height < 1000000)
                PositionModeChanged(false);

            ApplyViewParameters();
        }

        private void trackBar_ValueChanged(object sender, EventArgs e)
        {
            if (!_imageIsInternalChanging)
                return;

            // Each value change renders again from the cached scale, keeping the scroll position.
            PositionModeChanged(false);
            ApplyViewParameters();
        }
        #endregion

        #region ------Set Percentage Text------
        private void ApplyViewParameters()
        {
            // Brightness and contrast are shown with a plus sign for zero and positive values.
            // Zoom is shown as a percentage with one decimal; for example 1.2 gives 120.0. The
            // format strings come from packed resources.
            _bright_lbl.Text = string.Format(ResourceStrings.ReadPackedString(1051), DisplayResources.BrightString, _hueTrackBar.Value < 0 ? "" : "+", _hueTrackBar.Value.ToString());
            _contr_lbl.Text = string.Format(ResourceStrings.ReadPackedString(1051), DisplayResources.ContrString, _contTrackBar.Value < 0 ? "" : "+", _contTrackBar.Value.ToString());
            _zoom_lbl.Text = string.Format(ResourceStrings.ReadPackedString(1079), (CurrentZoomFactor*100.0).ToString("0.0"));
        }

        private void PicturePanel_Resize(object sender, EventArgs e)
        {
            // In fit mode AutoZoomFactor depends on the PictureBox size, so the zoom label is
            // refreshed on resize.
            ApplyViewParameters();
        }
        #endregion
        #endregion

        private void _desiredDotsSpacing_Click(object sender, EventArgs e)
        {
            // The dialog allows 0 to 100 mm and starts with its disable box checked when no grid
            // is set. On OK the spacing is taken or cleared, and PositionModeChanged(false)
            // replaces the bitmap so the grid is repainted.
            SingleValueDialog dlg = new SingleValueDialog(ResourceStrings.ReadPackedString(1100), ResourceStrings.ReadPackedString(1125));
            dlg.NumericUpDown.Maximum = 100;
            dlg.NumericUpDown.Minimum = 0;
            dlg.NumericUpDown.Value = (decimal)_desiredDotsSpacing;
            if (_desiredDotsSpacing == 0)
                dlg.DisableCheckBox.Checked = true;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                if (dlg.DisableCheckBox.Checked)
                    _desiredDotsSpacing = 0;
                else
                    _desiredDotsSpacing = (double)(decimal)dlg.NumericUpDown.Value;
                PositionModeChanged(false);
            }
            dlg.Dispose();
        }

        private void _measureDirect_Click(object sender, EventArgs e)
        {
            // The Tag must hold an integer string with the millimetre count; the click switches on
            // calibration and measuring mode.
            var mnuItem = sender as ToolStripMenuItem;
            _magnifyingFactor = int.Parse(mnuItem.Tag.ToString());
            _showMeasureFrom1mmFixed = true;
            if (_cursorMode != CursorMode.Measuring)
                SetImageCursorMode(CursorMode.Measuring);
        }

        private void _measureDirectOff_Click(object sender, EventArgs e)
        {
            // Restores the dots per mm from the image resolution or DotsPerMm and repaints the
            // readouts.
            _dotsPerMm = _currentDotsPerMm;
            _pbx_picture.Invalidate();
        }
        public void SetImageProperties(Dictionary<string, string> imageProperties)
        {
            // Stores the caller's list; null means metadata is read again on each rebuild. The
            // view is rebuilt with the description row first and then each pair in dictionary
            // order.
            _imageProperties = imageProperties;
            if (imageProperties == null)
                imageProperties = SetImagePropertiesFromMetadata();
            _propertiesListView.Items.Clear();

            var res = _propertiesListView.Items.Add(DisplayResources.DescriptionString);
            res.SubItems.Add(_description);
            foreach (var kvp in imageProperties)
            {
                res = _propertiesListView.Items.Add(kvp.Key);
                res.SubItems.Add(kvp.Value);
            }
        }

        public Dictionary<string, string> SetImagePropertiesFromMetadata()
        {
            // Returns an empty dictionary when no reader can be built. Each field is added in its
            // own try, so one failing tag is skipped, and the eight keys are distinct so Add
            // cannot hit a duplicate.
            var imageProperties = new Dictionary<string, string>();

            ImageMetadataReader reader = null;
            try
            {
                reader = new ImageMetadataReader(Image);
            }
            catch
            {
                return imageProperties;
            }
            try
            {
                imageProperties.Add("Datum", reader.DateTime);
            }
            catch { }
            try
            {
                imageProperties.Add("Copyright", reader.Copyright);
            }
            catch { }
            try
            {
                imageProperties.Add("Gerät", reader.EquipMake);
            }
            catch { }
            try
            {
                imageProperties.Add("Modell", reader.EquipModel);
            }
            catch { }

            try
            {
                imageProperties.Add("Orientation", reader.Orientation.ToString());
            }
            catch { }

            try
            {
                imageProperties.Add("X-Resolution", reader.XResolution.ToString());
            }
            catch { }

            try
            {
                imageProperties.Add("Y-Resolution", reader.YResolution.ToString());
            }
            catch { }

            try
            {
                imageProperties.Add("ResolutionUnit", reader.ResolutionUnit.ToString());
            }
            catch { }

            return imageProperties;
        }

        private void _tsm_applyBlindMode_Click(object sender, EventArgs e)
        {
            // Toolbar version of the blind mode toggle; CheckOnClick has already flipped Checked
            // when this runs.
            _allowMouseWeelZoom = _tsm_applyBlindMode.Checked;
        }
    }

    /// <summary>
    /// The three mouse tools. SwitchMode cycles them in declaration order.
    /// </summary>
    public enum CursorMode
    {
        Panning,
        Zooming,
        Measuring
    }
}
