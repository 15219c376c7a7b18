using System;
using Microsoft.Win32;

namespace Brividor.CommonElleliaHelpers.Registry
{
    /// <summary>
    /// Reads values from the 64-bit registry view, which a 32-bit process does not see through
    /// Microsoft.Win32.Registry.GetValue.
    /// </summary>
    public static class RegistryWOW6432
    {
        /// <summary>
        /// Returns the string value valueName of keyPath under hive (a RegHive handle) in the 64-bit
        /// view, or null if the key or value is missing.
        /// </summary>
        public static string GetRegKey64(UIntPtr hive, string keyPath, string valueName)
        {
            RegistryHive registryHive = hive == RegHive.HKEY_CURRENT_USER ? RegistryHive.CurrentUser : RegistryHive.LocalMachine;
            using (RegistryKey baseKey = RegistryKey.OpenBaseKey(registryHive, RegistryView.Registry64))
            using (RegistryKey key = baseKey.OpenSubKey(keyPath))
            {
                if (key == null)
                    return null;
                object value = key.GetValue(valueName);
                return value == null ? null : value.ToString();
            }
        }
    }
}
