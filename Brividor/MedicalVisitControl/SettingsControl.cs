using System.IO;

namespace Brividor.MedicalVisitControl
{
    /// <summary>
    /// Fixed settings of the visit media: the extensions stored with image bytes, the date format
    /// of the thumbnail tooltips, the folder of temporary media copies and the DICOM file filter.
    /// </summary>
    internal static class SettingsControl
    {
        public const string ImageExtensionStringPNG = ".png";
        public const string ImageExtensionStringJPG = ".jpg";
        public const string DateFormatShortString = "d";
        public const string AllDicomFilterString = "DICOM (*.dcm)|*.dcm|*.*|*.*";

        public static string TempMediaPath
        {
            get { return Path.GetTempPath(); }
        }
    }
}
