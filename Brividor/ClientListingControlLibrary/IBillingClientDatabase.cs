/*
 * Declares the billing-client store. It inherits every IClientDatabase and IContactLinks member,
 * and adds creating, modifying and looking up BillingClient records.
 */
using System;
using System.Collections.Generic;
using Brividor.ClientClassLibrary;
using Brividor.GenericDatabaseLibrary;

namespace Brividor.ClientListingControlLibrary
{
    /// <summary>
    /// Returns a bool and takes a client ID plus the target doctor's index.
    /// </summary>
    public delegate bool ClientCopyHandler(int clientID, int targetDoctorIndex);

    public interface IBillingClientDatabase : IClientDatabase, IContactLinks
    {
        int CreateNewBillingClient(BillingClient client);
        bool ModifyBillingClient(BillingClient client);
        BillingClient GetBillingClient(int clientID);
        BillingClient GetBillingClient(string surname, string name, DateTime birthDate);
        List<BillingClient> GetAllBillingClientsWithLetter(char letter, bool forceReload);
    }
}
