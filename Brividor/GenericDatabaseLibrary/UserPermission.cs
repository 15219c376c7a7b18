/*
 * Permissions a user can hold, numbered 0 to 10 without gaps; Visits is zero and so the default.
 */
using System;

namespace Brividor.GenericDatabaseLibrary
{
	[Serializable()]
	public enum UserPermission
	{
		Visits = 0,
		BillingRecap = 1,
		ClientProfile = 2,
		Billing = 3,
		Reports = 4,
		PrestationsEdit = 5,
		Fees = 6,
		ScheduleEdit = 7,
		OtherDoctors = 8,
		DatabaseLog = 9,
		GenericExport = 10
	}
}
