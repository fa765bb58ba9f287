/*
 * Runs the barcode scanning screen on top of a camera scanner base class. Each non-null scan
 * result is parsed, signalled with a beep and vibration, and its display text is passed to a
 * SpulenScanController. That controller drives the view back through the ISpulenScanViewController
 * members: count text, alerts, reader restart and the switch to manual entry. The constructor sets
 * the scanner settings, and OnCreate creates the controller, binds the views and the action bar,
 * then calls InitView; ReInitView runs on every resume. The class also carries its own navigation
 * helpers: slide transitions, a back button that finishes with a slide animation, and a pop-to
 * mechanism that finishes activities one by one through OnActivityResult until the requested one
 * is on top.
 */
using System;
using System.Drawing;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using LegacyBar.Library.Bar;
using LegacyBar.Library.BarActions;
using de.brasavik.mobile.mono.qualanor.freimeldeapp;
using ZXing;
using ZXing.Client.Result;
using de.brasavik.mobile.android.common.CameraZXingScanner;

namespace de.brasavik.mobile.android.qualanor.freimeldeapp
{
	[Activity(Theme = "@android:style/Theme.NoTitleBar", ScreenOrientation=ScreenOrientation.Portrait, ClearTaskOnLaunch = true, FinishOnTaskLaunch = true)]
	public class SpulenScanViewActivity : CameraZXingScannerActivity, ISpulenScanViewController
	{
		/// <summary>
		/// Looked up in InitUIElements and null until OnCreate has run it.
		/// </summary>
		protected LegacyBar.Library.Bar.LegacyBar actionBar;
		
		protected LegacyBarAction leftActionBarButton;
		protected LegacyBarAction rightActionBarButton;

		/// <summary>
		/// Must be set before InitUIElements, which copies it into the bar once; later changes do
		/// not update the shown title.
		/// </summary>
		public string ActionBarTitle { protected get; set; }

		SpulenScanController _controller;
		
		protected Button ManuelleEingabeButton { get; private set; }
		protected Button FertigButton { get; private set; }
		protected TextView SpulenAnzahlTextView { get; private set; }
		
		private void InitUIElements()
		{
			ManuelleEingabeButton = FindViewById<Button>(Resource.Id.spule_manuelle_eingabe_button);
			ManuelleEingabeButton.Click += Controller.ManuelleEingabeButton_Clicked;
			FertigButton = FindViewById<Button>(Resource.Id.spule_fertig_button);
			FertigButton.Click += Controller.FertigButton_Clicked;
			SpulenAnzahlTextView = FindViewById<TextView> (Resource.Id.spule_spulenanzahl_textview);

			// action bar
			// ----------
			actionBar = FindViewById<LegacyBar.Library.Bar.LegacyBar> (Resource.Id.action_bar);

			actionBar.ItemBackgroundDrawable = Resources.GetDrawable (Resource.Drawable.barButtonItem);
			actionBar.SeparatorColor = Resources.GetColor (Resource.Color.white);
			actionBar.Title = ActionBarTitle;

			InitLeftButtonAsBackButton ();
		}

		internal SpulenScanController Controller { get { return _controller; } }
		
		string IBaseViewController<SpulenScanTexts>.GetViewText(SpulenScanTexts id)
		{
			if (id == SpulenScanTexts.Spulenanzahl)
				return Resources.GetString (Resource.String.spule_entfernungs_angabe);

			// Every id other than Spulenanzahl yields null.
			return null;
		}

		void ISpulenScanViewController.ShowSpuleBereitsErfasstAlertView (AlertViewButtonClicked ok_clicked)
		{
			// The alert's two-argument click handler is adapted to the parameterless callback the
			// controller passed in.
			AlertViews.ShowSpuleBereitsErfasstAlertView (this, (sender, e) => ok_clicked());
		}

		void ISpulenScanViewController.ShowUngueltigeSpulennummerAlertView (AlertViewButtonClicked ok_clicked)
		{
			AlertViews.ShowUngueltigeSpulennummerAlertView (this, (sender, e) => ok_clicked());
		}

