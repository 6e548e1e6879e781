/*
 * Holds one accepted client socket; MainSocket stores these in HtSocket.
 */
using System.Net.Sockets;
namespace TeachMidDll
{
    public class SocketToken
    {
        public Socket ClientSocket { get; set; }
        public string RecString { get; set; }
    }
}
