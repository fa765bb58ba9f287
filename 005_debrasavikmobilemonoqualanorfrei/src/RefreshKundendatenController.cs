using System;
using de.brasavik.qualanor.freimelde_app.service.client;
using de.brasavik.qualanor.freimelde_app.service.data;

namespace de.brasavik.mobile.mono.qualanor.freimeldeapp {
    /// <summary>
    /// Refreshes customer data and registers the client ID at most once per controller instance
    /// before sending the user back to login.
    /// </summary>
    public class RefreshKundendatenController :
        BaseController<IRefreshKundendatenViewController, RefreshKundendatenTexts> {
        /// <summary>
        /// Counts registration attempts; once it is above 0, another invalid client ID sends the
        /// user to login instead of looping.
        /// </summary>
        private int clientIDTry;
        public RefreshKundendatenController(IRefreshKundendatenViewController viewController)
            : base(viewController) {
        }

        public override void InitView() {
            String statusMessage = getViewText(RefreshKundendatenTexts.InitialStatus);
            SetStatusMessage(statusMessage);
        }

        public override void ReInitView() {
            StartRefreshKundendatenProcess();
        }

        internal void StartRefreshKundendatenProcess() {
            if(CurrentDataContext.ClientID < 1) {
                // Without a client ID and with one registration already tried, the flow returns to
                // login rather than registering again.
                if(clientIDTry < 1) {
                    UpdateClientID();
                } else {
                    ViewController.RunDelayed(() => {
                        ViewController.ReturnToLoginView();
                    }, 500);
                }
            } else if (CurrentDataContext.FreimelderLogin.AreLoginCredentialsPresent()) {
                UpdateFreimelderDaten();
            } else {
                ViewController.RunDelayed(() => {
                    ViewController.ReturnToLoginView();
                }, 500);
            }
        }

        private void UpdateClientID() {
            clientIDTry += 1;
            String statusMessage = getViewText(RefreshKundendatenTexts.UpdateClientIDStatus);
            SetStatusMessage(statusMessage);
            ClientIDRegistration.Register(UpdateClientID_Complete);
        }

        private void UpdateClientID_Complete(Exception ex, String code,
            String message) {
            if (ex != null) {
                String statusMessage = getViewText(RefreshKundendatenTexts.UpdateClientIDError);
                SetStatusMessage(statusMessage);
                // The empty callback leaves the user on this view after the no-connection alert.
                ShowRefreshKeineInternetverbindungAlertView(() => {
                    /// nothing
                });
                return;
            }
            if (!code.Equals("0")) {
                String statusMessage =
                    getViewText(RefreshKundendatenTexts.UpdateClientIDError);
                SetStatusMessage(statusMessage);
                ShowUngueltigeClientVersionAlertView();
                return;
            }
            if (CurrentDataContext.FreimelderLogin.AreLoginCredentialsPresent()) {
                CurrentDataContext.UpdateFreimelderDaten(
                    UpdateFreimelderDaten_Complete);
                return;
            }
            ViewController.RunDelayed(() => {
                ViewController.ReturnToLoginView();
            }, 500);
        }

        private void UpdateFreimelderDaten() {
            String statusMessage =
                getViewText(RefreshKundendatenTexts.UpdateFreimelderDatenStatus);
            SetStatusMessage(statusMessage);
            CurrentDataContext.UpdateFreimelderDaten(UpdateFreimelderDaten_Complete);
        }

        private void UpdateFreimelderDaten_Complete(Exception ex) {
            if (ex != null) {
                // The first invalid client ID triggers one registration; a second one goes to
                // login through the next check.
                if(ex is ClientIDInvalidException && clientIDTry < 1) {
                    UpdateClientID();
                    return;
                }
                if (ex is LoginCredentialsInvalidException ||
                    (ex is ClientIDInvalidException && clientIDTry > 0) ) {
                    String statusMessage =
                        getViewText(RefreshKundendatenTexts.UpdateFreimelderDatenError);
                    SetStatusMessage(statusMessage);
                    ViewController.RunDelayed(() => {
                        ViewController.ReturnToLoginView();
                    }, 500);
                    return;
                }
                String statusMessage2 =
                    getViewText(RefreshKundendatenTexts.UpdateFreimelderDatenError);
                SetStatusMessage(statusMessage2);
                // Other errors count as connection problems; after the alert, the user returns to
                // the previous view rather than to login.
                ViewController.RunDelayed(() => {
                    ShowRefreshKeineInternetverbindungAlertView(() => {
                        ViewController.ReturnToParentView();
                    });
                }, 500);
                return;
            }
            String statusMessage3 =
                getViewText(RefreshKundendatenTexts.UpdateFreimelderDatenSuccess);
            SetStatusMessage(statusMessage3);
            ViewController.RunDelayed(() => {
                ViewController.ReturnToParentView();
            }, 500);
        }

        private void SetStatusMessage(String statusMessage) {
            ViewController.RunOnUIThread(() => {
                ViewController.SetStatusMessage(statusMessage);
            });
        }

        private void ShowUngueltigeClientVersionAlertView() {
            ViewController.RunOnUIThread(()=> {
                ViewController.ShowUngueltigeClientVersionAlertView();
            });
        }

        private void ShowRefreshKeineInternetverbindungAlertView(
            AlertViewButtonClicked callback) {
            ViewController.RunOnUIThread(()=> {
                ViewController.ShowRefreshKeineInternetverbindungAlertView(callback);
            }); 
        }
    }
}
