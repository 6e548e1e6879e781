/*
 * Drives one recording session on the appliance and records the result with the API server. The
 * constructor fetches the FTP account and sets the upload callback; StartRssTask requires both,
 * creates a fresh UgID and FileName, posts the start request, and on returnCode "1000" starts a
 * timer that keeps telling the appliance the session is alive. StopTask ends the session and
 * disposes that timer, and VideoRecord_Insert then registers the uploaded file using the UgID and
 * FileName kept from the start. Replies "01", "-1" and "ng" from ServerHelper are treated as
 * failure, and exceptions are logged to a daily ErrorLog file and reported as false, null or an
 * empty string.
 */
using System;
using System.Text;
using banbantong.Settings;
using System.Web;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using ErrorLog;


namespace banbantong
{
    public class VideoService:VideoInterface
    {
       
        #region 接口封装
        private string _taskId;
        private string _vodId;



        public string taskId
        {
            get { return _taskId; }
            set { _taskId = value; }
        }

        public string vodId
        {
            get { return _vodId; }
            set { _vodId = value; }
        }


        #endregion

        /// <summary>
        /// Empty strings mean "not configured": StartRssTask refuses to start while the FTP
        /// address, user, password or upload callback is blank.
        /// </summary>
        private string _FTP_IP="";
        private string _FTP_Port="";
        private string _FTP_User="";
        private string _FTP_PassWord = "";
        private string _uploadedMethod = "";

        private string _UgID = "";
        private string _FileName = "";


        public string FTP_IP
        {
            get
            {
                return _FTP_IP;
            }
            set
            {
                _FTP_IP = value;
              

            }
        }

        public string FTP_Port
        {
            get
            {
                return _FTP_Port;
            }
            set
            {
                _FTP_Port = value;
               

            }
        }

        /// <summary>
        /// Joins the trimmed FTP host and port, for example FTP_IP "ftp.host" and FTP_Port "21"
        /// give "ftp.host:21"; when the port is blank only the host is returned.
        /// </summary>
        public string FTP_URL
        {
            get
            {
                string ftp =  "";

                if (FTP_IP.ToString().Trim() != "")
                    ftp = FTP_IP.ToString().Trim();

                if (FTP_Port.ToString().Trim() != "")
                    ftp = ftp + ":" + FTP_Port;
                
                
                return ftp;

            }
        }

        public string FTP_User
        {
            get
            {
                return _FTP_User;
            }
            set
            {
                _FTP_User = value;
              
            }
        }

        public string FTP_PassWord
        {
            get
            {
                return _FTP_PassWord;
            }
            set
            {
                _FTP_PassWord = value;
              
            }
        }

        public string uploadedMethod
        {
            get
            {
                return _uploadedMethod;
            }
            set
            {
                _uploadedMethod = value;
                
            }
        }

        public string UgID
        {
            get
            {
                return _UgID;
            }
            set
            {
                _UgID = value;

            }
        }

        public string FileName
        {
            get
            {
                // Readers always get a trimmed value, whatever was stored.
                return _FileName.Trim();
            }
            set
            {
                _FileName = value;

            }
        }



        /// <summary>
        /// Holds the parsed reply of the last successful start request; it is only assigned on
        /// returnCode "1000".
        /// </summary>
        public JObject returnData { get; set; }

        /// <summary>
        /// Construction performs a blocking request for the FTP account, so creating this object
        /// waits on the network; if that request fails the FTP fields stay empty and StartRssTask
        /// will refuse to start.
        /// </summary>
        public VideoService()
        {
            GetFTP_Data();
            Get_uploadedMethodURL();
        }

        /// <summary>
        /// 向一体机查询状态
        /// </summary>
        /// <returns></returns>
        public bool TellDESStillAlive()
        {
            bool bolResult = false;

            try
            {
                ServerHelper serverHelper = new ServerHelper();
                string strTimes = VideoConfig.SERVER_Frequency;
                // The interval string itself is the request body, and only an exact "ok" reply
                // counts as alive.
                string strStartTaskHtml = serverHelper.PostData(VideoConfig.SERVER_TellAlive, strTimes);
                if (strStartTaskHtml == "01")
                {
                    return false;
                }
                else if (strStartTaskHtml == "ok")
                {
                    bolResult = true;
                }
                else
                {
                    bolResult = false;
                }

            }
            catch (Exception ex)
            {
                /***************日志记录20160623***********************/
                ErrorLog.LogText dLog = new ErrorLog.LogText(System.DateTime.Now.ToString("yyyy-MM-dd"));
                // The log file name is the current date, so all errors from one day share a file.
                dLog.ErrWriter(ex);
                bolResult = false;
                /***************************************************/
            }

            return bolResult;
        }

