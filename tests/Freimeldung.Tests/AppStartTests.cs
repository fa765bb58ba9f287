/*
 * Runs the app start end to end on the console device against the fixture's service. Each test may
 * first change the service, its seed data or the local files, then starts the launcher activity,
 * taps the start button and waits for the screen the load chain ends on. Assertions then read the
 * persisted state through DataContext, SpulenNummernkreise and VerwaltungsloseArtikel. xUnit
 * builds a new class instance for each test, so every test gets its own ServiceFixture, disposed
 * afterwards.
 */
using de.brasavik.mobile.android.qualanor.freimeldeapp;
using de.brasavik.mobile.mono.qualanor.freimeldeapp;
using Android.ConsoleDevice;
using Xunit;

namespace Freimeldung.Tests
{
    /// <summary>App start: the load screen loads master data, registers the device and opens the login.</summary>
    public class AppStartTests : System.IDisposable
    {
        private readonly ServiceFixture _f = new ServiceFixture();
        public void Dispose() => _f.Dispose();

        [Fact]
        public void Start_LaedtStammdatenRegistriertUndOeffnetLogin()
        {
            Geraet.Starten();
            Device.Tap("freimeldungStartenButton");

            // The screen text is the failure message, so a chain that stops early shows which
            // screen it stopped on.
            Assert.True(Device.RunUntil(() => Device.TopActivity is LoginHelpViewActivity), Device.ScreenText());
            // A positive ClientID shows the device registered. When start is refused, it stays 0,
            // as the outdated version test checks.
            Assert.True(DataContext.GetCurrent().ClientID > 0);
            Assert.NotEmpty(SpulenNummernkreise.GetLocal().List);
            Assert.NotEmpty(VerwaltungsloseArtikel.GetLocal().List);
        }

        [Fact]
        public void Start_OhneDienst_Ladefehler()
        {
            // With the service stopped before start, no load step can reach it.
            _f.StopService();
            Geraet.Starten();
            Device.Tap("freimeldungStartenButton");

            Assert.True(Device.RunUntil(() => Device.TopActivity is LoadErrorViewActivity), Device.ScreenText());
            // Both updates fail; only one error screen may open, so one tap leads back.
            Device.RunUntilIdle();
            // One tap must lead back to the load screen; a second error screen left behind would
            // be on top instead.
            Device.Tap("LoadErrorViewExitButton");
            Device.RunUntilIdle();
            Assert.IsType<LoadscreenViewActivity>(Device.TopActivity);
        }

        [Fact]
        public void Start_OhneDienstMitArtikelnAberOhneNummernkreise_BleibtBeimLadefehler()
        {
            _f.StopService();
            // A DataRevision on the articles and a ClientID make it look as if articles and
            // registration were stored before, while the number ranges have no local data.
            VerwaltungsloseArtikel.GetLocal().DataRevision = new System.DateTime(2025, 10, 15);
            DataContext.GetCurrent().ClientID = 5;
            Geraet.Starten();
            Device.Tap("freimeldungStartenButton");

            // The articles fail with local data and report back last; the chain must not go on to the login.
            Assert.True(Device.RunUntil(() => Device.TopActivity is LoadErrorViewActivity), Device.ScreenText());
            // The bounded idle run gives a late callback time to open another screen before the
            // top activity is checked.
            Device.RunUntilIdle(1000);
            Assert.IsType<LoadErrorViewActivity>(Device.TopActivity);
        }

        [Fact]
        public void Start_BeschaedigteArtikeldatei_WirdNeuGeladen()
        {
            // The articles' file in the fixture's Documents folder gets truncated XML that cannot
            // be parsed, so start must load the articles from the service again.
            System.IO.File.WriteAllText(System.IO.Path.Combine(_f.Documents, "VerwaltungsloseArtikelDataContext.xml"), "<VerwaltungsloseArtikel><DataRev");
            Geraet.Starten();
            Device.Tap("freimeldungStartenButton");

            Assert.True(Device.RunUntil(() => Device.TopActivity is LoginHelpViewActivity), Device.ScreenText());
            Assert.NotEmpty(VerwaltungsloseArtikel.GetLocal().List);
        }

        [Fact]
        public void Start_WartendeFreimeldungOhneEinwilligung_OeffnetLoginUndBehaeltSie()
        {
            // Sets up a logged-in user with one queued report and the first start passed, then
            // withdraws that user's Datenschutz consent in the service's seed.
            ServiceFixture.RegisterAndLogin(ServiceFixture.AnnaEMail, ServiceFixture.AnnaPasswort);
            DataContext.GetCurrent().UnsentFreimeldungen.Add(new DataContext.Freimeldung());
            DataContext.GetCurrent().InitialStartPassed();
            _f.Server.Seed.FindUser(ServiceFixture.AnnaEMail).Datenschutz = false;
            Geraet.Starten();
            Device.Tap("freimeldungStartenButton");

            Geraet.Warten<LoginViewActivity>();
            // Going to the login must not drop the queued report.
            Assert.Single(DataContext.GetCurrent().UnsentFreimeldungen);
        }

        [Fact]
        public void Start_VeralteteClientVersion_Hinweis()
        {
            // A lowest client version of 99.0 is meant to be above the app's own, so start stops
            // with a dialog on the load screen and does not register.
            _f.Server.Seed.LowestClientVersion = "99.0";
            Geraet.Starten();
            Device.Tap("freimeldungStartenButton");

            Assert.True(Device.RunUntil(() => Device.TopDialog != null), Device.ScreenText());
            Assert.IsType<LoadscreenViewActivity>(Device.TopActivity);
            Assert.Equal(0, DataContext.GetCurrent().ClientID);
        }
    }
}
