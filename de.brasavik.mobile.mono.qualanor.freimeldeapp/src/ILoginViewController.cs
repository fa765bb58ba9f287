/*
 * Declares the login screen contract: the caller reads and writes username and password as
 * strings, enables or disables the login button, and shows one alert per failure case before the
 * help or start view.
 */
using System;

namespace de.brasavik.mobile.mono.qualanor.freimeldeapp {
    public enum LoginTexts { }

    public interface ILoginViewController : IBaseViewController<LoginTexts> {
        void SetLoginButtonDisabled();

        void SetLoginButtonEnabled();

        void SetFocusToBenutzernameEditTextShowKeyboard();

        void SetBenutzernameText(String value);

        String GetBenutzernameText();

        void SetPasswortText(String value);

        String GetPasswortText();

        void ShowUngueltigeEMailAdresseAlertView();
        void ShowLoginKeineInternetverbindungAlertView();
	    void ShowUngueltigerBenutzernameAlertView();
        void ShowDatenschutzMissingAlertView();
        void ShowUngueltigeClientVersionAlertView();
        /// <summary>
        /// The only alert here whose title and message come from the caller.
        /// </summary>
        void ShowUnknownErrorAlertView(string title, string message);
        void ShowLoginHelpView();
        void ShowStartView();

        void UpdateBadge();

    }
}
