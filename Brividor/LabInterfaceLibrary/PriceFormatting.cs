using Brividor.CommonElleliaHelpers;

namespace Brividor.LabInterfaceLibrary
{
    /// <summary>
    /// Price text as the lab classes write it (LabTest.DefaultPrivatePriceString), in the
    /// application's shared number format.
    /// </summary>
    internal static class PriceFormatting
    {
        internal static string Price(this float price)
        {
            return price.ToString(Statics.CurrentNumberFormat);
        }
    }
}
