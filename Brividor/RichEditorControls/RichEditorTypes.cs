/*
 * Shared value types for the rich editor: underline colours, alignment, template status, and
 * callback signatures for printing, media export, image insertion, RTF and parameter XML.
 */
using System.Drawing;
using System.Windows.Forms;
using Brividor;
using System.Drawing.Printing;
using Brividor.ModuleTemplateInterface;

namespace Brividor.RichEditorControls
{
	public enum UnderlineColor
	{
		/// <summary>
		/// Colours occupy the high four bits in steps of 0x10, so Red 0x50 is index 5 shifted left
		/// by four.
		/// </summary>
		Black = 0x00,
		/// <summary>
		/// None shares 0x00 with Black, so the two compare equal and cannot be told apart once
		/// stored.
		/// </summary>
		None = 0x00,
		Blue = 0x10,
		Cyan = 0x20,
		LimeGreen = 0x30,
		Magenta = 0x40,
		Red = 0x50,
		Yellow = 0x60,
		White = 0x70,
		DarkBlue = 0x80,
		DarkCyan = 0x90,
		Green = 0xA0,
		DarkMagenta = 0xB0,
		Brown = 0xC0,
		OliveGreen = 0xD0,
		DarkGray = 0xE0,
		Gray = 0xF0
	}

	public enum TextAlign
	{
		/// <summary>
		/// No member is 0, so default(TextAlign) matches no named value.
		/// </summary>
		Left = 1,
		Right = 2,
		Center = 3,
		Justify = 4
	}

	public enum TemplateStatus
	{
		None = 0,
		Created = 1,
		Deleted = 2
	}

	public delegate void ExportedMediaHandler(Brividor.ModuleTemplateInterface.ExportedMedia[] exportedMedias);
	public delegate int PageWidthRequestHandler();
	public delegate bool ImageInsertionHandler(Image image);
	public delegate bool RichTextControlHandler(string rtf);
	public delegate void SabPrintEventHandler(object sender, SabPrintEventArgs e);
	public delegate string ParametersXMLHandler(string parametersXML);
	public delegate void MultiPrintingEventHandler(int index, SabPrintEventArgs e);
}
