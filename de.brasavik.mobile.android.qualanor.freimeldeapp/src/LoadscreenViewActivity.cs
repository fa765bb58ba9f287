/*
 * Launcher screen. It sets up Xamarin.Essentials, then lets LoadscreenController run the start-up
 * loading steps. Through ILoadscreenViewController the controller shows status texts, toggles the
 * progress spinner and the start button, shows an alert for an invalid client version, and opens
 * the login or load-error screen. Both screens are started for result without animation, so a pop
 * coming back from them reaches this activity's inherited OnActivityResult. A pop naming another
 * class finishes this screen as well. Each resume calls ReInitView, and the back key is swallowed.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using de.brasavik.mobile.mono.qualanor.freimeldeapp;
using Xamarin.Essentials;
using Android.Views;

namespace de.brasavik.mobile.android.qualanor.freimeldeapp
{
	/// <summary>
	/// MainLauncher makes this the app's entry point. Because NoHistory is false, it stays on the
	/// stack under the screens it starts.
	/// </summary>
	[Activity(Label = "Freimeldung", Theme="@android:style/Theme.NoTitleBar", Icon = "@drawable/ic_launcher", ScreenOrientation = ScreenOrientation.Portrait, MainLauncher = true, NoHistory = false)]
	public class LoadscreenViewActivity : BaseViewActivity, ILoadscreenViewController
	{
		private LoadscreenController _controller;

		protected TextView StatusMessageTextView { get; private set; }
		protected Button FreimeldungStartenButton { get; private set; }
		protected ProgressBar LoadSpinnerProgressBar { get; private set; }

		private void InitUIElements()
		{
			// All three lookups need the layout to be set already, which OnCreate does before
			// calling this.
			this.LoadSpinnerProgressBar = this.FindViewById<ProgressBar>(Resource.Id.progressBar1);
			this.StatusMessageTextView = this.FindViewById<TextView>(Resource.Id.loadscreenStatusMessageTextView);
			this.FreimeldungStartenButton = this.FindViewById<Button>(Resource.Id.freimeldungStartenButton);
			// The handler reads Controller when the button is clicked.
			FreimeldungStartenButton.Click += (sender, e) => Controller.CommitButton_Clicked();
		}

		internal LoadscreenController Controller
		{
			get
			{
				return this._controller;
			}
		}
		
		/// <summary>
		/// Every status shares one resource string and every error another, except the send error,
		/// which tells that the reports stay queued; unknown ids return an empty string.
		/// </summary>
		string IBaseViewController<LoadscreenTexts>.GetViewText(LoadscreenTexts id)
		{
			switch(id)
			{
				case LoadscreenTexts.InitialStatus: return this.Resources.GetString(Resource.String.loadscreen_status_login);
				case LoadscreenTexts.UpdateStammdatenStatus: return this.Resources.GetString(Resource.String.loadscreen_status_login);
				case LoadscreenTexts.UpdateStammdatenError: return this.Resources.GetString(Resource.String.loadscreen_error_message);
				case LoadscreenTexts.UpdateClientIDStatus: return this.Resources.GetString(Resource.String.loadscreen_status_login);
				case LoadscreenTexts.UpdateClientIDError: return this.Resources.GetString(Resource.String.loadscreen_error_message);
				case LoadscreenTexts.UpdateFreimelderDatenStatus: return this.Resources.GetString(Resource.String.loadscreen_status_login);
				case LoadscreenTexts.UpdateFreimelderDatenError: return this.Resources.GetString(Resource.String.loadscreen_error_message);
				case LoadscreenTexts.SendUnsentFreimeldungenStatus: return this.Resources.GetString(Resource.String.loadscreen_status_login);
				case LoadscreenTexts.SendUnsentFreimeldungenError: return this.Resources.GetString(Resource.String.freimeldung_senden_keine_verbindung_message);
				default: return "";
			}
		}

		void ILoadscreenViewController.SetStatusMessage(string message)
		{
			StatusMessageTextView.Text = message;
		}

		void ILoadscreenViewController.ShowLoadErrorView()
		{
			var intent = new Intent();
			intent.SetClass(this, typeof(LoadErrorViewActivity));
			// SetFlags replaces any flags already on the intent; NoAnimation suppresses the
			// transition.
			intent.SetFlags(ActivityFlags.NoAnimation);
			StartActivityForResult(intent, 0);
		}

		void ILoadscreenViewController.ShowUngueltigeClientVersionAlertView()
		{
			AlertClientVersion();
		}

		private void AlertClientVersion()
		{
			// The callback reshows the same alert, so each time it runs the alert comes back.
			AlertViews.ShowUngueltigeClientVersionAlertView(this, () => AlertClientVersion());
		}

		void ILoadscreenViewController.UpdateBadge()
		{
		}

		void ILoadscreenViewController.ShowLoginView()
		{
			var intent = new Intent();
			intent.SetClass(this, typeof(LoginViewActivity));
			intent.SetFlags(ActivityFlags.NoAnimation);
			StartActivityForResult(intent, 0);
		}

		void ILoadscreenViewController.SetCommitButtonVisibility(bool visibility)
		{
			// Invisible keeps the view's space in the layout, so hiding it does not shift the
			// other views; the spinner below is handled the same way.
			this.FreimeldungStartenButton.Visibility = visibility ? ViewStates.Visible : ViewStates.Invisible;
		}

		void ILoadscreenViewController.SetLoadSpinnerVisibility(bool visibility)
		{
			this.LoadSpinnerProgressBar.Visibility = visibility ? ViewStates.Visible : ViewStates.Invisible;
		}

		protected override void OnCreate(Bundle savedInstanceState)
		{
			// The controller is built first so Controller is set when InitView runs below.
			_controller = new LoadscreenController(this);
			SetContentView(Resource.Layout.loadscreen);
			base.OnCreate(savedInstanceState);

			// Xamarin.Essentials is given this activity before InitView starts the controller,
			// which may use its APIs.
			Platform.Init(this, savedInstanceState);

			InitUIElements();
			Controller.InitView();
		}

		protected override void OnResume()
		{
			base.OnResume();
			// ReInitView runs on every resume, including when the login or error screen returns
			// here.
			Controller.ReInitView();
		}

		protected override bool OnBackClicked(KeyEvent e)
		{
			// The key is consumed, so back never leaves the launcher screen.
			return true;
		}
	}
}
