/*
 * Screen with one text field for the Spulennummer and a save button, driven by
 * ManuelleSpulennummerController. InitUIElements attaches the controller's click handler, so the
 * controller must be built first, as OnCreate does. The controller then reads the entered text and
 * raises the duplicate or invalid-number alerts through IManuelleSpulennummerViewController. An
 * info action opens help, and back closes the screen with a slide.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using de.brasavik.mobile.mono.qualanor.freimeldeapp;

namespace de.brasavik.mobile.android.qualanor.freimeldeapp
{
	[Activity(Theme="@android:style/Theme.NoTitleBar", ScreenOrientation = ScreenOrientation.Portrait, ClearTaskOnLaunch = true, FinishOnTaskLaunch = true)]			
	public class ManuelleSpulennummerViewActivity : BaseNavigationViewActivity, IManuelleSpulennummerViewController
	{
		private ManuelleSpulennummerController _controller;

		protected Button SpulennummerSpeichernButton { get; private set; }
		protected EditText SpulennummerEditText { get; private set; }

		private void InitUIElements()
		{
			// The id is named after the Kunststoffspule screen, but it is this screen's save
			// button.
			this.SpulennummerSpeichernButton = this.FindViewById<Button>(Resource.Id.kunststoffspuleSpeichernButton);
			// The handler is read from Controller at this moment, so _controller must already be
			// set.
			this.SpulennummerSpeichernButton.Click += Controller.SpulennummerSpeichernButton_Click;
			this.SpulennummerEditText = this.FindViewById<EditText>(Resource.Id.manuellespulennummerEditText);

			this.rightActionBarButton = new LegacyBar.Library.BarActions.ActionLegacyBarAction(this, OnRightActionBarButtonClicked, Resource.Drawable.ic_info_white_48dp);
			this.actionBar.AddAction(rightActionBarButton);

			this.InitLeftButtonAsBackButton();
		}

		internal ManuelleSpulennummerController Controller
		{
			get
			{
				return this._controller;
			}
		}

		string IBaseViewController<ManuelleSpulennummerTexts>.GetViewText(ManuelleSpulennummerTexts id)
		{
			// No texts are supplied for this screen; every id yields null.
			return null;
		}

		string IManuelleSpulennummerViewController.GetSpulennummerText()
		{
			// The text is returned exactly as typed; no trimming or checks happen here.
			return this.SpulennummerEditText.Text;
		}

		void IManuelleSpulennummerViewController.ShowSpuleBereitsErfasstAlertView()
		{
			// Both alerts have empty handlers, so answering them does not reach the controller.
			AlertViews.ShowSpuleBereitsErfasstAlertView(this, (sender, e) => { });
		}

		void IManuelleSpulennummerViewController.ShowUngueltigeSpulennummerAlertView()
		{
			AlertViews.ShowUngueltigeSpulennummerAlertView(this, (sender, e) => { });
		}

		void IManuelleSpulennummerViewController.SetFocusToSpulennummerEditTextShowKeyboard()
		{
			SpulennummerEditText.RequestFocus();
			// Focus is requested first so that the keyboard this mode keeps visible types into the
			// number field.
			this.Window.SetSoftInputMode(SoftInput.StateAlwaysVisible);
		}

		protected override void OnCreate(Bundle bundle)
		{
			this._controller = new ManuelleSpulennummerController(this);
			this.ActionBarTitle = this.Resources.GetString(Resource.String.manuelleSpuleActivity_title);
			SetContentView(Resource.Layout.manuellespulennummereingabeviewlayout);
			base.OnCreate(bundle);

			this.InitUIElements();
			// InitView runs only after the views are found and the handler is attached.
			Controller.InitView();
		}

		protected override void OnResume()
		{
			base.OnResume();
			Controller.ReInitView();
		}

		protected void OnRightActionBarButtonClicked()
		{
			var intent = new Intent();
			intent.SetClass(this, typeof(MainHelpViewActivity));
			// Help opens without the slide animation used by the other screen changes.
			this.StartActivityForResult(intent, 0);
		}

		protected override bool OnBackClicked(KeyEvent e)
		{
			// This closes the screen with a slide and consumes the key.
			this.ReturnToParentView();
			return true;
		}
	}
}
