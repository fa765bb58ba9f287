/*
 * Screen shown while FreimeldungSendenController works. The controller is built in OnCreate with
 * this activity as its view and calls back through IFreimeldungSendenViewController to show status
 * texts, raise alerts and pop back to the login or start screen. It gets its texts from
 * GetViewText, which maps text ids to string resources. Each resume calls ReInitView, and the back
 * key is swallowed, so the screen is left only through the controller.
 */
using Android.App;
using Android.Content.PM;
using Android.Views;
using Android.Widget;
using de.brasavik.mobile.mono.qualanor.freimeldeapp;

namespace de.brasavik.mobile.android.qualanor.freimeldeapp
{
	/// <summary>
	/// Portrait is fixed. FinishOnTaskLaunch makes Android finish this screen when the task is
	/// launched again from the home screen.
	/// </summary>
	[Activity(Theme="@android:style/Theme.NoTitleBar", ScreenOrientation = ScreenOrientation.Portrait, ClearTaskOnLaunch = true, FinishOnTaskLaunch = true)]			
	public class FreimeldungSendenViewActivity : BaseViewActivity, IFreimeldungSendenViewController
	{
		private FreimeldungSendenController _controller;

		protected TextView StatusMessageTextView { get; private set; }

		private void InitUIElements()
		{
			// Until this runs StatusMessageTextView is null, so SetStatusMessage must not be
			// reached before InitUIElements.
			this.StatusMessageTextView = this.FindViewById<TextView>(Resource.Id.loadscreenStatusMessageTextView);
		}

		internal FreimeldungSendenController Controller
		{
			get
			{
				return this._controller;
			}
		}
		
		void IFreimeldungSendenViewController.SetStatusMessage(string statusMessage)
		{
			StatusMessageTextView.Text = statusMessage;
		}

		void IFreimeldungSendenViewController.ReturnToLoginView()
		{
			PopToActivity(typeof(LoginViewActivity), Resource.Animation.left_slidein, Resource.Animation.right_slideout);
		}

		void IFreimeldungSendenViewController.ReturnToStartView()
		{
			// Both pops close this screen and slide the previous one in from the left.
			PopToActivity(typeof(StartViewActivity), Resource.Animation.left_slidein, Resource.Animation.right_slideout);
		}

		void IFreimeldungSendenViewController.UpdateBadge()
		{
		}

		void IFreimeldungSendenViewController.ShowSendenKeineInternetverbindungAlertView(OkClicked callback)
		{
			AlertViews.ShowSendenKeineInternetverbindungAlertView(this, () => callback());
		}

		void IFreimeldungSendenViewController.ShowUngueltigeClientVersionAlertView()
		{
			AlertClientVersion();
		}

		private void AlertClientVersion()
		{
			// The callback reshows the same alert, so each time it runs the alert comes back.
			AlertViews.ShowUngueltigeClientVersionAlertView(this, () => AlertClientVersion());
		}

		void IFreimeldungSendenViewController.ShowUngueltigerBenutzernameAlertView(OkClicked callback)
		{
			AlertViews.ShowUngueltigerBenutzernameAlertView(this, () => callback());
		}

		string IBaseViewController<FreimeldungSendenTexts>.GetViewText(FreimeldungSendenTexts id)
		{
			// All status ids share one resource string and all error ids another; ids not listed
			// yield an empty string.
			switch(id)
			{
				case FreimeldungSendenTexts.InitialStatus: return this.Resources.GetString(Resource.String.freimeldungSenden_status_message_textview);
				case FreimeldungSendenTexts.UpdateClientIDStatus: return this.Resources.GetString(Resource.String.freimeldungSenden_status_message_textview);
				case FreimeldungSendenTexts.UpdateClientIDError: return this.Resources.GetString(Resource.String.loadscreen_error_message);
				case FreimeldungSendenTexts.UpdateFreimelderDatenStatus: return this.Resources.GetString(Resource.String.freimeldungSenden_status_message_textview);
				case FreimeldungSendenTexts.UpdateFreimelderDatenError: return this.Resources.GetString(Resource.String.loadscreen_error_message);
				case FreimeldungSendenTexts.SendUnsentFreimeldungenStatus: return this.Resources.GetString(Resource.String.freimeldungSenden_status_message_textview);
				case FreimeldungSendenTexts.SendUnsentFreimeldungenError: return this.Resources.GetString(Resource.String.loadscreen_error_message);
				default: return "";
			}
		}

		protected override void OnCreate(Android.OS.Bundle bundle)
		{
			// The controller is created first so Controller is already set when the views and
			// InitView need it.
			this._controller = new FreimeldungSendenController(this);
			SetContentView(Resource.Layout.freimeldungsendenview);
			base.OnCreate(bundle);

			// Views are looked up only after SetContentView has inflated the layout. InitView
			// comes last so its status updates find the text view.
			this.InitUIElements();
			Controller.InitView();
		}

		protected override void OnResume()
		{
			base.OnResume();
			Controller.ReInitView();
		}

		protected override bool OnBackClicked(KeyEvent e)
		{
			// Returning true consumes the back key without closing the screen.
			return true;
		}
	}
}
