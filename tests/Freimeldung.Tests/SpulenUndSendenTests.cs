/*
 * Covers the reel overview and the sending flow through the console device's UI. It checks
 * hand-entered reel numbers, plastic reels with a count, deleting lines after a confirmation, the
 * send rule, and how a sent or queued report leads back to the start screen. Most tests start from
 * ZurSpulenuebersicht, which puts a prepared report straight into DataContext and opens the
 * overview. They then check what the screen shows, what DataContext holds and what the service
 * received. The last test calls the private batch-finishing method by reflection, to pin down
 * which of several per-report errors the batch callback reports.
 */
using System;
using System.Linq;
using System.Reflection;
using Android.ConsoleDevice;
using Android.Content;
using de.brasavik.mobile.android.qualanor.freimeldeapp;
using de.brasavik.mobile.mono.qualanor.freimeldeapp;
using de.brasavik.qualanor.freimelde_app.service.data;
using Xunit;

namespace Freimeldung.Tests
{
    /// <summary>Reels, reel overview, sending, the running report, queued reports.</summary>
    public class SpulenUndSendenTests : IDisposable
    {
        /// <summary>
        /// Each test gets a fresh data folder, service and static state from the fixture.
        /// </summary>
        private readonly ServiceFixture _f = new ServiceFixture();
        public void Dispose() => _f.Dispose();

        /// <summary>
        /// Evaluated on each access, so it returns whatever singleton GetCurrent holds at that
        /// moment.
        /// </summary>
        private static DataContext Dc => DataContext.GetCurrent();

        /// <summary>Anna logged in, a running report of her customer with the given reels, on the reel overview.</summary>
        private static void ZurSpulenuebersicht(params DataContext.Spule[] spulen)
        {
            Geraet.Anmelden(ServiceFixture.AnnaEMail, ServiceFixture.AnnaPasswort);
            // The report is built in code instead of through the screens, so the test starts with
            // exactly the reels it passes.
            Dc.CurrentFreimeldung = new DataContext.Freimeldung
            {
                Freimelder = Dc.CurrentFreimelder.Clone(),
                Kundenstammdaten = Dc.KundenstammdatenListe[0].Clone(),
                Abholdaten = DataContext.Abholdaten.FromGespeicherteAbholdaten(Dc.GespeicherteKundenAbholdatenListe[0]),
            };
            // AddRange keeps the given order. Later checks rely on it, such as list element #0
            // being the first reel passed.
            Dc.CurrentFreimeldung.Spulen.AddRange(spulen);
            var start = Device.TopActivity;
            var intent = new Intent();
            intent.SetClass(start, typeof(SpulenUebersichtViewActivity));
            // Started from the current top activity, so Back from the overview returns to that
            // screen.
            start.StartActivityForResult(intent, 0);
            Geraet.Warten<SpulenUebersichtViewActivity>();
        }

        private static void SpulennummerEingeben(string spulennummer)
        {
            // Goes from the overview to manual selection and on to the number screen. The caller
            // then waits for the outcome, because a valid number returns to the overview and a bad
            // one shows a dialog.
            Device.Tap("spulenuebersicht_manuelle_eingabe_button");
            Device.Tap("ManuelleAuswahlSpulennumerHeaderButton");
            Geraet.Warten<ManuelleSpulennummerViewActivity>();
            Device.Type("manuellespulennummerEditText", spulennummer);
            Device.Tap("kunststoffspuleSpeichernButton");
        }

        private static void SendenBestaetigen()
        {
            // Sending needs a confirmation, and only pressing Senden in the dialog starts the
            // send.
            Device.Tap("spulenuebersicht_senden_button");
            Assert.Contains("verbindlich senden", Geraet.WartenAufDialog());
            Device.Press("Senden");
        }

        /// <summary>
        /// Used to check which start-screen buttons are enabled.
        /// </summary>
        private static bool Aktiv(string id) => Device.Find(id).Enabled;

