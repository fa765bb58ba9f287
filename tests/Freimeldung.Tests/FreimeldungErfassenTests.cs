/*
 * Walks the report entry screens on the console device: customer number, pickup address, pickup
 * times with loading help, optional details and the latest pickup date. Helpers log in and
 * navigate to a given screen, or open a screen directly with a prepared report. Several tests
 * restart the app partway through and continue the report to check that the entered values were
 * persisted. Assertions read widget text through Device.Find or the current report in DataContext.
 * Dialogs are awaited with Geraet.WartenAufDialog and closed by pressing their button labels.
 */
using System;
using System.Linq;
using Android.ConsoleDevice;
using Android.Widget;
using de.brasavik.mobile.android.qualanor.freimeldeapp;
using de.brasavik.mobile.mono.qualanor.freimeldeapp;
using Xunit;

namespace Freimeldung.Tests
{
    /// <summary>Entering a report: customer number, pickup address, pickup times, optional details.</summary>
    public class FreimeldungErfassenTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance per test, so each test gets its own fixture, disposed
        /// afterwards.
        /// </summary>
        private readonly ServiceFixture _f = new ServiceFixture();
        public void Dispose() => _f.Dispose();

        /// <summary>
        /// Reads the current report anew on each access, so it follows a report replaced by a
        /// customer change or a restart.
        /// </summary>
        private static DataContext.Freimeldung Freimeldung => DataContext.GetCurrent().CurrentFreimeldung;
        private static string Text(string id) => Device.Find<TextView>(id).Text;

        /// <summary>Markus from the start screen to the customer number screen.</summary>
        private static void BisZurKundennummer()
        {
            Geraet.Anmelden(ServiceFixture.MarkusEMail, ServiceFixture.MarkusPasswort);
            Device.Tap("start_neue_freimeldung_button");
            Geraet.Warten<KundennummerViewActivity>();
        }

        private static void BisZurAbholanschrift(string kundennummer)
        {
            BisZurKundennummer();
            Device.Select("KundennummerDropDownList", kundennummer);
            Device.Tap("KundennummerFreimeldungStartenButton");
            Geraet.Warten<AbholanschriftViewActivity>();
        }

        /// <summary>Quits the app, starts it again and continues the report from the start screen.</summary>
        private static void NeuStartenUndFortsetzen()
        {
            // RestartApp comes before Starten so the new start works on a context loaded from
            // storage, as the persistence test shows for GetCurrent after a restart.
            ServiceFixture.RestartApp();
            Geraet.Starten();
            // With the login stored, the start button leads straight to the start screen, and
            // continuing opens the saved report at its pickup address.
            Device.Tap("freimeldungStartenButton");
            Geraet.Warten<StartViewActivity>();
            Device.Tap("start_freimeldung_fortsetzen_button");
            Geraet.Warten<AbholanschriftViewActivity>();
        }

        private static void Zeit(string button, int stunde, int minute)
        {
            Device.Tap(button);
            // The picker must be opened by the tap first; OK then hands the set time to the
            // screen.
            Device.SetTime(stunde, minute);
            Device.Press("OK");
        }

        /// <summary>Opens a screen with a report that has (empty) pickup data, as the device's first screen.</summary>
        private static void StarteMitFreimeldung<T>() where T : Android.App.Activity
        {
            // The report gets empty Abholdaten so the pickup screens have data to fill.
            // Device.Start opens T directly, skipping the login and the earlier screens.
            DataContext.GetCurrent().CurrentFreimeldung = new DataContext.Freimeldung { Abholdaten = new DataContext.Abholdaten() };
            Device.Start(typeof(T));
            Geraet.Warten<T>();
        }

