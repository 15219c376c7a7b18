/*
 * Paints an unavailable period as a block in the unavailable style: the main area first, then
 * segments 0 to 2 in order, stopping at the first empty one.
 */
using Brividor.AppointmentClassLibrary;
using System.Drawing;

namespace Scheduling
{
    internal class UnavailableBlock : AppointmentBlock
    {
        public UnavailableBlock(UnavailableTime unavailableTime, byte column) :
            base(unavailableTime, column)
        {

        }

        public override void Paint(Graphics graphics)
        {
            DrawUnavailable(graphics, Area);
            // Only the first three segments are checked.
            if (!Segments[0].IsEmpty)
            {
                DrawUnavailable(graphics, Segments[0]);
                if (!Segments[1].IsEmpty)
                {
                    DrawUnavailable(graphics, Segments[1]);
                    if (!Segments[2].IsEmpty)
                    {
                        DrawUnavailable(graphics, Segments[2]);
                    }
                }
            }
        }
    }
}
