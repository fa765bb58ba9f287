using System;
using System.Collections.Generic;

namespace de.brasavik.mobile.mono.qualanor.freimeldeapp
{
    /// <summary>
    /// Customer number choice: shows the customer's address and starts a report for the chosen
    /// customer; switching the customer of a running report needs a confirmation.
    /// </summary>
    public class KundennummerController : BaseController<IKundennummerViewController, KundennummerTexts>
    {
        /// <summary>
        /// The number whose address the screen shows: a refilled list keeps it, and a selection
        /// event for it changes nothing.
        /// </summary>
        private string _angezeigteKundennummer;

        public KundennummerController(IKundennummerViewController viewController) : base(viewController)
        {
        }

        public override void InitView()
        {
            InitKundennummerAuswahl();
        }

        /// <summary>
        /// The list is filled again on each return, since the refresh view may have changed the
        /// customer data.
        /// </summary>
        public override void ReInitView()
        {
            InitKundennummerAuswahl();
        }

        /// <summary>
        /// Reads the spinner's current selection instead of the event's position, since the
        /// activity also calls it by hand with plain EventArgs.
        /// </summary>
        public void KundennummerSpinner_ItemSelected(object sender, EventArgs e)
        {
            DataContext.Kundenstammdaten kunde = FindeKunde(ViewController.GetSelectedKundennummer());

            if (kunde == null)
            {
                ZeigeKunde(null);
                return;
            }

            if (kunde.Kundennummer == _angezeigteKundennummer)
            {
                return;
            }

            if (IsAndererKunde(kunde))
            {
                ZeigeKundennummerWechselnAlertView(kunde);
                return;
            }

            ZeigeKunde(kunde);
        }

        /// <summary>
        /// A running report of the selected customer is continued; without a report a new one is
        /// started. A report of another customer (its switch alert was dismissed) asks again.
        /// </summary>
        public void FreimeldungStartenButton_Click(object sender, EventArgs e)
        {
            DataContext.Kundenstammdaten kunde = FindeKunde(ViewController.GetSelectedKundennummer());
            if (kunde == null)
            {
                ZeigeKunde(null);
                return;
            }

            if (IsAndererKunde(kunde))
            {
                ZeigeKundennummerWechselnAlertView(kunde);
                return;
            }

            if (CurrentDataContext.CurrentFreimeldung == null)
            {
                StarteFreimeldung(kunde);
            }

            ViewController.StartAbholanschriftView();
        }

        public void DatenAktualisierenButton_Click(object sender, EventArgs e)
        {
            ViewController.StartRefreshKundendatenView();
        }

        private bool IsAndererKunde(DataContext.Kundenstammdaten kunde)
        {
            return CurrentDataContext.CurrentFreimeldung != null &&
                GetKundennummer(CurrentDataContext.CurrentFreimeldung) != kunde.Kundennummer;
        }

        private void ZeigeKundennummerWechselnAlertView(DataContext.Kundenstammdaten kunde)
        {
            string freimeldungKundennummer = GetKundennummer(CurrentDataContext.CurrentFreimeldung);
            ViewController.ShowKundenummerWechselnAlertView(
                () => KundennummerWechseln(kunde),
                () => KundennummerWechselnAbbrechen(freimeldungKundennummer));
        }

        /// <summary>
        /// Selects, in this order, the running report's customer, the number shown before, or the
        /// first one of the list.
        /// </summary>
        private void InitKundennummerAuswahl()
        {
            List<string> kundennummern = new List<string>();
            foreach (DataContext.Kundenstammdaten kunde in CurrentDataContext.KundenstammdatenListe)
            {
                if (kunde != null && !string.IsNullOrEmpty(kunde.Kundennummer) && !kundennummern.Contains(kunde.Kundennummer))
                {
                    kundennummern.Add(kunde.Kundennummer);
                }
            }

            ViewController.SetKundennummerAuswahlDataSource(kundennummern);

            string auswahl = null;
            string freimeldungKundennummer = GetKundennummer(CurrentDataContext.CurrentFreimeldung);
            if (freimeldungKundennummer != null && kundennummern.Contains(freimeldungKundennummer))
            {
                auswahl = freimeldungKundennummer;
            }
            else if (_angezeigteKundennummer != null && kundennummern.Contains(_angezeigteKundennummer))
            {
                auswahl = _angezeigteKundennummer;
            }
            else if (kundennummern.Count > 0)
            {
                auswahl = kundennummern[0];
            }

            if (auswahl != null)
            {
                ViewController.SetSelectedKundennummer(auswahl);
            }

            ZeigeKunde(FindeKunde(auswahl));
        }

