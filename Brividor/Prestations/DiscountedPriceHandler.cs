/*
 * Delegate type that takes a DiscountedPrice and returns a bool.
 */
namespace Brividor.Prestations
{
    public delegate bool DiscountedPriceHandler(DiscountedPrice price);
    
}
