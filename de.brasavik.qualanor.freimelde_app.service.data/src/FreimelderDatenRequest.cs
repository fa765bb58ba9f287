/*
 * Lookup of the reporter's stored data. FreimelderDatenRequest sends the client ID, auth value,
 * user identifier and an optional timestamp as the FreimelderDatenRequest element in the service
 * namespace. The reply is read through FreimelderDatenResponse, which maps the SOAP Body element,
 * and its body carries Code, Message, Error and a FreimelderDaten tree of customers and their
 * pickup sites.
 */
using System;
using System.Xml.Serialization;

namespace de.brasavik.qualanor.freimelde_app.service.data
{
    [XmlRoot(ElementName = "FreimelderDatenRequest", Namespace = "http://freimelde-app.reelservice.example/")]
    public class FreimelderDatenRequest
    {
        /// <summary>
        /// An int field is always written, so an unset ID goes out as 0 rather than being left out.
        /// </summary>
        public int ClientID;
        public string FreimeldeAuth;
        public string UserIdentifier;
        /// <summary>
        /// Nullable, so the element goes out as xsi:nil when no timestamp is set.
        /// </summary>
        public DateTime? Timestamp;
        /// <summary>
        /// Kept for XmlSerializer, which cannot build the type without a public parameterless
        /// constructor.
        /// </summary>
        public FreimelderDatenRequest()
        {

        }
        public FreimelderDatenRequest(int ClientID, string FreimeldeAuth, string UserIdentifier, DateTime? Timestamp)
        {
            this.ClientID = ClientID;
            this.FreimeldeAuth = FreimeldeAuth;
            this.UserIdentifier = UserIdentifier;
            this.Timestamp = Timestamp;
        }
    }

    [XmlRoot(ElementName = "Body", Namespace = "http://schemas.xmlsoap.org/soap/envelope/")]
    [XmlType(Namespace = "http://schemas.xmlsoap.org/soap/envelope/")]
    public class FreimelderDatenResponse
    {
        [XmlElement(ElementName = "FreimelderDatenResponse", Namespace = "http://freimelde-app.reelservice.example/")]
        public FreimelderDatenResponseBody Body;
        public FreimelderDatenResponse()
        {

        }
        public FreimelderDatenResponse(FreimelderDatenResponseBody Body)
        {
            this.Body = Body;
        }
    }
    public class FreimelderDatenResponseBody
    {
        public string Code;
        public string Message;
        public FreimelderDaten Data;
        public string Error;

        public FreimelderDatenResponseBody()
        {

        }

        public FreimelderDatenResponseBody(string Code, string Message, FreimelderDaten Data, string Error)
        {
            this.Code = Code;
            this.Message = Message;
            this.Data = Data;
            this.Error = Error;
        }
    }
}
