/*
 * Builds fixed-layout command frames for devices on the serial link and writes each one to the
 * shared SerialPortHandler.Instance. Every frame starts from a template whose byte 1 is
 * overwritten with the target address, whose byte 2 equals the count of bytes after it, and whose
 * byte 3 holds the command code. Parameters follow, and the last byte gets Common.ComCrc of the
 * whole array. Multi-byte arguments are written in reverse of the order callers pass them. Nothing
 * here waits for or reads a reply.
 */
using System;

namespace TeachMidDll
{
    /// <summary>
    /// 查询TID类
    /// </summary>
    public class SpCmdHandler
    {
        /// <summary>
        /// 查询设备状态
        /// </summary>
        /// <param name="addr"></param>
        public static void QueryDeviceStatus(Byte addr)
        {
            // Byte 2 is 0x02 because two bytes follow it, the command code and the checksum. This
            // is the same rule AnalyseItemReply applies to incoming frames, where head index + 2 +
            // length lands on the checksum.
            Byte[] order = new Byte[] { 0x0A, 0x00, 0x02, 0x9C, 0x00 };
            order[1] = addr;
            // The checksum is computed after every other byte is set and is stored last, so any
            // field written after this line would leave a stale checksum.
            order[order.Length - 1] = Common.ComCrc(order);
            SerialPortHandler.Instance.SendToPort(order);
        }

        /// <summary>
        /// 查询卡信息
        /// </summary>
        /// <param name="addr"></param>
        public static void QueryCards(Byte addr)
        {
            // Same five-byte layout as the status query with a different command code.
            // Teach.AutoSendCmd sends this to address 0xFF on every polling pass.
            byte[] order = new byte[] { 0x0A, 0x00, 0x02, 0x1A, 0x00 };
            order[1] = addr;
            order[order.Length - 1] = Common.ComCrc(order);
            SerialPortHandler.Instance.SendToPort(order);
        }

        #region 设置

        /// <summary>
        /// 设置设备地址
        /// </summary>
        /// <param name="addr"></param>
        /// <param name="deviceid"></param>
        public static void SetDeviceNewAddr(Byte addr, Byte deviceid)
        {
            // Three bytes follow byte 2: the command code, deviceid at index 4, and the checksum.
            Byte[] order = new Byte[] { 0x0A, 0x00, 0x03, 0x8B, 0x00, 0x00 };
            order[1] = addr;
            order[4] = deviceid;
            order[order.Length - 1] = Common.ComCrc(order);
            SerialPortHandler.Instance.SendToPort(order);
        }

        /// <summary>
        /// 设置设备时间
        /// </summary>
        /// <param name="addr"></param>
        /// <param name="times"></param>
        public static void SetDeviceTime(Byte addr, Byte[] times)
        {
            // Nine bytes: byte 4 stays zero, bytes 5 to 7 carry the time and byte 8 the checksum.
            // times needs at least three elements or indexing throws.
            Byte[] order = new Byte[] { 0x0A, 0x00, 0x06, 0x2B, 0x00, 0x00, 0x00, 0x00, 0x00 };
            order[1] = addr;
            // Bytes go in reversed, so times {0x00, 0xC1, 0x7A} from the overload below makes
            // bytes 5..7 read 7A C1 00.
            order[5] = times[2];
            order[6] = times[1];
            order[7] = times[0];
            order[order.Length - 1] = Common.ComCrc(order);
            SerialPortHandler.Instance.SendToPort(order);
        }


