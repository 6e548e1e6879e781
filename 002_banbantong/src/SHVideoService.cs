/*
 * Drives a recording device over HTTP and records the results against the logged-in user's course.
 * StartRssTask creates a fresh resource id and file name, asks the device to start recording, and
 * on success starts a heartbeat timer. StopTask stops the task under that same id, disposes the
 * timer and then queries the recording's status. VideoRecord_Insert later sends that id and file
 * name with user and course details to the record endpoint. Server replies of null, empty, "01",
 * "-1" or "ng" are treated as failure throughout, and exceptions are logged to a log named by
 * today's date rather than thrown.
 */
using System;
using System.Text;
using System.Web;
using System.Windows;
using ErrorLog;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using banbantong.Settings;

namespace banbantong {
    public class SHVideoService : VideoInterface {

        /// <summary>
        /// Heartbeat timer created by StartRssTask and disposed by StopTask; it stays null until a
        /// start succeeds.
        /// </summary>
        private System.Threading.Timer Minute_Timer;

        /// <summary>
        /// Upload method sent to the device when a task starts; the constructor fills it, and
        /// StartRssTask refuses to start while it is blank.
        /// </summary>
        private string _uploadedMethod = "";
        public string uploadedMethod {
            get {
                return _uploadedMethod;
            }
            set {
                _uploadedMethod = value;
            }
        }

        /// <summary>
        /// Resource id of the current recording, shared by start, stop, status and record
        /// insertion; it is reset to empty when a start fails.
        /// </summary>
        private string _UgID = "";
        public string UgID {
            get {
                return _UgID;
            }
            set {
                _UgID = value;
            }
        }
        /// <summary>
        /// The getter trims, so stored whitespace never reaches the device or the record payload.
        /// </summary>
        private string _FileName = "";
        public string FileName {
            get {
                return _FileName.Trim();
            }
            set {
                _FileName = value;
            }
        }

        public JObject returnData { get; set; }

        /// <summary>
        /// Loads the upload method up front so StartRssTask can check it without reading
        /// configuration again.
        /// </summary>
        public SHVideoService() {
            Get_uploadedMethodURL();
        }
        /// <summary>
        /// 是否连接上一体机。
        /// </summary>
        /// <returns></returns>
        public bool TellDESStillAlive() {
            // Returns true only when the reply parses as JSON with code "0"; a "01" reply, another
            // code, an unparsable reply or a missing code all give false.
            bool bResult = false;
            try {
                ServerHelper serverHelper = new ServerHelper();
                String strResult = serverHelper.GetData(VideoConfig.SERVER_TellAlive);
                if (strResult == "01") {
                    return false;
                } else {
                    JObject jo = JObject.Parse(strResult);
                    string code = jo["code"].ToString();
                    if (code == "0") {
                        bResult = true;
                    } else {
                        bResult = false;
                    }
                }
            } catch (Exception ex) {
                LogText huanshou = new LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                huanshou.ErrWriter(ex);
                bResult = false;
            }
            return bResult;
        }

