/*
 * Declares the base view-controller contracts for running work on the UI thread, running it after
 * a delay and navigating back. A generic variant adds lookup of view texts by enum ID.
 */
namespace de.brasavik.mobile.mono.qualanor.freimeldeapp
{
    public interface IBaseViewController
    {
        void RunOnUIThread(BaseController<IFreimeldungSendenViewController, FreimeldungSendenTexts>.UIThreadRunnable runnable);
        void RunDelayed(BaseController<IFreimeldungSendenViewController, FreimeldungSendenTexts>.UIThreadRunnable runnable, int delay = 0);
        void ReturnToParentView();
    }

    public interface IBaseViewController<TextsEnumType> : IBaseViewController
    {
        string GetViewText(TextsEnumType id);
    }
}
