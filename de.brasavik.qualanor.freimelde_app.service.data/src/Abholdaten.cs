using System;

namespace de.brasavik.qualanor.freimelde_app.service.data
{
    /// <summary>
    /// Pickup site for a report; every field is optional on the wire, and the nullable DateTime
    /// values go out as empty xsi:nil elements when unset instead of as a default date.
    /// </summary>
    public class Abholdaten
    {
        public string Name { get; set; }
        public string NameZusatz { get; set; }
        public string Strasse { get; set; }
        public string LKZ { get; set; }
        public string PLZ { get; set; }
        public string Ort { get; set; }
        public string Bemerkung { get; set; }
        public string Ansprechpartner { get; set; }
        public string Telefon { get; set; }
        public bool? IstLadehilfeVorhanden { get; set; }
        public DateTime? Zeit_Mo_Do_von { get; set; }
        public DateTime? Zeit_Mo_Do_bis { get; set; }
        public DateTime? Zeit_Fr_von { get; set; }
        public DateTime? Zeit_Fr_bis { get; set; }
        public DateTime? SpaetesterTermin { get; set; }
    }
}
