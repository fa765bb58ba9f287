/*
 * Holds the app's working state in one object that GetCurrent shares, loading it from an XML file
 * on start and writing it back after changes. That state is the Freimelder data of the logged-in
 * user, the Kundenstammdaten and saved Abholdaten fetched from the web service, the Freimeldung
 * being entered and a queue of unsent ones. UpdateFreimelderDaten asks the service asynchronously
 * and replaces the cached lists on success; when data is already cached, a timer can release the
 * caller before the answer arrives. SendUnsentFreimeldungen starts every queued Freimeldung at
 * once; each completion stores its result at its own index and releases a semaphore, and the
 * completion that finds it was last folds the results into one exception for the caller. A
 * Freimeldung leaves the queue only when the service confirms it with code 0.
 */
using System;
using de.brasavik.qualanor.freimelde_app.service;
using de.brasavik.qualanor.freimelde_app.service.data;
using ServiceData = de.brasavik.qualanor.freimelde_app.service.data;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using Plugin.Connectivity;
using System.Collections.Generic;
using System.Threading;

namespace de.brasavik.mobile.mono.qualanor.freimeldeapp
{
    /// <summary>
    /// Persisted as a whole to CurrentDataContext.xml in the user's documents folder through
    /// XmlSerializer, so only public state survives a restart: read/write properties and the lists
    /// that their getters hand out. Private fields are not written.
    /// </summary>
    [Serializable]
    public class DataContext
    {
        /// <summary>
        /// Backing field for CurrentFreimelder; the getter fills it on first read, so the property
        /// never hands out null.
        /// </summary>
        private Freimelder _currentFreimelder;
        private List<Freimeldung> _unsentFreimeldungen = new List<Freimeldung>();
        /// <summary>
        /// These two backing fields stay null until their getters first create the lists; the
        /// service update clears and refills them in place.
        /// </summary>
        private List<Kundenstammdaten> _kundenstammdatenListe;
        private List<GespeicherteKundenAbholdaten> _gespeicherteKundenAbholdatenListe;
        /// <summary>
        /// State of the send batch in flight, replaced at the start of each batch. The semaphore
        /// starts at 0 with the batch size as its maximum and is never waited on; its count only
        /// records how many sends have finished.
        /// </summary>
        private Semaphore _SendUnsentFreimeldungenSemaphore;
        /// <summary>
        /// Number of Freimeldungen in the batch. A completion is the last one when the semaphore's
        /// count before its release equals this value minus one.
        /// </summary>
        private int _SendUnsentFreimeldungenCount;
        /// <summary>
        /// One slot per Freimeldung, by send index: null after success, otherwise the error or
        /// mismatch recorded for it. SendUnsentFreimeldungen_Finished reads the array once, after
        /// the last release.
        /// </summary>
        private Exception[] _SendUnsentFreimeldungenExceptions;


        /// <summary>
        /// A null argument means no error was reported for the batch; Freimeldungen skipped because
        /// their sender does not match the login still count as no error.
        /// </summary>
        public delegate void SendUnsentFreimeldungenFinishedCallback(Exception ex);
        /// <summary>
        /// Null means either that the data was updated, or that the fallback timer released the
        /// caller before the service answered.
        /// </summary>
        public delegate void UpdateFinishedCallback(Exception ex);

        /// <summary>
        /// Ties the update callback to a guard flag shared by the fallback timer and the service
        /// completion. Both check and set CallbackCalled while locking this same instance, so the
        /// callback runs at most once.
        /// </summary>
        private class GetFreimelderDaten_AsyncState
        {
            public UpdateFinishedCallback Callback { get; set; }
            public bool CallbackCalled { get; set; }
            /// <summary>
            /// Held so the timer is not collected before it fires.
            /// </summary>
            private Timer _countdownTimer;

