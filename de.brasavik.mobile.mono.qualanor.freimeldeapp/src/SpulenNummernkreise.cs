/*
 * Keeps a cached list of Spulennummer ranges, refreshed from the web service and stored as XML in
 * the documents folder. GetLocal loads the cache once into a static instance. Update starts an
 * asynchronous fetch that passes the stored DataRevision, and the completion handler replaces and
 * saves the list only when the server reports a different revision. A lock on the per-call state
 * keeps the timer and the completion handler from both calling the caller's callback.
 * CheckSpulennummer tests numbers against the ranges.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml;
using service = de.brasavik.qualanor.freimelde_app.service;

namespace de.brasavik.mobile.mono.qualanor.freimeldeapp
{
    [Serializable]
    public class SpulenNummernkreise
    {
        private const string SpulenNummernkreiseDataContextFileName = "SpulenNummernkreiseDataContext.xml";
        /// <summary>
        /// The number of milliseconds Update waits before reporting success early and letting the
        /// fetch finish in the background.
        /// </summary>
        private static readonly int UPDATE_TIME_TO_BACKGROUND = 3000;

        public DateTime DataRevision { get; set; }
        public List<de.brasavik.qualanor.freimelde_app.service.data.SpulenNummernkreis> List { get; private set; }

        public delegate void UpdateFinishedCallback(Exception ex);

        private static SpulenNummernkreise _Local = null;

        /// <summary>
        /// Falls back to an empty instance when no readable file exists, so the result is never
        /// null.
        /// </summary>
        public static SpulenNummernkreise GetLocal()
        {
            if (_Local == null)
                _Local = readCurrentSpulenNummernkreise();
            if (_Local == null)
                _Local = new SpulenNummernkreise();
            return _Local;
        }

        private static SpulenNummernkreise readCurrentSpulenNummernkreise()
        {
            SpulenNummernkreise _local = null;
            XmlSerializer ser = new XmlSerializer(typeof(SpulenNummernkreise));
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), SpulenNummernkreiseDataContextFileName);
            if (File.Exists(path))
            {
                using (System.IO.FileStream fs = File.OpenRead(path))
                {
                    try
                    {
                        // XmlSerializer raises InvalidOperationException for malformed content;
                        // the file is then deleted so the next read starts fresh. Any other
                        // exception keeps the file and yields null.
                        try
                        {
                            _local = (SpulenNummernkreise)ser.Deserialize(fs);
                            fs.Close();
                        }
                        catch (InvalidOperationException)
                        {
                            File.Delete(path);
                            return null;
                        }
                    }
                    catch (Exception)
                    {
                        _local = null;
                    }
                }
            }
            return _local;
        }

        /// <summary>
        /// Parameterless so that XmlSerializer can create instances; the list starts empty rather
        /// than null.
        /// </summary>
        public SpulenNummernkreise()
        {
            List = new List<service.data.SpulenNummernkreis>();
        }

        private void SaveSpulenNummernkreise()
        {
            XmlSerializer ser = new XmlSerializer(typeof(SpulenNummernkreise));
            // FileMode.Create truncates an existing file, so each save overwrites the previous
            // cache.
            using (System.IO.FileStream fs = File.Open(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), SpulenNummernkreiseDataContextFileName), System.IO.FileMode.Create, System.IO.FileAccess.Write))
                ser.Serialize(fs, this);
        }

        /// <summary>
        /// Startet die Aktualisierung der Spulennummernkreise vom Webserver.
        /// </summary>
        /// <param name="callback">Ein Callback der bei Beendigung der Aktualsierung aufgerufen wird.</param>
        public void Update(UpdateFinishedCallback callback)
        {
            if (callback == null)
                throw new ArgumentNullException("callback is null");

            service.Freimelde_AppServiceClient proxy = new service.Freimelde_AppServiceClient(Locations.AppServiceUrl);

            GetSpulenNummernkreise_AsyncState state = new GetSpulenNummernkreise_AsyncState();
            state.Callback = callback;
            try
            {
                if (!Plugin.Connectivity.CrossConnectivity.Current.IsConnected)
                    throw new Exception("No Internet Connection!");
                // Returns at once; getSpulenNummernkreise_Finished runs later and receives state
                // as its AsyncState.
                proxy.BegingetSpulenNummernkreise(DataRevision, getSpulenNummernkreise_Finished, state);
                // A fresh instance has DataRevision = DateTime.MinValue, so no countdown starts
                // and the caller waits for the first download. With saved data, e.g. a revision
                // from a previous run, the callback gets null after 3000 ms if the server has not
                // answered by then.
                if (DataRevision > new DateTime(2000, 1, 1))
                    state.StartCountdown(UPDATE_TIME_TO_BACKGROUND);
            }
            catch(Exception ex)
            {
                // Reached when there is no connection or Begin throws, before any countdown has
                // started.
                callback(ex);
            }
        }

        private class GetSpulenNummernkreise_AsyncState
        {
            public UpdateFinishedCallback Callback { get; set; }
            public bool CallbackCalled { get; set; }
            /// <summary>
            /// Held so the timer is not collected before it fires.
            /// </summary>
            private System.Threading.Timer _countdownTimer;

            public void StartCountdown(int milliseconds)
            {
                // A period of Infinite makes the timer fire only once.
                _countdownTimer = new System.Threading.Timer(StartCountdown_Callback, null, milliseconds, System.Threading.Timeout.Infinite);
            }

            private void StartCountdown_Callback(Object state)
            {
                // Locks the same object as the completion handler, so only one of the two sees
                // CallbackCalled as false.
                lock (this)
                {
                    if (!this.CallbackCalled)
                    {
                        this.Callback(null);
                        this.CallbackCalled = true;
                    }
                }
            }
        }

        private void getSpulenNummernkreise_Finished(IAsyncResult ar)
        {
            GetSpulenNummernkreise_AsyncState param = (GetSpulenNummernkreise_AsyncState)ar.AsyncState;
            bool isCallbackValid = true;
            // Claims the callback. If the countdown already fired, the result is still stored
            // below, but the caller is not notified again.
            lock (param)
            {
                if (!param.CallbackCalled)
                {
                    param.CallbackCalled = true;
                }
                else
                {
                    isCallbackValid = false;
                }
            }

            UpdateFinishedCallback callback = param.Callback;
            try
            {
                service.Freimelde_AppServiceClient proxy = new service.Freimelde_AppServiceClient(Locations.AppServiceUrl);
                DateTime dataRevision;
                // End takes the IAsyncResult from the Begin call. Service errors thrown here go to
                // the catch below.
                service.data.SpulenNummernkreis[] nummernkreise = proxy.EndgetSpulenNummernkreise(ar, out dataRevision);

                // An unchanged revision means nothing is replaced and nothing is written.
                if (!DataRevision.Equals(dataRevision))
                {
                    DataRevision = dataRevision;
                    // A new list replaces the old one, so a reader meanwhile sees one whole list.
                    List = new List<service.data.SpulenNummernkreis>(nummernkreise);
                    SaveSpulenNummernkreise();
                }
                if (isCallbackValid)
                    callback(null);
            }
            catch (Exception ex)
            {
                if (isCallbackValid)
                    callback(ex);
            }
        }

        /// <summary>
        /// Accepts only strings that parse as uint. With an empty range list every such number
        /// passes; otherwise it must fall inside some inclusive range. E.g. with one range from
        /// 1000 to 1999, "1500" passes while "2500" and "-5" fail.
        /// </summary>
        public static bool CheckSpulennummer(string spulennummer)
        {
            uint nr;
            if (!uint.TryParse(spulennummer, out nr))
                return false;
            if (SpulenNummernkreise.GetLocal().List == null || SpulenNummernkreise.GetLocal().List.Count < 1)
                return true;
            foreach (service.data.SpulenNummernkreis sk in SpulenNummernkreise.GetLocal().List)
            {
                if (nr >= sk.ErsteNummer && nr <= sk.LetzteNummer)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Runs the same test and also returns the Artikelnummer of the first matching range.
        /// Artikelnummer stays null when the list is empty, even though the result is true.
        /// </summary>
        public static bool CheckSpulennummer(string spulennummer, out string artikelnummer)
        {
            artikelnummer = null;
            uint nr;
            if (!uint.TryParse(spulennummer, out nr))
                return false;
            if (SpulenNummernkreise.GetLocal().List == null || SpulenNummernkreise.GetLocal().List.Count < 1)
                return true;
            foreach (service.data.SpulenNummernkreis sk in SpulenNummernkreise.GetLocal().List)
            {
                if (nr >= sk.ErsteNummer && nr <= sk.LetzteNummer)
                {
                    artikelnummer = sk.Artikelnummer;
                    return true;
                }
            }
            return false;
        }
    }
}
