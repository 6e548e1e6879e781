using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Seldalio.Common.Tool;
using System.Threading;
using Seldalio.Campus.Protocol.Com.Obrino;

namespace Seldalio.Campus.Protocol.Hid
{//class WanwAPI 
    /// <summary>
    /// Wraps one HID-to-UART reader whose handle and serial are kept in static state.
    /// </summary>
    public class WanwAPI
    {
        #region Const Constants

        /// <summary>
        /// Status code returned by the native calls on success.
        /// </summary>
        private const int HID_UART_SUCCESS = 0x00;
        
        // Helper constants for Get... String 
        private const uint HID_UART_GET_VID_STR = 1;            // 16-bits in hexidecimal format prepended by "0x"
        private const uint HID_UART_GET_PID_STR = 2;            // 16-bits in hexidecimal format prepended by "0x"
        /// <summary>
        /// Selectors passed as the options argument of the GetString calls.
        /// </summary>
        private const uint HID_UART_GET_PATH_STR = 3;
        private const uint HID_UART_GET_SERIAL_STR = 4;
        private const uint HID_UART_GET_MANUFACTURER_STR = 5;
        private const uint HID_UART_GET_PRODUCT_STR = 6;

        // Helpful constants for the API
        private const uint HID_UART_READ_TIMED_OUT = 18;

		// micro serial 
        private const UInt16 VID = 0x10C4;    // Customer-specific Vendor Id   
        private const UInt16 PID = 0xEA60;    // Customer-specific Product Id  

        #endregion


          // Device handle for device
        private static System.IntPtr HidDevice = IntPtr.Zero;
        /// <summary>
        /// Serial of the device last opened by HID_GetDeviceNo.
        /// </summary>
        private static string DeviceSerial = "";

        /// <summary>
        /// get info about device
        /// </summary>
        /// <returns>device name</returns>
        public static string HID_GetDeviceNo()
        {
            uint numDevices = 0;
            int open_retval = -1;
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            // The native call writes into this buffer; 260 characters are reserved. The capacity
            // comes first, so the buffer is one piece: Mono copies a reply back into the last
            // piece only, which would leave the serial's first 16 characters NUL.
            str.Capacity = 260;
            str.Length = 260;

            // It is good practice to first check if the device is attached. Simply call the 
            // GetNumDevices function, which will return the number of devices with matching VID and PID
            if (SLABHIDTOUART.HidUart_GetNumDevices(ref numDevices, VID, PID) == HID_UART_SUCCESS)
            {
                // Devices whose serial can be read are opened in turn; the first that opens is used.
                for (uint i = 0; i < numDevices; i++)
                {
                    // the serial number is used to distinguish among multiple PCA0006 devices that could get attached to one host. 
                    if (SLABHIDTOUART.HidUart_GetString(i, VID, PID, str, HID_UART_GET_SERIAL_STR) == HID_UART_SUCCESS)
                    {
                        // The serial is returned only if the open succeeded.
                        open_retval = SLABHIDTOUART.HidUart_Open(ref HidDevice,i, VID, PID);
                        if (open_retval == HID_UART_SUCCESS)
                        {
                            DeviceSerial = str.ToString();
                            return DeviceSerial;
                        }
                    }
                }
            }
            // An empty string means no device was found or opened.
            return "";
        }

        /// <summary>
        /// check device is opened
        /// </summary>
        /// <returns></returns>
        public static bool HID_CheckState()
        {
            bool flag = false;
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            str.Length = 260;
            str.Capacity = 260;
            try
            {
                // Success means the stored handle still answers, so it is taken as open.
                if (SLABHIDTOUART.HidUart_GetOpenedString(HidDevice, str, HID_UART_GET_SERIAL_STR) == HID_UART_SUCCESS)
                {
                    flag = true;
                }
            }
            catch (Exception e)
            { }
            return flag;

        }

        /// <summary>
        /// get data received from uart
        /// </summary>
        /// <returns></returns>
        public static string HID_GetResultString()
        {
            // Reads up to 1000 bytes and returns them as hex; a timeout is accepted like success.
            int retval = 0;
            uint bytesRead = 0;
            byte[] buffer = new byte[1000];
            string output_hex = "";//hex buffer

            retval = SLABHIDTOUART.HidUart_Read(HidDevice, buffer, 1000, ref bytesRead);
            // True only when retval is success or timed out.
            if (!(retval != HID_UART_READ_TIMED_OUT && retval != HID_UART_SUCCESS))
            {
                // Zero bytes read gives "".
                if (bytesRead != 0)
                {
                    output_hex= Common.Tool.Str.byteToHexStr(buffer, (int)bytesRead);
                    return output_hex;
                }
            }
            return "";
        }

        /// <summary>
        /// translate received data from uart
        /// </summary>
        /// <returns></returns>
        public static string HID_GetTransString(string reString)
        {
            // Turns buffered reader data into a JSON-like array, one object per student.
            string strId = "";
            string get_time = "";
            string qs1 = "";
            string qs2 = "";
            string qs3 = "";
            string qs4 = "";
            string qs5 = "";
            string qs6 = "";
            string qs7 = "";
            string qs8 = "";
            string qs9 = "";
            string qs10 = "";
            string jsonstr = "";
            int Js = 0;
            
            jsonstr = "[";
            // TransData.Trans consumes reString by ref; at most 20 passes, so a buffer it never
            // empties cannot loop forever.
            while (reString != "")
            {//循环次数大于20可能处理存在异常
                Js++;
                if (Js > 20)
                    break;
                try
                {
                    StuLsData sld = TransData.Trans(ref reString);
                    if (sld != null)
                    {
                        List<StuData> mdb = sld.StuDatas;
                        for (int j = 0; j < mdb.Count; j++)
                        {
                            strId = mdb[j].CardCode;
                            // Time to the millisecond; the 10 ms sleep keeps uptime values apart
                            // within one batch.
                            get_time = DateTime.Now.ToString(@"yyyy-MM-dd HH:mm:ss:fff");
                            Thread.Sleep(10);
                            // Each student needs at least 10 answers or indexing throws.
                            List<Data> answers = mdb[j].Datas;
                            qs1 = answers[0].Ans;
                            qs2 = answers[1].Ans;
                            qs3 = answers[2].Ans;
                            qs4 = answers[3].Ans;
                            qs5 = answers[4].Ans;
                            qs6 = answers[5].Ans;
                            qs7 = answers[6].Ans;
                            qs8 = answers[7].Ans;
                            qs9 = answers[8].Ans;
                            qs10 = answers[9].Ans;
                            // Single quotes are used, so the text is not strict JSON.
                            jsonstr = jsonstr + "{'cardId':'" + strId + "','uptime':'" + get_time + "','q1':'" + qs1 + "','q2':'" + qs2 + "','q3':'" + qs3 + "','q4':'" + qs4 + "','q5':'" + qs5 + "','q6':'" + qs6 + "','q7':'" + qs7 + "','q8':'" + qs8 + "','q9':'" + qs9 + "','q10':'" + qs10 + "'},";
                        }

                    }
                }
                catch(Exception exp)
                {
                    // Rethrown, so a failure in any pass discards the whole result.
                    Js = 20;
                    throw exp;
                }
            }
            // Drops the trailing comma, or the "[" when there are no entries.
            jsonstr = jsonstr.Substring(0, jsonstr.Length - 1);
            jsonstr = jsonstr + "]";
            // With no entries the text is "]", length 1, so "" is returned.
            if (jsonstr.Length > 4)
                return jsonstr;
            else
                return "";
        }

    }
}
