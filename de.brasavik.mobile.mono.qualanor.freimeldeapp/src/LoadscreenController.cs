using de.brasavik.qualanor.freimelde_app.service.client;
using de.brasavik.qualanor.freimelde_app.service.data;

using System;
using System.Threading;

namespace de.brasavik.mobile.mono.qualanor.freimeldeapp {
    /// <summary>
    /// Startup sequence: master data, then client ID registration if missing, then customer data
    /// refresh if credentials are stored, then resend of unsent reports, then the login view. Each
    /// step continues from its completion callback.
    /// </summary>
    public class LoadscreenController : BaseController<ILoadscreenViewController, LoadscreenTexts> {
        /// <summary>
        /// Number of master data updates that must both report back before the chain continues; the
        /// semaphore maximum is this value too.
        /// </summary>
        private static readonly int UPDATE_STAMMDATEN_PARTIAL_COUNT = 2;

        /// <summary>
        /// Drops a commit click that comes from another thread while a click is starting the
        /// sequence; the sequence then goes on in its completion callbacks.
        /// </summary>
        private readonly Object commitMonitor = new Object();
        /// <summary>
        /// Taken and never released, so at most one load error view is shown per controller
        /// instance even if both updates fail. A semaphore, unlike a monitor, is not re-entrant, so
        /// this holds when both callbacks run on the same thread.
        /// </summary>
        private readonly Semaphore _UpdateStammdatenErrorSemaphore = new Semaphore(1, 1);
        private Semaphore _UpdateStammdatenSemaphore;

        public LoadscreenController(ILoadscreenViewController viewController)
            : base(viewController) {
        }

        public override void InitView() {
            SetStatusMessage(string.Empty);
            SetLoadSpinnerVisibility(false);
            SetCommitButtonVisibility(true);
        }

        public override void ReInitView() {
            SetStatusMessage(string.Empty);
            SetLoadSpinnerVisibility(false);
            SetCommitButtonVisibility(true);
        }

        public void CommitButton_Clicked() {
            // TryEnter does not block: a click that arrives while the monitor is held is dropped.
            if(Monitor.TryEnter(commitMonitor)) {
                SetCommitButtonVisibility(false);
                StartLoadscreenProcess();
                Monitor.Exit(commitMonitor);
            }
        }

        internal void StartLoadscreenProcess() {
            SetStatusMessage(getViewText(LoadscreenTexts.InitialStatus));
            SetLoadSpinnerVisibility(true);
            UpdateStammdaten();
        }

        private void UpdateStammdaten() {
            SetStatusMessage(getViewText(LoadscreenTexts.UpdateStammdatenStatus));
            // Starts at zero and counts completed partial updates; with a maximum of 2, a third
            // Release would throw.
            _UpdateStammdatenSemaphore = new Semaphore(0, UPDATE_STAMMDATEN_PARTIAL_COUNT);
            // Both updates run with callbacks; their completion order is not fixed, so each
            // callback checks whether it was the last.
            SpulenNummernkreise.GetLocal().Update(UpdateSpulenNummernkreise_Complete);
            VerwaltungsloseArtikel.GetLocal().Update(UpdateVerwaltungsloseArtikel_Complete);
        }

        private void UpdateSpulenNummernkreise_Complete(Exception ex) {
            if (ex != null) {
                SetStatusMessage(getViewText(LoadscreenTexts.UpdateStammdatenError));
            }
            // A failed update is only fatal when no earlier local data exists, which a
            // DataRevision still at its default value shows.
            if (ex != null) {
                /// we need spulennummernkreise for all subsequent calls
                if (SpulenNummernkreise.GetLocal().DataRevision == default(DateTime)) {
                    if (_UpdateStammdatenErrorSemaphore.WaitOne(0)) {
                        ShowLoadErrorView();
                    }
                    // Released even on failure so the count stays in step; this path returns
                    // before the count check, and UpdateStammdaten_Complete stops the chain when
                    // the other update is the last to report back.
                    _UpdateStammdatenSemaphore.Release();
                    return;
                }
            }
            /// we need spulennummernkreise and verwaltungslose artikel only,
            /// all subsequent steps are completed
            if (_UpdateStammdatenSemaphore.Release() ==
                UPDATE_STAMMDATEN_PARTIAL_COUNT - 1) {
                UpdateStammdaten_Complete();
            }
        }

        private void UpdateVerwaltungsloseArtikel_Complete(Exception ex) {
            if (ex != null) {
                SetStatusMessage(getViewText(LoadscreenTexts.UpdateStammdatenError));
            }
            // Same rule as for the number ranges: stale local articles are accepted, missing ones
            // stop the chain.
            if (ex != null) {
                // we need verwaltunslose artikel for some subsequent calls
                if (VerwaltungsloseArtikel.GetLocal().DataRevision == default(DateTime)) {
                    if (_UpdateStammdatenErrorSemaphore.WaitOne(0)) {
                        ShowLoadErrorView();
                    }
                    _UpdateStammdatenSemaphore.Release();
                    return;
                }
            }
            /// we need spulennummernkreise and verwaltunslose artikel only,
            /// all subsequent steps are completed
            if (_UpdateStammdatenSemaphore.Release() ==
                UPDATE_STAMMDATEN_PARTIAL_COUNT - 1) {
                UpdateStammdaten_Complete();
            }
        }

