/*
 * Screen with a spinner of article labels and a count field, driven by KunststoffspuleController.
 * InitUIElements attaches the controller's handlers to the save button and the spinner. Through
 * IKunststoffspuleViewController the controller then reads the count text, fills the spinner and
 * asks for the selected article. An info action opens the help screen, and back closes the screen
 * with a slide.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using de.brasavik.qualanor.freimelde_app.service.data;
using de.brasavik.mobile.mono.qualanor.freimeldeapp;

namespace de.brasavik.mobile.android.qualanor.freimeldeapp
{
	[Activity(Theme="@android:style/Theme.NoTitleBar", ScreenOrientation = ScreenOrientation.Portrait, ClearTaskOnLaunch = true, FinishOnTaskLaunch = true)]			
	public class KunststoffspuleViewActivity : BaseNavigationViewActivity, IKunststoffspuleViewController
	{
		private KunststoffspuleController _controller;

		protected Button KunststoffspuleSpeichernButton { get; private set; }
		protected EditText AnzahlEditText { get; private set; }
		protected Spinner ArtikelnummerSpinner { get; private set; }

		private void InitUIElements()
		{
			this.KunststoffspuleSpeichernButton = this.FindViewById<Button>(Resource.Id.iuAnalyseSpeichernButton);
			// The handler is taken from Controller at this point, so the controller must already
			// exist; OnCreate builds it first. The id's name differs from this screen's, but it is
			// the save button in this layout.
			this.KunststoffspuleSpeichernButton.Click += Controller.KunststoffspuleSpeichernButton_Click;
			
			this.AnzahlEditText = this.FindViewById<EditText>(Resource.Id.iaAnzahlEditText);
			this.ArtikelnummerSpinner = this.FindViewById<Spinner>(Resource.Id.iaArtikelnummerSpinner);
			this.ArtikelnummerSpinner.ItemSelected += Controller.ArtikelnummerAuswahlSpinner_ItemSelected;
			
			this.rightActionBarButton = new LegacyBar.Library.BarActions.ActionLegacyBarAction(this, OnRightActionBarButtonClicked, Resource.Drawable.ic_info_white_48dp);
			this.actionBar.AddAction(rightActionBarButton);

			this.InitLeftButtonAsBackButton();
		}

		internal KunststoffspuleController Controller
		{
			get
			{
				return this._controller;
			}
		}

		string IBaseViewController<KunststoffspuleTexts>.GetViewText(KunststoffspuleTexts id)
		{
			// No texts are supplied for this screen; every id yields null.
			return null;
		}

		string IKunststoffspuleViewController.GetAnzahlEditText()
		{
			return AnzahlEditText.Text;
		}

		void IKunststoffspuleViewController.ShowFalscheSpulenAnzahlAlertView()
		{
			// The click handler does nothing, so the controller is not told when the alert is
			// answered.
			AlertViews.ShowFalscheSpulenAnzahlAlertView(this, (object sender, DialogClickEventArgs e) => { });
		}

		void IKunststoffspuleViewController.SetArtikelnummerAuswahlDataSource(IList artikelnummerLabels)
		{
			// Spinner positions follow the order of artikelnummerLabels.
			var adapter = new ArrayAdapter(this, Android.Resource.Layout.SimpleSpinnerItem, artikelnummerLabels);
			this.ArtikelnummerSpinner.Adapter = adapter;
			adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
		}

		VerwaltungsloserArtikel IKunststoffspuleViewController.GetSelectedArtikel(IEnumerable<VerwaltungsloserArtikel> scanArtikel)
		{
			// The spinner position is used as an index into scanArtikel, so that sequence must be
			// in the same order as the labels. For example, labels [A, B] with B selected give
			// position 1 and the second artikel. With nothing selected the position is -1, and
			// ElementAt throws ArgumentOutOfRangeException.
			int index = this.ArtikelnummerSpinner.SelectedItemPosition;
			return scanArtikel.ElementAt(index);
		}

		void IKunststoffspuleViewController.SetFocusToAnzahlEditTextAndShowKeyboard()
		{
			AnzahlEditText.RequestFocus();
			// Focus is requested first so that the keyboard this mode keeps visible types into the
			// count field.
			this.Window.SetSoftInputMode(SoftInput.StateAlwaysVisible);
		}

		protected override void OnCreate(Bundle bundle)
		{
			this._controller = new KunststoffspuleController(this);
			this.ActionBarTitle = this.Resources.GetString(Resource.String.kunststoffspuleActivity_title);
			SetContentView(Resource.Layout.kunststoffspuleviewlayout);
			base.OnCreate(bundle);

			this.InitUIElements();
			// InitView runs after InitUIElements, so the spinner and field it may touch are
			// already found.
			Controller.InitView();
		}

		protected override void OnResume()
		{
			base.OnResume();
			Controller.ReInitView();
		}

		protected void OnRightActionBarButtonClicked()
		{
			var intent = new Intent();
			intent.SetClass(this, typeof(MainHelpViewActivity));
			// Help opens without the slide animation used by the other screen changes.
			this.StartActivityForResult(intent, 0);
		}

		protected override bool OnBackClicked(KeyEvent e)
		{
			// This closes the screen with a slide and consumes the key.
			this.ReturnToParentView();
			return true;
		}
	}
}