        [Fact]
        public void Spulennummer_GueltigBereitsErfasstUngueltig()
        {
            // A scanned reel and a plastic-reel line (no number) are already in the report.
            ZurSpulenuebersicht(new DataContext.Spule("100000001", SpulenErfassungsart.SCAN), new DataContext.Spule("KS-0250", 5));

            // A new valid number is accepted and listed.
            SpulennummerEingeben("100000002");
            Geraet.Warten<SpulenUebersichtViewActivity>();
            Assert.Contains("Spule 100000002", Device.ScreenText());
            // Both the number just entered and the one already in the report count as duplicates.
            // Each time the dialog is dismissed and the number screen left with Back.
            foreach (string doppelt in new[] { "100000002", "100000001" })
            {
                SpulennummerEingeben(doppelt);
                Assert.Contains("Spule bereits erfasst", Geraet.WartenAufDialog());
                Device.Press("OK");
                Device.Back();
                Geraet.Warten<SpulenUebersichtViewActivity>();
            }
            // 999999999 lies in no reel number range, so it is rejected.
            SpulennummerEingeben("999999999");
            Assert.Contains("Ungültige Spulennummer", Geraet.WartenAufDialog());
            Device.Press("OK");

            // The new entry sits at index 0, ahead of the two lines passed in, so hand-entered
            // reels go to the front. It was stored with an article number, count 1 and
            // SpulenErfassungsart.EINGABE.
            var spule = Dc.CurrentFreimeldung.Spulen[0];
            Assert.Equal(3, Dc.CurrentFreimeldung.Spulen.Count);
            Assert.Equal(("100000002", "40-0800", 1, SpulenErfassungsart.EINGABE), (spule.Spulennummer, spule.Artikelnummer, spule.Anzahl, spule.SpulenErfassungsart));
        }

        [Fact]
        public void Kunststoffspulen_ArtikelMitAnzahl()
        {
            ZurSpulenuebersicht();
            Device.Tap("spulenuebersicht_manuelle_eingabe_button");
            Device.Tap("ManuelleAuswahlKunststoffspulenn");
            Geraet.Warten<KunststoffspuleViewActivity>();
            // Both zero and text fail as a count. Each time a dialog appears that must be
            // dismissed before the next try.
            foreach (string falsch in new[] { "0", "zwölf" })
            {
                Device.Type("iaAnzahlEditText", falsch);
                Device.Tap("iuAnalyseSpeichernButton");
                Assert.Contains("Ungültige Anzahl", Geraet.WartenAufDialog());
                Device.Press("OK");
            }
            // Selects the spinner entry whose article KS-0355 the overview then lists with twelve
            // pieces.
            Device.Select("iaArtikelnummerSpinner", "#1");
            Device.Type("iaAnzahlEditText", "12");
            Device.Tap("iuAnalyseSpeichernButton");

            Geraet.Warten<SpulenUebersichtViewActivity>();
            Assert.Contains("Artikel KS-0355 (12 Stück)", Device.ScreenText());
            var spule = Assert.Single(Dc.CurrentFreimeldung.Spulen);
            // The plastic reel is stored with SpulenErfassungsart.Artikelscan even though it was
            // chosen by hand.
            Assert.Equal(("KS-0355", 12, SpulenErfassungsart.Artikelscan), (spule.Artikelnummer, spule.Anzahl, spule.SpulenErfassungsart));
        }

        [Fact]
        public void Uebersicht_AnzahlLoeschenNachRueckfrageUndSendenNachRegel()
        {
            ZurSpulenuebersicht(new DataContext.Spule("100000001", SpulenErfassungsart.EINGABE), new DataContext.Spule("KS-0250", 24));
            // The header counts pieces, not lines: one numbered reel plus 24 plastic reels gives
            // 25.
            Assert.Contains("Erfasste Spulen: 25", Device.ScreenText());

            // Valid: the confirmation comes, and cancelling it sends nothing.
            Device.Tap("spulenuebersicht_senden_button");
            Assert.Contains("verbindlich senden", Geraet.WartenAufDialog());
            Device.Press("Abbrechen");

            // The line's button asks before deleting. Cancelling keeps the count at 25, while
            // confirming drops it to 24 and leaves only the plastic-reel line.
            Device.Tap("spulenuebersicht_liste_element_button#0");
            Assert.Contains("Soll 100000001 wirklich", Geraet.WartenAufDialog());
            Device.Press("Abbrechen");
            Assert.Contains("Erfasste Spulen: 25", Device.ScreenText());
            Device.Tap("spulenuebersicht_liste_element_button#0");
            Geraet.WartenAufDialog();
            Device.Press("Löschen");
            Assert.Contains("Erfasste Spulen: 24", Device.ScreenText());
            Assert.Equal("KS-0250", Assert.Single(Dc.CurrentFreimeldung.Spulen).Artikelnummer);

            // 24 plastic reels and no numbered reel: refused.
            Device.Tap("spulenuebersicht_senden_button");
            // The refusal keeps the user on the overview, and nothing is queued or received.
            Assert.Contains("Zu wenige Spulen", Geraet.WartenAufDialog());
            Device.Press("OK");
            Assert.IsType<SpulenUebersichtViewActivity>(Device.TopActivity);
            Assert.Empty(Dc.UnsentFreimeldungen);
            Assert.Empty(_f.Server.ReceivedReports);
        }

