/*
 * Turns scanner results into spools of the current Freimeldung and keeps the shown spool count
 * current. HandleScannerResult takes the last 10 characters as a 9-character number plus one check
 * digit. The number is accepted when either EAN128 check and the SpulenNummernkreise range check
 * pass; numbers already in the Freimeldung are skipped, and new ones are inserted first and saved.
 * Every outcome ends in restarting the ZXing reader, either after an alert is dismissed or at once
 * on success.
 */
using System;
using de.brasavik.qualanor.freimelde_app.service.data;

namespace de.brasavik.mobile.mono.qualanor.freimeldeapp {
    public class SpulenScanController : BaseController<ISpulenScanViewController, SpulenScanTexts> {  
        public SpulenScanController(ISpulenScanViewController viewController)
            : base(viewController) {
        }

        public override void InitView() { }

        public override void ReInitView() {
            if(CurrentDataContext.CurrentFreimeldung != null) {
                // Each %s in the Spulenanzahl text is replaced with the current count; the null
                // check guards only this display.
                String spulenAnzahl = getViewText(
                    SpulenScanTexts.Spulenanzahl).Replace("%s",
                    CurrentDataContext.CurrentFreimeldung.getSpulenAnzahl() + "");
                ViewController.SetSpulenAnzahl(spulenAnzahl);
            }
        }

        public void HandleScannerResult(String result) {
            DataContext.Spule newSpule = null;
            bool isDuplicate = false;
            // Results shorter than 10 characters skip all checks and end in the invalid alert, and
            // any characters before the last 10 are ignored. For "XX1234567897" the number is
            // "123456789" and the check digit is 7.
            if(result.Length >= 10) {
                String checkSpulennummer = result.Substring(result.Length - 10, 9);
                String pruefzifferText = result.Substring(result.Length - 1, 1);
                // TryParse sets the out value to 0 when parsing fails, so a non-digit last
                // character is set back to 10, which no check digit matches.
                byte pruefziffer;
                if (!Byte.TryParse(pruefzifferText, out pruefziffer))
                    pruefziffer = 10;
                String artikelnummer;
                if(QualanorPruefalgorithmen.CheckSpulennummerEAN128MTV(
                    checkSpulennummer, pruefziffer) ||
                    QualanorPruefalgorithmen
                        .CheckSpulennummerEAN128NVE(
                        checkSpulennummer, pruefziffer)
                ) {
                    // The range check also returns the article number that is stored on the new
                    // spool.
                    if (SpulenNummernkreise.CheckSpulennummer(checkSpulennummer,
                        out artikelnummer)) {
                        newSpule = new DataContext.Spule(checkSpulennummer,
                            SpulenErfassungsart.SCAN);
                        newSpule.Artikelnummer = artikelnummer;
                        // Duplicates match on Spulennummer alone, so a typed spool with the same
                        // number blocks the scan.
                        foreach(DataContext.Spule oSpule in CurrentDataContext.CurrentFreimeldung.Spulen) {
                            if(oSpule.Spulennummer != null && 
                                oSpule.Spulennummer.Equals(
                                newSpule.Spulennummer)
                            ){
                                isDuplicate = true;
                                break;
                            }
                        }
                        if(!isDuplicate) {
                            /// no realy need to insert at the beginning, but makes (manual) testing easier
                            CurrentDataContext.CurrentFreimeldung.Spulen.Insert(0, newSpule);
                            CurrentDataContext.SaveCurrentDataContext();
                        }
                    }
                }
            }
            // The alerts restart the reader only in their dismissal callback, so scanning waits
            // for the user; the success path restarts it directly.
            if(isDuplicate) {
                ViewController.RunOnUIThread(()=> {
                    ViewController.ShowSpuleBereitsErfasstAlertView(() => {
                        ViewController.RestartZXingReader();
                    });
                });
            } else if(newSpule == null) {
                ViewController.RunOnUIThread(()=> {
                    ViewController.ShowUngueltigeSpulennummerAlertView(() => {
                        ViewController.RestartZXingReader();
                    });
                });
            } else {
                // The count is read after the insert, so it includes the new spool.
                String spulenAnzahl = getViewText(SpulenScanTexts.Spulenanzahl).Replace(
                    "%s", CurrentDataContext.CurrentFreimeldung.getSpulenAnzahl() + "");
                ViewController.RunOnUIThread(()=> {
                    ViewController.SetSpulenAnzahl(spulenAnzahl);
                });
                ViewController.RestartZXingReader();
            }
        }

        public void ManuelleEingabeButton_Clicked(object sender, EventArgs e) {
            ViewController.ShowManuelleAuswahlViewFromParentView();
        }

        public void FertigButton_Clicked(object sender, EventArgs e) {
            ViewController.ReturnToParentView();
        }
    }
}