        [Fact]
        public void Kundennummer_AdressenAktualisierenStartenUndWechselAbbrechen()
        {
            BisZurKundennummer();
            // Three switches in a row show that the address text follows every selection, not just
            // the first.
            foreach (var (nummer, ort) in new[] { ("200517", "München"), ("200518", "Hamburg"), ("200519", "Köln") })
            {
                Device.Select("KundennummerDropDownList", nummer);
                Assert.Contains(ort, Text("KundennummerTextView"));
            }
            Device.Tap("KundennummerDatenAktualisierenButton");
            // Refresh opens its own screen at once and returns to the customer number screen when
            // done.
            Assert.IsType<RefreshKundendatenViewActivity>(Device.TopActivity);
            Geraet.Warten<KundennummerViewActivity>();

            Device.Select("KundennummerDropDownList", "200518");
            Device.Tap("KundennummerFreimeldungStartenButton");
            Geraet.Warten<AbholanschriftViewActivity>();
            Assert.Equal("200518", Freimeldung.Kundenstammdaten.Kundennummer);
            // Going back keeps the started report, so changing the number from here asks before
            // replacing it.
            Device.Back();
            Geraet.Warten<KundennummerViewActivity>();
            Device.Select("KundennummerDropDownList", "200519");
            Assert.Contains("Kundennummer wechseln", Geraet.WartenAufDialog());
            Device.Press("Abbrechen");
            // Cancel restores both the spinner selection and the address text, and the report
            // keeps its customer.
            Assert.Equal("200518", Device.Find<Spinner>("KundennummerDropDownList").SelectedItem.ToString());
            Assert.Contains("Hamburg", Text("KundennummerTextView"));
            Assert.Equal("200518", Freimeldung.Kundenstammdaten.Kundennummer);
        }

        [Fact]
        public void KundennummerWechseln_NurNachBestaetigungMitNeuerFreimeldung()
        {
            BisZurAbholanschrift("200518");
            Device.Tap("SaveAbholanschriftButton");
            Geraet.Warten<AbholangabenViewActivity>();
            // Two backs go from the pickup details through the address screen to the customer
            // screen, leaving a report that already holds saved address data.
            Device.Back();
            Device.Back();
            Geraet.Warten<KundennummerViewActivity>();

            // dismissed with back: the report stays, Start asks again
            Device.Select("KundennummerDropDownList", "200517");
            Geraet.WartenAufDialog();
            Device.Back();
            Device.Tap("KundennummerFreimeldungStartenButton");
            Geraet.WartenAufDialog();
            Assert.Equal("200518", Freimeldung.Kundenstammdaten.Kundennummer);

            // Confirming switches the customer and starts a new report, which HasAbholdaten shows
            // by finding no pickup data.
            Device.Press("Wechseln");
            Assert.Contains("München", Text("KundennummerTextView"));
            Assert.Equal("200517", Freimeldung.Kundenstammdaten.Kundennummer);
            Assert.False(Freimeldung.HasAbholdaten());
            Device.Tap("KundennummerFreimeldungStartenButton");
            Geraet.Warten<AbholanschriftViewActivity>();
        }

        [Fact]
        public void Abholanschrift_GespeicherteOderNeueMitHinweisen()
        {
            BisZurAbholanschrift("200517");
            // A saved address fills the edit fields, and picking Neue Abholanschrift clears them.
            Device.Select("AbholanschriftAuswahlSpinner", "Rosenstraße 8, 80331 München");
            Assert.Equal("Rosenstraße 8", Text("AbholanschriftStrasseEditText"));

            Device.Select("AbholanschriftAuswahlSpinner", "Neue Abholanschrift");
            Assert.Equal("", Text("AbholanschriftStrasseEditText"));
            Device.Type("AbholanschriftStrasseEditText", "Am Hafen 2");
            Device.Select("AbholanschriftLandSpinner", "Deutschland");
            Device.Type("AbholanschriftPLZEditText", "99999");
            // Tapping another field moves focus off the postcode field, and only then does the
            // unknown postcode 99999 bring up the dialog.
            Device.Tap("AbholanschriftStrasseEditText");
            Assert.Contains("Unbekannte Postleitzahl", Geraet.WartenAufDialog());
            Device.Press("OK");
            Device.Type("AbholanschriftPLZEditText", "25524");
            // 25524 maps to several towns, so the town is chosen from the spinner.
            Device.Select("AbholanschriftOrtSpinner", "Oelixdorf");
            Device.Tap("SaveAbholanschriftButton");
            // Street, country, postcode and town are not yet enough; saving only passes once a
            // company name is entered.
            Assert.Contains("Unvollständige Angaben", Geraet.WartenAufDialog());
            Device.Press("OK");
            Device.Type("AbholanschriftFirmaEditText", "Elektro Meier");
            Device.Tap("SaveAbholanschriftButton");
            Geraet.Warten<AbholangabenViewActivity>();

            // The values must come back from the saved report after the restart.
            NeuStartenUndFortsetzen();
            Assert.Equal("Elektro Meier", Text("AbholanschriftFirmaEditText"));
            Assert.Equal("25524", Text("AbholanschriftPLZEditText"));
            Assert.Equal("Oelixdorf", Device.Find<android.view.ObjectIListSpinner>("AbholanschriftOrtSpinner").SelectedItemObject);
        }

