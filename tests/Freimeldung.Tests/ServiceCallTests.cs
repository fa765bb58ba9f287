/*
 * Drives each asynchronous service call of the app core against the in-process AppService that
 * ServiceFixture starts. Each call's callback is turned into a blocking wait, and the test then
 * checks both the callback's result and what survives a simulated restart. A fresh fixture per
 * test gives every test its own data folder, port and static state. RestartApp between steps shows
 * that results reached the data folder and were not only held in memory. Failure cases stop or
 * restart the service, so either nobody listens or the service no longer knows the client ID.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using de.brasavik.mobile.mono.qualanor.freimeldeapp;
using de.brasavik.qualanor.freimelde_app.service.data;
using Xunit;

namespace Freimeldung.Tests
{
    /// <summary>Each service call of the core against the AppService stand-in.</summary>
    public class ServiceCallTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new class instance per test, so each test gets its own environment and
        /// service here, and Dispose tears them down after the test.
        /// </summary>
        private readonly ServiceFixture _f = new ServiceFixture();

        public void Dispose() => _f.Dispose();

        /// <summary>
        /// Builds a report from the first customer and the first saved pickup address, adds one
        /// scanned reel and moves the report into the unsent queue. A login must come first, or the
        /// indexed lists are empty and the [0] accesses throw.
        /// </summary>
        private static void QueueFreimeldung(string spulennummer)
        {
            DataContext dc = DataContext.GetCurrent();
            dc.CurrentFreimeldung = new DataContext.Freimeldung
            {
                Freimelder = dc.CurrentFreimelder.Clone(),
                Kundenstammdaten = dc.KundenstammdatenListe[0].Clone(),
                Abholdaten = DataContext.Abholdaten.FromGespeicherteAbholdaten(dc.GespeicherteKundenAbholdatenListe[0]),
            };
            dc.CurrentFreimeldung.Spulen.Add(new DataContext.Spule(spulennummer, SpulenErfassungsart.SCAN));
            dc.QueueCurrentFreimeldung();
        }

        [Fact]
        public void Register_StoresNewClientID()
        {
            // Register blocks until the callback fires; code "0" together with no exception marks
            // success.
            var result = ServiceFixture.Register();

            Assert.Null(result.Ex);
            Assert.Equal("0", result.Code);
            int clientID = DataContext.GetCurrent().ClientID;
            Assert.NotEqual(0, clientID);
            // After the restart the ID is read back from the data folder, which shows that
            // Register stored it.
            ServiceFixture.RestartApp();
            Assert.Equal(clientID, DataContext.GetCurrent().ClientID);
        }

        [Fact]
        public void Begin_CallbackAfterTheResponse_NoCallbackThroughTheResult()
        {
            // Uses the service client directly instead of the core, to check the Begin/End pattern
            // on its own.
            var client = new de.brasavik.qualanor.freimelde_app.service.Freimelde_AppServiceClient(Locations.AppServiceUrl);

            // RunContinuationsAsynchronously keeps the waiting test's continuation off the thread
            // that completes the task inside the callback.
            var done = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            client.BeginInitAuthentication(ServiceFixture.AnnaEMail, ar => done.TrySetResult(ar.IsCompleted && !string.IsNullOrEmpty(client.EndInitAuthentication(ar))), null);
            Assert.True(ServiceFixture.Wait(done));

            // With a null callback the caller has to call End itself, and the state object must
            // come back unchanged in AsyncState.
            IAsyncResult withoutCallback = client.BeginInitAuthentication(ServiceFixture.AnnaEMail, null, "state");
            Assert.Equal("state", withoutCallback.AsyncState);
            Assert.False(string.IsNullOrEmpty(client.EndInitAuthentication(withoutCallback)));
        }

        [Fact]
        public void Register_ClientVersionTooOld_OtherCode()
        {
            // Raising the lowest accepted client version makes the service refuse registration
            // with a non-zero code and a message but no exception. No client ID is stored.
            _f.Server.Seed.LowestClientVersion = "99.0";

            var result = ServiceFixture.Register();

            Assert.Null(result.Ex);
            Assert.NotEqual("0", result.Code);
            Assert.False(string.IsNullOrEmpty(result.Message));
            Assert.Equal(0, DataContext.GetCurrent().ClientID);
        }

        [Fact]
        public void Login_LoadsAndSavesFreimelderDaten()
        {
            // This login has three customers, so the customer list and the per-customer pickup
            // addresses can be checked after the restart.
            ServiceFixture.RegisterAndLogin(ServiceFixture.MarkusEMail, ServiceFixture.MarkusPasswort);

            ServiceFixture.RestartApp();
            DataContext dc = DataContext.GetCurrent();
            Assert.True(dc.FreimelderLogin.AreLoginCredentialsPresent());
            Assert.Equal("Markus Hoffmann", dc.CurrentFreimelder.Name);
            Assert.Equal(new[] { "200517", "200518", "200519" }, dc.KundenstammdatenListe.Select(k => k.Kundennummer));
            // Pickup addresses are kept per customer number: two for the first customer, none for
            // the second, and one for the third with its postal code and town.
            Assert.Equal(2, dc.GespeicherteKundenAbholdatenListe.Count(a => a.Kundennummer == "200517"));
            Assert.DoesNotContain(dc.GespeicherteKundenAbholdatenListe, a => a.Kundennummer == "200518");
            Assert.Contains(dc.GespeicherteKundenAbholdatenListe, a => a.Kundennummer == "200519" && a.PLZ == "50667" && a.Ort == "Köln");
        }

        [Fact]
        public void SpulenNummernkreise_Update()
        {
            var done = new TaskCompletionSource<Exception>(TaskCreationOptions.RunContinuationsAsynchronously);
            // Update reports its outcome only through the callback, where null means success.
            SpulenNummernkreise.GetLocal().Update(ex => done.TrySetResult(ex));
            Assert.Null(ServiceFixture.Wait(done));

            ServiceFixture.RestartApp();
            // Both the count and the revision must equal the seed after the restart, so the list
            // and its revision were both stored.
            Assert.Equal(_f.Server.Seed.SpulenNummernkreise.Count, SpulenNummernkreise.GetLocal().List.Count);
            Assert.Equal(_f.Server.Seed.SpulenNummernkreiseRevision, SpulenNummernkreise.GetLocal().DataRevision);
            // A number inside a stored range returns true and that range's article number through
            // the out parameter; a number in no range returns false.
            Assert.True(SpulenNummernkreise.CheckSpulennummer("160000000", out string artikelnummer));
            Assert.Equal("40-1000", artikelnummer);
            Assert.False(SpulenNummernkreise.CheckSpulennummer("999999999"));
        }

        [Fact]
        public void VerwaltungsloseArtikel_Update()
        {
            var done = new TaskCompletionSource<Exception>(TaskCreationOptions.RunContinuationsAsynchronously);
            VerwaltungsloseArtikel.GetLocal().Update(ex => done.TrySetResult(ex));
            Assert.Null(ServiceFixture.Wait(done));

            ServiceFixture.RestartApp();
            // The lists are compared in order, so the local list must keep the seed's order.
            Assert.Equal(_f.Server.Seed.VerwaltungsloseArtikel.Select(a => a.Artikelnummer),
                VerwaltungsloseArtikel.GetLocal().List.Select(a => a.Artikelnummer));
            Assert.Equal(_f.Server.Seed.VerwaltungsloseArtikelRevision, VerwaltungsloseArtikel.GetLocal().DataRevision);
        }

        [Fact]
        public void SendUnsentFreimeldungen_SendsAllQueued()
        {
            ServiceFixture.RegisterAndLogin(ServiceFixture.AnnaEMail, ServiceFixture.AnnaPasswort);
            // Two reports are queued, then the app restarts before sending, so the queue itself
            // must have been stored.
            QueueFreimeldung("123456789");
            QueueFreimeldung("160000001");
            ServiceFixture.RestartApp();
            Assert.Equal(2, DataContext.GetCurrent().UnsentFreimeldungen.Count);

            Assert.Null(ServiceFixture.SendUnsentFreimeldungen());

            Assert.Empty(DataContext.GetCurrent().UnsentFreimeldungen);
            // Answers may arrive in any order, so the received numbers are sorted before
            // comparing.
            Assert.Equal(new[] { "123456789", "160000001" },
                _f.Server.ReceivedReports.Select(r => r.Positionen.Single().Spulennummer).OrderBy(s => s));
            Assert.All(_f.Server.ReceivedReports, r => Assert.Equal("100234", r.Kundenstammdaten.Kundennummer));
            // The reports file is expected to hold one line per received report, so two lines mean
            // neither report was sent twice.
            Assert.Equal(2, File.ReadAllLines(_f.ReportsFile).Length);
            ServiceFixture.RestartApp();
            Assert.Empty(DataContext.GetCurrent().UnsentFreimeldungen);
            // An empty queue is sent at once, without error.
            Assert.Null(ServiceFixture.SendUnsentFreimeldungen());
        }

        [Fact]
        public void UnknownClientID_ClientIDInvalidAndReset()
        {
            ServiceFixture.RegisterAndLogin(ServiceFixture.AnnaEMail, ServiceFixture.AnnaPasswort);
            int clientID = DataContext.GetCurrent().ClientID;
            // The new service instance knows no client IDs, so the ID the app holds is now unknown
            // to it.
            _f.RestartService();

            Exception ex = ServiceFixture.UpdateFreimelderDaten();

            // The exception carries the rejected ID, and the core resets its own ID to 0.
            Assert.Equal(clientID, Assert.IsType<ClientIDInvalidException>(ex).ClientID);
            Assert.Equal(0, DataContext.GetCurrent().ClientID);
        }

        [Fact]
        public void SendUnsentFreimeldungen_UnknownClientID_ClientIDInvalidAndStayQueued()
        {
            ServiceFixture.RegisterAndLogin(ServiceFixture.AnnaEMail, ServiceFixture.AnnaPasswort);
            // Several reports, so their answers arrive together and save the data at the same time.
            for (int i = 1; i <= 8; i++)
                QueueFreimeldung("10000000" + i);
            _f.RestartService();

            // The batch still ends in ClientIDInvalidException, even though the eight answers
            // arrive close together.
            Assert.IsType<ClientIDInvalidException>(ServiceFixture.SendUnsentFreimeldungen());

            ServiceFixture.RestartApp();
            // After the restart both the reset ID and all eight reports are read from disk, so a
            // failed send leaves the queue untouched.
            Assert.Equal(0, DataContext.GetCurrent().ClientID);
            Assert.Equal(8, DataContext.GetCurrent().UnsentFreimeldungen.Count);
        }

        [Fact]
        public void WrongPassword_InvalidCredentialsAndLoggedOut()
        {
            // Registering first makes sure the failure comes from the password check and not from
            // a missing client ID.
            Assert.Equal("0", ServiceFixture.Register().Code);

            Exception ex = ServiceFixture.Login(ServiceFixture.AnnaEMail, "falsch");

            // A wrong password yields LoginCredentialsInvalidException, and the stored credentials
            // are cleared.
            Assert.IsType<LoginCredentialsInvalidException>(ex);
            Assert.False(DataContext.GetCurrent().FreimelderLogin.AreLoginCredentialsPresent());
        }

        [Fact]
        public void NoConsent_DatenschutzMissing()
        {
            Assert.Equal("0", ServiceFixture.Register().Code);

            // This seed user has not given data-protection consent. The core reports that with its
            // own exception type and again keeps no credentials.
            Exception ex = ServiceFixture.Login(ServiceFixture.JuliaEMail, ServiceFixture.JuliaPasswort);

            Assert.IsType<LoginDatenschutzMissingException>(ex);
            Assert.False(DataContext.GetCurrent().FreimelderLogin.AreLoginCredentialsPresent());
        }

        [Fact]
        public void ServiceDown_ErrorThroughCallbackAndReportStaysQueued()
        {
            ServiceFixture.RegisterAndLogin(ServiceFixture.AnnaEMail, ServiceFixture.AnnaPasswort);
            QueueFreimeldung("123456789");
            // The app keeps the old URL, so calls reach no listener and fail with an exception in
            // the callback rather than with a code.
            _f.StopService();

            Assert.NotNull(ServiceFixture.Register().Ex);
            Assert.NotNull(ServiceFixture.SendUnsentFreimeldungen());

            ServiceFixture.RestartApp();
            // The report survives both the failed send and the restart.
            Assert.Single(DataContext.GetCurrent().UnsentFreimeldungen);
        }
    }
}
