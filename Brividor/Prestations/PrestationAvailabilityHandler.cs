/*
 * Delegate type that takes a Prestation and a List of PrestationAvailability and returns nothing.
 */
using System.Collections.Generic;

namespace Brividor.Prestations
{
    public delegate void PrestationAvailabilityHandler(Prestation prestation, List<PrestationAvailability> prestationAvailabilities);
}
