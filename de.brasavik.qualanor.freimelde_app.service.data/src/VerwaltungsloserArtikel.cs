/*
 * Article number with its description, as listed in getVerwaltungsloseArtikel replies.
 */
namespace de.brasavik.qualanor.freimelde_app.service.data
{
    public class VerwaltungsloserArtikel
    {
        public string Artikelnummer { get; set; }
        public string Bezeichnung { get; set; }
    }
}
