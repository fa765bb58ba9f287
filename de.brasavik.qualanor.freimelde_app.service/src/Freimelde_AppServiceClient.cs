/*
 * Wraps each remote operation of a SOAP service in three methods: a blocking call, a Begin method
 * that starts the request, and an End method that turns the reply into a return value and out
 * values. Every method builds a request object from its arguments. It passes that object, with the
 * operation's SOAPAction string, to BeginSoapRequest of the base proxy. Every End path reads the
 * reply through EndSoapRequest, which deserializes it into SOAPEnvelope<T> and yields only the
 * body. Begin and End must be paired on the same IAsyncResult, and the blocking variants run both
 * in sequence on the calling thread.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace de.brasavik.qualanor.freimelde_app.service
{
	/// <summary>
	/// Url is fixed by the constructor and the class adds no fields, so each call depends only on
	/// its arguments and Url.
	/// </summary>
	public class Freimelde_AppServiceClient : SoapServiceProxy
	{

		/// <summary>
		/// The url is stored unchecked, so a malformed one only fails when WebRequest.Create builds
		/// the first request.
		/// </summary>
		public Freimelde_AppServiceClient(string url)
		{
			this.Url = url;
		}

		/// <summary>
		/// Blocks until the reply is read: BeginSoapRequest writes the request, then EndSoapRequest
		/// waits in EndGetResponse. The return value is the reply's Code. When the reply carries no
		/// Body, Code, Message, Error and ClientID all come back null instead of throwing.
		/// </summary>
		public string RegisterClient(string registrationTicket, string registrationAuth, string clientVersion, out string Message, out string Error, out string ClientID)
		{
			// Sent as the SOAPAction header, and it must equal the string in BeginRegisterClient,
			// since both target the same operation.
			string action = "http://freimelde-app.example/Freimelde_AppService/RegisterClient";
			var req = new data.ClientRegistration
			{
				RegistrationTicket = registrationTicket,
				RegistrationAuth = registrationAuth,
				ClientVersion = clientVersion
			};
			// With no callback, the request is only recorded in the base's table, which is what
			// lets EndSoapRequest on the next line find it.
			IAsyncResult ar = this.BeginSoapRequest(action, req, null);

			var resp = this.EndSoapRequest<data.ClientRegistrationResponse>(ar);
			Message = resp?.Body?.Message;
			Error = resp?.Body?.Error;
			ClientID = resp?.Body?.ClientID;
			return resp?.Body?.Code;
		}

		/// <summary>
		/// The callback is invoked once the response has arrived, usually on another thread. It may
		/// be null; the result is then collected through the returned IAsyncResult.
		/// </summary>
		public IAsyncResult BeginRegisterClient(string registrationTicket, string registrationAuth, string clientVersion, AsyncCallback callback, object asyncState)
		{
			string action = "http://freimelde-app.example/Freimelde_AppService/RegisterClient";
			var req = new data.ClientRegistration
			{
				RegistrationTicket = registrationTicket,
				RegistrationAuth = registrationAuth,
				ClientVersion = clientVersion
			};
			// asyncState comes back as IAsyncResult.AsyncState; the base wraps the callback so the
			// request is recorded before the callback runs.
			return this.BeginSoapRequest(action, req, asyncState, callback);
		}

		/// <summary>
		/// Ends the request that BeginRegisterClient started; asyncResult must be the one it
		/// returned.
		/// </summary>
		public string EndRegisterClient(IAsyncResult asyncResult, out string Message, out string Error, out string ClientID)
		{
			// Blocks if the response has not arrived yet. A WebException for a non-success HTTP
			// status surfaces here, not in BeginRegisterClient.
			var resp = this.EndSoapRequest<data.ClientRegistrationResponse>(asyncResult);
			Message = resp?.Body?.Message;
			Error = resp?.Body?.Error;
			ClientID = resp?.Body?.ClientID;
			return resp?.Body?.Code;
		}



		/// <summary>
		/// Same blocking pattern as RegisterClient, returning Code with Message and Error. ClientID
		/// goes out as an int here, while RegisterClient hands it back as a string.
		/// </summary>
		public string SendeFreimeldeErfassung(int clientID, string freimeldeAuth, DateTime? erfassungsdatum, data.Freimelder freimelder, data.Kundenstammdaten kundenstammdaten, data.Abholdaten abholdaten, data.FreimeldeErfassungPosition[] positionen, out string Message, out string Error)
		{
			string action = "http://freimelde-app.example/Freimelde_AppService/SendeFreimeldeErfassung";
			var req = new data.FreimeldeErfassung
			{
				ClientID = clientID,
				FreimeldeAuth = freimeldeAuth,
				Erfassungsdatum = erfassungsdatum,
				Freimelder = freimelder,
				Kundenstammdaten = kundenstammdaten,
				Abholdaten = abholdaten,
				Positionen = positionen
			};
			IAsyncResult ar = this.BeginSoapRequest(action, req, null);

			var resp = this.EndSoapRequest<data.FreimeldeErfassungResponse>(ar);
			Message = resp?.Body?.Message;
			Error = resp?.Body?.Error;
			return resp?.Body?.Code;
		}

		/// <summary>
		/// The callback is invoked once the response has arrived, so it can call
		/// EndSendeFreimeldeErfassung at once.
		/// </summary>
		public IAsyncResult BeginSendeFreimeldeErfassung(int clientID, string freimeldeAuth, DateTime? erfassungsdatum, data.Freimelder freimelder, data.Kundenstammdaten kundenstammdaten, data.Abholdaten abholdaten, data.FreimeldeErfassungPosition[] positionen, AsyncCallback callback, object asyncState)
		{
			string action = "http://freimelde-app.example/Freimelde_AppService/SendeFreimeldeErfassung";
			var req = new data.FreimeldeErfassung
			{
				ClientID = clientID,
				FreimeldeAuth = freimeldeAuth,
				Erfassungsdatum = erfassungsdatum,
				Freimelder = freimelder,
				Kundenstammdaten = kundenstammdaten,
				Abholdaten = abholdaten,
				Positionen = positionen
			};
			return this.BeginSoapRequest(action, req, asyncState, callback);
		}

		/// <summary>
		/// The generic argument fixes how the reply is read, so asyncResult must come from
		/// BeginSendeFreimeldeErfassung.
		/// </summary>
		public string EndSendeFreimeldeErfassung(IAsyncResult asyncResult, out string Message, out string Error)
		{
			var resp = this.EndSoapRequest<data.FreimeldeErfassungResponse>(asyncResult);
			Message = resp?.Body?.Message;
			Error = resp?.Body?.Error;
			return resp?.Body?.Code;
		}



		/// <summary>
		/// Returns only InitAuthenticationResult, with no out values, and yields null when the
		/// reply has no Body.
		/// </summary>
		public string InitAuthentication(string UserIdentifier)
		{
			string action = "http://freimelde-app.example/Freimelde_AppService/InitAuthentication";
			var req = new data.InitAuthenticationRequest
			{
				UserIdentifier = UserIdentifier
			};
			IAsyncResult ar = this.BeginSoapRequest(action, req, null);
			// Waits on the handle until the response is in, so the EndSoapRequest that follows
			// finds the request complete.
			ar.AsyncWaitHandle.WaitOne();


			return this.EndSoapRequest<data.InitAuthenticationResponse>(ar)?.Body?.InitAuthenticationResult;
		}

		/// <summary>
		/// The callback runs once the response has arrived; it may be null.
		/// </summary>
		public IAsyncResult BeginInitAuthentication(string UserIdentifier, AsyncCallback callback, object asyncState)
		{
			string action = "http://freimelde-app.example/Freimelde_AppService/InitAuthentication";
			var req = new data.InitAuthenticationRequest
			{
				UserIdentifier = UserIdentifier
			};
			return this.BeginSoapRequest(action, req, asyncState, callback);
		}

		public string EndInitAuthentication(IAsyncResult asyncResult)
		{
			return this.EndSoapRequest<data.InitAuthenticationResponse>(asyncResult)?.Body?.InitAuthenticationResult;
		}



		public string GetFreimelderDaten(int clientID, string freimeldeAuth, string userIdentifier, DateTime? timestamp, out string message, out data.FreimelderDaten data, out string error)
		{
			// The action starts with lowercase get, unlike the method name, and must stay
			// identical to the string in BegingetFreimelderDaten.
			string action = "http://freimelde-app.example/Freimelde_AppService/getFreimelderDaten";
			var req = new data.FreimelderDatenRequest
			{
				ClientID = clientID,
				FreimeldeAuth = freimeldeAuth,
				UserIdentifier = userIdentifier,
				Timestamp = timestamp
			};
			IAsyncResult ar = this.BeginSoapRequest(action, req, null);

			var resp = this.EndSoapRequest<data.FreimelderDatenResponse>(ar);
			message = resp?.Body?.Message;
			data = resp?.Body?.Data;
			error = resp?.Body?.Error;
			return resp?.Body?.Code;
		}

		/// <summary>
		/// The callback runs once the response has arrived, usually on another thread; it may be
		/// null.
		/// </summary>
		public IAsyncResult BegingetFreimelderDaten(int clientID, string freimeldeAuth, string userIdentifier, DateTime? timestamp, AsyncCallback callback, object asyncState)
		{
			string action = "http://freimelde-app.example/Freimelde_AppService/getFreimelderDaten";
			var req = new data.FreimelderDatenRequest
			{
				ClientID = clientID,
				FreimeldeAuth = freimeldeAuth,
				UserIdentifier = userIdentifier,
				Timestamp = timestamp
			};
			return this.BeginSoapRequest(action, req, asyncState, callback);
		}

		public string EndgetFreimelderDaten(IAsyncResult asyncResult, out string message, out data.FreimelderDaten data, out string error)
		{
			var resp = this.EndSoapRequest<data.FreimelderDatenResponse>(asyncResult);
			message = resp?.Body?.Message;
			data = resp?.Body?.Data;
			error = resp?.Body?.Error;
			return resp?.Body?.Code;
		}



		/// <summary>
		/// Sends knownDataRevision unchanged and returns the reply's array, with the reply's
		/// revision passed out through dataRevision.
		/// </summary>
		public data.SpulenNummernkreis[] getSpulenNummernkreise(DateTime knownDataRevision, out DateTime dataRevision)
		{
			string action = "http://freimelde-app.example/Freimelde_AppService/getSpulenNummernkreise";
			var req = new data.getSpulenNummernkreiseRequest
			{
				knownDataRevision = knownDataRevision
			};
			IAsyncResult ar = this.BeginSoapRequest(action, req, null);

			var resp = this.EndSoapRequest<data.getSpulenNummernkreiseResponse>(ar);
			// A DateTime out value cannot be null, so a missing reply or Body yields
			// default(DateTime), that is DateTime.MinValue.
			dataRevision = resp?.Body?.dataRevision ?? default(DateTime);
			return resp?.Body?.SpulenNummernkreise;
		}

		public IAsyncResult BegingetSpulenNummernkreise(DateTime knownDataRevision, AsyncCallback callback, object asyncState)
		{
			string action = "http://freimelde-app.example/Freimelde_AppService/getSpulenNummernkreise";
			var req = new data.getSpulenNummernkreiseRequest
			{
				knownDataRevision = knownDataRevision
			};
			return this.BeginSoapRequest(action, req, asyncState, callback);
		}

		public data.SpulenNummernkreis[] EndgetSpulenNummernkreise(IAsyncResult asyncResult, out DateTime dataRevision)
		{
			var resp = this.EndSoapRequest<data.getSpulenNummernkreiseResponse>(asyncResult);
			dataRevision = resp?.Body?.dataRevision ?? default(DateTime);
			return resp?.Body?.SpulenNummernkreise;
		}



		/// <summary>
		/// Same pattern as getSpulenNummernkreise, with its own action, request type and array
		/// type.
		/// </summary>
		public data.VerwaltungsloserArtikel[] getVerwaltungsloseArtikel(DateTime knownDataRevision, out DateTime dataRevision)
		{
			string action = "http://freimelde-app.example/Freimelde_AppService/getVerwaltungsloseArtikel";
			var req = new data.getVerwaltungsloseArtikelRequest
			{
				knownDataRevision = knownDataRevision
			};
			IAsyncResult ar = this.BeginSoapRequest(action, req, null);

			var resp = this.EndSoapRequest<data.getVerwaltungsloseArtikelResponse>(ar);
			dataRevision = resp?.Body?.dataRevision ?? default(DateTime);
			return resp?.Body?.VerwaltungsloserArtikel;
		}

		public IAsyncResult BegingetVerwaltungsloseArtikel(DateTime knownDataRevision, AsyncCallback callback, object asyncState)
		{
			string action = "http://freimelde-app.example/Freimelde_AppService/getVerwaltungsloseArtikel";
			var req = new data.getVerwaltungsloseArtikelRequest
			{
				knownDataRevision = knownDataRevision
			};
			return this.BeginSoapRequest(action, req, asyncState, callback);
		}

		public data.VerwaltungsloserArtikel[] EndgetVerwaltungsloseArtikel(IAsyncResult asyncResult, out DateTime dataRevision)
		{
			var resp = this.EndSoapRequest<data.getVerwaltungsloseArtikelResponse>(asyncResult);
			dataRevision = resp?.Body?.dataRevision ?? default(DateTime);
			return resp?.Body?.VerwaltungsloserArtikel;
		}


	}

	/// <summary>
	/// Read-side wrapper for replies: EndSoapRequest deserializes the whole response into
	/// SOAPEnvelope&lt;T&gt; with T as the operation's response type, then keeps only body.
	/// Elements are matched by namespace URI, so the reply may use any prefix for the envelope
	/// namespace.
	/// </summary>
	[XmlType(Namespace = "http://schemas.xmlsoap.org/soap/envelope/")]
	[XmlRoot(ElementName = "Envelope", Namespace = "http://schemas.xmlsoap.org/soap/envelope/")]
	public class SOAPEnvelope<T> {
		[XmlAttribute(AttributeName = "soapenv", Namespace = "http://schemas.xmlsoap.org/soap/envelope/")]
		public string soapenv { get; set; }

		[XmlAttribute(AttributeName = "xsd", Namespace = "http://www.w3.org/2001/XMLSchema")]
		public string xsd { get; set; }

		[XmlAttribute(AttributeName = "xsi", Namespace = "http://www.w3.org/2001/XMLSchema-instance")]
		public string xsi { get; set; }

		/// <summary>
		/// If the Body element is absent, body stays null, and the client's null-conditional chains
		/// turn that into null outputs.
		/// </summary>
		[XmlElement(ElementName = "Body", Namespace = "http://schemas.xmlsoap.org/soap/envelope/")]
		public T body { get; set; }

		/// <summary>
		/// These prefix declarations affect only serialization, where the constructor's soapenv
		/// entry names the envelope prefix; they play no part in reading replies.
		/// </summary>
		[XmlNamespaceDeclarations]
		public XmlSerializerNamespaces xmlns = new XmlSerializerNamespaces();
		public SOAPEnvelope()
		{
			xmlns.Add("soapenv", "http://schemas.xmlsoap.org/soap/envelope/");
		}
	}
}
