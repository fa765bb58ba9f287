/*
 * Declares the OptionaleAbholangaben screen contract: three free-text fields are read and written
 * as strings, and the SpaetesterAbholtermin is a nullable date with a settable earliest start
 * date.
 */
using System;

namespace de.brasavik.mobile.mono.qualanor.freimeldeapp {
    public enum OptionaleAbholangaben { }

    public interface IOptionaleAbholangabenViewController : IBaseViewController<OptionaleAbholangaben> {
        String GetBemerkungenEditText();

        String GetAnsprechpartnerEditText();

        String GetRufnummerEditText();

        /// <summary>
        /// Nullable, so callers must handle a missing date; the matching setter also accepts null.
        /// </summary>
        DateTime? GetSpaetesterAbholtermin();

        void SetSpaetesterAbholterminPickDateButton(DateTime? date);

        void SetBemerkungenEditText(String text);

        void SetAnsprechpartnerEditText(String text);

        void SetRufnummerEditText(String text);

        void SetAbholdatumStartDate(DateTime startDate);

        void StartSpulenUebersichtView();

        void SetFocusToBemerkungenEditTextAndShowKeyboard();
    }
}
