/*
 * Exposes the predefined Win32 registry root handles for the local-machine and current-user hives
 * as pointer-sized values.
 */
using System;

namespace Brividor.CommonElleliaHelpers.Registry
{
    public static class RegHive
    {
        public static UIntPtr HKEY_LOCAL_MACHINE = new UIntPtr(0x80000002u);
        public static UIntPtr HKEY_CURRENT_USER = new UIntPtr(0x80000001u);

    }
}
