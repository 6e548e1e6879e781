/*
 * Turns bytes read from the serial link into text messages for socket clients.
 * Instance_ReceiveEvent and Instance_ReceiveEvent_2 append each read to the static ReceiveArray,
 * let SpCmdReplyHandler.AnalyseItemReply pull parsed replies out of it, and act on each reply by
 * its command code. For 0xA1 replies, MainEnter gets a ZenroVexProtocol from ZenrovexHandler,
 * ZenrovexToString formats each card as an ASCII message with an order number and CRC, and
 * ProcessRecever.Send broadcasts each message; MainEnter_2 passes the reply to
 * Teach.Send2NlCmd05_2 instead. Both receive paths share ReceiveArray and
 * Parameters.GlobalOrderNum.
 */
using System.Collections;
using System;
using NLog;

namespace TeachMidDll
{
    public class BusinessHandler
    {
        /// <summary>
        /// Accumulated received bytes; after each parse it is replaced by the RecArray that
        /// AnalyseItemReply returns, and the next event appends its bytes to that.
        /// </summary>
        public static ArrayList ReceiveArray = new ArrayList();

        public static event Action<CardsProtocol> ActionResponse;

        Logger m_log = LogManager.GetLogger("A001");
        /// <summary>
        /// Empty reads are ignored. New bytes go after any bytes kept from earlier reads, then
        /// every parsed reply is handled in list order and null entries are skipped.
        /// </summary>
        public static void Instance_ReceiveEvent(object sender, ReceiveFromComEventArgs e)
        {
            if (e.RecStrByte.Length > 0)
            {
                ReceiveArray.AddRange(e.RecStrByte);
                var analyItem = SpCmdReplyHandler.AnalyseItemReply(ReceiveArray);
                ReceiveArray = analyItem.RecArray;
                for (int i = 0; i < analyItem.SpReplyItemList.Count; i++)
                {
                    var spReply = analyItem.SpReplyItemList[i];
                    if (spReply != null)
                    {
                        switch (spReply.Cmd)
                        {
                            // Only 0xA1 carries data onward; 0xA2, 0xB2 and 0xF5 just set
                            // IsOpenPort, while 0xC9 and unlisted codes do nothing.
                            case 0xA1:
                                Parameters.IsOpenPort = true;
                                MainEnter(spReply);
                                break;
                            case 0xA2:
                                Parameters.IsOpenPort = true;
                                break;
                            case 0xB2:
                                Parameters.IsOpenPort = true;
                                break;
                            case 0xC9:
                                break;
                            case 0xF5:
                                Parameters.IsOpenPort = true;
                                // For 0xF5, SpCmdHandler.SetDeviceTime is called with 0xFF, and
                                // IsOpenPort is set true both before and after that call.
                                SpCmdHandler.SetDeviceTime(0xFF);
                                Parameters.IsOpenPort = true;
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Same flow as Instance_ReceiveEvent, except that 0xA1 replies go to MainEnter_2; it uses
        /// the same ReceiveArray, so bytes kept by one handler are parsed on the next call of
        /// either.
        /// </summary>
        public static void Instance_ReceiveEvent_2(object sender, ReceiveFromComEventArgs e)
        {
            if (e.RecStrByte.Length > 0)
            {
                ReceiveArray.AddRange(e.RecStrByte);
                var analyItem = SpCmdReplyHandler.AnalyseItemReply(ReceiveArray);
                ReceiveArray = analyItem.RecArray;
                for (int i = 0; i < analyItem.SpReplyItemList.Count; i++)
                {
                    var spReply = analyItem.SpReplyItemList[i];
                    if (spReply != null)
                    {
                        switch (spReply.Cmd)
                        {
                            case 0xA1:
                                Parameters.IsOpenPort = true;
                                MainEnter_2(spReply);
                                break;
                            case 0xA2:
                                Parameters.IsOpenPort = true;
                                break;
                            case 0xB2:
                                Parameters.IsOpenPort = true;
                                break;
                            case 0xC9:
                                break;
                            case 0xF5:
                                Parameters.IsOpenPort = true;
                                SpCmdHandler.SetDeviceTime(0xFF);
                                Parameters.IsOpenPort = true;
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only 0xA1 is acted on. The reply becomes a ZenroVexProtocol, and when it holds cards
        /// each formatted message longer than 19 characters is broadcast. Any exception is logged,
        /// and it ends the remaining sends for this reply.
        /// </summary>
        public static void MainEnter(SpReply spReply)
        {
            switch (spReply.Cmd)
            {
                case 0xA1:
                    ZenroVexProtocol result;
                    try
                    {
                        result = ZenrovexHandler.Send2NlCmd05(spReply);
                        if (result.ListCard != null && result.ListCard.Count > 0)
                        {
                            var msgs = ZenrovexToString(result);
                            for (int i = 0; i < msgs.Count; i++)
                            {
                                if (msgs[i].Length > 19)
                                {
                                    ProcessRecever.Send(msgs[i]);
                                    // SleepSend is a config string (default "15") parsed on each
                                    // send. The pause runs on the calling thread, so for the
                                    // receive handlers later replies in the same batch wait behind
                                    // it.
                                    System.Threading.Thread.Sleep(Convert.ToInt32(Parameters.SleepSend));
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        Common.WriteLog(e.Message);
                    }
                    break;
                case 0xA2:
                    break;
                case 0xB2:

                    break;
                case 0xC9:

                    break;
                case 0xF5:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Only 0xA1 is acted on; any exception from Teach.Send2NlCmd05_2 is logged and not
        /// rethrown.
        /// </summary>
        public static void MainEnter_2(SpReply spReply)
        {
            switch (spReply.Cmd)
            {
                case 0xA1:
                    try
                    {
                        Teach.Send2NlCmd05_2(spReply);
                    }
                    catch (Exception e)
                    {
                        Common.WriteLog(e.Message);
                    }
                    break;
                case 0xA2:
                    break;
                case 0xB2:

                    break;
                case 0xC9:

                    break;
                case 0xF5:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Builds one message per usable card: Head, a four-digit order number, Vsn, ReceverId, the
        /// fixed length field "0023", the card fields, then a four-digit hex CRC16 over the ASCII
        /// text so far. Returns null when ListCard is null. Skipped cards add no entry, so the list
        /// can be shorter than ListCard. OrderNum and Crc on result are overwritten per card and
        /// end up holding the last card's values.
        /// </summary>
        public static System.Collections.Generic.List<string> ZenrovexToString(ZenroVexProtocol result)
        {
            if (result.ListCard == null)
                return null;
            System.Collections.Generic.List<string> msgs = new System.Collections.Generic.List<string>();
            for (int i = 0; i < result.ListCard.Count; i++)
            {
                System.Text.StringBuilder msg = new System.Text.StringBuilder();
                msg.Append(result.Head);
                // The counter is reset before use when it reaches 9990, so order numbers run from
                // "0000" to "9989"; the card after "9989" gets "0000".
                if (Parameters.GlobalOrderNum == 9990)
                {
                    Parameters.GlobalOrderNum = 0;
                }
                result.OrderNum = Parameters.GlobalOrderNum.ToString().PadLeft(4, '0');
                // The order number is consumed even when the card below is skipped unsent.
                System.Threading.Interlocked.Increment(ref Parameters.GlobalOrderNum);
                msg.Append(result.OrderNum);
                msg.Append(result.Vsn);
                msg.Append(result.ReceverId);
                // Answer card: CmdNum, then id, answernum and answerresult as padded by
                // ZenrovexHandler. At their padded widths that is 2 + 10 + 3 + 8 = 23 characters,
                // matching "0023".
                if (result.ListCard[i].cardtype == "01")
                {
                    msg.Append("0023");
                    msg.Append(result.CmdNum);
                    var tmp = result.ListCard[i].id + result.ListCard[i].answernum + result.ListCard[i].answerresult;
                    msg.Append(tmp);
                }
                else if (result.ListCard[i].cardtype == "10" && Parameters.IsRunTeach.Trim() == "1")
                {
                    msg.Append("0023");
                    // Key value is offset by 30, e.g. key value 5 is sent as "35". At padded
                    // widths the key card body is 2 + 10 + 2 + 9 = 23 characters.
                    var tmpkeyvalue = (Convert.ToInt32(result.ListCard[i].keyvalue) + 30).ToString().PadLeft(2, '0');
                    msg.Append(tmpkeyvalue);//有效位数、卡键值
                    msg.Append(result.ListCard[i].id);
                    // cardcmd is a decimal string built from six bits (0–63); Convert.ToByte
                    // parses it and it is padded to two digits, e.g. "7" becomes "07".
                    var cmd = Convert.ToByte(result.ListCard[i].cardcmd).ToString().PadLeft(2, '0');
                    msg.Append(cmd);
                    msg.Append("".PadLeft(9, '0'));
                }
                else
                {
                    // An unknown card type, or a key card while IsRunTeach is not "1", is skipped;
                    // later cards in the same reply are still processed.
                    continue;
                }

                var bytes = System.Text.Encoding.ASCII.GetBytes(msg.ToString());
                // The CRC is written as hex, uppercased and left-padded, e.g. 0x0A3F gives "a3f",
                // then "A3F", then "0A3F".
                result.Crc = Convert.ToString(Crc16.CRC16(bytes, bytes.Length), 16).ToUpper().PadLeft(4, '0');
                msg.Append(result.Crc);
                msgs.Add(msg.ToString());
            }
            return msgs;
        }
    }
}