        [Fact]
        public void PlzOrte_GemeinsamePostleitzahlGibtAlleOrteDesLandes()
        {
            // The country list and the country to code mapping are fixed data.
            Assert.Equal(new[] { "Deutschland", "Liechtenstein", "Schweiz", "Österreich" }, LandPlzOrte.getLaender());
            Assert.Equal("D", LandPlzOrte.getLKZbyLand("Deutschland"));
            // Towns are looked up by country code and postcode. 25524 gives four German towns but
            // none under A, so the same postcode in another country brings in nothing.
            Assert.Equal(new[] { "Breitenburg", "Heiligenstedten", "Itzehoe", "Oelixdorf" }, LandPlzOrte.getOrte("D", "25524").Select(o => o.Ort));
            Assert.Empty(LandPlzOrte.getOrte("A", "25524"));
        }

        [Fact]
        public void Abholangaben_ZeitenUndLadehilfe()
        {
            BisZurAbholanschrift("200518");
            Device.Tap("SaveAbholanschriftButton");
            Geraet.Warten<AbholangabenViewActivity>();
            Zeit("AbholangabenMontagBisDonnerstagVonPickTimeButton", 8, 0);
            // Monday to Thursday now runs from 8:00 to 7:30, with the end before the start, so
            // saving shows a dialog and stays. Moving the end to 16:30 lets it pass.
            Zeit("AbholangabenMontagBisDonnerstagBisPickTimeButton", 7, 30);
            Zeit("AbholangabenFreitagVonPickTimeButton", 7, 0);
            Zeit("AbholangabenFreitagBisPickTimeButton", 14, 0);
            Device.Tap("AbholangabenLadehilfeVorhandenJaRadioButton");
            Device.Tap("SaveAbholangabenButton");
            Geraet.WartenAufDialog();
            Device.Press("OK");
            Zeit("AbholangabenMontagBisDonnerstagBisPickTimeButton", 16, 30);
            Device.Tap("SaveAbholangabenButton");
            Geraet.Warten<OptionaleAbholangabenViewActivity>();

            NeuStartenUndFortsetzen();
            Device.Tap("SaveAbholanschriftButton");
            Geraet.Warten<AbholangabenViewActivity>();
            // After the reload the buttons show the saved times as HH:mm.
            Assert.Equal("16:30", Text("AbholangabenMontagBisDonnerstagBisPickTimeButton"));
            Assert.Equal("14:00", Text("AbholangabenFreitagBisPickTimeButton"));
            Assert.True(Device.Find<RadioButton>("AbholangabenLadehilfeVorhandenJaRadioButton").Checked);
        }

        [Fact]
        public void Abholzeiten_AlleZeitenUndLadehilfeNoetigBisNachVon()
        {
            StarteMitFreimeldung<AbholangabenViewActivity>();
            // Saving with no time set at all is refused.
            Device.Tap("SaveAbholangabenButton");
            Geraet.WartenAufDialog();
            Device.Press("OK");

            Zeit("AbholangabenMontagBisDonnerstagVonPickTimeButton", 7, 0);
            // A Monday to Thursday window from 7:00 to 7:00 has an end equal to its start, which
            // is refused just like an earlier end.
            Zeit("AbholangabenMontagBisDonnerstagBisPickTimeButton", 7, 0);
            Zeit("AbholangabenFreitagVonPickTimeButton", 7, 0);
            Zeit("AbholangabenFreitagBisPickTimeButton", 15, 0);
            Device.Tap("AbholangabenLadehilfeVorhandenNeinRadioButton");
            Device.Tap("SaveAbholangabenButton");
            Geraet.WartenAufDialog();
            Device.Press("OK");
            // The refused save writes nothing, so the report's MoBisDoVon stays the default value.
            Assert.Equal(default(DateTime), Freimeldung.Abholdaten.MoBisDoVon);
        }

