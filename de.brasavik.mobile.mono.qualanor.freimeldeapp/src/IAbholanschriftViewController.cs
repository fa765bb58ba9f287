/*
 * Declares what a pickup-address view must offer: selection lists for saved addresses, countries
 * and places, a getter and setter for each address field, keyboard focus, two alerts and the step
 * to the pickup-details view.
 */
using de.brasavik.mobile.mono.qualanor.freimeldeapp;
using System.Collections.Generic;

namespace de.brasavik.mobile.mono.qualanor.freimeldeapp
{
    /// <summary>
    /// A parameterless callback for alert buttons; the interface below does not use it.
    /// </summary>
    public delegate void AlertViewButtonClicked();

    public enum AbholanschriftTexts
    {
        NeueGespeicherteKundenAbholdatenLabel
    }

    public interface IAbholanschriftViewController : IBaseViewController<AbholanschriftTexts>
    {
        void SetFocusToAbholanschriftFirmaEditTextAndShowKeyboard();

        /// <summary>
        /// Saved addresses are DataContext.GespeicherteKundenAbholdaten items, while countries and
        /// places are plain strings.
        /// </summary>
        void SetAbholanschriftAuswahlDataSource(List<DataContext.GespeicherteKundenAbholdaten> list);
        void SetLandAuswahlDataSource(List<string> list);
        void SetOrtAuswahlDataSource(List<string> list);

        DataContext.GespeicherteKundenAbholdaten GetSelectedAbholanschrift();
        void SetSelectedAbholanschrift(DataContext.GespeicherteKundenAbholdaten item);
        string GetFirmaText();
        void SetFirmaText(string firma);
        string GetFirmaOptionalText();
        void SetFirmaOptionalText(string firmaOptional);
        string GetStrasseText();
        void SetStrasseText(string strasse);
        string GetSelectedLand();
        void SetSelectedLand(string land);
        string GetPLZText();
        void SetPLZText(string plz);
        string GetSelectedOrt();
        void SetSelectedOrt(string ort);

        /// <summary>
        /// There are two separate alerts: one for an invalid postal code and one for any other
        /// invalid input.
        /// </summary>
        void ShowUngueltigePlzAlertView();
        void ShowUngueltigeAngabenAlertView();

        void StartAbholangabenView();
    }
}
