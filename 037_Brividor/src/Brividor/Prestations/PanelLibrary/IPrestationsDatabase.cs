using System;
using System.Collections.Generic;
using Brividor.ClientClassLibrary;
using Brividor.GenericDatabaseLibrary;

namespace Brividor.Prestations.PanelLibrary
{
    /// <summary>
    /// The prestations database as the panel, its dialogs and the main program use it.
    /// </summary>
    public interface IPrestationsDatabase : IPrestationsSupplier
    {
        event EventHandler PrestationListModified;

        Doctor CurrentDoctor { get; set; }
        PrestationsPanelControl PrestationsControl { set; }

        /// <summary>
        /// Returns the new prestation's ID; prices are saved with it.
        /// </summary>
        int CreatePrestation(Prestation prestation, List<DiscountedPrice> prices, bool reloadList);
        List<DiscountedPrice> LoadDiscountedPricesFromTask(Prestation prestation);
        List<Client> GetCompaniesWithDiscountedPriceList(int discountedPriceListID);
        void FixDuplicateDiscountedPriceList(DiscountedPriceList list1, DiscountedPriceList duplicate);
        void MergeDiscountedPriceLists(DiscountedPriceList mainList, DiscountedPriceList listToMerge);
        bool UnifyDiscountedPrices(DiscountedPrice discountedPrice1, DiscountedPrice discountedPrice2);
    }
}
