/*
 * Checks ISO7064 check-character computation, validation and input cleaning for several of the
 * standard's systems, using fixed inputs and expected characters.
 */
using CysaDex;
using Xunit;

namespace CysaDex.Tests
{
    public class ISO7064Tests
    {
        private readonly ISO7064 mIso = new ISO7064();

        [Theory]
        [InlineData("079", eModRadix.ISO7064_MOD_11_2, "X")]
        [InlineData("1", eModRadix.ISO7064_MOD_37_2, "*")]
        [InlineData("794", eModRadix.ISO7064_MOD_97_10, "44")]
        [InlineData("AB", eModRadix.ISO7064_MOD_661_26, "YX")]
        [InlineData("A1", eModRadix.ISO7064_MOD_1271_36, "VS")]
        [InlineData("0794", eModRadix.ISO7064_MOD_11_10, "5")]
        [InlineData("ABC", eModRadix.ISO7064_MOD_27_26, "Z")]
        [InlineData("A0", eModRadix.ISO7064_MOD_37_36, "Y")]
        public void CheckCharacterMatchesStandard(string value, eModRadix norma, string expected)
        {
            Assert.Equal(expected, mIso.getCheckDigit(value, norma, false));
        }

        [Theory]
        [InlineData("79444", true)]
        [InlineData("79445", false)]
        public void ValidateRefusesWrongCheck(string value, bool expected)
        {
            Assert.Equal(expected, mIso.validateCheckDigit(value, eModRadix.ISO7064_MOD_97_10));
        }

        [Theory]
        [InlineData("ab-1 c.2", eModRadix.ISO7064_MOD_37_36, "AB1C2")]
        [InlineData("ab-1 c.2", eModRadix.ISO7064_MOD_27_26, "ABC")]
        [InlineData("ab-1 c.2", eModRadix.ISO7064_MOD_97_10, "12")]
        public void CleanKeepsSystemAlphabetUpperCased(string value, eModRadix norma, string expected)
        {
            Assert.Equal(expected, mIso.cleanStringToCheckDigit(value, norma));
        }

        [Fact]
        public void CheckWithCleaning()
        {
            // With cleaning on, " a-0 " is reduced to "A0" first, so the result matches the "A0"
            // case above.
            Assert.Equal("Y", mIso.getCheckDigit(" a-0 ", eModRadix.ISO7064_MOD_37_36, true));
        }
    }
}
