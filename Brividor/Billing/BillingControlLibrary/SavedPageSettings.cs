/*
 * Keeps a copy of printer page settings (color, orientation, margins, paper, source, resolution)
 * in public fields so XmlSerializer can store them. SetSavedPageSettings copies a PageSettings
 * into the fields, and GetSavedPageSettings writes them back to a PageSettings.
 */
#region global using
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Xml.Serialization;
#endregion

namespace Brividor.Billing.BillingControlLibrary
{
    [XmlRoot("BillSavedPageSettings", Namespace="http://www.schemas.example/schemas/BillSavedPageSettings")]

    [Serializable]
	public class SavedPageSettings
	{
		public bool color;
		public bool landscape;
		public System.Drawing.Printing.Margins margins;
		public System.Drawing.Printing.PaperSize paperSize;
		public System.Drawing.Printing.PaperSource paperSource;
		public System.Drawing.Printing.PrinterResolution printerResolution;
		/// <summary>
		/// XmlSerializer needs a public parameterless constructor.
		/// </summary>
		public SavedPageSettings()
			{
			}
		public void GetSavedPageSettings(System.Drawing.Printing.PageSettings pageSettings)
		{
			// If InvalidPrinterException is thrown, the assignments already made stay applied and
			// the rest are skipped.
			try
			{
				pageSettings.Color=color;
				pageSettings.Landscape=landscape;
				pageSettings.Margins=margins;
				pageSettings.PaperSize=paperSize;
				pageSettings.PaperSource=paperSource;
				pageSettings.PrinterResolution=printerResolution;
			}
			catch(InvalidPrinterException)
			{}
		}
		public void SetSavedPageSettings(System.Drawing.Printing.PageSettings pageSettings)
		{
			// PageSettings getters can throw InvalidPrinterException when no valid printer is set;
			// fields read before the failure keep their new values.
			try
			{
				color=pageSettings.Color;
				landscape=pageSettings.Landscape;
				margins=pageSettings.Margins;
				paperSize=pageSettings.PaperSize;
				paperSource=pageSettings.PaperSource;
				printerResolution=pageSettings.PrinterResolution;
			}
			catch(InvalidPrinterException)
			{}
		}
	}
}
