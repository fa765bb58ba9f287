/*
 * Declares the send-screen view: status text resolved from FreimeldungSendenTexts IDs, a badge
 * refresh, alerts for an invalid client version, an invalid user name and a missing connection,
 * and returns to the login or start view.
 */
using de.brasavik.mobile.mono.qualanor.freimeldeapp;

namespace de.brasavik.mobile.mono.qualanor.freimeldeapp
{
    public enum FreimeldungSendenTexts
    {
          UpdateClientIDStatus
        , UpdateClientIDError
        , UpdateFreimelderDatenStatus
        , UpdateFreimelderDatenError
        , InitialStatus
        , SendUnsentFreimeldungenStatus
        , SendUnsentFreimeldungenError
    }

    public interface IFreimeldungSendenViewController : IBaseViewController<FreimeldungSendenTexts>
    {
        void SetStatusMessage(string statusMessage);
        void UpdateBadge();
        void ShowUngueltigeClientVersionAlertView();
        /// <summary>
        /// These two alerts take an OkClicked callback; the client-version alert takes none.
        /// </summary>
        void ShowUngueltigerBenutzernameAlertView(OkClicked callback);
        void ShowSendenKeineInternetverbindungAlertView(OkClicked callback);

        void ReturnToLoginView();
        void ReturnToStartView();
    }
}
