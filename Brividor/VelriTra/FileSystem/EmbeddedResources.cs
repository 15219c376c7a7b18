/*
 * Opens an embedded manifest resource as a stream. The resource name is the assembly's simple name
 * joined to the file name by a fixed separator from the string table. One overload loads the
 * assembly by name, and the other takes an Assembly already loaded. Both a missing resource and a
 * load failure reach the caller as a plain Exception whose message starts with the assembly
 * identity.
 */
using System;
using System.Reflection;
using System.IO;

namespace Brividor.VelriTra.FileSystem
{
    public static class EmbeddedResources
    {
        public static Stream GetEmbeddedFile(string assemblyName, string fileName)
        {
            try
            {
                Assembly currentAssembly = Assembly.Load(assemblyName);

                Stream fileStream = currentAssembly.GetManifestResourceStream(assemblyName + App.Resources.StringTable.Get(13683) + fileName);

                // GetManifestResourceStream returns null instead of throwing when no resource has
                // that name, so the miss is turned into an exception here. The catch below then
                // wraps it like any other failure.
                if (fileStream == null)
                    throw new Exception(App.Resources.StringTable.Get(13686) + fileName + App.Resources.StringTable.Get(13759) + assemblyName + App.Resources.StringTable.Get(8586));

                return fileStream;

            }
            catch (Exception exc)
            {
                // Only the caught exception's message is carried over; the new exception has no
                // InnerException.
                throw new Exception(assemblyName + App.Resources.StringTable.Get(13790) + exc.Message);
            }
        }

        public static Stream GetEmbeddedFile(Assembly assembly, string fileName)
        {
            try
            {
                Assembly currentAssembly = assembly;

                // This overload uses the simple name, not FullName, which includes version, culture
                // and public key token. For the same assembly, it therefore builds the
                // same resource name as the string overload.
                Stream fileStream = currentAssembly.GetManifestResourceStream(assembly.GetName().Name + App.Resources.StringTable.Get(13683) + fileName);

                if (fileStream == null)
                    throw new Exception(App.Resources.StringTable.Get(13686) + fileName + App.Resources.StringTable.Get(13759) + assembly.FullName + App.Resources.StringTable.Get(8586));

                return fileStream;

            }
            catch (Exception exc)
            {
                throw new Exception(assembly.FullName + App.Resources.StringTable.Get(13790) + exc.Message);
            }
        }
    }
}
