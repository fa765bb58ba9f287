/*
 * Builds and shows Android alert dialogs for the app's validation, connectivity and confirmation
 * messages, reading every title, message and button label from the given context's string
 * resources. Each public Show method only picks its resource strings and a callback, then hands
 * off to one of three builders. The OK-only builder has a single neutral button. The abort/task
 * builder puts cancel on the neutral button and the action on the negative button. The two-task
 * builder uses the neutral and negative buttons. Every call returns right after Show, and
 * callbacks run later, on the UI thread, when a button is tapped.
 */
using System;
using Android.App;
using Android.Content;

namespace de.brasavik.mobile.android.qualanor.freimeldeapp
{
    public static class AlertViews
    {

        public delegate void ClickedCallback(System.Object sender, EventArgs EventArgs);

        /// <summary>
        /// Parameterless callback that the wrappers adapt into a DialogClickEventArgs handler, so
        /// callers need not deal with the sender or button arguments; it runs only when its bound
        /// button is tapped.
        /// </summary>
        public delegate void AlertViewsTask();

        public static void ShowUngueltigeEMailAdresseAlertView(Context context)
        {
            // Strings are looked up through context.Resources on every call, so they follow that
            // context's current configuration and locale.
            var title = context.Resources.GetString(Resource.String.ungueltige_e_mail_adresse_title);
            var message = context.Resources.GetString(Resource.String.ungueltige_e_mail_adresse_message);

            // An empty handler is passed because no follow-up is needed; tapping OK only closes
            // the dialog.
            ShowOKOnlyAlertView(context,title,message,(caller,e) => { });
        }

        public static void ShowUngueltigerBenutzernameAlertView(Context context)
        {
            var title = context.Resources.GetString(Resource.String.ungueltiger_benutzername_title);
            var message = context.Resources.GetString(Resource.String.ungueltiger_benutzername_message);

            ShowOKOnlyAlertView(context,title,message,(caller,e) => { });
        }

        public static void ShowDatenschutzMissingAlertView(Context context)
        {
            var title = context.Resources.GetString(Resource.String.missing_datenschutz_title);
            var message = context.Resources.GetString(Resource.String.missing_datenschutz_message);

            ShowOKOnlyAlertView(context,title,message,(caller,e) => { });
        }

        /// <summary>
        /// Shows the same dialog as the one-argument overload, but task1Clicked runs after OK is
        /// tapped; a null task1Clicked only fails at tap time, with a NullReferenceException inside
        /// the click handler.
        /// </summary>
        public static void ShowUngueltigerBenutzernameAlertView(Context context, AlertViewsTask task1Clicked)
        {
            var title = context.Resources.GetString(Resource.String.ungueltiger_benutzername_title);
            var message = context.Resources.GetString(Resource.String.ungueltiger_benutzername_message);

            ShowOKOnlyAlertView(context,title,message,(caller,e) =>
            {
                task1Clicked();
            });
        }

        public static void ShowLoginKeineInternetverbindungAlertView(Context context)
        {
            var title = context.Resources.GetString(Resource.String.login_keine_verbindung_title);
            var message = context.Resources.GetString(Resource.String.login_keine_verbindung_message);

            ShowOKOnlyAlertView(context,title,message,(caller,e) => {});
        }

        /// <summary>
        /// okClicked runs only from the OK button; closing the dialog with the back button instead,
        /// which the default cancelable builder allows, skips it.
        /// </summary>
        public static void ShowRefreshKeineInternetverbindungAlertView(Context context, AlertViewsTask okClicked)
        {
            var title = context.Resources.GetString(Resource.String.request_keine_verbindung_title);
            var message = context.Resources.GetString(Resource.String.request_keine_verbindung_message);

            ShowOKOnlyAlertView(context,title,message,(caller,e) =>
            {
                okClicked();
            });
        }

        public static void ShowSendenKeineInternetverbindungAlertView(Context context,  AlertViewsTask task1Clicked)
        {
            var title = context.Resources.GetString(Resource.String.freimeldung_senden_keine_verbindung_title);
            var message = context.Resources.GetString(Resource.String.freimeldung_senden_keine_verbindung_message);

            ShowOKOnlyAlertView(context,title,message,(caller,e) =>
            {
                task1Clicked();
            });
        }

