/*
 * Paints a preferred time as a plain appointment body over the rectangle the base constructor
 * computed, without the base text, separator or icons.
 */
using Brividor.AppointmentClassLibrary;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Scheduling
{
    internal class PreferredAppointmentPainter : AppointmentPainter
    {
        public PreferredAppointmentPainter(PreferredTime preferredTime, byte column) :
            base(preferredTime, column)
        {

        }

        public override void Paint(Graphics graphics)
        {
            DrawAppointmentBody(graphics, Area);
        }
    }
}
