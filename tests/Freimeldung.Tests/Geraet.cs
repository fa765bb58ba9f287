using System;
using Android.ConsoleDevice;
using de.brasavik.mobile.android.qualanor.freimeldeapp;
using Xunit;

namespace Freimeldung.Tests
{
    /// <summary>Drives the app on the console device the way a user does.</summary>
    internal static class Geraet
    {
        /// <summary>Starts the app from its launcher activity, as the device does.</summary>
        public static void Starten()
        {
            Device.Start(typeof(LoadscreenViewActivity).Assembly);
        }

        /// <summary>Waits (running the UI queue) until the given screen is on top.</summary>
        public static T Warten<T>() where T : Android.App.Activity
        {
            Assert.True(Device.RunUntil(() => Device.TopActivity is T && Device.TopDialog == null || Device.TopDialog != null && Device.TopActivity is T),
                "expected " + typeof(T).Name + ":\n" + Device.ScreenText());
            Device.RunUntilIdle();
            return (T)Device.TopActivity;
        }

        /// <summary>Waits until a dialog is open and returns the screen text.</summary>
        public static string WartenAufDialog()
        {
            Assert.True(Device.RunUntil(() => Device.TopDialog != null), "expected a dialog:\n" + Device.ScreenText());
            return Device.ScreenText();
        }

        /// <summary>Fresh app (first start): load screen, login help, then the login screen.</summary>
        public static void BisZumLogin()
        {
            Starten();
            Device.Tap("freimeldungStartenButton");
            Warten<LoginHelpViewActivity>();
            Device.Tap("loginHelpZurueckZumLoginButton");
            Warten<LoginViewActivity>();
        }

        public static void LoginEingeben(string eMail, string passwort)
        {
            Device.Type("login_benutzername_editText", eMail);
            Device.Type("login_passwort_editText", passwort);
            Device.Tap("login_button");
        }

        /// <summary>Fresh app up to the start screen of the given user.</summary>
        public static void Anmelden(string eMail, string passwort)
        {
            BisZumLogin();
            LoginEingeben(eMail, passwort);
            Warten<StartViewActivity>();
        }

        /// <summary>Anna, a new report through every report screen (times set, optional details
        /// skipped) up to the reel overview.</summary>
        public static void BisZurSpulenuebersicht()
        {
            Anmelden(ServiceFixture.AnnaEMail, ServiceFixture.AnnaPasswort);
            Device.Tap("start_neue_freimeldung_button");
            Warten<KundennummerViewActivity>();
            Device.Tap("KundennummerFreimeldungStartenButton");
            Warten<AbholanschriftViewActivity>();
            Device.Tap("SaveAbholanschriftButton");
            Warten<AbholangabenViewActivity>();
            foreach (var (knopf, stunde) in new[] { ("MontagBisDonnerstagVon", 7), ("MontagBisDonnerstagBis", 16), ("FreitagVon", 7), ("FreitagBis", 13) })
            {
                Device.Tap("Abholangaben" + knopf + "PickTimeButton");
                Device.SetTime(stunde, 0);
                Device.Press("OK");
            }
            Device.Tap("AbholangabenLadehilfeVorhandenJaRadioButton");
            Device.Tap("SaveAbholangabenButton");
            Warten<OptionaleAbholangabenViewActivity>();
            Device.Tap("OptionaleAbholangabenSkipButton");
            Warten<SpulenUebersichtViewActivity>();
        }
    }
}
