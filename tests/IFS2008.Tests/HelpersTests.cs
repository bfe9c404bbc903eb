/*
 * Checks helpers from IFS2008_Controls and IFS2008_Util against fixed inputs: spelling money
 * amounts in Vietnamese words, stripping digit-group separators, stepping the digit tail of codes,
 * and converting old one-byte letters to Unicode. Tests that change static settings save them
 * first and restore them in a finally block, so later tests are unaffected.
 */
using System.Globalization;
using IFS2008_Controls;
using IFS2008_Util;
using Xunit;

namespace IFS2008.Tests
{
    /// <summary>The rules that the helpers of IFS2008_Controls carry.</summary>
    public class HelpersTests
    {
        [Fact]
        public void Dichso_ReadsAmountsWithZerosTensAndThousands()
        {
            Assert.Equal("Một triệu năm trăm nghìn đồng./.", Dichso.DIchso(1500000));
            Assert.Equal("Một trăm linh năm đồng./.", Dichso.DIchso(105));
            // The all-zero thousands group is skipped, but the zero hundreds of the last group are
            // still spoken.
            Assert.Equal("Một triệu không trăm linh năm đồng./.", Dichso.DIchso(1000005));
            Assert.Equal("Hai nghìn không trăm mười lăm đồng./.", Dichso.DIchso(2015));
            Assert.Equal("Hai mươi mốt nghìn ba trăm hai mươi tư đồng./.", Dichso.DIchso(21324));
            Assert.Equal("Một tỷ không trăm năm mươi triệu đồng./.", Dichso.DIchso(1050000000));
            Assert.Equal("Không đồng./.", Dichso.DIchso(0));
            string s = "";
            // The string overload also writes its result into the ref argument, which the next
            // assertion checks.
            Assert.Equal("Mười nghìn đồng./.", Dichso.dichso(ref s, "10000"));
            Assert.Equal(s, "Mười nghìn đồng./.");
            int mienBac = Dichso.m_blSDungNgonNhuMB;
            try
            {
                // Setting the flag to 0 changes the wording, so 1005 uses "ngàn" and "lẻ" instead
                // of "nghìn" and "linh".
                Dichso.m_blSDungNgonNhuMB = 0;
                Assert.Equal("Một ngàn không trăm lẻ năm đồng./.", Dichso.DIchso(1005));
            }
            finally
            {
                Dichso.m_blSDungNgonNhuMB = mienBac;
            }
        }

        [Fact]
        public void RemoveSepaNumber_DropsTheGroupSeparatorOfTheSettings()
        {
            string sepa = frmParent.m_strSepaNumber, dec = frmParent.m_strDecimal;
            try
            {
                frmParent.m_strSepaNumber = ",";
                frmParent.m_strDecimal = ".";
                // The result is parsed with the current culture, so the helper must leave a
                // decimal mark that culture can read, under both the comma and the dot setting.
                Assert.Equal(1234567.5m, decimal.Parse(CSupportMethod.removeSepaNumber("1,234,567.5"), CultureInfo.CurrentCulture));
                frmParent.m_strSepaNumber = ".";
                frmParent.m_strDecimal = ",";
                Assert.Equal(1234567.5m, decimal.Parse(CSupportMethod.removeSepaNumber("1.234.567,5"), CultureInfo.CurrentCulture));
                Assert.Equal("", CSupportMethod.removeSepaNumber(""));
            }
            finally
            {
                frmParent.m_strSepaNumber = sepa;
                frmParent.m_strDecimal = dec;
            }
        }

        [Fact]
        public void GenerateNextString_CountsTheTrailingDigitsUpInTheirWidth()
        {
            Assert.Equal("PT0100", CSupportMethod.GenerateNextString("PT0099"));
            // When the digits overflow their width, the number grows from four digits to five.
            Assert.Equal("PT10000", CSupportMethod.GenerateNextString("PT9999"));
            // A code with no trailing digits gets 1 appended.
            Assert.Equal("PT1", CSupportMethod.GenerateNextString("PT"));
            Assert.Equal("PT0099", CSupportMethod.GeneratePreviousString("PT0100"));
        }

        [Fact]
        public void ConvertTiengViet_TurnsTheOldOneByteLettersIntoUnicode()
        {
            Assert.Equal("đây", CSupportMethod.convertTiengViet("\u00AE\u00A9y"));
            // Text that is already Unicode comes back unchanged.
            Assert.Equal("Phiếu thu", CSupportMethod.convertTiengViet("Phiếu thu"));
        }
    }
}
