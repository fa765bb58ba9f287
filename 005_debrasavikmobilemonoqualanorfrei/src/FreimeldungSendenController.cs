using de.brasavik.qualanor.freimelde_app.service.client;

using System;

namespace de.brasavik.mobile.mono.qualanor.freimeldeapp {
    /// <summary>
    /// Sends the queued reports: client ID registration first if missing, then the send. Success
    /// returns to the start view; the reports that were not sent stay queued.
    /// </summary>
    public class FreimeldungSendenController : BaseController<IFreimeldungSendenViewController, FreimeldungSendenTexts> {
        /// <summary>
        /// Counts registrations; a second invalid client ID after one is treated as an error
        /// instead of registering again.
        /// </summary>
        private int clientIDTry;
        /// <summary>
        /// ReInitView runs on every resume, but the send runs once per screen.
        /// </summary>
        private bool sendenGestartet;

        public FreimeldungSendenController(IFreimeldungSendenViewController viewController)
            : base(viewController) {
        }

        public override void InitView() {
            String statusMessage = getViewText(FreimeldungSendenTexts.InitialStatus);
            SetStatusMessage(statusMessage);
        }

        public override void ReInitView() {
            if (sendenGestartet) {
                return;
            }
            sendenGestartet = true;
            StartFreimeldungSendenProcess();
        }

        internal void StartFreimeldungSendenProcess() {
            if (CurrentDataContext.ClientID < 1) {
                UpdateClientID();
                return;
            }
            SendUnsentFreimeldungen();
        }

        private void UpdateClientID() {
            clientIDTry += 1;
            String statusMessage = getViewText(FreimeldungSendenTexts.UpdateClientIDStatus);
            SetStatusMessage(statusMessage);
            ClientIDRegistration.Register(UpdateClientID_Complete);
        }

        private void UpdateClientID_Complete(Exception ex, String code,
            String message) {
            if (ex != null) {
                String statusMessage = getViewText(FreimeldungSendenTexts.UpdateClientIDError);
                SetStatusMessage(statusMessage);
                ShowSendenKeineInternetverbindungAlertView();
                return;
            }
            // As at startup, a code other than "0" means a rejected client version.
            if (!code.Equals("0")) {
                String statusMessage = getViewText(FreimeldungSendenTexts.UpdateClientIDError);
                SetStatusMessage(statusMessage);
                ShowUngueltigeClientVersionAlertView();
                return;
            }
            SendUnsentFreimeldungen();
        }

        /// <summary>
        /// SendUnsentFreimeldungen throws without credentials (from an async void method, so it
        /// cannot be caught here) and cannot start a batch of zero reports; both are checked
        /// before.
        /// </summary>
        private void SendUnsentFreimeldungen() {
            if (!CurrentDataContext.FreimelderLogin.AreLoginCredentialsPresent()) {
                ShowUngueltigerBenutzernameAlertView();
                return;
            }
            if (CurrentDataContext.UnsentFreimeldungen.Count < 1) {
                FreimeldungSenden_Success();
                return;
            }
            String statusMessage = getViewText(FreimeldungSendenTexts.SendUnsentFreimeldungenStatus);
            SetStatusMessage(statusMessage);
            CurrentDataContext.SendUnsentFreimeldungen(SendUnsentFreimeldungen_Complete);
        }

        private void SendUnsentFreimeldungen_Complete(Exception ex) {
            if (ex == null) {
                FreimeldungSenden_Success();
                return;
            }
            String statusMessage = getViewText(FreimeldungSendenTexts.SendUnsentFreimeldungenError);
            SetStatusMessage(statusMessage);
            if (ex is ClientIDInvalidException && clientIDTry < 1) {
                CurrentDataContext.ClientID = 0;
                CurrentDataContext.SaveCurrentDataContext();
                UpdateClientID();
                return;
            }
            if (ex is LoginCredentialsInvalidException) {
                ShowUngueltigerBenutzernameAlertView();
                return;
            }
            // Connection problems and any other error: the reports stay queued for a later send.
            ShowSendenKeineInternetverbindungAlertView();
        }

        private void FreimeldungSenden_Success() {
            ViewController.RunOnUIThread(() => {
                ViewController.UpdateBadge();
            });
            // The 500 ms delay leaves the last status message visible before the view changes.
            ViewController.RunDelayed(() => {
                ReturnToStartView();
            }, 500);
        }

        private void SetStatusMessage(String statusMessage) {
            ViewController.RunOnUIThread(() => {
                ViewController.SetStatusMessage(statusMessage);
            });
        }

        private void ReturnToStartView() {
            ViewController.RunOnUIThread(() => {
                ViewController.ReturnToStartView();
            });
        }

        private void ShowUngueltigeClientVersionAlertView() {
            ViewController.RunOnUIThread(() => {
                ViewController.ShowUngueltigeClientVersionAlertView();
            });
        }

        private void ShowUngueltigerBenutzernameAlertView() {
            ViewController.RunOnUIThread(() => {
                ViewController.ShowUngueltigerBenutzernameAlertView(() => {
                    ViewController.ReturnToLoginView();
                });
            });
        }

        private void ShowSendenKeineInternetverbindungAlertView() {
            ViewController.RunOnUIThread(() => {
                ViewController.UpdateBadge();
                ViewController.ShowSendenKeineInternetverbindungAlertView(() => {
                    ViewController.ReturnToStartView();
                });
            });
        }
    }
}
