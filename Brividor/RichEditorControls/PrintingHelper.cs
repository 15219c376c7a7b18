/*
 * Wraps user32 and gdi32 calls that let a RichTextBox be drawn outside its window.
 * GetRichTextBoxImage lays out a character range with the rich edit EM_FORMATRANGE message into an
 * off-screen bitmap pre-filled with the control's back color. GetRichTextBoxBitmapDoesntWork
 * instead copies the control's on-screen pixels with BitBlt. Both build a memory DC and a
 * compatible bitmap, turn the bitmap handle into a managed Bitmap, then free the GDI objects.
 * CheckForPrinters caches in a static field whether any printer is installed, so the printer list
 * is queried once per process.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Brividor.RichEditorControls
{
	public class PrintingHelper
	{
		/// <summary>
		/// Scales the millimetre counts from GetDeviceCaps into twips in GetRichTextBoxImage; one
		/// millimetre is about 56.7 twips, so 210 mm gives 210 * 56.8 = 11928.
		/// </summary>
		public const double twipsPerCentimeter = 56.8;
		[DllImport("user32.dll")]
		protected static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

		
		/// <summary>
		/// Sequential layout keeps the fields in the native rich edit order; cbSize has to hold the
		/// marshalled struct size before the struct is sent with EM_GETCHARFORMAT or
		/// EM_SETCHARFORMAT.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		protected struct CHARFORMAT
		{
			public int cbSize;
			public uint dwMask;
			public uint dwEffects;
			public int yHeight;
			public int yOffset;
			public int crTextColor;
			public byte bCharSet;
			public byte bPitchAndFamily;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
			public char[] szFaceName;
			public Int16 wWeight;
			public Int16 sSpacing;
			public int crBackColor;
			public int LCID;
			public uint dwReserved;
			public Int16 sStyle;
			public Int16 wKerning;
			public byte bUnderlineType;
			public byte bAnimation;
			public byte bRevAuthor;
		}
		
		/// <summary>
		/// Indices for GetSystemMetrics (screen width and height in pixels) and GetDeviceCaps
		/// (HORSIZE and VERTSIZE give the physical width and height in millimetres).
		/// </summary>
		public const int SM_CXSCREEN = 0;

		public const int SM_CYSCREEN = 1;

		public const int HORSIZE = 4;

		public const int VERTSIZE = 6;

		/// <summary>
		/// Raster operation that makes BitBlt copy the source pixels unchanged to the destination.
		/// </summary>
		public const int SRCCOPY = 0x00CC0020;
		[StructLayout(LayoutKind.Sequential)]
		protected struct CHARRANGE
		{
			public int cpMin;
			public int cpMax;
		}
		
		
		[StructLayout(LayoutKind.Sequential)]
		protected struct RECT
		{
			public int Left;
			public int Top;
			public int Right;
			public int Bottom;
		}
		
		
		/// <summary>
		/// Sent by pointer with EM_FORMATRANGE: hdc receives the drawing, hdcTarget is used to
		/// measure the layout, rc and rcPage are in twips, and chrg selects the characters.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		protected struct FORMATRANGE
		{
			public IntPtr hdc;
			public IntPtr hdcTarget;
			public RECT rc;
			public RECT rcPage;
			public CHARRANGE chrg;
		}
		/// <summary>
		/// HandleRef keeps the control object alive until the native call returns; the CHARFORMAT
		/// goes by reference so the control can fill it in.
		/// </summary>
		[DllImport("user32", CharSet = CharSet.Auto)]
		protected static extern int SendMessage(System.Runtime.InteropServices.HandleRef hWnd, int msg, int wParam, ref CHARFORMAT lParam);

		/// <summary>
		/// Rich edit messages are WM_USER plus an offset, so EM_FORMATRANGE is 1024 + 57 = 1081.
		/// </summary>
		private const int WM_USER = 1024;

		// Benötigte Nachrichten:
		protected const int EM_FORMATRANGE = 1081;
		protected const int EM_SETEVENTMASK = 1073;
		protected const int EM_GETPARAFORMAT = 1085;
		protected const int EM_SETPARAFORMAT = 1095;
		protected const int EM_SETTYPOGRAPHYOPTIONS = 1226;
		protected const int EM_SETCHARFORMAT = 1092;
		protected const int EM_GETCHARFORMAT = 1082;

		/// <summary>
		/// 1440 twips per inch divided by 100.
		/// </summary>
		public const double twipsPerHundredthOfInch = 14.4;
		
		[DllImport("user32.dll")]
		public static extern IntPtr GetDesktopWindow();
		
		[DllImport("user32.dll")]
		public static extern IntPtr GetDC(IntPtr ptr);
		
		[DllImport("user32.dll")]
		public static extern int GetSystemMetrics(int abc);
		
		[DllImport("user32.dll")]
		public static extern IntPtr GetWindowDC(Int32 ptr);
		
		[DllImport("user32.dll")]
		public static extern IntPtr ReleaseDC(IntPtr hWnd, IntPtr hDc);
		
		[DllImport("gdi32.dll", SetLastError = true, CharSet = CharSet.Auto, ExactSpelling = true)]
		public static extern int GetDeviceCaps(IntPtr hDC, int nIndex);
		
		
		//Struct SCROLLINFO
		[StructLayout(LayoutKind.Sequential)]
		protected struct SCROLLINFO
		{
			public int cbSize;
			public int fMask;
			public int nMin;
			public int nMax;
			public int nPage;
			public int nPos;
			public int nTrackPos;
		}
		
		[DllImport("gdi32.dll")]
		public static extern IntPtr DeleteDC(IntPtr hDc);
		
		[DllImport("gdi32.dll")]
		public static extern IntPtr DeleteObject(IntPtr hDc);
		
		[DllImport("gdi32.dll")]
		public static extern bool BitBlt(IntPtr hdcDest, int xDest, int yDest, int
		wDest, int hDest, IntPtr hdcSource, int xSrc, int ySrc, int RasterOp);
		
		[DllImport("gdi32.dll")]
		public static extern IntPtr CreateCompatibleBitmap(IntPtr hdc, int
		nWidth, int nHeight);
		
		[DllImport("gdi32.dll")]
		public static extern IntPtr CreateCompatibleDC(IntPtr hdc);
		[DllImport("gdi32.dll")]
		public static extern IntPtr SelectObject(IntPtr hdc, IntPtr bmp);
		/// <summary>
		/// Tri-state cache: -1 means not yet checked, 1 means a printer is installed, and 0 means
		/// none was found or the query threw.
		/// </summary>
		static int hasPrinter = -1;
		public static bool CheckForPrinters()
		{
			if (hasPrinter == 1) return true;
			else if (hasPrinter == 0) return false;
			else
			{
				try
				{
					hasPrinter = (PrinterSettings.InstalledPrinters.Count > 0) ? 1 : 0;
				}
				catch
				{
					// Any failure while listing printers counts as no printer and is cached, so
					// the query is not retried.
					hasPrinter = 0;
				}
				
				return hasPrinter == 1;
			}
		}
		
		/// <summary>
		/// Copies whatever is currently painted in the control's window DC, so the result shows
		/// only the visible pixels, at the control's Width and Height.
		/// </summary>
		public static Bitmap GetRichTextBoxBitmapDoesntWork(RichTextBox richTextBox)
		{
			// First get the device context for the rich text box
			IntPtr IntPtrDC = GetDC(richTextBox.Handle);
			// Create a compatible device context
			IntPtr memDC = CreateCompatibleDC(IntPtrDC);
			// Create a memory bitmap
			IntPtr memBM = CreateCompatibleBitmap(IntPtrDC, richTextBox.Width, richTextBox.Height);
			// Select the memory bitmap into the memory device context
			IntPtr oldBitmap = SelectObject(memDC, memBM);
			// Now copy the display image of the rich text box into the
			// memory device context.  We need to do this to get rid of
			// black bars that will otherwise appear in the image.
			BitBlt(memDC, 0, 0, richTextBox.Width, richTextBox.Height, IntPtrDC, 0, 0, SRCCOPY);
			// Now create a bitmap from the memory bitmap handle
			Bitmap bitmap = System.Drawing.Image.FromHbitmap(memBM);
			// select old bitmap back into device context
			SelectObject(memDC, oldBitmap);
			//Free the GDI resources
			DeleteObject(memBM);
			DeleteDC(memDC);
			return bitmap;
		}
		
		public static Bitmap GetRichTextBoxImage(RichTextBox richTextBox, int charFrom, int charTo)
		{
			// First get the device context for the rich text box
			Graphics graphics = richTextBox.CreateGraphics();
			// The control's DC serves as the template for the compatible bitmap and memory DC, and
			// it is released only after rendering.
			IntPtr IntPtrDC = graphics.GetHdc();
			
			// Create a memory bitmap
			IntPtr memBM = CreateCompatibleBitmap(IntPtrDC, richTextBox.Width, richTextBox.Height);
			// Create a compatible device context
			IntPtr memDC = CreateCompatibleDC(IntPtrDC);
			// Select the memory bitmap into the memory device context
			IntPtr oldBitmap = SelectObject(memDC, memBM);
			
			// Printing onto image constructed from returned handle
			System.Drawing.Graphics g2 = Graphics.FromHdc(memDC);
			// Fills the bitmap with the control's back color so areas without text match the
			// control.
			SolidBrush brush = new SolidBrush(richTextBox.BackColor);
			g2.FillRectangle(brush, 0, 0, richTextBox.Width, richTextBox.Height);
			brush.Dispose();
			g2.Dispose();
			
			// HORSIZE and VERTSIZE give the memory DC's physical size in millimetres; scaled to
			// twips, the layout rectangle covers the whole device, so 340 mm becomes 340 * 56.8 =
			// 19312.
			int nHorzRes = (int)(GetDeviceCaps(memDC, PrintingHelper.HORSIZE) * twipsPerCentimeter);
			int nVertRes = (int)(GetDeviceCaps(memDC, PrintingHelper.VERTSIZE) * twipsPerCentimeter);			
			// Area for rendering
			PrintingHelper.RECT rectBounds;
			rectBounds.Left = 0;
			rectBounds.Top = 0;
			rectBounds.Right = nHorzRes;
			rectBounds.Bottom = nVertRes;
			//-----------------------------------------
			//PageArea
			PrintingHelper.RECT rectPage;
			rectPage.Left = 0;
			rectPage.Top = 0;
			rectPage.Bottom = nVertRes;
			rectPage.Right = nHorzRes;
			//----------------------------------
			PrintingHelper.FORMATRANGE fmtRange = new PrintingHelper.FORMATRANGE();
			// EM_FORMATRANGE uses cpMin and cpMax to choose the text; a cpMax of -1 runs to the
			// end of the text.
			fmtRange.chrg.cpMax = charTo;
			fmtRange.chrg.cpMin = charFrom;
			fmtRange.hdc = memDC;
			// Drawing and measuring on the same memory DC makes the line breaks follow that DC's
			// resolution.
			fmtRange.hdcTarget = memDC;
			fmtRange.rc = rectBounds;
			fmtRange.rcPage = rectPage;
			//-----------------------------------
			//Render the control to an image            
			IntPtr res = IntPtr.Zero;
			
			IntPtr wparam = IntPtr.Zero;
			// A nonzero wParam tells EM_FORMATRANGE to draw the text, not just measure it.
			wparam = new IntPtr(1);
			
			IntPtr lparam = IntPtr.Zero;
			// The struct is copied to unmanaged memory because this SendMessage overload takes a
			// raw pointer, and it is freed right after the synchronous call returns.
			lparam = Marshal.AllocCoTaskMem(Marshal.SizeOf(fmtRange));
			Marshal.StructureToPtr(fmtRange, lparam, false);
			
			res = SendMessage(richTextBox.Handle, EM_FORMATRANGE, wparam, lparam);
			
			Marshal.FreeCoTaskMem(lparam);
			//-----------------------------------------
			graphics.ReleaseHdc(IntPtrDC);
			graphics.Dispose();
			
			// Restores the original bitmap so memBM is no longer selected into the memory DC when
			// that DC is deleted and the bitmap is converted.
			SelectObject(memDC, oldBitmap);
			DeleteDC(memDC);
			//-----------------
			Bitmap bmp = Bitmap.FromHbitmap(memBM);
			// FromHbitmap made a managed copy, so the GDI bitmap handle can be deleted.
			DeleteObject(memBM);
			return bmp;
		}
	}
}