		void ISpulenScanViewController.SetSpulenAnzahl(string text)
		{
			SpulenAnzahlTextView.Text = text;
		}

        void ISpulenScanViewController.RestartZXingReader ()
		{
			base.RestartZXingReader ();
		}

		void ISpulenScanViewController.ShowManuelleAuswahlViewFromParentView()
		{
			// This scanner is finished right after starting the manual screen, so going back from
			// there does not return here.
			StartActivityLeftSlideTransition (typeof (ManuelleAuswahlViewActivity));
			Finish ();
		}
		
		public SpulenScanViewActivity()
		{
			// Set in the constructor so they are in place before any lifecycle method runs.
			// FinderPosition is a System.Drawing Rectangle with x 0, y 75, width 320 and height
			// 160.
			Settings.DoubleResultTimeout = 5;
			Settings.FinderPosition = new Rectangle(0, 75, 320, 160);
			Settings.FinderFixedRatio = true;
            Settings.ZXingReader = ZXingReader.ZXing;

            // Zoom is set only on devices whose Build.Model equals this exact string; elsewhere
            // Settings.Zoom keeps its default.
            if (Android.OS.Build.Model.Equals("GT-I9100G"))
            {
                Settings.Zoom = 20;
            }
        }

		protected override void OnCreate (Bundle bundle)
		{
			// Controller and title come first because InitUIElements subscribes controller
			// handlers and reads ActionBarTitle.
			_controller = new SpulenScanController (this);
			ActionBarTitle = Resources.GetString (Resource.String.spule_action_bar_title);

			SetContentView (Resource.Layout.spule_scan_view);
			
			// init ui
			// -------
			base.OnCreate (bundle);
			InitUIElements ();

			Controller.InitView ();
		}

		public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
		{
			// Passed to Xamarin.Essentials first so that permission requests it made complete,
			// then passed to the base class.
			Xamarin.Essentials.Platform.OnRequestPermissionsResult (requestCode, permissions, grantResults);
			base.OnRequestPermissionsResult (requestCode, permissions, grantResults);
		}

		protected override void OnResume()
		{
			base.OnResume();
			
			// init ui
			// -------
			Controller.ReInitView ();
		}

		protected bool OnBackClicked(KeyEvent e)
		{
			ReturnToParentView ();
			return true;
		}

		void IBaseViewController.RunOnUIThread (BaseController<IFreimeldungSendenViewController, FreimeldungSendenTexts>.UIThreadRunnable runnable)
		{
			RunOnUiThread (() => runnable ());
		}

		void IBaseViewController.RunDelayed (BaseController<IFreimeldungSendenViewController, FreimeldungSendenTexts>.UIThreadRunnable runnable, int milliseconds)
		{
			// One-shot timer: it stops itself on the first tick. The tick comes on the timer's
			// thread, so the runnable is posted to the UI thread.
			System.Timers.Timer t = new System.Timers.Timer();
			t.Interval = milliseconds;
			t.Elapsed += (object sender, System.Timers.ElapsedEventArgs e) => {
				t.Stop();
				RunOnUiThread(() => runnable());
			};
			t.Start();
		}

		public void ReturnToParentView()
		{
			// Posted to the UI thread so callers on other threads can use it. The pop animations
			// make the screen slide back.
			RunOnUiThread(() => {
				Finish();
				OverridePendingTransition(Resource.Animation.pop_out_left_anim, Resource.Animation.pop_in_right_anim);
			});
		}

		public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
		{
			// Back is consumed here and routed to ReturnToParentView; every other key goes to the
			// base class.
			if(keyCode == Keycode.Back)
				return OnBackClicked(e);
			
			return base.OnKeyDown(keyCode, e);
		}

		public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
		{
			// The orientation is overwritten to portrait before the base class sees the new
			// configuration.
			newConfig.Orientation = Android.Content.Res.Orientation.Portrait;
			base.OnConfigurationChanged (newConfig);
		}

		protected void StartActivityLeftSlideTransition(System.Type activity)
		{
			Intent myIntent = new Intent ();
			myIntent.SetClass (this, activity);
			// Started for result with request code 0, so a pop-to result from the new activity
			// reaches OnActivityResult here.
			StartActivityForResult (myIntent, 0);
			OverridePendingTransition (Resource.Animation.push_in_left_anim, Resource.Animation.push_out_right_anim);
		}

