/*
 * Shared base for the activities here. It sends the hardware back key to an overridable hook,
 * starts child screens for result with paired slide animations, and implements the controller
 * callbacks for running work on the UI thread, after a delay, or closing the screen. PopToActivity
 * and OnActivityResult together unwind the stack. The closing screen returns an intent that names
 * the target class and carries the PopToActivityIntent extra. Each screen that receives it
 * finishes and passes it on until the named class is reached.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Views;
using de.brasavik.mobile.mono.qualanor.freimeldeapp;

namespace de.brasavik.mobile.android.qualanor.freimeldeapp
{
	/// <summary>
	/// Base for the screens without an action bar: back-key routing, slide transitions, timers and
	/// popping back through the activity stack.
	/// </summary>
	public abstract class BaseViewActivity : Activity, IBaseViewController
	{
		public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
		{
			// Only the back key is rerouted. Subclasses that return true from OnBackClicked
			// consume it, while this default hands it to the platform's own handling.
			if (keyCode == Keycode.Back)
			{
				return OnBackClicked(e);
			}
			
			return base.OnKeyDown (keyCode, e);
		}

		protected virtual bool OnBackClicked(KeyEvent e)
		{
			return base.OnKeyDown (Keycode.Back, e);
		}

		public override void OnConfigurationChanged (Android.Content.Res.Configuration newConfig)
		{
			// The incoming configuration is overwritten to portrait before the base class sees it.
			newConfig.Orientation = Android.Content.Res.Orientation.Portrait;
			base.OnConfigurationChanged (newConfig);
		}

		protected void StartActivityLeftSlideTransition(System.Type activity)
		{
			var intent = new Intent();
			intent.SetClass(this, activity);
			// Every start here uses request code 0, so OnActivityResult tells pop results apart by
			// the intent's extra, not by the code.
			StartActivityForResult(intent, 0);

			OverridePendingTransition(Resource.Animation.right_slidein, Resource.Animation.left_slideout);
		}

		protected void StartActivitiesLeftSlideTransition(System.Type activity1, System.Type activity2)
		{
			var intent = new Intent();
			intent.SetClass(this, activity1);
			StartActivityForResult(intent, 0);

			var intent2 = new Intent();
			intent2.SetClass(this, activity2);
			// Both screens are started at once, and the second one, launched last, lies above the
			// first. The single transition call below covers the pair.
			StartActivityForResult(intent2, 0);
			
			OverridePendingTransition(Resource.Animation.right_slidein, Resource.Animation.left_slideout);
		}

		protected void StartActivityRightSlideTransition(System.Type activity)
		{
			var intent = new Intent();
			intent.SetClass(this, activity);
			StartActivityForResult(intent, 0);

			OverridePendingTransition(Resource.Animation.left_slidein, Resource.Animation.right_slideout);
		}
		
		protected void ReturnToParentView()
		{
			// This is called directly, so it must run on the UI thread. The interface version
			// below posts the same steps for callers on other threads.
			this.Finish();
			OverridePendingTransition(Resource.Animation.left_slidein, Resource.Animation.right_slideout);
		}

		void IBaseViewController.RunOnUIThread(BaseController<IFreimeldungSendenViewController, FreimeldungSendenTexts>.UIThreadRunnable runnable)
		{
			this.RunOnUiThread
			(
				() =>
				{
					runnable();
				}
			);
		}

		/// <summary>
		/// The timer fires once on a timer thread; the runnable is posted from there to the UI
		/// thread.
		/// </summary>
		void IBaseViewController.RunDelayed(BaseController<IFreimeldungSendenViewController, FreimeldungSendenTexts>.UIThreadRunnable runnable, int milliseconds)
		{
			System.Timers.Timer t = new System.Timers.Timer();
			// System.Timers.Timer rejects an interval of zero or less with an ArgumentException,
			// so milliseconds must be positive.
			t.Interval = milliseconds;
			t.Elapsed += new System.Timers.ElapsedEventHandler((object sender, System.Timers.ElapsedEventArgs e) =>
				{
					// Without this stop the timer would fire again, since it auto-resets by
					// default.
					t.Stop();
					RunOnUiThread(() => runnable());
				}
			);
			t.Start();
		}

		void IBaseViewController.ReturnToParentView ()
		{
			this.RunOnUiThread
			(
				() =>
				{
					this.Finish();
					OverridePendingTransition(Resource.Animation.left_slidein, Resource.Animation.right_slideout);
				}
			);
		}

		protected void PopToActivity(Type activityType, int enterAnim = -1, int exitAnim = -1)
		{ 
			Intent intent=new Intent(); 
			intent.SetClass(this, activityType); 
			// OnActivityResult checks only that this extra is present, not its value.
			intent.PutExtra("PopToActivityIntent", true); 

			this.RunOnUiThread
			( 
				() => 
				{ 
					SetResult(Result.Ok, intent); 
					Finish (); 
					// Both animations must be given; if either is left at -1, no transition is
					// overridden.
					if(enterAnim != -1 && exitAnim != -1) 
					{ 
						OverridePendingTransition(enterAnim, exitAnim); 
					} 
				} 
		        ); 
		}

		protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
		{ 
			// Worked case: screen X started Y, which started Z, and Z pops to X. Y gets the
			// intent, sees a different class name, forwards it and finishes. X then matches and
			// stays open.
			if(data is Intent && 
				data.HasExtra("PopToActivityIntent") && 
				data.Component is ComponentName && 
				data.Component.ClassName is string) 
			{ 
				// On a match nothing is done and the base handler is skipped, so the unwinding
				// stops here.
				if(this.Class.Name != data.Component.ClassName) 
				{ 
					SetResult(resultCode, data); 
					Finish (); 
				} 
			} 
			else 
			{ 
				base.OnActivityResult (requestCode, resultCode, data); 
			} 
		}
	}
}
