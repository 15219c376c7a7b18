/*
 * Parameterless delegate type that returns a List of DiscountedPriceList.
 */
using System.Collections.Generic;

namespace Brividor.Prestations
{
    public delegate List<DiscountedPriceList> DiscountedPriceListHandler();
}
