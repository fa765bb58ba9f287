/*
 * Declares the start screen contract: the controller sets the username, switches three buttons
 * through paired enable and disable calls, starts the Kundennummer, Abholanschrift or
 * Freimeldungen views, and receives alert choices through callbacks.
 */
using System;

namespace de.brasavik.mobile.mono.qualanor.freimeldeapp {
    public enum StartTexts { }

    public interface IStartViewController : IBaseViewController<StartTexts> {
        void SetUsername(String username);

        void EnableLoeschenButton();
        void DisableLoeschenButton();

        void EnableFreimeldungFortsetzenButton();
        void DisableFreimeldungFortsetzenButton();

        void EnableNichtGesendeteFreimeldungenButton();
        void DisableNichtGesendeteFreimeldungenButton();

        void StartKundennummerView();

        void StartAbholanschriftView();

        void StartFreimeldungenView();
        
        void ReturnToLoginView();
        
        /// <summary>
        /// Takes one callback per button, verwerfen and fortsetzen, so each choice gets its own
        /// handling.
        /// </summary>
        void ShowAktuelleFreimeldungGefundenAlertView(AlertViewButtonClicked verwerfen_clicked, AlertViewButtonClicked fortsetzen_clicked);

        void ShowAktuelleFreimeldungLoeschenAlertView(AlertViewButtonClicked ok_clicked);

        void ShowWirklichAbmeldenAlertView(AlertViewButtonClicked abmelden_clicked);
    }
}
