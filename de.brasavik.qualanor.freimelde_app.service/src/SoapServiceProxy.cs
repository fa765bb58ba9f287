/*
 * Base for SOAP proxies built on HttpWebRequest. BeginSoapRequest serializes a request object into
 * a SOAP envelope (CreateSoapEnvelope) and opens a POST carrying the SOAPAction header
 * (CreateWebRequest). It then writes the envelope on the calling thread
 * (InsertSoapEnvelopeIntoWebRequest) and starts waiting for the response. A static weak table
 * links each returned IAsyncResult to its HttpWebRequest, which is how EndSoapRequest later finds
 * the request, ends it and deserializes the reply. The event-args classes and delegates below
 * carry the values each client operation yields, plus the exception, cancelled flag and user state
 * of AsyncCompletedEventArgs.
 */
using System;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace de.brasavik.qualanor.freimelde_app.service
{
	/// <summary>
	/// Subclasses set Url, and every request goes to it.
	/// </summary>
	public class SoapServiceProxy
	{
		/// <summary>
		/// The request each started call belongs to, so that EndSoapRequest ends that request.
		/// </summary>
		private static readonly ConditionalWeakTable<IAsyncResult, HttpWebRequest> _webRequests = new ConditionalWeakTable<IAsyncResult, HttpWebRequest>();

		/// <summary>
		/// Starts an asynchronous SOAP POST to Url. The body is serialized and fully written to the
		/// request stream before BeginGetResponse, so only the response wait is asynchronous. The
		/// callback, if any, is called once the response has arrived; completion can also be
		/// observed through the returned IAsyncResult.
		/// </summary>
		protected IAsyncResult BeginSoapRequest(string action, object req, object asyncState, AsyncCallback callback = null)
		{
			// Serializing first means a body the XmlSerializer cannot handle throws before any
			// connection is opened.
			XmlDocument xml = CreateSoapEnvelope(req);
			HttpWebRequest webRequest = CreateWebRequest(this.Url, action);
			// GetRequestStream inside this call connects and writes on the calling thread, so
			// connection failures throw from BeginSoapRequest rather than from EndSoapRequest.
			InsertSoapEnvelopeIntoWebRequest(xml, webRequest);

			// The callback can run before BeginGetResponse returns, so it records the request too.
			IAsyncResult asyncResult = webRequest.BeginGetResponse(callback == null ? null : new AsyncCallback(ar =>
			{
				// Recording twice is harmless: AddOrUpdate with the same key and the same request
				// leaves one entry.
				_webRequests.AddOrUpdate(ar, webRequest);
				callback(ar);
			}), asyncState);
			// ConditionalWeakTable keeps an entry only while its IAsyncResult is reachable, so
			// abandoned calls need no cleanup. Being static, the table is shared by all proxy
			// instances.
			_webRequests.AddOrUpdate(asyncResult, webRequest);
			return asyncResult;
		}

		/// <summary>
		/// T is the response type, not the envelope. asyncResult must come from BeginSoapRequest,
		/// otherwise TryGetValue leaves webRequest null.
		/// </summary>
		protected T EndSoapRequest<T>(IAsyncResult asyncResult)
		{
			HttpWebRequest webRequest;
			_webRequests.TryGetValue(asyncResult, out webRequest);
			// A non-success HTTP status makes EndGetResponse throw WebException, so such replies
			// never reach the deserializer. The usings dispose the response and its stream even if
			// deserialization throws.
			using (WebResponse webResponse = webRequest.EndGetResponse(asyncResult))
			{
				using (StreamReader sr = new StreamReader(webResponse.GetResponseStream()))
				{
					// Only body is returned, so an envelope without Body gives null to the caller.
					var serializer = new XmlSerializer(typeof(SOAPEnvelope<T>));
					return ((SOAPEnvelope<T>)serializer.Deserialize(sr)).body;
				}
			}
		}

		/// <summary>
		/// Builds but does not send the request, adding action verbatim as the SOAPAction header.
		/// </summary>
		protected HttpWebRequest CreateWebRequest(string url, string action)
		{
			HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);
			webRequest.Headers.Add("SOAPAction", action);
			webRequest.ContentType = "text/xml;charset=\"utf-8\"";
			webRequest.Accept = "text/xml";
			webRequest.Method = "POST";
			return webRequest;
		}

		protected XmlDocument CreateSoapEnvelope(object bodyObject = null)
		{
			// With no bodyObject, this stays empty and the Body element is sent empty.
			string bodyxml = "";
			if (bodyObject != null)
			{
				// Serializing with one empty prefix/namespace pair suppresses the xmlns:xsi and
				// xmlns:xsd declarations XmlSerializer would otherwise put on the fragment's root.
				XmlSerializerNamespaces nsNone = new XmlSerializerNamespaces(new XmlQualifiedName[] { XmlQualifiedName.Empty });
				var serializer = new XmlSerializer(bodyObject.GetType());
				// The declaration is omitted because the fragment is spliced inside s:Body, where
				// a second XML declaration would make LoadXml fail.
				var writerSettings = new XmlWriterSettings { Indent = true, OmitXmlDeclaration = true };
				using (StringWriter textWriter = new StringWriter())
				{
					using (XmlWriter xmlWriter = XmlWriter.Create(textWriter, writerSettings))
					{
						serializer.Serialize(xmlWriter, bodyObject, nsNone);

						// Serialize flushes the writer, so textWriter already holds the whole
						// fragment here.
						bodyxml = textWriter.ToString();
					}
				}
			}

			XmlDocument soapEnvelopeDocument = new XmlDocument();
			// Parsing the concatenated string checks that the fragment is well-formed and yields a
			// document that Save can write to the stream.
			soapEnvelopeDocument.LoadXml(
				@"<s:Envelope xmlns:s='http://schemas.xmlsoap.org/soap/envelope/' 
					   xmlns:xsi='http://www.w3.org/1999/XMLSchema-instance'
					   xmlns:xsd='http://www.w3.org/1999/XMLSchema'>
				  <s:Body>" + bodyxml + @"</s:Body>
				</s:Envelope>");
			return soapEnvelopeDocument;
		}

		protected void InsertSoapEnvelopeIntoWebRequest(XmlDocument soapEnvelopeXml, HttpWebRequest webRequest)
		{

			// The using closes the stream, which finishes the request body; BeginGetResponse in
			// BeginSoapRequest runs only after this.
			using (Stream stream = webRequest.GetRequestStream())
			{
				soapEnvelopeXml.Save(stream);
			}
		}

		/// <summary>
		/// Only a subclass can set this, and the client does so once in its constructor.
		/// </summary>
		public string Url { get; protected set; }
	}

	/// <summary>
	/// Carries InitAuthentication's single string result next to the base's error, cancelled and
	/// state values.
	/// </summary>
	public class InitAuthenticationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
	{
		internal InitAuthenticationCompletedEventArgs(string result,
		 Exception exception,
		 bool cancelled,
		 object userState) :
				base(exception, cancelled, userState)
		{
			Result = result;
		}

		public string Result { get; }
	}

	public delegate void InitAuthenticationCompletedEventHandler(object sender, InitAuthenticationCompletedEventArgs e);

	/// <summary>
	/// Mirrors EndRegisterClient: Result is the Code, and Message, Error and ClientID are its out
	/// values.
	/// </summary>
	public class RegisterClientCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
	{
		internal RegisterClientCompletedEventArgs(string result,
		 string message,
		 string error,
		 string clientID,
		 Exception exception,
		 bool cancelled,
		 object userState) :
				base(exception, cancelled, userState)
		{
			Result = result;
			Message = message;
			Error = error;
			ClientID = clientID;
		}

		public string Result { get; }
		public string Message { get; }
		public string Error { get; }
		public string ClientID { get; }

	}

	public delegate void RegisterClientCompletedEventHandler(object sender, RegisterClientCompletedEventArgs e);

	/// <summary>
	/// Mirrors EndSendeFreimeldeErfassung: Result is the Code, with Message and Error.
	/// </summary>
	public class SendeFreimeldeErfassungCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
	{
		internal SendeFreimeldeErfassungCompletedEventArgs(string result,
		 string message,
		 string error,
		 Exception exception,
		 bool cancelled,
		 object userState) :
				base(exception, cancelled, userState)
		{
			Result = result;
			Message = message;
			Error = error;
		}

		public string Result { get; }
		public string Message { get; }
		public string Error { get; }
	}

	public delegate void SendeFreimeldeErfassungCompletedEventHandler(object sender, SendeFreimeldeErfassungCompletedEventArgs e);


	/// <summary>
	/// Data holds the FreimelderDaten that comes back alongside Code, Message and Error.
	/// </summary>
	public class getFreimelderDatenCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
	{
		internal getFreimelderDatenCompletedEventArgs(string result,
		 string message,
		 brasavik.qualanor.freimelde_app.service.data.FreimelderDaten data,
		 string error,
		 Exception exception,
		 bool cancelled,
		 object userState) :
				base(exception, cancelled, userState)
		{
			Result = result;
			Message = message;
			Data = data;
			Error = error;
		}

		public string Result { get; }
		public string Message { get; }
		public brasavik.qualanor.freimelde_app.service.data.FreimelderDaten Data { get; }
		public string Error { get; }
	}

	public delegate void getFreimelderDatenCompletedEventHandler(object sender, getFreimelderDatenCompletedEventArgs e);

	/// <summary>
	/// DataRevision is a plain DateTime, matching the default(DateTime) fallback the client uses
	/// when the reply has none.
	/// </summary>
	public class getSpulenNummernkreiseCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
	{
		internal getSpulenNummernkreiseCompletedEventArgs(brasavik.qualanor.freimelde_app.service.data.SpulenNummernkreis[] result,
		 DateTime dataRevision,
		 Exception exception,
		 bool cancelled,
		 object userState) :
				base(exception, cancelled, userState)
		{
			Result = result;
			DataRevision = dataRevision;
		}

		public brasavik.qualanor.freimelde_app.service.data.SpulenNummernkreis[] Result { get; }
		public DateTime DataRevision { get; }
	}

	public delegate void getSpulenNummernkreiseCompletedEventHandler(object sender, getSpulenNummernkreiseCompletedEventArgs e);

	/// <summary>
	/// Same shape as getSpulenNummernkreiseCompletedEventArgs, but for the VerwaltungsloserArtikel
	/// array.
	/// </summary>
	public class getVerwaltungsloseArtikelCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
	{
		internal getVerwaltungsloseArtikelCompletedEventArgs(brasavik.qualanor.freimelde_app.service.data.VerwaltungsloserArtikel[] result,
		 DateTime dataRevision,
		 Exception exception,
		 bool cancelled,
		 object userState) :
				base(exception, cancelled, userState)
		{
			Result = result;
			DataRevision = dataRevision;
		}

		public brasavik.qualanor.freimelde_app.service.data.VerwaltungsloserArtikel[] Result { get; }
		public DateTime DataRevision { get; }
	}

	public delegate void getVerwaltungsloseArtikelCompletedEventHandler(object sender, getVerwaltungsloseArtikelCompletedEventArgs e);
}
