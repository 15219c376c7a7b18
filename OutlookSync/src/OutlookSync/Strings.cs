/*
 * Gathers text constants for the main window as static readonly fields on one static class, so
 * they are set once when the class is first used and no code can reassign them afterwards. Callers
 * read them by name only; the class has no methods and keeps no other state.
 */
namespace OutlookSync
{
    /// <summary>
    /// Hidden texts of the main window: the folder under the local application data, the
    /// prefixes of the per-user SMS gateway settings, the SMS plug-in files and the e-mail
    /// parameter names. Their table is not shipped: each reads as the empty string.
    /// </summary>
    internal static class Strings
    {
        /// <summary>
        /// Being static readonly rather than const, each value is read from this field when the
        /// code runs instead of being copied into its callers when they are compiled, so changing
        /// an initializer here reaches every reader without rebuilding them. Internal access keeps
        /// the fields to this assembly and to any friend assembly it names.
        /// </summary>
        internal static readonly string alptp = string.Empty;
        internal static readonly string ascApp = string.Empty;
        internal static readonly string stsApp = string.Empty;
        internal static readonly string clsmfl = string.Empty;
        internal static readonly string gspath = string.Empty;
        internal static readonly string hlpdll = string.Empty;
        internal static readonly string lfinl = string.Empty;
        internal static readonly string ltrer = string.Empty;
        internal static readonly string ltrgt = string.Empty;
        internal static readonly string mkHop = string.Empty;
        internal static readonly string mslfl = string.Empty;
        internal static readonly string mslg1 = string.Empty;
        internal static readonly string nglGate = string.Empty;
        internal static readonly string phSep = string.Empty;
        internal static readonly string prmad = string.Empty;
        internal static readonly string prmad1 = string.Empty;
        internal static readonly string prmad2 = string.Empty;
        internal static readonly string prmae = string.Empty;
        internal static readonly string prmag = string.Empty;
        internal static readonly string prmal = string.Empty;
        internal static readonly string prmat = string.Empty;
        internal static readonly string prmdesc = string.Empty;
        internal static readonly string prmdt = string.Empty;
        internal static readonly string prmfc = string.Empty;
        internal static readonly string prmfc2 = string.Empty;
        internal static readonly string prmhm = string.Empty;
        internal static readonly string prmmb = string.Empty;
        internal static readonly string prmof = string.Empty;
        internal static readonly string prmpf = string.Empty;
        internal static readonly string prmpl = string.Empty;
        internal static readonly string prmpr = string.Empty;
        internal static readonly string prmsn = string.Empty;
        internal static readonly string prmtl = string.Empty;
    }
}