            /// <summary>
            /// Starts a one-shot timer: the due time is the given delay and the period is
            /// Timeout.Infinite, so it fires a single time.
            /// </summary>
            public void StartCountdown(int milliseconds)
            {
                //async countdown to status background
                _countdownTimer = new Timer(StartCountdown_Callback, null, milliseconds, Timeout.Infinite);
            }
            /// <summary>
            /// Runs on a timer thread. If the service completion got there first, the flag is
            /// already set and nothing happens; otherwise the caller is released with null.
            /// </summary>
            private void StartCountdown_Callback(object state)
            {
                lock (this)
                {
                    if (!CallbackCalled)
                    {
                        Callback(null);
                        CallbackCalled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Carries the service client and the caller's callback from the public send method, past
        /// its connectivity checks, into the batch start.
        /// </summary>
        private class SendUnsentFreimeldungenAsyncState
        {
            public SendUnsentFreimeldungenFinishedCallback SendUnsentFreimeldungenFinishedCallback { get; set; }
            public Freimelde_AppServiceClient Freimelde_AppService { get; set; }
        }

        /// <summary>
        /// Per-Freimeldung state handed through the asynchronous send. SendIndex picks the slot in
        /// the results array, and Freimeldung is the exact queued object to remove on success.
        /// </summary>
        private class SendUnsentFreimeldungen_AsyncState
        {
            public SendUnsentFreimeldungenFinishedCallback Callback { get; set; }
            public int SendIndex { get; set; }
            public Freimeldung Freimeldung { get; set; }

            /// <summary>
            /// SendUnsentFreimeldungen_Finished checks and sets this under a lock on the instance,
            /// so the batch callback is not repeated for the same state.
            /// </summary>
            public bool CallbackCalled { get; set; }
            public void StartCountdown(int milliseconds)
            {
                //async countdown to status background
                new Timer(StartCountdown_Callback, null, milliseconds, Timeout.Infinite);
            }
            private void StartCountdown_Callback(object state)
            {
                lock (this)
                {
                    if (!CallbackCalled)
                    {
                        Callback(null);
                        CallbackCalled = true;
                    }
                }
            }
        }


        /// <summary>
        /// One entry as entered and queued: Freimelder, Kundenstammdaten, Abholdaten and the Spule
        /// entries. XmlSerializer writes it together with the DataContext.
        /// </summary>
        [Serializable]
        public class Freimeldung
        {
            private List<Spule> _spulen = new List<Spule>();

            /// <summary>
            /// Set at creation. SendeFreimeldung sends it as the timestamp and builds the auth
            /// value from it, so a queued Freimeldung is authenticated with the time it was made,
            /// not the time it is sent.
            /// </summary>
            public DateTime Date { get; set; }
            public Freimelder Freimelder { get; set; }
            public Kundenstammdaten Kundenstammdaten { get; set; }
            public Abholdaten Abholdaten { get; set; }
            public List<Spule> Spulen
            {
                get
                {
                    if (_spulen == null)
                    {
                        _spulen = new List<Spule>();
                    }

                    return _spulen;
                }
            }

            /// <summary>
            /// Fills the three parts with empty objects so SendeFreimeldung can read their fields
            /// without null checks. When loading from XML, the stored values replace these defaults
            /// afterwards.
            /// </summary>
            public Freimeldung()
            {
                Date = DateTime.Now;
                Freimelder = new Freimelder();
                Abholdaten = new Abholdaten();
                Kundenstammdaten = new Kundenstammdaten();
            }

            /// <summary>
            /// Adds up Anzahl over all entries, whatever their kind. An entry made from a
            /// Spulennummer counts 1 and an article entry counts its amount, so one of each with
            /// amount 10 gives 11.
            /// </summary>
            public int getSpulenAnzahl()
            {
                int result = 0;

                foreach (var item in Spulen)
                {
                    result += item.Anzahl;
                }

                return result;
            }
            /// <summary>
            /// Returns true as soon as one entry has a Spulennummer and a positive Anzahl. It also
            /// returns true once the positive amounts of entries with an Artikelnummer reach 25,
            /// counted in list order. For article amounts 10, 10 and 5 the sum reaches 25 at the
            /// third entry and the result is true; for 10 and 14 it stays false.
            /// </summary>
            public bool validSpulenAnzahlForFreimeldung()
            {
                var result = false;
                var artikelnummerSum = 0;

                foreach (var item in Spulen)
                {
                    if (!string.IsNullOrEmpty(item.Spulennummer) && item.Anzahl > 0)
                    {
                        result = true;
                        break;
                    }

                    if (!string.IsNullOrEmpty(item.Artikelnummer) && item.Anzahl > 0)
                    {
                        artikelnummerSum += item.Anzahl;
                    }

                    if (artikelnummerSum >= 25)
                    {
                        result = true;
                        break;
                    }
                }

                return result;
            }
            /// <summary>
            /// Abholdaten count as present only when the object is set and at least one of its
            /// fields differs from null or from the default date.
            /// </summary>
            public bool HasAbholdaten()
            {
                return this.Abholdaten != null && !this.Abholdaten.IsEmpty();
            }
        }

        /// <summary>
        /// One captured line of a Freimeldung: either a Spulennummer or an Artikelnummer with an
        /// amount.
        /// </summary>
        [Serializable]
        public class Spule
        {
            public string Spulennummer { get; set; }
            public string Artikelnummer { get; set; }
            public int Anzahl { get; set; }
            public SpulenErfassungsart SpulenErfassungsart { get; set; }

            /// <summary>
            /// XmlSerializer rebuilds entries from the file through this constructor.
            /// </summary>
            public Spule() { }
            /// <summary>
            /// Sets Anzahl to 1 and Artikelnummer to an empty string, so
            /// validSpulenAnzahlForFreimeldung sees the entry only through its Spulennummer, never
            /// as an article.
            /// </summary>
            public Spule(string spulennummer, SpulenErfassungsart spulenErfassungsart)
            {
                Spulennummer = spulennummer;
                Artikelnummer = "";
                Anzahl = 1;
                SpulenErfassungsart = spulenErfassungsart;
            }
            /// <summary>
            /// Leaves Spulennummer null, so the entry only adds to the article sum that must reach
            /// 25. The capture kind is always Artikelscan.
            /// </summary>
            public Spule(string artikelnummer, int anzahl)
            {
                Artikelnummer = artikelnummer;
                Anzahl = anzahl;
                SpulenErfassungsart = SpulenErfassungsart.Artikelscan;
            }
        }

        /// <summary>
        /// Contact data sent with each Freimeldung. SendeFreimeldung compares its EMail with the
        /// login user name.
        /// </summary>
        [Serializable]
        public class Freimelder
        {
            public string Name { get; set; }
            public string EMail { get; set; }
            public string Telefon { get; set; }

            /// <summary>
            /// Copies the three strings into a new object, so later property changes on either
            /// object do not touch the other.
            /// </summary>
            public Freimelder Clone()
            {
                return new Freimelder {
                    Name = Name,
                    EMail = EMail,
                    Telefon = Telefon
                };
            }
        }

        /// <summary>
        /// Filled from the service's customer data. StrassenZusatz is the only field that the
        /// FromKundenstammdaten factories below do not carry over.
        /// </summary>
        [Serializable]
        public class Kundenstammdaten
        {
            public string Kundennummer { get; set; }
            public string Name { get; set; }
            public string NameZusatz { get; set; }
            public string Strasse { get; set; }
            public string StrassenZusatz { get; set; }
            public string LKZ { get; set; }
            public string PLZ { get; set; }
            public string Ort { get; set; }
            /// <summary>
            /// Field-by-field copy of all eight strings.
            /// </summary>
            public Kundenstammdaten Clone()
            {
                return new Kundenstammdaten
                {
                    Kundennummer = Kundennummer,
                    Name = Name,
                    NameZusatz = NameZusatz,
                    Strasse = Strasse,
                    StrassenZusatz = StrassenZusatz,
                    LKZ = LKZ,
                    PLZ = PLZ,
                    Ort = Ort
                };
            }
        }

        /// <summary>
        /// The service update fills one flat list of these for all Kundenstammdaten. Abholdaten
        /// extends this type with the fields a Freimeldung additionally sends.
        /// </summary>
        [Serializable]
        public class GespeicherteKundenAbholdaten
        {
            public GespeicherteKundenAbholdaten() { }
            public string Kundennummer { get; set; }
            public string Name { get; set; }
            public string NameZusatz { get; set; }
            public string Strasse { get; set; }
            public string LKZ { get; set; }
            public string PLZ { get; set; }
            public string Ort { get; set; }
            public string Bemerkung { get; set; }
            /// <summary>
            /// The four times are plain DateTime. An unset time is default(DateTime): the update
            /// writes that when the service sends none, and Abholdaten.IsEmpty treats it as unset.
            /// </summary>
            public DateTime MoBisDoVon { get; set; }
            public DateTime MoBisDoBis { get; set; }
            public DateTime FrVon { get; set; }
            public DateTime FrBis { get; set; }
            public string AnsprechpartnerAbh { get; set; }
            public string RufNrVoranmeldung { get; set; }
            /// <summary>
            /// Neither the service update nor any factory below sets this field.
            /// </summary>
            public string SpinnerBezeichnung { get; set; }
            /// <summary>
            /// Builds the display text as street, postal code and place, with null parts becoming
            /// empty. Strasse "A", PLZ "1" and Ort "B" give "A, 1 B".
            /// </summary>
            public override string ToString()
            {
                return Strasse + ", " + PLZ + " " + Ort;
            }
        }

        /// <summary>
        /// A list entry shown by its Label instead of its address. The constructor's default Label
        /// is used when none is given.
        /// </summary>
        [Serializable]
        public class NeueGespeicherteKundenAbholdaten : GespeicherteKundenAbholdaten
        {
            public string Label
            {
                get;
                set;
            }
            public NeueGespeicherteKundenAbholdaten(string label = "NeueGespeicherteKundenAbholdaten")
            {
                Label = label;
            }

            public override string ToString()
            {
                return Label;
            }
        }

        /// <summary>
        /// A list entry shown by a Label that is empty by default. Its factories prefill the
        /// address from Kundenstammdaten or from existing Abholdaten.
        /// </summary>
        [Serializable]
        public class LeereGespeicherteKundenAbholdaten : GespeicherteKundenAbholdaten
        {
            public string Label
            {
                get;
                set;
            }
            public LeereGespeicherteKundenAbholdaten(string label = "")
            {
                Label = label;
            }

            public override string ToString()
            {
                return Label;
            }

            /// <summary>
            /// Copies the seven address fields; the times stay default and the remaining strings
            /// stay null.
            /// </summary>
            public static LeereGespeicherteKundenAbholdaten FromKundenstammdaten(Kundenstammdaten kundestammdaten)
            {
                return new LeereGespeicherteKundenAbholdaten("")
                {
                    Kundennummer = kundestammdaten.Kundennummer,
                    Name = kundestammdaten.Name,
                    NameZusatz = kundestammdaten.NameZusatz,
                    Strasse = kundestammdaten.Strasse,
                    LKZ = kundestammdaten.LKZ,
                    PLZ = kundestammdaten.PLZ,
                    Ort = kundestammdaten.Ort,
                };
            }
            /// <summary>
            /// Copies every base field except SpinnerBezeichnung. LandId, SpaeAbhol and
            /// IsLadeHilfeVorhanden have no counterpart here and are dropped.
            /// </summary>
            public static LeereGespeicherteKundenAbholdaten FromAbholdaten(Abholdaten abholdaten)
            {
                return new LeereGespeicherteKundenAbholdaten("")
                {
                    Kundennummer = abholdaten.Kundennummer,
                    Name = abholdaten.Name,
                    NameZusatz = abholdaten.NameZusatz,
                    Strasse = abholdaten.Strasse,
                    LKZ = abholdaten.LKZ,
                    PLZ = abholdaten.PLZ,
                    Ort = abholdaten.Ort,
                    Bemerkung = abholdaten.Bemerkung,
                    MoBisDoVon = abholdaten.MoBisDoVon,
                    MoBisDoBis =  abholdaten.MoBisDoBis, 
                    FrVon =  abholdaten.FrVon,
                    FrBis = abholdaten.FrBis,
                    AnsprechpartnerAbh = abholdaten.AnsprechpartnerAbh,
                    RufNrVoranmeldung = abholdaten.RufNrVoranmeldung,

                };
            }
        }
        /// <summary>
        /// Adds LandId, SpaeAbhol and IsLadeHilfeVorhanden to the base fields. SpaeAbhol and
        /// IsLadeHilfeVorhanden are nullable and stay null unless set.
        /// </summary>
        [Serializable]
        public class Abholdaten : GespeicherteKundenAbholdaten
        {
            public Abholdaten() { }
            public string LandId { get; set; }
            public DateTime? SpaeAbhol { get; set; }
            public bool? IsLadeHilfeVorhanden { get; set; }

            /// <summary>
            /// Turns a saved address into Abholdaten for a Freimeldung. The three added fields
            /// start null, and SpinnerBezeichnung is not copied.
            /// </summary>
            public static Abholdaten FromGespeicherteAbholdaten(GespeicherteKundenAbholdaten abholdaten)
            {
                return new Abholdaten
                {
                    Kundennummer = abholdaten.Kundennummer,
                    Name = abholdaten.Name,
                    NameZusatz = abholdaten.NameZusatz,
                    Strasse = abholdaten.Strasse,
                    LKZ = abholdaten.LKZ,
                    PLZ = abholdaten.PLZ,
                    Ort = abholdaten.Ort,
                    Bemerkung = abholdaten.Bemerkung,
                    MoBisDoVon = abholdaten.MoBisDoVon,
                    MoBisDoBis = abholdaten.MoBisDoBis,
                    FrVon = abholdaten.FrVon,
                    FrBis = abholdaten.FrBis,
                    AnsprechpartnerAbh = abholdaten.AnsprechpartnerAbh,
                    RufNrVoranmeldung = abholdaten.RufNrVoranmeldung,
                };     
            }
            
            /// <summary>
            /// Copies only the address fields and leaves the times at their defaults, so IsEmpty
            /// turns false once any of these strings is non-null.
            /// </summary>
            public static Abholdaten FromKundenstammdaten(Kundenstammdaten kundestammdaten)
            {
                return new Abholdaten
                {
                    Kundennummer = kundestammdaten.Kundennummer,
                    Name = kundestammdaten.Name,
                    NameZusatz = kundestammdaten.NameZusatz,
                    Strasse = kundestammdaten.Strasse,
                    LKZ = kundestammdaten.LKZ,
                    PLZ = kundestammdaten.PLZ,
                    Ort = kundestammdaten.Ort,
                };
            }
           
            /// <summary>
            /// True only when every string is null, every time equals default(DateTime) and every
            /// nullable is null. An empty string counts as set, so Name = "" makes the object
            /// non-empty.
            /// </summary>
            public bool IsEmpty()
            {
                return Kundennummer == null
                    && Name == null
                    && NameZusatz == null
                    && Strasse == null
                    && LKZ == null
                    && PLZ == null
                    && Ort == null
                    && Bemerkung == null
                    && MoBisDoVon == default(DateTime)
                    && MoBisDoBis == default(DateTime)
                    && FrVon == default(DateTime)
                    && FrBis == default(DateTime)
                    && AnsprechpartnerAbh == null
                    && RufNrVoranmeldung == null
                    && LandId == null
                    && SpaeAbhol == null
                    && IsLadeHilfeVorhanden == null;
            }
        }

        #region ----- static -----
        /// <summary>
        /// The shared instance behind GetCurrent, built on the first call and kept for the life of
        /// the process.
        /// </summary>
        private static DataContext _Current = null;

        private static readonly int UPDATE_FREIMELDERDATEN_TIME_TO_BACKGROUND = 3000; //3s. Fallback to call callbackfunctions when UWS takes no responce
        #endregion

        #region ----- members for save and read -----
        /// <summary>
        /// Used by XmlSerializer. It leaves FreimelderLogin null and IsInitialStart false;
        /// readCurrentDataContext then supplies the login.
        /// </summary>
        public DataContext() { }
        /// <summary>
        /// With true, marks the first start and creates a login bound to this instance; with false,
        /// it does the same as the parameterless constructor.
        /// </summary>
        public DataContext(bool initialize)
        {
            if (!initialize)
            {
                return;
            }

            IsInitialStart = true;
            FreimelderLogin = new FreimelderLogin(this);
        }

        /// <summary>
        /// Loads from the file on the first call. When no file exists or it could not be read, it
        /// falls back to a new initialized context, so the result is never null.
        /// </summary>
        public static DataContext GetCurrent()
        {
            if (_Current == null)
            {
                _Current = readCurrentDataContext();
            }

            if (_Current == null)
            {
                _Current = new DataContext(true);
            }

            return _Current;
        }
        /// <summary>
        /// Returns null when the file is missing. When the file is not valid XML or does not match
        /// the types, it deletes the file and returns null, so the next start begins fresh.
        /// </summary>
        private static DataContext readCurrentDataContext()
        {
            DataContext result = null;
            XmlSerializer xmlDeserializer = new XmlSerializer(typeof(DataContext));
            string filePath = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments),
                @"CurrentDataContext.xml");

            if (File.Exists(filePath))
            {
                using (StreamReader reader = new StreamReader(filePath))
                {
                    try
                    {
                        result = (DataContext)xmlDeserializer.Deserialize(reader);
                        reader.Close();
                    }
                    catch (Exception ex) when (ex is XmlException || ex is InvalidOperationException)
                    {
                        // XmlSerializer wraps most read errors in InvalidOperationException.
                        // Deleting the file keeps the same unreadable content from failing every
                        // later start.
                        File.Delete(filePath);
                        return null;
                    }
                }

                // The deserializer builds the login without a link back to this context, or leaves
                // it null, so here it is either created or reattached.
                if (result.FreimelderLogin == null)
                {
                    result.FreimelderLogin = new FreimelderLogin(result);
                }
                else
                {
                    result.FreimelderLogin.SetDataContext(result);
                }            
            }

            return result;
        }
        /// <summary>
        /// Overwrites the whole file with the current public state; FileMode.Create truncates any
        /// longer earlier content.
        /// </summary>
        public void SaveCurrentDataContext()
        {
            string filePath = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments),
                @"CurrentDataContext.xml");

