/*
 * Provides string-in, string-out helpers for reversible ciphers, hex and Base64 conversion, and
 * MD5 digests. Text becomes bytes through UTF-8, and every keyed method derives its key from
 * PASSWORD_CRYPT_KEY. EncryptZALLETIX chains build3DesKey, Encrypt3 and ByteArrayToHexString.
 * DESEncrypt and DESDecrypt are a Base64 pair built on single DES with pIV as the IV. DES3Encrypt
 * and DES3Decrypt each create their own 3DES provider per call, while Encrypt3 reconfigures the
 * shared static des3 instance on every call.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace banbantong
{
    /// <summary>
    /// 加密工具类
    /// </summary>
    public static class EncodeUtils
    {
        private static String Algorithm = "DESede";
        /// <summary>
        /// Key text used by every keyed method: build3DesKey fits its UTF-8 bytes to 24, the DES
        /// methods take its first 8 UTF-8 bytes, and DES3Encrypt/DES3Decrypt assign its raw UTF-8
        /// bytes, which the 3DES provider accepts only at a length of 16 or 24 bytes.
        /// </summary>
        private static String PASSWORD_CRYPT_KEY = "YOUR_24_CHAR_CRYPT_KEY!!";
        private readonly static Byte[] pKEY = new Byte[]{
            // 密钥
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00
        };
        /// <summary>
        /// Eight bytes, the DES block size; DESEncrypt and DESDecrypt must use these same bytes for
        /// a round trip, and Encrypt3 copies the first 8 bytes of whatever IV it is given.
        /// </summary>
        private static readonly Byte[] pIV = new Byte[]{
            //初始化向量参数
            0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08
        };


        private static TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();
        /// <summary>
        /// Shared by all Encrypt3 calls; each call sets Key, Mode and Padding before creating an
        /// encryptor, so the result does not depend on an earlier call's settings.
        /// </summary>
        private static TripleDESCryptoServiceProvider des3 = new TripleDESCryptoServiceProvider();

        /// <summary>
        /// 使用固定key，IV加密
        /// </summary>
        /// <param name="toEncryptStr"></param>
        /// <returns></returns>
        public static String EncryptZALLETIX(String toEncryptStr)
        {
            String strErrMsg = "";

            // Empty input returns empty text without encrypting; null is not caught here and fails
            // inside the UTF-8 conversion, surfacing as the wrapped exception below.
            if (toEncryptStr == "")
                return "";

            try
            {
                Byte[] encrypted;

                Byte[] IV = pIV;

                // build3DesKey zero-pads or truncates the key text's UTF-8 bytes to exactly 24,
                // which Encrypt3 then uses as its key.
                Byte[] KEY = build3DesKey(PASSWORD_CRYPT_KEY);


                if (Encrypt3(KEY, IV, ConvertStringToByteArray(toEncryptStr), out encrypted))
                {
                    // Ciphertext length is a multiple of 8 bytes, so the lowercase hex text is a
                    // multiple of 16 characters; e.g. 5 input bytes pad to 8 and give 16 hex
                    // characters.
                    return ByteArrayToHexString(encrypted);

                }
                else
                    return "";


            }
            catch (Exception e)
            {
                strErrMsg = e.Message;
                // Any failure is rethrown as a plain Exception whose message keeps only the inner
                // message text, not the inner exception itself.
                throw new Exception("CommonEncrypt（使用固定Key对字符串进行加密）-》" + strErrMsg);
            }

        }
        /// <summary>
        /// 16进制字符串转换为字节数组
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static byte[] HexStringToByteArray(String s)
        {
            // Each byte takes two characters, so an odd trailing character is ignored; e.g. "0A1F"
            // gives 2 bytes and "0A1" gives 1.
            byte[] buf = new byte[s.Length / 2];

            for (int i = 0; i < buf.Length; i++)
            {
                // High nibble times 16 plus low nibble: "1F" gives 1*16 + 15 = 31.
                buf[i] = (byte)(chr2hex(s.Substring(i * 2, 1)) * 16 + chr2hex(s.Substring(i * 2 + 1, 1)));
            }
            return buf;
        }

        /// <summary>
        /// Maps a one-character string to its hex digit value; only '0'-'9' and uppercase 'A'-'F'
        /// are recognised.
        /// </summary>
        private static byte chr2hex(String chr)
        {
            switch (chr)
            {
                case "0":
                    return 0;
                case "1":
                    return 1;
                case "2":
                    return 2;
                case "3":
                    return 3;
                case "4":
                    return 4;
                case "5":
                    return 5;
                case "6":
                    return 6;
                case "7":
                    return 7;
                case "8":
                    return 8;
                case "9":
                    return 9;
                case "A":
                    return 10;
                case "B":
                    return 11;
                case "C":
                    return 12;
                case "D":
                    return 13;
                case "E":
                    return 14;
                case "F":
                    return 15;

            }
            // Any other string, including lowercase 'a'-'f', falls through to 0.
            return 0;
        }

        /// <summary>
        /// 用Key，IV对字符串进行加密
        /// </summary>
        /// <param name="KEY">Key</param>
        /// <param name="IV">IV</param>
        /// <param name="TobeEncrypted">待加密字符串</param>
        /// <param name="Encrypted">加密后字符串</param>
        /// <returns></returns>
        public static bool Encrypt3(Byte[] KEY, Byte[] IV, Byte[] TobeEncrypted, out Byte[] Encrypted)
        {
            // A null KEY or IV throws before the try, so that exception is not rewrapped by the
            // catch below.
            String strErrMsg = "";

            // If Key or IV is null, we can't do anything
            if (KEY == null || IV == null)
                throw new Exception("Encrypt（加密）-》" + strErrMsg);

            // if we make it to here we have valid data to work with
            Encrypted = null;
            try
            {
                // Copy the first 8 bytes of the given IV
                Byte[] EncodeDesIV = { 0, 1, 2, 3, 4, 5, 6, 7 };
                // IV must hold at least 8 bytes; a shorter array throws IndexOutOfRangeException,
                // which the catch rewraps.
                for (int i = 0; i < 8; i++)
                    EncodeDesIV[i] = IV[i];

                // For 3DES we need a 24 byte key, pad the given key with zeros
                Byte[] Key = new Byte[24];
                Byte[] ttt = new Byte[1];
                // Fits KEY to exactly 24 bytes: positions past KEY's length take ttt[0], which is
                // 0 because new arrays are zero-filled, and a longer KEY keeps only its first 24
                // bytes; e.g. a 16-byte KEY fills bytes 0-15 and leaves 16-23 at zero.
                for (int i = 0; i < 24; i++)
                {
                    if (i >= KEY.Length)
                        Key[i] = ttt[0];
                    else
                        Key[i] = KEY[i];
                }

                des3.Key = Key;
                // ECB with PKCS7 padding: output is the input length rounded up to the next
                // multiple of 8, with a full extra block when the input is already aligned (8
                // bytes in, 16 out).
                des3.Mode = CipherMode.ECB;
                des3.Padding = PaddingMode.PKCS7;
                ICryptoTransform ct = des3.CreateEncryptor();

                Encrypted = ct.TransformFinalBlock(TobeEncrypted, 0, TobeEncrypted.Length);

                // Runs only after TransformFinalBlock has produced the whole output, releasing the
                // key material held by the shared instance.
                des3.Clear();
                // Returns true whenever no exception occurs; every failure path throws instead of
                // returning false.
                return true;

            }
            catch (Exception e)
            {
                strErrMsg = e.Message;
                throw new Exception("Encrypt（加密）-》" + strErrMsg);

            }
        }

        /// <summary>
        /// 对字符串转为的Byte[]强制转换
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static Byte[] ConvertStringToByteArray(String s)
        {
            // UTF-8: ASCII characters take 1 byte each, most CJK characters 3 bytes.
            return Encoding.GetEncoding("utf-8").GetBytes(s);
        }

        /// <summary>
        /// 要对DES值进行强制转换为二进制类型
        /// </summary>
        /// <param name="buf"></param>
        /// <returns></returns>
        public static string ByteArrayToHexString(byte[] buf)
        {
            StringBuilder strHexString = new StringBuilder();
            for (int i = 0; i < buf.Length; i++)
            {
                // Lowercase hex left-padded to two digits: 0x0A becomes "0a" and 0xFF "ff"; the
                // output is twice the byte count long, and an empty array gives "".
                strHexString.Append(
                    (buf[i].ToString("x").Length == 2 ?
                    buf[i].ToString("x") :
                    "0" + buf[i].ToString("x")));
            }
            return strHexString.ToString();
        }

        public static string bytesToHexString(byte[] src)
        {
            StringBuilder stringBuilder = new StringBuilder("");
            // Unlike ByteArrayToHexString, null or empty input returns null rather than "".
            if (src == null || src.Length <= 0)
            {
                return null;
            }
            for (int i = 0; i < src.Length; i++)
            {
                int v = src[i] & 0xFF;
                // Uppercase hex; values below 16 get a leading "0" appended first, so 0x0A becomes
                // "0A".
                string hv = string.Format("{0:X}", v);
                if (hv.Length < 2)
                {
                    stringBuilder.Append(0);
                }
                stringBuilder.Append(hv);
            }
            return stringBuilder.ToString();
        }
        /// <summary>
        /// 取得Key值
        /// </summary>
        /// <param name="keyStr"></param>
        /// <returns></returns>
        public static byte[] build3DesKey(String keyStr)
        {
            byte[] key = new byte[24];    //声明一个24字节的数组
            byte[] temp = ConvertStringToByteArray(keyStr);
            // The result is always 24 bytes; e.g. a 10-byte key text fills bytes 0-9 and leaves
            // 10-23 at zero.
            if (key.Length > temp.Length)
            {
                //如果temp不够24位，则拷贝temp数组整个内容到key数组中
                System.Array.Copy(temp, 0, key, 0, temp.Length);
            }
            else
            {
                //如果temp大于24位，则拷贝temp数组24个长度到key数组中
                System.Array.Copy(temp, 0, key, 0, key.Length);
            }
            return key;
        }

        /// <summary>
        /// Base64加密，采用utf8编码方式加密字符串
        /// </summary>
        /// <param name="input">待加密的字符串</param>
        /// <returns>加密后的字符串</returns>
        public static string Base64Encrypt(string input)
        {
            return Base64Encrypt(input, new UTF8Encoding());
        }
        /// <summary>
        /// Base64加密
        /// </summary>
        /// <param name="input">待加密的字符串</param>
        /// <param name="encode">字符编码</param>
        /// <returns>加密后的字符串</returns>
        public static string Base64Encrypt(string input, Encoding encode)
        {
            return Convert.ToBase64String(encode.GetBytes(input));
        }

        /// <summary>
        /// Base64解密，采用utf8编码方式解密字符串
        /// </summary>
        /// <param name="input">待解密的字符串</param>
        /// <returns>解密后的字符串</returns>
        public static string Base64Decrypt(string input)
        {
            return Base64Decrypt(input, new UTF8Encoding());
        }
        /// <summary>
        /// Base64解密
        /// </summary>
        /// <param name="input">待解密的字符串</param>
        /// <param name="encode">字符的编码</param>
        /// <returns>解密后的字符串</returns>
        public static string Base64Decrypt(string input, Encoding encode)
        {
            // Convert.FromBase64String throws FormatException on malformed input, and nothing here
            // catches it.
            return encode.GetString(Convert.FromBase64String(input));
        }





        /// <summary>
        /// Encrypts text with single DES in the provider's default CBC mode and PKCS7 padding,
        /// writing through a StreamWriter (UTF-8) into a CryptoStream over a MemoryStream, then
        /// returns Base64. The writer is flushed before FlushFinalBlock so every character reaches
        /// the cipher before the padded last block is written, and only the first
        /// memoryStream.Length bytes of GetBuffer are encoded because that buffer can be larger.
        /// </summary>
        public static string DESEncrypt(string data)
        {
            //原始字符串转换为字节数组
            byte[] byKey = System.Text.Encoding.UTF8.GetBytes(PASSWORD_CRYPT_KEY).Take(8).ToArray();
            // Key and IV come from the same sources as in DESDecrypt; a round trip needs both to
            // match.
            byte[] byIV = pIV;


            //DES加密对象
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();

            int i = des.KeySize;

            //开辟一块内存流
            System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
            //把内存流对象包装成加密流对象
            CryptoStream cStream = new CryptoStream(memoryStream, des.CreateEncryptor(byKey, byIV), CryptoStreamMode.Write);

            //把加密流对象包装成写入流对象
            StreamWriter sWriter = new StreamWriter(cStream);
            //写入流对象写入经过加密流对象转换的原始字符串（中间过程是把原始字符串写入加密流，加密流转换后写入内存流）
            sWriter.Write(data);
            //写入流对象清空缓冲区
            sWriter.Flush();

            //加密流清空缓冲区，把内存流里的数据全部写入数组
            cStream.FlushFinalBlock();
            sWriter.Flush();
            //从内存流里把数据转换为基设为始于0的字符串，然后输出
            return Convert.ToBase64String(memoryStream.GetBuffer(), 0, (int)memoryStream.Length);
        }

        /// <summary>
        /// DES解密
        /// </summary>
        /// <param name="data">加密后的字节流</param>
        /// <returns></returns>
        public static String DESDecrypt(String data)
        {
            //密钥字节数组
            byte[] byKey = System.Text.Encoding.UTF8.GetBytes(PASSWORD_CRYPT_KEY).Take(8).ToArray();
            byte[] byIV = pIV;

            byte[] byEnc;

            try
            {
                byEnc = Convert.FromBase64String(data);
            }
            catch
            {
                // Malformed Base64 yields null instead of an exception.
                return null;
            }


            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            MemoryStream ms = new MemoryStream(byEnc);
            // Decryption happens as the reader pulls data, so a wrong key or corrupted padding
            // surfaces as a CryptographicException from ReadToEnd, which is not caught.
            CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(byKey, byIV), CryptoStreamMode.Read);
            // StreamReader decodes as UTF-8 by default, matching the UTF-8 StreamWriter used in
            // DESEncrypt.
            StreamReader sr = new StreamReader(cs);
            return sr.ReadToEnd();
        }

        /// <summary>
        /// MD5 static function.
        /// </summary>
        /// <returns>MD5 result.</returns>
        public static string MD5Encrypt(string input)
        {
            return MD5Encrypt(input, new System.Text.UTF8Encoding());
        }

        public static string MD5Encrypt(string input, Encoding encode)
        {
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] result = md5.ComputeHash(encode.GetBytes(input));
            StringBuilder sb = new StringBuilder(32);
            // MD5 yields 16 bytes, each written as two lowercase hex digits for 32 characters in
            // total; PadLeft turns 0x05 into "05".
            for (int i = 0; i < result.Length; i++)
                sb.Append(result[i].ToString("x").PadLeft(2, '0'));
            return sb.ToString();
        }

        /// <summary>
        /// 计算文件的 MD5 值
        /// </summary>
        /// <param name="stream">要加密的文件流</param>
        /// <returns>MD5 结果</returns>
        public static string MD5Encrypt(Stream stream)
        {
            MD5 md5 = MD5.Create();
            // Hashes from the stream's current position to its end; the caller positions the
            // stream beforehand and disposes it afterwards.
            byte[] result = md5.ComputeHash(stream);
            StringBuilder sb = new StringBuilder();
            foreach (byte b in result)
                sb.Append(b.ToString("x2"));
            return sb.ToString();
        }

        /// <summary>
        /// MD5函数
        /// </summary>
        /// <param name="input">原始字符串</param>
        /// <returns>MD5结果</returns>
        public static string MD5Encrypt16(string input, Encoding encode)
        {
            MD5CryptoServiceProvider md5CSP = new MD5CryptoServiceProvider();
            // Takes 8 of the 16 hash bytes, starting at index 4 (bytes 4-11); BitConverter writes
            // them as uppercase pairs joined by dashes, and removing the dashes leaves 16
            // uppercase hex characters.
            string result = System.BitConverter.ToString(md5CSP.ComputeHash(encode.GetBytes(input)), 4, 8);
            result = result.Replace("-", "");
            return result;
        }

        /// <summary>
        /// 3des加密
        /// </summary>
        /// <param name="data">待加密数据</param>
        /// <returns></returns>
        public static string DES3Encrypt(string data)
        {
            //把密钥转换成字节数组
            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
            // Uses the key text's raw UTF-8 bytes, not the fitted copy from build3DesKey.
            tdes.Key = System.Text.Encoding.UTF8.GetBytes(PASSWORD_CRYPT_KEY);
            tdes.Mode = System.Security.Cryptography.CipherMode.ECB;
            tdes.Padding = System.Security.Cryptography.PaddingMode.PKCS7;

            ICryptoTransform desEncrypt = tdes.CreateEncryptor();
            //待加密字符串转字节数组
            byte[] encrypted = System.Text.Encoding.UTF8.GetBytes(data);
            // Result is lowercase hex via ByteArrayToHexString, not Base64.
            return ByteArrayToHexString(desEncrypt.TransformFinalBlock(encrypted, 0, encrypted.Length));
        }


        /// <summary>
        /// 3des解密
        /// </summary>
        /// <param name="data">待解密字符（base64类型编码）</param>
        /// <returns></returns>
        public static string DES3Decrypt(string data)
        {
            //把密钥转换成字节数组
            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
            tdes.Key = System.Text.Encoding.UTF8.GetBytes(PASSWORD_CRYPT_KEY);
            tdes.Mode = System.Security.Cryptography.CipherMode.CBC;
            tdes.Padding = System.Security.Cryptography.PaddingMode.PKCS7;

            ICryptoTransform desDecrypt = tdes.CreateDecryptor();
            string result = "";
            try
            {
                // Input is read as Base64; a malformed string, a wrong key or bad padding is
                // swallowed by the empty catch, and "" is returned.
                byte[] decrypted = Convert.FromBase64String(data);
                result = System.Text.Encoding.UTF8.GetString(desDecrypt.TransformFinalBlock(decrypted, 0, decrypted.Length));
            }
            catch (Exception ex)
            {

            }
            return result;
        }

    }
}
