/*
 * Request and reply shapes for submitting one report. FreimeldeErfassung gathers the client ID and
 * auth value, a capture date, the reporting person, customer master data, the pickup site and an
 * array of positions, and is written as the FreimeldeErfassung element in the service namespace.
 * The reply is read through FreimeldeErfassungResponse, which maps the SOAP Body element and
 * exposes the inner response element as Body with Code, Message and Error.
 */
using System;
using System.Xml.Serialization;

namespace de.brasavik.qualanor.freimelde_app.service.data
{
    [XmlRoot(ElementName = "FreimeldeErfassung", Namespace = "http://freimelde-app.reelservice.example/")]
    public class FreimeldeErfassung
    {
        public int ClientID;
        public string FreimeldeAuth;
        /// <summary>
        /// Nullable, so a missing capture date goes out as xsi:nil rather than as DateTime.MinValue.
        /// </summary>
        public DateTime? Erfassungsdatum;

        public Freimelder Freimelder;
        public Kundenstammdaten Kundenstammdaten;
        public Abholdaten Abholdaten;
        /// <summary>
        /// XmlSerializer writes the array as a Positionen element holding one
        /// FreimeldeErfassungPosition element per entry; a null array leaves the element out, and
        /// an empty one yields an empty Positionen element.
        /// </summary>
        public FreimeldeErfassungPosition[] Positionen;

        /// <summary>
        /// Required by XmlSerializer, which creates instances through this public parameterless
        /// constructor.
        /// </summary>
        public FreimeldeErfassung()
        {

        }

        /// <summary>
        /// Each parameter shadows the field of the same name, so the this. prefix is needed on
        /// every assignment.
        /// </summary>
        public FreimeldeErfassung(int ClientID, string FreimeldeAuth, DateTime? Erfassungsdatum, Freimelder Freimelder, Kundenstammdaten Kundenstammdaten, Abholdaten Abholdaten, FreimeldeErfassungPosition[] Positionen)
        {
            this.ClientID = ClientID;
            this.FreimeldeAuth = FreimeldeAuth;
            this.Erfassungsdatum = Erfassungsdatum;
            this.Freimelder = Freimelder;
            this.Kundenstammdaten = Kundenstammdaten;
            this.Abholdaten = Abholdaten;
            this.Positionen = Positionen;
        }
    }
    public class FreimeldeErfassungPosition
    {
        public string Spulennummer { get; set; }
        public string Artikelnummer { get; set; }
        /// <summary>
        /// Plain int, so it is always written, with 0 when never set.
        /// </summary>
        public int Anzahl { get; set; }
        /// <summary>
        /// Nullable so an unknown capture method goes out as xsi:nil; a value outside the enum members
        /// cannot be serialized.
        /// </summary>
        public SpulenErfassungsart? Erfassungsart { get; set; }
    }
    [XmlRoot(ElementName = "Body", Namespace = "http://schemas.xmlsoap.org/soap/envelope/")]
    [XmlType(Namespace = "http://schemas.xmlsoap.org/soap/envelope/")]
    public class FreimeldeErfassungResponse
    {
        [XmlElement(ElementName = "FreimeldeErfassungResponse", Namespace = "http://freimelde-app.reelservice.example/")]
        public FreimeldeErfassungResponseBody Body;
        public FreimeldeErfassungResponse()
        {

        }
        public FreimeldeErfassungResponse(FreimeldeErfassungResponseBody Body)
        {
            this.Body = Body;
        }
    }
    public class FreimeldeErfassungResponseBody
    {
        public string Code;
        public string Message;
        public string Error;

        public FreimeldeErfassungResponseBody()
        {

        }

        public FreimeldeErfassungResponseBody(string Code, string Message, string Error)
        {
            this.Code = Code;
            this.Message = Message;
            this.Error = Error;
        }
    }

}
