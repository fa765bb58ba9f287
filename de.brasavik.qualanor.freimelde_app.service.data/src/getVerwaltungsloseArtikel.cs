/*
 * Fetch of the articles listed as VerwaltungsloserArtikel. The request sends a knownDataRevision
 * value, and the reply, read through the SOAP Body wrapper, returns the article array with a new
 * dataRevision. The shape mirrors the spool number range call.
 */
using System;
using System.Xml.Serialization;
namespace de.brasavik.qualanor.freimelde_app.service.data
{
    [XmlRoot(ElementName = "getVerwaltungsloseArtikel", Namespace = "http://freimelde-app.reelservice.example/")]
    public class getVerwaltungsloseArtikelRequest
    {
        /// <summary>
        /// A DateTime value type is always written; without an explicit value it goes out as
        /// DateTime.MinValue.
        /// </summary>
        public DateTime knownDataRevision;

        public getVerwaltungsloseArtikelRequest()
        {

        }

        public getVerwaltungsloseArtikelRequest(DateTime knownDataRevision)
        {
            this.knownDataRevision = knownDataRevision;
        }
    }

    [XmlRoot(ElementName = "Body", Namespace = "http://schemas.xmlsoap.org/soap/envelope/")]
    [XmlType(Namespace = "http://schemas.xmlsoap.org/soap/envelope/")]
    public class getVerwaltungsloseArtikelResponse
    {
        [XmlElement(ElementName = "getVerwaltungsloseArtikelResponse", Namespace = "http://freimelde-app.reelservice.example/")]
        public getVerwaltungsloseArtikelResponseBody Body;
        public getVerwaltungsloseArtikelResponse()
        {

        }
        public getVerwaltungsloseArtikelResponse(getVerwaltungsloseArtikelResponseBody Body)
        {
            this.Body = Body;
        }
    }
    public class getVerwaltungsloseArtikelResponseBody
    {
        /// <summary>
        /// The field shares its name with its item type, so the XML has a VerwaltungsloserArtikel
        /// wrapper element holding VerwaltungsloserArtikel items.
        /// </summary>
        public VerwaltungsloserArtikel[] VerwaltungsloserArtikel;
        public DateTime dataRevision;

        public getVerwaltungsloseArtikelResponseBody()
        {

        }

        public getVerwaltungsloseArtikelResponseBody(VerwaltungsloserArtikel[] VerwaltungsloserArtikel, DateTime dataRevision)
        {
            this.VerwaltungsloserArtikel = VerwaltungsloserArtikel;
            this.dataRevision = dataRevision;
        }
    }
}
