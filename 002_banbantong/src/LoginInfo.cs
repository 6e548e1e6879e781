/*
 * Holds the signed-in teacher's data in static properties that other code sets and reads. The
 * eduConfList property is the exception: each read asks the server for the teacher's courses.
 */
using System;
using Newtonsoft.Json.Linq;

namespace banbantong
{
    /// <summary>
    /// State of the signed-in teacher, filled by the login window and read everywhere.
    /// </summary>
    public static class LoginInfo
    {
        public static string equipmentCode { get; set; }
        public static string UserId { get; set; }
        public static string UserName { get; set; }
        public static string password { get; set; }
        public static string startTime { get; set; }
        public static string volumeId { get; set; }
        public static string volumeName { get; set; }
        public static string gradeAndCourseName { get; set; }
        public static string provinceCode { get; set; }
        public static string schoolId { get; set; }
        public static string gradeId { get; set; }
        public static string gradeName { get; set; }
        public static string courseId { get; set; }
        public static string versionId { get; set; }
        public static string RecordLimit { get; set; }
        public static string activateStatus { get; set; }
        public static string activateMsg { get; set; }
        public static string Tnum { get; set; }
        public static int curNodeIndex { get; set; }
        public static JObject CourseInfo { get; set; }
        public static JObject userInfo { get; set; }
        public static JArray classList { get; set; }

        /// <summary>
        /// The teacher's courses (grade, course, version, volume, article), newest first, as the
        /// server holds them now; null when the server cannot be reached.
        /// </summary>
        public static JArray eduConfList
        {
            get
            {
                // Nothing is cached, so each read of the property sends a new request.
                Json json = new Json();
                // The hh format gives the hour on a 12-hour clock, with no AM/PM mark.
                json.Add("StreamingNo", DateTime.Now.ToString("yyyyMMddhhmmss"));
                json.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));
                Json param = new Json();
                param.Add("userAccount", UserId);
                json.Add("Params", param);
                json.Add("AppId", BBTPublic.APPID_2);
                json.Add("Source", BBTPublic.APPID_Type);
                string ret = new ServerHelper().PostData(ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_EDUCONFLIST_URL, json);
                // "01" from PostData means no answer, which is returned as null. This differs from
                // the empty array returned when the server answers with a failing status.
                if (ret == "01")
                {
                    return null;
                }
                JObject reply = JObject.Parse(ret);
                // A Status of "0" returns the Result array; any other status returns an empty
                // JArray.
                return "0".Equals(reply["Status"].ToString()) ? (JArray)reply["Result"] : new JArray();
            }
        }
    }
}
