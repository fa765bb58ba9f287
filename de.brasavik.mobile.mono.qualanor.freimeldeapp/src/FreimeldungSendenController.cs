using de.brasavik.qualanor.freimelde_app.service.client;

using System;

namespace de.brasavik.mobile.mono.qualanor.freimeldeapp {
    /// <summary>
    /// Sends the queued reports: client ID registration first if missing, then the send. Success
    /// returns to the start view; the reports that were not sent stay queued.
    /// </summary>
    public class FreimeldungSendenController : BaseController<IFreimeldungSendenViewController, FreimeldungSendenTexts> {
        public FreimeldungSendenController(IFreimeldungSendenViewController viewController)
            : base(viewController) {
        }

        /// <summary>
        /// The send starts once, when the view is created.
        /// </summary>
        public override void InitView() {
            SetStatusMessage(getViewText(FreimeldungSendenTexts.InitialStatus));
            if (CurrentDataContext.ClientID < 1) {
                UpdateClientID();
                return;
            }
            SendUnsentFreimeldungen();
        }

        public override void ReInitView() {
        }

        private void UpdateClientID() {
            SetStatusMessage(getViewText(FreimeldungSendenTexts.UpdateClientIDStatus));
            ClientIDRegistration.Register(UpdateClientID_Complete);
        }

        private void UpdateClientID_Complete(Exception ex, String code, String message) {
            if (ex != null) {
                SetStatusMessage(getViewText(FreimeldungSendenTexts.UpdateClientIDError));
                ShowSendenKeineInternetverbindungAlertView();
                return;
            }
            // As at startup, a code other than "0" means a rejected client version.
            if (!code.Equals("0")) {
                SetStatusMessage(getViewText(FreimeldungSendenTexts.UpdateClientIDError));
                ViewController.RunOnUIThread(() => {
                    ViewController.ShowUngueltigeClientVersionAlertView();
                });
                return;
            }
            SendUnsentFreimeldungen();
        }

        private void SendUnsentFreimeldungen() {
            SetStatusMessage(getViewText(FreimeldungSendenTexts.SendUnsentFreimeldungenStatus));
            CurrentDataContext.SendUnsentFreimeldungen(SendUnsentFreimeldungen_Complete);
        }

        private void SendUnsentFreimeldungen_Complete(Exception ex) {
            if (ex == null) {
                ViewController.RunOnUIThread(() => {
                    ViewController.UpdateBadge();
                });
                // The 500 ms delay leaves the last status message visible before the view changes.
                ViewController.RunDelayed(() => {
                    ViewController.RunOnUIThread(() => {
                        ViewController.ReturnToStartView();
                    });
                }, 500);
                return;
            }
            SetStatusMessage(getViewText(FreimeldungSendenTexts.SendUnsentFreimeldungenError));
            // DataContext has already reset the client ID; register again and send once more.
            if (ex is ClientIDInvalidException) {
                UpdateClientID();
                return;
            }
            if (ex is LoginCredentialsInvalidException) {
                ViewController.RunOnUIThread(() => {
                    ViewController.ShowUngueltigerBenutzernameAlertView(() => {
                        ViewController.ReturnToLoginView();
                    });
                });
                return;
            }
            // Connection problems and any other error: the reports stay queued for a later send.
            ShowSendenKeineInternetverbindungAlertView();
        }

        private void SetStatusMessage(String statusMessage) {
            ViewController.RunOnUIThread(() => {
                ViewController.SetStatusMessage(statusMessage);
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
