/*
 * Holds one media item's raw bytes with its file name including extension, a title and a
 * description; every field starts null.
 */
using System.Drawing.Printing;


namespace Brividor.ImageToolsLibrary
{
    public class MediaContainer
    {
        public byte[] data = null;
        public string fileNameWithExtension = null;
        public string title = null;
        public string description = null;

        public MediaContainer() { }
    }
}
