/*
 * Covers logging in, refused logins, the help pages and logging out on the console device, with a
 * new ServiceFixture for each test instance. Tests reach the login through the Geraet helpers and
 * enter credentials. They then check the screen on top, the dialog shown and whether DataContext
 * still holds login credentials.
 */
using Android.ConsoleDevice;
using de.brasavik.mobile.android.qualanor.freimeldeapp;
using de.brasavik.mobile.mono.qualanor.freimeldeapp;
using Xunit;

namespace Freimeldung.Tests
{
    /// <summary>Login, help pages, logout.</summary>
    public class LoginTests : System.IDisposable
    {
        private readonly ServiceFixture _f = new ServiceFixture();
        public void Dispose() => _f.Dispose();

        [Fact]
        public void Login_StartseiteMitBenutzernameUndNachNeustartDirekt()
        {
            Geraet.Anmelden(ServiceFixture.AnnaEMail, ServiceFixture.AnnaPasswort);
            Assert.Contains(ServiceFixture.AnnaEMail, Device.ScreenText());

            // With the credentials stored, a restart and start lead straight to the start screen
            // without the login.
            ServiceFixture.RestartApp();
            Geraet.Starten();
            Device.Tap("freimeldungStartenButton");
            Geraet.Warten<StartViewActivity>();
        }

        /// <summary>
        /// Covers four refused cases: not an address, an unknown address, a wrong password, and the
        /// JuliaEMail account with its own password.
        /// </summary>
        [Theory]
        [InlineData("keine-adresse", "x")]
        [InlineData("niemand@nirgends.example", "x")]
        [InlineData(ServiceFixture.AnnaEMail, "falsch")]
        [InlineData(ServiceFixture.JuliaEMail, ServiceFixture.JuliaPasswort)]
        public void Login_Abgelehnt_HinweisUndBleibtAmLogin(string eMail, string passwort)
        {
            Geraet.BisZumLogin();
            Geraet.LoginEingeben(eMail, passwort);

            Geraet.WartenAufDialog();
            Device.Press("OK");
            Assert.IsType<LoginViewActivity>(Device.TopActivity);
            // A refused login leaves no credentials stored, so the next start still shows the
            // login.
            Assert.False(DataContext.GetCurrent().FreimelderLogin.AreLoginCredentialsPresent());
        }

        [Fact]
        public void Login_OhneVerbindung_Hinweis()
        {
            Geraet.BisZumLogin();
            // The service stops only after the login screen is up, so the login request itself is
            // the first call that meets no service.
            _f.StopService();
            Geraet.LoginEingeben(ServiceFixture.AnnaEMail, ServiceFixture.AnnaPasswort);

            Geraet.WartenAufDialog();
            Assert.IsType<LoginViewActivity>(Device.TopActivity);
        }

        [Fact]
        public void Hilfe_RegistrierungImBrowserUndHauptHilfeVonDerStartseite()
        {
            Geraet.Starten();
            Device.Tap("freimeldungStartenButton");
            Geraet.Warten<LoginHelpViewActivity>();
            Device.Tap("loginHelpNichtMitmittarbeiterrealIdRegistriertButton");
            // The registration button opens a browser. The console device records this in
            // Device.Log, which the test searches.
            Assert.Contains(Device.Log, l => l.Contains("registration.example"));

            Device.Tap("loginHelpZurueckZumLoginButton");
            Geraet.LoginEingeben(ServiceFixture.AnnaEMail, ServiceFixture.AnnaPasswort);
            Geraet.Warten<StartViewActivity>();
            // Bar action 2 opens the main help, while action 1 is the logout used below.
            Device.TapBarAction("2");
            Geraet.Warten<MainHelpViewActivity>();
            Assert.Contains("Neue Freimeldung beginnt", Device.ScreenText());
            Device.Back();
            Geraet.Warten<StartViewActivity>();
        }

        [Fact]
        public void Abmelden_MitLaufenderFreimeldungNachRueckfrageZurueckZumLogin()
        {
            Geraet.Anmelden(ServiceFixture.AnnaEMail, ServiceFixture.AnnaPasswort);
            // Sets a running report directly, so logging out has to ask before discarding it.
            DataContext.GetCurrent().CurrentFreimeldung = new DataContext.Freimeldung();

            Device.TapBarAction("1");
            Geraet.WartenAufDialog();
            Device.Press("Abbrechen");
            // Cancel keeps the user on the start screen.
            Assert.IsType<StartViewActivity>(Device.TopActivity);

            Device.TapBarAction("1");
            Geraet.WartenAufDialog();
            Device.Press("Abmelden");
            Geraet.Warten<LoginViewActivity>();
            // A confirmed logout clears both the stored credentials and the running report.
            Assert.False(DataContext.GetCurrent().FreimelderLogin.AreLoginCredentialsPresent());
            Assert.Null(DataContext.GetCurrent().CurrentFreimeldung);
        }
    }
}
