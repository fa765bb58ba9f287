/*
 * Adds a typed spool number to the current Freimeldung. The save handler reads the text and checks
 * it against SpulenNummernkreise, which also yields the article number. If the Freimeldung already
 * holds that number it is skipped; otherwise it is inserted first and the data context is saved.
 * The outcome then picks the view: a duplicate alert, an invalid-number alert, or a return to the
 * parent view.
 */
using System;
using de.brasavik.qualanor.freimelde_app.service.data;

namespace de.brasavik.mobile.mono.qualanor.freimeldeapp {
    public class ManuelleSpulennummerController : BaseController<IManuelleSpulennummerViewController, ManuelleSpulennummerTexts> {        
        public ManuelleSpulennummerController(IManuelleSpulennummerViewController viewController)
            : base(viewController) {
        }

        public override void InitView() {}

        public override void ReInitView() {
            ViewController.SetFocusToSpulennummerEditTextShowKeyboard();
        }

        public void SpulennummerSpeichernButton_Click(object sender, EventArgs e) {
            DataContext.Spule newSpule = null;
            bool isDuplicate = false;
            String checkSpulennummerValue = ViewController.GetSpulennummerText();
            String artikelnummer;
            // Text that is null or shorter than 9 characters never reaches the range check; it
            // leaves newSpule null and ends in the invalid-number alert. Unlike the scan path, the
            // whole entry is checked, not a 9-character slice.
            if(checkSpulennummerValue != null &&
                checkSpulennummerValue.Length >= 9 &&
                SpulenNummernkreise.CheckSpulennummer(checkSpulennummerValue, out artikelnummer)
            ) {
                newSpule = new DataContext.Spule(checkSpulennummerValue, SpulenErfassungsart.EINGABE);
                newSpule.Artikelnummer = artikelnummer;
                // Duplicates are matched on Spulennummer alone, so a scanned spool with the same
                // number blocks a typed one.
                foreach(DataContext.Spule oSpule in CurrentDataContext.CurrentFreimeldung.Spulen) {
                    if(oSpule.Spulennummer != null && 
                        oSpule.Spulennummer.Equals(newSpule.Spulennummer)
                    ) {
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
            // isDuplicate is tested first because a duplicate still leaves newSpule set, though it
            // was never inserted.
            if(isDuplicate) {
                ViewController.ShowSpuleBereitsErfasstAlertView();         
            } else if(newSpule == null) {                
                ViewController.ShowUngueltigeSpulennummerAlertView();
            } else {                      
                ViewController.ReturnToParentView();
            }            
        }        
    }
}
