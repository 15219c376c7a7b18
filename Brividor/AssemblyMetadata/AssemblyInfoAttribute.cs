/*
 * Declares an attribute taking one string argument, which its constructor ignores.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace AssemblyMetadata {
	class AssemblyInfoAttribute : Attribute
	{
		public AssemblyInfoAttribute(string str)
		{
		}
	}
}