        /// <summary>
        /// task1Clicked is bound to the neutral button and task2Clicked to the negative button.
        /// They are passed in the same order as their button titles.
        /// </summary>
        public static void ShowAktuelleFreimeldungGefundenAlertView(Context context, AlertViewsTask task1Clicked, AlertViewsTask task2Clicked)
        {
            var title = context.Resources.GetString(Resource.String.aktuelle_freimeldung_title);
            var message = context.Resources.GetString(Resource.String.aktuelle_freimeldung_message);
            var task1ButtonTitle = context.Resources.GetString(Resource.String.aktuelle_freimeldung_bearbeiten_button);
            var task2ButtonTitle = context.Resources.GetString(Resource.String.aktuelle_freimeldung_loeschen_button);

            ShowTwoTasksAlertView(context,title,message,task1ButtonTitle,task1Clicked,task2ButtonTitle,task2Clicked);
        }

        /// <summary>
        /// Cancel closes the dialog without doing anything. Only the task button runs task1Clicked.
        /// </summary>
        public static void ShowAktuelleFreimeldungLoeschenAlertView(Context context, AlertViewsTask task1Clicked)
        {
            var title = context.Resources.GetString(Resource.String.geloeschte_freimeldung_title);
            var message = context.Resources.GetString(Resource.String.geloeschte_freimeldung_message);
            var taskButtonTitle = context.Resources.GetString(Resource.String.geloeschte_freimeldung_senden_button);

            ShowAbortTaskAlertView(context,title,message,taskButtonTitle,task1Clicked);
        }

        /// <summary>
        /// The confirm label goes on the negative button through ShowAbortTaskAlertView, so
        /// task1Clicked runs only after the user explicitly confirms.
        /// </summary>
        public static void ShowWirklichAbmeldenAlertView(Context context, AlertViewsTask task1Clicked)
        {
            var title = context.Resources.GetString(Resource.String.wirklich_abmelden_title);
            var message = context.Resources.GetString(Resource.String.wirklich_abmelden_message);
            var taskButtonTitle = context.Resources.GetString(Resource.String.wirklich_abmelden_button);

            ShowAbortTaskAlertView(context,title,message,taskButtonTitle,task1Clicked);
        }

        public static void ShowUngueltigePlzAlertView(Context context)
        {
            var title = context.Resources.GetString(Resource.String.ungueltige_plz_title);
            var message = context.Resources.GetString(Resource.String.ungueltige_plz_message);

            ShowOKOnlyAlertView(context,title,message,(caller,e) => { });
        }

        /// <summary>
        /// The negative-labelled text goes on the neutral button, which runs task1Clicked. The
        /// positive-labelled text goes on the negative button, which runs task2Clicked.
        /// </summary>
        public static void ShowKundenummerWechselnAlertView(Context context, AlertViewsTask task1Clicked, AlertViewsTask task2Clicked)
        {
            var title = context.Resources.GetString(Resource.String.kundennummer_wechseln_title);
            var message = context.Resources.GetString(Resource.String.kundennummer_wechseln_message);
            var task1ButtonTitle = context.Resources.GetString(Resource.String.kundennummer_wechseln_negative_button);
            var task2ButtonTitle = context.Resources.GetString(Resource.String.kundennummer_wechseln_positive_button);

            ShowTwoTasksAlertView(context,title,message,task1ButtonTitle,task1Clicked,task2ButtonTitle,task2Clicked);
        }

        public static void ShowUngueltigeAngabenAlertView(Context context)
        {
            var title = context.Resources.GetString(Resource.String.ungueltige_email_title);
            var message = context.Resources.GetString(Resource.String.ungueltige_email_message);

            ShowOKOnlyAlertView(context,title,message,(caller,e) => { });
        }

        public static void ShowSpuleLoeschenAlertView(Context context, string spulennummer, AlertViewsTask task1Clicked)
        {
            // Replace swaps every literal "%s" in the resource text, not a String.Format
            // placeholder; e.g. a text "Delete %s?" with spulennummer "4711" becomes "Delete
            // 4711?", and a text without "%s" is shown unchanged.
            var title = context.Resources.GetString(Resource.String.spule_loeschen_title).Replace("%s",spulennummer);
            var message = context.Resources.GetString(Resource.String.spule_loeschen_message).Replace("%s",spulennummer);
            var taskButtonTitle = context.Resources.GetString(Resource.String.spule_loeschen_button);

            ShowAbortTaskAlertView(context,title,message,taskButtonTitle,task1Clicked);
        }

        /// <summary>
        /// Unlike the AlertViewsTask variants, this and the next three methods take a raw
        /// DialogClickEventArgs handler and pass it straight to the OK button, so the caller
        /// receives the sender and the clicked button.
        /// </summary>
        public static void ShowSpuleBereitsErfasstAlertView(Context context, EventHandler<DialogClickEventArgs> clicked)
        {
            var title = context.Resources.GetString(Resource.String.spule_bereits_erfasst_title);
            var message = context.Resources.GetString(Resource.String.spule_bereits_erfasst_message);

            ShowOKOnlyAlertView(context,title,message,clicked);
        }

