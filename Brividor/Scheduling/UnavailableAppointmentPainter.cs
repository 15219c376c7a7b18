/*
 * Paints an unavailable period in the unavailable style over the rectangle from the base
 * constructor, skipping all text and icons.
 */
using Brividor.AppointmentClassLibrary;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Scheduling
{
    class UnavailableAppointmentPainter : AppointmentPainter
    {
        public UnavailableAppointmentPainter(UnavailableTime unavailableTime, byte column) : base (unavailableTime, column)
        {
        }

        public override void Paint(Graphics graphics)
        {
            DrawUnavailable(graphics, Area);
        }
    }
}
