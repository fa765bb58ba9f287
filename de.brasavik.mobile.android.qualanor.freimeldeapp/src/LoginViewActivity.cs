/*
 * Hosts the login screen. OnCreate builds a LoginController around this activity and wires the
 * login button to it. The controller then drives the view through the ILoginViewController
 * members, which read and write the two text fields, toggle the button, show alerts and start
 * other screens. The controller's InitView runs once after the UI is bound, and ReInitView runs on
 * every resume. The right action bar button and ShowLoginHelpView both open the help screen, and
 * Back leaves for the home screen instead of returning to an earlier activity.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using LegacyBar.Library.BarActions;
using de.brasavik.mobile.mono.qualanor.freimeldeapp;

namespace de.brasavik.mobile.android.qualanor.freimeldeapp
{
	/// <summary>
	/// Portrait only, and the login screen is dropped whenever the task is relaunched from the
	/// launcher, so every launch starts again at the load screen.
	/// </summary>
	[Activity(Theme = "@android:style/Theme.NoTitleBar", ScreenOrientation=ScreenOrientation.Portrait, ClearTaskOnLaunch = true, FinishOnTaskLaunch = true)]
	public class LoginViewActivity : BaseNavigationViewActivity, ILoginViewController
	{
		/// <summary>
		/// Set in OnCreate before InitUIElements, whose click subscription reads it through
		/// Controller; it is null until then.
		/// </summary>
		private LoginController _controller;
		
		protected Button LoginButton { get; private set; }
		protected EditText BenutzernameEditText { get; private set; }
		protected EditText PasswortEditText { get; private set; }
		
		private void InitUIElements()
		{
			BenutzernameEditText = FindViewById<EditText> (Resource.Id.login_benutzername_editText);
			PasswortEditText = FindViewById<EditText> (Resource.Id.login_passwort_editText);
			LoginButton = FindViewById<Button> (Resource.Id.login_button);
			LoginButton.Click += Controller.LoginButton_Click;

			rightActionBarButton = new ActionLegacyBarAction(this, OnRightActionBarButtonClicked, Resource.Drawable.help_icon_white);
			actionBar.AddAction (rightActionBarButton);
		}

		internal LoginController Controller { get { return _controller; } }

		string IBaseViewController<LoginTexts>.GetViewText(LoginTexts id)
		{
			return "";
		}

		void ILoginViewController.ShowLoginHelpView()
		{
			StartActivityLeftSlideTransition (typeof (LoginHelpViewActivity));
		}
		
		void ILoginViewController.ShowStartView()
		{
			StartActivityLeftSlideTransition (typeof (StartViewActivity));
		}

		void ILoginViewController.ShowUngueltigeEMailAdresseAlertView()
		{
			AlertViews.ShowUngueltigeEMailAdresseAlertView (this);
		}

		void ILoginViewController.ShowLoginKeineInternetverbindungAlertView ()
		{
			AlertViews.ShowLoginKeineInternetverbindungAlertView (this);
		}

		void ILoginViewController.ShowUngueltigerBenutzernameAlertView()
		{
			AlertViews.ShowUngueltigerBenutzernameAlertView (this);
		}

		void ILoginViewController.ShowDatenschutzMissingAlertView ()
		{
			AlertViews.ShowDatenschutzMissingAlertView (this);
		}

		void ILoginViewController.ShowUngueltigeClientVersionAlertView()
		{
			AlertClientVersion ();
		}

	    private void AlertClientVersion()
	    {
	        // Passes itself as the alert's callback, so whenever the alert invokes that callback,
	        // the same version alert is shown again.
	        AlertViews.ShowUngueltigeClientVersionAlertView(this, AlertClientVersion);
	    }

	    void ILoginViewController.ShowUnknownErrorAlertView(string title, string message)
		{
			AlertViews.ShowOKOnlyAlertView (this, title, message, null);
		}

		void ILoginViewController.SetLoginButtonDisabled()
		{
			LoginButton.Enabled = false;
		}

		void ILoginViewController.SetLoginButtonEnabled()
		{
			LoginButton.Enabled = true;
		}

		void ILoginViewController.SetBenutzernameText(string value)
		{
			BenutzernameEditText.Text = value;
		}

		string ILoginViewController.GetBenutzernameText ()
		{
			return BenutzernameEditText.Text;
		}

		void ILoginViewController.SetPasswortText (string value)
		{
			PasswortEditText.Text = value;
		}

		string ILoginViewController.GetPasswortText ()
		{
			return PasswortEditText.Text;
		}

		void ILoginViewController.SetFocusToBenutzernameEditTextShowKeyboard()
		{
			BenutzernameEditText.RequestFocus ();
			// Besides moving focus, the window's soft input mode is set so that the keyboard is
			// shown.
			Window.SetSoftInputMode (SoftInput.StateAlwaysVisible);
		}

		void ILoginViewController.UpdateBadge()
		{
		}

		protected override void OnCreate(Bundle bundle)
		{
			// Created first because InitUIElements subscribes one of its handlers and InitView
			// runs on it. The layout is set before InitUIElements looks up its views.
			_controller = new LoginController (this);
			ActionBarTitle = Resources.GetString (Resource.String.login_action_bar_title);
				
			SetContentView (Resource.Layout.login_view);

			// init ui
			// -------
			base.OnCreate (bundle);
			InitUIElements ();

			// Runs after the views are bound, since the controller works on them through the
			// interface methods above.
			Controller.InitView ();

		}

		protected override void OnResume()
		{
			base.OnResume();

			// init ui
			// -------
			Controller.ReInitView ();
		}

		protected void OnRightActionBarButtonClicked()
		{
			StartActivityLeftSlideTransition (typeof (LoginHelpViewActivity));
		}

		protected override bool OnBackClicked(KeyEvent e)
		{
			// Starts the home launcher as a new task and finishes this activity. Returning true
			// marks the key as handled.
			Intent startMain = new Intent(Intent.ActionMain);
			startMain.AddCategory(Intent.CategoryHome);
			startMain.AddFlags(ActivityFlags.NewTask);
			StartActivity(startMain);
			Finish ();
			return true;
		}
	}
}
