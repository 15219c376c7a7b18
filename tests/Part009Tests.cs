using Brividor.MedicalCabinetDatabase;
using Xunit;

namespace Brividor.Tests
{
    public class Part009Tests
    {
        [Fact]
        public void EscapeSQLStringDoublesSingleQuotes()
        {
            Assert.Equal("O''Brien d''Arc", Helpers.EscapeSQLString("O'Brien d'Arc"));
        }

        [Fact]
        public void EscapeSQLStringKeepsNull()
        {
            Assert.Null(Helpers.EscapeSQLString(null));
        }
    }
}
