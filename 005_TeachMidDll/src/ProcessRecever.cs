/*
 * Sends text to every client registered in HtSocket. Run is a polling loop for a dedicated thread:
 * once a second it takes one item from ReceverDataQueue, converts it with Transfer.ZK2NL and
 * writes the result to each client. Send, called by BusinessHandler, writes one message to each
 * client and logs each send.
 */
using System;
using System.Collections.Generic;
using System.Text;
namespace TeachMidDll
{
    public class ProcessRecever
    {

        public void Run()
        {
            Transfer transfer = new Transfer();
            while (true)
            {
                // The sleep comes before each Remove, so queued items drain at most one per
                // second.
                System.Threading.Thread.Sleep(1000);
                var rawData = ReceverDataQueue.Instance.Remove();
                if (string.IsNullOrEmpty(rawData))
                {
                    // The queue is empty for now; keep waiting for more data.
                    continue;
                }
                var result = transfer.ZK2NL(rawData);
                foreach (System.Collections.DictionaryEntry de in HtSocket.Instance.htClient)
                {
                    SocketToken token = HtSocket.Instance.GetItem(de.Key.ToString());
                    token.ClientSocket.Send(ASCIIEncoding.ASCII.GetBytes(result));
                }
            }
        }

        /// <summary>
        /// Sends one message to all clients; a failing socket is logged and the rest still
        /// receive the message.
        /// </summary>
        public static void Send(string msg)
        {
            try
            {
                foreach (System.Collections.DictionaryEntry de in HtSocket.Instance.htClient)
                {
                    try
                    {
                        SocketToken token = HtSocket.Instance.GetItem(de.Key.ToString());
                        token.ClientSocket.Send(ASCIIEncoding.ASCII.GetBytes(msg));
                        Common.WriteLog("[Socket Send]:" + msg);
                    }
                    catch (Exception ex)
                    {
                        Common.WriteLog("[Socket Send Error]:" + ex.Message);
                    }
                }
            }
            catch (Exception)
            {

            }
        }
    }
}
