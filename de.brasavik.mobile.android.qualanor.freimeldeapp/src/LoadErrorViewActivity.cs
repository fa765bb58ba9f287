/*
 * Shows a load-error screen with a single exit button. Pressing back does not return to the
 * previous screen: it brings the home screen forward and finishes this activity.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics;


namespace de.brasavik.mobile.android.qualanor.freimeldeapp
{
    [Activity(ClearTaskOnLaunch = true,
              FinishOnTaskLaunch = true,
              ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait,
              Theme = "@android:style/Theme.NoTitleBar")]
    public class LoadErrorViewActivity : BaseViewActivity
    {
        protected override void OnCreate (Bundle bundle)
        {
            this.SetContentView (Resource.Layout.LoadErrorView);
            base.OnCreate(bundle);
            
            Button exitButton = FindViewById<Button>(Resource.Id.LoadErrorViewExitButton);
            exitButton.Click += new EventHandler(ExitButton_Click);
        }

        private void ExitButton_Click(object sender, EventArgs e)
        {
            // The exit button only finishes this screen, whatever lies below it in the stack.
            Finish();
        }

        /// <summary>
        /// Starts the home launcher intent in a new task, then finishes this screen and returns
        /// true so the back key is treated as handled.
        /// </summary>
        protected override bool OnBackClicked(KeyEvent e)
        {
            Intent intent = new Intent(Intent.ActionMain);
            intent.AddCategory(Intent.CategoryHome);
            intent.AddFlags(ActivityFlags.NewTask);
            StartActivity(intent);
            Finish();           
            return true;
        }
    }
}
