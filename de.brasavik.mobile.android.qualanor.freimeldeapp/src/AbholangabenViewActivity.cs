/*
 * Screen activity that serves as the view behind AbholangabenController. OnCreate creates the
 * controller first, loads the layout, wires the buttons and the action bar, and then lets the
 * controller fill the view; OnResume asks it to refill. The controller reads and writes the four
 * pick-time buttons and the Ladehilfe radio group only through the explicit
 * IAbholangabenViewController methods. Each time value lives only as the text of its button: a
 * time dialog writes that text, and the getters parse it back. Save clicks go straight to the
 * controller, which can then open the next screen or show an alert through this view.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;

using LegacyBar.Library.BarActions;
using Android.Content.PM;

using de.brasavik.mobile.mono.qualanor.freimeldeapp;

namespace de.brasavik.mobile.android.qualanor.freimeldeapp
{
    [Activity(Theme = "@android:style/Theme.NoTitleBar", ScreenOrientation = ScreenOrientation.Portrait, ClearTaskOnLaunch = true, FinishOnTaskLaunch = true)]
    public class AbholangabenViewActivity : BaseNavigationViewActivity, IAbholangabenViewController
    {
        #region Variables

        /// <summary>
        /// Set in OnCreate before InitUIElements runs, because that method subscribes controller
        /// handlers through the Controller property.
        /// </summary>
        private AbholangabenController _controller;

        #endregion

        #region UI elements

        protected Button SaveAbholangabenButton { get; private set; }
        protected Button MoBiDoVonPickTimeButton { get; private set; }
        protected Button MoBiDoBisPickTimeButton { get; private set; }
        protected Button FrVonPickTimeButton { get; private set; }
        protected Button FrBisPickTimeButton { get; private set; }
        protected RadioGroup LadeHilfevorhandenRadioGroup { get; private set; }
        protected RadioButton LadeHilfevorhandenJaRadioButton { get; private set; }
        protected RadioButton LadeHilfevorhandenNeinRadioButton { get; private set; }

        /// <summary>
        /// Looks up the views in the layout set by OnCreate and attaches handlers. It must run
        /// after SetContentView, or FindViewById finds nothing to return.
        /// </summary>
        private void InitUIElements()
        {
            this.MoBiDoVonPickTimeButton = this.FindViewById<Button>(Resource.Id.AbholangabenMontagBisDonnerstagVonPickTimeButton);
            this.MoBiDoBisPickTimeButton = this.FindViewById<Button>(Resource.Id.AbholangabenMontagBisDonnerstagBisPickTimeButton);
            this.FrVonPickTimeButton = this.FindViewById<Button>(Resource.Id.AbholangabenFreitagVonPickTimeButton);
            this.FrBisPickTimeButton = this.FindViewById<Button>(Resource.Id.AbholangabenFreitagBisPickTimeButton);
            // Each button opens its own managed dialog, keyed by the TimeDialogs value that
            // createTimeDialog switches on.
            this.MoBiDoVonPickTimeButton.Click += (o, e) => this.showTimeDialog(TimeDialogs.MoBisDoVon);
            this.MoBiDoBisPickTimeButton.Click += (o, e) => this.showTimeDialog(TimeDialogs.MoBisDoBis);
            this.FrVonPickTimeButton.Click += (o, e) => this.showTimeDialog(TimeDialogs.FrVon);
            this.FrBisPickTimeButton.Click += (o, e) => this.showTimeDialog(TimeDialogs.FrBis);

            this.LadeHilfevorhandenRadioGroup = this.FindViewById<RadioGroup>(Resource.Id.AbholangabenLadehilfeVorhandenRadioGroup);
            this.LadeHilfevorhandenJaRadioButton = this.FindViewById<RadioButton>(Resource.Id.AbholangabenLadehilfeVorhandenJaRadioButton);
            this.LadeHilfevorhandenNeinRadioButton = this.FindViewById<RadioButton>(Resource.Id.AbholangabenLadehilfeVorhandenNeinRadioButton);

            this.SaveAbholangabenButton = this.FindViewById<Button>(Resource.Id.SaveAbholangabenButton);
            this.SaveAbholangabenButton.Click += this.Controller.SaveAbholangabenButton_Click;

            // Adds a help icon on the right of the bar; clicking it runs
            // OnRightActionBarButtonClicked.
            this.rightActionBarButton = new ActionLegacyBarAction(this, this.OnRightActionBarButtonClicked, Resource.Drawable.action_help);
            this.actionBar.AddAction(this.rightActionBarButton);

            this.InitLeftButtonAsBackButton();
        }

        internal AbholangabenController Controller { get { return this._controller; } }

        /// <summary>
        /// Returns null for every id; this screen supplies no view texts to its controller.
        /// </summary>
        string IBaseViewController<AbholangabenTexts>.GetViewText(AbholangabenTexts id)
        {
            return null;
        }

        void IAbholangabenViewController.SetMoBiDoVonPickTimeButtonTime(DateTime? time) { this.setTimetoPickTimeButton(this.MoBiDoVonPickTimeButton, time); }
        void IAbholangabenViewController.SetMoBiDoBisPickTimeButtonTime(DateTime? time) { this.setTimetoPickTimeButton(this.MoBiDoBisPickTimeButton, time); }
        void IAbholangabenViewController.SetFrVonPickTimeButtonTime(DateTime? time) { this.setTimetoPickTimeButton(this.FrVonPickTimeButton, time); }
        void IAbholangabenViewController.SetFrBisPickTimeButtonTime(DateTime? time) { this.setTimetoPickTimeButton(this.FrBisPickTimeButton, time); }
        /// <summary>
        /// A null time shows "?", which getTimeFromPickTimeButton cannot parse and so reads back as
        /// null. 7:05 is written as "7:05", with no leading zero on the hour.
        /// </summary>
        private void setTimetoPickTimeButton(Button button, DateTime? time)
        {
            if (time.HasValue)
            {
                button.Text = time.Value.ToString("H:mm", System.Globalization.CultureInfo.InvariantCulture);
            }
            else
            {
                button.Text = "?";
            }
        }


        DateTime? IAbholangabenViewController.GetMoBiDoVonPickTimeButtonTime() { return this.getTimeFromPickTimeButton(this.MoBiDoVonPickTimeButton); }
        DateTime? IAbholangabenViewController.GetMoBiDoBisPickTimeButtonTime() { return this.getTimeFromPickTimeButton(this.MoBiDoBisPickTimeButton); }
        DateTime? IAbholangabenViewController.GetFrVonPickTimeButtonTime() { return this.getTimeFromPickTimeButton(this.FrVonPickTimeButton); }
        DateTime? IAbholangabenViewController.GetFrBisPickTimeButtonTime() { return this.getTimeFromPickTimeButton(this.FrBisPickTimeButton); }
        /// <summary>
        /// Parses the button text exactly as "H:mm" with the invariant culture. Any text that does
        /// not match, "?" included, gives null. The format has no date, so a parsed result carries
        /// the current date and only its hour and minute come from the button.
        /// </summary>
        private DateTime? getTimeFromPickTimeButton(Button button)
        {
            var result = default(DateTime);
            var success = DateTime.TryParseExact(button.Text, "H:mm", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out result);
            if (success == true) { return result; }
            return null;
        }

        /// <summary>
        /// null clears both radio buttons; true or false checks the Ja or Nein button by resource
        /// id.
        /// </summary>
        void IAbholangabenViewController.SetLadeHilfeVorhanden(bool? isLadeHilfeVorhanden)
        {
            if (isLadeHilfeVorhanden == null)
            {
                this.LadeHilfevorhandenRadioGroup.ClearCheck();
            }
            else if (isLadeHilfeVorhanden.Value == true)
            {
                this.LadeHilfevorhandenRadioGroup.Check(Resource.Id.AbholangabenLadehilfeVorhandenJaRadioButton);
            }
            else if (isLadeHilfeVorhanden.Value == false)
            {
                this.LadeHilfevorhandenRadioGroup.Check(Resource.Id.AbholangabenLadehilfeVorhandenNeinRadioButton);
            }
        }
        /// <summary>
        /// Ja is tested before Nein; if neither is checked, the answer is null, which
        /// SetLadeHilfeVorhanden(null) also produces.
        /// </summary>
        bool? IAbholangabenViewController.GetIsLadeHilfeVorhanden()
        {
            if (this.LadeHilfevorhandenJaRadioButton.Checked) { return true; }
            if (this.LadeHilfevorhandenNeinRadioButton.Checked) { return false; }

            return null;
        }

        void IAbholangabenViewController.StartOptionaleAbholangabenView()
        {
            this.StartActivityLeftSlideTransition(typeof(OptionaleAbholangabenViewActivity));
        }

        void IAbholangabenViewController.ShowUngueltigeAngabenAlertView()
        {
            AlertViews.ShowUngueltigeAngabenAlertView(this);
        }

        #endregion

        #region Application methods

        /// <summary>
        /// The order matters: the controller must exist before InitUIElements subscribes its
        /// handlers, and InitView runs last so it can write into views that are already found and
        /// wired.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            this._controller = new AbholangabenController(this);

            this.ActionBarTitle = Resources.GetString(Resource.String.Abholangaben_Title);

            this.SetContentView(Resource.Layout.AbholangabenView);

            base.OnCreate(bundle);

            this.InitUIElements();

            this.Controller.InitView();
        }

        /// <summary>
        /// Refills the view each time the activity comes back to the foreground, after the first
        /// InitView as well.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();

            this.Controller.ReInitView();
        }

        /// <summary>
        /// The int value of each member is the dialog id passed to ShowDialog and read back in
        /// createTimeDialog.
        /// </summary>
        private enum TimeDialogs
        {
            MoBisDoVon,
            MoBisDoBis,
            FrVon,
            FrBis
        }

        /// <summary>
        /// Android calls this the first time a given id is shown and reuses that dialog afterwards,
        /// so createTimeDialog runs at most once per id for this activity.
        /// </summary>
        [Obsolete]
        protected override Dialog OnCreateDialog(int id)
        {
            return this.createTimeDialog(id);
        }

        /// <summary>
        /// Builds a 24-hour TimePickerDialog whose time-set callback writes the chosen time into
        /// the matching button. The start times are 7:00 for both Von dialogs, 16:00 for MoBisDoBis
        /// and 15:00 for FrBis. An id outside the enum returns null.
        /// </summary>
        private Dialog createTimeDialog(int id)
        {
            var result = default(TimePickerDialog);

            switch (id)
            {
                case (int)TimeDialogs.MoBisDoVon:
                    result = new TimePickerDialog(this, (s, e) => this.MoBiDoVonPickTimeButton.Text = this.getFormattedTime(e), 7, 0, true);
                    break;
                case (int)TimeDialogs.MoBisDoBis:
                    result = new TimePickerDialog(this, (s, e) => this.MoBiDoBisPickTimeButton.Text = this.getFormattedTime(e), 16, 0, true);
                    break;
                case (int)TimeDialogs.FrVon:
                    result = new TimePickerDialog(this, (s, e) => this.FrVonPickTimeButton.Text = this.getFormattedTime(e), 7, 0, true);
                    break;
                case (int)TimeDialogs.FrBis:
                    result = new TimePickerDialog(this, (s, e) => this.FrBisPickTimeButton.Text = this.getFormattedTime(e), 15, 0, true);
                    break;
            }

            return result;
        }

        private void showTimeDialog(TimeDialogs dialog)
        {
            base.ShowDialog((int)dialog);
        }

        /// <summary>
        /// Pads the hour and the minute to two digits, so 7 and 5 become "07:05". This differs from
        /// the "H:mm" text that setTimetoPickTimeButton writes.
        /// </summary>
        private string getFormattedTime(TimePickerDialog.TimeSetEventArgs args)
        {
            var minute = args.Minute;
            var hourOfDay = args.HourOfDay;

            var text = String.Format("{0}:{1}", hourOfDay.ToString("00"), minute.ToString("00"));

            return text;
        }

        #endregion

        #region Right action bar button action

        /// <summary>
        /// Opens MainHelpViewActivity with request code 0.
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
