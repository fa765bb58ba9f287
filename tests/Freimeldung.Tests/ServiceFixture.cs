using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading.Tasks;
using de.brasavik.mobile.mono.qualanor.freimeldeapp;
using de.brasavik.qualanor.freimelde_app.service.client;
using Freimelde.AppService.Stub;
using Xunit;

namespace Freimeldung.Tests
{
    /// <summary>
    /// One per test: starts the AppService stand-in in-process on a free 127.0.0.1 port, points
    /// the app at it (FREIMELDE_APPSERVICE_URL), gives the app a fresh temp HOME with a Documents
    /// folder (its data folder) and starts the core "fresh" (static singletons reset). Dispose
    /// stops the service and puts the environment back.
    /// </summary>
    public sealed class ServiceFixture : IDisposable
    {
        // Logins of the seed (stubs/AppService/seed.json).
        public const string AnnaEMail = "anna.becker@elektro-becker.example";       // 1 customer, consent
        public const string AnnaPasswort = "Spule2025";
        public const string MarkusEMail = "markus.hoffmann@hoffmann-kabel.example"; // 3 customers, consent
        public const string MarkusPasswort = "Trommel7";
        public const string JuliaEMail = "julia.schneider@schneider-elektro.example"; // no consent
        public const string JuliaPasswort = "Kabel2025";

        public static readonly TimeSpan Timeout = TimeSpan.FromSeconds(20);

        private readonly string _oldHome = Environment.GetEnvironmentVariable("HOME");
        private readonly string _oldUrl = Environment.GetEnvironmentVariable("FREIMELDE_APPSERVICE_URL");

        public string TempDir { get; }
        public string Home { get; }
        public string Documents { get; }
        public string ReportsFile { get; }
        public AppServer Server { get; private set; }

        public ServiceFixture()
        {
            TempDir = Path.Combine(Path.GetTempPath(), "freimeldung-tests-" + Guid.NewGuid().ToString("N"));
            Home = Path.Combine(TempDir, "home");
            Documents = Path.Combine(Home, "Documents");
            Directory.CreateDirectory(Documents);
            ReportsFile = Path.Combine(TempDir, "freimeldungen.jsonl");
            Environment.SetEnvironmentVariable("HOME", Home);
            RestartApp();
            StartService();
        }

        /// <summary>Simulates an app restart: the core reloads its state from the data folder.</summary>
        public static void RestartApp()
        {
            ResetStatic(typeof(DataContext), "_Current");
            ResetStatic(typeof(SpulenNummernkreise), "_Local");
            ResetStatic(typeof(VerwaltungsloseArtikel), "_Local");
            ResetStatic(typeof(LandPlzOrte), "<con>k__BackingField");
        }

        private static void ResetStatic(Type type, string field)
        {
            FieldInfo f = type.GetField(field, BindingFlags.NonPublic | BindingFlags.Static);
            Assert.NotNull(f);
            f.SetValue(null, null);
        }

        /// <summary>Starts a new service instance (empty client-ID list) on a free port.</summary>
        public void StartService()
        {
            for (int attempt = 0; ; attempt++)
            {
                var server = new AppServer { ReportsFile = ReportsFile, Log = null };
                try
                {
                    server.Start("127.0.0.1", FreePort());
                    Server = server;
                    break;
                }
                catch (HttpListenerException) when (attempt < 5)
                {
                }
            }
            Environment.SetEnvironmentVariable("FREIMELDE_APPSERVICE_URL", Server.Url);
        }

        /// <summary>Stops the service; the app keeps its URL, so calls find nobody listening.</summary>
        public void StopService()
        {
            Server?.Stop();
        }

        /// <summary>A restarted service has forgotten every client ID.</summary>
        public void RestartService()
        {
            StopService();
            StartService();
        }

        private static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>Waits for a callback's result (callbacks may run on another thread).</summary>
        public static T Wait<T>(TaskCompletionSource<T> done)
        {
            Assert.True(done.Task.Wait(Timeout), "callback not called within " + Timeout);
            return done.Task.Result;
        }

        /// <summary>ClientIDRegistration.Register; returns (exception, code, message).</summary>
        public static (Exception Ex, string Code, string Message) Register()
        {
            var done = new TaskCompletionSource<(Exception, string, string)>(TaskCreationOptions.RunContinuationsAsynchronously);
            ClientIDRegistration.Register((ex, code, message) => done.TrySetResult((ex, code, message)));
            return Wait(done);
        }

        /// <summary>Sets the login (salt from the service) and loads the user's data; returns the callback's exception.</summary>
        public static Exception Login(string eMail, string passwort)
        {
            DataContext.GetCurrent().FreimelderLogin.SetLoginCredentials(eMail, passwort);
            return UpdateFreimelderDaten();
        }

        public static Exception UpdateFreimelderDaten()
        {
            var done = new TaskCompletionSource<Exception>(TaskCreationOptions.RunContinuationsAsynchronously);
            DataContext.GetCurrent().UpdateFreimelderDaten(ex => done.TrySetResult(ex));
            return Wait(done);
        }

        public static Exception SendUnsentFreimeldungen()
        {
            var done = new TaskCompletionSource<Exception>(TaskCreationOptions.RunContinuationsAsynchronously);
            DataContext.GetCurrent().SendUnsentFreimeldungen(ex => done.TrySetResult(ex));
            return Wait(done);
        }

        /// <summary>Registers and logs in (both must succeed).</summary>
        public static void RegisterAndLogin(string eMail, string passwort)
        {
            var reg = Register();
            Assert.Null(reg.Ex);
            Assert.Equal("0", reg.Code);
            Assert.Null(Login(eMail, passwort));
        }

        public void Dispose()
        {
            StopService();
            RestartApp();
            Environment.SetEnvironmentVariable("FREIMELDE_APPSERVICE_URL", _oldUrl);
            Environment.SetEnvironmentVariable("HOME", _oldHome);
            try { Directory.Delete(TempDir, true); } catch (IOException) { } catch (UnauthorizedAccessException) { }
        }
    }
}
