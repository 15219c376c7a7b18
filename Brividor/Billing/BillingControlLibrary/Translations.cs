/*
 * Holds the message texts of the TeamSystem export and one shared splash text as static read-only
 * string fields. They are grouped in nested classes, so callers name them as
 * Translations.BillTranslations.X or Translations.CommonTranslations.X. Nothing here picks,
 * formats or combines the texts; each field is a fixed value read where it is used. Being
 * internal, they are visible only inside this assembly.
 */
using System;

namespace Brividor.Billing.BillingControlLibrary
{
    /// <summary>
    /// Texts of the TeamSystem export. The translated texts are not part of this code, so each
    /// one reads as the empty string.
    /// </summary>
    internal static class Translations
    {
        /// <summary>
        /// Every field here has the Bill_TeamSystem_ prefix and is readonly, so its value is fixed
        /// once the class is first used and no code can replace it at run time.
        /// </summary>
        internal static class BillTranslations
        {
            internal static readonly string Bill_TeamSystem_DefaultMobileForError = "";
            internal static readonly string Bill_TeamSystem_Done = "";
            internal static readonly string Bill_TeamSystem_ErrorBadFormat = "";
            internal static readonly string Bill_TeamSystem_ErrorCodeLink = "";
            internal static readonly string Bill_TeamSystem_ErrorCodeLinkConvert = "";
            internal static readonly string Bill_TeamSystem_ErrorCodeLinkSkip = "";
            internal static readonly string Bill_TeamSystem_ErrorCodeLinkZero = "";
            internal static readonly string Bill_TeamSystem_ErrorDuplicateKey = "";
            internal static readonly string Bill_TeamSystem_ErrorFile = "";
            internal static readonly string Bill_TeamSystem_ErrorGenericProblem = "";
            internal static readonly string Bill_TeamSystem_ErrorNoCF = "";
            internal static readonly string Bill_TeamSystem_ErrorNoItems = "";
            internal static readonly string Bill_TeamSystem_ErrorPhoneFormat = "";
            internal static readonly string Bill_TeamSystem_ErrorPhoneNumber = "";
            internal static readonly string Bill_TeamSystem_ErrorPhoneNumberOtherNumbers = "";
            internal static readonly string Bill_TeamSystem_ErrorReport = "";
            internal static readonly string Bill_TeamSystem_ExportStopped = "";
            internal static readonly string Bill_TeamSystem_ExportWarning = "";
            internal static readonly string Bill_TeamSystem_LogLineError = "";
            internal static readonly string Bill_TeamSystem_LogLineErrorBill = "";
            internal static readonly string Bill_TeamSystem_LogLineErrorBillItem = "";
            internal static readonly string Bill_TeamSystem_Reference = "";
            internal static readonly string Bill_TeamSystem_Start = "";
        }

        internal static class CommonTranslations
        {
            internal static readonly string Splash_ProcessingClosings = "";
        }
    }
}
