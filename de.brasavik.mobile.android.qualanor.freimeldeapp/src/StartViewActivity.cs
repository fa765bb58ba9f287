/*
 * Home screen after login: it shows the user name and offers to start, continue or delete the
 * current Freimeldung and to open the unsent ones. A StartController created in OnCreate receives
 * the button clicks. It drives the screen back through the IStartViewController members, which
 * enable or disable buttons, open the next screens and show confirmation alerts. The action bar
 * carries an exit action and a help action. Returning to login pops back to LoginViewActivity
 * through the base class's PopToActivity chain, while Back sends the user to the device home
 * screen.
 */
using System;
using System.Text;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using LegacyBar.Library.Bar;

namespace de.brasavik.mobile.android.qualanor.freimeldeapp
{
    /// <summary>
    /// Portrait only; FinishOnTaskLaunch closes this screen when its task is relaunched from the
    /// launcher.
    /// </summary>
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, Theme = "@android:style/Theme.NoTitleBar",
        ClearTaskOnLaunch = true, FinishOnTaskLaunch = true)]
    public class StartViewActivity : BaseNavigationViewActivity, mono.qualanor.freimeldeapp.IStartViewController
    {
        #region Private Members

        private mono.qualanor.freimeldeapp.StartController _controller;

        #endregion

        #region Protected Members

        /// <summary>
        /// Set once in InitUIElements; afterwards the controller changes these buttons only through
        /// the Enable and Disable members.
        /// </summary>
        protected Android.Widget.Button NeueFreimeldungButton { get; private set; }

        protected Android.Widget.Button FreimeldungFortsetzenButton { get; private set; }

        protected Android.Widget.Button LoeschenButton { get; private set; }

        protected Android.Widget.Button NichtGesendeteFreimeldungenButton { get; private set; }

        protected Android.Widget.TextView UsernameTextView { get; private set; }

        #endregion

        #region UI

        private void InitUIElements()
        {
            this.NeueFreimeldungButton = FindViewById<Button>(Resource.Id.start_neue_freimeldung_button);
            this.NeueFreimeldungButton.Click += Controller.NeueFreimeldung_Click;
            this.FreimeldungFortsetzenButton = FindViewById<Button>(Resource.Id.start_freimeldung_fortsetzen_button);
            this.FreimeldungFortsetzenButton.Click +=  Controller.FreimeldungFortsetzenButton_Click;
            this.LoeschenButton = FindViewById<Button>(Resource.Id.start_freimeldung_loeschen_button);
            this.LoeschenButton.Click += Controller.LoeschenButton_Click; 
            this.NichtGesendeteFreimeldungenButton = FindViewById<Button>(Resource.Id.start_nichtgesendete_freimeldungen_button);
            this.NichtGesendeteFreimeldungenButton.Click += Controller.NichtGesendeteFreimeldungenButton_Click;
            this.UsernameTextView = FindViewById<TextView>(Resource.Id.start_username_label);

            // Added with AddAction rather than as the home action, so the exit icon sits among the
            // bar actions just like the help icon.
            this.leftActionBarButton =
                new LegacyBar.Library.BarActions.ActionLegacyBarAction(this, OnLeftActionBarButtonClicked, Resource.Drawable.exit_icon);
            this.actionBar.AddAction(this.leftActionBarButton);

            this.rightActionBarButton =
                new LegacyBar.Library.BarActions.ActionLegacyBarAction(this, OnRightActionBarButtonClicked, Resource.Drawable.abc_ic_ab_back_holo_dark_am_rtl);
            this.actionBar.AddAction(this.rightActionBarButton);
        }
        #endregion

        #region Methods

        /// <summary>
        /// Null until OnCreate has run; InitUIElements needs it to subscribe the click handlers.
        /// </summary>
        internal mono.qualanor.freimeldeapp.StartController Controller { get { return this._controller; } }

        #endregion

        #region IStartViewController Members

        void mono.qualanor.freimeldeapp.IStartViewController.SetUsername(string username)
        {
            this.UsernameTextView.Text = username;
        }

        void mono.qualanor.freimeldeapp.IStartViewController.EnableLoeschenButton()
        {
            // The button stays visible; disabling it only blocks its clicks.
            this.LoeschenButton.Enabled = true;
        }

        void mono.qualanor.freimeldeapp.IStartViewController.DisableLoeschenButton()
        {
            this.LoeschenButton.Enabled = false;
        }

        void mono.qualanor.freimeldeapp.IStartViewController.EnableFreimeldungFortsetzenButton()
        {
            this.FreimeldungFortsetzenButton.Enabled = true;
        }

        void mono.qualanor.freimeldeapp.IStartViewController.DisableFreimeldungFortsetzenButton()
        {
            this.FreimeldungFortsetzenButton.Enabled = false;
        }

        void mono.qualanor.freimeldeapp.IStartViewController.EnableNichtGesendeteFreimeldungenButton()
        {
            this.NichtGesendeteFreimeldungenButton.Enabled = true;
        }

        void mono.qualanor.freimeldeapp.IStartViewController.DisableNichtGesendeteFreimeldungenButton()
        {
            this.NichtGesendeteFreimeldungenButton.Enabled = false;
        }

        void mono.qualanor.freimeldeapp.IStartViewController.StartKundennummerView()
        {
            StartActivityLeftSlideTransition(typeof(KundennummerViewActivity));
        }

        void mono.qualanor.freimeldeapp.IStartViewController.StartAbholanschriftView()
        {
            StartActivityLeftSlideTransition(typeof(AbholanschriftViewActivity));
        }

        void mono.qualanor.freimeldeapp.IStartViewController.StartFreimeldungenView()
        {
            StartActivityLeftSlideTransition(typeof(FreimeldungenViewActivity));
        }

        void mono.qualanor.freimeldeapp.IStartViewController.ShowAktuelleFreimeldungGefundenAlertView(mono.qualanor.freimeldeapp.AlertViewButtonClicked verwerfen_clicked, mono.qualanor.freimeldeapp.AlertViewButtonClicked fortsetzen_clicked)
        {
            // AlertViews takes the continue action first and the discard action second, the
            // reverse of this method's parameter order.
            AlertViews.ShowAktuelleFreimeldungGefundenAlertView(this, 
                new AlertViews.AlertViewsTask(() =>
                {
                    fortsetzen_clicked();
                })
                ,
                new AlertViews.AlertViewsTask(() =>
                {
                    verwerfen_clicked();
                }));
        }

        void mono.qualanor.freimeldeapp.IStartViewController.ShowAktuelleFreimeldungLoeschenAlertView(mono.qualanor.freimeldeapp.AlertViewButtonClicked ok_clicked)
        {
            AlertViews.ShowAktuelleFreimeldungLoeschenAlertView(this,
                new AlertViews.AlertViewsTask(() =>
                {
                    ok_clicked();
                }));
        }

        void mono.qualanor.freimeldeapp.IStartViewController.ReturnToLoginView()
        {
            // Sets a pop result that names LoginViewActivity and finishes. Each screen below that
            // is built on BaseNavigationViewActivity then finishes in turn until LoginViewActivity
            // is reached, each step with the slide-right animation.
            PopToActivity(typeof(LoginViewActivity), Resource.Animation.abk_slide_in_left, Resource.Animation.abk_slide_out_right);
        }

        void mono.qualanor.freimeldeapp.IStartViewController.ShowWirklichAbmeldenAlertView(mono.qualanor.freimeldeapp.AlertViewButtonClicked abmelden_clicked)
        {
            AlertViews.ShowWirklichAbmeldenAlertView(this,
                    new AlertViews.AlertViewsTask(() =>
                    {
                        abmelden_clicked();
                    }));
        }

        #endregion

        #region IBaseViewController
        string mono.qualanor.freimeldeapp.IBaseViewController<mono.qualanor.freimeldeapp.StartTexts>.GetViewText(mono.qualanor.freimeldeapp.StartTexts id)
        {
            // No texts are provided for this screen; every id gives null.
            return null;
        }

        #endregion

        #region Lifecycle

        /// <summary>
        /// Same order as on the other screens: the controller and the title before base.OnCreate,
        /// the layout before the action bar lookup, and the widgets before InitView.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            this._controller = new mono.qualanor.freimeldeapp.StartController(this);
            this.ActionBarTitle = Resources.GetString(Resource.String.abk_actionbar_start_title);

            SetContentView(Resource.Layout.start);

            base.OnCreate(bundle);

            InitUIElements();

            this.Controller.InitView();
        }

        protected override void OnResume()
        {
            base.OnResume();

            // Called on every resume, including the first one right after OnCreate.
            this.Controller.ReInitView();
        }

        #endregion

        #region Action Bar

        protected void OnLeftActionBarButtonClicked()
        {
            // The exit action is handled like a button click, with this activity as the sender and
            // empty event args.
            Controller.BenutzerAbmeldenButton_Click(this, EventArgs.Empty);
        }

        protected void OnRightActionBarButtonClicked()
        {
            Intent intent = new Intent();
            intent.SetClass(this, typeof(MainHelpViewActivity));
            StartActivityForResult(intent, 0);
        }

        protected override bool OnBackClicked(KeyEvent e)
        {
            // Back opens the device home screen instead of the previous screen, then finishes this
            // one. No result is set, so a caller built on BaseNavigationViewActivity gets null
            // data and does not treat it as a pop. Returning true consumes the key.
            Intent intent = new Intent(Intent.ActionMain);
            intent.AddCategory(Intent.CategoryHome);
            intent.AddFlags(ActivityFlags.NewTask);
            this.StartActivity(intent);
            this.Finish();
            return true;
        }

        #endregion
    }
}
