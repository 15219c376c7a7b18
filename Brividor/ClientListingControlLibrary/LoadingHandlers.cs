/*
 * Declares delegates that return lists of contact links for a client ID, schedules, or discounted
 * price lists.
 */
using System.Collections.Generic;
using Brividor.ClientClassLibrary;
using Brividor.Prestations;

namespace Brividor.ClientListingControlLibrary
{
    public delegate List<ContactLink> ContactLinksLoadingHandler(int clientID);
    public delegate List<Schedule> ScheduleListLoadingHandler();
    public delegate List<DiscountedPriceList> DiscountedPriceListLoadingHandler();
}
