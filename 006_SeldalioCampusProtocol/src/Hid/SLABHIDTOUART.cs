/*
 * Declares static P/Invoke entry points into the native SLABHIDtoUART.dll so managed code can find
 * HID-to-UART devices by vendor and product id, open one, and move bytes through it. Each function
 * returns an int status: WanwAPI treats 0 as success and, for reads, also accepts 18 as a timeout.
 * A session runs in a set order: count the devices, read a device string by index, open by index
 * to get a handle, then read, write, set timeouts and close with that same handle.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using Seldalio.Campus.Protocol.Com.Obrino;

namespace Seldalio.Campus.Protocol.Hid
{
    /// <summary>
    /// SiliconLabs dll文件调用封装
    /// </summary>
    public class SLABHIDTOUART
    {
        #region import
        /// <summary>
        /// Writes the count of attached devices that match vid and pid into numDevices, so indexes
        /// 0 to numDevices-1 are the valid deviceNum values for the string and open calls.
        /// </summary>
        [DllImport(@"SLABHIDtoUART.dll")]
        public static extern int HidUart_GetNumDevices(ref uint numDevices, UInt16 vid, UInt16 pid);

        /// <summary>
        /// The options argument picks which string comes back; WanwAPI passes 4 for the serial. The
        /// native side writes into deviceString, so its capacity has to be set before the call.
        /// </summary>
        [DllImport(@"SLABHIDtoUART.dll")]
        public static extern int HidUart_GetString(uint deviceNum, UInt16 vid, UInt16 pid, StringBuilder deviceString, uint options);

        [DllImport(@"SLABHIDtoUART.dll")]
        public static extern int HidUart_GetIndexedString(uint deviceNum, UInt16 vid, UInt16 pid, UInt32 index, StringBuilder deviceString, uint options);

        [DllImport(@"SLABHIDtoUART.dll")]
        public static extern int HidUart_GetOpenedString(IntPtr device, StringBuilder deviceString, uint options);

        [DllImport(@"SLABHIDtoUART.dll")]
        public static extern int HidUart_GetOpenedIndexedString(IntPtr device, UInt32 index, StringBuilder deviceString, uint options);

        [DllImport(@"SLABHIDtoUART.dll")]
        public static extern int HidUart_GetAttributes(IntPtr device, ref UInt16 vid, ref UInt16 pid, ref UInt16 releaseNumber);

        [DllImport(@"SLABHIDtoUART.dll")]
        public static extern int HidUart_GetHidGuid(ref Guid guid);

        [DllImport(@"SLABHIDtoUART.dll")]
        public static extern int HidUart_GetHidLibraryVersion(ref byte major, ref byte minor, ref Int32 release);
        
        /// <summary>
        /// On success the native handle is written into device. Every later call that takes an
        /// IntPtr uses this value until HidUart_Close.
        /// </summary>
        [DllImport(@"SLABHIDtoUART.dll")]
        public static extern int HidUart_Open  (ref IntPtr device, uint deviceNum, UInt16 vid, UInt16 pid);

        [DllImport(@"SLABHIDtoUART.dll")]
        public static extern int HidUart_Close(IntPtr device);

        [DllImport(@"SLABHIDtoUART.dll")]
        public static extern int HidUart_IsOpened(IntPtr device);

        /// <summary>
        /// The native side fills buffer up to numBytesToRead bytes, so keep that count within the
        /// array's length. numBytesRead reports how many bytes actually arrived, which can be
        /// fewer.
        /// </summary>
        [DllImport(@"SLABHIDtoUART.dll")]
        public static extern int  HidUart_Read      (IntPtr device , byte[] buffer, uint numBytesToRead, ref  uint numBytesRead);

        [DllImport(@"SLABHIDtoUART.dll")]
        public static extern int  HidUart_ReadTimeout(IntPtr device , byte[] buffer, uint numBytesToRead, ref  uint numBytesRead, uint timeout);

        /// <summary>
        /// numBytesToWrite is passed by reference, so after the call it holds the count the native
        /// side wrote back.
        /// </summary>
        [DllImport(@"SLABHIDtoUART.dll")]
        public static extern int  HidUart_Write     (IntPtr device , byte[] buffer, ref uint numBytesToWrite);

        [DllImport(@"SLABHIDtoUART.dll")]
        public static extern int  HidUart_FlushBuffers(IntPtr device, int flushTransmit, bool flushReceive);

        [DllImport(@"SLABHIDtoUART.dll")]
        public static extern int  HidUart_CancelIo(IntPtr device);

        [DllImport(@"SLABHIDtoUART.dll")]
        public static extern int  HidUart_SetTimeouts(IntPtr device, uint readTimeout, uint writeTimeout);

        [DllImport(@"SLABHIDtoUART.dll")]
        public static extern int  HidUart_GetTimeouts(IntPtr device, ref uint readTimeout, ref uint writeTimeout);
        
        #endregion
    }//end class SLABHIDTOUART
}