            XmlSerializer xmlSerializer = new XmlSerializer(typeof(DataContext));

            // Send completions run at the same time and save from their own threads; the file is
            // written by one at a time, under the lock they take for the queue.
            lock (UnsentFreimeldungen)
            {
                using (FileStream fs = File.Open(filePath, FileMode.Create, FileAccess.Write))
                {
                    xmlSerializer.Serialize(fs, this);
                }
            }
        }
        #endregion

        #region ----- IsInitialStart -----
        public bool IsInitialStart { get; set; }
        /// <summary>
        /// Clears the first-start flag and saves only on the first call; later calls write nothing.
        /// </summary>
        public void InitialStartPassed()
        {
            if (IsInitialStart)
            {
                IsInitialStart = false;
                SaveCurrentDataContext();
            }
        }
        #endregion

        #region ----- ClientID -----
        /// <summary>
        /// Sent with every service call. It is reset to 0 and saved whenever the service answers
        /// with code 12.
        /// </summary>
        public int ClientID { get; set; }
        #endregion

        #region ----- current Freimeldung -----
        /// <summary>
        /// The Freimeldung being entered; null once it has been queued.
        /// </summary>
        public Freimeldung CurrentFreimeldung { get; set; }
        /// <summary>
        /// Moves the current Freimeldung to the send queue and saves. It throws when there is none
        /// or it has no entries, but it does not check validSpulenAnzahlForFreimeldung.
        /// </summary>
        public void QueueCurrentFreimeldung()
        {
            if (CurrentFreimeldung == null)
            {
                throw new Exception("No CurrentFreimeldung!");
            }
            if (CurrentFreimeldung.Spulen == null || CurrentFreimeldung.Spulen.Count < 1)
            {
                throw new Exception("No Spulen in CurrentFreimeldungen!");
            }

            // The object itself goes into the queue and the property is cleared, so further entry
            // needs a new CurrentFreimeldung.
            UnsentFreimeldungen.Add(CurrentFreimeldung);
            CurrentFreimeldung = null;
            SaveCurrentDataContext();
        }
        #endregion

