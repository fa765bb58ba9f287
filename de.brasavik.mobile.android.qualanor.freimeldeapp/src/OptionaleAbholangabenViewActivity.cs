/*
 * Collects optional entries in three text fields (Bemerkungen, Ansprechpartner, Rufnummer) and a
 * date chosen through a picker. An OptionaleAbholangabenController created in OnCreate handles
 * save and skip and reads or writes the fields through the IOptionaleAbholangabenViewController
 * interface. The chosen date lives in spaetesterAbholtermin. It is picked in a managed
 * DatePickerDialog built by OnCreateDialog, whose lower bound comes from the start date the
 * controller sets. The cancel and date callbacks coordinate through _datePickerCanceld. The
 * controller initialises the view on create and refreshes it on every resume.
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
using Android.Util;


namespace de.brasavik.mobile.android.qualanor.freimeldeapp
{
    [Activity(ClearTaskOnLaunch = true,
              FinishOnTaskLaunch = true,
              ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait,
              Theme = "@android:style/Theme.NoTitleBar")]
    public class OptionaleAbholangabenViewActivity : BaseNavigationViewActivity, 
                                                     mono.qualanor.freimeldeapp.IOptionaleAbholangabenViewController
    {
        /// <summary>
        /// Created in OnCreate before InitUIElements, which subscribes the save and skip handlers
        /// on it.
        /// </summary>
        private mono.qualanor.freimeldeapp.OptionaleAbholangabenController _controller = null;

        // UI controls:
        protected Button              SaveOptionaleAbholangabenButton { get; private set; }
        protected Button              SkipOptionaleAngabenButton { get; private set; }
        protected Button              SpaetesterAbholterminPickDateButton { get; private set; }
        protected EditText            BemerkungenEditText { get; private set; }
        protected EditText            AnsprechpartnerEditText { get; private set; }
        protected EditText            RufnummerEditText { get; private set; }

        /// <summary>
        /// Needs the inflated layout and a non-null Controller; with a null Controller the delegate
        /// creation throws.
        /// </summary>
        private void InitUIElements()
        {
            SaveOptionaleAbholangabenButton = FindViewById<Button>(Resource.Id.OptionaleAbholangabenSaveButton);
            SaveOptionaleAbholangabenButton.Click += new EventHandler(this.Controller.SaveOptionaleAbholangabenButton_Click);
            SkipOptionaleAngabenButton = FindViewById<Button>(Resource.Id.OptionaleAbholangabenSkipButton);
            SkipOptionaleAngabenButton.Click += new EventHandler(this.Controller.SkipOptionaleAngabenButton_Click);       
            SpaetesterAbholterminPickDateButton = FindViewById<Button>(Resource.Id.OptionaleAbholangabenDatePickerButton);
            SpaetesterAbholterminPickDateButton.Click += delegate
            {
                // Uses the deprecated managed-dialog API; Android calls OnCreateDialog only the
                // first time for this id and reuses that dialog afterwards. A cancel whose date
                // callback never came must not swallow this opening's selection.
                _datePickerCanceld = false;
                ShowDialog(spaetesterAbholtermin_DATE_DIALOG_ID);
            };
            BemerkungenEditText = FindViewById<EditText>(Resource.Id.OptionaleAbholangabenBemerkungenEditText);
            AnsprechpartnerEditText = FindViewById<EditText>(Resource.Id.OptionaleAbholangabenAnsprechpartnerEditText);
            RufnummerEditText = FindViewById<EditText>(Resource.Id.OptionaleAbholangabenRufnummerEditText);
            rightActionBarButton = new LegacyBar.Library.BarActions.ActionLegacyBarAction(this, this.OnRightActionBarButtonClicked, Resource.Drawable.actionIcon);
            this.actionBar.AddAction(rightActionBarButton);
            InitLeftButtonAsBackButton();
        }
        #region IOptionaleAbholangabenViewController implementation
        string mono.qualanor.freimeldeapp.IOptionaleAbholangabenViewController.GetBemerkungenEditText()
        {
            return BemerkungenEditText.Text;
        }
        
        string mono.qualanor.freimeldeapp.IOptionaleAbholangabenViewController.GetAnsprechpartnerEditText()
        {
            return AnsprechpartnerEditText.Text;
        }
        
        string mono.qualanor.freimeldeapp.IOptionaleAbholangabenViewController.GetRufnummerEditText()
        {
            return RufnummerEditText.Text;
        }
        
        /// <summary>
        /// Null means no date chosen; the date button then shows "?".
        /// </summary>
        private DateTime? spaetesterAbholtermin = null;
        /// <summary>
        /// Dialog id passed to ShowDialog and matched again in OnCreateDialog.
        /// </summary>
        private const int spaetesterAbholtermin_DATE_DIALOG_ID = 0;
        
        /// <summary>
        /// Stores the date and mirrors it on the button as dd.MM.yyyy, so day 5 of month 3 shows as
        /// 05.03. followed by the four-digit year; null shows "?".
        /// </summary>
        void mono.qualanor.freimeldeapp.IOptionaleAbholangabenViewController.SetSpaetesterAbholterminPickDateButton(DateTime? date)
        {
            spaetesterAbholtermin = date;
            if (spaetesterAbholtermin.HasValue)
            {
                SpaetesterAbholterminPickDateButton.Text = spaetesterAbholtermin.Value.Date.ToString("dd.MM.yyyy");
            }
            else
            {
                SpaetesterAbholterminPickDateButton.Text = "?";
            }
        }
        
        void mono.qualanor.freimeldeapp.IOptionaleAbholangabenViewController.SetBemerkungenEditText(string text)
        {
            BemerkungenEditText.Text = text;
        }
        
        void mono.qualanor.freimeldeapp.IOptionaleAbholangabenViewController.SetAnsprechpartnerEditText(string text)
        {
            AnsprechpartnerEditText.Text = text;
        }
        
        void mono.qualanor.freimeldeapp.IOptionaleAbholangabenViewController.SetRufnummerEditText(string text)
        {
            RufnummerEditText.Text = text;
        }
        
        /// <summary>
        /// Only stored here; OnCreateDialog reads it when the picker is first built, so the
        /// controller must set it before the first opening, and later changes do not reach a dialog
        /// that was already built.
        /// </summary>
        void mono.qualanor.freimeldeapp.IOptionaleAbholangabenViewController.SetAbholdatumStartDate(DateTime startDate)
        {
            AbholdatenStartDate = startDate;
        }
        
        void mono.qualanor.freimeldeapp.IOptionaleAbholangabenViewController.StartSpulenUebersichtView()
        {
            StartActivityLeftSlideTransition(typeof(SpulenUebersichtViewActivity));
        }
        
        /// <summary>
        /// Returns the stored date, which is null when none was chosen or the picker was cancelled.
        /// </summary>
        DateTime?  mono.qualanor.freimeldeapp.IOptionaleAbholangabenViewController.GetSpaetesterAbholtermin()
        {
            return spaetesterAbholtermin;
        }
        
        /// <summary>
        /// Focuses the Bemerkungen field and asks the window to show the soft keyboard.
        /// </summary>
        void mono.qualanor.freimeldeapp.IOptionaleAbholangabenViewController.SetFocusToBemerkungenEditTextAndShowKeyboard()
        {
            this.BemerkungenEditText.RequestFocus();
            this.Window.SetSoftInputMode(SoftInput.StateVisible);
        }
        #endregion
        #region IBaseViewController implementation
        string mono.qualanor.freimeldeapp.IBaseViewController<mono.qualanor.freimeldeapp.OptionaleAbholangaben>.GetViewText(mono.qualanor.freimeldeapp.OptionaleAbholangaben id)
        {
            return null;
        }
        #endregion

        internal mono.qualanor.freimeldeapp.OptionaleAbholangabenController Controller
        {
            get
            {
                return _controller;
            }
        }
        protected override void OnCreate (Bundle bundle)
        {
            _controller = new mono.qualanor.freimeldeapp.OptionaleAbholangabenController(this);
            this.ActionBarTitle = this.Resources.GetString(Resource.String.OptionaleAbholangabenActionbarTitle);
            this.SetContentView (Resource.Layout.OptionaleAbholangabenView);
            base.OnCreate(bundle);
            this.InitUIElements();
            Controller.InitView();
        }
        protected override void OnResume ()
        {
            base.OnResume ();
            Controller.ReInitView();
        }

        [Obsolete]
        protected override Dialog OnCreateDialog(int id)
        {
            // Read before the id check; DatePickerDialog expects a zero-based month, hence month -
            // 1 below, so month 3 is passed as 2.
            int year = AbholdatenStartDate.Year;
            int month = AbholdatenStartDate.Month;
            int day = AbholdatenStartDate.Day;
            if (spaetesterAbholtermin_DATE_DIALOG_ID == id)
            {
                DatePickerDialog dialog = new DatePickerDialog(this, DatePickerCallback,
                    year, month - 1, day);
                // Installs a cancel button whose handler clears the stored date rather than just
                // closing the dialog.
                dialog.SetButton2(this.Resources.GetString(Resource.String.OptionaleAbholangabenDatePickerDialogCancelButton), new System.EventHandler<DialogClickEventArgs>(this.DatePickerCancelClicked));
                // MinDate takes milliseconds since the Unix epoch in UTC, so the start date is
                // converted to universal time first; days before it cannot be picked.
                dialog.DatePicker.MinDate = (long)AbholdatenStartDate.ToUniversalTime().Subtract(
                    DateTime.UnixEpoch).TotalMilliseconds;
                return dialog;
            }
            // Any other id gets no dialog.
            return null;
        }
        /// <summary>
        /// Set by a cancel click and cleared by the next date callback or the next opening of the
        /// picker.
        /// </summary>
        private bool _datePickerCanceld;
        /// <summary>
        /// Clears the date and the button text, then sets the flag so that a date callback
        /// following the cancel is ignored.
        /// </summary>
        void DatePickerCancelClicked(object sender, DialogClickEventArgs e)
        {
            spaetesterAbholtermin = null;
            SpaetesterAbholterminPickDateButton.Text = "?";
            _datePickerCanceld = true;
        }
        
        /// <summary>
        /// Applies the picked date only if no cancel came first, and resets the flag in either case
        /// so the next pick takes effect; for example, a cancel sets the flag, the callback after
        /// it leaves the date null and clears the flag.
        /// </summary>
        void DatePickerCallback(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            if (!_datePickerCanceld)
            {
                spaetesterAbholtermin = e.Date;
                string abholdatum = spaetesterAbholtermin.Value.Date.ToString("dd.MM.yyyy");           
                SpaetesterAbholterminPickDateButton.Text = abholdatum;
            }
            _datePickerCanceld = false;
        }
        /// <summary>
        /// Holds DateTime's default value until SetAbholdatumStartDate runs.
        /// </summary>
        private DateTime AbholdatenStartDate;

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
        /// Returns true after ReturnToParentView so the back key counts as handled.
        /// </summary>
        protected override bool OnBackClicked(KeyEvent e)
        {
            ReturnToParentView();
            return true;
        }
    }
}