        /// <summary>
        /// Any exception, including missing course info, is logged and returns false without
        /// changing strMessage.
        /// </summary>
        public bool StartRssTask(String strFimeName, ref string strMessage) {
            try {
                bool bResult = false;
                if (uploadedMethod.Trim() == "") {
                    strMessage = "网络连接不畅，请稍后再试!";
                    return false;
                }
                ServerHelper serverHelper = new ServerHelper();
                // A new GUID without hyphens, so 32 hex characters, identifies this recording on
                // the device and in the later record insert.
                UgID = Guid.NewGuid().ToString().ToString().Replace("-", "");
                // Taken from the course's article name, not from the strFimeName parameter, and
                // URL-encoded, so for example spaces become '+'.
                FileName = HttpUtility.UrlEncode(LoginInfo.CourseInfo["articleName"].ToString());
                Json json = new Json();
                json.Add("resid", UgID);
                json.Add("filename", FileName);
                json.Add("uploadedmethod", uploadedMethod);
                String strResult = serverHelper.PostData_2(VideoConfig.SERVER_START_TASK, json.Value);
                // Sentinel replies clear the id and file name so stop and insert do not reuse a
                // task that never started.
                if (strResult == null || strResult == "01" || strResult == "-1" || strResult == "ng" || strResult == "") {
                    UgID = "";
                    FileName = "";
                    LogText huanshou = new LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                    huanshou.ErrWriter("无法连接到IP：" + bbtConfig.vedioIp + " 的一体机");
                    strMessage = "无法连接到IP：" + bbtConfig.vedioIp + " 的一体机启动接口";
                    bResult = false;
                } else {
                    JObject jo = JObject.Parse(strResult);
                    String CODE = jo["code"].ToString();
                    if (CODE == "0") {
                        bResult = true;
                        // Due time zero sends the first heartbeat at once; the period is the
                        // configured frequency plus 20 seconds, so a frequency of 40 gives a beat
                        // every 60 seconds.
                        TimeSpan nextTime = TimeSpan.FromSeconds(0);
                        TimeSpan runTime = TimeSpan.FromSeconds(Convert.ToInt32(VideoConfig.SERVER_Frequency) + 20);
                        Minute_Timer = new System.Threading.Timer(StillAlive, null, nextTime, runTime);
                        // Re-applies the same due time and period the constructor already set, so
                        // the schedule does not change.
                        Minute_Timer.Change(nextTime, runTime);
                        strMessage = "开始录制";
                    } else {
                        LogText huanshou = new LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                        // A non-zero code is logged with the device's desc text; a reply without
                        // desc throws here and ends in the catch below.
                        huanshou.ErrWriter("连接一体机失败，返回值：" + jo["desc"].ToString().Trim());
                        bResult = false;
                        strMessage = "连接一体机失败";
                    }
                }
                return bResult;
            } catch (Exception ex) {
                LogText huanshou = new LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                huanshou.ErrWriter(ex);
                return false;
            }
        }
        /// <summary>
        /// The stop request is sent before the try block, so an exception thrown by the post itself
        /// is not caught here.
        /// </summary>
        public bool StopTask() {
            ServerHelper serverHelper = new ServerHelper();
            Json json = new Json();
            json.Add("resid", UgID);
            // Sends publishflag "1" with the current id; if no start succeeded, the id is empty.
            json.Add("publishflag", "1");
            String strResult = serverHelper.PostData_2(VideoConfig.SERVER_STOP_TASK, json.Value);
            try {
                // On a sentinel reply the heartbeat is still stopped, but a reply with a non-zero
                // code returns false and leaves the timer running.
                if (strResult == null || strResult == "01" || strResult == "-1" || strResult == "ng" || strResult == "") {
                    if (Minute_Timer != null) {
                        Minute_Timer.Dispose();
                    }
                    return false;
                } else {
                    JObject jo = JObject.Parse(strResult);
                    string code = jo["code"].ToString();
                    if (code == "0") {
                        if (Minute_Timer != null) {
                            Minute_Timer.Dispose();
                        }
                        // Runs the status query after a successful stop; StopTask returns true
                        // whatever that query returns.
                        GetRecordStatus(UgID);
                        return true;
                    } else {
                        return false;
                    }
                }
            } catch (Exception ex) {
                LogText huanshou = new LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                huanshou.ErrWriter(ex);
                return false;
            }
        }
        /// <summary>
        /// 获取录播文件状态
        /// </summary>
        /// <param name="strKey"></param>
        /// <returns></returns>
        private bool GetRecordStatus(String strKey) {
            ServerHelper serverHelper = new ServerHelper();
            Json json = new Json();
            json.Add("resid", strKey);
            String strResult = serverHelper.PostData_2(VideoConfig.SERVER_getRecordStatus, json.Value);
            try {
                // Unlike the other calls here, failures raise a message box as well as returning
                // false.
                if (strResult == null || strResult == "01" || strResult == "-1" || strResult == "ng" || strResult == "") {
                    MessageBox.Show("录像状态查询失败！");
                    return false;
                } else {
                    JObject jo = JObject.Parse(strResult);
                    string code = jo["code"].ToString();
                    // Code "0" counts as success; the status fields are read, so a reply missing
                    // any of them throws and takes the failure path in the catch.
                    if (code == "0") {
                        string desc = jo["desc"].ToString();
                        string recordsize = jo["recordsize"].ToString();
                        string starttime = jo["starttime"].ToString();
                        string timelen = jo["timelen"].ToString();
                        string status = jo["status"].ToString();
                        return true;
                    } else {
                        MessageBox.Show("录像状态查询失败！");
                        return false;
                    }
                }
            } catch (Exception ex) {
                LogText huanshou = new LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                huanshou.ErrWriter(ex);
                MessageBox.Show("录像状态查询失败！");
                return false;
            }
        }
        public JArray GetFileList() {
            try {
                ServerHelper serverHelper = new ServerHelper();
                string strResult = serverHelper.GetData(VideoConfig.SERVER_GET_FILE_LIST);
                // "01" and the other sentinel replies give null, so callers must check for null
                // before using the list.
                if (strResult == "01") {
                    return null;
                } else {
                    if (strResult == "-1" || strResult == "ng" || strResult == "") {
                        return null;
                    }
                    // The raw reply is wrapped as the value of a Result property so a bare JSON
                    // array can go through JObject.Parse; a reply that is not an array makes the
                    // cast throw and returns null.
                    strResult = "{\"Result\":" + strResult + "}";
                    JObject jo = JObject.Parse(strResult);
                    string result = jo["Result"].ToString();
                    // An empty array prints as "[]", not blank, so it comes back as an empty
                    // JArray rather than null.
                    if (result.Trim() != "") {
                        return (JArray)jo["Result"];
                    } else {
                        return null;
                    }
                }
            } catch (Exception ex) {
                LogText huanshou = new LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                huanshou.ErrWriter(ex);
                return null;
            }
        }
        private void Get_uploadedMethodURL() {
            uploadedMethod = VideoConfig.SERVER_VIDEO_RECORD;
        }

