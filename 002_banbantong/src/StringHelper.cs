/*
 * Encodes text with DES and Base64 and back, and hashes text with MD5. The key's ASCII bytes serve
 * as both the DES key and the IV, so Encode and Decode must be given the same key. DES takes
 * exactly eight key bytes.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace banbantong
{
    /// <summary>
    /// Symmetric (DES) encoding of values kept in local files, such as a remembered password.
    /// The key is eight characters.
    /// </summary>
    public static class StringHelper
    {
        /// <summary>
        /// The value is encrypted as UTF-8 bytes and the cipher bytes are returned in Base64. There
        /// is no catch here, so a key of the wrong length throws to the caller.
        /// </summary>
        public static string symmetry_Encode(string value, string key)
        {
            using (DES des = DES.Create())
            using (ICryptoTransform enc = des.CreateEncryptor(Encoding.ASCII.GetBytes(key), Encoding.ASCII.GetBytes(key)))
            {
                byte[] data = Encoding.UTF8.GetBytes(value);
                return Convert.ToBase64String(enc.TransformFinalBlock(data, 0, data.Length));
            }
        }

        /// <summary>
        /// Reverses symmetry_Encode: Base64 to cipher bytes, decrypt, then read the result as
        /// UTF-8.
        /// </summary>
        public static string symmetry_Decode(string value, string key)
        {
            try
            {
                using (DES des = DES.Create())
                using (ICryptoTransform dec = des.CreateDecryptor(Encoding.ASCII.GetBytes(key), Encoding.ASCII.GetBytes(key)))
                {
                    byte[] data = Convert.FromBase64String(value);
                    return Encoding.UTF8.GetString(dec.TransformFinalBlock(data, 0, data.Length));
                }
            }
            catch (Exception)
            {
                // Any failure returns "", whether the Base64 is bad, the key is wrong or its
                // length is wrong. An encoded empty string also decodes to "", so callers cannot
                // tell the two cases apart.
                return "";
            }
        }
    }

    public static class MD5Utils
    {
        /// <summary>
        /// MD5 of the UTF-8 text as 32 lower-case hex digits.
        /// </summary>
        public static string GetMD5(string value)
        {
            using (MD5 md5 = MD5.Create())
            {
                StringBuilder sb = new StringBuilder();
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(value)))
                {
                    // "x2" writes each of the 16 hash bytes as two lower-case hex digits, so byte
                    // 10 becomes "0a" and the result is 32 characters.
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }
    }
}
