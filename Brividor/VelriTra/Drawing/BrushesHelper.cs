using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Brividor.VelriTra.Drawing
{
    /// <summary>
    /// This class contains methods to create diverse brushes.
    /// </summary>
    public static class BrushesHelper
    {
        /// <summary>
        /// Creates an HatchBrush given an HatchStyle and a first Colour.
        /// </summary>
        /// <param name="hatchStyle"></param>
        /// <param name="firstColour"></param>
        /// <returns></returns>
        public static HatchBrush CreateHatchBrush(HatchStyle hatchStyle, Color firstColour)
        {
            // The default of 5 gives a second colour 5% darker or lighter than the first, passed
            // on as 0.05.
            return CreateHatchBrush(hatchStyle, firstColour, 5);
        }
        /// <summary>
        /// Creates an HatchBrush given an HatchStyle and a first Colour
        /// </summary>
        /// <param name="hatchStyle"></param>
        /// <param name="firstColour"></param>
        /// <param name="percentage">The percentage of darkness/lightness of the backColor while creating the new brush</param>
        /// <returns></returns>
        public static HatchBrush CreateHatchBrush(HatchStyle hatchStyle, Color firstColour, int percentage)
        {
            //Create the second color, given the first
            Color secondColor = CreateSecondaryColour(firstColour, percentage);            
            //Create the hatch brush and return it
            return new HatchBrush(hatchStyle, firstColour, secondColor);
        }
        /// <summary>
        /// Given a color it creates another color, that is a brighter or a darker version of the initial color.
        /// </summary>
        /// <param name="firstColour"></param>
        /// <returns></returns>
        public static Color CreateSecondaryColour(Color firstColour)
        {
            // The default of 5 becomes a factor of 0.05 for ControlPaint.
            return CreateSecondaryColour(firstColour, 5);
        }
        /// <summary>
        /// Given a color it creates another color, that is a brighter or a darker version of the initial color.
        /// </summary>
        /// <param name="firstColour"></param>
        /// <param name="percentage">The percentage of darkness/lightness of the firstColour while creating the returning color</param>
        /// <returns></returns>
        public static Color CreateSecondaryColour(Color firstColour, int percentage)
        {
            Color secondColour;
            // GetBrightness runs from 0 to 1. Colours above 0.1 are darkened, and near-black ones
            // are lightened instead, so the two hatch colours stay apart. A percentage of 5
            // becomes 0.05.
            if (firstColour.GetBrightness() > 0.1)
            {
                //Create the second colour, by darkning the background
                secondColour = Color.FromArgb(firstColour.A, ControlPaint.Dark(firstColour, percentage / 100f));
            }
            else
            {
                //Create the second colour, by brightning the background
                secondColour = Color.FromArgb(firstColour.A, ControlPaint.Light(firstColour, percentage / 100f));
            }


            // Both branches copy firstColour.A back in, so a translucent input gives an equally
            // translucent result.
            return secondColour;
        }

        /// <summary>
        ///Creates a brush, given an HatchStyle , the back color and the fore color.
        /// </summary>
        /// <param name="hatchStyle">The style for the HatchBrush to be created.
        /// <para>If is not specified, a SolidBrush is returned</para>
        /// </param>
        /// <param name="backColour"></param>
        /// <param name="foreColour"></param>
        /// <returns></returns>
        public static Brush CreateBrush(HatchStyle? hatchStyle, Color backColour, Color foreColour)
        {
            // A null style gives a plain SolidBrush of backColour, and foreColour goes unused.
            // HatchBrush takes the fore colour first. The caller owns the returned GDI+ brush and
            // must dispose it.
            if (hatchStyle.HasValue)
                return new HatchBrush(hatchStyle.Value, foreColour, backColour);
            else
                return new SolidBrush(backColour);
        }
    }
}
