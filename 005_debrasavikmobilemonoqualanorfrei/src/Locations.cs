namespace de.brasavik.mobile.mono.qualanor.freimeldeapp
{
    public static class Locations
    {
        public static string AppServiceUrl { get; } = "http://freimelde-app.example/Freimelde-AppService.svc";
    }
}
