using System;

namespace Brividor.CommonElleliaHelpers
{
    /// <summary>
    /// Format strings shared by the libraries, so amounts and small numbers display the same
    /// everywhere.
    /// </summary>
    public static class Statics
    {
        /// <summary>
        /// Format of prices and totals: two decimals.
        /// </summary>
        public static string CurrentNumberFormat = "0.00";

        /// <summary>
        /// Format of byte values such as VAT percentages: the whole number.
        /// </summary>
        public static string ByteFormat = "0";
    }
}
