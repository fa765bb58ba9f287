/*
 * Declares the ManuelleSpulennummer screen contract: the caller reads the entry as text and shows
 * the SpuleBereitsErfasst or UngueltigeSpulennummer alert, neither taking a callback.
 */
using System;

namespace de.brasavik.mobile.mono.qualanor.freimeldeapp {
    public enum ManuelleSpulennummerTexts { }

    public interface IManuelleSpulennummerViewController : IBaseViewController<ManuelleSpulennummerTexts> {
        String GetSpulennummerText();

        void ShowSpuleBereitsErfasstAlertView();

        void ShowUngueltigeSpulennummerAlertView();

        void SetFocusToSpulennummerEditTextShowKeyboard();
    }
}