        /// <summary>
        /// 开始录制
        /// </summary>
        /// <returns></returns>
        public bool StartRssTask(string strFimeName, ref string strMessage)
        {
            bool bolResult = false;

            try
            {
                ServerHelper serverHelper = new ServerHelper();
                Json json = new Json();

                // A new 32-character hexadecimal id per attempt; VideoRecord_Insert later reuses
                // it as ResId and as the "<id>.mp4" file name.
                UgID = System.Guid.NewGuid().ToString().ToString().Replace("-", "");

                // The course must have an articleName entry; otherwise the exception is caught
                // below and the caller sees "连接一体机失败".
                FileName = HttpUtility.UrlEncode(LoginInfo.CourseInfo["articleName"].ToString());
                // This check runs after UgID and FileName are assigned, so an early return here
                // leaves the new values in place.
                if ((FTP_URL.Trim() == "") || (FTP_User.Trim() == "") 
                    || (FTP_PassWord.Trim() == "")|| (uploadedMethod.Trim() == ""))
                {
                    strMessage = "网络连接不畅，请稍后再试!";
                    return false;
                }

                json.Add("guid", UgID);
                json.Add("fileName", FileName);
                json.Add("ftpAddr", FTP_URL);
                json.Add("ftpUser", FTP_User);
                json.Add("ftpPasswd", FTP_PassWord);
                json.Add("uploadedMethod", uploadedMethod);
                string strStartTaskHtml = serverHelper.PostData_2(VideoConfig.SERVER_START_TASK, json.Value.ToString());

                // These replies mean the appliance could not be reached; UgID and FileName are
                // cleared so a later VideoRecord_Insert does not register a recording that never
                // started.
                if (strStartTaskHtml == null || strStartTaskHtml == "01" || strStartTaskHtml == "-1" || strStartTaskHtml == "ng"
                    || strStartTaskHtml == "")
                {

                    UgID = "";
                    FileName = "";
                    /***************日志记录20160623***********************/
                    ErrorLog.LogText dLog = new ErrorLog.LogText(System.DateTime.Now.ToString("yyyy-MM-dd"));
                    dLog.ErrWriter("无法连接到IP：" + bbtConfig.vedioIp + " 的一体机");
                    strMessage="无法连接到IP：" + bbtConfig.vedioIp + " 的一体机";
                    bolResult = false;
                    /***********************日志记录20160623********************************************/
                }
                else
                {
                    dynamic dynamicObject = JsonConvert.DeserializeObject(strStartTaskHtml);

                     JObject jObject = JObject.Parse(strStartTaskHtml);
                     // A reply without returnCode makes ToString throw, which is caught below and
                     // reported as a failed connection.
                     string code = jObject["returnCode"].ToString();

                    if (code == "1000")     //开始录制
                    {
                        bolResult = true;
                        returnData = jObject;
                          #region 定时发送存活信息

                             // The first keep-alive is sent immediately after the start succeeds.
                             TimeSpan startTimeSpan = TimeSpan.FromSeconds(0);
                             // Sends keep-alives five seconds more often than the interval: with
                             // the default "40" the timer fires every 35 seconds.
                             TimeSpan periodTimeSpan = TimeSpan.FromSeconds(Convert.ToInt32(VideoConfig.SERVER_Frequency) - 5);
                       

                            // The callback runs on a thread-pool thread, not the UI thread, and
                            // keeps firing until StopTask disposes the timer.
                            Minute_Timer = new System.Threading.Timer(new System.Threading.TimerCallback(this.StillAlive), null, startTimeSpan, periodTimeSpan);
                             Minute_Timer.Change(startTimeSpan, periodTimeSpan);                            
                             #endregion                        
                             strMessage = "开始录制";
                    }
                    else if (code == "6134")
                    {
                        bolResult = false;
                        strMessage = "一体机正在执行录制任务，无法再次启动录制任务！";
                    }
                    else     //连接一体机失败
                    {
                        /***************日志记录20160623***********************/
                        ErrorLog.LogText dLog = new ErrorLog.LogText(System.DateTime.Now.ToString("yyyy-MM-dd"));
                        dLog.ErrWriter("连接一体机失败，返回值：" + strStartTaskHtml);
                        bolResult = false;
                        /***************************************************/
                        strMessage = "连接一体机失败";
                    }
                }   




            }
            catch (Exception ex)
            {
                /***************日志记录20160623***********************/
               ErrorLog.LogText dLog=new ErrorLog.LogText(System.DateTime.Now.ToString("yyyy-MM-dd"));
               dLog.ErrWriter(ex);
               strMessage = "连接一体机失败";
                /***************************************************/
                bolResult = false;
            }

            return bolResult;
        }


