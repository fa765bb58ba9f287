using System;
using System.Collections.Generic;
using System.Linq;

namespace de.brasavik.mobile.mono.qualanor.freimeldeapp
{
    /// <summary>
    /// Pickup address of the current report: a saved address of the customer or a new one,
    /// country from the list, place looked up from country and postcode.
    /// </summary>
    public class AbholanschriftController : BaseController<IAbholanschriftViewController, AbholanschriftTexts>
    {
        private List<DataContext.GespeicherteKundenAbholdaten> _abholanschriften = new List<DataContext.GespeicherteKundenAbholdaten>();
        /// <summary>
        /// The places the place spinner holds.
        /// </summary>
        private List<string> _orte = new List<string>();

        public AbholanschriftController(IAbholanschriftViewController viewController) : base(viewController)
        {
        }

        public override void InitView()
        {
            ViewController.SetLandAuswahlDataSource(LandPlzOrte.getLaender());
            ViewController.SetOrtAuswahlDataSource(_orte);

            DataContext.Freimeldung freimeldung = CurrentDataContext.CurrentFreimeldung;
            if (freimeldung == null)
            {
                return;
            }

            string kundennummer = freimeldung.Kundenstammdaten != null ? freimeldung.Kundenstammdaten.Kundennummer : null;

            // The first entry, with an empty label, holds the address the report already has, or
            // else the customer's own address.
            _abholanschriften = new List<DataContext.GespeicherteKundenAbholdaten>();
            if (freimeldung.HasAbholdaten())
            {
                _abholanschriften.Add(DataContext.LeereGespeicherteKundenAbholdaten.FromAbholdaten(freimeldung.Abholdaten));
            }
            else if (freimeldung.Kundenstammdaten != null)
            {
                _abholanschriften.Add(DataContext.LeereGespeicherteKundenAbholdaten.FromKundenstammdaten(freimeldung.Kundenstammdaten));
            }
            foreach (DataContext.GespeicherteKundenAbholdaten abholanschrift in CurrentDataContext.GespeicherteKundenAbholdatenListe)
            {
                if (abholanschrift != null && string.Equals(abholanschrift.Kundennummer, kundennummer))
                {
                    _abholanschriften.Add(abholanschrift);
                }
            }
            _abholanschriften.Add(new DataContext.NeueGespeicherteKundenAbholdaten(getViewText(AbholanschriftTexts.NeueGespeicherteKundenAbholdatenLabel)));

            ViewController.SetAbholanschriftAuswahlDataSource(_abholanschriften);
            ViewController.SetSelectedAbholanschrift(_abholanschriften[0]);
            ZeigeAbholanschrift(_abholanschriften[0]);
        }

        /// <summary>
        /// The fields keep what the user entered; they are filled in InitView and on a selection.
        /// </summary>
        public override void ReInitView()
        {
        }

        public void AbholanschriftSpinner_ItemSelected(object sender, ItemSelectedEventArgs e)
        {
            if (e.Item is DataContext.GespeicherteKundenAbholdaten abholanschrift)
            {
                ZeigeAbholanschrift(abholanschrift);
            }
        }

        public void AbholanschriftLandSpinner_ItemSelected(object sender, ItemSelectedEventArgs e)
        {
            AktualisiereOrte(ViewController.GetSelectedOrt());
        }

        /// <summary>
        /// Nothing to do: the place is read from the view on save.
        /// </summary>
        public void AbholanschriftOrtSpinner_ItemSelected(object sender, ItemSelectedEventArgs e)
        {
        }

        public void AbholanschriftPLZEditText_TextChanged(object sender, TextChangedEventArgs e)
        {
            AktualisiereOrte(ViewController.GetSelectedOrt());
        }

        /// <summary>
        /// An entered postcode that gives no place for the chosen country is reported when the
        /// field is left.
        /// </summary>
        public void AbholanschriftPLZEditText_FocusLost(object sender, EventArgs e)
        {
            string plz = ViewController.GetPLZText();
            if (string.IsNullOrWhiteSpace(plz))
            {
                return;
            }

            AktualisiereOrte(ViewController.GetSelectedOrt());
            if (_orte.Count == 0)
            {
                ViewController.ShowUngueltigePlzAlertView();
            }
        }

