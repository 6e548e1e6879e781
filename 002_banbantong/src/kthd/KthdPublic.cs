using System;
using System.Web;
using System.Windows.Forms;
using AnswerCard.DAL;
using Newtonsoft.Json.Linq;
using Seldalio.Campus.Protocol.Hid;
using TeachMidDll;

namespace banbantong.kthd
{
    /// <summary>
    /// State of the classroom quiz: the answer-card receiver found, the quiz in progress and
    /// its class, and the quizzes (exercises) of a lesson from the exercise service.
    /// </summary>
    public static class KthdPublic
    {
        /// <summary>
        /// The receiver: "com" (serial), "hid" (USB HID) or "none".
        /// </summary>
        public static string deviceType = "none";

        /// <summary>
        /// Id of the quiz whose answers are being collected.
        /// </summary>
        public static string examId { get; set; }
        public static string classId { get; set; }
        public static string className { get; set; }
        public static string startTime { get; set; }
        public static string endTime { get; set; }

        /// <summary>
        /// Looks for a receiver, serial first, then HID, and readies card.db beside the program.
        /// </summary>
        public static void InitCardDevice()
        {
            CardInfoDAL.dbPath = Application.StartupPath;
            CardInfoDAL.InitTable();
            CardInfoDAL.InitResultTable();
            try
            {
                if (Teach.openCOM())
                {
                    deviceType = "com";
                    return;
                }
            }
            catch (Exception ex)
            {
                ErrorLog.LogText.WriteLog("串口答题器检测失败：" + ex.Message);
            }
            try
            {
                deviceType = WanwAPI.HID_GetDeviceNo() != "" ? "hid" : "none";
            }
            catch (Exception ex)
            {
                ErrorLog.LogText.WriteLog("HID答题器检测失败：" + ex.Message);
                deviceType = "none";
            }
        }

        /// <summary>
        /// The exercises of a quiz: exerId, exerType, exerContent, exerAnswer, optionList.
        /// </summary>
        public static JArray getExamList(string examId)
        {
            JArray list = Query(ServerConfig.KTHD_DETAIL_URL + "?examId=" + HttpUtility.UrlEncode(examId));
            foreach (JObject exer in list)
            {
                exer["examId"] = examId;
            }
            return list;
        }

        /// <summary>
        /// The quizzes of a lesson as rows of my resources, after the 课堂练习 group's header.
        /// </summary>
        public static JArray getTestList(string unitId, string userId)
        {
            JArray rows = new JArray(new JObject(
                new JProperty("ResId", ""), new JProperty("ResName", ""), new JProperty("FileUrl", ""), new JProperty("CreateTime", ""),
                new JProperty("IconUrl", ""), new JProperty("ExtName", ""), new JProperty("ResSize", ""), new JProperty("RESOURCETYPE", "TEST")));
            foreach (JObject exam in Query(ServerConfig.KTHD_XT_LIST_URL + "?courseListId=" + HttpUtility.UrlEncode(unitId) + "&userId=" + HttpUtility.UrlEncode(userId)))
            {
                rows.Add(new JObject(
                    new JProperty("ResId", exam["examId"].ToString()), new JProperty("ResName", exam["examName"].ToString()),
                    new JProperty("FileUrl", "TEST"), new JProperty("CreateTime", exam["createTime"].ToString()), new JProperty("IconUrl", ""),
                    new JProperty("ExtName", "test"), new JProperty("ResSize", ""), new JProperty("RESOURCETYPE", "test")));
            }
            return rows;
        }

        /// <summary>
        /// The data list of an exercise-service reply (code 200), empty otherwise.
        /// </summary>
        private static JArray Query(string url)
        {
            string ret = new ServerHelper().Submit_Data_Get(url);
            if (ret == "01")
            {
                return new JArray();
            }
            JObject reply = JObject.Parse(ret);
            return reply["code"].ToString() == "200" ? (JArray)reply["data"] : new JArray();
        }
    }
}
