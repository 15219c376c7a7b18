/*
 * Stores the values of a PageSettings in public fields so they can be serialized and applied again
 * later. SetSavedPageSettings copies from a PageSettings into the fields. GetSavedPageSettings
 * writes the fields back into a given PageSettings. Both methods stop quietly on
 * InvalidPrinterException.
 */
using System;
using System.Xml.Serialization;
using System.Drawing.Printing;
using System.Security.Cryptography;

namespace Brividor.WeeklyScheduleControl
{
    [Serializable]
	[System.Xml.Serialization.XmlRootAttribute("ScheduleSavedPageSettings", Namespace="http://www.vendor.example/schemas/ScheduleSavedPageSettings")]
	public class SavedPageSettings
	{
       
        public bool color;
        public bool landscape;

        public Margins margins;
       
        public PaperSize paperSize;
        public PaperSource paperSource;
        public PrinterResolution printerResolution;

        public SavedPageSettings()
        {

        }

        /// <summary>
        /// Despite its name, this method writes the stored values into the PageSettings passed in.
        /// </summary>
        public void GetSavedPageSettings(PageSettings pageSettings)
        {
            // If the printer is invalid, the properties assigned before the failure keep their new
            // values, the rest are skipped, and no error reaches the caller.
            try
            {
                pageSettings.Color = this.color;
                pageSettings.Landscape = this.landscape;
                pageSettings.Margins = this.margins;
                pageSettings.PaperSize = this.paperSize;
                pageSettings.PaperSource = this.paperSource;
                pageSettings.PrinterResolution = this.printerResolution;
            }
            catch (InvalidPrinterException)
            {

            }
        }

        public void SetSavedPageSettings(PageSettings pageSettings)
        {
            // The same partial-copy behaviour applies here, but in the other direction, from
            // pageSettings into the fields.
            try
            {
                this.color = pageSettings.Color;
                this.landscape = pageSettings.Landscape;
                this.margins = pageSettings.Margins;
                this.paperSize = pageSettings.PaperSize;
                this.paperSource = pageSettings.PaperSource;
                this.printerResolution = pageSettings.PrinterResolution;
            }
            catch (InvalidPrinterException)
            {

            }
        }
    }
}
