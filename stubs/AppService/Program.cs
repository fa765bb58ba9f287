// Console start of the Freimelde-AppService stand-in:
//   dotnet run --project stubs/AppService -- [host] [port] [seed file] [reports file]
// defaults: 127.0.0.1 8080, seed.json and freimeldungen.jsonl beside the program (its output folder).
using System;
using System.Globalization;
using System.Threading;

namespace Freimelde.AppService.Stub
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string host = args.Length > 0 ? args[0] : "127.0.0.1";
            int port = args.Length > 1 ? int.Parse(args[1], CultureInfo.InvariantCulture) : 8080;
            var server = new AppServer();
            if (args.Length > 2)
                server.SeedFile = args[2];
            if (args.Length > 3)
                server.ReportsFile = args[3];

            server.Start(host, port);
            Console.WriteLine("Freimelde-AppService stand-in at " + server.Url);
            Console.WriteLine("seed: " + server.SeedFile + "; reports: " + server.ReportsFile);
            Console.WriteLine("Set FREIMELDE_APPSERVICE_URL=" + server.Url + " for the app. Ctrl+C stops.");

            var stop = new ManualResetEventSlim();
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            AppDomain.CurrentDomain.ProcessExit += (s, e) => stop.Set();
            stop.Wait();
            server.Stop();
            return 0;
        }
    }
}
