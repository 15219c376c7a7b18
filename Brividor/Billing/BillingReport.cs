/*
 * Declares a delegate type that takes a client and a number of years.
 */
using Brividor.ClientClassLibrary;

namespace Brividor.Billing
{
	#region Reports
	public delegate void BillingReportHandler(Client client, int years);
	#endregion
}
