/*
 * Draws a preferred-time period in the week view as a plain appointment body within the area the
 * base constructor computes.
 */
#region Using Directives

using System.Drawing;

using Brividor.AppointmentClassLibrary;

#endregion Using Directives

namespace Scheduling
{
	internal class PreferredTimeBlock : WeekAppointmentBlock
	{
		public PreferredTimeBlock(PreferredTime preferredTime) : base(preferredTime)
		{
			return;
		}

		public override void Paint(Graphics graphics)
		{
			this.DrawAppointmentBody(graphics, this.Area);
			return;
		}
	}
}
