using System;

namespace de.brasavik.mobile.mono.qualanor.freimeldeapp
{
    /// <summary>
    /// Shows how many reports wait in the send queue and sends them on request.
    /// </summary>
    public class FreimeldungenController : BaseController<IFreimeldungenViewController, FreimeldungenTexts>
    {
        public FreimeldungenController(IFreimeldungenViewController viewController) : base(viewController)
        {
        }

        public override void InitView()
        {
        }

        /// <summary>
        /// The count is read again on each return, since a send may have emptied the queue.
        /// </summary>
        public override void ReInitView()
        {
            ViewController.SetAnzahlFreimeldungenText(CurrentDataContext.UnsentFreimeldungen.Count.ToString());
        }

        public void SendenButton_Click(object sender, EventArgs e)
        {
            if (CurrentDataContext.UnsentFreimeldungen.Count > 0)
            {
                ViewController.StartFreimeldungSendenView();
            }
        }
    }
}