        [Fact]
        public void Senden_DurchAlleSeitenKommtBeimServiceAnUndZurueckZurStartseite()
        {
            // Walks every screen up to the overview, so the report holds the customer and pickup
            // address chosen along the way.
            Geraet.BisZurSpulenuebersicht();
            SpulennummerEingeben("150000002");
            Geraet.Warten<SpulenUebersichtViewActivity>();

            SendenBestaetigen();

            // After a successful send the app returns to the start screen, clears the running
            // report and leaves the queue empty.
            Geraet.Warten<StartViewActivity>();
            var bericht = Assert.Single(_f.Server.ReceivedReports);
            Assert.Equal(ServiceFixture.AnnaEMail, bericht.Freimelder.EMail);
            Assert.Equal("100234", bericht.Kundenstammdaten.Kundennummer);
            // The service must receive the chosen street, postal code and loading-aid flag, and
            // the article that belongs to the reel number.
            Assert.Equal(("Chausseestraße 86", "10115", true), (bericht.Abholdaten.Strasse, bericht.Abholdaten.PLZ, bericht.Abholdaten.IstLadehilfeVorhanden));
            Assert.Equal(("150000002", "40-1000"), (bericht.Positionen.Single().Spulennummer, bericht.Positionen.Single().Artikelnummer));
            Assert.Null(Dc.CurrentFreimeldung);
            Assert.Empty(Dc.UnsentFreimeldungen);
            Assert.False(Aktiv("start_nichtgesendete_freimeldungen_button"));
        }

        [Fact]
        public void LaufendeFreimeldungFortsetzenVerwerfenLoeschen()
        {
            ZurSpulenuebersicht();
            // Back from the overview keeps the running report, so the start screen enables both
            // continue and delete.
            Device.Back();
            Geraet.Warten<StartViewActivity>();
            Assert.True(Aktiv("start_freimeldung_fortsetzen_button") && Aktiv("start_freimeldung_loeschen_button"));

            // Continuing opens the pickup address screen. Starting a new report instead asks
            // first, and Fortsetzen leads to the same screen.
            Device.Tap("start_freimeldung_fortsetzen_button");
            Geraet.Warten<AbholanschriftViewActivity>();
            Device.Back();
            Geraet.Warten<StartViewActivity>();
            Device.Tap("start_neue_freimeldung_button");
            Assert.Contains("Begonnene Freimeldung", Geraet.WartenAufDialog());
            Device.Press("Fortsetzen");
            Geraet.Warten<AbholanschriftViewActivity>();
            Device.Back();
            Geraet.Warten<StartViewActivity>();
            Assert.NotNull(Dc.CurrentFreimeldung);

            // Delete asks first: Abbrechen keeps the report, while Löschen removes it and disables
            // both buttons.
            Device.Tap("start_freimeldung_loeschen_button");
            Geraet.WartenAufDialog();
            Device.Press("Abbrechen");
            Assert.NotNull(Dc.CurrentFreimeldung);
            Device.Tap("start_freimeldung_loeschen_button");
            Geraet.WartenAufDialog();
            Device.Press("Löschen");
            Assert.Null(Dc.CurrentFreimeldung);
            Assert.False(Aktiv("start_freimeldung_fortsetzen_button") || Aktiv("start_freimeldung_loeschen_button"));

            // Even an empty report triggers the question. Verwerfen drops it and starts a new
            // report at the customer-number screen.
            Dc.CurrentFreimeldung = new DataContext.Freimeldung();
            Device.Tap("start_neue_freimeldung_button");
            Geraet.WartenAufDialog();
            Device.Press("Verwerfen");
            Geraet.Warten<KundennummerViewActivity>();
            Assert.Null(Dc.CurrentFreimeldung);
        }

