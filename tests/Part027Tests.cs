using System.Collections.Generic;
using Brividor.LabClassLibrary;
using Xunit;

namespace Brividor.Tests
{
    public class Part027Tests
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
            Assert.Equal("EDTA ", material.PrintOnLabelSingleRow);
        }
    }
}
