/*
 * Holds serializable editor settings with defaults: pen tool, brush width 4, bullet index 0,
 * bullet size index 1 and black; the font starts null.
 */
using System.Drawing;
using Brividor.DorriVio;

namespace Brividor.ExtendedElleliaControls
{
    [System.Serializable]
    public class PictureBoxEditorOptions
    {
        public Font selectedFont;
        public DrawingTool selectedTool = DrawingTool.Pen;
        public int brushWidth = 4;
        public int bulletSizeIndex = 1;
        public int bulletIndex = 0;
        public Color selectedColour = Color.Black;
    }
}
