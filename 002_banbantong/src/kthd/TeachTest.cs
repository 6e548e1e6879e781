using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Threading;
using AnswerCard.DAL;
using Newtonsoft.Json.Linq;
using Seldalio.Campus.Protocol.Hid;
using TeachMidDll;

namespace banbantong.kthd
{
    /// <summary>
    /// Collects the answer cards' presses of a running quiz from the receiver into card.db
    /// (TB_CARD), and on stop writes each card's last answers to TB_CARD_RESULT and resultTable.
    /// </summary>
    public static class TeachTest
    {
        /// <summary>
        /// The results of the last stopped quiz: one row per card (cardId, q1 … q10).
        /// </summary>
        public static DataTable resultTable;
        private static Thread thread;
        private static volatile bool running;

        /// <summary>
        /// Starts collecting for quiz examId. type is the question kind (1 single, 2 multiple,
        /// 3 true/false) where the quiz panel gives it.
        /// </summary>
        public static void StartTest(string examId, int type = 0)
        {
            stop();
            KthdPublic.examId = examId;
            KthdPublic.startTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            running = true;
            thread = new Thread(Collect) { IsBackground = true };
            thread.Start(examId);
        }

        /// <summary>
        /// Stops collecting and keeps each card's last answers as the quiz's results. TB_CARD_RESULT
        /// holds the last stopped quiz only, as the chart (getResult()) reads it whole.
        /// </summary>
        public static void StopTest(string classId)
        {
            stop();
            KthdPublic.endTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            string examId = KthdPublic.examId;
            CardInfoDAL.Delete_Result();
            resultTable = new DataTable();
            resultTable.Columns.Add("cardId");
            for (int q = 1; q <= 10; q++)
            {
                resultTable.Columns.Add("q" + q);
            }
            List<CardInfo> last = new List<CardInfo>();
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + CardInfoDAL.dbPath + @"\card.db;Pooling=true;FailIfMissing=false"))
            {
                conn.Open();
                SQLiteCommand cmd = new SQLiteCommand("select cardId, max(upTime) from TB_CARD where courseInfoId=@courseInfoId group by cardId", conn);
                cmd.Parameters.Add(new SQLiteParameter("courseInfoId", examId));
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        last.Add(new CardInfo { cardId = reader.GetString(0), upTime = reader.GetString(1), courseInfoId = examId, studentId = classId, createTime = KthdPublic.endTime });
                    }
                }
            }
            foreach (CardInfo card in last)
            {
                DataRow row = resultTable.NewRow();
                row["cardId"] = card.cardId;
                for (int q = 1; q <= 10; q++)
                {
                    string value = CardInfoDAL.getValue(card.cardId, examId, "q" + q);
                    typeof(CardInfo).GetProperty("q" + q).SetValue(card, value, null);
                    row["q" + q] = value;
                }
                CardInfoDAL.Insert_result(card);
                resultTable.Rows.Add(row);
            }
        }

        /// <summary>
        /// Stops collecting; the presses so far stay in TB_CARD.
        /// </summary>
        public static void stop()
        {
            running = false;
            if (thread != null)
            {
                thread.Join(1000);
                thread = null;
            }
        }

        private static void Collect(object examId)
        {
            while (running)
            {
                try
                {
                    foreach (CardInfo press in Read())
                    {
                        press.courseInfoId = (string)examId;
                        press.createTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        CardInfoDAL.Insert(press);
                    }
                }
                catch (Exception ex)
                {
                    ErrorLog.LogText.WriteLog("答题数据读取失败：" + ex.Message);
                }
                Thread.Sleep(200);
            }
        }

        /// <summary>
        /// The presses the receiver has reported since the last read. The serial receiver gives
        /// [{'cardID','upTime','005':'B'}] (the key is the question number), the HID one
        /// [{'cardId','uptime','q1':'B',…}].
        /// </summary>
        private static List<CardInfo> Read()
        {
            List<CardInfo> presses = new List<CardInfo>();
            string text = KthdPublic.deviceType == "hid" ? WanwAPI.HID_GetTransString(WanwAPI.HID_GetResultString()) : Teach.getlist();
            if (string.IsNullOrEmpty(text))
            {
                return presses;
            }
            foreach (JObject item in JArray.Parse(text))
            {
                CardInfo card = new CardInfo();
                foreach (JProperty p in item.Properties())
                {
                    string key = p.Name.ToLower();
                    int q;
                    if (key == "cardid")
                    {
                        // Rosters hold the card number in decimal (PublicClass.Get_Student): the HID
                        // receiver reports it in hex, the serial one in padded decimal.
                        card.cardId = Convert.ToInt64(p.Value.ToString().Trim(), KthdPublic.deviceType == "hid" ? 16 : 10).ToString();
                    }
                    else if (key == "uptime")
                    {
                        card.upTime = p.Value.ToString();
                    }
                    else if (int.TryParse(key.TrimStart('q'), out q) && q >= 1 && q <= 10)
                    {
                        typeof(CardInfo).GetProperty("q" + q).SetValue(card, p.Value.ToString(), null);
                    }
                }
                presses.Add(card);
            }
            return presses;
        }
    }
}