        #region ----- Freimelder -----
        /// <summary>
        /// A null value is replaced by an empty Freimelder on read, even right after null was set.
        /// </summary>
        public Freimelder CurrentFreimelder
        {
            get
            {
                if (_currentFreimelder == null)
                {
                    _currentFreimelder = new Freimelder();
                }
                return _currentFreimelder;
            }
            set { _currentFreimelder = value; }
        }
        #endregion

        #region ----- Kundenstammdaten -----
        /// <summary>
        /// The service update clears and refills this list in place, so references to it held
        /// elsewhere see the new contents.
        /// </summary>
        public List<Kundenstammdaten> KundenstammdatenListe
        {
            get
            {
                if (_kundenstammdatenListe == null)
                {
                    _kundenstammdatenListe = new List<Kundenstammdaten>();
                }
                return _kundenstammdatenListe;
            }
            private set { _kundenstammdatenListe = value; }
        }
        /// <summary>
        /// Holds the saved Abholdaten of all Kundenstammdaten in one list, each tagged with its
        /// owner's Kundennummer.
        /// </summary>
        public List<GespeicherteKundenAbholdaten> GespeicherteKundenAbholdatenListe
        {
            get
            {
                if (_gespeicherteKundenAbholdatenListe == null)
                {
                    _gespeicherteKundenAbholdatenListe = new List<GespeicherteKundenAbholdaten>();
                }
                return _gespeicherteKundenAbholdatenListe;
            }
            private set { _gespeicherteKundenAbholdatenListe = value; }
        }

