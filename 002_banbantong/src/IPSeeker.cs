using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace banbantong
{
    public class IPLocation
    {
        public string Country { get; set; }
    }

    /// <summary>
    /// Looks an IPv4 address up in a qqwry.dat address database: a header with the first and
    /// last offsets of a sorted index of 7-byte entries (start address, 3-byte record offset);
    /// a record holds the end address, then the place text (GBK), possibly behind redirects.
    /// </summary>
    public class IPSeeker
    {
        private readonly byte[] data;

        public IPSeeker(string datPath)
        {
            data = File.ReadAllBytes(datPath);
        }

        /// <summary>
        /// This computer's own IPv4 address.
        /// </summary>
        public static string MyPublicIP()
        {
            return Dns.GetHostAddresses(Dns.GetHostName()).First(a => a.AddressFamily == AddressFamily.InterNetwork).ToString();
        }

        private uint UInt(int offset, int length)
        {
            uint value = 0;
            for (int i = length - 1; i >= 0; i--)
            {
                value = (value << 8) | data[offset + i];
            }
            return value;
        }

        private string Text(int offset)
        {
            int end = Array.IndexOf(data, (byte)0, offset);
            return Encoding.GetEncoding("GB2312").GetString(data, offset, end - offset);
        }

        public IPLocation GetLocation(IPAddress address)
        {
            byte[] b = address.GetAddressBytes();
            uint ip = ((uint)b[0] << 24) | ((uint)b[1] << 16) | ((uint)b[2] << 8) | b[3];
            int first = (int)UInt(0, 4), last = (int)UInt(4, 4);
            int lo = 0, hi = (last - first) / 7;
            while (lo < hi)
            {
                int mid = (lo + hi + 1) / 2;
                if (UInt(first + mid * 7, 4) <= ip) lo = mid; else hi = mid - 1;
            }
            int record = (int)UInt(first + lo * 7 + 4, 3);
            if (UInt(first + lo * 7, 4) > ip || UInt(record, 4) < ip)
            {
                return null;
            }
            int place = record + 4;
            if (data[place] == 1)
            {
                place = (int)UInt(place + 1, 3);
            }
            if (data[place] == 2)
            {
                place = (int)UInt(place + 1, 3);
            }
            return new IPLocation { Country = Text(place) };
        }
    }
}
