using System.Reflection;
using System.Runtime.CompilerServices;
using A;

// General Information about an assembly is controlled through the following 
// set of attributes. Change these attribute values to modify the information
// associated with an assembly.


// Version information for an assembly consists of the following four values:
//
//      Major Version
//      Minor Version 
//      Build Number
//      Revision
//

[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
namespace A
{
    internal class AssemblyInfoAttribute : System.Attribute { public AssemblyInfoAttribute(string str) { } }
}
