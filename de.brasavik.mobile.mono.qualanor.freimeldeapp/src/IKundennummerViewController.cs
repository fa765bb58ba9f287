/*
 * Declares the Kundennummer screen contract: the caller fills the selection with labels and the
 * address text, reads or sets the selection as a string, starts follow-up views and toggles the
 * Freimeldung-starten button.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace de.brasavik.mobile.mono.qualanor.freimeldeapp
{
    public enum KundennummerTexts { }

    public delegate void OkClicked();

    public interface IKundennummerViewController : IBaseViewController<KundennummerTexts>
    {
        void SetKundennummerAuswahlDataSource(IList kundennummerlabels);

        void SetKundenStammdatenAnschrift(String text);

        String GetSelectedKundennummer();

        void SetSelectedKundennummer(String kundennummer);

        void StartRefreshKundendatenView();

        void StartAbholanschriftView();

        /// <summary>
        /// Takes one callback per alert button, so the caller decides what each choice does.
        /// </summary>
        void ShowKundenummerWechselnAlertView(AlertViewButtonClicked wechseln_clicked, AlertViewButtonClicked abbrechen_clicked);

        void SetFreimeldungStartenButtonEnabled();

        void SetFreimeldungStartenButtonDisabled();
    }
}