        public  bool StopTask()
        {
            ServerHelper serverHelper = new ServerHelper();
            string postData = "";

            // The stop request has an empty body, and only the exact reply "1000" counts as
            // stopped.
            string strStopTaskHtml = serverHelper.PostData(VideoConfig.SERVER_STOP_TASK, postData);
            try
            {

                if (strStopTaskHtml == "1000")
                {
                    // The timer exists only after a successful start, so it is null if no
                    // recording was started.
                    if (Minute_Timer != null)
                    {
                        Minute_Timer.Dispose();
                    }
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception ex)
            {
                /***************日志记录20160623***********************/
                ErrorLog.LogText dLog = new ErrorLog.LogText(System.DateTime.Now.ToString("yyyy-MM-dd"));
                dLog.ErrWriter(ex);
                return false;
                /***************************************************/
            }

        }

        public  JArray GetFileList()
        {
            try
            {
                ServerHelper serverHelper = new ServerHelper();
                string strStartTaskHtml = serverHelper.GetUrltoHtml(VideoConfig.SERVER_GET_FILE_LIST);


                if (strStartTaskHtml == "01")
                {
                    return null;

                }
                else if (strStartTaskHtml == "-1" || strStartTaskHtml == "ng" || strStartTaskHtml=="")
                {
                    return null;
                }

                // Wraps the raw reply so a top-level JSON array can be parsed as a JObject: a
                // reply "[...]" becomes {"Result":[...]}.
                strStartTaskHtml="{\"Result\":"+strStartTaskHtml+"}" ;
                dynamic dynamicObject = JsonConvert.DeserializeObject(strStartTaskHtml);
               

                JObject jObject = JObject.Parse(strStartTaskHtml);
                string arrayString = jObject["Result"].ToString();
                // An empty array "[]" still has non-empty text, so it is returned as an empty
                // JArray rather than null; a reply that is not an array fails the cast and ends up
                // as null through the catch.
                if (arrayString.Trim() != "")
                {
                    return (JArray)jObject["Result"];
                }
                else
                {
                    return null;

                }

              

            }
            catch (Exception ex)
            {
                /***************日志记录20160623***********************/
                ErrorLog.LogText dLog = new ErrorLog.LogText(System.DateTime.Now.ToString("yyyy-MM-dd"));
                dLog.ErrWriter(ex);
                return null;
                /***************************************************/
            }


        }


        /// <summary>
        /// 设置上传回调地址
        /// </summary>
        /// <returns></returns>
        private void Get_uploadedMethodURL()
        {

            // The appliance is given the API server's record-service address as its upload
            // callback.
            uploadedMethod = VideoConfig.SERVER_VIDEO_RECORD;
        }


        /// <summary>
        /// Keep-alive timer created by a successful StartRssTask and disposed by StopTask.
        /// </summary>
        private System.Threading.Timer Minute_Timer;


        #region 定时发送存活信息
        /// <summary>
        /// 定时发送存活信息
        /// </summary>
        /// <param name="state"></param>
        private void StillAlive(object state)
        {

            // The result is discarded; a failed keep-alive is only logged by TellDESStillAlive and
            // does not stop the timer.
            TellDESStillAlive();
        }
        #endregion

        #region 获取FTP账户信息
        /// <summary>
        /// 获取FTP账户信息
        /// </summary>
        private void GetFTP_Data()
        {
            try
            {
                ServerHelper serverHelper = new ServerHelper();
                Json json = new Json();
                json.Add("StreamingNo", System.Guid.NewGuid().ToString());
                // The hh format gives a 12-hour clock hour in the timestamp.
                json.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));
              string  strStartTaskHtml = serverHelper.PostDataEx(VideoConfig.SERVER_GET_FTP_Address, json);


              // On these failure replies the FTP fields keep their current values, which are empty
              // on the call from the constructor.
              if (strStartTaskHtml == "01")
              {
                  return  ;
              }
              else if (strStartTaskHtml == "-1" || strStartTaskHtml == "ng")
              {
                  return ;
              }

              dynamic dynamicObject = JsonConvert.DeserializeObject(strStartTaskHtml);


              JObject jObject = JObject.Parse(strStartTaskHtml);
              string arrayString = jObject["Result"].ToString();
              if (arrayString.Trim() != "")
              {
                  // Only the first account in Result is used; an empty array makes the index
                  // throw, which the catch logs while the fields stay unchanged.
                  JArray jsonAddFTPAccount = (JArray)jObject["Result"];

                  FTP_IP = jsonAddFTPAccount[0]["FtpUrl"].ToString().Trim();
                  FTP_Port = jsonAddFTPAccount[0]["FtpPort"].ToString().Trim();
                  FTP_User = jsonAddFTPAccount[0]["LoginName"].ToString().Trim();
                 FTP_PassWord = jsonAddFTPAccount[0]["Password"].ToString().Trim();
              }
              else
              {
                  // A blank Result clears the host, user and password, so StartRssTask will refuse
                  // to start.
                  FTP_IP = "";
                  FTP_User = "";
                  FTP_PassWord = "";
              }

               

            }
            catch (Exception ex)
            {
                /***************日志记录20160623***********************/
                ErrorLog.LogText dLog = new ErrorLog.LogText(System.DateTime.Now.ToString("yyyy-MM-dd"));
                dLog.ErrWriter(ex);
                /***************************************************/
            }

        }
        #endregion


