/*
 * Maps locations and location groups to drawing colours. A location's fill and outline come from
 * two parallel ten-entry tables indexed by IconIndex. A group's colour comes from its position in
 * a supplied list and cycles through five colours. Locations with IndexBaseOne 255 get a white
 * fill and a black outline, and the Create methods return new Brush and Pen objects on every call,
 * which the caller is responsible for disposing.
 */
using System.Collections.Generic;
using System.Drawing;
using Brividor.AppointmentClassLibrary;

namespace Brividor.AppointmentClassLibrary
{
    /// <summary>
    /// Return specific location colour
    /// </summary>
    public static class LocationHelper
    {
        /// <summary>
        /// Entry n pairs with outlineColours[n]. Both tables hold ten colours, so IconIndex must be
        /// 0 to 9 or the lookup throws IndexOutOfRangeException.
        /// </summary>
        static Color[] fillColours = new Color[] {
            Color.FromArgb(240, 240, 177),
            Color.FromArgb(253, 202, 202),
            Color.FromArgb(194, 250, 205),
            Color.FromArgb(202, 202, 253),
            Color.FromArgb(228, 228, 228),
            Color.FromArgb(255, 204, 129),
            Color.FromArgb(239, 183, 245),
            Color.FromArgb(180, 237, 249),
            Color.FromArgb(134, 189, 232),
            Color.FromArgb(98, 98, 98)
        };
        static Color[] outlineColours = new Color[] {
            Color.FromArgb(168, 164, 34),
            Color.FromArgb(201, 93, 95),
            Color.FromArgb(79, 185, 99),
            Color.FromArgb(79, 79, 185),
            Color.FromArgb(132, 132, 132),
            Color.FromArgb(198, 99, 1),
            Color.FromArgb(135, 17, 151),
            Color.FromArgb(44, 187, 208),
            Color.FromArgb(38, 90, 146),
            Color.FromArgb(228, 228, 228)
        };

        /// <summary>
        /// Get the background colour relative to location index
        /// </summary>
        public static Color GetLocationBackgroundColour(AppointmentLocation location)
        {
            // 255 matches AppointmentLocation.MultiLocationValue and is checked before indexing,
            // so such a location needs no valid IconIndex.
            if (location.IndexBaseOne == 255)
                return Color.White;

            return fillColours[location.IconIndex];
        }

        public static System.Drawing.Brush CreateLocationBackgroundBrush(AppointmentLocation location)
        {
            if (location.IndexBaseOne == 255)
                return new System.Drawing.SolidBrush(Color.White);

            return new System.Drawing.SolidBrush(fillColours[location.IconIndex]);
        }

        public static System.Drawing.Pen CreateLocationForegroundPen(AppointmentLocation location, float width)
        {
            if (location.IndexBaseOne == 255)
                return new System.Drawing.Pen(Color.Black, width);
            
            return new System.Drawing.Pen(outlineColours[location.IconIndex], width);
        }

        public static System.Drawing.Pen CreateLocationGroupForegroundPen(AppointmentLocation location, List<AppointmentLocationGroup> groupsList, int width)
        {
            if (groupsList != null)
            {
                // With a null, empty or single-group list, every location gets the black pen.
                if (groupsList.Count > 1)
                {
                    for (int i = 0; i < groupsList.Count; i++)
                    {
                        if (location.LocationGroupID == groupsList[i].ID)
                        {
                            // Colour follows the group's position in the list, not its ID:
                            // positions 1 and 6 both give Blue, since 6 % 5 = 1. The first
                            // matching position returns.
                            switch (i % 5)
                            {
                                case 0:
                                    return new System.Drawing.Pen(Color.Yellow, width);
                                case 1:
                                    return new System.Drawing.Pen(Color.Blue, width);
                                case 2:
                                    return new System.Drawing.Pen(Color.Red, width);
                                case 3:
                                    return new System.Drawing.Pen(Color.Green, width);
                                case 4:
                                    return new System.Drawing.Pen(Color.Orange, width);
                            }
                        }
                    }
                }
            }
            // Also reached when no group in the list has the location's LocationGroupID.
            return new System.Drawing.Pen(Color.Black, width);
        }
        public static System.Drawing.SolidBrush CreateLocationGroupBrush(AppointmentLocation location, List<AppointmentLocationGroup> groupsList, int alpha = 255)
        {
            // Stays opaque white, whatever alpha is, when no group matches or the list has fewer
            // than two entries.
            Color color = Color.White ;

            if (groupsList != null)
            {
                if (groupsList.Count > 1)
                {
                    for (int i = 0; i < groupsList.Count; i++)
                    {
                        if (location.LocationGroupID == groupsList[i].ID)
                        {
                            // Unlike in the pen method, the loop does not stop at a match, so the
                            // last list entry with that ID decides the colour. Color.FromArgb
                            // throws ArgumentException for alpha outside 0 to 255.
                            switch (i % 5)
                            {
                                case 0:
                                    color =  Color.FromArgb(alpha, Color.Yellow);break;
                                case 1:
                                    color =  Color.FromArgb(alpha, Color.Blue);break;
                                case 2:
                                    color =  Color.FromArgb(alpha, Color.Red);break;
                                case 3:
                                    color =  Color.FromArgb(alpha, Color.Green);break;
                                case 4:
                                    color =  Color.FromArgb(alpha, Color.Orange);break;
                            }
                        }
                    }
                }
            }

            return new System.Drawing.SolidBrush(color);
        }
    }
}
