using System;
using de.brasavik.qualanor.freimelde_app.service.data;

namespace de.brasavik.mobile.mono.qualanor.freimeldeapp {
    /// <summary>
    /// Adds plastic reels to the current report: an article without reel numbers and a count.
    /// </summary>
    public class KunststoffspuleController : BaseController<IKunststoffspuleViewController, KunststoffspuleTexts> {
        public KunststoffspuleController(IKunststoffspuleViewController viewController)
            : base(viewController) {
        }

        /// <summary>
        /// The labels are in the order of the article list, which GetSelectedArtikel indexes into.
        /// </summary>
        public override void InitView() {
            ViewController.SetArtikelnummerAuswahlDataSource(
                VerwaltungsloseArtikel.GetLocal().List.ConvertAll(artikel => artikel.Bezeichnung));
        }

        public override void ReInitView() {
            ViewController.SetFocusToAnzahlEditTextAndShowKeyboard();
        }

        public void ArtikelnummerAuswahlSpinner_ItemSelected(object sender, EventArgs e) {
            ViewController.SetFocusToAnzahlEditTextAndShowKeyboard();
        }

        public void KunststoffspuleSpeichernButton_Click(object sender, EventArgs e) {
            int anzahl;
            if(!int.TryParse(ViewController.GetAnzahlEditText(), out anzahl) || anzahl < 1) {
                ViewController.ShowFalscheSpulenAnzahlAlertView();
                return;
            }
            VerwaltungsloserArtikel artikel = ViewController.GetSelectedArtikel(VerwaltungsloseArtikel.GetLocal().List);
            // At the top, like the other entry screens insert.
            CurrentDataContext.CurrentFreimeldung.Spulen.Insert(0, new DataContext.Spule(artikel.Artikelnummer, anzahl));
            CurrentDataContext.SaveCurrentDataContext();
            ViewController.ReturnToParentView();
        }
    }
}
