/*
 * Kinds of license; None is zero, so an unset LicenseType holds None.
 */
using System;

namespace Brividor.GenericDatabaseLibrary
{
	[Serializable()]
	public enum LicenseType
	{
		None = 0,
		Full = 1,
		Trial = 2,
		Reduced = 3,
		ServerOnly = 4
	}
}
