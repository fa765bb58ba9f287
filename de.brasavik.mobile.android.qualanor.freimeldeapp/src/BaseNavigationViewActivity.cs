/*
 * Shared base for the app's screens: it wires the LegacyBar in OnCreate, sends the Back key to an
 * overridable hook, and provides helpers that start screens with slide animations. Screens are
 * started with StartActivityForResult, which lets PopToActivity close several screens at once. The
 * closing screen returns a marked intent that names the target class. Each screen that receives it
 * in OnActivityResult finishes and passes the same intent back, until the target class is reached.
 * Derived classes must call SetContentView and set ActionBarTitle before calling base.OnCreate,
 * because the bar is looked up and titled there.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using LegacyBar.Library.Bar;
using LegacyBar.Library.BarActions;
using System;

namespace de.brasavik.mobile.android.qualanor.freimeldeapp
{
    /// <summary>
    /// Basisklasse für alle Ableitungen, die eine LegacyBar implementieren.
    /// </summary>
    public abstract class BaseNavigationViewActivity : LegacyBar.Library.BarBase.LegacyBarActivity, mono.qualanor.freimeldeapp.IBaseViewController
    {
        /// <summary>
        /// Assigned in OnCreate. Derived classes use it to add their actions, so it is null before
        /// base.OnCreate has run.
        /// </summary>
        protected LegacyBar.Library.Bar.LegacyBar actionBar;

        protected LegacyBar.Library.BarActions.LegacyBarAction leftActionBarButton;

        protected LegacyBar.Library.BarActions.LegacyBarAction rightActionBarButton;

        /// <summary>
        /// Setzt die actionBar und setzt den gemeinsamen Hintergrund der Buttons und den Titel 
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            
            // The layout set by the derived class must contain this view; otherwise FindViewById
            // returns null and the next line throws.
            this.actionBar = FindViewById<LegacyBar.Library.Bar.LegacyBar>(Resource.Id.actionBar);

            this.actionBar.ItemBackgroundDrawable = Resources.GetDrawable(Resource.Drawable.action_item_background_state);
            this.actionBar.SeparatorColor = Resources.GetColor(Resource.Color.separator_dark);
            // ActionBarTitle is read only here, so it must be set before this OnCreate runs;
            // setting it later does not change the title shown.
            this.actionBar.Title = this.ActionBarTitle;
        }

        /// <summary>
        /// Überschreibt den Tasten-Handler der Activity. 
        /// Im Falle von KeyCode KEYCODE_BACK wird die Methode OnBackClicked aufgerufen
        /// </summary>
        public override Boolean OnKeyDown([GeneratedEnum] Keycode keyCode, KeyEvent e)
        {
            if (Keycode.Back == keyCode)
            {
                // The Back key never reaches the base handler directly; OnBackClicked decides, and
                // its return value tells Android whether the key was consumed.
                return OnBackClicked(e);
            }
            return base.OnKeyDown(keyCode, e);
        }

        /// <summary>
        /// Default-Implementierung für OnBackClicked, leitet an die Standardbehandlung der Zurück-Taste weiter.
        /// In davon abgeleiteten Klassen ist diese Methode zu überschreiben
        /// </summary>
        protected virtual Boolean OnBackClicked(KeyEvent e)
        {
            // Calls the base class handler, not this class's OnKeyDown, so it does not loop back
            // into OnBackClicked.
            return base.OnKeyDown(Keycode.Back, e);
        }

        /// <summary>
        /// A value of -1 for either animation means no custom transition. Both must be set for one
        /// to be used, here and again at every screen that passes the pop on.
        /// </summary>
        protected void PopToActivity(System.Type activityType, int enterAnim = -1, int exitAnim = -1)
        {
            var intent = new Intent();
            intent.SetClass(this, activityType);
            // The marker extra makes OnActivityResult treat this intent as a pop request, and the
            // intent's component names the screen where the chain stops.
            intent.PutExtra("PopToActivityIntent", true);
            intent.PutExtra("PopToActivity_EnterAnim", enterAnim);
            intent.PutExtra("PopToActivity_ExitAnim", exitAnim);
            // The result must be set before Finish so that it is delivered to the screen that
            // started this one.
            SetResult(Result.Ok, intent);
            Finish();
            if (enterAnim != -1 && exitAnim != -1)
            {
                OverridePendingTransition(enterAnim, exitAnim);
            }
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            // A pop intent needs the marker extra and a component class name; any other result,
            // including null data, goes to the base handler.
            if (data is { } intentToPop &&
                intentToPop.HasExtra("PopToActivityIntent")
                && intentToPop.Component != null
                && intentToPop.Component.ClassName != null)
            {
                var currentComponentName = this.Class.Name;
                var componentName = intentToPop.Component.ClassName;

                // The target screen stops the chain and stays open without calling the base
                // handler. Example: with screens A → B → C, where C pops to A, B receives the
                // intent, sets it as its own result and finishes; A then receives it, matches and
                // stays.
                if (currentComponentName == componentName)
                {
                    return;
                }

                // Passing the same intent on keeps the marker, the target and the animations for
                // the next screen down.
                SetResult(resultCode, intentToPop);
                this.Finish();

                int enterAnim = intentToPop.GetIntExtra("PopToActivity_EnterAnim", -1);
                int exitAnim = intentToPop.GetIntExtra("PopToActivity_ExitAnim", -1);

                if (enterAnim != -1 && exitAnim != -1)
                {
                    OverridePendingTransition(enterAnim, exitAnim);
                }
                
                return;
            }

            base.OnActivityResult(requestCode, resultCode, data);
        }

        public string ActionBarTitle { protected get; set; }

        /// <summary>
        /// Startet eine Activity und animiert den Screenübergang
        /// </summary>
        protected void StartActivityLeftSlideTransition(System.Type activity)
        {
            Intent intent = new Intent();
            intent.SetClass(this, activity);
            // Request code 0 is used for every launch; OnActivityResult ignores it and looks only
            // at the returned intent.
            StartActivityForResult(intent, 0);
            OverridePendingTransition(Resource.Animation.abk_slide_in_right, Resource.Animation.abk_slide_out_left);
        }

        protected void StartActivitiesLeftSlideTransition(System.Type activity1, System.Type activity2)
        {
            Intent intent = new Intent();
            intent.SetClass(this, activity1);
            // Both screens are started from this one with request code 0; activity2 is launched
            // second and so is shown above activity1.
            StartActivityForResult(intent, 0);
            Intent intent2 = new Intent();
            intent2.SetClass(this, activity2);
            StartActivityForResult(intent2, 0);
            OverridePendingTransition(Resource.Animation.abk_slide_in_right, Resource.Animation.abk_slide_out_left);
        }

        /// <summary>
        /// Same as StartActivityLeftSlideTransition with the animations mirrored, for moving
        /// backwards through the flow.
        /// </summary>
        protected void StartActivityRightSlideTransition(System.Type activity)
        {
            Intent intent = new Intent();
            intent.SetClass(this, activity);
            StartActivityForResult(intent, 0);
            OverridePendingTransition(Resource.Animation.abk_slide_in_left, Resource.Animation.abk_slide_out_right);
        }

        /// <summary>
        /// Needs actionBar, so call it only after base.OnCreate; the home action then closes this
        /// screen through ReturnToParentView.
        /// </summary>
        internal void InitLeftButtonAsBackButton()
        {
            this.actionBar.SetDisplayHomeAsUpEnabled(true);
            this.leftActionBarButton = 
                new LegacyBar.Library.BarActions.ActionLegacyBarAction(this, ReturnToParentView, Resource.Drawable.arrow_back_icon);
            this.actionBar.SetHomeAction(leftActionBarButton);
        }

        #region IBaseViewController Members

        void mono.qualanor.freimeldeapp.IBaseViewController.RunOnUIThread(mono.qualanor.freimeldeapp.BaseController<mono.qualanor.freimeldeapp.IFreimeldungSendenViewController, mono.qualanor.freimeldeapp.FreimeldungSendenTexts>.UIThreadRunnable runnable)
        {
            // The runnable runs at once when called on the UI thread; otherwise it is posted
            // there, so it can touch views.
            RunOnUiThread(() =>
            {
                runnable();
            });
        }

        void mono.qualanor.freimeldeapp.IBaseViewController.RunDelayed(mono.qualanor.freimeldeapp.BaseController<mono.qualanor.freimeldeapp.IFreimeldungSendenViewController, mono.qualanor.freimeldeapp.FreimeldungSendenTexts>.UIThreadRunnable runnable, int milliseconds)
        {
            // Fires once after the given number of milliseconds. Elapsed is raised on a
            // thread-pool thread, so the runnable is posted to the UI thread.
            var t = new System.Timers.Timer();
            // System.Timers.Timer rejects an interval of zero or less with an ArgumentException,
            // so milliseconds must be positive.
            t.Interval = milliseconds;
            t.Elapsed += (object sender, System.Timers.ElapsedEventArgs e) =>
            {
                t.Stop();
                RunOnUiThread(() => runnable());
            };
            t.Start();
        }

        #endregion

        /// <summary>
        /// Posted to the UI thread so controllers can call it from any thread. Finish without
        /// SetResult returns Canceled with no data, which the caller's OnActivityResult hands to
        /// the base handler instead of treating it as a pop.
        /// </summary>
        public void ReturnToParentView()
        {
            RunOnUiThread(() =>
            {
                this.Finish();
                OverridePendingTransition(Resource.Animation.abk_slide_in_left, Resource.Animation.abk_slide_out_right);
            });
        }
    }
}
