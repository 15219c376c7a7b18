/*
 * Checks bill arithmetic in memory. Item builds a line whose amount with VAT is derived from the
 * amount and the rate. The tests cover the bill's sums, per-rate totals and exemption flags, the
 * two total row operations, stamp and withholding taken from total rows, and the single-type flag
 * of the find data.
 */
using System;
using Brividor.Billing;
using Xunit;

namespace Brividor.Tests
{
    public class BillingTests
    {
        private static BillItem Item(double amount, double vatPercent)
        {
            BillItem item = new BillItem(0);
            item.Amount = amount;
            item.VatPercent = vatPercent;
            // For example, 100 at 22% gives 100 + 22 = 122.
            item.AmountPlusVat = amount + amount * vatPercent / 100;
            return item;
        }

        [Fact]
        public void BillSumsAmountsAndVatByRate()
        {
            Bill bill = new Bill(0);
            bill.Items.Add(Item(100, 22));
            bill.Items.Add(Item(50, 0));
            bill.Items.Add(Item(200, 22));

            // 100 + 50 + 200 = 350; VAT is 22 + 0 + 44 = 66, so 416 with VAT.
            Assert.Equal(350, bill.AmountsSum, 6);
            Assert.Equal(416, bill.AmountsPlusVatSum, 6);
            Assert.Equal(66, bill.VatSum, 6);
            // The two 22% lines give a single entry, and rates are listed in the order they first
            // appear.
            Assert.Equal(new[] { 22d, 0d }, bill.VATRates.ToArray());
            // Only the 100 and 200 lines are at 22%, so 300 taxable and 66 tax.
            Assert.Equal(300, bill.AmountForVATRate(22), 6);
            Assert.Equal(66, bill.VATForRate(22), 6);
            // The 0% line counts as an exemption, and two distinct rates make the rates differ.
            Assert.True(bill.HasExemption);
            Assert.True(bill.HasDifferentVatRates);
        }

        [Fact]
        public void TotalRowPercentTakesSecondOperandAsPercentage()
        {
            TotalRow row = new TotalRow(1, "IVA", Operation.Percent);
            // Percent takes 10% of 200, which is 20.
            Assert.Equal(20, row.PerformSimpleOperation(200, 10), 6);

            TotalRow fixedRow = new TotalRow(2, "Bollo", Operation.Stamp, 2);
            // A stamp row returns its fixed value of 2 whatever the operands are.
            Assert.Equal(2, fixedRow.PerformSimpleOperation(200, 10), 6);
        }

        [Fact]
        public void StampAndRitenutaComeFromTotalRows()
        {
            Bill bill = new Bill(0);
            bill.FirstTotal = 1000;
            // With no total rows, both values are zero.
            Assert.Equal(0, bill.Stamps);
            Assert.Equal(0, bill.Ritenuta);

            bill.TotalRows.Add(new TotalRow(1, "Ritenuta d'acconto", Operation.Percent, 20));
            bill.TotalRows.Add(new TotalRow(2, "Marca", Operation.Stamp, 2));

            Assert.Equal(2, bill.Stamps, 6);
            // The withholding is 20% of the first total: 1000 × 20 / 100 = 200.
            Assert.Equal(200, bill.Ritenuta, 6);
        }

        [Fact]
        public void SingleTypeFindKeepsOnlyOneTypeAndThrowsWhenNone()
        {
            BillFindData data = new BillFindData();
            data.SingleTypeFind = BillType.Estimate;
            Assert.True(data.IsSingleTypeFind);
            Assert.Equal(BillType.Estimate, data.SingleTypeFind);
            // Choosing a single type turns off the search for plain bills.
            Assert.False(data.findBills);

            data.EnableFindAll = false;
            // Once finding all types is disabled, reading the single type throws the base
            // Exception.
            Assert.Throws<Exception>(() => data.SingleTypeFind);
        }
    }
}
