using System;
using System.Collections.Generic;
using de.brasavik.qualanor.freimelde_app.service.data;

namespace de.brasavik.mobile.mono.qualanor.freimeldeapp {
    /// <summary>
    /// Adds plastic reels to the current report: an article without reel numbers and a count.
    /// </summary>
    public class KunststoffspuleController : BaseController<IKunststoffspuleViewController, KunststoffspuleTexts> {
        /// <summary>
        /// Same items in the same order as the spinner labels; GetSelectedArtikel indexes into it.
        /// </summary>
        private List<VerwaltungsloserArtikel> _artikel = new List<VerwaltungsloserArtikel>();

        public KunststoffspuleController(IKunststoffspuleViewController viewController)
            : base(viewController) {
        }

        public override void InitView() {
            _artikel = new List<VerwaltungsloserArtikel>(VerwaltungsloseArtikel.GetLocal().List);
            List<string> artikelnummerLabels = new List<string>();
            foreach(VerwaltungsloserArtikel artikel in _artikel) {
                // The description is the article's display text; the number stands in when it is
                // empty.
                artikelnummerLabels.Add(string.IsNullOrEmpty(artikel.Bezeichnung) ?
                    artikel.Artikelnummer : artikel.Bezeichnung);
            }
            ViewController.SetArtikelnummerAuswahlDataSource(artikelnummerLabels);
        }

        public override void ReInitView() {
            ViewController.SetFocusToAnzahlEditTextAndShowKeyboard();
        }

        public void ArtikelnummerAuswahlSpinner_ItemSelected(object sender, EventArgs e) {
            ViewController.SetFocusToAnzahlEditTextAndShowKeyboard();
        }

        public void KunststoffspuleSpeichernButton_Click(object sender, EventArgs e) {
            int anzahl;
            String anzahlText = ViewController.GetAnzahlEditText();
            if(anzahlText == null ||
                !int.TryParse(anzahlText.Trim(), out anzahl) ||
                anzahl < 1
            ) {
                ViewController.ShowFalscheSpulenAnzahlAlertView();
                return;
            }
            // Without articles nothing can be selected, and the view cannot index into an empty
            // list.
            if(_artikel.Count == 0 || CurrentDataContext.CurrentFreimeldung == null) {
                return;
            }
            VerwaltungsloserArtikel artikel = ViewController.GetSelectedArtikel(_artikel);
            if(artikel == null) {
                return;
            }
            // At the top, like the other entry screens insert.
            CurrentDataContext.CurrentFreimeldung.Spulen.Insert(0,
                new DataContext.Spule(artikel.Artikelnummer, anzahl));
            CurrentDataContext.SaveCurrentDataContext();
            ViewController.ReturnToParentView();
        }
    }
}