        /// <summary>
        /// Throws when no credentials are stored. Every other failure before the request goes out,
        /// including a missing network, is passed to the callback on the caller's thread.
        /// </summary>
        public void UpdateFreimelderDaten(UpdateFinishedCallback callback)
        {
            if (!FreimelderLogin.AreLoginCredentialsPresent())
            {
                throw new Exception("No LoginCredentialsPresent");
            }

            Freimelde_AppServiceClient ws = new Freimelde_AppServiceClient (Locations.AppServiceUrl);
            GetFreimelderDaten_AsyncState state = new GetFreimelderDaten_AsyncState();
            state.Callback = callback;

            try
            {
                int clientId = ClientID;
                string benutzername = FreimelderLogin.Benutzername;
                DateTime timestamp = DateTime.Now;
                // The timestamp passed to getFreimeldeAuth is the same one sent with the request.
                string auth = FreimelderLogin.getFreimeldeAuth(timestamp);

                if (!CrossConnectivity.Current.IsConnected)
                {
                    throw new Exception("No Internet Connection!");
                }

                // Returns at once. getFreimelderDaten_Finished runs when the service answers,
                // receiving this state as AsyncState.
                ws.BegingetFreimelderDaten(clientId, auth, benutzername, timestamp, new AsyncCallback(getFreimelderDaten_Finished), state);

                // The getter never yields null, so in effect the timer starts only when
                // Kundenstammdaten were loaded before. The caller then continues after 3000 ms
                // even without an answer; a first load always waits for the service's answer or an
                // error.
                if (CurrentFreimelder != null && KundenstammdatenListe.Count > 0) //fallback callback if freimelder data is already present.
                {
                    state.StartCountdown(UPDATE_FREIMELDERDATEN_TIME_TO_BACKGROUND);
                }
            }
            catch (Exception e)
            {
                callback(e);
                return;
            }
        }
        /// <summary>
        /// Decides under the state's lock whether this completion may still call back. If the timer
        /// already did, new data is still stored and saved, but the caller hears nothing.
        /// </summary>
        private void getFreimelderDaten_Finished(IAsyncResult ar)
        {
            var state = (GetFreimelderDaten_AsyncState)ar.AsyncState;
            bool callCallback = true;
            lock (state)
            {
                if (!state.CallbackCalled)
                {
                    state.CallbackCalled = true;
                }
                else //already called
                {
                    callCallback = false;
                }
            }

            UpdateFinishedCallback callback = state.Callback;

            try
            {
                var ws = new Freimelde_AppServiceClient(Locations.AppServiceUrl);
                FreimelderDaten freimelderDaten;
                string errorCode, message, error;

                errorCode = ws.EndgetFreimelderDaten(ar, out message, out freimelderDaten, out error);

                // Result codes: 0 is success, 12 rejects the client id, 11 rejects the login, 13
                // raises LoginDatenschutzMissingException, and any other code becomes a generic
                // LoginError.
                if (string.Equals("0", errorCode))
                {
                    CurrentFreimelder = new Freimelder
                    {
                        EMail = freimelderDaten.EMail,
                        Name = freimelderDaten.Name,
                        Telefon = freimelderDaten.Telefon
                    };

                    // Both lists are cleared before refilling, so an empty answer leaves them
                    // empty. An exception while filling leaves them partly filled in memory and
                    // unsaved, and the caller gets that exception if it is still waiting.
                    KundenstammdatenListe.Clear();
                    GespeicherteKundenAbholdatenListe.Clear();
                    foreach (var kundendaten in freimelderDaten.KundendatenListe)
                    {
                        KundenstammdatenListe.Add(new Kundenstammdaten
                        {
                            Kundennummer = kundendaten.Kundenstammdaten.Kundennummer,
                            LKZ = kundendaten.Kundenstammdaten.LKZ,
                            Name = kundendaten.Kundenstammdaten.Name,
                            NameZusatz = kundendaten.Kundenstammdaten.NameZusatz,
                            Ort = kundendaten.Kundenstammdaten.Ort,
                            PLZ = kundendaten.Kundenstammdaten.PLZ,
                            Strasse = kundendaten.Kundenstammdaten.Strasse,
                            StrassenZusatz = kundendaten.Kundenstammdaten.StrasseZusatz,
                        });

                        // Flattens all saved Abholdaten into one list. Kundennummer comes from the
                        // owning Kundenstammdaten, and missing times become default(DateTime).
                        foreach (var abholdaten in kundendaten.AbholdatenListe)
                        {
                            GespeicherteKundenAbholdatenListe.Add(new GespeicherteKundenAbholdaten
                            {
                                AnsprechpartnerAbh = abholdaten.Ansprechpartner,
                                Bemerkung = abholdaten.Bemerkung,
                                FrBis = abholdaten.Zeit_Fr_bis ?? default(DateTime),
                                FrVon = abholdaten.Zeit_Fr_von ?? default(DateTime),
                                Kundennummer = kundendaten.Kundenstammdaten.Kundennummer,
                                LKZ = abholdaten.LKZ,
                                MoBisDoBis = abholdaten.Zeit_Mo_Do_bis ?? default(DateTime),
                                MoBisDoVon = abholdaten.Zeit_Mo_Do_von ?? default(DateTime),
                                Name = abholdaten.Name,
                                NameZusatz = abholdaten.NameZusatz,
                                Ort = abholdaten.Ort,
                                PLZ = abholdaten.PLZ,
                                RufNrVoranmeldung = abholdaten.Telefon,
                                Strasse = abholdaten.Strasse
                            });
                        }
                    }
                    SaveCurrentDataContext();
                    if (callCallback == true)
                        callback(null);
                }
                else if (string.Equals("12", errorCode))
                {
                    // Keeps the rejected id so the exception can carry it after the property is
                    // cleared.
                    int invalidClientID = ClientID;
                    ClientID = 0; //invalid clientId. Reset to request in future.

                    SaveCurrentDataContext();

                    if (callCallback == true)
                        callback(new ClientIDInvalidException(invalidClientID));
                }
                else if (string.Equals("11", errorCode))
                {
                    // Reads the user name before Logout so the exception can still name it.
                    string benutzername = FreimelderLogin.Benutzername;

                    // Logs out only while this completion still owns the callback; after the timer
                    // has fired, the rejected login is left in place.
                    if (callCallback == true)
                        FreimelderLogin.Logout();

                    if (callCallback == true)
                        callback(new LoginCredentialsInvalidException(benutzername));
                }
                else if (string.Equals("13", errorCode))
                {
                    // Code 13 is handled like code 11 but raises a different exception.
                    string benutzername = FreimelderLogin.Benutzername;

                    if (callCallback == true)
                        FreimelderLogin.Logout();

                    if (callCallback == true)
                        callback(new LoginDatenschutzMissingException(benutzername));
                }
                else
                {
                    if (callCallback == true)
                        callback(new Exception("LoginError"));

                }
            }
            catch (Exception e)
            {
                if (callCallback == true)
                    callback(e);
                return;
            }
        }
        #endregion

