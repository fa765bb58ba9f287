/*
 * Spool capture method, serialized by member name, so renames alter the XML.
 */
namespace de.brasavik.qualanor.freimelde_app.service.data
{
    public enum SpulenErfassungsart
    {
        EINGABE = 0,
        EINGABEmPZ = 1,
        SCAN = 2,
        Artikelscan = 3,
    }
}
