/*
 * Event payloads: ReceiveEventArgs carries socket text, SendToComEventArgs the bytes written to
 * the serial port, and ReceiveFromComEventArgs the bytes read from it with their ASCII text.
 */
using System;

namespace TeachMidDll
{
    public class ReceiveEventArgs : EventArgs
    {
        public string RecStr { get; set; }
    }

    public class SendToComEventArgs : EventArgs
    {
        public byte[] SendStrByte;
        public string SendStr { get; set; }
    }

    public class ReceiveFromComEventArgs : EventArgs
    {
        public byte[] RecStrByte;
        public string RecStr { get; set; }
    }
}
