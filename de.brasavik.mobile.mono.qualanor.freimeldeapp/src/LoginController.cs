/*
 * Drives the login screen: PerformLogin checks the entered address, stores the credentials and
 * starts an asynchronous refresh of the Freimelder data. The refresh callback then does one of
 * three things: it shows an alert for the failure, registers the client ID and refreshes again, or
 * sends unsent Freimeldungen and opens the start view. The login button is disabled when an
 * attempt starts, and every path that ends an attempt re-enables it, so a new branch must do the
 * same. The private helpers at the end wrap the view calls in RunOnUIThread, so callbacks can use
 * them.
 */
using System;
using System.Text.RegularExpressions;
using de.brasavik.qualanor.freimelde_app.service.client;
using de.brasavik.qualanor.freimelde_app.service.data;

namespace de.brasavik.mobile.mono.qualanor.freimeldeapp {
    public class LoginController : BaseController<ILoginViewController,
        LoginTexts> {
        public LoginController(ILoginViewController viewController)
            : base(viewController) {
        }

        public override void InitView() { }

        /// <summary>
        /// Each time the view is shown again, it decides whether the user has to log in at all.
        /// </summary>
        public override void ReInitView() {
            SkipLoginOrStay();
        }

        public void LoginButton_Click(object sender, EventArgs e) {
            PerformLogin(ViewController.GetBenutzernameText(), ViewController.GetPasswortText());
        }

        /// <summary>
        /// IsInitialStart is read before InitialStartPassed runs, and InitialStartPassed runs in
        /// every branch. With stored credentials the user goes to the start view without a server
        /// round trip, and only the username is put back into the form.
        /// </summary>
        internal void SkipLoginOrStay() {
            if (CurrentDataContext.IsInitialStart) {
                ViewController.ShowLoginHelpView();
            } else if (CurrentDataContext.FreimelderLogin.AreLoginCredentialsPresent()) {
                /// just for our login-glory - go directly by starting the app
                ViewController.SetBenutzernameText(CurrentDataContext
                    .FreimelderLogin.Benutzername);
                ViewController.SetPasswortText("");
                ViewController.ShowStartView();
            } else {
                ViewController.SetFocusToBenutzernameEditTextShowKeyboard();
            }
            CurrentDataContext.InitialStartPassed();
        }

        internal void PerformLogin(String userIdentifier, String password) {
            // Disabled first; each early return below re-enables it, and the asynchronous paths do
            // so when they end.
            SetLoginButtonDisabled();
            if (!isValidEMailAdresse(userIdentifier)) {
                ShowUngueltigeEMailAdresseAlertView();
                SetLoginButtonEnabled();
                return;
            }
            // Any SystemException while storing the credentials is reported as a missing internet
            // connection.
            try {
                CurrentDataContext.FreimelderLogin.SetLoginCredentials(userIdentifier, password);
            }
            catch (SystemException) {
                ShowLoginKeineInternetverbindungAlertView();
                SetLoginButtonEnabled();
                return;
            }
            // Presence is checked again after storing, so credentials that SetLoginCredentials did
            // not keep end in the invalid-username alert instead of a refresh.
            if (CurrentDataContext.FreimelderLogin.AreLoginCredentialsPresent()) {
                CurrentDataContext.UpdateFreimelderDaten(UpdateFreimelderDaten_Complete);
                return;
            }
            ShowUngueltigerBenutzernameAlertView();
            SetLoginButtonEnabled();
        }

        /// <summary>
        /// Handles the end of a refresh started by PerformLogin or by a successful registration.
        /// Any error ends the attempt with the button re-enabled; success goes on to send unsent
        /// Freimeldungen or to start the app.
        /// </summary>
        private void UpdateFreimelderDaten_Complete(Exception ex) {
            if(ex != null) {
                if (ex is LoginCredentialsInvalidException) {
                    ShowUngueltigerBenutzernameAlertView();
                } else if (ex is LoginDatenschutzMissingException) {
                    ShowDatenschutzMissingAlertView();
                } else if (ex is ClientIDInvalidException) {
                    // Registration retries the refresh itself; its failure paths re-enable the
                    // login button too.
                    UpdateClientID();
                } else {
                    ShowUnknownErrorAlertView("Error", "UnknownError");
                }
                SetLoginButtonEnabled();
                return;
            }
            if(CurrentDataContext.UnsentFreimeldungen.Count > 0) {
                SendUnsentFreimeldungen();
                return;
            }
            StartApp();
        }

        private void UpdateClientID() {
            ClientIDRegistration.Register(UpdateClientID_Complete);
        }

        /// <summary>
        /// Only code "0" counts as a successful registration; any other code shows the
        /// client-version alert. On success the refresh runs again with the same callback, so
        /// another ClientIDInvalid answer starts another registration.
        /// </summary>
        private void UpdateClientID_Complete(Exception ex, String code,
            String message) {
            if (ex != null) {
                ShowLoginKeineInternetverbindungAlertView();
                SetLoginButtonEnabled();
                return;
            }
            if (!code.Equals("0")) {
                ShowUngueltigeClientVersionAlertView();
                SetLoginButtonEnabled();
                return;
            }
            if (CurrentDataContext.FreimelderLogin.AreLoginCredentialsPresent()) {
                CurrentDataContext.UpdateFreimelderDaten(UpdateFreimelderDaten_Complete);
                return;
            }
            ShowUngueltigerBenutzernameAlertView();
            SetLoginButtonEnabled();
        }

        private void SendUnsentFreimeldungen() {
            CurrentDataContext.SendUnsentFreimeldungen(SendUnsentFreimeldungen_Complete);
        }

        /// <summary>
        /// Only ClientIDInvalidException is handled here; any other error, or none, still opens the
        /// start view. The zeroed ID is saved before registering, so a later load screen, which
        /// registers whenever ClientID is below 1, registers again while the stored ID is 0.
        /// </summary>
        private void SendUnsentFreimeldungen_Complete(Exception ex) {
            if(ex is ClientIDInvalidException) {
                CurrentDataContext.ClientID = 0;
                CurrentDataContext.SaveCurrentDataContext();
                UpdateClientID();
            } else {
                StartApp();
            }
        }

        private void StartApp() {
            ViewController.UpdateBadge();
            SetPasswortText("");
            SetLoginButtonEnabled();
            ShowStartView();
        }

        private bool isValidEMailAdresse(String input) {
            String pattern = @"^(([^<>()[\]\\.,;:\s@\""]+(\.[^<>()[\]\\.,;:\s@\""]+)*)|(\"".+\""))@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\])|(([a-zA-Z\-0-9]+\.)+[a-zA-Z]{2,}))$";
            var checkString = input.Replace(" ", "");
            if (checkString.Length < 4) {
                return false;
            }
            return Regex.IsMatch(checkString, pattern);
        }

        private void SetLoginButtonEnabled() {
            ViewController.RunOnUIThread(()=> {
                ViewController.SetLoginButtonEnabled();
            });
        }

        private void SetLoginButtonDisabled() {
            ViewController.RunOnUIThread(()=> {
                ViewController.SetLoginButtonDisabled();
            });
        }

        private void SetPasswortText(String value) {
            ViewController.RunOnUIThread(()=> {
                ViewController.SetPasswortText(value);
            });
        }

        private void ShowUngueltigeEMailAdresseAlertView() {
            ViewController.RunOnUIThread(()=> {
                ViewController.ShowUngueltigeEMailAdresseAlertView();
            });
        }

        private void ShowLoginKeineInternetverbindungAlertView() {
            ViewController.RunOnUIThread(()=> {
                ViewController.ShowLoginKeineInternetverbindungAlertView();
            });
        }

        private void ShowUngueltigerBenutzernameAlertView() {
            ViewController.RunOnUIThread(()=> {
                ViewController.ShowUngueltigerBenutzernameAlertView();
            });
        }

        private void ShowDatenschutzMissingAlertView() {
            ViewController.RunOnUIThread(()=> {
                ViewController.ShowDatenschutzMissingAlertView();
            });
        }

        private void ShowUngueltigeClientVersionAlertView() {
            ViewController.RunOnUIThread(()=> {
                ViewController.ShowUngueltigeClientVersionAlertView();
            });
        }

        private void ShowUnknownErrorAlertView(String title, String message) {
            ViewController.RunOnUIThread(()=> {
                ViewController.ShowUnknownErrorAlertView(title, message);
            });
        }

        private void ShowStartView() {
            ViewController.RunOnUIThread(()=> {
                ViewController.ShowStartView();
            });
        }
    }
}
