/*
 * Displays a help page whose text depends on which screen opened it. The calling activity's class
 * name selects a string resource, which is inserted into a fixed HTML template and shown in a
 * WebView. If no known caller matches, the page is rendered with an empty body. Closing works as
 * on the login help screen: the home action and the back key both finish with a slide animation.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Util;
using Android.Webkit;
using Android.Graphics;

namespace de.brasavik.mobile.android.qualanor.freimeldeapp
{
    [Activity(Theme = "@android:style/Theme.NoTitleBar", ScreenOrientation = ScreenOrientation.Portrait, ClearTaskOnLaunch = true, FinishOnTaskLaunch = true)]
    public class MainHelpViewActivity : BaseNavigationViewActivity
    {

        private static readonly string htmlBody = 
            "<meta http-equiv=\"Content-Type\" content=\"text/html charset=UTF-8\" />" +
            "<html><head>" + 
            "<style>body { font-family: 'Helvetica'; font-size: 15px; color: black; padding: 12px; } " + 
                         "h1, h2, h3 { font-size: 1em; padding: 0px; padding-bottom: 0.3em; padding-top: 1em; margin: 0px; text-decoration: underline; } " +
                         "p { line-height: 1.3em; padding: 0px; margin: 0px; } " + 
                         "img { max-width: 100%; padding-bottom: 12px; }" + 
            "</style></head>" +
            "<body>@content@</body></html>";

        protected override void OnCreate(Bundle bundle)
        {
            // This stays empty when none of the caller checks below match, which yields a blank
            // page rather than an error.
            string content = "";

            // The same title resource is used whatever screen the caller is.
            this.ActionBarTitle = this.Resources.GetString(Resource.String.login_help_titel);

            // content an den aufrufer anpassen
            if (this.CallingActivity.ShortClassName.EndsWith(".LoginViewActivity"))
            {
                // CallingActivity is only set when this activity was started for a result, and it
                // is read here without a null check, so every caller must launch it that way.
                // Matching is on the class-name suffix including the dot. For example,
                // OptionaleAbholangabenViewActivity matches only its own branch and not the
                // AbholangabenViewActivity branch, because the character before Abholangaben is
                // 'e', not '.'. The first matching branch wins.
                content = this.Resources.GetText(Resource.String.login_help_body);
            }
            else if (this.CallingActivity.ShortClassName.EndsWith(".StartViewActivity"))
            {
                content = this.Resources.GetText(Resource.String.start_help_body);
            }
            else if (this.CallingActivity.ShortClassName.EndsWith(".KundennummerViewActivity"))
            {
                content = this.Resources.GetText(Resource.String.kundennummer_help_body);
            }
            else if (this.CallingActivity.ShortClassName.EndsWith(".AbholanschriftViewActivity"))
            {
                content = this.Resources.GetText(Resource.String.abholanschrift_help_body);
            }
            else if (this.CallingActivity.ShortClassName.EndsWith(".AbholangabenViewActivity"))
            {
                content = this.Resources.GetText(Resource.String.abholangaben_help_body);
            }
            else if (this.CallingActivity.ShortClassName.EndsWith(".OptionaleAbholangabenViewActivity"))
            {
                content = this.Resources.GetText(Resource.String.optionaleAbholangaben_help_body);
            }
            else if (this.CallingActivity.ShortClassName.EndsWith(".SpulenUebersichtViewActivity"))
            {
                content = this.Resources.GetText(Resource.String.spulenuebersicht_help_body);
            }
            else if (this.CallingActivity.ShortClassName.EndsWith(".ManuelleSpulennummerViewActivity"))
            {
                content = this.Resources.GetText(Resource.String.manuelleSpulennummer_help_body);
            }
            else if (this.CallingActivity.ShortClassName.EndsWith(".KunststoffspuleViewActivity"))
            {
                content = this.Resources.GetText(Resource.String.kunststoffspule_help_body);
            }
            

            // The layout is set before base.OnCreate, and the action bar is set up after it, as on
            // the login help screen.
            SetContentView(Resource.Layout.MainHelpView);

            base.OnCreate(bundle);

            // Template Setup
            this.actionBar.SetDisplayHomeAsUpEnabled(true);
            // This home action shows the back drawable and routes taps to
            // OnLeftActionBarButtonClicked.
            this.leftActionBarButton = new global::LegacyBar.Library.BarActions.ActionLegacyBarAction(this, OnLeftActionBarButtonClicked, Resource.Drawable.action_button_back);
            this.actionBar.SetHomeAction(this.leftActionBarButton);

            #region Anzeige des Hilfetextes

            // anpassen des HTML-Bodys mit @content@

            string body = htmlBody.Replace("@content@", content);

            WebView webView = this.FindViewById<WebView>(Resource.Id.mainHelpWebView);

            // Using the asset folder as the base lets relative references in the help text, such
            // as image sources, resolve to files shipped with the app. The data is declared as
            // UTF-8 HTML.
            webView.LoadDataWithBaseURL("file:///android_asset/", body, "text/html", "utf-8", null);

            // An all-zero colour has zero alpha, so whatever lies behind the WebView in the layout
            // shows through.
            webView.SetBackgroundColor(new Android.Graphics.Color(0, 0, 0, 0)); // transparent background

            #endregion
        }

        #region event-Handler

        /// <summary>
        /// Called when the left action bar button is clicked.
        /// </summary>
        protected void OnLeftActionBarButtonClicked()
        {
            this.returnToParentView();
        }

        /// <summary>
        /// Returns to the parent view.
        /// </summary>
        private void returnToParentView()
        {
            this.Finish();
            // This runs after Finish so the slide animation applies to this activity closing.
            this.OverridePendingTransition(Resource.Animation.anim_slide_in_left, Resource.Animation.anim_slide_out_right);
        }


        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            // Back is consumed here, so the page always closes through returnToParentView with its
            // animation; all other keys go to the base class.
            if (keyCode == Keycode.Back)
            {// Check if the KeyDown event was for the back key
                returnToParentView();

                // We handled the event
                return true;
            }
            else
            {
                // Didn't handle this key event, so pass it on
                return base.OnKeyDown(keyCode, e);
            }
        }
        #endregion
    }
}