        #region Get视频列表
        /// <summary>
        /// Get视频列表
        /// </summary>
        public JArray Get_video_List(string courseListId)
        {
            // Starts empty so the method can return a non-null array when parsing succeeds but
            // Result is present.
            JArray jsonAddFTPAccount=new JArray();

            try
            {
                ServerHelper serverHelper = new ServerHelper();
                Json json = new Json();
                // The hh format gives a 12-hour clock hour, so StreamingNo values from morning and
                // afternoon can match.
                json.Add("StreamingNo", System.DateTime.Now.ToString("yyyyMMddhhmmss"));
                json.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));
                json.Add("Operation", "");
                json.Add("UserAccount", LoginInfo.userInfo["userAccount"].ToString());
                json.Add("CourseListId", courseListId);
                json.Add("IsCountSize", "2");
                string strStartTaskHtml = serverHelper.PostData(VideoConfig.SERVER_VIDEO_RECORD, json);
                // A missing or "01" reply returns null, while an exception returns an empty array
                // below, so callers must handle both.
                if (string.IsNullOrEmpty(strStartTaskHtml))
                    return null;

                if (strStartTaskHtml == "01")
                {
                    return null;

                }

                dynamic dynamicObject = JsonConvert.DeserializeObject(strStartTaskHtml);


                JObject jObject = JObject.Parse(strStartTaskHtml);


