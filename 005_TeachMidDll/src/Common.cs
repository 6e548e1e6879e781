/*
 * Static helpers for additive checksums, hex and binary text conversion, and logging, used by the
 * protocol and socket code.
 */
using System;
using NLog;

namespace TeachMidDll
{
    public class Common
    {
        /// <summary>
        /// Sums every byte except the last and returns the two's-complement negation of the sum's
        /// low byte, so that low byte plus the result is 0 mod 256. Example: {0x10, 0x20, x} sums
        /// to 0x30, XOR gives 0xCF, adding 1 gives 0xD0. A low byte of 0 gives 0.
        /// </summary>
        public static byte ComCrc(byte[] cmd)
        {
            Int32 crc = 0;
            var length = cmd.Length;
            for (int i = 0; i < length - 1; i++)
            {
                crc += cmd[i];
            }
            // The last two hex digits of the sum are its low byte, e.g. a sum of 0x1F4 gives 0xF4.
            var tmp = Convert.ToString(crc, 16);
            byte b = 0x00;
            if (tmp.Length >= 2)
            {
                b = Convert.ToByte(tmp.Substring(tmp.Length - 2, 2), 16);
            }
            else
            {
                b = Convert.ToByte(tmp, 16);
            }
            b = (byte)(b ^ 0xff);
            if (b == 0xff)
            {
                b = 0x00;
            }
            else
            {
                b = (byte)(b + 1);
            }
            return b;
        }

        /// <summary>
        /// Two uppercase hex digits per byte, e.g. {0x0A, 0xFF} gives "0AFF"; empty input gives an
        /// empty string.
        /// </summary>
        public static string BytesToHexStr(byte[] input)
        {
            string result = string.Empty;
            for (int i = 0; i < input.Length; i++)
            {
                result += Convert.ToString(input[i], 16).PadLeft(2, '0').ToUpper();
            }
            return result;
        }

        public static string ByteToHexStr(byte input)
        {
            return Convert.ToString(input, 16).PadLeft(2, '0').ToUpper();
        }

        /// <summary>
        /// Odd-length input returns null, and non-hex characters make Convert.ToByte throw.
        /// Example: "0AFF" gives {0x0A, 0xFF}.
        /// </summary>
        public static byte[] HexStrToBytes(string input)
        {
            int length = input.Length / 2;
            if (input.Length % 2 != 0)
            {
                return null;
            }
            byte[] result = new byte[length];
            for (int i = 0; i < length; i++)
            {
                result[i] = Convert.ToByte(input.Substring(i * 2, 2), 16);
            }
            return result;
        }

        public static void WriteLog(string msg)
        {
            LogManager.GetLogger("A001").Info(msg);
        }

        /// <summary>
        /// Eight characters per byte, most significant bit first, e.g. {0x05} gives "00000101".
        /// ZenrovexHandler slices these strings by position.
        /// </summary>
        public static string BytesToBin(byte[] item)
        {
            string msg = string.Empty;
            for (int i = 0; i < item.Length; i++)
            {
                msg += Convert.ToString(item[i], 2).PadLeft(8, '0');
            }
            return msg;
        }

        public static string ByteToBin(byte item)
        {
            string msg = string.Empty;

            msg += Convert.ToString(item, 2).PadLeft(8, '0');

            return msg;
        }
    }
}
