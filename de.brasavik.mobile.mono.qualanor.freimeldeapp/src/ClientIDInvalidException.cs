using System;

namespace de.brasavik.mobile.mono.qualanor.freimeldeapp
{
    /// <summary>
    /// The service did not know the client ID (code "12"); the device has to register again.
    /// </summary>
    public class ClientIDInvalidException : Exception
    {
        public int ClientID { get; set; }

        public ClientIDInvalidException() { }

        public ClientIDInvalidException(int clientID)
            : base()
        {
            this.ClientID = clientID;
        }
    }
}
