/*
 * Derives a text colour from a background colour by shifting all three channels the same way,
 * darker for light backgrounds and lighter for dark ones. Alpha is kept as is. When one channel
 * would pass 0 or 255, its shortfall is spread as extra shift over all channels before clamping.
 */
using System.Drawing;

namespace Brividor.VelriTra
{
    public static class ColoursHelper
    {
        /// <summary>
        /// Works on ints so that intermediate values can go below 0 or above 255 before the final
        /// clamp.
        /// </summary>
        public static Color MakeForegroundColour(Color backgroundColour, byte darkShift = 50, byte lightShift = 50)
        {
            int rNew = backgroundColour.R;
            int gNew = backgroundColour.G;
            int bNew = backgroundColour.B;

            int avgLuminosity = (rNew + gNew + bNew) / 3;
            int adjustment = 0;

            // 140 luminosity is a good threshold: 130 is a bit too low, 160 is a bit
            // too high considering that we should adjust the background colour too.
            if (avgLuminosity > 140)
            {
                // The amounts channels would fall below 0 are summed, and a third of that total is
                // later taken from every channel. For example, (250, 250, 10) averages 170; blue
                // falls short by 40, so each channel loses 13 more, giving (187, 187, 0).
                if (rNew < darkShift)
                    adjustment += darkShift - rNew;
                if (gNew < darkShift)
                    adjustment += darkShift - gNew;
                if (bNew < darkShift)
                    adjustment += darkShift - bNew;
                rNew -= darkShift;
                gNew -= darkShift;
                bNew -= darkShift;
            }
            else
            {
                // Overflow above 255 works the same way. For example, (20, 20, 230) averages 90;
                // blue overshoots by 25, so each channel gains 8 more, giving (78, 78, 255).
                if (rNew + lightShift > 255)
                    adjustment += rNew + lightShift - 255;
                if (gNew + lightShift > 255)
                    adjustment += gNew + lightShift - 255;
                if (bNew + lightShift > 255)
                    adjustment += bNew + lightShift - 255;

                rNew += lightShift;
                gNew += lightShift;
                bNew += lightShift;
            }
            // Each channel adds at most 255, so the sum divided by three always fits in a byte;
            // integer division truncates.
            byte colorAdjustment = (byte)(adjustment / 3);
            if (avgLuminosity > 140)
            {
                rNew -= colorAdjustment;
                gNew -= colorAdjustment;
                bNew -= colorAdjustment;
                if (rNew < 0)
                    rNew = 0;
                if (gNew < 0)
                    gNew = 0;
                if (bNew < 0)
                    bNew = 0;
            }
            else
            {
                rNew += colorAdjustment;
                gNew += colorAdjustment;
                bNew += colorAdjustment;
                if (rNew > 255)
                    rNew = 255;
                if (gNew > 255)
                    gNew = 255;
                if (bNew > 255)
                    bNew = 255;
            }
            return Color.FromArgb(backgroundColour.A, rNew, gNew, bNew);
        }
    }
}
