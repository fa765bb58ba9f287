/*
 * Shows the login help screen, from which the user can go back to the login screen or open the web
 * registration page in an external viewer. The login button, the action bar home action and the
 * hardware back key all end in returnToParentView, so the closing animation is the same on every
 * path.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace de.brasavik.mobile.android.qualanor.freimeldeapp
{
    [Activity(Theme = "@android:style/Theme.NoTitleBar", ScreenOrientation = ScreenOrientation.Portrait, ClearTaskOnLaunch = true, FinishOnTaskLaunch = true)]
    public class LoginHelpViewActivity : BaseNavigationViewActivity
    {
        private Button loginButton;
        private Button webRegistrierung;

        protected override void OnCreate(Bundle bundle)
        {
            // The title and the layout are both set before base.OnCreate runs.
            this.ActionBarTitle = this.Resources.GetString(Resource.String.login_help_titel);

            SetContentView(Resource.Layout.LoginHelpView);

            base.OnCreate(bundle);

            // The buttons are looked up only after SetContentView, because FindViewById searches
            // the inflated layout.
            this.loginButton = this.FindViewById<Button>(Resource.Id.loginHelpZurueckZumLoginButton);
            this.loginButton.Click += loginButton_Click;

            this.webRegistrierung = this.FindViewById<Button>(Resource.Id.loginHelpNichtMitmittarbeiterrealIdRegistriertButton);
            this.webRegistrierung.Click += webRegistrierung_Click;

            // Template Setup
            this.actionBar.SetDisplayHomeAsUpEnabled(true);
            // actionBar is used only after base.OnCreate; the home action shows the back drawable
            // and calls OnLeftActionBarButtonClicked when tapped.
            this.leftActionBarButton = new global::LegacyBar.Library.BarActions.ActionLegacyBarAction(this, OnLeftActionBarButtonClicked, Resource.Drawable.action_button_back);
            this.actionBar.SetHomeAction(this.leftActionBarButton);
        }

        private void loginButton_Click(object sender, EventArgs e)
        {
            this.returnToParentView();
        }

        private void webRegistrierung_Click(object sender, EventArgs e)
        {
            var uri = Android.Net.Uri.Parse("http://registration.example/Register.aspx");

            // ActionView with a web address hands the request to whichever installed app handles
            // it, so the user leaves this screen without it being finished.
            var intent = new Intent(Intent.ActionView, uri);

            this.StartActivity(intent);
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
        /// Returns to parent view.
        /// </summary>
        private void returnToParentView()
        {
            this.Finish();
            // This is called right after Finish so the slide animations apply to this activity
            // closing.
            this.OverridePendingTransition(Resource.Animation.anim_slide_in_left, Resource.Animation.anim_slide_out_right);
        }


        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            // Back is consumed by returning true, so the default back handling is skipped and the
            // screen closes only through returnToParentView with its animation.
            if (keyCode == Keycode.Back)
            {// Check if the KeyDown event was for the back key
                this.returnToParentView();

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