        [Fact]
        public void OptionaleAngaben_SpeichernDatumLoeschenUndUeberspringen()
        {
            BisZurAbholanschrift("200519");
            Device.Select("AbholanschriftAuswahlSpinner", "#1"); // saved address with times
            Device.Tap("SaveAbholanschriftButton");
            Geraet.Warten<AbholangabenViewActivity>();
            Device.Tap("AbholangabenLadehilfeVorhandenNeinRadioButton");
            Device.Tap("SaveAbholangabenButton");
            Geraet.Warten<OptionaleAbholangabenViewActivity>();
            Device.Type("OptionaleAbholangabenBemerkungenEditText", "Tor 3");
            Device.Type("OptionaleAbholangabenAnsprechpartnerEditText", "Herr Krause");
            Device.Type("OptionaleAbholangabenRufnummerEditText", "0221 123456");
            // Fourteen days ahead always contains at least ten weekdays, so it lies past the
            // earliest allowed date and the picker keeps it as set.
            DateTime datum = DateTime.Today.AddDays(14);
            Device.Tap("OptionaleAbholangabenDatePickerButton");
            // Kein Datum clears the date, and the button shows ? instead.
            Device.Press("Kein Datum");
            Assert.Equal("?", Text("OptionaleAbholangabenDatePickerButton"));
            Device.Tap("OptionaleAbholangabenDatePickerButton");
            Device.SetDate(datum);
            Device.Press("OK");
            Device.Tap("OptionaleAbholangabenSaveButton");
            Geraet.Warten<SpulenUebersichtViewActivity>();

            NeuStartenUndFortsetzen();
            Device.Tap("SaveAbholanschriftButton");
            Geraet.Warten<AbholangabenViewActivity>();
            Device.Tap("SaveAbholangabenButton");
            Geraet.Warten<OptionaleAbholangabenViewActivity>();
            Assert.Equal("Herr Krause", Text("OptionaleAbholangabenAnsprechpartnerEditText"));
            // Dates show on the button as dd.MM.yyyy.
            Assert.Equal(datum.ToString("dd.MM.yyyy"), Text("OptionaleAbholangabenDatePickerButton"));
            Device.Type("OptionaleAbholangabenBemerkungenEditText", "verworfen");
            // Skip leaves without saving, so the new remark is dropped and the earlier remark and
            // phone number remain.
            Device.Tap("OptionaleAbholangabenSkipButton");
            Geraet.Warten<SpulenUebersichtViewActivity>();
            Assert.Equal("Tor 3", Freimeldung.Abholdaten.Bemerkung);
            Assert.Equal("0221 123456", Freimeldung.Abholdaten.RufNrVoranmeldung);
        }

        [Fact]
        public void SpaetesterAbholtermin_FruehestensFuenfterWerktagAbHeute()
        {
            StarteMitFreimeldung<OptionaleAbholangabenViewActivity>();
            Device.Tap("OptionaleAbholangabenDatePickerButton");
            // Today is earlier than allowed, so the button then shows the date the picker moved it
            // to.
            Device.SetDate(DateTime.Today);
            Device.Press("OK");

            // the picker keeps nothing earlier than a weekday with exactly five weekdays from tomorrow on
            DateTime frueheste = DateTime.ParseExact(Text("OptionaleAbholangabenDatePickerButton"), "dd.MM.yyyy", null);
            bool werktag(DateTime d) => d.DayOfWeek != DayOfWeek.Saturday && d.DayOfWeek != DayOfWeek.Sunday;
            Assert.True(werktag(frueheste));
            // Counts weekdays from tomorrow through the shown date. Picked on a Monday, the
            // earliest date is the next Monday: Tuesday to Friday give four and that Monday the
            // fifth.
            Assert.Equal(5, Enumerable.Range(1, (frueheste - DateTime.Today).Days).Count(d => werktag(DateTime.Today.AddDays(d))));
        }
    }
}
