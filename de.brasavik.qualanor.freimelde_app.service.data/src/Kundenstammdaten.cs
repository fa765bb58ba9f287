/*
 * Customer master record with number, name and address. It is sent inside each report and also
 * received in the reporter profile lists.
 */
namespace de.brasavik.qualanor.freimelde_app.service.data
{
    public class Kundenstammdaten
    {
        public string Kundennummer { get; set; }
        public string Name { get; set; }
        public string NameZusatz { get; set; }
        public string Strasse { get; set; }
        public string StrasseZusatz { get; set; }
        public string LKZ { get; set; }
        public string PLZ { get; set; }
        public string Ort { get; set; }
    }
}
