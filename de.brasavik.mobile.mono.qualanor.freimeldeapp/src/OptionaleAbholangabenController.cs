/*
 * Edits the optional pickup details of the current Freimeldung. ReInitView copies the four stored
 * values into the fields and focuses the remarks field. The save button writes the fields back,
 * persists the data context and opens the spool overview; the skip button opens it without writing
 * anything. InitView only sets the date picker's start date.
 */
using System;

namespace de.brasavik.mobile.mono.qualanor.freimeldeapp {
    public class OptionaleAbholangabenController :
        BaseController<IOptionaleAbholangabenViewController,
        OptionaleAbholangaben> {
        public OptionaleAbholangabenController(IOptionaleAbholangabenViewController viewController)
            : base(viewController) {
        }

        public override void InitView() {
            ViewController.SetAbholdatumStartDate(calcAbholdatumStartDate());
        }

        public override void ReInitView() {
            InitialiseOptionaleAbholdaten();
            ViewController.SetFocusToBemerkungenEditTextAndShowKeyboard();
        }

        public void SkipOptionaleAngabenButton_Click(object sender, EventArgs e) {
            ViewController.StartSpulenUebersichtView();
        }

        public void SaveOptionaleAbholangabenButton_Click(object sender, EventArgs e) {
            CurrentDataContext.CurrentFreimeldung.Abholdaten.SpaeAbhol =
                ViewController.GetSpaetesterAbholtermin();
            CurrentDataContext.CurrentFreimeldung.Abholdaten.Bemerkung =
                ViewController.GetBemerkungenEditText();
            CurrentDataContext.CurrentFreimeldung.Abholdaten.AnsprechpartnerAbh =
                ViewController.GetAnsprechpartnerEditText();
            CurrentDataContext.CurrentFreimeldung.Abholdaten.RufNrVoranmeldung =
                ViewController.GetRufnummerEditText();
            CurrentDataContext.SaveCurrentDataContext();
            ViewController.StartSpulenUebersichtView();
        }

        public void InitialiseOptionaleAbholdaten() {
            ViewController.SetSpaetesterAbholterminPickDateButton(
                CurrentDataContext.CurrentFreimeldung.Abholdaten.SpaeAbhol);
            ViewController.SetBemerkungenEditText(
                CurrentDataContext.CurrentFreimeldung.Abholdaten.Bemerkung);
            ViewController.SetAnsprechpartnerEditText(
                CurrentDataContext.CurrentFreimeldung.Abholdaten.AnsprechpartnerAbh);
            ViewController.SetRufnummerEditText(
                CurrentDataContext.CurrentFreimeldung.Abholdaten.RufNrVoranmeldung);
        }

        /// <summary>
        /// Counts five weekdays forward from now, not counting today, and keeps the current time of
        /// day. From a Wednesday: Thu is 1, Fri 2, Sat and Sun are skipped, Mon 3, Tue 4, Wed 5,
        /// giving the next Wednesday. From a Friday or a Saturday it gives the following Friday.
        /// The result never falls on a weekend.
        /// </summary>
        private DateTime calcAbholdatumStartDate() {
            DateTime start = DateTime.Now;
            /// one of next five days + no weekend
            int dayIndex = 0;
            while (dayIndex < 5) {
                start = start.AddDays(1);
                if (start.DayOfWeek != DayOfWeek.Saturday && 
                    start.DayOfWeek != DayOfWeek.Sunday
                ) {
                    ++dayIndex;
                }
            }
            return start;
        }
    }
}