        /// <summary>
        /// The running report is replaced by a new one for the chosen customer.
        /// </summary>
        private void KundennummerWechseln(DataContext.Kundenstammdaten kunde)
        {
            StarteFreimeldung(kunde);
            ZeigeKunde(kunde);
        }

        private void KundennummerWechselnAbbrechen(string freimeldungKundennummer)
        {
            DataContext.Kundenstammdaten kunde = FindeKunde(freimeldungKundennummer);
            if (kunde != null)
            {
                ViewController.SetSelectedKundennummer(kunde.Kundennummer);
            }
            // Without the report's customer in the list nothing valid is selected, so the start
            // button stays disabled.
            ZeigeKunde(kunde);
        }

        private void StarteFreimeldung(DataContext.Kundenstammdaten kunde)
        {
            DataContext.Freimeldung freimeldung = new DataContext.Freimeldung();
            freimeldung.Freimelder = CurrentDataContext.CurrentFreimelder.Clone();
            freimeldung.Kundenstammdaten = kunde.Clone();

            CurrentDataContext.CurrentFreimeldung = freimeldung;
            CurrentDataContext.SaveCurrentDataContext();
        }

        /// <summary>
        /// Null clears the address and disables the start button.
        /// </summary>
        private void ZeigeKunde(DataContext.Kundenstammdaten kunde)
        {
            if (kunde == null)
            {
                ViewController.SetKundenStammdatenAnschrift("");
                ViewController.SetFreimeldungStartenButtonDisabled();
                return;
            }

            _angezeigteKundennummer = kunde.Kundennummer;
            ViewController.SetKundenStammdatenAnschrift(GetAnschriftText(kunde));
            ViewController.SetFreimeldungStartenButtonEnabled();
        }

        private DataContext.Kundenstammdaten FindeKunde(string kundennummer)
        {
            if (string.IsNullOrEmpty(kundennummer))
            {
                return null;
            }

            foreach (DataContext.Kundenstammdaten kunde in CurrentDataContext.KundenstammdatenListe)
            {
                if (kunde != null && string.Equals(kunde.Kundennummer, kundennummer))
                {
                    return kunde;
                }
            }

            return null;
        }

        private static string GetKundennummer(DataContext.Freimeldung freimeldung)
        {
            if (freimeldung == null || freimeldung.Kundenstammdaten == null)
            {
                return null;
            }

            return freimeldung.Kundenstammdaten.Kundennummer;
        }

        /// <summary>
        /// One line each for name, name addition, street, street addition and place; empty parts
        /// are left out.
        /// </summary>
        private static string GetAnschriftText(DataContext.Kundenstammdaten kunde)
        {
            List<string> zeilen = new List<string>();
            AddZeile(zeilen, kunde.Name);
            AddZeile(zeilen, kunde.NameZusatz);
            AddZeile(zeilen, kunde.Strasse);
            AddZeile(zeilen, kunde.StrassenZusatz);

            string ort = ((kunde.PLZ ?? "") + " " + (kunde.Ort ?? "")).Trim();
            if (!string.IsNullOrWhiteSpace(kunde.LKZ) && ort.Length > 0)
            {
                ort = kunde.LKZ.Trim() + "-" + ort;
            }
            AddZeile(zeilen, ort);

            return string.Join("\n", zeilen);
        }

        private static void AddZeile(List<string> zeilen, string zeile)
        {
            if (!string.IsNullOrWhiteSpace(zeile))
            {
                zeilen.Add(zeile.Trim());
            }
        }
    }
}
