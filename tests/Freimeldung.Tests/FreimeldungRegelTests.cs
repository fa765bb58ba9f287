/*
 * Tests the reel count rule of DataContext.Freimeldung directly. MitArtikeln builds a report with
 * one article line per given count. validSpulenAnzahlForFreimeldung is then checked on an empty
 * report, too few reels, exactly enough, and a mix with a numbered reel.
 */
using de.brasavik.mobile.mono.qualanor.freimeldeapp;
using de.brasavik.qualanor.freimelde_app.service.data;
using Xunit;

namespace Freimeldung.Tests
{
    public class FreimeldungRegelTests
    {
        private static DataContext.Freimeldung MitArtikeln(params int[] anzahlen)
        {
            var freimeldung = new DataContext.Freimeldung();
            foreach (int anzahl in anzahlen)
                freimeldung.Spulen.Add(new DataContext.Spule("K100", anzahl));
            return freimeldung;
        }

        [Fact]
        public void SpulenAnzahl_EineNummerierteSpuleOderMindestens25Kunststoffspulen()
        {
            Assert.False(new DataContext.Freimeldung().validSpulenAnzahlForFreimeldung());
            // 10 + 14 = 24 article reels fail and 10 + 15 = 25 pass, so 25 is the inclusive
            // minimum.
            Assert.False(MitArtikeln(10, 14).validSpulenAnzahlForFreimeldung());
            Assert.True(MitArtikeln(10, 15).validSpulenAnzahlForFreimeldung());
            // Zeilen mit Anzahl 0 oder weniger zählen nicht
            Assert.True(MitArtikeln(-10, 30).validSpulenAnzahlForFreimeldung());

            var freimeldung = MitArtikeln(3);
            freimeldung.Spulen.Add(new DataContext.Spule("123456789", SpulenErfassungsart.EINGABE));
            Assert.True(freimeldung.validSpulenAnzahlForFreimeldung());
            // Three article reels plus the numbered reel give 4. The numbered reel alone already
            // makes the report valid, though 3 article reels would not.
            Assert.Equal(4, freimeldung.getSpulenAnzahl());
        }
    }
}
