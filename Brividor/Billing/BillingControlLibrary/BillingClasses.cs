/*
 * Declares the contracts the billing control works through: IBillingDatabase for creating,
 * finding, numbering and caching bills and raising change events, IBillingClientSupplier for
 * loading and creating clients and patients, and IBillingRecapDatabase for date-range recap
 * queries. Enums choose which bill columns appear and how an item without a code link is handled,
 * and delegates type the bill events and e-mail sending. Nothing here runs; every result comes
 * from the implementing class.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using Brividor;
using Brividor.ClientClassLibrary;
using Brividor.Prestations;
using Brividor.Billing;
using Brividor.GenericDatabaseLibrary;

namespace Brividor.Billing.BillingControlLibrary;

public interface IBillingRecapDatabase
{

    int[] GetMinMaxBillingYear();
    List<Bill> GetBillsForRecap(DateTime minDate, DateTime maxDate);
    int GetBillCount(DateTime minDate, DateTime maxDate);
}

/// <summary>
/// Each value is a distinct power of two, so a column set is built by OR-ing members, for example
/// Code | Quantity | Vat gives 2 + 8 + 32 = 42, and a column is present when (set &amp; flag) != 0.
/// </summary>
public enum BillColumnFlags { Ordinal = 1, Code = 2, UnitName = 4, Quantity = 8, UnitPrice = 16, Vat = 32, AmountPlusVat = 64, Debet = 128, Credit = 256, PatientDebet = 512, PatientCredit = 1024, Discount = 2048, Dues = 4096, PrintedCount = 8192 };

/// <summary>
/// These are zero-based positions, not bits, and the set differs from BillColumnFlags:
/// AmountPlusVat is 8 here but 64 there, and Description and Amount have no flag, so values must
/// not be cast between the two enums.
/// </summary>
public enum BillColumnNames { Ordinal = 0, Code = 1, Description = 2, UnitName = 3, Quantity = 4, UnitPrice = 5, Amount = 6, Vat = 7, AmountPlusVat = 8 };

public delegate bool BillIDHandler(int id);
public delegate bool BillHandler(Bill bill);

public enum MissingCodeLinkBehaviour { Stop, Convert, SetZero, Skip };

/// <summary>
/// attachments defaults to null, so a caller with nothing to attach may omit it, and the bool
/// result arrives through the returned Task.
/// </summary>
public delegate Task<bool> EmailHandler(string body, string email, string toName, string subject, List<string> attachments = null);

public interface IBillingClientSupplier
{
    BillingClient GetBillingClient(int clientID);
    List<Client> FindBaseClients(FindClientData findClientData);
    Client GetBaseClient(string surname, string name, DateTime birthDate);
    Client GetBaseClient(int clientID, bool forceReload);
    Client FindBaseClient(string surname, string name);
    Patient GetPatient(string surname, string name, DateTime birthDate, bool reload);
    Patient GetPatient(int clientID, bool forceReload);

    void SaveClientBillingAddress(int clientID, string csvBillingAddress);
    List<Patient> LoadPatients(List<int> patientIDs);
    bool CreatePatient(Patient newPatient);
}

public interface IBillingDatabase
{
    event BillHandler BillCreated;
    event BillIDHandler BillDeleted;

    IBillingClientSupplier BillingClientSupplier { get; set; }
    /// <summary>
    /// Write-only, so the control can be handed to the database but cannot be read back through
    /// this interface.
    /// </summary>
    BillingControl BillingControl { set; }
    string BillsTableName { get; }
    string BillItemsTableName { get; }
    Bill CreateProgressiveBill(string suffix, BillType billType);
    Bill CreateBill(int billNumber, string suffix, DateTime date, BillingClient client, BillType billType = BillType.Bill);
    void DeleteBill(Bill bill);
    List<Bill> GetSingleBillWithoutItems(int number, int year, BillType billType);
    List<DateTime> GetAvailableDateIntervalForNumber(int number, int year, BillType billType);
    List<int> GetAvailableNumbersForDate(DateTime date, BillType billType);
    Dictionary<string, string> GetBillItemsCodes();
    void FindBillsRequest(BillFindData data);
    List<Bill> FindBillsSynchronous(BillFindData data);
    int GetProgressiveBillNumberInYear(int year, BillType billType);
    BillItem CreateBillItem(int billID);
    bool CreateBillItem(BillItem item);
    bool CommitToDatabase();
    void ModifyBill(Bill bill);
    void ReloadBills();
    BillingClient FindClient(string surname, string name, DateTime? birthDate);
    BillingClient GetClient(int id);
    PaymentMethodType GetPaymentMethodForClient(BillingClient client);
    void CheckCacheLevel();
    void ClearCache(bool reloadBillNumberings);
    event DatabaseTableHandler DatabaseModified;
    Bill GetBillByID(int billID);

    IMainDatabase MainDB { get; }

    List<int> CheckMissingOrEmpty(DateTime dateTime, BillType billType, int max);

    int BillsTableIndex { get; }

    void ChangeBillingIndex(int index);

    List<Patient> LoadFullPatients(List<Bill> bills);
    BillingClient GetClientFromFullName(string denominazione);
    bool CreatePatient(Patient newClient);
    Prestation FindTaskByName(string descrizione);
    BillConfigurationOptions LoadBillNumberingOptions(int billsIndex);
    void SaveBillingOptions(BillNumbering billNumbering);
    String GetUserWhoCreatedBill(int billNumber, DateTime billDate);

    /// <summary>
    /// Both numbering collections can be replaced as a whole through their setters, and
    /// BillNumberings is keyed by int.
    /// </summary>
    List<BillNumberingConfig> BillNumberingConfigs
    {
        get;
        set;
    }
    Dictionary<int, BillNumbering> BillNumberings
    {
        get;
        set;
    }
}
