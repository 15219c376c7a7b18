/*
 * User roles numbered 0 to 5; Secretary is zero, so the default.
 */
using System;

namespace Brividor.GenericDatabaseLibrary
{
	[Serializable()]
	public enum UserType
	{
		Secretary = 0,
		Doctor = 1,
		Admin = 2,
		Control = 3,
		LoginAgent = 4,
		Operational = 5
	}
}