		protected void StartActivitiesLeftSlideTransition(System.Type activity1, System.Type activity2)
		{
			Intent myIntent = new Intent ();
			myIntent.SetClass (this, activity1);
			StartActivityForResult (myIntent, 0);
			
			Intent myIntent2 = new Intent ();
			myIntent2.SetClass (this, activity2);
			// The second activity is started after the first, so it ends up on top; only one
			// transition animation is set for both.
			StartActivityForResult (myIntent2, 0);

			OverridePendingTransition (Resource.Animation.push_in_left_anim, Resource.Animation.push_out_right_anim);
		}

		protected void StartActivityRightSlideTransition(System.Type activity)
		{
			Intent myIntent = new Intent ();
			myIntent.SetClass (this, activity);
			StartActivityForResult (myIntent, 0);

			OverridePendingTransition (Resource.Animation.pop_out_left_anim, Resource.Animation.pop_in_right_anim);
		}

		internal void InitLeftButtonAsBackButton ()
		{
			actionBar.SetDisplayHomeAsUpEnabled (true);
			leftActionBarButton = new ActionLegacyBarAction (this, ReturnToParentView, Resource.Drawable.go_back_icon);
			actionBar.SetHomeAction (leftActionBarButton);
		}

		/// <summary>
		/// Ends this activity with a result intent naming the target type. A value of -1 for either
		/// animation means no animation is overridden, and both must be given for it to apply.
		/// </summary>
		protected void PopToActivity(System.Type activityType, int enterAnim = -1, int exitAnim = -1)
		{
			Intent popToActivityIntent = new Intent ();
			popToActivityIntent.SetClass (this, activityType);
			popToActivityIntent.PutExtra ("PopToActivityIntent", true);
			popToActivityIntent.PutExtra ("PopToActivity_EnterAnim", enterAnim);
			popToActivityIntent.PutExtra ("PopToActivity_ExitAnim", exitAnim);

			SetResult (Android.App.Result.Ok, popToActivityIntent);
			Finish ();

			if (enterAnim != -1 && exitAnim != -1)
				OverridePendingTransition (enterAnim, exitAnim);
		}

		protected override void OnActivityResult (int requestCode, Android.App.Result resultCode, Intent data)
		{
			// Results without the pop marker or a target component go to the base class unchanged.
			if (data == null || !data.HasExtra ("PopToActivityIntent") || data.Component == null || data.Component.ClassName == null) {
				base.OnActivityResult (requestCode, resultCode, data);
				return;
			}

			// This activity is the target, so it stays and the chain stops. For example, A started
			// B, B started C, and C calls PopToActivity(A). B does not match, so it forwards the
			// same result and finishes; A then matches and remains on top.
			if (Class.Name == data.Component.ClassName)
				return;

			SetResult (resultCode, data);
			Finish ();
			
			// The animations are read from the forwarded intent, so each finished activity in the
			// chain uses the same pair.
			int enterAnim = data.GetIntExtra ("PopToActivity_EnterAnim", -1);
			int exitAnim = data.GetIntExtra ("PopToActivity_ExitAnim", -1);
			
			if (enterAnim != -1 && exitAnim != -1)
				OverridePendingTransition (enterAnim, exitAnim);
		}

		/// <summary>
		/// Looked up on every access rather than cached.
		/// </summary>
		public override RelativeLayout ScannerPreviewLayout { get { return FindViewById<RelativeLayout>(Resource.Id.spule_barcodeOverlay_relativeLayout); } }

		
		protected override void HandleGotScannerResult(object sender, CameraZXingScannerResultEventArgs e)
		{
            // A null result is ignored without a beep or a controller call.
            if (e.Result != null)
            {
				ParsedResult geparstesErgebnis = ResultParser.parseResult(e.Result);
			    UIHelper.BeepAndVibrate (this);
				_controller.HandleScannerResult(geparstesErgebnis.DisplayResult);
			}
		}
	}
}
