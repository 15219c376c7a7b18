/*
 * Declares read-write ID, number and date members for implementing types.
 */
using System;

namespace Brividor.Billing
{
	public interface IBillBaseInfo
	{
		int ID
		{
			get;
			set;
		}

		int Number
		{
			get;
			set;
		}

		DateTime Date
		{
			get;
			set;
		}
	}
}
