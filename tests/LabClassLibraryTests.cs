/*
 * Three derived values of the lab classes are checked in memory, with no database: the
 * comma-joined test IDs that the test search uses, the single-row label text, and a lab file's
 * total price and unit count.
 */
using System;
using System.Collections.Generic;
using Brividor.LabClassLibrary;
using Xunit;

namespace Brividor.Tests
{
    public class LabClassLibraryTests
    {
        [Fact]
        public void LabTestIDsJoinWithCommasForTheTestSearch()
        {
            FindLabFileTestData findData = new FindLabFileTestData();
            findData.LabTestIDs = new List<int> { 3, 7, 12 };
            Assert.Equal("3,7,12", findData.LabTestIDsString);
        }

        [Fact]
        public void MaterialLabelKeepsBothRowsOnOneLine()
        {
            LabMaterial material = new LabMaterial();
            material.PrintOnLabelRow1 = "EDTA";
            // Row 2 is left unset, yet the expected text keeps the joining space after row 1.
            Assert.Equal("EDTA ", material.PrintOnLabelSingleRow);
        }

        [Fact]
        public void FileTotalSumsPriceTimesQuantityAndCountsUnits()
        {
            LabFile file = new LabFile(1, new DateTime(2024, 3, 1), null, null);
            LabFileTest twoUnits = new LabFileTest(file, null, 12.5f, 22);
            twoUnits.Quantity = 2;
            file.LabFileTests.Add(twoUnits);
            file.LabFileTests.Add(new LabFileTest(file, null, 4f, 0));
            // 12.5 × 2 + 4 × 1 = 29 and 2 + 1 = 3 units, so the second test, whose quantity is
            // never set, must count as one unit.
            Assert.Equal(29f, file.TotalPrice);
            Assert.Equal(3, file.TestCount);
        }
    }
}