                // A reply without Result yields null here, and a Result that is not an array
                // throws and returns an empty array.
                jsonAddFTPAccount = (JArray)jObject["Result"];

          

            }
            catch (Exception ex)
            {
                /***************日志记录20160623***********************/
                ErrorLog.LogText dLog = new ErrorLog.LogText(System.DateTime.Now.ToString("yyyy-MM-dd"));
                dLog.ErrWriter(ex);
                return new JArray();
                /***************************************************/
            }
            return jsonAddFTPAccount;

        }
        #endregion


     

        #region 调用API插入视频文件信息
        /// <summary>
        /// 调用API插入视频文件信息
        /// </summary>
        public bool VideoRecord_Insert()
        {
            // Starts as success and becomes false only on an empty or "01" reply, a Status of "1",
            // or an exception.
            bool bolResult =true;

            ServerHelper serverHelper = new ServerHelper();
            Json json = new Json();
         
            try
            {
                json.Add("StreamingNo", System.DateTime.Now.ToString("yyyyMMddHHmmss"));
                json.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                json.Add("Operation", "1");
                // UgID and FileName come from the last StartRssTask, so this must run after a
                // successful start and before another one replaces them.
                json.Add("ResId", UgID);
                json.Add("ResName", FileName);
                json.Add("UserAccount", LoginInfo.userInfo["userAccount"].ToString());
                json.Add("CourseListId", LoginInfo.CourseInfo["articleId"].ToString());
                json.Add("FileUrl", UgID + ".mp4");
                // Only the part of the FTP host before any colon is sent, for example
                // "ftp.host:21" gives "ftp.host".
                json.Add("FtpUrl", FTP_IP.Split(':')[0].ToString().Trim());
                json.Add("Resolution", "1");
                json.Add("Duration", "");
                json.Add("ResSize", "");
                json.Add("CustId", LoginInfo.userInfo["custId"].ToString());
                // The user name is URL-encoded as UTF-8, matching the URL-encoded file name sent
                // as ResName.
                json.Add("UserName", HttpUtility.UrlEncode(LoginInfo.userInfo["userName"].ToString(),Encoding.UTF8));
                json.Add("UserId", LoginInfo.userInfo["userId"].ToString());
                json.Add("VersionId", LoginInfo.CourseInfo["versionId"].ToString());//教材版本ID
                json.Add("GradeId", LoginInfo.CourseInfo["gradeId"].ToString());//年级
                json.Add("CourseId", LoginInfo.CourseInfo["courseId"].ToString());//学科
                json.Add("ProvinceCode", LoginInfo.userInfo["proviceCode"].ToString());                
                json.Add("CityCode", LoginInfo.userInfo["cityCode"].ToString());
                json.Add("CountryCode", LoginInfo.userInfo["countryCode"].ToString());//省市区代码
                string strResponse = serverHelper.PostData(VideoConfig.SERVER_VIDEO_RECORD, json);
                if (string.IsNullOrEmpty(strResponse) || strResponse=="01")
                {
                    bolResult = false;
                }
                else
                {
                    dynamic dynamicObject = JsonConvert.DeserializeObject(strResponse);
                    JObject jObject = JObject.Parse(strResponse);
                    string strStatus = jObject["Status"].ToString();
                    JArray jsonArray = new JArray();
                    // Any Status other than "1" leaves the result true, for example "0"; a reply
                    // without Status throws and is reported as false through the catch.
                    if ("1".Equals(strStatus.Trim()))
                    {
                        bolResult = false;
                    }
                }




            }
            catch (Exception ex)
            {
                /***************日志记录20160623***********************/
                ErrorLog.LogText dLog = new ErrorLog.LogText(System.DateTime.Now.ToString("yyyy-MM-dd"));
                dLog.ErrWriter(ex);
                bolResult = false;
                /***************************************************/
            }

            return bolResult;
        }
        #endregion

        /// <summary>
        /// 获取一体机版本号
        /// </summary>
        /// <param name="strIP"></param>
        /// <returns></returns>
        public string Get_Version(string strIP )
        {
            string strVersion = "";
            try
            {
                ServerHelper serverHelper = new ServerHelper();
                Json json = new Json();
                // Queries the product information of the appliance at the given host rather than
                // the configured one, so any address can be checked before it is saved.
                string methodUrl = "http://" + strIP + "//system//getProductInfo";
                string strResponse = serverHelper.GetData(methodUrl);
                // A "01" reply is logged as a probable wrong address, while "-1" and "ng" return
                // an empty string without logging.
                if (strResponse == "01") // 未获取到内容
                {
                    ErrorLog.LogText dLog = new ErrorLog.LogText(System.DateTime.Now.ToString("yyyy-MM-dd"));
                    dLog.ErrWriter("获取一体机版本号出错,可能是IP：" + strIP + "  不是一体机地址，请检查！");
                    return "";
                }
                if (strResponse !="-1" && strResponse != "ng") //正常
                {

                   
                    dynamic dynamicObject = JsonConvert.DeserializeObject(strResponse);
                    JObject jObject = JObject.Parse(strResponse);
                    // A non-empty Version gets a label prefix, for example " 2.1 " becomes
                    // "版本号：2.1"; a reply without Version throws and is logged.
                    if (jObject["Version"].ToString().Trim() != "")
                    {
                        strVersion = "版本号：" + jObject["Version"].ToString().Trim();
                    }
                    else
                    {
                        strVersion = "";
                    }
                }
            }
            catch (Exception ex)
            {
                /***************日志记录20160623***********************/
                ErrorLog.LogText dLog = new ErrorLog.LogText(System.DateTime.Now.ToString("yyyy-MM-dd"));
                dLog.ErrWriter(ex, "获取一体机版本号出错");
                strVersion = "";
                /***************************************************/
            }

            return strVersion;
        }
        




    }
}
