/*
 * Pins down the check-digit routines of QualanorPruefalgorithmen. Each test feeds a valid number,
 * the same number with a wrong check digit, and inputs of the wrong length. The Check methods must
 * answer false on any bad input, and the Calc methods must throw ArgumentException on a length
 * they reject.
 */
using System;
using de.brasavik.mobile.mono.qualanor.freimeldeapp;
using Xunit;

namespace Freimeldung.Tests
{
    public class PruefalgorithmenTests
    {
        [Fact]
        public void Auftragsnummer2aus5_PrueftZifferUndLaenge()
        {
            // Changing only the tenth character from 5 to 4 must fail, so the last digit is
            // compared against the computed one and not merely read as a digit.
            Assert.True(QualanorPruefalgorithmen.CheckAuftragsnummer2aus5("1234567895"));
            Assert.False(QualanorPruefalgorithmen.CheckAuftragsnummer2aus5("1234567894"));
            // Both eight and eleven characters fail, and null yields false instead of an
            // exception, while Calc given eight digits throws.
            Assert.False(QualanorPruefalgorithmen.CheckAuftragsnummer2aus5("12345678"));
            Assert.False(QualanorPruefalgorithmen.CheckAuftragsnummer2aus5("12345678955"));
            Assert.False(QualanorPruefalgorithmen.CheckAuftragsnummer2aus5(null));
            Assert.Throws<ArgumentException>(() => QualanorPruefalgorithmen.CalcAuftragsnummer2aus5("12345678"));
        }

        [Fact]
        public void SpulennummerMTV_PrueftZifferUndLaenge()
        {
            // Here the nine-digit number and its check digit are passed separately, unlike the
            // ten-character form used for Auftragsnummern.
            Assert.True(QualanorPruefalgorithmen.CheckSpulennummerEAN128MTV("123456789", 5));
            Assert.False(QualanorPruefalgorithmen.CheckSpulennummerEAN128MTV("123456789", 4));
            // 27 Stellen: die letzten neun sind die Spulennummer
            Assert.Equal(5, QualanorPruefalgorithmen.CalcSpulennummerEAN128MTV("000000000000000000123456789"));
            // Check answers false on a short number, while Calc throws on eleven digits even
            // though it accepts the 27-digit form above.
            Assert.False(QualanorPruefalgorithmen.CheckSpulennummerEAN128MTV("12345678", 5));
            Assert.Throws<ArgumentException>(() => QualanorPruefalgorithmen.CalcSpulennummerEAN128MTV("12345678901"));
        }

        [Fact]
        public void SpulennummerNVE_PrueftZifferMitILNUndLaenge()
        {
            // For the same nine digits the NVE rule expects 0 where the MTV rule expects 5, so the
            // two rules compute different digits.
            Assert.True(QualanorPruefalgorithmen.CheckSpulennummerEAN128NVE("123456789", 0));
            Assert.False(QualanorPruefalgorithmen.CheckSpulennummerEAN128NVE("123456789", 5));
            // A 19-digit input with a leading prefix also checks with digit 0, and twelve digits
            // make Calc throw.
            Assert.True(QualanorPruefalgorithmen.CheckSpulennummerEAN128NVE("0034025043123456789", 0));
            Assert.False(QualanorPruefalgorithmen.CheckSpulennummerEAN128NVE("12345678", 0));
            Assert.Throws<ArgumentException>(() => QualanorPruefalgorithmen.CalcSpulennummerEAN128NVE("123456789012"));
        }
    }
}
