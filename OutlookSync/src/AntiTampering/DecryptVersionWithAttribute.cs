/*
 * Defines an assembly-level attribute whose constructor takes one string and keeps nothing, so
 * applying it only marks the assembly.
 */
using System;
using System.Reflection;
using System.Security.Cryptography;
using System.IO.Compression;
using System.Security.Permissions;
using System.Security;

namespace AntiTampering
{
    [AttributeUsage(AttributeTargets.Assembly)]
    public class DecryptVersionWithAttribute : Attribute
    {
        public DecryptVersionWithAttribute(String str)
        {
        }
    }


}
