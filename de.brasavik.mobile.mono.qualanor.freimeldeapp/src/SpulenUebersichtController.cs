using System;

namespace de.brasavik.mobile.mono.qualanor.freimeldeapp
{
    public class SpulenUebersichtController : BaseController<ISpulenUebersichtViewController, SpulenUebersichtTexts>
    {
        /// <summary>
        /// Raised after a reel is removed and on re-init so the view reloads its list from
        /// CurrentFreimeldung.Spulen.
        /// </summary>
        public event EventHandler SpulenUebersichtListDataSourceChanged;
        private void OnSpulenUebersichtListDataSourceChanged(EventArgs e)
        {
            if (SpulenUebersichtListDataSourceChanged != null)
            {
                SpulenUebersichtListDataSourceChanged(this, e);
            }
        }

        public SpulenUebersichtController(ISpulenUebersichtViewController viewController) : base(viewController)
        {
        }

        public override void InitView()
        {
        }

        /// <summary>
        /// Only refreshes when a report exists, because SpuelenanzahlChanged dereferences
        /// CurrentFreimeldung without a null check.
        /// </summary>
        public override void ReInitView()
        {
            if (CurrentDataContext.CurrentFreimeldung != null)
            {
                SpuelenanzahlChanged();
                OnSpulenUebersichtListDataSourceChanged(new EventArgs());
            }
        }

        /// <summary>
        /// Wird aufgerufen wenn sich die Anzahl der Spulen in der Freimeldung ändert
        /// </summary>
        public void SpuelenanzahlChanged()
        {
            // The view text carries a "%s" placeholder that is replaced by the reel count, so a
            // text of "%s Spulen" with three reels shows "3 Spulen".
            string anzSpulenLabel = ViewController.GetViewText(SpulenUebersichtTexts.spulenanzahl).Replace("%s", CurrentDataContext.CurrentFreimeldung.getSpulenAnzahl().ToString());
            ViewController.SetSpulenAnzahlText(anzSpulenLabel);
        }

        /// <summary>
        /// Wird aufgerufen wenn sich der in Benutzung befindliche Cell-Accessory-Button gedrückt wird
        /// </summary>
        /// <param name="sender">Das Control das das Event auslöste</param>
        /// <param name="e">Die EventArgs</param>
        public void SpulenUebersichtItem_Clicked(object sender, ListItemClickedEventArgs e)
        {
            SpuleLoeschen(e.Position);
        }

        /// <summary>
        /// Wird aufgerufen wenn sich der Manuelle-Eingabe-Button gedrückt wird
        /// </summary>
        /// <param name="sender">Das Control das das Event auslöste</param>
        /// <param name="e">Die EventArgs</param>
        public void ManuelleEingabeButton_Click(object sender, EventArgs e)
        {
            ViewController.StartManuelleAuswahlView();
        }

        /// <summary>
        /// Wird aufgerufen wenn sich der Spulen-Scannen-Button gedrückt wird
        /// </summary>
        /// <param name="sender">Das Control das das Event auslöste</param>
        /// <param name="e">Die EventArgs</param>
        public void SpulenScannenButton_Click(object sender, EventArgs e)
        {
            ViewController.StartSpulenScanView();
        }

        /// <summary>
        /// Wird aufgerufen wenn sich der Senden-Button gedrückt wird
        /// </summary>
        /// <param name="sender">Das Control das das Event auslöste</param>
        /// <param name="e">Die EventArgs</param>
        public void SendenButton_Click(object sender, EventArgs e)
        {
            // A null CurrentFreimeldung passes the count check and is skipped by the null check
            // below.
            if (CurrentDataContext.CurrentFreimeldung == null || CurrentDataContext.CurrentFreimeldung.validSpulenAnzahlForFreimeldung() == true)
            {
                if (CurrentDataContext.CurrentFreimeldung != null)
                {
                    // Sending only happens after the user confirms in the alert; the callback then
                    // saves and queues.
                    ViewController.ShowFreimeldungWirklichSendenAlertView(freimeldungWirklichSendenAlertViewSenden_Clicked);
                }
            }
            else
            {
                ViewController.ShowUngueltigeAnzahlSpulenAlertView();
            }
        }

        /// <summary>
        /// Wird aufgerufen wenn der Senden-Button im FreimeldungWirklichSendenAlert Alert angeklickt wurde
        /// </summary>
        private void freimeldungWirklichSendenAlertViewSenden_Clicked()
        {
            FreimeldungSenden();
        }

        #region Logische Methoden

        /// <summary>
        /// Führt das Senden der Freimeldung durch
        /// </summary>
        public void FreimeldungSenden()
        {
            // The context is saved before queueing so the stored state matches the report being
            // queued.
            CurrentDataContext.SaveCurrentDataContext();

            //Senden der Freimeldung einreihen
            CurrentDataContext.QueueCurrentFreimeldung();

            // Navigation happens after queueing, so the send view sees the report already in the
            // queue.
            ViewController.StartFreimeldungSendenView();
        }

        /// <summary>
        /// Löscht die aktuelle Spule in der Freimeldung
        /// </summary>
        /// <param name="position">Die Position der zu löschenden Spule innerhalb der Spulenübersicht</param>
        public void SpuleLoeschen(int position)
        {
            // A negative position means no item and is ignored; a position past the end of Spulen
            // still throws.
            if (position >= 0)
            {
                string spulenIdentifier = "";
                // The reel number is preferred as the label in the confirmation, with the article
                // number as fallback when it is null or empty.
                string spulennummer = CurrentDataContext.CurrentFreimeldung.Spulen[position].Spulennummer;
                if (!String.IsNullOrEmpty(spulennummer))
                {
                    // Falls die Spulennummer gefüllt ist, soll er diese anzeigen beim abfragen ob die Spule gelöscht werden soll
                    spulenIdentifier = spulennummer;
                }
                else
                {
                    // Ansonsten soll der Artikel angezeigt werden
                    spulenIdentifier = CurrentDataContext.CurrentFreimeldung.Spulen[position].Artikelnummer;
                }          

                // Nothing is removed until the user confirms, and the lambda uses the position
                // captured at click time.
                ViewController.ShowSpuleLoeschenAlertView(spulenIdentifier,
                                                      () => {
                                                          // The list is changed first so the listeners and the
                                                          // count label read the new state, then it is
                                                          // persisted.
                                                          CurrentDataContext.CurrentFreimeldung.Spulen.RemoveAt(position);
                                                          OnSpulenUebersichtListDataSourceChanged(new EventArgs());
                                                          SpuelenanzahlChanged();
                                                          CurrentDataContext.SaveCurrentDataContext();
                                                      }
                    );
            }

        }

        #endregion Logische Methoden
    }
    
}
