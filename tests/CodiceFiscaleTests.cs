/*
 * Tests for the tax-code calculator. They cover building a code from surname, name, a gender flag,
 * birth date and town; checking a given code against the same data; reading the birth date, gender
 * and town back from a code; and the exception raised for a town the calculator does not know.
 */
using System;
using Brividor.ClientClassLibrary;
using Brividor.VelriTra;
using Xunit;

namespace Brividor.Tests
{
    public class CodiceFiscaleTests
    {
        [Fact]
        public void TaxCodeIsBuiltFromNameDateAndTown()
        {
            CodiceFiscaleCalculator calculator = new CodiceFiscaleCalculator();
            // The expected code is compared whole, so a change in the name letters, the date part
            // or the town lookup fails this test.
            Assert.Equal("RSSMRA80A01H501U", calculator.CalculateCodiceFiscale("Rossi", "Mario", true, new DateTime(1980, 1, 1), "Roma", false));
        }

        [Fact]
        public void CheckAcceptsSpacedLowerCaseCodeAndTownWithProvince()
        {
            CodiceFiscaleCalculator calculator = new CodiceFiscaleCalculator();
            // The check ignores case and spaces in the code, and it accepts a town followed by its
            // province in parentheses, even with two spaces before them.
            Assert.True(calculator.CheckCodiceFiscale("bnc nna 85l55 f205q", "Bianchi", "Anna", false, new DateTime(1985, 7, 15), "Milano  (MI)"));
            // The same code and data fail when only the gender flag differs, so the gender is part
            // of the check.
            Assert.False(calculator.CheckCodiceFiscale("BNCNNA85L55F205Q", "Bianchi", "Anna", true, new DateTime(1985, 7, 15), "Milano"));
        }

        [Fact]
        public void CodeGivesBackBirthDateGenderAndPlace()
        {
            CodiceFiscaleCalculator calculator = new CodiceFiscaleCalculator();
            Assert.Equal(new DateTime(1985, 7, 15), calculator.GetBirthDateFromCF("BNCNNA85L55F205Q"));
            Assert.Equal(Gender.Female, calculator.GetGenderFromCF("BNCNNA85L55F205Q"));
            // The birth place comes back upper case, as an array holding the town and then the
            // province.
            Assert.Equal(new[] { "MILANO", "MI" }, calculator.GetBirthPlaceFromCF("BNCNNA85L55F205Q"));
        }

        [Fact]
        public void UnknownTownThrows()
        {
            CodiceFiscaleCalculator calculator = new CodiceFiscaleCalculator();
            // A town missing from the calculator's list throws TownNotFoundException instead of
            // returning a code.
            Assert.Throws<TownNotFoundException>(() => calculator.CalculateCodiceFiscale("Rossi", "Mario", true, new DateTime(1980, 1, 1), "Atlantide", false));
        }
    }
}