        /// <summary>
        /// A ClientID below 1 means the device is not registered, so registration must come before
        /// any customer data call.
        /// </summary>
        private void UpdateStammdaten_Complete() {
            // The last update to report back may be the one that succeeded while the other failed
            // with no local data and showed the load error view; the chain stops then.
            if (SpulenNummernkreise.GetLocal().DataRevision == default(DateTime) ||
                VerwaltungsloseArtikel.GetLocal().DataRevision == default(DateTime)) {
                return;
            }
            if (CurrentDataContext.ClientID < 1) {
                UpdateClientID();
                return;
            }
            if (CurrentDataContext.FreimelderLogin.AreLoginCredentialsPresent()) {
                UpdateFreimelderDaten();
                return;
            }
            StartApp();
        }

        private void UpdateClientID() {
            SetStatusMessage(getViewText(LoadscreenTexts.UpdateClientIDStatus));
            ClientIDRegistration.Register(UpdateClientID_Complete);
        }

        private void UpdateClientID_Complete(Exception ex, String code,
            String message) {
            if (ex != null) {
                SetStatusMessage(getViewText(LoadscreenTexts.UpdateClientIDError));
                ShowLoadErrorView();
                return;
            }
            // A code other than "0" is treated as a rejected client version and stops the chain
            // with an alert instead of continuing.
            if (!code.Equals("0")) {
                SetStatusMessage(getViewText(LoadscreenTexts.UpdateClientIDError));
                ShowUngueltigeClientVersionAlertView();
                return;
            }
            if (CurrentDataContext.FreimelderLogin.AreLoginCredentialsPresent()) {
                UpdateFreimelderDaten();
                return;
            }
            StartApp();
        }

        private void UpdateFreimelderDaten() {
            SetStatusMessage(getViewText(LoadscreenTexts.UpdateFreimelderDatenStatus));
            CurrentDataContext.UpdateFreimelderDaten(UpdateFreimelderDaten_Complete);
        }

        private void UpdateFreimelderDaten_Complete(Exception ex) {
            if (ex != null) {
                // An invalid client ID triggers registration again, which then retries the
                // customer data refresh.
                if (ex is ClientIDInvalidException) {
                    UpdateClientID();
                    return;
                }
                // Bad stored credentials do not block startup; the login view opens and the user
                // can log in there.
                if (ex is LoginCredentialsInvalidException) {
                    StartApp();
                    return;
                }
                SetStatusMessage(getViewText(LoadscreenTexts.UpdateFreimelderDatenError));
            }
            // Other errors are only shown as status; any stored unsent reports are still sent
            // afterwards.
            if (CurrentDataContext.UnsentFreimeldungen.Count > 0) {
                SendUnsentFreimeldungen();
                return;
            }
            StartApp();
        }

        private void SendUnsentFreimeldungen() {
            SetStatusMessage(getViewText(LoadscreenTexts.SendUnsentFreimeldungenStatus));
            CurrentDataContext.SendUnsentFreimeldungen(SendUnsentFreimeldungen_Complete);
        }

        private void SendUnsentFreimeldungen_Complete(Exception ex) {
            if (ex != null) {
                SetStatusMessage(getViewText(LoadscreenTexts.SendUnsentFreimeldungenError));
            }
            // Resetting the ID to 0 and saving it makes the next start register again even if this
            // registration fails.
            if (ex is ClientIDInvalidException) {
                CurrentDataContext.ClientID = 0;
                CurrentDataContext.SaveCurrentDataContext();
                UpdateClientID();
                return;
            }
            StartApp();
        }

        private void StartApp() {
            ViewController.UpdateBadge();
            // The 500 ms delay leaves the last status message visible before the view changes.
            ViewController.RunDelayed(() => {
                ViewController.ShowLoginView();
            }, 500);
        }

        private void SetStatusMessage(String message) {
            // Completion callbacks may run off the UI thread, so every view update is marshalled
            // through RunOnUIThread.
            ViewController.RunOnUIThread(() => {
                ViewController.SetStatusMessage(message);
            });
        }

        private void SetCommitButtonVisibility(bool visibility) {
            ViewController.RunOnUIThread(()=> {
                ViewController.SetCommitButtonVisibility(visibility);
            });
        }

        private void SetLoadSpinnerVisibility(bool visibility) {
            ViewController.RunOnUIThread(() => {
                ViewController.SetLoadSpinnerVisibility(visibility);
            });
        }

        private void ShowLoadErrorView() {
            ViewController.RunOnUIThread(() => {
                ViewController.ShowLoadErrorView();
            });
        }

        private void ShowUngueltigeClientVersionAlertView() {
            ViewController.RunOnUIThread(() => {
                ViewController.ShowUngueltigeClientVersionAlertView();
            });
        }
    }
}
