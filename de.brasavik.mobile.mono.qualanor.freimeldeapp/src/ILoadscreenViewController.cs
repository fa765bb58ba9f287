/*
 * Declares the loading-screen contract: LoadscreenTexts lists a status and an error entry per
 * loading step, and the controller pushes messages, toggles the commit button and spinner, and
 * opens the login or error view.
 */
using System;

namespace de.brasavik.mobile.mono.qualanor.freimeldeapp
{
    public enum LoadscreenTexts
    {
        /// <summary>
        /// Values take implicit ints from 0 in declaration order, so inserting a member shifts
        /// those after it.
        /// </summary>
        UpdateStammdatenStatus,
        UpdateStammdatenError,
        UpdateClientIDStatus,
        UpdateClientIDError,
        UpdateFreimelderDatenStatus,
        UpdateFreimelderDatenError,
        SendUnsentFreimeldungenStatus,
        SendUnsentFreimeldungenError,
        InitialStatus
    }
    
    public interface ILoadscreenViewController : IBaseViewController<LoadscreenTexts>
    {
        void UpdateBadge();

        void SetStatusMessage(String message);
        /// <summary>
        /// Takes no callback, so the controller gets no button result from the alert.
        /// </summary>
        void ShowUngueltigeClientVersionAlertView();
        void ShowLoginView();
        void ShowLoadErrorView();
        void SetCommitButtonVisibility(bool visibility);
        void SetLoadSpinnerVisibility(bool visibility);
    }
}
