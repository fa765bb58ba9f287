using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using de.brasavik.mobile.mono.qualanor.freimeldeapp;

namespace de.brasavik.mobile.android.qualanor.freimeldeapp
{
    /// <summary>
    /// ClearTaskOnLaunch and FinishOnTaskLaunch remove this screen when the app is started again
    /// from the launcher.
    /// </summary>
    [Activity(Theme = "@android:style/Theme.NoTitleBar", ScreenOrientation = ScreenOrientation.Portrait, ClearTaskOnLaunch = true, FinishOnTaskLaunch = true)]
    public class FreimeldungenViewActivity : BaseNavigationViewActivity,
        IFreimeldungenViewController
    {
        FreimeldungenController _controller;

        #region ui views

        /// <summary>
        /// Gets the senden button.
        /// </summary>
        /// <value>
        /// The senden button.
        /// </value>
        protected Button SendenButton { get; private set; }
        /// <summary>
        /// Gets the anzahl freimeldungen text view.
        /// </summary>
        /// <value>
        /// The anzahl freimeldungen text view.
        /// </value>
        protected TextView AnzahlFreimeldungenTextView { get; private set; }

        #endregion


        /// <summary>
        /// Initializes the UI elements.
        /// </summary>
        /// <created>
        /// 16.03.2015
        /// </created>
        /// <changed>
        /// 16.03.2015
        /// </changed>
        private void InitUIElements()
        {
            this.SendenButton = this.FindViewById<Button>(Resource.Id.freimeldungenSendenButton);
            // Controller must already exist here, so InitUIElements has to run after _controller
            // is created in OnCreate.
            this.SendenButton.Click += this.Controller.SendenButton_Click;

            this.AnzahlFreimeldungenTextView = this.FindViewById<TextView>(Resource.Id.freimeldungenAnzahlTextView);

            // Zurück-Button in der ActionBar anzeigen
            this.InitLeftButtonAsBackButton();
        }

        #region de.brasavik.mobile.mono.qualanor.freimeldeapp.IFreimeldungenViewController Member

        /// <summary>
        /// Gets the controller.
        /// </summary>
        /// <value>
        /// The controller.
        /// </value>
        internal FreimeldungenController Controller
        {
            get { return this._controller; }
        }
        
        String IBaseViewController<FreimeldungenTexts>.GetViewText(FreimeldungenTexts id)
        {
            // Always returns null; this view supplies no texts to the controller.
            return null;
        }

        #endregion

        /// <summary>
        /// Sets the text of the anzahl freimeldungen Label.
        /// </summary>
        /// <param name="text">The text.</param>
        void IFreimeldungenViewController.SetAnzahlFreimeldungenText(string text)
        {
            this.AnzahlFreimeldungenTextView.Text = text;
        }

        /// <summary>
        /// Starts the Freimeldung View.
        /// </summary>
        void IFreimeldungenViewController.StartFreimeldungSendenView()
        {
            // Opens the send screen with the left-slide transition of the base navigation
            // activity.
            StartActivityLeftSlideTransition(typeof(FreimeldungSendenViewActivity));
        }

        #region override events und methoden

        protected override void OnCreate(Bundle bundle)
        {
            // The controller is created before everything else, because InitUIElements wires its
            // click handler.
            this._controller = new FreimeldungenController(this);

            // ActionBarTitle is set before base.OnCreate, which uses it when building
            // the action bar.
            this.ActionBarTitle = this.Resources.GetString(Resource.String.freimeldungen_title);

            // The layout is loaded before base.OnCreate and before the FindViewById calls, which
            // need its views.
            SetContentView(Resource.Layout.FreimeldungenView);

            base.OnCreate(bundle);

            this.InitUIElements();

            // controller init
            this.Controller.InitView();
        }
        
        protected override void OnResume()
        {
            // ReInitView runs on each return to this screen, for example after the send screen, so
            // the displayed count can be refreshed.
            base.OnResume();

            // controller re-init
            this.Controller.ReInitView();
        }

        #endregion

    }
}
