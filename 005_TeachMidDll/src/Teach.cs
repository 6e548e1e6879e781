/*
 * Manages the serial port and the card answers collected from it. openCOM tries each port name in
 * turn: OpenComMethod opens it at 19200 baud, hooks the receive event and, once per process,
 * starts a background thread that keeps broadcasting card queries. A time frame then probes the
 * port, which is kept only if Parameters.IsOpenPort becomes true within Parameters.OpenComTime.
 * Send2NlCmd05_2 adds parsed cards to the static liscard list, and getlist drains that list into a
 * JSON-like string; both hold liscardLock. BoolStopRun pauses the polling thread while ports
 * close.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Text;

namespace TeachMidDll
{
    public class Teach
    {
        /// <summary>
        /// The polling thread is created once (see BoolFirst) and is never ended, only paused
        /// through BoolStopRun.
        /// </summary>
        static Thread th = null;
        /// <summary>
        /// Cards parsed since the last getlist call. Send2NlCmd05_2 fills it and getlist empties
        /// it, both under liscardLock.
        /// </summary>
        static List<CardsProtocol> liscard = new List<CardsProtocol>();
        static readonly object liscardLock = new object();
        /// <summary>
        /// While true, AutoSendCmd sends nothing. close and closeCOM set it, and OpenComMethod
        /// clears it.
        /// </summary>
        static bool BoolStopRun = false;
        /// <summary>
        /// Makes sure the polling thread starts only on the first port that opens.
        /// </summary>
        static bool BoolFirst = true;

        /// <summary>
        /// 遍历计算机所有可用串口（COM1--COM16）
        /// 随机打开某一个串口可用端口
        /// </summary>
        /// <returns></returns>
        public static bool openCOM()
        {
            try
            {
                Parameters.IsOpenPort = false;//新开串口端口前先将判断是否开启成功的标志设置为false;
                // Only the names SerialPort.GetPortNames reports are tried, in the order it
                // returns them.
                string[] portNames = SerialPort.GetPortNames();
                foreach (string port in portNames)
                {
                    if (port != null)
                    {
                        bool scpOpen = OpenComMethod(port.ToString());
                        if (scpOpen)
                        {
                            // The probe is a broadcast time frame, followed by a wait of
                            // Parameters.OpenComTime milliseconds for the receive path to set
                            // IsOpenPort.
                            SpCmdHandler.SetDeviceTime(0XFF);
                            Thread.Sleep(Convert.ToInt32(Parameters.OpenComTime));
                            if (Parameters.IsOpenPort)
                            {
                                return true;
                            }
                            else
                            {
                                // With no reply, this port is closed, which also pauses polling,
                                // before the next name is tried. The next OpenComMethod clears the
                                // pause again.
                                close(port.ToString());
                                Thread.Sleep(10);
                            }
                        }

                    }
                    // A second check that returns true if the flag turned true after the probe
                    // check, for example during the close above.
                    if (Parameters.IsOpenPort)
                    {
                        return true;
                    }
                }


            }
            catch (Exception e1)
            {
                // An exception ends the scan, so the remaining ports are not tried.
                Common.WriteLog("串口开启失败；\r\n" + e1.Message);
                return false;
            }

            // Reached when no port passes the probe, including when the system reports no ports at
            // all.
            return false;
        }

        private static Boolean OpenComMethod(String portname)
        {
            try
            {
                // Clears the pause left by an earlier close so the polling thread sends again.
                BoolStopRun = false;
                int BaudRate = 19200;
                SerialPortHandler.Instance.init(portname, BaudRate);
                // Removing the handler before adding it keeps a single subscription across
                // repeated opens.
                SerialPortHandler.Instance.ReceiveFromComEvent -= BusinessHandler.Instance_ReceiveEvent_2;
                SerialPortHandler.Instance.ReceiveFromComEvent += BusinessHandler.Instance_ReceiveEvent_2;

                bool scpflag = SerialPortHandler.Instance.Open();
                if (!scpflag)
                {
                    return false;
                }

                if (BoolFirst)
                {
                    BoolFirst = false;
                    th = new Thread(AutoSendCmd);
                    th.IsBackground = true;
                    // The argument 50 is the pause in ms at the start of each pass. With the 200
                    // ms after each query, that gives about one QueryCards broadcast every 250 ms.
                    th.Start(50);
                }

                Common.WriteLog("串口" + portname + "开启成功；");
                return scpflag;
            }
            catch (Exception e1)
            {
                Common.WriteLog("串口" + portname + "开启失败；\r\n" + e1.Message);
                return false;
            }
        }

        /// <summary>
        /// 关闭指定端口
        /// </summary>
        /// <param name="comPort"></param>
        /// <returns></returns>
        private static bool close(string comPort)
        {
            try
            {
                // Polling is paused first, then the code waits 500 ms, longer than one 250 ms
                // polling pass, so the thread can see the flag before Close.
                BoolStopRun = true;
                Thread.Sleep(500);
                SerialPortHandler.Instance.Close();
                Common.WriteLog("串口" + comPort + "关闭成功；");
            }
            catch (Exception e)
            {
                Common.WriteLog("串口" + comPort + "关闭失败；\r\n" + e.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 关闭端口
        /// </summary>
        /// <returns></returns>
        public static bool closeCOM()
        {
            try
            {
                // Same sequence as close. The polling thread stays alive and paused until a port
                // is opened again.
                BoolStopRun = true;
                Thread.Sleep(500);
                SerialPortHandler.Instance.Close();
                Common.WriteLog("串口关闭成功；");
            }
            catch (Exception e1)
            {
                Common.WriteLog("串口关闭失败；\r\n" + e1.Message);
                return false;
            }

            return true;
        }


        /// <summary>
        /// 发送命令线程
        /// </summary>
        /// <param name="obj"></param>
        static void AutoSendCmd(Object obj)
        {
            // The argument must be a boxed int, as th.Start(50) passes; any other type throws
            // InvalidCastException here.
            int time = (int)obj;
            while (true)
            {
                Thread.Sleep(time);
                // While paused, each pass sleeps time + 10 ms and sends nothing.
                if (BoolStopRun)
                {
                    Thread.Sleep(10);
                    continue;
                }
                try
                {
                    // Broadcasts a card query to address 0xFF. Send errors are logged and the loop
                    // continues.
                    SpCmdHandler.QueryCards((byte)0xFF);
                    Thread.Sleep(200);
                }
                catch (Exception e)
                {
                    Common.WriteLog("[AutoSendCmd Error]:" + e.Message);
                }

            }

        }


        #region 新协议 2017.10

        /// <summary>
        ///  解析卡数据
        /// </summary>
        /// <param name="spReply"></param>
        public static void Send2NlCmd05_2(SpReply spReply)
        {
            // The lock also covers parsing, so getlist cannot drain liscard while a reply's cards
            // are only partly added.
            lock (liscardLock)
            {
                try
                {
                    // Comes back empty when Data is null or not a multiple of 16 bytes, and then
                    // nothing is added.
                    List<TidInfo> tis = SpCmdReplyHandler.AnalyData(spReply);


                    for (int f = 0; f < tis.Count; f++)
                    {
                        if (tis[f] != null)
                        {
                            CardsProtocol cp = new CardsProtocol();
                            string cmd = Common.ByteToBin(tis[f].Cmd);
                            string keyindex = Common.BytesToBin(tis[f].KeyIndex);
                            string answer = Common.BytesToBin(tis[f].Answer);

                            // The first two characters of the Cmd bit string choose the type. 00
                            // and 01 give an answer card ("01") and 10 a student card ("10"). 11
                            // leaves cardtype null, but the entry is still added.
                            switch (cmd.Substring(0, 2))
                            {
                                case "00":
                                case "01":
                                    cp.cardtype = "01";
                                    // The Tid bits are read as one integer and zero-padded to ten
                                    // digits. answernum is KeyIndex from character 5 on;
                                    // '0000000000000111' gives 00000000111, which is 7 and becomes
                                    // 007.
                                    cp.id = Convert.ToInt64(Common.BytesToBin(tis[f].Tid), 2).ToString().PadLeft(10, '0');
                                    cp.answernum = Convert.ToInt64(keyindex.Substring(5), 2).ToString().PadLeft(3, '0');
                                    break;
                                case "10":
                                    cp.cardtype = "10";
                                    // Student cards pad the id with spaces, not zeros. cardcmd is
                                    // the value of the Cmd characters after the first two, and
                                    // keyvalue uses the same KeyIndex slice as answernum.
                                    cp.id = Convert.ToInt64(Common.BytesToBin(tis[f].Tid), 2).ToString().PadLeft(10, ' ');
                                    cp.cardcmd = Convert.ToInt32(cmd.Substring(2, 6), 2).ToString();
                                    cp.keyvalue = Convert.ToInt32(keyindex.Substring(5), 2).ToString();
                                    break;
                                case "11":
                                    break;
                            }

                            if (cp.cardtype == "01")
                            {
                                // The first two Answer characters choose the format: 01 is a
                                // single choice, 10 is several choices, and 11 is the number in
                                // characters 4 to 15. Any other prefix leaves answerresult null,
                                // which getlist skips.
                                switch (answer.Substring(0, 2))
                                {
                                    case "01":
                                        // Checks from character 15 down to 10 and keeps only the
                                        // first '1'. For example, '0100000000000100' has its '1'
                                        // at 13, which gives C.
                                        if (answer.Substring(15, 1) == "1")
                                            cp.answerresult = "A";
                                        else if (answer.Substring(14, 1) == "1")
                                            cp.answerresult = "B";
                                        else if (answer.Substring(13, 1) == "1")
                                            cp.answerresult = "C";
                                        else if (answer.Substring(12, 1) == "1")
                                            cp.answerresult = "D";
                                        else if (answer.Substring(11, 1) == "1")
                                            cp.answerresult = "E";
                                        else if (answer.Substring(10, 1) == "1")
                                            cp.answerresult = "F";
                                        break;
                                    case "10":
                                        // Appends every set character from 15 down to 10, so
                                        // '1000000000000101' gives AC. If none are set,
                                        // answerresult stays null.
                                        if (answer.Substring(15, 1) == "1")
                                            cp.answerresult += "A";
                                        if (answer.Substring(14, 1) == "1")
                                            cp.answerresult += "B";
                                        if (answer.Substring(13, 1) == "1")
                                            cp.answerresult += "C";
                                        if (answer.Substring(12, 1) == "1")
                                            cp.answerresult += "D";
                                        if (answer.Substring(11, 1) == "1")
                                            cp.answerresult += "E";
                                        if (answer.Substring(10, 1) == "1")
                                            cp.answerresult += "F";
                                        break;
                                    case "11":
                                        cp.answerresult = Convert.ToInt32(answer.Substring(4, 12), 2).ToString();
                                        break;
                                }

                            }
                            // upTime is the moment of parsing. getlist uses it to keep the latest
                            // answer per card and question.
                            cp.upTime = DateTime.Now;
                            liscard.Add(cp);
                        }
                    }
                }
                catch (Exception ee)
                {
                    // A failure stops the remaining records of this reply, and records already
                    // added stay in liscard.
                    Common.WriteLog(ee.Message);
                }
            }

        }


        /// <summary>
        /// 获取数据接口
        /// </summary>
        /// <returns></returns>
        public static string getlist()
        {
            // Set once any record is written. Otherwise the method returns null rather than an
            // empty pair of brackets.
            bool boolgetnew = false;
            StringBuilder sb = new StringBuilder();
            sb.Append('[');

            lock (liscardLock)
            {
                // Groups on every field, upTime included, and keeps one entry per group, so only
                // entries identical down to the tick collapse.
                liscard = liscard.GroupBy(CardsProtocol => new
                {
                    CardsProtocol.id,
                    CardsProtocol.answernum,
                    CardsProtocol.answernumSeq,
                    CardsProtocol.answerresult,
                    CardsProtocol.answerresultSeq,
                    CardsProtocol.cardtype,
                    CardsProtocol.keyvalue,
                    CardsProtocol.cardcmd,
                    CardsProtocol.upTime
                }).Select(g => g.FirstOrDefault()).Distinct().ToList();
                
                
                foreach (CardsProtocol item in liscard)
                {
                    // Only answer cards with both a question number and a result are reported.
                    if (item.cardtype == "01" && item.answernum != null && item.answerresult != null)
                    {
                        bool ifnextcard = false;
                        foreach (CardsProtocol item2 in liscard)
                        {
                            // Skips this entry when the same card answered the same question
                            // later. For example, card 0000000012 answering 003 with A and then B
                            // reports only B.
                            if (item2.cardtype == "01" && item2.answernum != null && item2.answerresult != null && item2.id == item.id && item2.answernum == item.answernum && item2.upTime > item.upTime)
                            {
                                ifnextcard = true;
                                break;
                            }
                        }
                        if (!ifnextcard)
                        {
                            // After '[' the builder is 1 long, and any written record makes it far
                            // longer than 5, so a comma goes only before the second and later
                            // records.
                            if (sb.Length > 5)
                            {
                                sb.Append(',');
                            }
                            // Writes a single-quoted, JSON-like object whose third key is the
                            // question number, e.g.
                            // {'cardID':'0000000012','upTime':'…','003':'B'}.
                            sb.AppendFormat("{{'cardID':'{0}','upTime':'{1}','{2}':'{3}'}}", item.id, item.upTime.ToString("yyyy-MM-dd HH:mm:ss:fff"), item.answernum, item.answerresult);
                            boolgetnew = true;
                        }
                    }
                }

                // Every entry is dropped, reported or not, so each answer is returned by at most
                // one call.
                liscard.Clear();
            }

            sb.Append(']');

            if (boolgetnew)
            {
                return sb.ToString();
            }
            else
            {
                return null;
            }

        }

        #endregion
    }
}
