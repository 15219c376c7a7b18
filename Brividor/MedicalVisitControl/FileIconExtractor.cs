using System.Drawing;

namespace Brividor.MedicalVisitControl
{
    /// <summary>
    /// Gives the icon the system associates with a file, used as the thumbnail of media that are
    /// neither images nor video.
    /// </summary>
    public static class FileIconExtractor
    {
        public enum IconSize
        {
            Large = 0,
            Small = 1
        }

        /// <summary>
        /// Throws when the file does not exist; callers fall back to a standard image.
        /// linkOverlay asks for the shortcut arrow, which the associated icon does not carry.
        /// </summary>
        public static Icon GetFileIcon(string name, IconSize size, bool linkOverlay)
        {
            int side = size == IconSize.Large ? 32 : 16;
            using (Icon icon = Icon.ExtractAssociatedIcon(name))
            {
                return new Icon(icon, side, side);
            }
        }
    }
}
