/*
 * Reporter profile returned in FreimelderDatenResponseBody, with its customers in
 * KundendatenListe.
 */
namespace de.brasavik.qualanor.freimelde_app.service.data
{
    public class FreimelderDaten
    {
        public string EMail { get; set; }
        public string Name { get; set; }
        public string Telefon { get; set; }
        public Kundendaten[] KundendatenListe { get; set; }
    }
}
