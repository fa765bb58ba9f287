/*
 * Declares the Kunststoffspule screen contract: the caller supplies Artikelnummer labels, reads
 * the Anzahl entry as raw text and lets the view pick one VerwaltungsloserArtikel from a given
 * sequence.
 */
using de.brasavik.qualanor.freimelde_app.service.data;
using System;
using System.Collections;
using System.Collections.Generic;

namespace de.brasavik.mobile.mono.qualanor.freimeldeapp
{
    public enum KunststoffspuleTexts { }

    public interface IKunststoffspuleViewController : IBaseViewController<KunststoffspuleTexts>
    {

        void SetFocusToAnzahlEditTextAndShowKeyboard();

        /// <summary>
        /// Returns text, so parsing the Anzahl is left to the caller.
        /// </summary>
        String GetAnzahlEditText();

        VerwaltungsloserArtikel GetSelectedArtikel(IEnumerable<VerwaltungsloserArtikel> scanArtikel);

        void SetArtikelnummerAuswahlDataSource(IList artikelnummerLabels);

        void ShowFalscheSpulenAnzahlAlertView();
    }
}
