/*
 * Encrypts and decrypts strings with Rijndael, using a 32-byte key and a 16-byte IV that PBKDF2
 * derives from a password and one class-wide salt, and exchanges the ciphertext as Base64. It also
 * hashes strings to lowercase hex SHA-256. The public string overloads convert to and from UTF-8
 * and call the private byte-array overloads, which run the data through a CryptoStream.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;

namespace de.brasavik.mobile.mono.qualanor.freimeldeapp
{
    public class Cryptography
    {
        /// <summary>
        /// Both encryption and decryption derive from this salt, so changing it makes earlier
        /// ciphertexts undecryptable.
        /// </summary>
        private static readonly byte[] _salt = System.Text.Encoding.UTF8.GetBytes("PLACEHOLDER_SALT");

        #region AES-256, Rijndael, CBC

        private static byte[] EncryptString(byte[] clearText, byte[] Key, byte[] IV)
        {
            MemoryStream ms = new MemoryStream();
            Rijndael alg = Rijndael.Create();
            alg.Key = Key;
            alg.IV = IV;
            CryptoStream cs = new CryptoStream(ms, alg.CreateEncryptor(), CryptoStreamMode.Write);
            cs.Write(clearText, 0, clearText.Length);
            // Closing flushes the final padded block into ms, so ms must not be read before this.
            cs.Close();
            return ms.ToArray();
        }

        public static string EncryptString(string clearText, string key)
        {
            byte[] clearBytes = Encoding.UTF8.GetBytes(clearText);
            Rfc2898DeriveBytes pdb = new Rfc2898DeriveBytes(key, _salt);
            // Successive GetBytes calls continue one derived stream: the first 32 bytes become the
            // key and the next 16 the IV. DecryptString must request them in the same order.
            return Convert.ToBase64String(EncryptString(clearBytes, pdb.GetBytes(32), pdb.GetBytes(16)));
        }

        private static byte[] DecryptString(byte[] cipherData, byte[] Key, byte[] IV)
        {
            MemoryStream ms = new MemoryStream();
            Rijndael alg = Rijndael.Create();
            alg.Key = Key;
            alg.IV = IV;
            CryptoStream cs = new CryptoStream(ms, alg.CreateDecryptor(), CryptoStreamMode.Write);
            cs.Write(cipherData, 0, cipherData.Length);
            cs.Close();
            return ms.ToArray();
        }

        public static string DecryptString(string cipherText, string key)
        {
            byte[] cipherBytes = Convert.FromBase64String(cipherText);
            Rfc2898DeriveBytes pdb = new Rfc2898DeriveBytes(key, _salt);
            byte[] clearData = DecryptString(cipherBytes, pdb.GetBytes(32), pdb.GetBytes(16));
            return System.Text.Encoding.UTF8.GetString(clearData);
        }

        #endregion

        #region Hash, SHA256, SHA512

        public static string Hash(string value)
        {
            SHA256Managed sha256 = new SHA256Managed();
            string hashString = string.Empty;
            foreach (byte x in sha256.ComputeHash(Encoding.UTF8.GetBytes(value), 0, Encoding.UTF8.GetByteCount(value)))
            {
                // Each byte becomes two lowercase hex digits, e.g. 10 becomes "0a", so the result
                // is always 64 characters.
                hashString += x.ToString("x2");
            }
            return hashString;
        }

        #endregion
    }
}
