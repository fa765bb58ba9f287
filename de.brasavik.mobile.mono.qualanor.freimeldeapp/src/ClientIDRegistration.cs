/*
 * Registers the device with the service asynchronously. Register checks the connection, builds a
 * random ticket and a hash over the ticket and the client version, and starts BeginRegisterClient
 * with the caller's callback as async state. Register_Finished takes that callback back, ends the
 * call, and on code "0" stores and saves the returned client ID. The callback then receives either
 * the exception, with null code and message, or the service's code and message.
 */
using System;
using de.brasavik.mobile.mono.qualanor.freimeldeapp;

namespace de.brasavik.qualanor.freimelde_app.service.client
{
    /// <summary>
    /// Registers this device at the service and stores the client ID it hands out.
    /// </summary>
    public static class ClientIDRegistration
    {
        public delegate void RegisterFinishedCallback(Exception ex, string code, string message);

        /// <summary>
        /// Errors are reported through the callback; on code "0" the new client ID is saved
        /// before the callback runs.
        /// </summary>
        public static void Register(RegisterFinishedCallback callback)
        {
            try
            {
                if (!Plugin.Connectivity.CrossConnectivity.Current.IsConnected)
                    throw new InternetConnectionException();

                string ticket = Guid.NewGuid().ToString();
                // The version sent is the version of the assembly that holds DataContext.
                string clientVersion = typeof(DataContext).Assembly.GetName().Version.ToString();
                // auth is the hash of ticket and version joined with no separator; all three
                // values go to the service.
                string auth = Cryptography.Hash(ticket + clientVersion);

                Freimelde_AppServiceClient ws = new Freimelde_AppServiceClient(Locations.AppServiceUrl);
                ws.BeginRegisterClient(ticket, auth, clientVersion, Register_Finished, callback);
            }
            catch (Exception ex)
            {
                callback(ex, null, null);
            }
        }

        private static void Register_Finished(IAsyncResult ar)
        {
            // This is the callback that Register passed as the state argument of the Begin call.
            RegisterFinishedCallback callback = (RegisterFinishedCallback)ar.AsyncState;
            string code, message, error, clientID;
            try
            {
                // The call is ended on a fresh client instance, because Register keeps no
                // reference to the one that began it.
                Freimelde_AppServiceClient ws = new Freimelde_AppServiceClient(Locations.AppServiceUrl);
                code = ws.EndRegisterClient(ar, out message, out error, out clientID);

                if (string.Equals("0", code))
                {
                    // int.Parse throws on a missing or non-numeric ID; the catch then reports that
                    // exception instead of a code.
                    DataContext.GetCurrent().ClientID = int.Parse(clientID);
                    DataContext.GetCurrent().SaveCurrentDataContext();
                }
            }
            catch (Exception ex)
            {
                callback(ex, null, null);
                return;
            }
            // Runs for every code, not only "0", so the caller must check the code itself.
            callback(null, code, message);
        }
    }
}
