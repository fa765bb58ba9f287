/*
 * Declares a screen contract whose only actions switch to the ManuelleSpulennummer view or the
 * Kunststoffspule view.
 */
namespace de.brasavik.mobile.mono.qualanor.freimeldeapp {
    public enum ManuelleAuswahlTexts { }

    public interface IManuelleAuswahlViewController : IBaseViewController<ManuelleAuswahlTexts> {
        void SwitchToManuelleSpulennummerView();

        void SwitchToKunststoffspuleView();
    }
}
