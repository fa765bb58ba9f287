/*
 * Declares the SpulenUebersicht screen contract: it shows the Spulen count as text, opens the
 * scan, manual-selection or sending views, and asks for confirmation through alerts that call back
 * on the chosen button.
 */
using System;

namespace de.brasavik.mobile.mono.qualanor.freimeldeapp {
    public enum SpulenUebersichtTexts {
        spulenanzahl
    }

    public interface ISpulenUebersichtViewController : IBaseViewController<SpulenUebersichtTexts> {
        void SetSpulenAnzahlText(String text);

        void StartManuelleAuswahlView();

        void StartSpulenScanView();

        void StartFreimeldungSendenView();

        void ShowFreimeldungWirklichSendenAlertView(AlertViewButtonClicked senden_clicked);

        void ShowUngueltigeAnzahlSpulenAlertView();

        void ShowSpuleLoeschenAlertView(string beschreibung, AlertViewButtonClicked loeschen_clicked);
    }
}
