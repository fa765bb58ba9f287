/*
 * Declares the SpulenScan screen contract: the count is shown as preformatted text, the ZXing
 * reader can be restarted, and both alerts hand a callback to the view.
 */
using System;

namespace de.brasavik.mobile.mono.qualanor.freimeldeapp {
    public enum SpulenScanTexts {
        Spulenanzahl
    }

    public interface ISpulenScanViewController : IBaseViewController<SpulenScanTexts> {
        void RestartZXingReader();

        void SetSpulenAnzahl(String text);

        void ShowSpuleBereitsErfasstAlertView(AlertViewButtonClicked ok_clicked);

        void ShowUngueltigeSpulennummerAlertView(AlertViewButtonClicked ok_clicked);

        void ShowManuelleAuswahlViewFromParentView();
    }
}
