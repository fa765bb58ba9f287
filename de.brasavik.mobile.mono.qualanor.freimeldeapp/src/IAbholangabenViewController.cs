/*
 * Declares what a pickup-details view must offer: getters and setters for optional start and end
 * times of the MoBiDo and Fr groups, a nullable loading-help flag, the step to the optional
 * details view and an invalid-input alert.
 */
using de.brasavik.mobile.mono.qualanor.freimeldeapp;
using System;

namespace de.brasavik.mobile.mono.qualanor.freimeldeapp
{
    /// <summary>
    /// Has no members, so GetViewText has no IDs to resolve for this view.
    /// </summary>
    public enum AbholangabenTexts { }

    public interface IAbholangabenViewController : IBaseViewController<AbholangabenTexts>
    {
        void SetMoBiDoVonPickTimeButtonTime(DateTime? time);
        void SetMoBiDoBisPickTimeButtonTime(DateTime? time);
        void SetFrVonPickTimeButtonTime(DateTime? time);
        void SetFrBisPickTimeButtonTime(DateTime? time);
        
        DateTime? GetMoBiDoVonPickTimeButtonTime();
        DateTime? GetMoBiDoBisPickTimeButtonTime();
        DateTime? GetFrVonPickTimeButtonTime();
        DateTime? GetFrBisPickTimeButtonTime();

        void SetLadeHilfeVorhanden(bool? isLadeHilfeVorhanden);
        bool? GetIsLadeHilfeVorhanden();

        void StartOptionaleAbholangabenView();

        void ShowUngueltigeAngabenAlertView();
    }
}