        /// <summary>
        /// Company, street, country, postcode and place are required. A chosen saved address brings
        /// its times and optional details along; otherwise those the report has are kept.
        /// </summary>
        public void SaveAbholanschriftButton_Click(object sender, EventArgs e)
        {
            DataContext.Freimeldung freimeldung = CurrentDataContext.CurrentFreimeldung;
            if (freimeldung == null)
            {
                return;
            }

            string firma = Trim(ViewController.GetFirmaText());
            string firmaOptional = Trim(ViewController.GetFirmaOptionalText());
            string strasse = Trim(ViewController.GetStrasseText());
            string land = ViewController.GetSelectedLand();
            string plz = Trim(ViewController.GetPLZText());
            string ort = ViewController.GetSelectedOrt();
            string lkz = string.IsNullOrEmpty(land) ? null : LandPlzOrte.getLKZbyLand(land);

            if (string.IsNullOrEmpty(firma) ||
                string.IsNullOrEmpty(strasse) ||
                string.IsNullOrEmpty(lkz) ||
                string.IsNullOrEmpty(plz) ||
                string.IsNullOrEmpty(ort))
            {
                ViewController.ShowUngueltigeAngabenAlertView();
                return;
            }

            DataContext.Abholdaten abholdaten = freimeldung.HasAbholdaten() ? freimeldung.Abholdaten : new DataContext.Abholdaten();

            DataContext.GespeicherteKundenAbholdaten auswahl = ViewController.GetSelectedAbholanschrift();
            if (auswahl != null &&
                !(auswahl is DataContext.NeueGespeicherteKundenAbholdaten) &&
                !(auswahl is DataContext.LeereGespeicherteKundenAbholdaten))
            {
                abholdaten = DataContext.Abholdaten.FromGespeicherteAbholdaten(auswahl);
            }

            abholdaten.Kundennummer = freimeldung.Kundenstammdaten.Kundennummer;
            abholdaten.Name = firma;
            abholdaten.NameZusatz = firmaOptional ?? "";
            abholdaten.Strasse = strasse;
            abholdaten.LKZ = lkz;
            abholdaten.PLZ = plz;
            abholdaten.Ort = ort;

            freimeldung.Abholdaten = abholdaten;
            CurrentDataContext.SaveCurrentDataContext();

            ViewController.StartAbholangabenView();
        }

        /// <summary>
        /// The "new address" entry empties the fields and keeps the customer's country; any other
        /// entry fills them with its address.
        /// </summary>
        private void ZeigeAbholanschrift(DataContext.GespeicherteKundenAbholdaten abholanschrift)
        {
            if (abholanschrift is DataContext.NeueGespeicherteKundenAbholdaten)
            {
                ViewController.SetFirmaText("");
                ViewController.SetFirmaOptionalText("");
                ViewController.SetStrasseText("");
                DataContext.Freimeldung freimeldung = CurrentDataContext.CurrentFreimeldung;
                if (freimeldung != null && freimeldung.Kundenstammdaten != null)
                {
                    SetLandByLKZ(freimeldung.Kundenstammdaten.LKZ);
                }
                ViewController.SetPLZText("");
                AktualisiereOrte(null);
                ViewController.SetFocusToAbholanschriftFirmaEditTextAndShowKeyboard();
                return;
            }

            ViewController.SetFirmaText(abholanschrift.Name ?? "");
            ViewController.SetFirmaOptionalText(abholanschrift.NameZusatz ?? "");
            ViewController.SetStrasseText(abholanschrift.Strasse ?? "");
            SetLandByLKZ(abholanschrift.LKZ);
            ViewController.SetPLZText(abholanschrift.PLZ ?? "");
            AktualisiereOrte(abholanschrift.Ort);
        }

        private void SetLandByLKZ(string lkz)
        {
            if (string.IsNullOrEmpty(lkz))
            {
                return;
            }

            string land = LandPlzOrte.getLandByLKZ(lkz);
            if (land != null)
            {
                ViewController.SetSelectedLand(land);
            }
        }

        /// <summary>
        /// Looks up the places of the chosen country and the entered postcode and selects the
        /// wanted place when it is among them.
        /// </summary>
        private void AktualisiereOrte(string gewuenschterOrt)
        {
            List<string> orte = new List<string>();
            string land = ViewController.GetSelectedLand();
            string plz = Trim(ViewController.GetPLZText());

            if (!string.IsNullOrEmpty(land) && !string.IsNullOrEmpty(plz))
            {
                string lkz = LandPlzOrte.getLKZbyLand(land);
                if (!string.IsNullOrEmpty(lkz))
                {
                    orte = LandPlzOrte.getOrte(lkz, plz)
                        .Select(o => o.Ort)
                        .Where(o => !string.IsNullOrEmpty(o))
                        .Distinct()
                        .ToList();
                }
            }

            _orte = orte;
            ViewController.SetOrtAuswahlDataSource(_orte);

            if (gewuenschterOrt != null && _orte.Contains(gewuenschterOrt))
            {
                ViewController.SetSelectedOrt(gewuenschterOrt);
            }
        }

        private static string Trim(string text)
        {
            return text == null ? null : text.Trim();
        }
    }
}
