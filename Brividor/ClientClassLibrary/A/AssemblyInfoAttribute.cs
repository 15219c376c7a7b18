/*
 * Declares an attribute whose single string argument the constructor ignores.
 */
using System;

namespace A
{
	class AssemblyInfoAttribute : Attribute
	{
		public AssemblyInfoAttribute(string str)
		{
		}
	}
}
