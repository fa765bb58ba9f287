/*
 * Keeps the list of verwaltungslose Artikel cached locally as XML and refreshes it from the web
 * service. GetLocal loads the cache once into a static instance. Update starts an asynchronous
 * fetch keyed by DataRevision, and the completion handler replaces and saves the list when the
 * revision differs. A lock on the per-call state lets whichever comes first, the completion or a
 * 3000 ms countdown, call the caller's callback.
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
    public class VerwaltungsloseArtikel
    {
        private const string VerwaltungsloseArtikelDataContextFileName = "VerwaltungsloseArtikelDataContext.xml";
        private static readonly int UPDATE_TIME_TO_BACKGROUND = 3000;

        public DateTime DataRevision { get; set; }
        public List<de.brasavik.qualanor.freimelde_app.service.data.VerwaltungsloserArtikel> List { get; private set; }

        public delegate void UpdateFinishedCallback(Exception ex);

        private static VerwaltungsloseArtikel _Local = null;

        /// <summary>
        /// An absent or malformed file yields an empty instance instead of null.
        /// </summary>
        public static VerwaltungsloseArtikel GetLocal()
        {
            if (_Local == null)
                _Local = readCurrentVerwaltungsloseArtikel();
            if (_Local == null)
                _Local = new VerwaltungsloseArtikel();
            return _Local;
        }

        private static VerwaltungsloseArtikel readCurrentVerwaltungsloseArtikel()
        {
            VerwaltungsloseArtikel _local = null;
            XmlSerializer ser = new XmlSerializer(typeof(VerwaltungsloseArtikel));
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), VerwaltungsloseArtikelDataContextFileName);
            if (File.Exists(path))
            {
                using (System.IO.FileStream fs = File.OpenRead(path))
                {
                    // Only InvalidOperationException, which XmlSerializer raises for malformed
                    // content, is caught, and it deletes the file. Other exceptions, e.g. from
                    // reading, propagate to the caller of GetLocal.
                    try
                    {
                        _local = (VerwaltungsloseArtikel)ser.Deserialize(fs);
                        fs.Close();
                    }
                    catch (InvalidOperationException)
                    {
                        File.Delete(path);
                        return null;
                    }
                }
            }
            return _local;
        }

        /// <summary>
        /// Needed by XmlSerializer; the list starts empty rather than null.
        /// </summary>
        public VerwaltungsloseArtikel()
        {
            List = new List<service.data.VerwaltungsloserArtikel>();
        }

        /// <summary>
        /// Overwrites the whole file on each call, since FileMode.Create truncates it.
        /// </summary>
        public void SaveVerwaltungsloseArtikel()
        {
            XmlSerializer ser = new XmlSerializer(typeof(VerwaltungsloseArtikel));
            using (System.IO.FileStream fs = File.Open(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), VerwaltungsloseArtikelDataContextFileName), System.IO.FileMode.Create, System.IO.FileAccess.Write))
                ser.Serialize(fs, this);
        }

        /// <summary>
        /// Startet die Aktualisierung der Liste der verwaltungslosen Artikel vom Webserver.
        /// </summary>
        /// <param name="callback">Ein Callback der bei Beendigung der Aktualsierung aufgerufen wird.</param>
        public void Update(UpdateFinishedCallback callback)
        {
            if (callback == null)
                throw new ArgumentNullException("callback is null");

            service.Freimelde_AppServiceClient proxy = new service.Freimelde_AppServiceClient(Locations.AppServiceUrl);

            GetVerwaltungsloseArtikel_AsyncState state = new GetVerwaltungsloseArtikel_AsyncState();
            state.Callback = callback;
            try
            {
                if (!Plugin.Connectivity.CrossConnectivity.Current.IsConnected)
                    throw new Exception("No Internet Connection!");
                // Returns immediately; the result arrives later in
                // getVerwaltungsloseArtikel_Finished.
                proxy.BegingetVerwaltungsloseArtikel(DataRevision, getVerwaltungsloseArtikel_Finished, state);
                // The caller gets an early null callback after 3000 ms only when a revision later
                // than 2000-01-01 is stored, i.e. older data exists. A fresh instance with
                // DateTime.MinValue waits for the download.
                if (DataRevision > new DateTime(2000, 1, 1))
                    state.StartCountdown(UPDATE_TIME_TO_BACKGROUND);
            }
            catch (Exception ex)
            {
                // Reached for a missing connection or a throwing Begin call; the caller learns of
                // it synchronously.
                callback(ex);
            }
        }

        private class GetVerwaltungsloseArtikel_AsyncState
        {
            public UpdateFinishedCallback Callback { get; set; }
            public bool CallbackCalled { get; set; }
            /// <summary>
            /// Held so the timer is not collected before it fires.
            /// </summary>
            private System.Threading.Timer _countdownTimer;

            public void StartCountdown(int milliseconds)
            {
                // A period of Infinite makes the timer fire once after the given delay.
                _countdownTimer = new System.Threading.Timer(StartCountdown_Callback, null, milliseconds, System.Threading.Timeout.Infinite);
            }

            private void StartCountdown_Callback(Object state)
            {
                lock (this)
                {
                    // CallbackCalled is set after the callback returns but still inside the lock,
                    // so the completion handler cannot claim the callback meanwhile.
                    if (!this.CallbackCalled)
                    {
                        this.Callback(null);
                        this.CallbackCalled = true;
                    }
                }
            }
        }

        private void getVerwaltungsloseArtikel_Finished(IAsyncResult ar)
        {
            GetVerwaltungsloseArtikel_AsyncState param = (GetVerwaltungsloseArtikel_AsyncState)ar.AsyncState;
            bool isCallbackValid = true;
            // Decides once, under the lock, whether this handler owns the callback. A late
            // completion still updates and saves the data, but silently.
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
                // Throws on service or transport errors. These go to the catch below and reach the
                // caller only if the callback is still owned.
                service.data.VerwaltungsloserArtikel[] artikelListe = proxy.EndgetVerwaltungsloseArtikel(ar, out dataRevision);
                    
                // With an unchanged revision, the cached list and the file stay as they are.
                if (!DataRevision.Equals(dataRevision))
                {
                    DataRevision = dataRevision;
                    // A new list replaces the old one, so a reader meanwhile sees one whole list.
                    List = new List<service.data.VerwaltungsloserArtikel>(artikelListe);
                    SaveVerwaltungsloseArtikel();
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
    }
}
