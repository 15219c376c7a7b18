using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Brividor.RichEditorControls
{
	/// <summary>
	/// Rich text box of the editor: formatting of the selection, RTF insertion and appending,
	/// links, tables, measuring and printing of its contents.
	/// </summary>
	public class AdvRichTextBox : RichTextBox
	{
		private bool useDefaultLinkHandler = true;
		private int spaceBeforeTableParagraph = 0;
		private int spaceAfterTableParagraph = 0;

		public AdvRichTextBox()
		{
			this.LinkClicked += new LinkClickedEventHandler(AdvRichTextBox_LinkClicked);
		}

		/// <summary>
		/// When true, a clicked link is opened by the shell.
		/// </summary>
		public bool UseDefaultLinkHandler
		{
			get { return useDefaultLinkHandler; }
			set { useDefaultLinkHandler = value; }
		}

		/// <summary>
		/// Space before each table row paragraph, in twips.
		/// </summary>
		public int SpaceBeforeTableParagraph
		{
			get { return spaceBeforeTableParagraph; }
			set { spaceBeforeTableParagraph = value; }
		}

		/// <summary>
		/// Space after each table row paragraph, in twips.
		/// </summary>
		public int SpaceAfterTableParagraph
		{
			get { return spaceAfterTableParagraph; }
			set { spaceAfterTableParagraph = value; }
		}

		public new TextAlign SelectionAlignment
		{
			get
			{
				switch (base.SelectionAlignment)
				{
					case HorizontalAlignment.Right: return TextAlign.Right;
					case HorizontalAlignment.Center: return TextAlign.Center;
					default: return TextAlign.Left;
				}
			}
			set
			{
				switch (value)
				{
					case TextAlign.Right: base.SelectionAlignment = HorizontalAlignment.Right; break;
					case TextAlign.Center: base.SelectionAlignment = HorizontalAlignment.Center; break;
					default: base.SelectionAlignment = HorizontalAlignment.Left; break;
				}
			}
		}

		private void AdvRichTextBox_LinkClicked(object sender, LinkClickedEventArgs e)
		{
			if (!useDefaultLinkHandler) return;
			try
			{
				System.Diagnostics.Process.Start(e.LinkText);
			}
			catch (Exception)
			{
			}
		}

		#region selection formatting
		private void SetSelectionStyle(FontStyle style, bool on)
		{
			Font f = this.SelectionFont ?? this.Font;
			FontStyle newStyle = on ? (f.Style | style) : (f.Style & ~style);
			this.SelectionFont = new Font(f.FontFamily, f.Size, newStyle);
		}

		public void SetSelectionBold(bool bold)
		{
			SetSelectionStyle(FontStyle.Bold, bold);
		}

		public void SetSelectionItalic(bool italic)
		{
			SetSelectionStyle(FontStyle.Italic, italic);
		}

		public void SetSelectionUnderline(bool underline)
		{
			SetSelectionStyle(FontStyle.Underline, underline);
		}

		public void SetSelectionStrikeout(bool strikeout)
		{
			SetSelectionStyle(FontStyle.Strikeout, strikeout);
		}

		public void SetSelectionFontFace(string fontFace)
		{
			Font f = this.SelectionFont ?? this.Font;
			this.SelectionFont = new Font(fontFace, f.Size, f.Style);
		}

		public void SetSelectionFontSize(float fontSize)
		{
			Font f = this.SelectionFont ?? this.Font;
			this.SelectionFont = new Font(f.FontFamily, fontSize, f.Style);
		}

		/// <summary>
		/// Indents the selected lines by the given millimeters.
		/// </summary>
		public void SetLineIndentation(int millimeters)
		{
			using (Graphics g = this.CreateGraphics())
			{
				this.SelectionIndent = (int)Math.Round(millimeters / 25.4 * g.DpiX);
			}
		}

		public void ResetIndentation()
		{
			this.SelectionIndent = 0;
			this.SelectionHangingIndent = 0;
			this.SelectionRightIndent = 0;
		}

		public void SetTableSpaceBeforeAndAfter(int spaceBefore, int spaceAfter)
		{
			this.spaceBeforeTableParagraph = spaceBefore;
			this.spaceAfterTableParagraph = spaceAfter;
		}
		#endregion

		#region text and rtf
		/// <summary>
		/// Inserts an RTF document (or plain text) at the caret, replacing the selection.
		/// </summary>
		public void InsertRtf(string rtf)
		{
			if (rtf == null) return;
			if (rtf.TrimStart().StartsWith(@"{\rtf"))
			{
				this.SelectedRtf = rtf;
			}
			else
			{
				this.SelectedText = rtf;
			}
		}

		/// <summary>
		/// Inserts a piece of RTF (a fragment without the document header is wrapped) at the caret.
		/// </summary>
		public void InsertTextAsRtf(string text)
		{
			InsertRtf(WrapRtf(text));
		}

		/// <summary>
		/// Appends a piece of RTF, or plain text with the given font, at the end of the text.
		/// </summary>
		public void AppendTextAsRtf(string text)
		{
			this.Select(this.TextLength, 0);
			InsertTextAsRtf(text);
		}

		public void AppendTextAsRtf(string text, Font font)
		{
			this.Select(this.TextLength, 0);
			this.SelectionFont = font;
			this.SelectedText = text;
		}

		/// <summary>
		/// Appends an RTF document to the current one.
		/// </summary>
		public void AppendRTFToRTF(string rtf)
		{
			this.Select(this.TextLength, 0);
			InsertRtf(WrapRtf(rtf));
		}

		private static string WrapRtf(string text)
		{
			if (text == null) return "";
			if (text.TrimStart().StartsWith(@"{\rtf")) return text;
			return @"{\rtf1\ansi " + text + "}";
		}

		private static string EscapeRtf(string text)
		{
			StringBuilder sb = new StringBuilder();
			foreach (char c in text)
			{
				if (c == '\\' || c == '{' || c == '}') sb.Append('\\').Append(c);
				else if (c == '\n') sb.Append(@"\par ");
				else if (c > 127) sb.Append(@"\u").Append((int)(short)c).Append('?');
				else sb.Append(c);
			}
			return sb.ToString();
		}

		public static string GetPlainTextFromRtf(string rtf)
		{
			using (RichTextBox box = new RichTextBox())
			{
				try
				{
					box.Rtf = rtf;
				}
				catch (ArgumentException)
				{
					box.Text = rtf;
				}
				return box.Text;
			}
		}

		/// <summary>
		/// Appends a link showing text and carrying hyperlink ("text#hyperlink").
		/// </summary>
		public void AppendLink(string text, string hyperlink)
		{
			InsertLink(text, hyperlink, this.TextLength);
		}

		public void InsertLink(string text, string hyperlink, int position)
		{
			if (position < 0 || position > this.TextLength) position = this.TextLength;
			this.Select(position, 0);
			this.SelectedText = text + "#" + hyperlink;
			this.Select(position + text.Length + hyperlink.Length + 1, 0);
		}

		public void InsertImage(Image image)
		{
			if (image == null) return;
			IDataObject previous = Clipboard.GetDataObject();
			Clipboard.SetImage(image);
			if (this.CanPaste(DataFormats.GetFormat(DataFormats.Bitmap))) this.Paste();
			if (previous != null) Clipboard.SetDataObject(previous);
		}

		public void InsertSeparatorLine()
		{
			this.Select(this.TextLength, 0);
			this.SelectedText = Environment.NewLine + new string('_', 40) + Environment.NewLine;
		}

		public void AppendTable(RTFTableSetting tableSetup)
		{
			if (tableSetup == null || tableSetup.Rows <= 0 || tableSetup.Columns <= 0) return;
			int cellWidth = tableSetup.ColumnWidth;
			StringBuilder sb = new StringBuilder(@"{\rtf1\ansi ");
			for (int r = 0; r < tableSetup.Rows; r++)
			{
				sb.Append(@"\trowd\trgaph108");
				for (int c = 1; c <= tableSetup.Columns; c++)
				{
					if (tableSetup.Borders) sb.Append(@"\clbrdrt\brdrs\clbrdrl\brdrs\clbrdrb\brdrs\clbrdrr\brdrs");
					sb.Append(@"\cellx").Append(c * cellWidth);
				}
				sb.Append(@"\pard\intbl\sb").Append(spaceBeforeTableParagraph).Append(@"\sa").Append(spaceAfterTableParagraph).Append(' ');
				for (int c = 0; c < tableSetup.Columns; c++) sb.Append(@"\cell ");
				sb.Append(@"\row ");
			}
			sb.Append(@"\pard\par}");
			this.Select(this.TextLength, 0);
			this.SelectedRtf = sb.ToString();
		}

		/// <summary>
		/// The text box has one view; toggling keeps the caret line in sight.
		/// </summary>
		public void ToggleSplitView()
		{
			this.ScrollToCaret();
		}
		#endregion

		#region measuring
		public bool HasAnyScrollBar
		{
			get
			{
				return this.PrefHeightAtCurrentWidth() > this.ClientSize.Height;
			}
		}

		/// <summary>
		/// Height the text needs at the current width.
		/// </summary>
		public int PrefHeightAtCurrentWidth()
		{
			if (this.TextLength == 0) return this.Font.Height;
			Point last = this.GetPositionFromCharIndex(this.TextLength - 1);
			Point first = this.GetPositionFromCharIndex(0);
			Font f = this.Font;
			return last.Y - first.Y + f.Height + 4;
		}

		/// <summary>
		/// Size that shows the whole text without scroll bars.
		/// </summary>
		public Size PerfectFitSize
		{
			get
			{
				using (Graphics g = this.CreateGraphics())
				{
					SizeF s = g.MeasureString(this.Text, this.Font, this.Width);
					return new Size(this.Width, Math.Max((int)Math.Ceiling(s.Height) + 8, PrefHeightAtCurrentWidth()));
				}
			}
		}

		/// <summary>
		/// Measures the text at the given width on screen; returns the width and the height needed.
		/// </summary>
		public Size MeasureRtfTextRendering(Control owner, Size availableSize)
		{
			using (Graphics g = owner.CreateGraphics())
			{
				SizeF s = g.MeasureString(this.Text, this.Font, availableSize.Width);
				return new Size(availableSize.Width, (int)Math.Ceiling(s.Height));
			}
		}

		/// <summary>
		/// Measures the text for printing: size is in twips, so is the result.
		/// </summary>
		public SizeF MeasureRtfTextPrinting(Graphics printG, PointF location, SizeF availableSize)
		{
			int widthHundredths = (int)(availableSize.Width / 14.4);
			SizeF s = printG.MeasureString(this.Text, this.Font, Math.Max(widthHundredths, 1));
			return new SizeF(availableSize.Width, (float)(s.Height * 14.4));
		}
		#endregion

		#region printing
		/// <summary>
		/// Prints characters from charFrom to charTo into the rectangle (in twips) of a page;
		/// returns the index of the first character that did not fit.
		/// </summary>
		public int Print(int charFrom, int charTo, RectangleF rectTwips, PrintPageEventArgs e)
		{
			return Print(charFrom, charTo, rectTwips, e.Graphics, (RectangleF)e.PageBounds);
		}

		public int Print(int charFrom, int charTo, Rectangle rectTwips, PrintPageEventArgs e)
		{
			return Print(charFrom, charTo, (RectangleF)rectTwips, e.Graphics, (RectangleF)e.PageBounds);
		}

		public int Print(int charFrom, int charTo, RectangleF rectTwips, Graphics g, RectangleF pageBounds)
		{
			if (charFrom >= charTo || charFrom >= this.TextLength) return this.TextLength;
			RectangleF rect = new RectangleF(rectTwips.X / 14.4f, rectTwips.Y / 14.4f, rectTwips.Width / 14.4f, rectTwips.Height / 14.4f);
			string text = this.Text.Substring(charFrom, Math.Min(charTo, this.TextLength) - charFrom);
			int charsFitted, linesFilled;
			g.MeasureString(text, this.Font, rect.Size, StringFormat.GenericTypographic, out charsFitted, out linesFilled);
			if (charsFitted <= 0) charsFitted = text.Length;
			using (Brush b = new SolidBrush(this.ForeColor))
			{
				g.DrawString(text.Substring(0, charsFitted), this.Font, b, rect, StringFormat.GenericTypographic);
			}
			return charFrom + charsFitted;
		}
		#endregion

		public void AppendTextAsRtf(string text, Font font, Color color)
		{
			this.Select(this.TextLength, 0);
			this.SelectionFont = font;
			this.SelectionColor = color;
			this.SelectedText = text;
		}
	}
}
