/*
 * Declares the client and patient store used with ClientListingControl. It covers creating,
 * modifying, deleting and looking up clients and patients, paging by letter, caching, text
 * presets, patient categories and extra letters. Changes are announced through the ClientCreated,
 * ClientModified, ClientDeleting, ClientDeleted and DatabaseModified events. A BackgroundWorker
 * and the main database are exposed as read-only properties.
 */
using System;
using System.Collections.Generic;
using Brividor.ClientClassLibrary;
using System.ComponentModel;
using Brividor.GenericDatabaseLibrary;
using Brividor.Prestations;

namespace Brividor.ClientListingControlLibrary
{
    /// <summary>
    /// Handlers get the client and a flag named fromClientControl; CreateNewClientSynchronous takes
    /// a parameter with the same name.
    /// </summary>
    public delegate void ClientHandler(Client client, bool fromClientControl);
    public delegate void ClientIDHandler(int clientID);
    /// <summary>
    /// Capitalization choices for patient text: first letter upper, all upper, all lower, or left
    /// as typed.
    /// </summary>
    [Serializable]
    public enum PatientCapitalization
    {
        FirstUpper,
        AllUpper,
        AllLower,
        DontModify,
    }

    public interface IClientDatabase : IContactLinks
    {
        /// <summary>
        /// Creation and modification events pass the whole Client, while the two deletion events
        /// pass only the client ID.
        /// </summary>
        event ClientHandler ClientCreated;
        event ClientHandler ClientModified;
        event ClientIDHandler ClientDeleting;
        event ClientIDHandler ClientDeleted;
        string ClientsTableName { get; }

        event EventHandler PageChanged;
        ClientListingControl ClientsControl { get; set; }

        /// <summary>
        /// Get-only, so callers can use the worker but cannot replace it through this interface.
        /// </summary>
        BackgroundWorker BackWorker { get; }

        /// <summary>
        /// Reloads tous les clients et patients dans le Control, efface la cache
        /// </summary>
        bool ReloadEverything();

        /// <summary>
        /// Seulement reload les clients et patients sur la page actuelle et met à jour les lettres
        /// </summary>
        bool RefreshClients();

        bool SaveNewReferral(ReferralLevel newReferral);

        List<PatientCategoryLink> GetPatientCategoriesLinks(int patientID);
        void SavePatientCategoriesLinks(List<PatientCategoryLink> links, List<PatientCategoryLink> toDelete);

        /// <summary>
        /// skipCheckIfExisting defaults to false, so callers that omit it keep the existing-client
        /// check.
        /// </summary>
        bool CreateNewClientSynchronous(Client client, bool fromClientControl, bool skipCheckIfExisting = false);
        bool ModifyPatient(Patient patient, bool fromClientListing);
        /// <summary>
        /// Confirmation, listing refresh and event firing are separate flags, so each can be turned
        /// off on its own.
        /// </summary>
        bool DeleteClientSynchronous(Client client, bool askConfirmation, bool refreshClients, bool fireEvent);

        /// <summary>
        /// Va faire apparaitre la page s'il existe des clients par rapport au paramètre de recherche
        /// </summary>
        bool ChangeLetterAndClientRequest(short letterIndex, string quickSearchFilter, int clientID, bool forceReload);

        bool FindClientsRequest(FindClientData findData);

        bool CommitChanges();

        /// <summary>
        /// Clients can be looked up by ID, by surname, name and birth date, by surname and name
        /// only, or by a FindClientData filter.
        /// </summary>
        Client GetBaseClient(string surname, string name, DateTime birthDate);

        Client FindBaseClient(string surname, string name);
        List<Client> FindBaseClients(FindClientData findClientData);