        #region ----- FreimelderLogin -----
        /// <summary>
        /// Written as the element FreimelderLogin. After loading, readCurrentDataContext binds it
        /// back to this context.
        /// </summary>
        [XmlElement("FreimelderLogin")]
        public FreimelderLogin FreimelderLogin { get; set; }
        #endregion

        #region ----- UnsentFreimeldung -----
        /// <summary>
        /// Freimeldungen stay here until the service confirms them with code 0, so failed ones are
        /// sent again with the next batch.
        /// </summary>
        public List<Freimeldung> UnsentFreimeldungen
        {
            get
            {
                if (_unsentFreimeldungen == null)
                {
                    _unsentFreimeldungen = new List<Freimeldung>();
                }

                return _unsentFreimeldungen; 
            }
        }
        /// <summary>
        /// Missing credentials and connectivity problems are reported through the callback. The
        /// reachability check waits at most 5000 ms for the service host and port.
        /// </summary>
        public async void SendUnsentFreimeldungen(SendUnsentFreimeldungenFinishedCallback callback)
        {
            if (!FreimelderLogin.AreLoginCredentialsPresent())
            {
                callback(new Exception("No LoginCredentialsPresent"));
                return;
            }

            Freimelde_AppServiceClient ws = new Freimelde_AppServiceClient(Locations.AppServiceUrl);
            var asyncState = new SendUnsentFreimeldungenAsyncState
            {
                Freimelde_AppService = ws,
                SendUnsentFreimeldungenFinishedCallback = callback
            };

            //test Internet
            var testUri = new Uri(asyncState.Freimelde_AppService.Url);

            
            // Checks the cheap connectivity flag first and only then probes the service host; the
            // batch starts after the await, once both checks have passed.
            if (!CrossConnectivity.Current.IsConnected)
            {
                asyncState.SendUnsentFreimeldungenFinishedCallback(new Exception("No Internet Connection!"));
                return;
            }
            else if (!await CrossConnectivity.Current.IsRemoteReachable(testUri.Host, testUri.Port, 5000))
            {
                asyncState.SendUnsentFreimeldungenFinishedCallback(new Exception("No RemoteHost Connection!"));
                return;
            }
            else
            {
                SendUnsentFreimeldungen(asyncState);
            }
        }


