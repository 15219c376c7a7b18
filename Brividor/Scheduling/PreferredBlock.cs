/*
 * Paints a preferred time as a block, first its main area and then its segments, and can return
 * the whole outline as one region.
 */
using Brividor.AppointmentClassLibrary;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Scheduling
{
    internal class PreferredBlock : AppointmentBlock
    {
        public PreferredBlock(PreferredTime preferredTime, byte column) :
            base(preferredTime, column)
        {

        }

        public override void Paint(Graphics graphics)
        {
            DrawAppointmentBody(graphics, Area);
            // Segments are drawn in order, and drawing stops at the first empty one.
            if (!Segments[0].IsEmpty)
            {
                DrawAppointmentBody(graphics, Segments[0]);
                if (!Segments[1].IsEmpty)
                {
                    DrawAppointmentBody(graphics, Segments[1]);
                    if (!Segments[2].IsEmpty)
                    {
                        DrawAppointmentBody(graphics, Segments[2]);
                    }
                }
            }
        }

        /// <summary>
        /// Joins Area with every segment into a new Region on each call; empty segments add
        /// nothing.
        /// </summary>
        public Region GetRegion()
        {
            var region = new Region(Area);
            foreach (Rectangle segment in Segments)
            {
                region.Union(segment);
            }
            return region;
        }
    }
}
