using System.Drawing;

namespace Brividor.IconsProvider
{
    /// <summary>
    /// A custom icon: a row of dbo.IconsParams and its image at one size.
    /// </summary>
    public class CustomIcon
    {
        public int ID { get; set; }

        public int Index { get; set; }

        /// <summary>
        /// Resource name of the 32-pixel image, e.g. "cay32".
        /// </summary>
        public string BaseResourceName { get; set; }

        public string Meaning { get; set; }

        public int Dimension { get; set; }

        public Image Image { get; set; }

        /// <summary>
        /// Loads Image from the resources: the base name with its trailing size replaced by
        /// Dimension ("cay32" at 16 pixels reads "cay16").
        /// </summary>
        /// <returns>true if the image was found</returns>
        public bool LoadImageFromResource()
        {
            string name = (BaseResourceName ?? string.Empty).TrimEnd('0', '1', '2', '3', '4', '5', '6', '7', '8', '9') + Dimension;
            Image = Properties.Resources.ResourceManager.GetObject(name, Properties.Resources.Culture) as Image;
            return Image != null;
        }

        public CustomIcon CloneWithDimension(IconSize iconSize)
        {
            CustomIcon clone = new CustomIcon();
            clone.ID = ID;
            clone.Index = Index;
            clone.BaseResourceName = BaseResourceName;
            clone.Meaning = Meaning;
            clone.Dimension = (int)iconSize;
            clone.LoadImageFromResource();
            return clone;
        }
    }
}
