/*
 * Drives the start screen. It shows the logged-in user's name and enables or disables navigation
 * buttons depending on whether a current Freimeldung exists and whether unsent ones remain. Button
 * clicks are routed to views on the view controller. Logout, a new report and deletion would
 * discard work in progress, so when a current Freimeldung exists they first show an alert and run
 * the matching private callback only on confirmation. Discarding or deleting clears
 * CurrentFreimeldung and saves the data context before moving on.
 */
using System;

namespace de.brasavik.mobile.mono.qualanor.freimeldeapp
{
    public class StartController : BaseController<IStartViewController, StartTexts>
    {
        public StartController(IStartViewController viewController) : base(viewController)
        {
        }

        public override void InitView()
        {
        }

        public override void ReInitView()
        {
            // Benutzername is read without a null check, so FreimelderLogin must be set whenever
            // this view is re-shown.
            ViewController.SetUsername(CurrentDataContext.FreimelderLogin.Benutzername);
            InitNavigationButtons();
        }

        public void BenutzerAbmeldenButton_Click(object sender, EventArgs e)
        {
            // Confirmation is asked only while a report is in progress; otherwise logout happens
            // at once.
            if (CurrentDataContext.CurrentFreimeldung != null)
            {
                ViewController.ShowWirklichAbmeldenAlertView(wirklichAbmeldenAlertViewAbmelden_Clicked);
            }
            else
            {
                BenutzerAbmelden();
            }
        }

        private void wirklichAbmeldenAlertViewAbmelden_Clicked()
        {
            BenutzerAbmelden();
        }

        /// <summary>
        /// Logs out, which also drops CurrentFreimeldung, and returns to login.
        /// </summary>
        public void BenutzerAbmelden()
        {
            //Benutzer abmelden und wieder zur Login-Page
            CurrentDataContext.FreimelderLogin.Logout();
            ViewController.ReturnToLoginView();
        }

        public void NeueFreimeldung_Click(object sender, EventArgs e)
        {
            if (CurrentDataContext.CurrentFreimeldung == null)
            {
                ViewController.StartKundennummerView();
            }
            else
            {
                // Two callbacks are passed: Verwerfen discards the report and starts a new one at
                // the Kundennummer view, and Fortsetzen resumes at the Abholanschrift view.
                ViewController.ShowAktuelleFreimeldungGefundenAlertView(aktuelleFreimeldungGefundenAlertViewVerwerfen_Clicked, aktuelleFreimeldungGefundenAlertViewFortsetzen_Clicked);
            }
        }

        private void aktuelleFreimeldungGefundenAlertViewVerwerfen_Clicked()
        {
            VerwerfeAktuelleFreimeldung();
        }

        public void VerwerfeAktuelleFreimeldung()
        {
            // Saving right after clearing persists the cleared state rather than only changing it
            // in memory.
            CurrentDataContext.CurrentFreimeldung = null;
            CurrentDataContext.SaveCurrentDataContext();
            ViewController.StartKundennummerView();
        }

        private void aktuelleFreimeldungGefundenAlertViewFortsetzen_Clicked()
        {
            ContinueAktuelleFreimeldung();
        }

        public void ContinueAktuelleFreimeldung()
        {
            ViewController.StartAbholanschriftView();
        }

        public void FreimeldungFortsetzenButton_Click(object sender, EventArgs e)
        {
            // With no current Freimeldung the click does nothing, matching the disabled button
            // state set in InitNavigationButtons.
            if (CurrentDataContext.CurrentFreimeldung != null)
            {
                ViewController.StartAbholanschriftView();
            }
        }

        public void LoeschenButton_Click(object sender, EventArgs e)
        {
            if (CurrentDataContext.CurrentFreimeldung != null)
            {
                ViewController.ShowAktuelleFreimeldungLoeschenAlertView(aktuelleFreimeldungLoeschenAlertViewOK_Clicked);
            }
        }

        private void aktuelleFreimeldungLoeschenAlertViewOK_Clicked()
        {
            LoescheAktuelleFreimeldung();
        }

        public void LoescheAktuelleFreimeldung()
        {
            CurrentDataContext.CurrentFreimeldung = null;
            CurrentDataContext.SaveCurrentDataContext();
            // Unlike VerwerfeAktuelleFreimeldung, this stays on the start screen and refreshes the
            // buttons, so Loeschen and Fortsetzen become disabled.
            InitNavigationButtons();
        }

        public void NichtGesendeteFreimeldungenButton_Click(object sender, EventArgs e)
        {
            ViewController.StartFreimeldungenView();
        }

        /// <summary>
        /// Initialisiert die Buttons in Abhängigkeit davon, ob eine aktuelle Freimeldung gefunden wurde oder nicht
        /// </summary>
        private void InitNavigationButtons()
        {
            if (CurrentDataContext.CurrentFreimeldung == null)
            {
                ViewController.DisableLoeschenButton();
            }
            else
            {
                ViewController.EnableLoeschenButton();
            }

            // This uses the same condition as the previous check, so Loeschen and Fortsetzen are
            // always enabled or disabled together.
            if (CurrentDataContext.CurrentFreimeldung == null)
            {
                ViewController.DisableFreimeldungFortsetzenButton();
            }
            else
            {
                ViewController.EnableFreimeldungFortsetzenButton();
            }

            // A null list and an empty list both disable the button: Count 0 disables it, and
            // Count 1 or more enables it.
            if (CurrentDataContext.UnsentFreimeldungen == null || CurrentDataContext.UnsentFreimeldungen.Count < 1)
            {
                ViewController.DisableNichtGesendeteFreimeldungenButton();
            }
            else
            {
                ViewController.EnableNichtGesendeteFreimeldungenButton();
            }
        }
    }
}
