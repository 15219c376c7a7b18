/*
 * Builds an RTF string holding one table from a two-dimensional object array. It writes a font
 * table with two entries, then a bordered header row, then one row for each index of the first
 * dimension, and ends with an empty paragraph. Every cell's text passes through Escape.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Text;

namespace Brividor.RichEditorControls
{
	/// <summary>
	/// Composes RTF documents from data, for the rich editor.
	/// </summary>
	public static class RichTextComposerHelper
	{
		/// <summary>
		/// An RTF document holding one table: the headers in the caption font, then one row of
		/// cells[row, column] in the text font.
		/// </summary>
		public static string ExportToRtf(object[,] cells, string[] headers, Font caption, Font text)
		{
			// 9000 twips are split evenly, so 4 headers give 2250 each. Max avoids dividing by
			// zero when there are no headers.
			int cellWidth = 9000 / Math.Max(headers.Length, 1);
			StringBuilder sb = new StringBuilder(@"{\rtf1\ansi\deff0{\fonttbl{\f0 ");
			sb.Append(Escape(caption.Name)).Append(@";}{\f1 ").Append(Escape(text.Name)).Append(@";}}");
			AppendRow(sb, headers, cellWidth, FontCodes(0, caption));
			// One buffer is reused for every row and its length comes from headers. Extra columns
			// in cells are dropped and missing ones become empty strings.
			string[] values = new string[headers.Length];
			for (int r = 0; r < cells.GetLength(0); r++)
			{
				for (int c = 0; c < values.Length; c++)
					values[c] = c < cells.GetLength(1) ? Convert.ToString(cells[r, c], CultureInfo.CurrentCulture) : "";
				AppendRow(sb, values, cellWidth, FontCodes(1, text));
			}
			sb.Append(@"\pard\par}");
			return sb.ToString();
		}

		private static string FontCodes(int index, Font font)
		{
			// RTF sizes are in half-points, so 10.5 pt becomes 21. Bold and italic are always set
			// on or off, so each row does not depend on the row before it.
			return @"\f" + index + @"\fs" + (int)Math.Round(font.SizeInPoints * 2) + (font.Bold ? @"\b" : @"\b0") + (font.Italic ? @"\i" : @"\i0");
		}

		private static void AppendRow(StringBuilder sb, string[] values, int cellWidth, string fontCodes)
		{
			sb.Append(@"\trowd\trgaph108");
			// cellx gives each cell's right edge, counted from the left. With 2250 the edges fall
			// at 2250, 4500, 6750 and 9000.
			for (int c = 1; c <= values.Length; c++)
				sb.Append(@"\clbrdrt\brdrs\clbrdrl\brdrs\clbrdrb\brdrs\clbrdrr\brdrs\cellx").Append(c * cellWidth);
			// The space ends the last control word, so the first character of text is not read as
			// part of it.
			sb.Append(@"\pard\intbl").Append(fontCodes).Append(' ');
			foreach (string value in values)
				sb.Append(Escape(value)).Append(@"\cell ");
			sb.Append(@"\row ");
		}

		private static string Escape(string text)
		{
			StringBuilder sb = new StringBuilder();
			foreach (char c in text ?? "")
			{
				// These three characters are RTF syntax and must be escaped to appear as text.
				if (c == '\\' || c == '{' || c == '}') sb.Append('\\').Append(c);
				else if (c == '\n') sb.Append(@"\line ");
				else if (c == '\r') continue;
				else if (c > 127) sb.Append(@"\u").Append((int)(short)c).Append('?');
				else sb.Append(c);
			}
			return sb.ToString();
		}
	}
}
