using System;

namespace de.brasavik.mobile.mono.qualanor.freimeldeapp
{
    public static class Locations
    {
        /// <summary>
        /// FREIMELDE_APPSERVICE_URL, when set, points the app at another service.
        /// </summary>
        public static string AppServiceUrl
        {
            get { return Environment.GetEnvironmentVariable("FREIMELDE_APPSERVICE_URL") ?? "http://freimelde-app.example/Freimelde-AppService.svc"; }
        }
    }
}
