/*
 * Lets the user choose between the manual Spulennummer screen and the Kunststoffspule screen. A
 * ManuelleAuswahlController created in OnCreate receives both button clicks. It answers through
 * the IManuelleAuswahlViewController interface, whose two methods start the chosen screen and
 * finish this one. The back key returns to the parent view.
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
    public class ManuelleAuswahlViewActivity : BaseNavigationViewActivity, 
                                               mono.qualanor.freimeldeapp.IManuelleAuswahlViewController
    {
        /// <summary>
        /// Set in OnCreate before InitUIElements, which binds both button handlers to this
        /// instance; null before that.
        /// </summary>
        private mono.qualanor.freimeldeapp.ManuelleAuswahlController _controller = null;
        
        // UI controls:
        protected Button              SpulennummerButton { get; private set; }
        protected Button              KunststoffspulenButton { get; private set; }
        
        /// <summary>
        /// Needs the inflated layout and a non-null Controller; with a null Controller the delegate
        /// creation throws.
        /// </summary>
        private void InitUIElements()
        {
            SpulennummerButton = FindViewById<Button>(Resource.Id.ManuelleAuswahlSpulennumerHeaderButton);
            SpulennummerButton.Click += new EventHandler(this.Controller.SpulennummerButton_Click);
            
            KunststoffspulenButton = FindViewById<Button>(Resource.Id.ManuelleAuswahlKunststoffspulenn);
            KunststoffspulenButton.Click += new EventHandler(Controller.KunststoffspulenButton_Click);
            InitLeftButtonAsBackButton();
        }
        
        #region IBaseViewController implementation
        /// <summary>
        /// Returns null for every id, so this view supplies no texts to the controller.
        /// </summary>
        string mono.qualanor.freimeldeapp.IBaseViewController<mono.qualanor.freimeldeapp.ManuelleAuswahlTexts>.GetViewText(mono.qualanor.freimeldeapp.ManuelleAuswahlTexts id)
        {
            return null;
        }
        #endregion

        #region IManuelleAuswahlViewController implementation
        /// <summary>
        /// Finishing right after starting the next screen removes this chooser from the back stack,
        /// so it is not resumed when the next screen closes.
        /// </summary>
        void mono.qualanor.freimeldeapp.IManuelleAuswahlViewController.SwitchToManuelleSpulennummerView()
        {
            StartActivityLeftSlideTransition(typeof(ManuelleSpulennummerViewActivity));
            this.Finish();
        }
        
        /// <summary>
        /// Same pattern as above for the Kunststoffspule screen: start it, then finish this one.
        /// </summary>
        void mono.qualanor.freimeldeapp.IManuelleAuswahlViewController.SwitchToKunststoffspuleView()
        {
            StartActivityLeftSlideTransition(typeof(KunststoffspuleViewActivity));
            this.Finish();
        }
        #endregion
        /// <summary>
        /// Null until OnCreate has run.
        /// </summary>
        internal mono.qualanor.freimeldeapp.ManuelleAuswahlController Controller
        {
            get
            {
                return _controller;
            }
        }

        protected override void OnCreate (Bundle bundle)
        {
            _controller = new mono.qualanor.freimeldeapp.ManuelleAuswahlController(this);

            // The title is set before base.OnCreate, which reads it when building the
            // action bar.
            this.ActionBarTitle = this.Resources.GetString(Resource.String.ManuelleAuswahlActionbarTitle);
            this.SetContentView (Resource.Layout.ManuelleAuswahlView);
            base.OnCreate(bundle);

            InitUIElements();
        }


        /// <summary>
        /// Returns true after ReturnToParentView so the back key counts as handled.
        /// </summary>
        protected override bool OnBackClicked(KeyEvent e)
        {
            ReturnToParentView();
            return true;
        }
    }
}