        /// <param name="filterQuery">la query sera modifié seulement en surname</param>
        List<Client> FindBaseClients(string filterQuery);
        List<Client> GetAllBaseClientsWithLetter(char letter, bool forceReload);
        List<Client> GetAllBaseClientsThatStartWith(string surname, bool forceReload);
        List<Client> GetAllBaseClientsWithFullName(string surname, string name);
        /// <summary>
        /// This load call returns nothing; the matching Get call with the same ID list returns the
        /// clients as a List&lt;Client&gt;.
        /// </summary>
        void LoadRangeOfBaseClientsInDataSet(List<int> clientIDList);
        List<Client> GetRangeOfBaseClientsFromDataSet(List<int> clientIDList);
        Patient GetPatient(int clientID, bool forceReload);
        Patient GetPatient(string surname, string name, DateTime birthDate, bool forceReload);
        List<Patient> GetAllPatientsWithLetter(char letter, bool forceReload);
        void CheckCacheLevel();
        void ClearCache();
        /// <summary>
        /// L'arguement est un table name
        /// </summary>
        event DatabaseTableHandler DatabaseModified;
        IMainDatabase MainDB { get; }
        void ChangeColour(int clientID, int colour);

        List<Client> GetCompanies();
        /// <summary>
        /// Has no return value, so its only output is the dictionary passed in, which is keyed by
        /// client ID with string values.
        /// </summary>
        void GetClientsPecs(Dictionary<int, string> pecForClientIds);
        List<Patient> GetPatientList(List<Client> clientList);
        /// <summary>
        /// Previously found clients, if want to reload, call ClearCache before.
        /// </summary>
        List<Patient> GetPatientList(List<int> ids);

        Doctor CurrentDoctor { get; set; }

        List<string> LoadTextPresets(TextPresetTypes presetType);
        /// <summary>
        /// Saving takes a string array, while LoadTextPresets returns a List&lt;string&gt;.
        /// </summary>
        void SaveTextPresets(TextPresetTypes type, string[] textPresets);
        void CreateDefaultTextPresets();

        Client GetBaseClient(int clientID, bool forceReload);
        void SavePatientDiscountedPriceList(Patient patient);

        /// <summary>
        /// The billing address is passed as one CSV string rather than as separate fields.
        /// </summary>
        void SaveClientBillingAddress(int clientID, string csvBillingAddress);

        List<Patient> GetAllPatients();
        List<Client> GetNonBilledClients();
        /// <summary>
        /// Both month arguments are counts of months; the result is a list of PatientTask.
        /// </summary>
        List<PatientTask> FindPatientsNotComingBackForTasks(List<Prestation> selectedTasks, int monthsToLookBack, int monthsNotCameBack);

        /// <summary>
        /// Extra letters are keyed by an int ID: this maps IDs to text, InsertExtraLetter returns
        /// the new ID, and DeleteExtraLetter takes that ID.
        /// </summary>
        Dictionary<int, string> GetExtraLetters(int clientID);

        int InsertExtraLetter(int clientID, string textInput);

        void DeleteExtraLetter(int id);

        List<PatientCategory> PatientCategories { get; }
        void LoadPatientCategories();
        /// <summary>
        /// Category deletions are passed as a list of IDs, whereas SavePatientCategoriesLinks
        /// passes link deletions as PatientCategoryLink objects.
        /// </summary>
        void SavePatientCategories(List<PatientCategory> patientCategories, List<int> idsToDelete);

        bool ModifyGenericClientAddress(int clientID, string correctAddress);
    }

    /// <summary>
    /// These delegates match signatures in the interface above: the first returns a category list,
    /// the next two match GetPatientCategoriesLinks and SavePatientCategoriesLinks, and
    /// ReferralHandler takes a ReferralLevel like SaveNewReferral but returns nothing.
    /// </summary>
    public delegate System.Collections.Generic.List<PatientCategory> PatientCateogoriesHandler();

    public delegate System.Collections.Generic.List<PatientCategoryLink> PatientCateogorieLinksHandler(int id);
    public delegate void PatientCateogorieLinksHandler2(List<PatientCategoryLink> links, List<PatientCategoryLink> toDelete);
    public delegate void ReferralHandler(ReferralLevel referralLevel);
}