        [Fact]
        public void OhneServiceInDerWarteschlangeUndSpaeterGesendet()
        {
            ZurSpulenuebersicht(new DataContext.Spule("100000001", SpulenErfassungsart.EINGABE));
            // With the service stopped, confirming the send shows the no-connection dialog, queues
            // the report and returns to the start screen. There the unsent-reports button is
            // enabled.
            _f.StopService();

            SendenBestaetigen();
            Assert.Contains("Keine Internetverbindung", Geraet.WartenAufDialog());
            Device.Press("OK");
            Geraet.Warten<StartViewActivity>();
            Assert.Single(Dc.UnsentFreimeldungen);
            Assert.True(Aktiv("start_nichtgesendete_freimeldungen_button"));

            // A new service instance: it has forgotten the client ID, so the app registers again.
            _f.StartService();
            Device.Tap("start_nichtgesendete_freimeldungen_button");
            Geraet.Warten<FreimeldungenViewActivity>();
            // The queue screen shows one waiting report before sending.
            Assert.Equal("1", Device.Find<Android.Widget.TextView>("freimeldungenAnzahlTextView").Text);
            Device.Tap("freimeldungenSendenButton");

            // Sending from the queue succeeds on the new service instance, empties the queue and
            // disables the button again.
            Geraet.Warten<StartViewActivity>();
            Assert.Equal("100000001", _f.Server.ReceivedReports.Single().Positionen.Single().Spulennummer);
            Assert.Empty(Dc.UnsentFreimeldungen);
            Assert.False(Aktiv("start_nichtgesendete_freimeldungen_button"));
        }

        /// <summary>The batch callback's exception, from each report's result as DataContext records it.</summary>
        private static Exception Batchergebnis(params Exception[] ergebnisse)
        {
            // Sets the private per-report results and calls the private finishing method with a
            // new state whose Callback records what it gets. batch starts as a sentinel exception,
            // so a callback that never runs shows up as a wrong result.
            const BindingFlags privat = BindingFlags.NonPublic | BindingFlags.Instance;
            typeof(DataContext).GetField("_SendUnsentFreimeldungenExceptions", privat).SetValue(Dc, ergebnisse);
            // The state type is nested and non-public, so it is found and created by reflection.
            Type stateType = typeof(DataContext).GetNestedType("SendUnsentFreimeldungen_AsyncState", BindingFlags.NonPublic);
            object state = Activator.CreateInstance(stateType);
            Exception batch = new Exception("nicht aufgerufen");
            stateType.GetProperty("Callback").SetValue(state, new DataContext.SendUnsentFreimeldungenFinishedCallback(ex => batch = ex));
            typeof(DataContext).GetMethod("SendUnsentFreimeldungen_Finished", privat).Invoke(Dc, new[] { state });
            return batch;
        }

        [Fact]
        public void SendeBatch_ClientIDVorLoginAbweichenderBenutzerUebersprungenAndererFehlerGewinnt()
        {
            var clientID = new ClientIDInvalidException(7);
            var login = new LoginCredentialsInvalidException(ServiceFixture.AnnaEMail);
            var anderer = new Exception("code: 99");
            var abweichend = new LoginCredentialsFreimelderMissmatchException(ServiceFixture.MarkusEMail, ServiceFixture.AnnaEMail);

            // Each case pins a priority. A mismatched user on its own is skipped, giving null. A
            // login error beats the mismatch. A client-ID error beats a login error in either
            // order. Any other exception beats both, whatever its position.
            Assert.Null(Batchergebnis(null, abweichend));
            Assert.Same(login, Batchergebnis(abweichend, login, null));
            Assert.Same(clientID, Batchergebnis(login, clientID));
            Assert.Same(clientID, Batchergebnis(clientID, login));
            Assert.Same(anderer, Batchergebnis(anderer, clientID, login));
            Assert.Same(anderer, Batchergebnis(clientID, anderer, login));
        }
    }
}
