/*
 * Declares what a client source must offer: patients and base clients fetched by ID or by surname,
 * name and birth date, free and structured searches, synchronous create and delete, and lookups of
 * companies, contact links and PEC addresses.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Brividor.ClientClassLibrary;

namespace Brividor.GenericDatabaseLibrary
{
	/// <summary>
	/// Interface implemented by a component that makes client information available.
	/// </summary>
	public interface IClientSupplier
	{
        #region Search for clients with query and load clients into client datatable.

        Patient GetPatient(int clientID, bool forceReload);
        Patient GetPatient(string surname, string name, DateTime birthDate, bool forceReload);

        List<Client> FindBaseClients(FindClientData findClientData);
        List<Client> FindBaseClients(string query);

        Client GetBaseClient(string surname, string name, DateTime birthDate);
        Client GetBaseClient(int clientID, bool forceReload);
        Client FindBaseClient(string surname, string name);

        /// <summary>
        /// Both synchronous calls report their outcome as a bool.
        /// </summary>
        bool CreateNewClientSynchronous(Client client, bool fromClientControl);

        bool DeleteClientSynchronous(Client client, bool askConfirmation, bool refreshClients, bool fireEvent);

        void LoadRangeOfBaseClientsInDataSet(List<int> clientIDList);

        #endregion

        List<Client> GetCompanies();

        #region Misc

        /// <summary>
        /// Returns nothing, so the PEC addresses can only come back through the dictionary passed
        /// in, keyed by client ID.
        /// </summary>
        void GetClientsPecs(Dictionary<int, string> pecForClientIds);

        List<ContactLink> GetAllContactLinks(int contactID);

        Client FindAndSelectClient(FindClientData findData);

        void ModifyPatient(Patient patient);

        bool ModifyGenericClientAddress(int clientID, string correctAddress);

        #endregion
    }
}
