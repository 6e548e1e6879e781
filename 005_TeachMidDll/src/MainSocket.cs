/*
 * Listens for TCP clients and reports their traffic through ReceiveEvent. Start binds and listens,
 * then a background thread runs ConnectAccept. ConnectAccept registers each accepted client in
 * HtSocket under its remote endpoint text, raises ReceiveEvent with a connection notice and starts
 * a background ReceiveMsg thread for that client. ReceiveMsg decodes each read as ASCII and raises
 * ReceiveEvent with the text until the peer closes or a read fails. It then removes the client
 * from HtSocket and closes the socket.
 */
using System.Net.Sockets;
using System.Net;
using System.Text;
using System.Threading;
using NLog;
using System;

namespace TeachMidDll
{
    public class MainSocket
    {
        #region event define

        public event ReceiveEventHandler ReceiveEvent;

        #endregion
        private Socket sck;
        private Thread thread;

        /// <summary>
        /// The socket is InterNetwork, so serverIp must be an IPv4 literal. Exceptions from Parse,
        /// Convert.ToInt32 or Bind (for example a port already in use) reach the caller. Up to 50
        /// pending connections are queued.
        /// </summary>
        public void Start(string serverIp, string serverPort)
        {
            var ip = IPAddress.Parse(serverIp);
            var endPoint = new IPEndPoint(ip, Convert.ToInt32(serverPort));
            sck = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            sck.Bind(endPoint);
            sck.Listen(50);

            //start to listen
            new Thread(ConnectAccept) { IsBackground = true }.Start();
        }
        public void ConnectAccept()
        {
            //启动监听
            while (true)
            {
                // Accept blocks this thread until a client connects.
                Socket client = sck.Accept();
                HtSocket.Instance.Add(client.RemoteEndPoint.ToString(), new SocketToken { ClientSocket = client });
                if (ReceiveEvent != null)
                {
                    ReceiveEventArgs e = new ReceiveEventArgs { RecStr = "客户端连接：" + client.RemoteEndPoint.ToString() + "\r\n" };
                    ReceiveEvent(this, e);
                }
                Common.WriteLog("有一客户端连接上：" + client.RemoteEndPoint.ToString());
                ParameterizedThreadStart pts = new ParameterizedThreadStart(ReceiveMsg);
                new Thread(pts) { IsBackground = true }.Start(client);
            }
        }

        Logger m_log = LogManager.GetLogger("A001");

        public void ReceiveMsg(object socket)
        {
            var clientSocket = socket as Socket;
            var msg = string.Empty;
            // RecBuffer (config, default 2048) is the most bytes taken per Receive, and a fresh
            // buffer is allocated on each pass.
            var size = Convert.ToInt32(Parameters.RecBuffer);

            while (true)
            {
                var buff = new byte[size];
                //use client socket receive not server listen socket.
                var ret = -1;
                try
                {
                    ret = clientSocket.Receive(buff);
                }
                catch (SocketException se)
                {
                    m_log.Info("[Socket receive msg error] " + se.Message + Environment.NewLine);
                    HtSocket.Instance.Remove(clientSocket.RemoteEndPoint.ToString());
                    break;
                }
                catch (Exception se)
                {
                    m_log.Info("[Socket receive msg error] " + se.Message + Environment.NewLine);
                    HtSocket.Instance.Remove(clientSocket.RemoteEndPoint.ToString());
                    break;
                }
                // A return of 0 means the peer closed the connection.
                if (ret == 0)
                {
                    m_log.Info("[Socket client disconnected] " + Environment.NewLine);
                    HtSocket.Instance.Remove(clientSocket.RemoteEndPoint.ToString());
                    break;
                }
                // Only the ret bytes actually read are decoded. A message split across TCP reads
                // reaches subscribers as separate events, with no reassembly here.
                var recMsg = ASCIIEncoding.ASCII.GetString(buff, 0, ret);

                m_log.Info("[Socket receive msg] " + recMsg + Environment.NewLine);
                if (ReceiveEvent != null)
                {
                    ReceiveEventArgs e = new ReceiveEventArgs { RecStr = recMsg };
                    ReceiveEvent(this, e);
                }
            }
            clientSocket.Close();
        }

    }
}
