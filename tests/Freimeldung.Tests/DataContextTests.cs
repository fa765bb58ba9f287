/*
 * Checks DataContext persistence and the reel number range check without the UI, each test inside
 * its own ServiceFixture scope. The first test fills every persisted part of the current context
 * and restarts the app so a new context is loaded. It then compares the two field by field. The
 * second test feeds SpulenNummernkreise.CheckSpulennummer without ranges and with one range.
 */
using de.brasavik.mobile.mono.qualanor.freimeldeapp;
using de.brasavik.qualanor.freimelde_app.service.data;
using Xunit;

namespace Freimeldung.Tests
{
    public class DataContextTests
    {
        [Fact]
        public void SpeichernUndLaden_BehaeltLoginClientIDFreimeldungUndWarteschlange()
        {
            using (new ServiceFixture())
            {
                var dc = DataContext.GetCurrent();
                // A new fixture has no saved context, so the context starts as a first start.
                Assert.True(dc.IsInitialStart);
                dc.ClientID = 42;
                dc.FreimelderLogin.SetLoginCredentials(ServiceFixture.AnnaEMail, ServiceFixture.AnnaPasswort);
                dc.CurrentFreimeldung = new DataContext.Freimeldung();
                dc.CurrentFreimeldung.Kundenstammdaten.Kundennummer = "100234";
                dc.CurrentFreimeldung.Spulen.Add(new DataContext.Spule("123456789", SpulenErfassungsart.SCAN));
                // An article line built from an article number and a count of 30, with no reel
                // number.
                dc.CurrentFreimeldung.Spulen.Add(new DataContext.Spule("KS-0250", 30));
                var wartend = new DataContext.Freimeldung();
                wartend.Spulen.Add(new DataContext.Spule("150000001", SpulenErfassungsart.EINGABE));
                dc.UnsentFreimeldungen.Add(wartend);
                // Clearing the first start flag is what the reloaded context must show as false.
                dc.InitialStartPassed();

                ServiceFixture.RestartApp();
                var geladen = DataContext.GetCurrent();

                Assert.NotSame(dc, geladen);
                Assert.False(geladen.IsInitialStart);
                Assert.Equal(42, geladen.ClientID);
                Assert.Equal(ServiceFixture.AnnaEMail, geladen.FreimelderLogin.Benutzername);
                Assert.Equal(dc.FreimelderLogin.Passwort, geladen.FreimelderLogin.Passwort);
                Assert.Equal("100234", geladen.CurrentFreimeldung.Kundenstammdaten.Kundennummer);
                // The scanned reel keeps its number, while the article line reloads without one.
                Assert.Equal(new[] { "123456789", null }, geladen.CurrentFreimeldung.Spulen.ConvertAll(s => s.Spulennummer));
                // The line built with a count reloads as Artikelscan.
                Assert.Equal(SpulenErfassungsart.Artikelscan, geladen.CurrentFreimeldung.Spulen[1].SpulenErfassungsart);
                // 31 is the one numbered reel plus the article line's 30 reels.
                Assert.Equal(31, geladen.CurrentFreimeldung.getSpulenAnzahl());
                Assert.Equal("150000001", Assert.Single(geladen.UnsentFreimeldungen).Spulen[0].Spulennummer);

                // Der geladene Login ist wieder an seinen DataContext gebunden
                geladen.FreimelderLogin.Logout();
                // Logout on the reloaded login clears the reloaded context's report, so the login
                // acts on the new context and not the old one.
                Assert.Null(geladen.CurrentFreimeldung);
            }
        }

        [Fact]
        public void CheckSpulennummer_NachNummernkreisenMitArtikelnummer()
        {
            using (new ServiceFixture())
            {
                string artikelnummer;
                // Ohne geladene Nummernkreise wird jede Nummer angenommen
                Assert.True(SpulenNummernkreise.CheckSpulennummer("123456789", out artikelnummer));
                Assert.Null(artikelnummer);

                // The range runs from 100000000 to 149999999 for article 40-0800. The upper bound
                // itself passes and returns that article number, and one past it fails with a null
                // article number.
                SpulenNummernkreise.GetLocal().List.Add(new SpulenNummernkreis { Artikelnummer = "40-0800", ErsteNummer = 100000000, LetzteNummer = 149999999 });
                Assert.True(SpulenNummernkreise.CheckSpulennummer("149999999", out artikelnummer));
                Assert.Equal("40-0800", artikelnummer);
                Assert.False(SpulenNummernkreise.CheckSpulennummer("150000000", out artikelnummer));
                Assert.Null(artikelnummer);
                // A non-digit character fails while ranges are loaded.
                Assert.False(SpulenNummernkreise.CheckSpulennummer("12345678X", out artikelnummer));
            }
        }
    }
}