        /// <summary>
        /// Starts one request per queued Freimeldung without waiting for any of them. The results
        /// meet in the shared semaphore and results array, and the last completion reports the
        /// whole batch.
        /// </summary>
        private void SendUnsentFreimeldungen(SendUnsentFreimeldungenAsyncState asyncState)
        {
            Freimelde_AppServiceClient ws = asyncState.Freimelde_AppService;
            SendUnsentFreimeldungenFinishedCallback callback = asyncState.SendUnsentFreimeldungenFinishedCallback;

            try
            {
                _SendUnsentFreimeldungenCount = UnsentFreimeldungen.Count;
                // An empty queue has nothing to send, and a semaphore needs a maximum count of at
                // least one.
                if (_SendUnsentFreimeldungenCount == 0)
                {
                    callback(null);
                    return;
                }
                // Allows one release per Freimeldung, so the count after the releases equals the
                // number of finished sends.
                _SendUnsentFreimeldungenSemaphore = new Semaphore(0, _SendUnsentFreimeldungenCount);
                _SendUnsentFreimeldungenExceptions = new Exception[_SendUnsentFreimeldungenCount];

                SendUnsentFreimeldungen_AsyncState innerAsyncState;
                Freimeldung freimeldung;
                Freimeldung[] freimeldungen = UnsentFreimeldungen.ToArray();
                for (int i = 0; i < _SendUnsentFreimeldungenCount; i++)
                {
                    freimeldung = freimeldungen[i];

                    innerAsyncState = new SendUnsentFreimeldungen_AsyncState();
                    innerAsyncState.Callback = callback;
                    innerAsyncState.Freimeldung = freimeldung;
                    innerAsyncState.SendIndex = i;

                    // A send can complete within this loop and remove its report from the list,
                    // so the loop runs over a copy taken before the first send.
                    SendeFreimeldung(ws, innerAsyncState, freimeldung);
                }
            }
            catch (Exception e)
            {
                callback(e);
                return;
            }
        }
        /// <summary>
        /// Builds the service objects from a queued Freimeldung and starts its request. A
        /// Freimeldung whose Freimelder EMail differs from the login user name, ignoring case, is
        /// not sent and counts as finished right away.
        /// </summary>
        private void SendeFreimeldung(Freimelde_AppServiceClient ws, SendUnsentFreimeldungen_AsyncState state, Freimeldung freimeldung)
        {
            int clientId = ClientID;
            string benutzername = FreimelderLogin.Benutzername; 
            DateTime sendTime;
            string sendAuth;
            ServiceData.Freimelder serviceFreimelder;
            ServiceData.Kundenstammdaten serviceKundenstammdaten;
            ServiceData.Abholdaten serviceAbholdaten;
            FreimeldeErfassungPosition[] serviceSpulenPositionen;
            
            if (!string.Equals(freimeldung.Freimelder.EMail, benutzername, StringComparison.InvariantCultureIgnoreCase))
            {
                // Semaphore.Release returns the count before the release. With 3 Freimeldungen the
                // releases see 0, 1 and 2, and only the one that sees 2 = 3 - 1 is the last,
                // whichever Freimeldung it belongs to.
                bool lastCall = _SendUnsentFreimeldungenSemaphore.Release(1) == (_SendUnsentFreimeldungenCount - 1);

                // The mismatch is recorded, but SendUnsentFreimeldungen_Finished skips it. The
                // Freimeldung therefore stays queued while the batch can still report no error.
                Exception ex = new LoginCredentialsFreimelderMissmatchException(freimeldung.Freimelder.EMail, benutzername);
                lock (_SendUnsentFreimeldungenExceptions)
                {
                    _SendUnsentFreimeldungenExceptions[state.SendIndex] = ex;
                }

                if (lastCall)
                {
                    SendUnsentFreimeldungen_Finished(state);
                }
                return;
            }

            sendTime = freimeldung.Date;
            sendAuth = FreimelderLogin.getFreimeldeAuth(sendTime);

            serviceFreimelder = new ServiceData.Freimelder
            {
                EMail = freimeldung.Freimelder.EMail,
                Name = freimeldung.Freimelder.Name,
                Telefon = freimeldung.Freimelder.Telefon
            };

            serviceKundenstammdaten = new ServiceData.Kundenstammdaten
            {
                Kundennummer = freimeldung.Kundenstammdaten.Kundennummer,
                LKZ = freimeldung.Kundenstammdaten.LKZ,
                Name = freimeldung.Kundenstammdaten.Name,
                NameZusatz = freimeldung.Kundenstammdaten.NameZusatz,
                Ort = freimeldung.Kundenstammdaten.Ort,
                PLZ = freimeldung.Kundenstammdaten.PLZ,
                Strasse = freimeldung.Kundenstammdaten.Strasse,
                StrasseZusatz = freimeldung.Kundenstammdaten.StrassenZusatz
            };
            // Times are sent as they are, so an unset time goes out as default(DateTime).
            // SpinnerBezeichnung and LandId are not sent.
            serviceAbholdaten = new ServiceData.Abholdaten
            {
                Ansprechpartner = freimeldung.Abholdaten.AnsprechpartnerAbh,
                Bemerkung = freimeldung.Abholdaten.Bemerkung,
                IstLadehilfeVorhanden = freimeldung.Abholdaten.IsLadeHilfeVorhanden,
                LKZ = freimeldung.Abholdaten.LKZ,
                Name = freimeldung.Abholdaten.Name,
                NameZusatz = freimeldung.Abholdaten.NameZusatz,
                Ort = freimeldung.Abholdaten.Ort,
                PLZ = freimeldung.Abholdaten.PLZ,
                SpaetesterTermin = freimeldung.Abholdaten.SpaeAbhol,
                Strasse = freimeldung.Abholdaten.Strasse,
                Telefon = freimeldung.Abholdaten.RufNrVoranmeldung,
                Zeit_Fr_bis = freimeldung.Abholdaten.FrBis,
                Zeit_Fr_von = freimeldung.Abholdaten.FrVon,
                Zeit_Mo_Do_bis = freimeldung.Abholdaten.MoBisDoBis,
                Zeit_Mo_Do_von = freimeldung.Abholdaten.MoBisDoVon,
            };
            // Creates one position per entry, in list order, carrying all four fields.
            serviceSpulenPositionen = new FreimeldeErfassungPosition[freimeldung.Spulen.Count];
            for (int i = 0; i < serviceSpulenPositionen.Length; i++)
            {
                serviceSpulenPositionen[i] = new FreimeldeErfassungPosition
                {
                    Anzahl = freimeldung.Spulen[i].Anzahl,
                    Artikelnummer = freimeldung.Spulen[i].Artikelnummer,
                    Erfassungsart = freimeldung.Spulen[i].SpulenErfassungsart,
                    Spulennummer = freimeldung.Spulen[i].Spulennummer,
                };
            }

            // SendeFreimeldung_Finished runs when this request completes, receiving the
            // per-Freimeldung state.
            ws.BeginSendeFreimeldeErfassung(clientId, sendAuth, sendTime, serviceFreimelder, serviceKundenstammdaten, serviceAbholdaten, serviceSpulenPositionen, new AsyncCallback(SendeFreimeldung_Finished), state);
        }
        /// <summary>
        /// Records this Freimeldung's result in its slot. Code 0 removes it from the queue and
        /// saves, 12 resets the client id, 11 logs out, and any other code keeps the service's
        /// text; in every case the send then counts as finished.
        /// </summary>
        private void SendeFreimeldung_Finished(IAsyncResult ar)
        {
            SendUnsentFreimeldungen_AsyncState state = (SendUnsentFreimeldungen_AsyncState)ar.AsyncState;
            // Contains compares references because Freimeldung does not override Equals; the state
            // holds the very object taken from the queue.
            if (!UnsentFreimeldungen.Contains(state.Freimeldung))
            {
                throw new Exception("Freimeldung missing in DataContext");
            }

            // The release happens in the finally block, after this report's result is recorded, so
            // the last completion reports the batch with every result in place, even on the early
            // return or on an exception.
            bool lastCall = false;

            try
            {
                var ws = new Freimelde_AppServiceClient(Locations.AppServiceUrl);

                string message, error;
                string response = ws.EndSendeFreimeldeErfassung(ar, out message, out error);
                

                if (string.Equals("0", response))
                {
                    // Removal and save share the queue lock. SaveCurrentDataContext takes the same
                    // lock again, which works because a Monitor lock can be re-entered by the
                    // thread holding it.
                    lock (UnsentFreimeldungen)
                    {
                        UnsentFreimeldungen.Remove(state.Freimeldung);
                        SaveCurrentDataContext();
                    }

                    lock (_SendUnsentFreimeldungenExceptions)
                    {
                        _SendUnsentFreimeldungenExceptions[state.SendIndex] = null;
                    }
                }
                else if (string.Equals("12", response))
                {
                    var invalidClientID = ClientID;
                    ClientID = 0; //invalid clientId. Reset to request in future.
                    SaveCurrentDataContext();

                    lock (_SendUnsentFreimeldungenExceptions)
                    {
                        _SendUnsentFreimeldungenExceptions[state.SendIndex] = new ClientIDInvalidException(invalidClientID);
                    }
                }
                else if (string.Equals("11", response))
                {
                    var benutzername = FreimelderLogin.Benutzername;
                    // Logs out on every completion with code 11, even when several Freimeldungen
                    // in one batch receive it.
                    FreimelderLogin.Logout();
                    
                    lock (_SendUnsentFreimeldungenExceptions)
                    {
                        _SendUnsentFreimeldungenExceptions[state.SendIndex] = new LoginCredentialsInvalidException(benutzername);
                    }
                }
                else
                {
                    lock (_SendUnsentFreimeldungenExceptions)
                    {
                        _SendUnsentFreimeldungenExceptions[state.SendIndex] = new Exception("code: " + response + "; message: " + message + "; error: " + error);
                    }
                    return;
                }
            }
            catch (Exception e)
            {
                lock (_SendUnsentFreimeldungenExceptions)
                {
                    _SendUnsentFreimeldungenExceptions[state.SendIndex] = e;
                }
                return;
            }
            finally
            {
                // The last release triggers the batch report. The count it is compared against
                // includes the Freimeldungen skipped as mismatches in SendeFreimeldung.
                lastCall = _SendUnsentFreimeldungenSemaphore.Release(1) == (_SendUnsentFreimeldungenCount - 1);
                if (lastCall)
                {
                    SendUnsentFreimeldungen_Finished(state);
                }
            }
        }
        /// <summary>
        /// Folds the per-Freimeldung results into one exception. Any other error wins, the last one
        /// by index; otherwise the first ClientIDInvalidException; otherwise the first
        /// LoginCredentialsInvalidException; otherwise null, with mismatches counting as no error.
        /// For [null, LoginCredentialsInvalid, ClientIDInvalid] the caller gets ClientIDInvalid;
        /// for [error A, ClientIDInvalid, error B] it gets B.
        /// </summary>
        private void SendUnsentFreimeldungen_Finished(SendUnsentFreimeldungen_AsyncState state)
        {
            bool callCallback = true;
            // Uses the same lock-and-flag guard as the update path; only the state of the last
            // completion reaches this point.
            lock (state)
            {
                if (!state.CallbackCalled)
                {
                    state.CallbackCalled = true;
                }
                else //already called
                {
                    callCallback = false;
                }
            }

            SendUnsentFreimeldungenFinishedCallback callback = state.Callback;
            if (callCallback == true)
            {
                Exception resultException = null;
                foreach (Exception ex in _SendUnsentFreimeldungenExceptions)
                {
                    if (ex == null || ex is LoginCredentialsFreimelderMissmatchException)
                    {
                        continue;
                    }

                    if (ex is ClientIDInvalidException)
                    {
                        if (resultException == null || resultException is LoginCredentialsInvalidException)
                        {
                            resultException = ex;
                            continue;
                        }
                    }

                    if (ex is LoginCredentialsInvalidException && resultException == null)
                    {
                        resultException = ex;
                        continue;
                    }
                    else if (!(ex is LoginCredentialsInvalidException) && !(ex is ClientIDInvalidException))
                    {
                        resultException = ex;
                        continue;
                    }
                }

                // Runs on the thread that made the last release. That is the thread running the
                // start loop when the last release comes from a mismatch skipped there.
                callback(resultException);
            }
        }
        #endregion
    }
}
