using de.brasavik.mobile.mono.qualanor.freimeldeapp;

namespace de.brasavik.mobile.mono.qualanor.freimeldeapp
{
    public interface IFreimeldungenViewController : IBaseViewController<FreimeldungenTexts>
    {
        void SetAnzahlFreimeldungenText(string text);
        void StartFreimeldungSendenView();
    }
}
