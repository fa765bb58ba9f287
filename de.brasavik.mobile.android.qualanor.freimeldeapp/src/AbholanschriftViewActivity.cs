/*
 * Screen activity that serves as the view behind AbholanschriftController for a pickup address.
 * The address is made of a saved-address spinner, Firma, Firma optional, Strasse and PLZ text
 * fields, and Land and Ort spinners. OnCreate creates the controller, loads the layout, wires the
 * views and lets the controller fill them. OnResume asks the controller to refill them. Spinner
 * selections reach the controller through OnSpinnerItemSelected, which turns the selected position
 * into the item object behind it. PLZ edits and focus loss go to the controller as they happen.
 * The controller fills the spinners by replacing their adapters and reads or writes every field
 * through the explicit IAbholanschriftViewController methods.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

using android.view;

using LegacyBar.Library.BarActions;
using Android.Content.PM;

using de.brasavik.mobile.mono.qualanor.freimeldeapp;
using static de.brasavik.mobile.mono.qualanor.freimeldeapp.DataContext;

namespace de.brasavik.mobile.android.qualanor.freimeldeapp
{
    [Activity(Theme = "@android:style/Theme.NoTitleBar", ScreenOrientation = ScreenOrientation.Portrait, ClearTaskOnLaunch = true, FinishOnTaskLaunch = true)]
    public class AbholanschriftViewActivity : BaseNavigationViewActivity, IAbholanschriftViewController
    {
        #region Variables

        /// <summary>
        /// Created in OnCreate before InitUIElements, which binds handlers through the Controller
        /// property.
        /// </summary>
        private AbholanschriftController _controller;

        #endregion

        #region UI elements

        protected ObjectIListSpinner AbholanschriftSpinner { get; private set; }
        protected EditText AbholanschriftFirmaEditText { get; private set; }
        protected EditText AbholanschriftFirmaOptionalEditText { get; private set; }
        protected EditText AbholanschriftStrasseEditText { get; private set; }
        protected ObjectIListSpinner AbholanschriftLandSpinner { get; private set; }
        protected EditText AbholanschriftPLZEditText { get; private set; }
        protected ObjectIListSpinner AbholanschriftOrtSpinner { get; private set; }
        protected Button SaveAbholanschriftButton { get; private set; }

        /// <summary>
        /// Finds the views in the layout set in OnCreate and connects their events to controller
        /// handlers. Each spinner routes its selection through OnSpinnerItemSelected, which
        /// converts the selected position to an object before calling the given handler.
        /// </summary>
        private void InitUIElements()
        {
            this.AbholanschriftFirmaEditText = this.FindViewById<EditText>(Resource.Id.AbholanschriftFirmaEditText);
            this.AbholanschriftFirmaOptionalEditText = this.FindViewById<EditText>(Resource.Id.AbholanschriftFirmaOptionalEditText);
            this.AbholanschriftStrasseEditText = this.FindViewById<EditText>(Resource.Id.AbholanschriftStrasseEditText);
            this.AbholanschriftPLZEditText = this.FindViewById<EditText>(Resource.Id.AbholanschriftPLZEditText);

            this.AbholanschriftSpinner = this.FindViewById<ObjectIListSpinner>(Resource.Id.AbholanschriftAuswahlSpinner);
            this.AbholanschriftSpinner.ViewToFocus = this.AbholanschriftFirmaEditText;
            this.AbholanschriftSpinner.ItemSelected += (object sender, AdapterView.ItemSelectedEventArgs args) => this.OnSpinnerItemSelected(sender, args, this.Controller.AbholanschriftSpinner_ItemSelected);

            this.AbholanschriftLandSpinner = this.FindViewById<ObjectIListSpinner>(Resource.Id.AbholanschriftLandSpinner);
            this.AbholanschriftLandSpinner.ViewToFocus = this.AbholanschriftPLZEditText;
            this.AbholanschriftLandSpinner.ItemSelected += (object sender, AdapterView.ItemSelectedEventArgs args) => this.OnSpinnerItemSelected(sender, args, this.Controller.AbholanschriftLandSpinner_ItemSelected);

            this.AbholanschriftOrtSpinner = this.FindViewById<ObjectIListSpinner>(Resource.Id.AbholanschriftOrtSpinner);
            this.AbholanschriftOrtSpinner.ViewToFocus = this.AbholanschriftPLZEditText;
            this.AbholanschriftOrtSpinner.ItemSelected += (object sender, AdapterView.ItemSelectedEventArgs args) => this.OnSpinnerItemSelected(sender, args, this.Controller.AbholanschriftOrtSpinner_ItemSelected);

            // Only focus loss is forwarded to the controller; gaining focus does nothing.
            this.AbholanschriftPLZEditText.FocusChange += (object sender, View.FocusChangeEventArgs args) => { if (args.HasFocus == false) this.Controller.AbholanschriftPLZEditText_FocusLost(sender, args); };
            // Fires after every change to the PLZ text, SetPLZText included, so the controller's
            // text handler also runs when the controller itself writes the field. The handler gets
            // the current full text, not the changed part.
            this.AbholanschriftPLZEditText.AfterTextChanged += (object sender, Android.Text.AfterTextChangedEventArgs args) => this.Controller.AbholanschriftPLZEditText_TextChanged(sender, new TextChangedEventArgs(this.AbholanschriftPLZEditText.Text));



            this.SaveAbholanschriftButton = this.FindViewById<Button>(Resource.Id.SaveAbholanschriftButton);
            this.SaveAbholanschriftButton.Click += this.Controller.SaveAbholanschriftButton_Click;

            this.rightActionBarButton = new ActionLegacyBarAction(this, this.OnRightActionBarButtonClicked, Resource.Drawable.action_help);
            this.actionBar.AddAction(this.rightActionBarButton);

            this.InitLeftButtonAsBackButton();
        }

        /// <summary>
        /// Finds the object behind the selected position when the sender is a Spinner whose adapter
        /// implements IObjectIListAdapter. In every other case the item stays null. The listener is
        /// called either way, so handlers must allow a null item.
        /// </summary>
        private void OnSpinnerItemSelected(object sender, AdapterView.ItemSelectedEventArgs args, BaseController<IAbholanschriftViewController, AbholanschriftTexts>.ItemSelectedListener listener)
        {
            object item = null;

            if (sender is Spinner)
            {
                Spinner senderAsSpinner = (Spinner) sender;
                if (senderAsSpinner.Adapter is IObjectIListAdapter)
                {
                    IObjectIListAdapter adapterAsObjectIListAdapter = (IObjectIListAdapter) senderAsSpinner.Adapter;
                    item = adapterAsObjectIListAdapter.GetItemObject(args.Position);
                }
            }

            listener(sender, new ItemSelectedEventArgs(item));
        }

        internal AbholanschriftController Controller { get { return this._controller; } }


        /// <summary>
        /// Only NeueGespeicherteKundenAbholdatenLabel has a resource string; every other id returns null.
        /// </summary>
        string IBaseViewController<AbholanschriftTexts>.GetViewText(AbholanschriftTexts id)
        {
            string text;
            if (id == AbholanschriftTexts.NeueGespeicherteKundenAbholdatenLabel) { text = this.Resources.GetString(Resource.String.abholanschrift_neue_gespeicherte_kunden_abholdaten_label); }
            else { text = null; }

            return text;
        }

        /// <summary>
        /// Moves focus to the Firma field and sets the window's soft input mode to
        /// StateAlwaysVisible so the keyboard is shown.
        /// </summary>
        void IAbholanschriftViewController.SetFocusToAbholanschriftFirmaEditTextAndShowKeyboard()
        {
            this.AbholanschriftFirmaEditText.RequestFocus();
            this.Window.SetSoftInputMode(SoftInput.StateAlwaysVisible);
        }

        /// <summary>
        /// Each call makes a new adapter for the given list and replaces the old one on the Land
        /// spinner. The Ort and saved-address setters below work the same way.
        /// </summary>
        void IAbholanschriftViewController.SetLandAuswahlDataSource(List<string> landLabels)
        {
            var adapter = new ObjectIListAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, Android.Resource.Layout.SimpleSpinnerDropDownItem, landLabels);
            this.AbholanschriftLandSpinner.Adapter = adapter;
        }
        void IAbholanschriftViewController.SetOrtAuswahlDataSource(List<string> ortLabels)
        {
            var adapter = new ObjectIListAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, Android.Resource.Layout.SimpleSpinnerDropDownItem, ortLabels);
            this.AbholanschriftOrtSpinner.Adapter = adapter;
        }

        void IAbholanschriftViewController.SetAbholanschriftAuswahlDataSource(List<GespeicherteKundenAbholdaten> items)
        {
            var adapter = new ObjectIListAdapter<GespeicherteKundenAbholdaten>(this, Android.Resource.Layout.SimpleSpinnerItem, Android.Resource.Layout.SimpleSpinnerDropDownItem, items);
            this.AbholanschriftSpinner.Adapter = adapter;
        }


        /// <summary>
        /// The `as` cast gives null when nothing is selected or the selected object is not a
        /// GespeicherteKundenAbholdaten. GetSelectedLand and GetSelectedOrt do the same with
        /// string.
        /// </summary>
        GespeicherteKundenAbholdaten IAbholanschriftViewController.GetSelectedAbholanschrift()
        {
            return this.AbholanschriftSpinner.SelectedItemObject as GespeicherteKundenAbholdaten;
        }

        string IAbholanschriftViewController.GetSelectedLand()
        {
            return this.AbholanschriftLandSpinner.SelectedItemObject as string;
        }
        string IAbholanschriftViewController.GetSelectedOrt()
        {
            return this.AbholanschriftOrtSpinner.SelectedItemObject as string;
        }

        string IAbholanschriftViewController.GetFirmaText()
        {
            return this.AbholanschriftFirmaEditText.Text;
        }
        string IAbholanschriftViewController.GetFirmaOptionalText()
        {
            return this.AbholanschriftFirmaOptionalEditText.Text;
        }
        string IAbholanschriftViewController.GetPLZText()
        {
            return this.AbholanschriftPLZEditText.Text;
        }
        string IAbholanschriftViewController.GetStrasseText()
        {
            return this.AbholanschriftStrasseEditText.Text;
        }

        /// <summary>
        /// Selects by object rather than by position, through the spinner's own
        /// SetSelectedItemObject.
        /// </summary>
        void IAbholanschriftViewController.SetSelectedAbholanschrift(GespeicherteKundenAbholdaten item)
        {
            this.AbholanschriftSpinner.SetSelectedItemObject(item);
        }
        void IAbholanschriftViewController.SetSelectedLand(string land)
        {
            this.AbholanschriftLandSpinner.SetSelectedItemObject(land);
        }
        void IAbholanschriftViewController.SetSelectedOrt(string ort)
        {
            this.AbholanschriftOrtSpinner.SetSelectedItemObject(ort);
        }
        void IAbholanschriftViewController.SetFirmaText(string firma)
        {
            this.AbholanschriftFirmaEditText.Text = firma;
        }
        void IAbholanschriftViewController.SetFirmaOptionalText(string firmaOptional)
        {
            this.AbholanschriftFirmaOptionalEditText.Text = firmaOptional;
        }
        void IAbholanschriftViewController.SetPLZText(string plz)
        {
            this.AbholanschriftPLZEditText.Text = plz;
        }
        void IAbholanschriftViewController.SetStrasseText(string strasse)
        {
            this.AbholanschriftStrasseEditText.Text = strasse;
        }

        void IAbholanschriftViewController.ShowUngueltigeAngabenAlertView()
        {
            AlertViews.ShowUngueltigeAngabenAlertView(this);
        }

        void IAbholanschriftViewController.ShowUngueltigePlzAlertView()
        {
            AlertViews.ShowUngueltigePlzAlertView(this);
        }

        void IAbholanschriftViewController.StartAbholangabenView()
        {
            this.StartActivityLeftSlideTransition(typeof(AbholangabenViewActivity));
        }

        #endregion

        #region Application methods

        /// <summary>
        /// The order matters: the controller must exist before InitUIElements binds its handlers,
        /// and InitView runs last so it writes into views that are already found and wired.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            _controller = new AbholanschriftController(this);

            this.ActionBarTitle = Resources.GetString(Resource.String.Abholanschrift_Title);

            this.SetContentView(Resource.Layout.AbholanschriftView);

            base.OnCreate(bundle);

            this.InitUIElements();

            this.Controller.InitView();
        }

        /// <summary>
        /// Refills the view every time the activity returns to the foreground, after the first
        /// InitView as well.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();

            this.Controller.ReInitView();
        }

        #endregion

        #region Right action bar button action

        /// <summary>
        /// Opens MainHelpViewActivity with request code 0, the same way as the help button on the
        /// Abholangaben screen.
        /// </summary>
        protected void OnRightActionBarButtonClicked()
        {
            var intent = new Intent();
            intent.SetClass(this, typeof(MainHelpViewActivity));
            this.StartActivityForResult(intent, 0);
        }

        #endregion
    }
}
