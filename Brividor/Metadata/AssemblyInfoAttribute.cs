/*
 * Attribute that takes one string and stores nothing, applied once to this assembly.
 */
using System;

[assembly: Metadata.AssemblyInfo("0800f993210a63c3b3c3900e60b5513e5a33a97c")]

namespace Metadata
{
	class AssemblyInfoAttribute : Attribute
	{
		public AssemblyInfoAttribute(string str)
		{}
	}
}
