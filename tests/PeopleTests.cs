/*
 * Checks that a two-line address splits into the street on the first line and into postal code,
 * city and bracketed province on the second. The city is trimmed because it may keep surrounding
 * spaces.
 */
using Brividor.VelriTra.People;
using Xunit;

namespace Brividor.Tests
{
    public class PeopleTests
    {
        [Fact]
        public void FullAddressSplitsIntoStreetPostalCodeCityAndProvince()
        {
            AddressHelper.Address address = AddressHelper.ParseFullAddress("12 Rue Sherbrooke\r\n30127 Montreal (P.Q.)");
            Assert.Equal("12 Rue Sherbrooke", address.Street);
            Assert.Equal("30127", address.PostalCode);
            Assert.Equal("Montreal", address.City.Trim());
            Assert.Equal("P.Q.", address.Province);
        }
    }
}
