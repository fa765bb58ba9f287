// Stand-in for the Freimelde-AppService, the SOAP web service the app talks to (not to be had
// here). A small working server on HttpListener: one endpoint /Freimelde-AppService.svc, the
// operation is picked by the SOAPAction header (the action strings of
// Freimelde_AppServiceClient). Requests are read with the data contracts, answers are written
// as SOAPEnvelope<XxxResponse> (SOAP client), auth values are checked with the core's Cryptography.
// Master data and users come from a seed file (seed.json); registered client IDs live in memory
// only; received reports are appended to a reports file (one JSON object per line).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using de.brasavik.mobile.mono.qualanor.freimeldeapp;
using de.brasavik.qualanor.freimelde_app.service;
using de.brasavik.qualanor.freimelde_app.service.data;

namespace Freimelde.AppService.Stub
{
    /// <summary>
    /// Answers SOAP 1.1 POSTs on one path, each on its own task. The operation is picked by the
    /// SOAPAction header, the first element in the Body is read with XmlSerializer, and any
    /// exception becomes a Server fault with status 500. Client IDs count up from a random start
    /// and sit in a set that shares _lock with the report list. The two authenticated calls need an
    /// ID from RegisterClient and an auth built from the password hash with the salt
    /// InitAuthentication returns; unknown users get a fresh random salt. Start throws while
    /// already running and loads the seed if none is set.
    /// </summary>
    public class AppServer : IDisposable
    {
        public const string Path = "/Freimelde-AppService.svc";
        private const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        private const string ActionBase = "http://freimelde-app.example/Freimelde_AppService/";
        public const string ActionRegisterClient = ActionBase + "RegisterClient";
        public const string ActionInitAuthentication = ActionBase + "InitAuthentication";
        public const string ActionGetFreimelderDaten = ActionBase + "getFreimelderDaten";
        public const string ActionGetSpulenNummernkreise = ActionBase + "getSpulenNummernkreise";
        public const string ActionGetVerwaltungsloseArtikel = ActionBase + "getVerwaltungsloseArtikel";
        public const string ActionSendeFreimeldeErfassung = ActionBase + "SendeFreimeldeErfassung";

        public const string CodeOk = "0";
        public const string CodeClientVersion = "1";
        public const string CodeRegistrationAuth = "2";
        public const string CodeLoginInvalid = "11";
        public const string CodeClientIDInvalid = "12";
        public const string CodeDatenschutzMissing = "13";

        private HttpListener _listener;
        private readonly object _lock = new object();
        private readonly HashSet<int> _clientIDs = new HashSet<int>();
        private int _nextClientID = RandomNumberGenerator.GetInt32(1000, 900000);
        private readonly List<FreimeldeErfassung> _reports = new List<FreimeldeErfassung>();

        /// <summary>Seed data file (JSON). Default: seed.json beside this assembly.</summary>
        public string SeedFile { get; set; } = System.IO.Path.Combine(AppContext.BaseDirectory, "seed.json");
        /// <summary>
        /// File the received reports are appended to, one JSON object a line. Default:
        /// freimeldungen.jsonl beside this assembly (the build output). Null: none.
        /// </summary>
        public string ReportsFile { get; set; } = System.IO.Path.Combine(AppContext.BaseDirectory, "freimeldungen.jsonl");
        /// <summary>Where the one-line log entries go; null: no log.</summary>
        public TextWriter Log { get; set; } = Console.Out;
        /// <summary>The loaded seed data (loaded by Start or LoadSeed; may be changed while running).</summary>
        public Seed Seed { get; set; }
        /// <summary>The endpoint URL once started.</summary>
        public string Url { get; private set; }

        /// <summary>Reports received since start (also in ReportsFile).</summary>
        public IReadOnlyList<FreimeldeErfassung> ReceivedReports
        {
            get { lock (_lock) { return _reports.ToList(); } }
        }

        public void LoadSeed()
        {
            Seed = Seed.Load(SeedFile);
        }

