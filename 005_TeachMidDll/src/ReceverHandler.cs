/*
 * Computes a one-byte additive checksum over a byte array.
 */
using System;
using System.Text;
namespace TeachMidDll
{
    class ReceverHandler
    {
        /// <summary>
        /// Returns the byte that brings the sum of all items to a multiple of 256, e.g. items
        /// summing to 0x130 give 0xD0. A sum already divisible by 256 gives 0.
        /// </summary>
        public byte GetCrc(byte[] items)
        {
            int crc = 0;
            foreach (var item in items)
            {
                crc += item;
            }
            int num = 0x100 - crc % 256;
            if (num == 0x100)
            {
                return 0;
            }
            return Convert.ToByte(num);
        }

        public void AnalyString(string rawData)
        {
            var asciiBytes = ASCIIEncoding.ASCII.GetBytes(rawData);
        }
    }
}
