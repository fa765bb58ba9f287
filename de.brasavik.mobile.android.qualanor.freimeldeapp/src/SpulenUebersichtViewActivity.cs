/*
 * Shows the Spulen of the current Freimeldung in a list, with buttons for manual entry, scanning
 * and sending, and a label for the count. OnCreate builds a SpulenUebersichtController with this
 * activity as its view. Button clicks go straight to the controller's handlers, and the controller
 * calls back through the ISpulenUebersichtViewController members to open screens, show alerts and
 * set the count text. The list adapter reads DataContext.GetCurrent() on every access instead of
 * holding a copy, so new data appears only after the controller raises
 * SpulenUebersichtListDataSourceChanged. OnResume asks the controller to refresh the view whenever
 * the screen comes back to the foreground.
 */
using System;
using System.Text;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Xamarin.Essentials;
using LegacyBar.Library.Bar;

namespace de.brasavik.mobile.android.qualanor.freimeldeapp
{
    /// <summary>
    /// Portrait only. FinishOnTaskLaunch finishes this screen when the user relaunches the app's
    /// task from the launcher, and ClearTaskOnLaunch clears the screens above it when it is the
    /// root of the task.
    /// </summary>
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, Theme = "@android:style/Theme.NoTitleBar", 
        ClearTaskOnLaunch = true, FinishOnTaskLaunch = true)]
    public class SpulenUebersichtViewActivity : BaseNavigationViewActivity, mono.qualanor.freimeldeapp.ISpulenUebersichtViewController
    {
        #region Private Members

        /// <summary>
        /// Created in OnCreate before the widgets are wired, because InitUIElements subscribes the
        /// controller's handlers.
        /// </summary>
        private mono.qualanor.freimeldeapp.SpulenUebersichtController _controller;

        #endregion

        #region Protected Members

        protected Android.Widget.Button ManuelleEingabeButton { get; set; }

        protected Android.Widget.Button SpulenScannenButton { get; set; }

        protected Android.Widget.Button SendenButton { get; set; }

        protected TextView SpulenanzahlTextView { get; set; }

        #endregion

        #region UI

        private void InitUIElements()
        {
            this.ManuelleEingabeButton = FindViewById<Button>(Resource.Id.spulenuebersicht_manuelle_eingabe_button);
            // Subscribing a method of Controller needs a non-null controller, which is why
            // OnCreate creates it before calling this method.
            this.ManuelleEingabeButton.Click += Controller.ManuelleEingabeButton_Click;
            this.SpulenScannenButton = FindViewById<Button>(Resource.Id.spulenuebersicht_spulen_scannen_button);
            this.SpulenScannenButton.Click += Controller.SpulenScannenButton_Click;
            this.SendenButton = FindViewById<Button>(Resource.Id.spulenuebersicht_senden_button);
            this.SendenButton.Click += Controller.SendenButton_Click;
            this.SpulenanzahlTextView = FindViewById<TextView>(Resource.Id.spulenuebersicht_spulenanzahl_label);

            // There is one adapter per screen. The lambda below keeps it alive and refreshes the
            // list whenever the controller reports changed data.
            BaseAdapter listAdapter = new SpulenUebersicht_ListViewAdapter(this);
            this.Controller.SpulenUebersichtListDataSourceChanged += (object sender, EventArgs e) =>
            {
                listAdapter.NotifyDataSetChanged();
            };

            ListView list = FindViewById<ListView>(Resource.Id.spulenuebersicht_listview);
            list.Adapter = listAdapter;

            // The right bar action opens the help screen; the left side becomes the back action
            // below.
            this.rightActionBarButton =
                new LegacyBar.Library.BarActions.ActionLegacyBarAction(this, OnRightActionBarButtonClicked, Resource.Drawable.abc_ic_ab_back_holo_dark_am_rtl);
            this.actionBar.AddAction(this.rightActionBarButton);

            this.InitLeftButtonAsBackButton();
        }
        #endregion

        #region Views

        /// <summary>
        /// Adapter over DataContext.GetCurrent().CurrentFreimeldung.Spulen. It holds no list of its
        /// own, so every call sees the current state.
        /// </summary>
        class SpulenUebersicht_ListViewAdapter : BaseAdapter<mono.qualanor.freimeldeapp.DataContext.Spule>
        {
            SpulenUebersichtViewActivity _context;
            public SpulenUebersicht_ListViewAdapter(SpulenUebersichtViewActivity context)
            {
                this._context = context;
            }

            /// <summary>
            /// Evaluated on every use, so a replaced current DataContext is picked up without
            /// recreating the adapter.
            /// </summary>
            mono.qualanor.freimeldeapp.DataContext _currentDataContext { get { return mono.qualanor.freimeldeapp.DataContext.GetCurrent(); } }

            public override mono.qualanor.freimeldeapp.DataContext.Spule this[int position]
            {
                get
                {
                    // There are no null checks here. ListView asks only for positions below Count,
                    // and Count is 0 whenever the data context, the Freimeldung or the list is
                    // null.
                    return _currentDataContext.CurrentFreimeldung.Spulen[position];
                }
            }

            public override int Count
            {
                get
                {
                    if (_currentDataContext == null || _currentDataContext.CurrentFreimeldung == null || _currentDataContext.CurrentFreimeldung.Spulen == null)
                        return 0;
                    return _currentDataContext.CurrentFreimeldung.Spulen.Count;
                }
            }

            public override long GetItemId(int position)
            {
                // The row position serves as the id, so ids shift when a Spule is removed from the
                // middle of the list.
                return position;
            }

            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                // Inflates a new row layout unless the view passed in has the row layout's id;
                // such a view is rebound.
                if (convertView == null || convertView.Id != Resource.Layout.spulenuebersicht_liste_element)
                {
                    LayoutInflater layoutInflater =
                        (LayoutInflater)parent.Context.GetSystemService(Context.LayoutInflaterService);

                    convertView = layoutInflater.Inflate(Resource.Layout.spulenuebersicht_liste_element, parent, false);

                    Button itemButton = convertView.FindViewById<Button>(Resource.Id.spulenuebersicht_liste_element_button);
                    // This handler does nothing; clicks on the row button are handled by the
                    // handlers that the bind methods add.
                    itemButton.Click += (sender, e) =>
                    {
                    };
                }
                // New and reused rows both go through bindView, so every row gets its text and
                // click handler set for its current position.
                return bindView(position, convertView);
            }

            private View bindView(int position, View convertView)
            {
                // Looked up by position on each bind, so the row shows whichever Spule is at that
                // index now.
                mono.qualanor.freimeldeapp.DataContext.Spule spule = this[position];

                // There are three cases. A null entry leaves an empty row, a Spule without a
                // Spulennummer is shown by Artikelnummer and Anzahl, and a Spule with a
                // Spulennummer is shown by that number.
                if (spule == null)
                {
                    clearView(convertView);
                }
                else if (spule.Spulennummer == null || string.IsNullOrEmpty(spule.Spulennummer))
                {
                    bindViewKuststoffspulen(position, spule, convertView);
                }
                else if (spule.Spulennummer != null && !string.IsNullOrEmpty(spule.Spulennummer))
                {
                    bindViewNumerischeSpulen(position, spule, convertView);
                }
                else
                {
                    throw new InvalidProgramException("SpulenUebersichtViewActivity.cs #01");
                }
                return convertView;
            }

            private View bindViewNumerischeSpulen(int position, mono.qualanor.freimeldeapp.DataContext.Spule spule, View convertView)
            {
                Android.Widget.Button elementButton = convertView.FindViewById<Android.Widget.Button>(Resource.Id.spulenuebersicht_liste_element_button);
                Android.Widget.TextView elementTextView = convertView.FindViewById<Android.Widget.TextView>(Resource.Id.spulenuebersicht_liste_element_text);

                elementButton.Click -= (s, e) => { };
                // The lambda captures position, so the controller receives, through
                // ListItemClickedEventArgs, the row index as it was at bind time, not the Spule
                // itself.
                elementButton.Click += (s, e) =>
                {
                    _context.Controller.SpulenUebersichtItem_Clicked(s, new mono.qualanor.freimeldeapp.ListItemClickedEventArgs(position));
                };

                // The resource string is filled by text replacement, not String.Format. Every %s
                // is replaced by the number, so a format "Nr. %s" with Spulennummer 123 gives "Nr.
                // 123".
                elementTextView.Text = convertView.Context.Resources.GetString(Resource.String.SpulenUebersicht_ListElementSpulennummerFormat).Replace("%s", spule.Spulennummer);

                return convertView;
            }

            private View bindViewKuststoffspulen(int position, mono.qualanor.freimeldeapp.DataContext.Spule spule, View convertView)
            {
                Android.Widget.Button elementButton = convertView.FindViewById<Android.Widget.Button>(Resource.Id.spulenuebersicht_liste_element_button);
                Android.Widget.TextView elementTextView = convertView.FindViewById<Android.Widget.TextView>(Resource.Id.spulenuebersicht_liste_element_text);

                elementButton.Click -= (s, e) => { };
                elementButton.Click += (s, e) =>
                {
                    _context.Controller.SpulenUebersichtItem_Clicked(s, new mono.qualanor.freimeldeapp.ListItemClickedEventArgs(position));
                };

                // Each part uses its own placeholder: %a for Artikelnummer and %c for Anzahl. A
                // null Artikelnummer simply removes %a, because String.Replace with a null new
                // value deletes the match.
                string artikelnummer = convertView.Context.Resources.GetString(Resource.String.SpulenUebersicht_ListElementKupferspulenArtikelnummerFormat).Replace("%a", spule.Artikelnummer);
                string anzahl = convertView.Context.Resources.GetString(Resource.String.SpulenUebersicht_ListElementKupferspulenAnzahlFormat).Replace("%c", spule.Anzahl.ToString());
                // The two parts are joined with one space; for example, "A 55" and "x 3" give "A
                // 55 x 3".
                elementTextView.Text = artikelnummer + " " + anzahl;

                return convertView;
            }

            private View clearView(View convertView)
            {
                Android.Widget.Button elementButton = convertView.FindViewById<Android.Widget.Button>(Resource.Id.spulenuebersicht_liste_element_button);
                Android.Widget.TextView elementTextView = convertView.FindViewById<Android.Widget.TextView>(Resource.Id.spulenuebersicht_liste_element_text);

                elementButton.Click -= (s, e) => { };
                // An empty row keeps its button but shows no text.
                elementTextView.Text = "";

                return convertView;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Null until OnCreate has run.
        /// </summary>
        internal mono.qualanor.freimeldeapp.SpulenUebersichtController Controller { get { return this._controller; } }

        #endregion

        #region ISpulenUebersichtViewController Members

        void mono.qualanor.freimeldeapp.ISpulenUebersichtViewController.StartManuelleAuswahlView()
        {
            StartActivityLeftSlideTransition(typeof(ManuelleAuswahlViewActivity));
        }

        void mono.qualanor.freimeldeapp.ISpulenUebersichtViewController.StartSpulenScanView()
        {
            // Without camera permission the scan screen is not opened on this call; the permission
            // dialog is requested with request code 0 instead.
            if (ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.Camera) == Permission.Granted)
            {
                StartActivityLeftSlideTransition(typeof(SpulenScanViewActivity));
            }
            else
            {
                ActivityCompat.RequestPermissions(this, new String[] { Android.Manifest.Permission.Camera }, 0);
            }
        }

        void mono.qualanor.freimeldeapp.ISpulenUebersichtViewController.StartFreimeldungSendenView()
        {
            StartActivityLeftSlideTransition(typeof(FreimeldungSendenViewActivity));
        }

        void mono.qualanor.freimeldeapp.ISpulenUebersichtViewController.ShowFreimeldungWirklichSendenAlertView(mono.qualanor.freimeldeapp.AlertViewButtonClicked senden_clicked)
        {
            // The controller's callback is passed to AlertViews wrapped in an AlertViewsTask.
            AlertViews.ShowFreimeldungWirklichSendenAlertView(this,
                    new AlertViews.AlertViewsTask(() => 
                    {
                        senden_clicked();
                    }));
        }

        void mono.qualanor.freimeldeapp.ISpulenUebersichtViewController.ShowUngueltigeAnzahlSpulenAlertView()
        {
            // The dialog gets a click handler that does nothing, so the controller is not called
            // back from this alert.
            AlertViews.ShowUngueltigeAnzahlSpulenAlertView(this,
                    (object sender, DialogClickEventArgs e) =>
                    {
                    });
        }

        void mono.qualanor.freimeldeapp.ISpulenUebersichtViewController.SetSpulenAnzahlText(string text)
        {
            // Touches a view, so the controller must call it on the UI thread.
            this.SpulenanzahlTextView.Text = text;
        }

        void mono.qualanor.freimeldeapp.ISpulenUebersichtViewController.ShowSpuleLoeschenAlertView(string beschreibung, mono.qualanor.freimeldeapp.AlertViewButtonClicked loeschen_clicked)
        {
            AlertViews.ShowSpuleLoeschenAlertView(this, beschreibung,
                    new AlertViews.AlertViewsTask(() => 
                    {
                        loeschen_clicked();
                    }));
        }


        #endregion

        #region IBaseViewController Members

        /// <summary>
        /// Maps text ids to resource strings. Every id other than spulenanzahl
        /// returns null.
        /// </summary>
        string mono.qualanor.freimeldeapp.IBaseViewController<mono.qualanor.freimeldeapp.SpulenUebersichtTexts>.GetViewText(mono.qualanor.freimeldeapp.SpulenUebersichtTexts id)
        {
            string text = null;

            if (id == mono.qualanor.freimeldeapp.SpulenUebersichtTexts.spulenanzahl)
            {
                // The format string is returned unfilled, with its placeholders left for the
                // caller.
                text = Resources.GetString(Resource.String.spulenuebersicht_anzahl_spulen_format);
            }
            return text;
        }

        #endregion

        #region Lifecycle

        /// <summary>
        /// The order matters. The controller and the title exist before base.OnCreate, the layout
        /// is set so that base.OnCreate finds the action bar, the widgets are wired once the bar
        /// exists, and InitView runs last, when all views are in place.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            this._controller = new mono.qualanor.freimeldeapp.SpulenUebersichtController(this);
            this.ActionBarTitle = Resources.GetString(Resource.String.actionbar_spulenuebersicht_title);

            SetContentView(Resource.Layout.spulenuebersicht);

            base.OnCreate(bundle);

            InitUIElements();

            this.Controller.InitView();
        }

        protected override void OnResume()
        {
            base.OnResume();

            // Runs after OnCreate as well, so the first showing calls both InitView and
            // ReInitView.
            this.Controller.ReInitView();
        }

        #endregion

        #region Action Bar

        protected void OnRightActionBarButtonClicked()
        {
            Intent intent = new Intent();
            intent.SetClass(this, typeof(MainHelpViewActivity));
            // Opened with request code 0 and no slide animation; a pop result from the help screen
            // passes through OnActivityResult like any other.
            StartActivityForResult(intent, 0);
        }

        protected override bool OnBackClicked(KeyEvent e)
        {
            // Closes with the slide-right animation and returns true so the key is consumed.
            ReturnToParentView();
            return true;
        }

        #endregion
    }
}
