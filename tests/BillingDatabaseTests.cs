using System;
using System.Runtime.Serialization;
using Brividor.Billing;
using Brividor.Billing.BillingControlLibrary;
using Brividor.MedicalCabinetDatabase;
using Xunit;

namespace Brividor.Tests
{
    // MainDatabase's billing database as the program joins it to the billing control, against the SQL
    // Server stand-in that .ci/run starts on 2301.
    public class BillingDatabaseTests
    {
        [Fact]
        public void SavedBillIsReadBackWithNumberItemsAndTotal()
        {
            MainDatabase mainDB = MainDatabaseTests.OpenMainDatabase();
            IBillingDatabase billingDB = mainDB.BillingDB;
            // The database reads the numbering's options through the billing control, joined as MainForm
            // joins them; the control itself cannot be made here (its constructor's activation check needs
            // the program's registry and entry assembly), so it gets the numbering SetupBillNumberings sets.
            BillingControl billingControl = (BillingControl)FormatterServices.GetUninitializedObject(typeof(BillingControl));
            BillNumbering numbering = billingDB.BillNumberings[0];
            numbering.Options = billingDB.LoadBillNumberingOptions(0);
            typeof(BillingControl).GetProperty("CurrentBillNumbering").SetValue(billingControl, numbering);
            billingDB.BillingControl = billingControl;

            DateTime date = new DateTime(2021, 5, 10);
            int number = billingDB.GetAvailableNumbersForDate(date, BillType.Bill)[0];
            Bill bill = billingDB.CreateBill(number, "", date, null, BillType.Bill);
            BillItem item = new BillItem(bill.DoctorIndex) { BillID = bill.ID, Code = "V1", Description = "Prima visita", Quantity = 2, UnitPrice = 50, Amount = 100, VatPercent = 22, AmountPlusVat = 122 };
            Assert.True(billingDB.CreateBillItem(item));
            // Emptying the cache makes the look-up read the bill and its items from the database.
            billingDB.ClearCache(false);

            Bill found = billingDB.GetBillByID(bill.ID);

            Assert.Equal(number, found.Number);
            Assert.Equal(date, found.Date);
            BillItem foundItem = Assert.Single(found.Items);
            Assert.Equal("Prima visita", foundItem.Description);
            Assert.Equal(2, foundItem.Quantity);
            Assert.Equal(100, found.AmountsSum, 6);
            // The number is taken for that date now, and a missing bill is not found.
            Assert.DoesNotContain(number, billingDB.GetAvailableNumbersForDate(date, BillType.Bill));
            Assert.Null(billingDB.GetBillByID(int.MaxValue));
        }
    }
}
