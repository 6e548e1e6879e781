/*
 * Finds the state of a TCP connection to a given IPv4 address and port by reading the system TCP
 * table through GetTcpTable. GetTcpTableInfo copies the native rows into MIB_TCPROW objects.
 * CheckConnected formats each row's remote address and port as "ip:port" and returns the state of
 * the first row that matches host and port.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Runtime.InteropServices;

namespace banbantong.Utils
{
    /// <summary>
    /// 是否连接
    /// </summary>
    public class IsConnected
    {
        /// <summary>
        /// 是否连接
        /// </summary>
        /// <param name="host"></param>
        /// <param name="port"></param>
        /// <returns>连接状态</returns>
        public static int CheckConnected(string host, string port)
        {
            List<MIB_TCPROW> mibList = new List<MIB_TCPROW>();
            int dwRetVal = 0;
            GetTcpTableInfo(ref dwRetVal, ref mibList);

            for (int i = 0; i < dwRetVal; i++)
            {
                // Matching compares text, so host must be a dotted IPv4 string; a host name never
                // matches.
                string remoteAddress = GetIpAddress((uint)mibList[i].dwRemoteAddr) + ":" + GetTcpPort(mibList[i].dwRemotePort).ToString();
                if (remoteAddress == host + ":" + port)
                    return mibList[i].dwState;
            }
            // 0 means no row matched; it is not a MIB_TCP_STATE value, since those start at 1.
            return 0;
        }

        protected static string GetIpAddress(long ipAddrs)
        {
            try
            {
                IPAddress ipAddr = new IPAddress(ipAddrs);
                return ipAddr.ToString();
            }
            catch
            {
                return ipAddrs.ToString();
            }
        }

        protected static ushort GetTcpPort(int tcpPort)
        {
            // The port is in network byte order in the low 16 bits: port 80 arrives as 0x5000, and
            // ntohs swaps it to 0x0050.
            return ntohs((ushort)tcpPort);
        }
        protected static void GetTcpTableInfo(ref int dwNumEntries, ref List<MIB_TCPROW> lstTcpRows)
        {
            IntPtr pTable = IntPtr.Zero;
            int pdwSize = 0;
            // This first call has no buffer; it only fills pdwSize with the size needed.
            GetTcpTable(pTable, ref pdwSize, false);

            pTable = Marshal.AllocHGlobal(pdwSize);
            int nCount = Marshal.SizeOf(typeof(MIB_TCPROW));
            // The native table is a 4-byte count followed by 20-byte rows, so 104 bytes gives (104
            // - 4) / 20 = 5 rows.
            int dwCount = (int)Math.Ceiling((double)(pdwSize - 4) / (double)nCount);
            GetTcpTable(pTable, ref pdwSize, false);

            for (int i = 0; i < dwCount; i++)
            {
                MIB_TCPROW tcpRow = new MIB_TCPROW();
                tcpRow = (MIB_TCPROW)Marshal.PtrToStructure((pTable + 4 + (i * nCount)), typeof(MIB_TCPROW));
                lstTcpRows.Add(tcpRow);
            }
            Marshal.FreeHGlobal(pTable);
            dwNumEntries = lstTcpRows.Count;
        }
        #region
        private static bool IsCanConnect(string url)
        {
            HttpWebRequest request = null;
            HttpWebResponse response = null;
            bool flag = true;

            try
            {
                request = (HttpWebRequest)WebRequest.Create(url);
                response = (HttpWebResponse)request.GetResponse();

            }
            catch (Exception)
            {

                // An HTTP error status also ends up here, because GetResponse throws for it.
                flag = false;
            }
            finally
            {
                if (null != response)
                {
                    response.Close();
                }
            }
            return flag;
        }
        #endregion

        [StructLayout(LayoutKind.Sequential)]
        public class MIB_TCPROW
        {
            public int dwState;
            public int dwLocalAddr;
            public int dwLocalPort;
            public int dwRemoteAddr;
            public int dwRemotePort;
        }
        [DllImport("Ws2_32.dll")]
        static extern ushort ntohs(ushort netshort);
        [DllImport("Iphlpapi.dll")]
        private static extern int GetTcpTable(IntPtr pTcpTable, ref int pdwSize, bool bOrder);
    }
}
