using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.Text;

namespace de.brasavik.mobile.mono.qualanor.freimeldeapp
{
    [Serializable, XmlRoot(ElementName= "FreimelderLogin")]
    public class FreimelderLogin
    {
        [XmlAttribute("Benutzername")]
        public string Benutzername { get; set; }
        [XmlAttribute("Passwort")]
        public string Passwort { get; set; }

        [XmlIgnore]
        private DataContext _dataContext;

        public FreimelderLogin() { }

        public FreimelderLogin(DataContext dataContext)
        {
            _dataContext = dataContext;
        }

        public void SetDataContext(DataContext dataContext)
        {
            _dataContext = dataContext;
        }

        public void SetLoginCredentials(string benutzername, string passwort)
        {
            de.brasavik.qualanor.freimelde_app.service.Freimelde_AppServiceClient proxy = new de.brasavik.qualanor.freimelde_app.service.Freimelde_AppServiceClient(Locations.AppServiceUrl);

            // auf Internetverbindung überprüfen
            if (!Plugin.Connectivity.CrossConnectivity.Current.IsConnected)
                throw new InternetConnectionException();

            // At first we have to get the salt string from the server. This might throw an exception (not yet catched).
            string base64EncodedSalt = proxy.InitAuthentication(benutzername);

            // after we got the client salt string, we will be able to save our login credentials in the FreimelderLogin object.
            this.Benutzername = benutzername;
            this.Passwort = EncodePassword(passwort, base64EncodedSalt);
            _dataContext.SaveCurrentDataContext();
        }

        /// <summary>
        /// Hash a password with a (per-client individual) salt string.
        /// </summary>
        /// <param name="pass">The string to hash</param>
        /// <param name="codedSalt">The salt string in base64 encoding.</param>
        /// <returns></returns>
        static private string EncodePassword(string pass, string codedSalt)
        {
            // Decode the salt and encode the password as UTF-16.
            byte[] byteSalt = Convert.FromBase64String(codedSalt);
            byte[] bytePass = Encoding.Unicode.GetBytes(pass);
            // Combine the two types of array
            byte[] value = new byte[byteSalt.Length + bytePass.Length];
            System.Buffer.BlockCopy(byteSalt, 0, value, 0, byteSalt.Length);
            System.Buffer.BlockCopy(bytePass, 0, value, byteSalt.Length, bytePass.Length);
            // Hash the value array with SHA1 and output the encoded string.
            return Convert.ToBase64String(System.Security.Cryptography.HashAlgorithm.Create("SHA1").ComputeHash(value));
        }

        public bool AreLoginCredentialsPresent()
        {
            return !String.IsNullOrEmpty(Benutzername)
                && !String.IsNullOrEmpty(Passwort);
        }

        /// <summary>
        /// Logges the user out, removes the stored KundenstammdatenListe.
        /// </summary>
        public void Logout()
        {
            if (_dataContext == null)
                throw new Exception("DataContext in FreimelderLogin used before set!");

            _dataContext.KundenstammdatenListe.Clear();
            this.Benutzername = null;
            this.Passwort = null;
            _dataContext.CurrentFreimeldung = null;
            _dataContext.SaveCurrentDataContext();
        }

        internal string getFreimeldeAuth(DateTime timestamp)
        {
            return calcFreimeldeAuth(_dataContext.ClientID, this.Benutzername, this.Passwort, timestamp);
        }

        private static string calcFreimeldeAuth(int clientID, string userIdentifier, string passwordHash, DateTime timestamp)
        {
            // create Authstring
            return Cryptography.Hash(Cryptography.EncryptString(clientID + userIdentifier + timestamp.ToString("yyyyMMddHHmmss"), passwordHash));
        }
    }

}
