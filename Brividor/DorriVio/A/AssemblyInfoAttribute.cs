/*
 * Defines an internal attribute that accepts a string argument and discards it.
 */
namespace A
{
	using System;

	internal class AssemblyInfoAttribute : Attribute
	{
		public AssemblyInfoAttribute (String str)
		{
		}
	}
}
