/*
 * Delegate type that maps a Prestation to a List of DiscountedPrice.
 */
using System.Collections.Generic;

namespace Brividor.Prestations
{
    public delegate List<DiscountedPrice> DiscountedPricesHandler(Prestation prestation);
}
