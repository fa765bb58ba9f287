/*
 * Declares the RefreshKundendaten screen contract; its texts enum repeats the ClientID and
 * FreimelderDaten entries of LoadscreenTexts and adds a success entry.
 */
using System;

namespace de.brasavik.mobile.mono.qualanor.freimeldeapp {
    public enum RefreshKundendatenTexts {
        UpdateClientIDStatus,
        UpdateClientIDError,
        UpdateFreimelderDatenStatus,
        UpdateFreimelderDatenError,
        InitialStatus,
        UpdateFreimelderDatenSuccess
    }

    public interface IRefreshKundendatenViewController : IBaseViewController<RefreshKundendatenTexts> {
        void SetStatusMessage(String message);

        void ShowUngueltigeClientVersionAlertView();

        void ReturnToLoginView();

        /// <summary>
        /// Takes a callback, unlike the client-version alert above.
        /// </summary>
        void ShowRefreshKeineInternetverbindungAlertView(AlertViewButtonClicked callback);
    }
}