        /// <summary>
        /// Timer callback running on a thread-pool thread; the liveness result is not stored, and
        /// failures only reach the log.
        /// </summary>
        private void StillAlive(Object state) {
            this.TellDESStillAlive();
        }

        /// <summary>
        /// Returns null for an empty or "01" reply but an empty JArray on an exception, so callers
        /// see two different failure shapes.
        /// </summary>
        public JArray Get_video_List(string courseListId) {
            JArray jInfo = new JArray();
            try {
                ServerHelper serverHelper = new ServerHelper();
                Json json = new Json();
                // StreamingNo and TimeStamp here use the hh pattern, so hours are on a 12-hour
                // clock.
                json.Add("StreamingNo", DateTime.Now.ToString("yyyyMMddhhmmss"));
                json.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));
                json.Add("Operation", "");
                json.Add("UserAccount", LoginInfo.userInfo["userAccount"].ToString());
                json.Add("CourseListId", courseListId);
                // Operation is left empty here, while the insert call sends "1" to the same
                // endpoint.
                json.Add("IsCountSize", "2");
                String strResult = serverHelper.PostData(VideoConfig.SERVER_VIDEO_RECORD, json);
                if (string.IsNullOrEmpty(strResult)) {
                    return null;
                }
                if (strResult == "01") {
                    return null;
                }
                JObject jo = JObject.Parse(strResult);
                // If the reply has no Result property the cast yields null, and that null is
                // returned.
                jInfo = (JArray)jo["Result"];
            } catch (Exception ex) {
                LogText huanshou = new LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                huanshou.ErrWriter(ex);
                return new JArray();
            }
            return jInfo;
        }
        /// <summary>
        /// 新增录播记录
        /// </summary>
        /// <returns></returns>
        public bool VideoRecord_Insert() {
            // Starts true and is only cleared by an empty or "01" reply, a Status of "1", or an
            // exception, so any other Status counts as success.
            bool bResult = true;
            ServerHelper serverHelper = new ServerHelper();
            Json json = new Json();
            try {

                // Timestamps use HH, so hours are on a 24-hour clock, for example 14 rather than
                // 02.
                json.Add("StreamingNo", DateTime.Now.ToString("yyyyMMddHHmmss"));
                json.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                json.Add("Operation", "1");
                // Depends on StartRssTask having set the id and file name; FileName is already
                // URL-encoded at this point.
                json.Add("ResId", UgID);
                json.Add("ResName", FileName);
                json.Add("UserAccount", LoginInfo.userInfo["userAccount"].ToString());
                json.Add("CourseListId", LoginInfo.CourseInfo["articleId"].ToString());
                json.Add("FileUrl", "");
                json.Add("FtpUrl", "");
                json.Add("Resolution", "1");
                json.Add("Duration", "");
                json.Add("ResSize", "");
                json.Add("CustId", LoginInfo.userInfo["custId"].ToString());
                // The user name is URL-encoded as UTF-8 before being added.
                json.Add("UserName", HttpUtility.UrlEncode(LoginInfo.userInfo["userName"].ToString(), System.Text.Encoding.UTF8));
                json.Add("UserId", LoginInfo.userInfo["userId"].ToString());

                json.Add("VersionId", LoginInfo.CourseInfo["versionId"].ToString());
                json.Add("GradeId", LoginInfo.CourseInfo["gradeId"].ToString());
                json.Add("CourseId", LoginInfo.CourseInfo["courseId"].ToString());
                // Reads the key proviceCode from the user info; a missing key throws and the
                // insert returns false.
                json.Add("ProvinceCode", LoginInfo.userInfo["proviceCode"].ToString());
                json.Add("CityCode", LoginInfo.userInfo["cityCode"].ToString());
                json.Add("CountryCode", LoginInfo.userInfo["countryCode"].ToString());
                json.Add("IsFile", "0");

                String strResult = serverHelper.PostData(VideoConfig.SERVER_VIDEO_RECORD, json);
                if (string.IsNullOrEmpty(strResult) || strResult == "01") {
                    bResult = false;
                } else {
                    JObject jo = JObject.Parse(strResult);
                    // A reply without Status throws when read and is reported as false through the
                    // catch.
                    string Status = jo["Status"].ToString();
                    JArray Result = new JArray();
                    if ("1".Equals(Status.Trim())) {
                        bResult = false;
                    }
                }
            } catch (Exception ex) {
                LogText huanshou = new LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                huanshou.ErrWriter(ex);
                bResult = false;
            }
            return bResult;
        }


        public String Get_Version(String strIP) {
            String strResult = "";
            try {
                ServerHelper serverHelper = new ServerHelper();
                Json json = new Json();
                // Builds the URL directly from the caller's IP, so it can probe any address before
                // it is saved in configuration.
                String URL = "http://" + strIP + "/getProductInfo";
                String strGetResult = serverHelper.GetData(URL);
                // A "01" reply returns a readable error that names the IP, while "-1", "ng" and an
                // empty verdesc return an empty string.
                if (strGetResult == "01") {
                    return "获取一体机版本号出错,可能是IP：" + strIP + "  不是一体机地址，请检查！";
                } else {
                    if (strGetResult == "-1" || strGetResult == "ng") {
                        return "";
                    } else {
                        // An empty reply is not among the checks above, so it fails to parse here
                        // and the catch returns an empty string.
                        JObject jo = JObject.Parse(strGetResult);
                        if (jo["verdesc"].ToString().Trim() != "") {
                            strResult = "版本号：" + jo["verdesc"].ToString().Trim();
                        } else {
                            strResult = "";
                        }
                    }
                }

            } catch (Exception ex) {
                LogText huanshou = new LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                huanshou.ErrWriter(ex, "获取一体机版本号出错");
                strResult = "";
            }
            return strResult;
        }
    }
}
