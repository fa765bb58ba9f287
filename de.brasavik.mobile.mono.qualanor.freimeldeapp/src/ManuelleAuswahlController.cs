/*
 * Sends the manual-choice screen on to one of two views: the Spulennummer button switches to
 * manual number entry and the Kunststoffspulen button to the Kunststoffspule view; InitView and
 * ReInitView do nothing.
 */
using System;

namespace de.brasavik.mobile.mono.qualanor.freimeldeapp {
    public class ManuelleAuswahlController : BaseController<IManuelleAuswahlViewController, ManuelleAuswahlTexts> {      
        public ManuelleAuswahlController(IManuelleAuswahlViewController viewController)
            : base(viewController) {
        }

        public override void InitView() { }

        public override void ReInitView() {}

        public void SpulennummerButton_Click(object sender, EventArgs e) {
            ViewController.SwitchToManuelleSpulennummerView();
        }

        public void KunststoffspulenButton_Click(object sender, EventArgs e) {
            ViewController.SwitchToKunststoffspuleView();
        }        
    }
}
