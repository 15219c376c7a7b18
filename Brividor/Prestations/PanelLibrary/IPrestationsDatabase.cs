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
        bool ModifyPrestation(Prestation prestation);
        bool DeletePrestation(int id, bool reloadList = true);
        bool ModifyPrestationDiscountedPrices(Prestation prestation, List<DiscountedPrice> pricesToAddOrModify, List<DiscountedPrice> pricesToDelete);
        Dictionary<string, string> GetExistingCodesForAllDoctors();
        IMainDatabase MainDB { get; }
        List<string> LoadAppointmentLocations();
        void LoadPrestationAvailabilities(Prestation prestation, List<PrestationAvailability> prestationAvailabilities);
        void SavePrestationAvailabilities(Prestation prestation, List<PrestationAvailability> prestationAvailabilities);

        /// <summary>
        /// Writes Prestation.Categories.
        /// </summary>
        void SaveCategories();
        List<DiscountedPriceList> LoadDiscountedPriceListsOnly();
        List<DiscountedPriceList> LoadDiscountedPricesAndLists();
        List<Schedule> LoadSchedules(bool reload);

        /// <summary>
        /// Writes the schedules as the schedules dialog marked them, with their tasks.
        /// </summary>
        void SaveSchedules(List<Schedule> schedules);
        void SaveDiscountedPriceLists(List<DiscountedPriceList> listsToAddOrModify, List<DiscountedPrice> pricesToAddOrModify,
            List<DiscountedPriceList> listsToDelete, List<DiscountedPrice> pricesToDelete);
        List<DiscountedPrice> LoadDiscountedPricesFromTask(Prestation prestation);
        List<Client> GetCompaniesWithDiscountedPriceList(int discountedPriceListID);
        void FixDuplicateDiscountedPriceList(DiscountedPriceList list1, DiscountedPriceList duplicate);
        void MergeDiscountedPriceLists(DiscountedPriceList mainList, DiscountedPriceList listToMerge);
        bool UnifyDiscountedPrices(DiscountedPrice discountedPrice1, DiscountedPrice discountedPrice2);
    }
}
