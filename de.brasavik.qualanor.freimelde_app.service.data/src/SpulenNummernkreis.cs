/*
 * Number range per article; unsigned fields reject negative values from XML.
 */
namespace de.brasavik.qualanor.freimelde_app.service.data
{
    public class SpulenNummernkreis
    {
        public string Artikelnummer { get; set; }
        public uint ErsteNummer { get; set; }
        public uint LetzteNummer { get; set; }
    }
}