        public static void ShowUngueltigeSpulennummerAlertView(Context context, EventHandler<DialogClickEventArgs> clicked)
        {
            var title = context.Resources.GetString(Resource.String.ungueltige_nummer_title);
            var message = context.Resources.GetString(Resource.String.ungueltige_nummer_message);

            ShowOKOnlyAlertView(context,title,message,clicked);
        }

        public static void ShowFalscheSpulenAnzahlAlertView(Context context, EventHandler<DialogClickEventArgs> clicked)
        {
            var title = context.Resources.GetString(Resource.String.falsche_spulenanzahl_title);
            var message = context.Resources.GetString(Resource.String.falsche_spulenanzahl_message);

            ShowOKOnlyAlertView(context,title,message,clicked);
        }

        public static void ShowUngueltigeAnzahlSpulenAlertView(Context context, EventHandler<DialogClickEventArgs> clicked)
        {
            var title = context.Resources.GetString(Resource.String.falsche_spulenanzahl_zu_viele_title);
            var message = context.Resources.GetString(Resource.String.falsche_spulenanzahl_zu_viele_message);

            ShowOKOnlyAlertView(context,title,message,clicked);
        }

        /// <summary>
        /// The send button is the only path to task1Clicked; cancel or back closes the dialog
        /// without sending.
        /// </summary>
        public static void ShowFreimeldungWirklichSendenAlertView(Context context, AlertViewsTask task1Clicked)
        {
            var title = context.Resources.GetString(Resource.String.freimeldung_senden_title);
            var message = context.Resources.GetString(Resource.String.freimeldung_senden_message);
            var taskButtonTitle = context.Resources.GetString(Resource.String.freimeldung_senden_button);

            ShowAbortTaskAlertView(context,title,message,taskButtonTitle,task1Clicked);
        }

        public static void ShowUngueltigeClientVersionAlertView(Context context, AlertViewsTask clicked)
        {
            var title = context.Resources.GetString(Resource.String.ungueltige_client_version_title);
            var message = context.Resources.GetString(Resource.String.ungueltige_client_version_message);

            // Wraps the parameterless task into the handler shape ShowOKOnlyAlertView expects,
            // discarding the sender and arguments.
            ShowOKOnlyAlertView(context,title,message,(caller,e) => {clicked();});
        }

        /// <summary>
        /// The only public builder. The single neutral button is labelled from ok_title and runs
        /// clicked on tap, after which the dialog dismisses itself as AlertDialog buttons do.
        /// Nothing is returned, so callers cannot close the dialog from code.
        /// </summary>
        public static void ShowOKOnlyAlertView(Context context, string title, string message, EventHandler<DialogClickEventArgs> clicked)
        {
            // A new builder per call means repeated calls stack independent dialogs; the context
            // must be able to host a window, such as an Activity, for Show to succeed.
            var builder = new AlertDialog.Builder(context);
            builder.SetTitle(title);
            builder.SetMessage(message);
            builder.SetNeutralButton(context.Resources.GetString(Resource.String.ok_title), clicked);
            builder.Show();
        }

        /// <summary>
        /// Cancel sits on the neutral button with an empty handler and the action on the negative
        /// button; no positive button is set, so the dialog has exactly these two buttons.
        /// </summary>
        private static void ShowAbortTaskAlertView(Context context, string title, string message, string taskButtonTitle, AlertViewsTask task1Clicked)
        {
            var builder = new AlertDialog.Builder(context);
            builder.SetTitle(title);
            builder.SetMessage(message);
            builder.SetNeutralButton(context.Resources.GetString(Resource.String.abbrechen_title),(caller,e) => { });
            builder.SetNegativeButton(taskButtonTitle,(caller,e) =>
            {
                task1Clicked();
            });
            builder.Show();
        }


        /// <summary>
        /// Both tasks use the neutral and negative slots and the positive slot stays empty, so a
        /// label named positive can end up on the negative button, as in
        /// ShowKundenummerWechselnAlertView. Android places buttons by role, not by argument order.
        /// </summary>
        private static void ShowTwoTasksAlertView(Context context, string title, string message, string task1ButtonTitle, AlertViewsTask task1Clicked,  string task2ButtonTitle, AlertViewsTask task2Clicked)
        {
            var builder = new AlertDialog.Builder(context);
            builder.SetTitle(title);
            builder.SetMessage(message);
            builder.SetNeutralButton(task1ButtonTitle,(caller,e) =>
            {
                task1Clicked();
            });
            builder.SetNegativeButton(task2ButtonTitle,(caller,e) =>
            {
                task2Clicked();
            });
            builder.Show();
        }
    }
}
