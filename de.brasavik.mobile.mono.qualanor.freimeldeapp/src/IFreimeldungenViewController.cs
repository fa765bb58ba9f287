/*
 * Declares a view that shows a count text and can open the send view.
 */
using de.brasavik.mobile.mono.qualanor.freimeldeapp;

namespace de.brasavik.mobile.mono.qualanor.freimeldeapp
{
    public enum FreimeldungenTexts { }

    public interface IFreimeldungenViewController : IBaseViewController<FreimeldungenTexts>
    {
        void SetAnzahlFreimeldungenText(string text);
        void StartFreimeldungSendenView();
    }
}