        public static void SetDeviceTime(Byte addr)
        {
            DateTime time = DateTime.Now;
            // Seconds since midnight, from 0 to 86399. For example, 13:45:30 gives 46800 + 2700 +
            // 30 = 49530.
            int timemiao = time.Hour * 3600 + time.Minute * 60 + time.Second;
            string strtime = Convert.ToString(timemiao, 16);
            byte[] bytetime = new byte[3];
            // 49530 is c17a in hex, padded to 00c17a. The largest value, 86399, is 1517f, so six
            // digits always suffice and the slices below never run past the string.
            strtime = strtime.PadLeft(6, '0');
            // The slices fill bytetime high byte first, so 00c17a yields {0x00, 0xC1, 0x7A}.
            bytetime[2] = Convert.ToByte(strtime.Substring(4, 2), 16);
            bytetime[1] = Convert.ToByte(strtime.Substring(2, 2), 16);
            bytetime[0] = Convert.ToByte(strtime.Substring(0, 2), 16);
            // Stores the command code about to be sent in the shared Parameters.CurrentState
            // before the frame goes out.
            Parameters.CurrentState = 0x2B;
            // The frame always goes to address 0xFF, whatever addr was passed. Teach.openCOM uses
            // this call as the probe on each newly opened port.
            SetDeviceTime(0xFF, bytetime);
        }

        //查询时间
        public static void QueryDeviceCurrentTime(Byte addr)
        {
            Byte[] buffer = new Byte[] { 0x0A, 0x00, 0x02, 0x2A, 0x00 };
            buffer[1] = addr;
            buffer[buffer.Length - 1] = Common.ComCrc(buffer);
            SerialPortHandler.Instance.SendToPort(buffer);
        }

        /// <summary>
        /// 查询内置卡信息
        /// </summary>
        /// <param name="addr"></param>
        /// <param name="type"></param>
        /// <param name="cardindex"></param>
        public static void QueryInnerCards(byte addr, byte type, byte[] cardindex)
        {
            // The two-byte card index goes into bytes 5 and 6, cardindex[1] first, so cardindex
            // needs at least two elements.
            byte[] order = new byte[] { 0x0A, 0x00, 0x05, 0x3A, 0x00, 0x00, 0x00, 0x00 };
            order[1] = addr;
            order[4] = type;
            order[5] = cardindex[1];
            order[6] = cardindex[0];
            order[order.Length - 1] = Common.ComCrc(order);
            SerialPortHandler.Instance.SendToPort(order);
        }

        /// <summary>
        /// 添加单个内置卡
        /// </summary>
        /// <param name="addr"></param>
        /// <param name="type"></param>
        /// <param name="tid"></param>
        public static void AddSingleInnerCard(byte addr, byte type, byte[] tid)
        {
            // tid needs four elements, which go into bytes 5 to 8 from tid[3] down to tid[0].
            byte[] order = new byte[] { 0x0A, 0x00, 0x07, 0x3B, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
            order[1] = addr;
            order[4] = type;
            order[5] = tid[3];
            order[6] = tid[2];
            order[7] = tid[1];
            order[8] = tid[0];
            order[order.Length - 1] = Common.ComCrc(order);
            SerialPortHandler.Instance.SendToPort(order);
        }

        /// <summary>
        /// 清空所有内置卡
        /// </summary>
        /// <param name="addr"></param>
        public static void ClearAllCards(byte addr)
        {
            byte[] order = new byte[] { 0x0A, 0x00, 0x02, 0x5B, 0x00 };
            order[1] = addr;
            order[order.Length - 1] = Common.ComCrc(order);
            SerialPortHandler.Instance.SendToPort(order);
        }

        /// <summary>
        /// 设置工作模式
        /// </summary>
        /// <param name="addr"></param>
        /// <param name="mode"></param>
        /// <param name="paras"></param>
        public static void SetWorkMode(byte addr, byte mode, byte[] paras)
        {
            // Same ten-byte layout as AddSingleInnerCard, with mode at byte 4 and paras[3] down to
            // paras[0] in bytes 5 to 8, so paras needs four elements.
            byte[] order = new byte[] { 0x0A, 0x00, 0x07, 0x7B, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
            order[1] = addr;
            order[4] = mode;
            order[5] = paras[3];
            order[6] = paras[2];
            order[7] = paras[1];
            order[8] = paras[0];
            order[order.Length - 1] = Common.ComCrc(order);
            SerialPortHandler.Instance.SendToPort(order);
        }

        #endregion

    }
}
