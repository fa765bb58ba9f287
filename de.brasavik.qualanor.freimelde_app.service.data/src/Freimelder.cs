/*
 * Contact details of the reporting person, embedded in each report submission.
 */
namespace de.brasavik.qualanor.freimelde_app.service.data
{
    public class Freimelder
    {
        public string Name { get; set; }
        public string EMail { get; set; }
        public string Telefon { get; set; }
    }
}
