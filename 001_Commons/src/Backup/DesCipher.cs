/*
 * Encrypts UTF-8 text to Base64 and decrypts it back with DES. The first eight characters of the
 * key serve as both the key and the IV. EncryptDES and DecryptDES only convert between text and
 * bytes, and both hand the bytes to Run.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Commons.Backup
{
    /// <summary>
    /// DES on Base64 text with an 8-character key (the key is also the IV).
    /// </summary>
    public class DesCipher
    {
        public string EncryptDES(string text, string key)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            return Convert.ToBase64String(Run(data, key, true));
        }

        public string DecryptDES(string text, string key)
        {
            byte[] data = Convert.FromBase64String(text);
            return Encoding.UTF8.GetString(Run(data, key, false));
        }

        /// <summary>
        /// The key needs at least eight characters, or Substring throws. The CryptoStream is closed
        /// before ToArray so that the final padded block gets written. With the default PKCS7
        /// padding, 5 bytes of text become 8 bytes, which is 12 Base64 characters.
        /// </summary>
        private static byte[] Run(byte[] data, string key, bool encrypt)
        {
            byte[] k = Encoding.UTF8.GetBytes(key.Substring(0, 8));
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            using (MemoryStream ms = new MemoryStream())
            {
                ICryptoTransform t = encrypt ? des.CreateEncryptor(k, k) : des.CreateDecryptor(k, k);
                using (CryptoStream cs = new CryptoStream(ms, t, CryptoStreamMode.Write))
                {
                    cs.Write(data, 0, data.Length);
                }
                return ms.ToArray();
            }
        }
    }
}
