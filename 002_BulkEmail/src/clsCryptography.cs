/*
 * Turns text into Base64 DES ciphertext or into an uppercase hexadecimal MD5 digest.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;

namespace BulkEmail
{
    /// <summary>
    /// DES encryption and MD5 hashing for the key classes, in the way cls_xml_lisencekeyStorage and
    /// StorevaluesInRegistry do them; the DES key is taken from the text it is created with.
    /// </summary>
    public class clsCryptography
    {
        private byte[] bytes;

        public clsCryptography(string strKey)
        {
            // Pads with spaces and cuts the key to eight characters: a three-letter key gets five
            // spaces, and a twelve-letter key keeps its first eight; ASCII turns any other
            // character into a question mark.
            bytes = Encoding.ASCII.GetBytes((strKey + "        ").Substring(0, 8));
        }

        public string DesEncrypt(string originalString)
        {
            if (String.IsNullOrEmpty(originalString))
            {
                throw new ArgumentNullException("The string which needs to be encrypted can not be null.");
            }
            DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider();
            MemoryStream memoryStream = new MemoryStream();
            // The same eight bytes serve as both the key and the IV.
            CryptoStream cryptoStream = new CryptoStream(memoryStream, cryptoProvider.CreateEncryptor(bytes, bytes), CryptoStreamMode.Write);
            StreamWriter writer = new StreamWriter(cryptoStream);
            writer.Write(originalString);
            writer.Flush();
            // Writes the padded last block; without it the output would lack its final bytes.
            cryptoStream.FlushFinalBlock();
            // GetBuffer can be longer than the data written, so only Length bytes are encoded.
            return Convert.ToBase64String(memoryStream.GetBuffer(), 0, (int)memoryStream.Length);
        }

        public string getHashcode(string sr)
        {
            byte[] unicodeText = Encoding.Unicode.GetBytes(sr);
            byte[] result = new MD5CryptoServiceProvider().ComputeHash(unicodeText);
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < result.Length; i++)
            {
                // Two uppercase hex digits per byte, so the 16-byte digest of the UTF-16 text
                // gives 32 characters.
                sb.Append(result[i].ToString("X2"));
            }
            return sb.ToString();
        }
    }
}
