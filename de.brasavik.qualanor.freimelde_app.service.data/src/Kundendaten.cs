/*
 * One customer's master data together with the pickup sites belonging to it.
 */
namespace de.brasavik.qualanor.freimelde_app.service.data
{
    public class Kundendaten
    {
        public Kundenstammdaten Kundenstammdaten { get; set; }
        public Abholdaten[] AbholdatenListe { get; set; }
    }
}
