using System;

namespace de.brasavik.mobile.mono.qualanor.freimeldeapp
{
    /// <summary>
    /// Base of every screen controller: holds the view controller it calls back through and gives
    /// access to the persisted state.
    /// </summary>
    public abstract class BaseController<TViewController, TTexts>
        where TViewController : IBaseViewController<TTexts>
    {
        public delegate void UIThreadRunnable();
        public delegate void ItemSelectedListener(object sender, ItemSelectedEventArgs e);

        protected BaseController(TViewController viewController)
        {
            ViewController = viewController;
        }

        protected TViewController ViewController { get; private set; }

        protected DataContext CurrentDataContext
        {
            get { return DataContext.GetCurrent(); }
        }

        protected string getViewText(TTexts id)
        {
            return ViewController.GetViewText(id);
        }

        /// <summary>
        /// Called once after the view was created.
        /// </summary>
        public abstract void InitView();

        /// <summary>
        /// Called each time the view comes to the front.
        /// </summary>
        public abstract void ReInitView();
    }
}
