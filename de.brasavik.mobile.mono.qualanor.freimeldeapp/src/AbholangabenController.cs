/*
 * Shows and stores the pickup times and the loading-aid flag of the report held by the current
 * DataContext. ReInitView copies the stored Abholdaten into the view and turns unset times into
 * null. The save click reads the values back and checks both time ranges and the flag. It then
 * writes them into Abholdaten, creating it when missing, persists the data context and opens the
 * optional pickup view. Without a current report both methods do nothing.
 */
using System;

namespace de.brasavik.mobile.mono.qualanor.freimeldeapp
{
    /// <summary>
    /// Pickup times (Monday to Thursday, Friday) and loading aid of the current report.
    /// </summary>
    public class AbholangabenController : BaseController<IAbholangabenViewController, AbholangabenTexts>
    {
        public AbholangabenController(IAbholangabenViewController viewController) : base(viewController)
        {
        }

        /// <summary>
        /// Nothing is prepared once; every fill happens in ReInitView.
        /// </summary>
        public override void InitView()
        {
        }

        /// <summary>
        /// The stored values are shown again each time the view returns; an unset time
        /// (default(DateTime)) shows as none.
        /// </summary>
        public override void ReInitView()
        {
            // A report without pickup data leaves the view as it is instead of writing empty
            // values.
            if (CurrentDataContext.CurrentFreimeldung == null || CurrentDataContext.CurrentFreimeldung.Abholdaten == null)
            {
                return;
            }

            DataContext.Abholdaten abholdaten = CurrentDataContext.CurrentFreimeldung.Abholdaten;
            ViewController.SetMoBiDoVonPickTimeButtonTime(ToZeit(abholdaten.MoBisDoVon));
            ViewController.SetMoBiDoBisPickTimeButtonTime(ToZeit(abholdaten.MoBisDoBis));
            ViewController.SetFrVonPickTimeButtonTime(ToZeit(abholdaten.FrVon));
            ViewController.SetFrBisPickTimeButtonTime(ToZeit(abholdaten.FrBis));
            ViewController.SetLadeHilfeVorhanden(abholdaten.IsLadeHilfeVorhanden);
        }

        /// <summary>
        /// All four times and the loading aid are required, and each "bis" must be later in the
        /// day than its "von"; only the time of day is compared.
        /// </summary>
        public void SaveAbholangabenButton_Click(object sender, EventArgs e)
        {
            if (CurrentDataContext.CurrentFreimeldung == null)
            {
                return;
            }

            // Each getter gives null when the user has not chosen a value.
            DateTime? moBisDoVon = ViewController.GetMoBiDoVonPickTimeButtonTime();
            DateTime? moBisDoBis = ViewController.GetMoBiDoBisPickTimeButtonTime();
            DateTime? frVon = ViewController.GetFrVonPickTimeButtonTime();
            DateTime? frBis = ViewController.GetFrBisPickTimeButtonTime();
            bool? isLadeHilfeVorhanden = ViewController.GetIsLadeHilfeVorhanden();

            // 08:00 to 16:00 passes, while 16:00 to 16:00 and 16:00 to 08:00 fail, because "bis"
            // must be strictly later.
            if (!IsGueltigerZeitraum(moBisDoVon, moBisDoBis) ||
                !IsGueltigerZeitraum(frVon, frBis) ||
                !isLadeHilfeVorhanden.HasValue)
            {
                ViewController.ShowUngueltigeAngabenAlertView();
                return;
            }

            if (CurrentDataContext.CurrentFreimeldung.Abholdaten == null)
            {
                CurrentDataContext.CurrentFreimeldung.Abholdaten = new DataContext.Abholdaten();
            }

            DataContext.Abholdaten abholdaten = CurrentDataContext.CurrentFreimeldung.Abholdaten;
            // The .Value calls cannot fail here, because the check above ensured that every value
            // is set.
            abholdaten.MoBisDoVon = moBisDoVon.Value;
            abholdaten.MoBisDoBis = moBisDoBis.Value;
            abholdaten.FrVon = frVon.Value;
            abholdaten.FrBis = frBis.Value;
            abholdaten.IsLadeHilfeVorhanden = isLadeHilfeVorhanden;
            // The data is persisted before navigating, so the next view reads the saved state.
            CurrentDataContext.SaveCurrentDataContext();

            ViewController.StartOptionaleAbholangabenView();
        }

        private static bool IsGueltigerZeitraum(DateTime? von, DateTime? bis)
        {
            // The date parts are ignored, so values from different days compare by clock time
            // alone.
            return von.HasValue && bis.HasValue && bis.Value.TimeOfDay > von.Value.TimeOfDay;
        }

        private static DateTime? ToZeit(DateTime zeit)
        {
            // default(DateTime) marks a time that was never set, so the picker shows no value.
            if (zeit == default(DateTime))
            {
                return null;
            }

            return zeit;
        }
    }
}
