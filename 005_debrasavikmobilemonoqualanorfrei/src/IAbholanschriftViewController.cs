using de.brasavik.mobile.mono.qualanor.freimeldeapp;
using System.Collections.Generic;

namespace de.brasavik.mobile.mono.qualanor.freimeldeapp
{
    public delegate void AlertViewButtonClicked();

    public enum AbholanschriftTexts
    {
        NeueGespeicherteKundenAbholdatenLabel
    }

    public interface IAbholanschriftViewController : IBaseViewController<AbholanschriftTexts>
    {
        void SetFocusToAbholanschriftFirmaEditTextAndShowKeyboard();

        void SetAbholanschriftAuswahlDataSource(List<DataContext.GespeicherteKundenAbholdaten> list);
        void SetLandAuswahlDataSource(List<string> list);
        void SetOrtAuswahlDataSource(List<string> list);

        DataContext.GespeicherteKundenAbholdaten GetSelectedAbholanschrift();
        void SetSelectedAbholanschrift(DataContext.GespeicherteKundenAbholdaten item);
        string GetFirmaText();
        void SetFirmaText(string p);
        string GetFirmaOptionalText();
        void SetFirmaOptionalText(string p);
        string GetStrasseText();
        void SetStrasseText(string p);
        string GetSelectedLand();
        void SetSelectedLand(string land);
        string GetPLZText();
        void SetPLZText(string p);
        string GetSelectedOrt();
        void SetSelectedOrt(string p);

        void ShowUngueltigePlzAlertView();
        void ShowUngueltigeAngabenAlertView();

        void StartAbholangabenView();
    }
}
