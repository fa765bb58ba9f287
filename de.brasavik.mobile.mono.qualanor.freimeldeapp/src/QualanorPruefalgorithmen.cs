using System;
using System.Text;

namespace de.brasavik.mobile.mono.qualanor.freimeldeapp
{
    public class QualanorPruefalgorithmen
    {
        public static readonly string ILN = "4025043";

        /// <summary>
        /// Überprüft eine Auftragsnummer auf korrekte Zusammensetzung gemäß dem 2aus5 Prüfalgorithmus
        /// </summary>
        /// <param name="auftragsnummer">Die 9 oder 10 stellige Auftragsnummer</param>
        /// <returns>Ob die Auftragsnummer verwendbar ist</returns>
        public static bool CheckAuftragsnummer2aus5(string auftragsnummer)
        {
            if (auftragsnummer == null || auftragsnummer.Length < 9 || auftragsnummer.Length > 10)
                return false;
            string expectedPZ;
            try
            {
                expectedPZ = CalcAuftragsnummer2aus5(auftragsnummer).ToString();
            }
            catch (ArgumentException)
            {
                return false;
            }
            return auftragsnummer.EndsWith(expectedPZ);
        }

        /// <summary>
        /// Berechnet die Prüfziffer einer Auftragsnummer gemäß dem 2aus5 Prüfalgorithmus
        /// </summary>
        /// <param name="auftragsnummer">Die 9 oder 10 stellige Auftragsnummer</param>
        /// <returns>Die Prüfziffer</returns>
        public static int CalcAuftragsnummer2aus5(string auftragsnummer)
        {
            if (auftragsnummer == null || auftragsnummer.Length < 9 || auftragsnummer.Length > 10)
                throw new ArgumentException("auftragsnummer hat die falsche Länge");

            byte[] zeichen = StringToByteArray(auftragsnummer);
            byte[] gewichte = { 3, 1, 3, 1, 3, 1, 3, 1, 3, 0 };
            int pz = 0; // prüfziffer
            int m = 10; // modulo
            int s = 48; // startzeichen

            for (int i = 0; i < zeichen.Length; i++)
                pz += ((zeichen[i] - s) * gewichte[i]);

            pz = pz % m;
            pz = m - pz;
            if (pz == 10)
                pz = 0;
            return pz;
        }

        /// <summary>
        /// Überprüft eine Spulennummer auf korrekte Zusammensetzung gemäß der EAN128 NVE Prüfziffernzusammensetzung
        /// </summary>
        /// <param name="spulennummer">Die 9 oder 10 stellige Spulennummer</param>
        /// <param name="pz">Die expektierte Prüfziffer (optional)</param>
        /// <returns>Ob die Spulennummer verwendbar ist</returns>
        public static bool CheckSpulennummerEAN128NVE(string spulennummer, byte pz)
        {
            return CheckSpulennummerEAN128NVE(spulennummer, pz.ToString());
        }
        public static bool CheckSpulennummerEAN128NVE(string spulennummer, string pz = null)
        {
            string expectedPZ;
            try
            {
                expectedPZ = CalcSpulennummerEAN128NVE(spulennummer).ToString();
            }
            catch (ArgumentException)
            {
                return false;
            }

            if (pz != null)
                return pz == expectedPZ;

            return spulennummer.EndsWith(expectedPZ);
        }

        /// <summary>
        /// Berechnet die Prüfziffer einer Spulennummer gemäß der EAN128 NVE Prüfziffernzusammensetzung
        /// </summary>
        /// <param name="spulennummer">Die 9 oder 10 stellige Spulennummer ohne ILN oder die 19 oder 20 stellige Spulennummer inklusive der ILN Nummer des Herstellers</param>
        /// <returns>Die Prüfziffer</returns>
        public static int CalcSpulennummerEAN128NVE(string spulennummer)
        {
            if (spulennummer != null && (spulennummer.Length == 9 || spulennummer.Length == 10))
                spulennummer = "003" + ILN + spulennummer;
            else if (spulennummer == null || (spulennummer.Length != 19 && spulennummer.Length != 20))
                throw new ArgumentException("spulennummer hat die falsche Länge");

            byte[] zeichen = StringToByteArray(spulennummer);
            byte[] gewichte = { 3, 1, 3, 1, 3, 1, 3, 1, 3, 1, 3, 1, 3, 1, 3, 1, 3, 1, 3, 0 };
            int pz = 0; // prüfziffer
            int m = 10; // modulo
            int s = 48; // startzeichen

            for (int i = 0; i < zeichen.Length; i++)
                pz += ((zeichen[i] - s) * gewichte[i]);

            pz = pz % m;
            pz = m - pz;
            if (pz == 10)
                pz = 0;
            return pz;
        }

        /// <summary>
        /// Überprüft eine Spulennummer auf korrekte Zusammensetzung gemäß der EAN128 MTV Prüfziffernzusammensetzung
        /// </summary>
        /// <param name="spulennummer">Die 9 oder 10 stellige Spulennummer</param>
        /// <param name="pz">Die expektierte Prüfziffer (optional)</param>
        /// <returns>Ob die Spulennummer verwendbar ist</returns>
        public static bool CheckSpulennummerEAN128MTV(string spulennummer, byte pz)
        {
            return CheckSpulennummerEAN128MTV(spulennummer, pz.ToString());
        }
        public static bool CheckSpulennummerEAN128MTV(string spulennummer, string pz = null)
        {
            string expectedPZ;
            try
            {
                expectedPZ = CalcSpulennummerEAN128MTV(spulennummer).ToString();
            }
            catch (ArgumentException)
            {
                return false;
            }
            
            if (pz != null)
                return pz == expectedPZ;

            return spulennummer.EndsWith(expectedPZ);
        }

        /// <summary>
        /// Berechnet die Prüfziffer einer Spulennummer gemäß der EAN128 MTV Prüfziffernzusammensetzung
        /// </summary>
        /// <param name="spulennummer">Die 27 stellige Spulennummer, welche mit der IMP Nummerkreis im EAN128 Code beginnt. <b>Oder</b> die 9 oder 10 stellige Spulennummer.</param>
        /// <returns>Die Prüfziffer</returns>
        public static int CalcSpulennummerEAN128MTV(string spulennummer)
        {
            if (spulennummer != null && spulennummer.Length == 27)
                spulennummer = spulennummer.Substring(spulennummer.Length - 9, 9);
            else if (spulennummer != null && spulennummer.Length == 28)
                spulennummer = spulennummer.Substring(spulennummer.Length - 10, 10);
            else if (spulennummer == null || (spulennummer.Length != 9 && spulennummer.Length != 10))
                throw new ArgumentException("spulennummer hat die falsche Länge");

            byte[] zeichen = StringToByteArray(spulennummer);
            byte[] gewichte = { 3, 1, 3, 1, 3, 1, 3, 1, 3, 0 };
            int pz = 0; // prüfziffer
            int m = 10; // modulo
            int s = 48; // startzeichen

            for (int i = 0; i < zeichen.Length; i++)
                pz += ((zeichen[i] - s) * gewichte[i]);

            pz = pz % m;
            pz = m - pz;
            if (pz == 10)
                pz = 0;
            return pz;
        }

        private static byte[] StringToByteArray(string str)
        {
            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
            return encoding.GetBytes(str);
        }
    }
}
