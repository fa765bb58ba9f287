/*
 * Fetch of the spool number ranges. The request sends a knownDataRevision value, and the reply,
 * read through the SOAP Body wrapper, returns an array of SpulenNummernkreis together with a new
 * dataRevision. Both revisions are plain DateTime values, so both are always serialized.
 */
using System;
using System.Xml.Serialization;

namespace de.brasavik.qualanor.freimelde_app.service.data
{
    [XmlRoot(ElementName = "getSpulenNummernkreise", Namespace = "http://freimelde-app.reelservice.example/")]
    public class getSpulenNummernkreiseRequest
    {
        /// <summary>
        /// Not nullable, so a request built with the parameterless constructor sends
        /// DateTime.MinValue rather than omitting the element.
        /// </summary>
        public DateTime knownDataRevision;

        public getSpulenNummernkreiseRequest()
        {

        }

        public getSpulenNummernkreiseRequest(DateTime knownDataRevision)
        {
            this.knownDataRevision = knownDataRevision;
        }
    }

    [XmlRoot(ElementName = "Body", Namespace = "http://schemas.xmlsoap.org/soap/envelope/")]
    [XmlType(Namespace = "http://schemas.xmlsoap.org/soap/envelope/")]
    public class getSpulenNummernkreiseResponse
    {
        [XmlElement(ElementName = "getSpulenNummernkreiseResponse", Namespace = "http://freimelde-app.reelservice.example/")]
        public getSpulenNummernkreiseResponseBody Body;
        public getSpulenNummernkreiseResponse()
        {

        }
        public getSpulenNummernkreiseResponse(getSpulenNummernkreiseResponseBody Body)
        {
            this.Body = Body;
        }
    }
    public class getSpulenNummernkreiseResponseBody
    {
        /// <summary>
        /// Null after reading when the reply has no such element; the items are read from child
        /// elements named SpulenNummernkreis.
        /// </summary>
        public SpulenNummernkreis[] SpulenNummernkreise;
        public DateTime dataRevision;

        public getSpulenNummernkreiseResponseBody()
        {

        }

        public getSpulenNummernkreiseResponseBody(SpulenNummernkreis[] SpulenNummernkreise, DateTime dataRevision)
        {
            this.SpulenNummernkreise = SpulenNummernkreise;
            this.dataRevision = dataRevision;
        }
    }
}