        public void Start(string host, int port)
        {
            if (_listener != null)
                throw new InvalidOperationException("already started");
            if (Seed == null)
                LoadSeed();
            var listener = new HttpListener();
            listener.Prefixes.Add("http://" + host + ":" + port + "/");
            listener.Start();
            _listener = listener;
            Url = "http://" + host + ":" + port + Path;
            Task.Run(() => AcceptLoop(listener));
        }

        public void Stop()
        {
            HttpListener listener = _listener;
            _listener = null;
            if (listener != null)
            {
                try { listener.Stop(); listener.Close(); } catch (ObjectDisposedException) { }
            }
        }

        public void Dispose()
        {
            Stop();
        }

        private async Task AcceptLoop(HttpListener listener)
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try
                {
                    ctx = await listener.GetContextAsync().ConfigureAwait(false);
                }
                catch (Exception)
                {
                    return; // stopped
                }
                _ = Task.Run(() => Handle(ctx));
            }
        }

        private void Handle(HttpListenerContext ctx)
        {
            try
            {
                if (!string.Equals(ctx.Request.Url.AbsolutePath, Path, StringComparison.OrdinalIgnoreCase))
                {
                    WriteText(ctx, 404, "not found");
                    return;
                }
                if (ctx.Request.HttpMethod != "POST")
                {
                    WriteText(ctx, 405, "POST only");
                    return;
                }
                string action = (ctx.Request.Headers["SOAPAction"] ?? "").Trim().Trim('"');

                XmlDocument doc = new XmlDocument();
                using (Stream s = ctx.Request.InputStream)
                    doc.Load(s);
                XmlElement request = RequestElement(doc);

                string xml;
                switch (action)
                {
                    case ActionRegisterClient:
                        xml = Envelope(RegisterClient(Read<ClientRegistration>(request)));
                        break;
                    case ActionInitAuthentication:
                        xml = Envelope(InitAuthentication(Read<InitAuthenticationRequest>(request)));
                        break;
                    case ActionGetFreimelderDaten:
                        xml = Envelope(GetFreimelderDaten(Read<FreimelderDatenRequest>(request), ChildText(request, "Timestamp")));
                        break;
                    case ActionGetSpulenNummernkreise:
                        xml = Envelope(GetSpulenNummernkreise(Read<getSpulenNummernkreiseRequest>(request)));
                        break;
                    case ActionGetVerwaltungsloseArtikel:
                        xml = Envelope(GetVerwaltungsloseArtikel(Read<getVerwaltungsloseArtikelRequest>(request)));
                        break;
                    case ActionSendeFreimeldeErfassung:
                        xml = Envelope(SendeFreimeldeErfassung(Read<FreimeldeErfassung>(request), ChildText(request, "Erfassungsdatum")));
                        break;
                    default:
                        WriteFault(ctx, "Client", "unknown SOAPAction '" + action + "'");
                        return;
                }
                WriteXml(ctx, 200, xml);
            }
            catch (Exception ex)
            {
                WriteLog("error: " + ex.GetType().Name + ": " + ex.Message);
                try { WriteFault(ctx, "Server", ex.Message); } catch (Exception) { }
            }
        }

        #region operations

        private ClientRegistrationResponse RegisterClient(ClientRegistration req)
        {
            Version lowest = Version.Parse(Seed.LowestClientVersion);
            Version version;
            if (!Version.TryParse(req.ClientVersion ?? "", out version) || version < lowest)
            {
                WriteLog("RegisterClient: client version " + req.ClientVersion + " refused (lowest " + lowest + ")");
                return new ClientRegistrationResponse(new ClientRegistrationResponseBody(CodeClientVersion,
                    "Die App-Version " + req.ClientVersion + " wird nicht mehr unterstützt. Bitte aktualisieren Sie die App (mindestens " + lowest + ").",
                    "ClientVersion too old", null));
            }
            if (string.IsNullOrEmpty(req.RegistrationTicket)
                || !string.Equals(req.RegistrationAuth, Cryptography.Hash(req.RegistrationTicket + req.ClientVersion), StringComparison.Ordinal))
            {
                WriteLog("RegisterClient: registration auth invalid");
                return new ClientRegistrationResponse(new ClientRegistrationResponseBody(CodeRegistrationAuth,
                    "Die Registrierung wurde abgelehnt.", "RegistrationAuth invalid", null));
            }
            int id;
            lock (_lock)
            {
                id = _nextClientID++;
                _clientIDs.Add(id);
            }
            WriteLog("RegisterClient: new client " + id + " (version " + req.ClientVersion + ")");
            return new ClientRegistrationResponse(new ClientRegistrationResponseBody(CodeOk, "", "", id.ToString(CultureInfo.InvariantCulture)));
        }

        private InitAuthenticationResponse InitAuthentication(InitAuthenticationRequest req)
        {
            SeedUser user = Seed.FindUser(req.UserIdentifier);
            string salt = user != null ? user.Salt : Convert.ToBase64String(RandomNumberGenerator.GetBytes(16));
            WriteLog("InitAuthentication: " + req.UserIdentifier + (user != null ? "" : " (unknown user)"));
            return new InitAuthenticationResponse(new InitAuthenticationResponseBody(salt));
        }

        private FreimelderDatenResponse GetFreimelderDaten(FreimelderDatenRequest req, string rawTimestamp)
        {
            string code = CheckAuth(req.ClientID, req.UserIdentifier, rawTimestamp, req.FreimeldeAuth, out SeedUser user);
            if (code == CodeOk && !user.Datenschutz)
                code = CodeDatenschutzMissing;
            WriteLog("getFreimelderDaten: client " + req.ClientID + ", user " + req.UserIdentifier + " -> " + code);
            if (code != CodeOk)
                return new FreimelderDatenResponse(new FreimelderDatenResponseBody(code, Message(code), null, Message(code)));

            var daten = new FreimelderDaten
            {
                // The e-mail as the user logged in with it: the app signs its reports with the login
                // name and sends this e-mail with them, so both must be spelled alike.
                EMail = req.UserIdentifier,
                Name = user.Name,
                Telefon = user.Telefon,
                KundendatenListe = (user.Kunden ?? new List<SeedKunde>()).Select(k => new Kundendaten
                {
                    Kundenstammdaten = k.Kundenstammdaten,
                    AbholdatenListe = (k.Abholadressen ?? new List<Abholdaten>()).ToArray()
                }).ToArray()
            };
            return new FreimelderDatenResponse(new FreimelderDatenResponseBody(CodeOk, "", daten, ""));
        }

        private getSpulenNummernkreiseResponse GetSpulenNummernkreise(getSpulenNummernkreiseRequest req)
        {
            WriteLog("getSpulenNummernkreise: known " + req.knownDataRevision.ToString("s") + ", current " + Seed.SpulenNummernkreiseRevision.ToString("s"));
            return new getSpulenNummernkreiseResponse(new getSpulenNummernkreiseResponseBody(
                (Seed.SpulenNummernkreise ?? new List<SpulenNummernkreis>()).ToArray(), Seed.SpulenNummernkreiseRevision));
        }

        private getVerwaltungsloseArtikelResponse GetVerwaltungsloseArtikel(getVerwaltungsloseArtikelRequest req)
        {
            WriteLog("getVerwaltungsloseArtikel: known " + req.knownDataRevision.ToString("s") + ", current " + Seed.VerwaltungsloseArtikelRevision.ToString("s"));
            return new getVerwaltungsloseArtikelResponse(new getVerwaltungsloseArtikelResponseBody(
                (Seed.VerwaltungsloseArtikel ?? new List<VerwaltungsloserArtikel>()).ToArray(), Seed.VerwaltungsloseArtikelRevision));
        }

        private FreimeldeErfassungResponse SendeFreimeldeErfassung(FreimeldeErfassung req, string rawErfassungsdatum)
        {
            string userIdentifier = req.Freimelder?.EMail;
            string code = CheckAuth(req.ClientID, userIdentifier, rawErfassungsdatum, req.FreimeldeAuth, out SeedUser user);
            if (code != CodeOk)
            {
                WriteLog("SendeFreimeldeErfassung: client " + req.ClientID + ", user " + userIdentifier + " -> " + code);
                return new FreimeldeErfassungResponse(new FreimeldeErfassungResponseBody(code, Message(code), Message(code)));
            }

            int spulen = (req.Positionen ?? new FreimeldeErfassungPosition[0]).Sum(p => p.Anzahl);
            var a = req.Abholdaten ?? new Abholdaten();
            string anschrift = string.Join(", ", new[] { a.Name, a.Strasse, ((a.LKZ != null ? a.LKZ + "-" : "") + a.PLZ + " " + a.Ort).Trim() }
                .Where(x => !string.IsNullOrWhiteSpace(x)));
            lock (_lock)
            {
                _reports.Add(req);
                if (ReportsFile != null)
                    File.AppendAllText(ReportsFile, ReportLine(req, rawErfassungsdatum) + "\n", new UTF8Encoding(false));
            }
            WriteLog("Freimeldung: client " + req.ClientID + ", user " + userIdentifier
                + ", Kunde " + req.Kundenstammdaten?.Kundennummer + ", Abholanschrift " + anschrift
                + ", " + spulen + " Spule(n)");
            return new FreimeldeErfassungResponse(new FreimeldeErfassungResponseBody(CodeOk, "", ""));
        }

        /// <summary>
        /// "12" unknown client ID, "11" unknown user, missing timestamp or wrong auth, else "0".
        /// auth = Hash(EncryptString(clientID + user + timestamp as yyyyMMddHHmmss, passwordHash)).
        /// </summary>
        private string CheckAuth(int clientID, string userIdentifier, string rawTimestamp, string auth, out SeedUser user)
        {
            user = null;
            lock (_lock)
            {
                if (!_clientIDs.Contains(clientID))
                    return CodeClientIDInvalid;
            }
            user = Seed.FindUser(userIdentifier);
            if (user == null)
                return CodeLoginInvalid;
            string stamp = ClientClockTime(rawTimestamp);
            if (stamp == null || string.IsNullOrEmpty(auth))
                return CodeLoginInvalid;
            string expected = Cryptography.Hash(Cryptography.EncryptString(
                clientID.ToString(CultureInfo.InvariantCulture) + userIdentifier + stamp, PasswordHash(user.Password, user.Salt)));
            return string.Equals(expected, auth, StringComparison.Ordinal) ? CodeOk : CodeLoginInvalid;
        }

        /// <summary>
        /// The client signs its own local clock time (DateTime.Now). XmlSerializer writes it as
        /// that clock time plus the client's offset, and reading it back as DateTime would convert
        /// it to this machine's zone. So the time is taken from the XML text as written: the
        /// clock part, offset ignored. Null when missing or unreadable.
        /// </summary>
        public static string ClientClockTime(string raw)
        {
            if (string.IsNullOrWhiteSpace(raw))
                return null;
            DateTimeOffset dto;
            if (!DateTimeOffset.TryParse(raw.Trim(), CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out dto))
                return null;
            return dto.DateTime.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture);
        }

        /// <summary>Base64(SHA1(salt bytes + UTF-16LE password)), as the app stores it.</summary>
        public static string PasswordHash(string password, string base64Salt)
        {
            byte[] salt = Convert.FromBase64String(base64Salt);
            byte[] pass = Encoding.Unicode.GetBytes(password ?? "");
            byte[] value = new byte[salt.Length + pass.Length];
            Buffer.BlockCopy(salt, 0, value, 0, salt.Length);
            Buffer.BlockCopy(pass, 0, value, salt.Length, pass.Length);
            return Convert.ToBase64String(SHA1.HashData(value));
        }

        private static string Message(string code)
        {
            switch (code)
            {
                case CodeClientIDInvalid: return "Unbekannte Client-ID.";
                case CodeLoginInvalid: return "Benutzername oder Passwort ungültig.";
                case CodeDatenschutzMissing: return "Die Datenschutzerklärung wurde noch nicht bestätigt.";
                default: return "";
            }
        }

        #endregion

        #region XML and HTTP

        private static XmlElement RequestElement(XmlDocument doc)
        {
            XmlElement env = doc.DocumentElement;
            if (env == null || env.LocalName != "Envelope" || env.NamespaceURI != SoapNs)
                throw new InvalidDataException("no SOAP 1.1 Envelope");
            XmlElement body = env.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.LocalName == "Body" && e.NamespaceURI == SoapNs);
            XmlElement request = body?.ChildNodes.OfType<XmlElement>().FirstOrDefault();
            if (request == null)
                throw new InvalidDataException("empty SOAP Body");
            return request;
        }

        private static T Read<T>(XmlElement element)
        {
            var ser = new XmlSerializer(typeof(T));
            using (var reader = new XmlNodeReader(element))
                return (T)ser.Deserialize(reader);
        }

        private static string ChildText(XmlElement element, string localName)
        {
            return element.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.LocalName == localName)?.InnerText;
        }

        private static string Envelope<T>(T body)
        {
            var env = new SOAPEnvelope<T> { body = body };
            var ser = new XmlSerializer(typeof(SOAPEnvelope<T>));
            var settings = new XmlWriterSettings { Encoding = new UTF8Encoding(false), Indent = true };
            using (var ms = new MemoryStream())
            {
                using (XmlWriter w = XmlWriter.Create(ms, settings))
                    ser.Serialize(w, env, env.xmlns);
                return Encoding.UTF8.GetString(ms.ToArray());
            }
        }

        private static void WriteXml(HttpListenerContext ctx, int status, string xml)
        {
            byte[] bytes = new UTF8Encoding(false).GetBytes(xml);
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = "text/xml; charset=utf-8";
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }

        private static void WriteText(HttpListenerContext ctx, int status, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = "text/plain; charset=utf-8";
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }

        private static void WriteFault(HttpListenerContext ctx, string faultCode, string message)
        {
            string xml = "<?xml version=\"1.0\" encoding=\"utf-8\"?>"
                + "<soapenv:Envelope xmlns:soapenv=\"" + SoapNs + "\"><soapenv:Body><soapenv:Fault>"
                + "<faultcode>soapenv:" + faultCode + "</faultcode><faultstring>" + SecurityElementEscape(message) + "</faultstring>"
                + "</soapenv:Fault></soapenv:Body></soapenv:Envelope>";
            WriteXml(ctx, 500, xml);
        }

        private static string SecurityElementEscape(string s)
        {
            return System.Security.SecurityElement.Escape(s ?? "");
        }

        private static readonly JsonSerializerOptions ReportJson = new JsonSerializerOptions
        {
            IncludeFields = true,
            DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
            Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping,
            Converters = { new JsonStringEnumConverter() }
        };

        private static string ReportLine(FreimeldeErfassung req, string rawErfassungsdatum)
        {
            var entry = new ReportEntry
            {
                Empfangen = DateTimeOffset.Now.ToString("yyyy-MM-ddTHH:mm:sszzz", CultureInfo.InvariantCulture),
                ClientID = req.ClientID,
                Erfassungsdatum = rawErfassungsdatum,
                Freimelder = req.Freimelder,
                Kundenstammdaten = req.Kundenstammdaten,
                Abholdaten = req.Abholdaten,
                Positionen = req.Positionen
            };
            return JsonSerializer.Serialize(entry, ReportJson);
        }

        private class ReportEntry
        {
            public string Empfangen { get; set; }
            public int ClientID { get; set; }
            public string Erfassungsdatum { get; set; }
            public Freimelder Freimelder { get; set; }
            public Kundenstammdaten Kundenstammdaten { get; set; }
            public Abholdaten Abholdaten { get; set; }
            public FreimeldeErfassungPosition[] Positionen { get; set; }
        }

        private void WriteLog(string line)
        {
            TextWriter log = Log;
            if (log == null)
                return;
            lock (log)
            {
                log.WriteLine(DateTime.Now.ToString("HH:mm:ss", CultureInfo.InvariantCulture) + " " + line);
                log.Flush();
            }
        }

        #endregion
    }
}
