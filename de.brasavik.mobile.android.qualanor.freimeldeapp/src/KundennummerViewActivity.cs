/*
 * Shows the customer-number screen: a spinner of customer numbers, a text view for the selected
 * customer's address and two buttons. A KundennummerController created in OnCreate owns the logic.
 * This activity forwards button and spinner events to it. The controller calls back through the
 * IKundennummerViewController interface to fill the spinner, set the address, toggle the start
 * button, show alerts and switch screens. Creation order matters: the controller must exist before
 * InitUIElements wires its handlers, and InitView runs only after the controls are found. On each
 * resume the controller reinitialises and re-evaluates the current spinner selection.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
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
    public class KundennummerViewActivity : BaseNavigationViewActivity,
                                            mono.qualanor.freimeldeapp.IKundennummerViewController
    {
        /// <summary>
        /// Created in OnCreate and null before it; every event subscription in InitUIElements binds
        /// to this instance, so replacing it later would leave the controls calling the old
        /// controller.
        /// </summary>
        private mono.qualanor.freimeldeapp.KundennummerController _controller = null;
        
        // UI controls:
        protected Button              FreimeldungStartenButton { get; private set; }
        protected Button              DatenAktualisierenButton { get; private set; }
        protected Spinner             KundennummerSpinner { get; private set; }
        protected TextView            KundenAnschriftTextview { get; private set; }
       
        /// <summary>
        /// Must run after SetContentView, since FindViewById searches the inflated layout, and
        /// after _controller is set, because building a delegate from a null Controller throws
        /// NullReferenceException.
        /// </summary>
        private void InitUIElements()
        {
            FreimeldungStartenButton = FindViewById<Button>(Resource.Id.KundennummerFreimeldungStartenButton);
            FreimeldungStartenButton.Click += new EventHandler(this.Controller.FreimeldungStartenButton_Click);
            
            DatenAktualisierenButton = FindViewById<Button>(Resource.Id.KundennummerDatenAktualisierenButton);
            DatenAktualisierenButton.Click += new EventHandler(this.Controller.DatenAktualisierenButton_Click);
            
            KundenAnschriftTextview = FindViewById<TextView>(Resource.Id.KundennummerTextView);
            
            KundennummerSpinner = FindViewById<Spinner>(Resource.Id.KundennummerDropDownList);
            KundennummerSpinner.ItemSelected += new EventHandler<Android.Widget.AdapterView.ItemSelectedEventArgs>(this.Controller.KundennummerSpinner_ItemSelected);      
            // Adds a right-hand action bar button that opens the help screen through
            // OnRightActionBarButtonClicked.
            rightActionBarButton = new LegacyBar.Library.BarActions.ActionLegacyBarAction(this, this.OnRightActionBarButtonClicked, Resource.Drawable.actionIcon);
            this.actionBar.AddAction(rightActionBarButton);
            InitLeftButtonAsBackButton();
        }
       
        #region IBaseViewController implementation
        /// <summary>
        /// Returns null for every id, so this view supplies no texts to the controller.
        /// </summary>
        string mono.qualanor.freimeldeapp.IBaseViewController<mono.qualanor.freimeldeapp.KundennummerTexts>.GetViewText(mono.qualanor.freimeldeapp.KundennummerTexts id)
        {
            return null;
        }
        #endregion

        #region IKundennummerViewController implementation
        void mono.qualanor.freimeldeapp.IKundennummerViewController.SetKundenStammdatenAnschrift(string text)
        {
            KundenAnschriftTextview.Text = text;
        }
        
        /// <summary>
        /// Wraps the labels in an ArrayAdapter using the platform's simple spinner layouts for the
        /// closed item and the drop-down rows; setting a new adapter replaces the whole list.
        /// </summary>
        void mono.qualanor.freimeldeapp.IKundennummerViewController.SetKundennummerAuswahlDataSource(IList kundennummerlabels)
        {
            ArrayAdapter adapter = new ArrayAdapter(this, Android.Resource.Layout.SimpleSpinnerItem, kundennummerlabels);
            adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
            KundennummerSpinner.Adapter = adapter;
        }
        
        
        /// <summary>
        /// Takes the label from ToString of the selected item; with an empty list or no selection
        /// it returns an empty string instead of null.
        /// </summary>
        string mono.qualanor.freimeldeapp.IKundennummerViewController.GetSelectedKundennummer()
        {
            if (KundennummerSpinner.SelectedItem != null)
            {
                return KundennummerSpinner.SelectedItem.ToString();
            }
            else
            {
                return "";
            }
        }
        
        /// <summary>
        /// Looks the label up in the current ArrayAdapter, so SetKundennummerAuswahlDataSource must
        /// have run first; with no adapter the cast yields null and GetPosition throws.
        /// </summary>
        void mono.qualanor.freimeldeapp.IKundennummerViewController.SetSelectedKundennummer(string kundennummer)
        {
            int selectionIndex = ((ArrayAdapter)KundennummerSpinner.Adapter).GetPosition(kundennummer);
            KundennummerSpinner.SetSelection(selectionIndex);
        }
        
        void mono.qualanor.freimeldeapp.IKundennummerViewController.StartRefreshKundendatenView()
        {
            StartActivityLeftSlideTransition(typeof(RefreshKundendatenViewActivity));
        }
        
        void mono.qualanor.freimeldeapp.IKundennummerViewController.StartAbholanschriftView()
        {
            StartActivityLeftSlideTransition(typeof(AbholanschriftViewActivity));
        }
        
        /// <summary>
        /// The first lambda passed to AlertViews forwards to abbrechen_clicked and the second to
        /// wechseln_clicked, the reverse of this method's parameter order; keep that pairing when
        /// changing either side.
        /// </summary>
        void mono.qualanor.freimeldeapp.IKundennummerViewController.ShowKundenummerWechselnAlertView(mono.qualanor.freimeldeapp.AlertViewButtonClicked wechseln_clicked, mono.qualanor.freimeldeapp.AlertViewButtonClicked abbrechen_clicked)
        {
            AlertViews.ShowKundenummerWechselnAlertView(this, () => 
                                                                           {
                                                                                abbrechen_clicked();
                                                                            },
                                                                  () =>
                                                                 {
                                                                             wechseln_clicked();
                                                                            }
                                                                            );
        }
        
        void mono.qualanor.freimeldeapp.IKundennummerViewController.SetFreimeldungStartenButtonDisabled()
        {
            FreimeldungStartenButton.Enabled = false;
        }
        
        void mono.qualanor.freimeldeapp.IKundennummerViewController.SetFreimeldungStartenButtonEnabled()
        {
            FreimeldungStartenButton.Enabled = true;
        }
        
       #endregion
        /// <summary>
        /// Null until OnCreate has run.
        /// </summary>
        internal mono.qualanor.freimeldeapp.KundennummerController Controller
        {
            get
            {
                return _controller;
            }
        }

        protected override void OnCreate (Bundle bundle)
        {
             _controller = new mono.qualanor.freimeldeapp.KundennummerController(this);

            this.ActionBarTitle = this.Resources.GetString(Resource.String.KundennummerActionbarTitle);
            this.SetContentView (Resource.Layout.KundennummerView);
            base.OnCreate(bundle);
            this.InitUIElements();
            // InitView comes last so the controller can call back into fully initialised controls.
            Controller.InitView();
        }
        protected override void OnResume ()
        {
            base.OnResume ();
            // ReInitView runs before the selection handler so the handler works on refreshed data.
            Controller.ReInitView();
            // Calls the spinner selection handler directly with a plain EventArgs, since resuming
            // fires no ItemSelected event; on this path the handler receives no position data.
            Controller.KundennummerSpinner_ItemSelected(KundennummerSpinner, new EventArgs());
        }
        /// <summary>
        /// Opens the help screen with request code 0.
        /// </summary>
        protected void OnRightActionBarButtonClicked()
        {       
            Intent intent = new Intent();
            intent.SetClass(this, typeof(MainHelpViewActivity));
            this.StartActivityForResult(intent, 0);
        }
        /// <summary>
        /// Returns true to mark the back key as handled after navigating to the parent view.
        /// </summary>
        protected override bool OnBackClicked(KeyEvent e)
        {
            ReturnToParentView();
            return true;
        }
    }
}
