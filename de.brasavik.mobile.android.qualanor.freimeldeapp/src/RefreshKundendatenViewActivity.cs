/*
 * Shows a status text while customer data is refreshed. A RefreshKundendatenController created in
 * OnCreate drives the screen. It asks GetViewText for each stage's text and shows it through
 * SetStatusMessage. It also uses the interface to raise alerts or return to the login screen. The
 * back key is reported as handled without navigating, so leaving this screen depends on the
 * controller's navigation calls.
 */
using System;
using System.Text;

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
    public class RefreshKundendatenViewActivity : BaseViewActivity,
                                                  mono.qualanor.freimeldeapp.IRefreshKundendatenViewController
    {
        /// <summary>
        /// Created in OnCreate before InitView; null until then.
        /// </summary>
        private mono.qualanor.freimeldeapp.RefreshKundendatenController _controller = null;

        // UI controls:
        protected TextView StatusMessageTextView { get; private set; }
        /// <summary>
        /// Only looks up the status text view; this screen wires no event handlers.
        /// </summary>
        private void InitUIElements()
        {
            StatusMessageTextView = FindViewById<TextView>(Resource.Id.RefreshKundendatenTextView);
        }
        #region IBaseViewController implementation
        /// <summary>
        /// Maps each stage to a string resource: both error stages get loadscreen_error_message,
        /// and any id not listed yields an empty string rather than null.
        /// </summary>
        string mono.qualanor.freimeldeapp.IBaseViewController<mono.qualanor.freimeldeapp.RefreshKundendatenTexts>.GetViewText(mono.qualanor.freimeldeapp.RefreshKundendatenTexts id)
        {
            string ret = null;
            switch (id)
            {
                // Status texts share the No string, the success the Yes string.
                case mono.qualanor.freimeldeapp.RefreshKundendatenTexts.InitialStatus:
                    ret = this.Resources.GetString(Resource.String.RefreshKundendatenViewStatusMessageNoText);
                    break;
                case mono.qualanor.freimeldeapp.RefreshKundendatenTexts.UpdateClientIDStatus:
                    ret = this.Resources.GetString(Resource.String.RefreshKundendatenViewStatusMessageNoText);
                    break;
                case mono.qualanor.freimeldeapp.RefreshKundendatenTexts.UpdateFreimelderDatenStatus:
                    ret = this.Resources.GetString(Resource.String.RefreshKundendatenViewStatusMessageNoText);
                    break;
                case mono.qualanor.freimeldeapp.RefreshKundendatenTexts.UpdateFreimelderDatenSuccess:
                    ret = this.Resources.GetString(Resource.String.RefreshKundendatenViewStatusMessageYesText);
                    break;
                case mono.qualanor.freimeldeapp.RefreshKundendatenTexts.UpdateClientIDError:
                    ret = this.Resources.GetString(Resource.String.loadscreen_error_message);
                    break;
                case mono.qualanor.freimeldeapp.RefreshKundendatenTexts.UpdateFreimelderDatenError:
                    ret = this.Resources.GetString(Resource.String.loadscreen_error_message);
                    break;
                default:
                    ret = "";
                    break;
            }
            return ret;
        }
        #endregion

        #region IRefreshKundendatenViewController implementation
        void mono.qualanor.freimeldeapp.IRefreshKundendatenViewController.SetStatusMessage(string message)
        {
            StatusMessageTextView.Text = message;
        }
        
        void mono.qualanor.freimeldeapp.IRefreshKundendatenViewController.ShowUngueltigeClientVersionAlertView()
        {
            AlertClientVersion();
        }
        
         /// <summary>
         /// Shows the client-version alert; its button handler calls this method again, so
         /// confirming it opens the same alert anew and no other code runs from that button.
         /// </summary>
         private void AlertClientVersion()
        {        
           AlertViews.ShowUngueltigeClientVersionAlertView(this, () => 
                                                                      {  
                                                                           AlertClientVersion();
                                                                      }
                                                                       
                                                                 );
        }
        
        /// <summary>
        /// Wraps the controller's callback in a lambda so the alert's button press is forwarded to
        /// it.
        /// </summary>
        void mono.qualanor.freimeldeapp.IRefreshKundendatenViewController.ShowRefreshKeineInternetverbindungAlertView(mono.qualanor.freimeldeapp.AlertViewButtonClicked callback)
        {
           
            AlertViews.ShowRefreshKeineInternetverbindungAlertView(this, () => 
                                                                          {
                                                                                callback();
                                                                          }
                                                                 );
        }
        
        void mono.qualanor.freimeldeapp.IRefreshKundendatenViewController.ReturnToLoginView()
        {
            // Pops back to the login activity using the slide-right in and out animations.
            PopToActivity(typeof(LoginViewActivity), Resource.Animation.slide_right_animation_in, Resource.Animation.slide_right_animation_out);//slide pictures to right side
        }
        #endregion
        /// <summary>
        /// Null until OnCreate has run.
        /// </summary>
        internal mono.qualanor.freimeldeapp.RefreshKundendatenController Controller
        {
            get
            {
                return _controller;
            }
        }

        protected override void OnCreate (Bundle bundle)
        {
            _controller = new mono.qualanor.freimeldeapp.RefreshKundendatenController(this);
         
            this.SetContentView (Resource.Layout.RefreshKundendatenView);
            base.OnCreate(bundle);
            this.InitUIElements();
             // InitView runs after the status view is found, so the controller can set the text
             // right away.
             Controller.InitView();
        }
              
        protected override void OnResume ()
        {
            base.OnResume ();
            // Lets the controller refresh the screen on every resume.
            Controller.ReInitView();
        }

        /// <summary>
        /// Reports the back key as handled without navigating, unlike the other screens, which call
        /// ReturnToParentView first.
        /// </summary>
        protected override bool OnBackClicked(KeyEvent e)
        {
            return true;
        }     
    }
}
