/*
 * Start of authentication. InitAuthenticationRequest sends one user identifier, serialized under
 * the element name InitAuthentication rather than the class name. The reply is read through
 * InitAuthenticationResponse, which maps the SOAP Body element, and its body holds a single string
 * result.
 */
using System.Xml.Serialization;

namespace de.brasavik.qualanor.freimelde_app.service.data
{
    [XmlRoot(ElementName = "InitAuthentication", Namespace = "http://freimelde-app.reelservice.example/")]
    public class InitAuthenticationRequest
    {
        public string UserIdentifier { get; set; }
        public InitAuthenticationRequest()
        {

        }
        public InitAuthenticationRequest(string UserIdentifier)
        {
            this.UserIdentifier = UserIdentifier;
        }
    }

    [XmlRoot(ElementName = "Body", Namespace = "http://schemas.xmlsoap.org/soap/envelope/")]
    [XmlType(Namespace = "http://schemas.xmlsoap.org/soap/envelope/")]
    public class InitAuthenticationResponse
    {
        /// <summary>
        /// ElementName and Namespace must match the response element the service sends;
        /// XmlSerializer skips elements it does not know, so a mismatch leaves Body null.
        /// </summary>
        [XmlElement(ElementName = "InitAuthenticationResponse", Namespace = "http://freimelde-app.reelservice.example/")]
        public InitAuthenticationResponseBody Body;
        public InitAuthenticationResponse()
        {

        }
        public InitAuthenticationResponse(InitAuthenticationResponseBody Body)
        {
            this.Body = Body;
        }
    }
    public class InitAuthenticationResponseBody
    {
        public string InitAuthenticationResult;

        public InitAuthenticationResponseBody()
        {

        }

        public InitAuthenticationResponseBody(string InitAuthenticationResult)
        {
            this.InitAuthenticationResult = InitAuthenticationResult;
        }
    }
}
