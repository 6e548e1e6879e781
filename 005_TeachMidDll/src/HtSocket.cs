/*
 * Process-wide registry of connected client sockets, keyed by remote endpoint text. MainSocket
 * adds an entry on accept and removes it when that client's receive loop ends, and ProcessRecever
 * walks htClient to broadcast. Add, Remove and Count lock the table's SyncRoot.
 */
using System.Net.Sockets;
using System.Collections;
using System;

namespace TeachMidDll
{
    class HtSocket
    {
        public static readonly HtSocket Instance = new HtSocket();

        public Hashtable htClient = new Hashtable();
        private HtSocket()
        {
        }

        public void Add(string key, SocketToken duplexSaea)
        {
            lock (htClient.SyncRoot)
            {
                // Assigning by index replaces an entry with the same key instead of throwing.
                htClient[key] = duplexSaea;
            }
        }

        public void Remove(string key)
        {
            lock (htClient.SyncRoot)
            {
                htClient.Remove(key);
            }
        }

        public int Count()
        {
            lock (htClient.SyncRoot)
            {
                return htClient.Count;
            }
        }

        public SocketToken GetItem(string key)
        {
            if (htClient.Contains(key))
            {
                return htClient[key] as SocketToken;
            }
            return null;
        }
    }
}
