/*
 * Keeps a serializable copy of printer page settings together with four extra flags that steer how
 * an image is placed on the page. SetSavedPageSettings copies Color, Landscape, Margins,
 * PaperSize, PaperSource and PrinterResolution out of a PageSettings into the fields, and
 * GetSavedPageSettings writes the same six values back in the same order. Set has to run before
 * Get; otherwise Get writes the fields' default values. Both methods swallow
 * InvalidPrinterException, so an invalid printer can leave a copy partly done without raising
 * anything.
 */
using System;
using System.Drawing.Printing;


namespace Brividor.ImageToolsLibrary
{
    [Serializable]
    public class SavedPageSettings
    {
        public bool color;
        public bool landscape;
        public Margins margins;
        public PaperSize paperSize;
        public PaperSource paperSource;
        public PrinterResolution printerResolution;

        // Not included in PageSettings but used to steer printing
        public bool stretch = true;
        /// <summary>
        /// All four steering flags default to true, so a new instance stretches, keeps the ratio
        /// and centers on both axes until told otherwise.
        /// </summary>
        public bool keepRatio = true;
        public bool centerX = true;
        public bool centerY = true;

        /// <summary>
        /// Set PageSettings from SavePageSettings
        /// </summary>
        /// <param name="pageSettings"></param>
        public void GetSavedPageSettings(PageSettings pageSettings)
        {
            try
            {
                // Properties are assigned one by one, so if one throws InvalidPrinterException, it
                // and every later property keep their previous values.
                pageSettings.Color = color;
                pageSettings.Landscape = landscape;
                pageSettings.Margins = margins;
                pageSettings.PaperSize = paperSize;
                pageSettings.PaperSource = paperSource;
                pageSettings.PrinterResolution = printerResolution;
            }
            catch (System.Drawing.Printing.InvalidPrinterException) { }
            return;
        }


        /// <summary>
        /// Sets SavePageSettings from PageSettings
        /// </summary>
        /// <param name="pageSettings"></param>
        public void SetSavedPageSettings(PageSettings pageSettings)
        {
            try
            {
                color = pageSettings.Color;
                landscape = pageSettings.Landscape;
                margins = pageSettings.Margins;
                paperSize = pageSettings.PaperSize;
                paperSource = pageSettings.PaperSource;
                printerResolution = pageSettings.PrinterResolution;
            }
            catch (System.Drawing.Printing.InvalidPrinterException) { }
            return;
        }
    }
}
