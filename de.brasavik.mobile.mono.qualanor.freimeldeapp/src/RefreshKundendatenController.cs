/*
 * Runs each time the view is shown again: StartRefreshKundendatenProcess picks registration, a
 * data refresh or the way back to login, and the asynchronous completion callbacks carry the chain
 * on. These steps share the clientIDTry counter, which decides whether a missing or rejected
 * client ID earns a registration or sends the user to login. Status texts reach the view through
 * RunOnUIThread, and leaving the view goes through a 500 ms RunDelayed.
 */
using System;
using de.brasavik.qualanor.freimelde_app.service.client;
using de.brasavik.qualanor.freimelde_app.service.data;

namespace de.brasavik.mobile.mono.qualanor.freimeldeapp {
    /// <summary>
    /// Refreshes customer data, registering the client ID at most once per controller instance,
    /// and returns to the previous view; without login data, or when the login or the
    /// registration fails, it sends the user back to login.
    /// </summary>
    public class RefreshKundendatenController :
        BaseController<IRefreshKundendatenViewController, RefreshKundendatenTexts> {
        /// <summary>
        /// Counts the registrations this instance has started. It starts at 0, only UpdateClientID
        /// raises it and nothing resets it, so after one attempt a missing client ID sends the user
        /// to login.
        /// </summary>
        private int clientIDTry;
        public RefreshKundendatenController(IRefreshKundendatenViewController viewController)
            : base(viewController) {
        }

        public override void InitView() {
            SetStatusMessage(getViewText(RefreshKundendatenTexts.InitialStatus));
        }

        public override void ReInitView() {
            StartRefreshKundendatenProcess();
        }

        internal void StartRefreshKundendatenProcess() {
            if(CurrentDataContext.ClientID < 1) {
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
            // Counted before the request, so a registration that fails still uses up the one
            // allowed try.
            clientIDTry += 1;
            SetStatusMessage(getViewText(RefreshKundendatenTexts.UpdateClientIDStatus));
            ClientIDRegistration.Register(UpdateClientID_Complete);
        }

        private void UpdateClientID_Complete(Exception ex, String code,
            String message) {
            // With no connection the alert's callback does nothing, so the view stays here showing
            // the error status. A later ReInitView finds clientIDTry at 1 and, if ClientID is
            // still below 1, goes to login.
            if (ex != null) {
                SetStatusMessage(getViewText(RefreshKundendatenTexts.UpdateClientIDError));
                ShowRefreshKeineInternetverbindungAlertView(() => {
                    /// nothing
                });
                return;
            }
            // Only code "0" counts as success; any other code leaves the view on the
            // client-version alert.
            if (!code.Equals("0")) {
                SetStatusMessage(getViewText(RefreshKundendatenTexts.UpdateClientIDError));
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
            SetStatusMessage(getViewText(RefreshKundendatenTexts.UpdateFreimelderDatenStatus));
            CurrentDataContext.UpdateFreimelderDaten(UpdateFreimelderDaten_Complete);
        }

        private void UpdateFreimelderDaten_Complete(Exception ex) {
            // Trace with ClientID set: the first ClientIDInvalidException finds clientIDTry at 0
            // and registers, raising the count to 1. If the repeated refresh is rejected again,
            // the second test below sends the user to login. A refresh that follows a registration
            // started by StartRefreshKundendatenProcess already has a count of 1, so it goes to
            // login at once.
            if (ex != null) {
                if(ex is ClientIDInvalidException && clientIDTry < 1) {
                    UpdateClientID();
                    return;
                }
                if (ex is LoginCredentialsInvalidException ||
                    (ex is ClientIDInvalidException && clientIDTry > 0) ) {
                    SetStatusMessage(getViewText(RefreshKundendatenTexts.UpdateFreimelderDatenError));
                    ViewController.RunDelayed(() => {
                        ViewController.ReturnToLoginView();
                    }, 500);
                    return;
                }
                // Any other error shows the no-connection alert after the delay and returns to the
                // previous view once the alert's button is clicked.
                SetStatusMessage(getViewText(RefreshKundendatenTexts.UpdateFreimelderDatenError));
                ViewController.RunDelayed(() => {
                    ShowRefreshKeineInternetverbindungAlertView(() => {
                        ViewController.ReturnToParentView();
                    });
                }, 500);
                return;
            }
            SetStatusMessage(getViewText(RefreshKundendatenTexts.UpdateFreimelderDatenSuccess));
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
