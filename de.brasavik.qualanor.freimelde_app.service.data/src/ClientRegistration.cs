/*
 * Data shapes for the client registration call. ClientRegistration is written as the request
 * element in the service namespace. The reply is read through ClientRegistrationResponse, which
 * stands for the SOAP Body element and holds the inner ClientRegistrationResponse element as its
 * Body field; that body carries Code, Message, Error and a ClientID.
 */
using System.Xml.Serialization;

namespace de.brasavik.qualanor.freimelde_app.service.data
{
    [XmlRoot(ElementName = "ClientRegistration", Namespace = "http://freimelde-app.reelservice.example/")]
    public class ClientRegistration
    {
        public string RegistrationTicket;
        public string RegistrationAuth;
        public string ClientVersion;
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create the object when
        /// reading XML.
        /// </summary>
        public ClientRegistration()
        {

        }
        public ClientRegistration(string RegistrationTicket, string RegistrationAuth, string ClientVersion)
        {
            this.RegistrationTicket = RegistrationTicket;
            this.RegistrationAuth = RegistrationAuth;
            this.ClientVersion = ClientVersion;
        }
    }

    [XmlRoot(ElementName = "Body", Namespace = "http://schemas.xmlsoap.org/soap/envelope/")]
    [XmlType(Namespace = "http://schemas.xmlsoap.org/soap/envelope/")]
    public class ClientRegistrationResponse
    {
        [XmlElement(ElementName = "ClientRegistrationResponse", Namespace = "http://freimelde-app.reelservice.example/")]
        public ClientRegistrationResponseBody Body;
        public ClientRegistrationResponse()
        {

        }
        public ClientRegistrationResponse(ClientRegistrationResponseBody Body)
        {
            this.Body = Body;
        }
    }
    public class ClientRegistrationResponseBody
    {
        public string Code;
        public string Message;
        public string Error;
        /// <summary>
        /// Arrives as a string, while FreimeldeErfassung and FreimelderDatenRequest take ClientID
        /// as an int, so a caller must parse it before reusing it.
        /// </summary>
        public string ClientID;

        public ClientRegistrationResponseBody()
        {

        }

        public ClientRegistrationResponseBody(string Code, string Message, string Error, string ClientID)
        {
            this.Code = Code;
            this.Message = Message;
            this.Error = Error;
            this.ClientID = ClientID;
        }
    }
}
