/*
 * Draws an unavailable period in the week view in the unavailable style, filling the area the base
 * constructor places and sizes from its time.
 */
#region Using Directives

using System.Drawing;

using Brividor.AppointmentClassLibrary;
#endregion Using Directives

namespace Scheduling
{
    internal class UnavailableTimeBlock : WeekAppointmentBlock
    {
        public UnavailableTimeBlock(UnavailableTime unavailableTime) : base(unavailableTime)
        {
			return;
        }

		public override void Paint(Graphics graphics)
		{
			this.DrawUnavailable(graphics, this.Area);
			return;
		}
    }
}
