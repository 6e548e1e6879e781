/*
 * Turns raw bytes received from the serial link into SpReply objects and card records.
 * AnalyseItemReply scans a shared receive buffer for head values, cuts out each frame whose length
 * byte shows it is complete, checks its checksum and passes it to AnalyseCmdReply, which picks a
 * parser by the command byte at index 3. Each parser rechecks the code and checksum, copies fixed
 * offsets into SpReply, and returns null on a mismatch; several also return null on any exception.
 * Multi-byte fields are reversed after copying. AnalyData then splits a card-query payload into
 * 16-byte TidInfo records.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace TeachMidDll
{
    /// <summary>
    /// 解析链路层协议 
    /// </summary>
    public class SpCmdReplyHandler
    {
        /// <summary>
        /// 查询设备状态
        /// </summary>
        /// <param name="addr"></param>
        public static SpReply QueryDeviceStatusReply(byte[] item)
        {
            SpReply spr = null;
            // Common.ComCrc is given the whole frame, as SpCmdHandler does, and its result must
            // equal the last byte for the frame to be accepted.
            Byte reply = Common.ComCrc(item);

            // There is no try block here, so a frame shorter than 11 bytes that passes both checks
            // throws IndexOutOfRangeException to the caller.
            if (item[3] == 0xC9 && reply == (item[item.Length - 1]))
            {
                spr = new SpReply();
                spr.Head = item[0];
                spr.Addr = item[1];
                spr.Len = item[2];
                spr.Cmd = item[3];
                spr.Status = item[4];
                spr.Mode = item[5];
                spr.AnswerType = item[6];
                spr.Reserved = item[7];
                // Bytes 8 and 9 are reversed so that Num[0] holds byte 9; for example, received 34
                // 12 gives {0x12, 0x34}.
                spr.Num = item.Skip(8).Take(2).ToArray();
                Array.Reverse(spr.Num);
                // Check comes from fixed index 10, not from the last byte as in the later parsers.
                spr.Check = item[10];
                return spr;
            }
            return null;
        }

        public static SpReply SetWorkModeReply(byte[] item)
        {
            SpReply spr = null;
            Byte reply = Common.ComCrc(item);

            // Set-mode and set-address replies carry only a status byte at index 4 before the
            // checksum at index 5.
            if (item[3] == 0xB7 && reply == (item[item.Length - 1]))
            {
                spr = new SpReply();
                spr.Head = item[0];
                spr.Addr = item[1];
                spr.Len = item[2];
                spr.Cmd = item[3];
                spr.Status = item[4];
                spr.Check = item[5];
                return spr;
            }
            return null;
        }

        public static SpReply SetDeviceNewAddrReply(byte[] item)
        {
            SpReply spr = null;
            Byte reply = Common.ComCrc(item);

            if (item[3] == 0xB8 && reply == (item[item.Length - 1]))
            {
                spr = new SpReply();
                spr.Head = item[0];
                spr.Addr = item[1];
                spr.Len = item[2];
                spr.Cmd = item[3];
                spr.Status = item[4];
                spr.Check = item[5];
                return spr;
            }
            return null;
        }

        public static SpReply QueryCardsReply(Byte[] item)
        {
            SpReply spr = null;
            Byte reply = Common.ComCrc(item);

            // Reached only when the command byte is 0xA1 and the checksum matches; any other frame
            // gives null.
            if (item[3] == 0xA1 && reply == (item[item.Length - 1]))
            {
                spr = new SpReply();
                spr.Head = item[0];
                spr.Addr = item[1];
                spr.Len = item[2];
                spr.Cmd = item[3];
                spr.Status = item[4];
                spr.Count = item[5];
                // The count at byte 5 gives how many 16-byte card records follow, so a count of 2
                // asks for bytes 6 to 37. Take stops at the end of the array instead of throwing,
                // and a shortened Data is later rejected by AnalyData's multiple-of-16 test.
                spr.Data = item.Skip(6).Take(16 * item[5]).ToArray();
                spr.Check = item[item.Length - 1];

                return spr;
            }
            return null;
        }


        public static SpReply QueryDeviceCurrentTimeReply(byte[] item)
        {
            SpReply spr = null;
            Byte reply = Common.ComCrc(item);

            if (item[3] == 0xA2 && reply == (item[item.Length - 1]))
            {
                spr = new SpReply();
                spr.Head = item[0];
                spr.Addr = item[1];
                spr.Len = item[2];
                spr.Cmd = item[3];
                spr.Status = item[4];
                // The three time bytes at indexes 5 to 7 are reversed, so Time[0] is byte 7.
                spr.Time = item.Skip(5).Take(3).ToArray();
                Array.Reverse(spr.Time);
                spr.Check = item[item.Length - 1];
                return spr;
            }
            return null;
        }

        /// <summary>
        /// Same 0xB2 test and fields as SetDeviceTimeReply, but without a try block, so a malformed
        /// frame throws instead of returning null.
        /// </summary>
        public static SpReply QueryDeviceTimeReply(byte[] item)
        {
            SpReply spr = null;
            Byte reply = Common.ComCrc(item);

            if (item[3] == 0xB2 && reply == (item[item.Length - 1]))
            {
                spr = new SpReply();
                spr.Head = item[0];
                spr.Addr = item[1];
                spr.Len = item[2];
                spr.Cmd = item[3];
                spr.Status = item[4];
                spr.Check = item[item.Length - 1];
                return spr;
            }
            return null;
        }
        public static SpReply SetDeviceTimeReply(byte[] item)
        {
            // Any exception, such as an index past the end of a short frame, makes the method
            // return null instead of propagating.
            try
            {
                SpReply spr = null;
                Byte reply = Common.ComCrc(item);

                if (item[3] == 0xB2 && reply == (item[item.Length - 1]))
                {
                    spr = new SpReply();
                    spr.Head = item[0];
                    spr.Addr = item[1];
                    spr.Len = item[2];
                    spr.Cmd = item[3];
                    spr.Status = item[4];
                    spr.Check = item[item.Length - 1];
                    return spr;
                }
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// A3 查询内置卡应答
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public static SpReply QueryInnerCardsReply(byte[] item)
        {
            try
            {
                SpReply spr = null;
                Byte reply = Common.ComCrc(item);

                if (item[3] == 0xA3 && reply == (item[item.Length - 1]))
                {
                    spr = new SpReply();
                    spr.Head = item[0];
                    spr.Addr = item[1];
                    spr.Len = item[2];
                    spr.Cmd = item[3];
                    spr.Status = item[4];
                    spr.Type = item[5];
                    // Layout: type at 5, index at 6-7, Num at 8-9, Tid at 10-13, each multi-byte
                    // field reversed. Take returns fewer bytes on a short frame, so only the fixed
                    // indexes can throw.
                    spr.Index = item.Skip(6).Take(2).ToArray();
                    Array.Reverse(spr.Index);
                    spr.Num = item.Skip(8).Take(2).ToArray();
                    Array.Reverse(spr.Num);
                    spr.Tid = item.Skip(10).Take(4).ToArray();
                    Array.Reverse(spr.Tid);
                    spr.Check = item[item.Length - 1];

                    return spr;
                }
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// b3 添加单个内置卡应答 
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public static SpReply AddSingleInnerCardReply(byte[] item)
        {
            try
            {
                SpReply spr = null;
                Byte reply = Common.ComCrc(item);

                if (item[3] == 0xB3 && reply == (item[item.Length - 1]))
                {
                    spr = new SpReply();
                    spr.Head = item[0];
                    spr.Addr = item[1];
                    spr.Len = item[2];
                    spr.Cmd = item[3];
                    spr.Status = item[4];
                    // There is no type byte in this reply, so Index starts at 5 and Num at 7, one
                    // place earlier than in QueryInnerCardsReply.
                    spr.Index = item.Skip(5).Take(2).ToArray();
                    Array.Reverse(spr.Index);
                    // Like Index, Num is reversed to high byte first.
                    spr.Num = item.Skip(7).Take(2).ToArray();
                    Array.Reverse(spr.Num);
                    spr.Check = item[item.Length - 1];

                    return spr;
                }
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// B5 清空所有内置卡应答
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public static SpReply ClearAllCardsReply(byte[] item)
        {
            try
            {
                SpReply spr = null;
                Byte reply = Common.ComCrc(item);

                // This reply carries only a status byte before the checksum.
                if (item[3] == 0xB5 && reply == (item[item.Length - 1]))
                {
                    spr = new SpReply();
                    spr.Head = item[0];
                    spr.Addr = item[1];
                    spr.Len = item[2];
                    spr.Cmd = item[3];
                    spr.Status = item[4];
                    spr.Check = item[item.Length - 1];
                    return spr;
                }
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }


        /// <summary>
        /// 卡自动上报 
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public static SpReply AutoGetCardsReply(byte[] item)
        {
            try
            {
                SpReply spr = null;
                Byte reply = Common.ComCrc(item);

                // Tests for code 0xB5, the same code ClearAllCardsReply tests, and takes the 12
                // bytes after the command byte as Data, with no status byte.
                if (item[3] == 0xB5 && reply == (item[item.Length - 1]))
                {
                    spr = new SpReply();
                    spr.Head = item[0];
                    spr.Addr = item[1];
                    spr.Len = item[2];
                    spr.Cmd = item[3];
                    spr.Data = item.Skip(4).Take(12).ToArray();
                    spr.Check = item[item.Length - 1];
                    return spr;
                }
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static SpReply AutoGetConfigReply(byte[] item)
        {
            try
            {
                SpReply spr = null;
                Byte reply = Common.ComCrc(item);

                // Byte 4 is kept in Fix; this reply has no status byte.
                if (item[3] == 0xF5 && reply == (item[item.Length - 1]))
                {
                    spr = new SpReply();
                    spr.Head = item[0];
                    spr.Addr = item[1];
                    spr.Len = item[2];
                    spr.Cmd = item[3];
                    spr.Fix = item[4];
                    spr.Check = item[item.Length - 1];
                    return spr;
                }
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 分析单条回复指令
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public static SpReply AnalyseCmdReply(byte[] item)
        {
            // The guard makes item[3] readable. Frames of 4 or more bytes still reach parsers that
            // read further fixed indexes.
            if (item.Length < 4)
            {
                return null;
            }
            byte cmd = item[3];
            SpReply spr = null;
            // A code not listed leaves spr null, as does a parser that rejects the frame. 0xB2
            // goes to SetDeviceTimeReply and 0xB5 to ClearAllCardsReply.
            switch (cmd)
            {
                case 0xC9:
                    spr = QueryDeviceStatusReply(item);
                    break;
                case 0xB7:
                    spr = SetWorkModeReply(item); break;
                case 0xB8:
                    spr = SetDeviceNewAddrReply(item); break;
                case 0xA1:
                    spr = QueryCardsReply(item); break;
                case 0xA2:
                    spr = QueryDeviceCurrentTimeReply(item); break;
                case 0xB2:
                    spr = SetDeviceTimeReply(item); break;
                case 0xA3:
                    spr = QueryInnerCardsReply(item); break;
                case 0xB3:
                    spr = AddSingleInnerCardReply(item); break;
                case 0xB5:
                    spr = ClearAllCardsReply(item); break;
                case 0xF5:
                    spr = AutoGetConfigReply(item); break;
            }
            return spr;
        }

        /// <summary>
        /// 分析所有类容和条目 排除TID和 适配器用到的类型描述
        /// </summary>
        /// <param name="ReceiveArray"></param>
        /// <returns></returns>
        public static AnalyItem AnalyseItemReply(ArrayList ReceiveArray)
        {
            // ai.RecArray is the same ArrayList instance passed in, so the removal of consumed
            // bytes below also changes the caller's buffer.
            AnalyItem ai = new AnalyItem();
            ai.RecArray = ReceiveArray;
            ai.SpReplyItemList = new List<SpReply>();
            // Contains and IndexOf compare boxed values with Equals, so stored elements must be
            // the same type as Parameters.ComSendHead to match. With no head present, the buffer
            // comes back untouched.
            if (ReceiveArray.Contains(Parameters.ComSendHead))
            {
                List<int> LstHeadIndex = new List<int>();
                int index = 0;
                while (true)
                {
                    // Collects every position holding the head value, including positions inside
                    // another frame's payload, and each one is tried as a frame start below.
                    int n = ReceiveArray.IndexOf(Parameters.ComSendHead, index);
                    if (n == -1)
                    {
                        break;
                    }
                    LstHeadIndex.Add(n);
                    index = n + 1;
                }
                index = 0;
                for (int i = 0; i < LstHeadIndex.Count; i++)
                {
                    // Byte 2 of a frame counts the bytes after it, so head + 2 + that value is the
                    // checksum index. For example, a head at 0 with length 2 gives checksum index
                    // 4 and a 5-byte frame.
                    int ExpectIndex = LstHeadIndex[i] + 2;
                    if (ReceiveArray.Count > ExpectIndex)
                    {
                        int ExpectTotalLen = ExpectIndex + Convert.ToInt32(ReceiveArray[ExpectIndex]);
                        // A frame that has not been fully received is skipped and left in the
                        // buffer for a later call.
                        if (ReceiveArray.Count > ExpectTotalLen)
                        {
                            byte[] cmd = new byte[ExpectTotalLen + 1 - LstHeadIndex[i]];
                            // The checksum test right after this copy unboxes with a (byte) cast,
                            // so every buffer element must be a byte.
                            ReceiveArray.CopyTo(LstHeadIndex[i], cmd, 0, ExpectTotalLen + 1 - LstHeadIndex[i]);
                            //if Valid
                            if (Common.ComCrc(cmd) == (byte)ReceiveArray[ExpectTotalLen])
                            {
                                // A null result, from a code AnalyseCmdReply doesn't handle or
                                // from a parser's own check, is still added, so SpReplyItemList
                                // can contain null entries.
                                SpReply spr = AnalyseCmdReply(cmd);
                                ai.SpReplyItemList.Add(spr);
                            }
                            // index moves past this frame whether or not its checksum matched, so
                            // a complete frame with a bad checksum is discarded too. It ends at
                            // the end of the last head, in list order, whose whole frame was
                            // present.
                            index = ExpectTotalLen + 1;
                        }
                    }
                }
                // If no complete frame was found, index stays 0 and nothing is removed. Otherwise
                // everything before index goes, including any bytes ahead of the first head.
                if (LstHeadIndex.Count > 0)
                {
                    //删除已经判断过的数据包
                    ReceiveArray.RemoveRange(0, index);
                    ai.RecArray = ReceiveArray;
                }
            }
            return ai;
        }



        public static List<TidInfo> AnalyData(SpReply spReply)
        {
            //解析数据
            List<TidInfo> tis = new List<TidInfo>();
            TidInfo ti = null;
            byte[] temp = spReply.Data;
            // Data must be a whole number of 16-byte records. Null or any other length yields an
            // empty list rather than an exception.
            if (temp != null && temp.Length % 16 == 0)
            {
                for (int i = 0; i < temp.Length / 16; i++)
                {
                    ti = new TidInfo();
                    // Record layout at offset i*16: Tid 0-3, Bat 4, Times 5-7, Cmd 8, Index 9-10,
                    // KeyIndex 11-12, Answer 13-14, Rssi 15. Each multi-byte field is reversed
                    // after copying.
                    ti.Tid = temp.Skip(i * 16).Take(4).ToArray();
                    Array.Reverse(ti.Tid);
                    ti.Bat = temp[i * 16 + 4];
                    ti.Times = temp.Skip(i * 16 + 5).Take(3).ToArray();
                    Array.Reverse(ti.Times);
                    ti.Cmd = temp[i * 16 + 8];
                    ti.Index = temp.Skip(i * 16 + 9).Take(2).ToArray();
                    Array.Reverse(ti.Index);
                    ti.KeyIndex = temp.Skip(i * 16 + 11).Take(2).ToArray();
                    Array.Reverse(ti.KeyIndex);
                    ti.Answer = temp.Skip(i * 16 + 13).Take(2).ToArray();
                    Array.Reverse(ti.Answer);
                    ti.Rssi = temp[i * 16 + 15];
                    tis.Add(ti);
                }
            }
            return tis;
        }

    } 

    /// <summary>
    /// Result of AnalyseItemReply: the receive buffer after consumed bytes are removed, plus the
    /// replies parsed from it.
    /// </summary>
    public class  AnalyItem
    {
        public ArrayList RecArray  { get;set;}
        public List<SpReply> SpReplyItemList { get; set; }
    }

    /// <summary>
    /// Union of the fields the reply parsers fill. Each parser sets only its own subset and leaves
    /// the rest at 0 or null.
    /// </summary>
    public class SpReply
    {
        public byte Head { get; set; }
        public byte Addr { get; set; }
        public byte Len { get; set; }
        public byte Cmd { get; set; }
        public byte Status { get; set; }
        public byte Mode { get; set; }
        public byte AnswerType { get; set; }
        public byte Reserved { get; set; }
        public byte[] Para { get; set; }
        public byte Check { get; set; }
        public byte Count { get; set; }
        public byte[] Data { get; set; }
        public byte[] Time { get; set; }
        public byte[] Index { get; set; }
        public byte[] Info { get; set; }
        public byte Type { get; set; }
        public byte[] Num { get; set; }
        public byte Fix { get; set; }
        public byte[] Tid { get; set; }
    }

    /// <summary>
    /// TID信息对象
    /// </summary>
    public class TidInfo
    {
        /// <summary>
        /// One 16-byte card record cut from a reply's Data by AnalyData, with multi-byte fields
        /// reversed.
        /// </summary>
        public Byte[] Tid { get; set; }
        public Byte Bat { get; set; }
        public Byte[] Times { get; set; }
        public byte[] Index { get; set; }
        public Byte Cmd { get; set; }
        public byte[] KeyIndex { get; set; }
        public byte[] Answer { get; set; }
        public Byte Rssi{get;set;}
    }
}
