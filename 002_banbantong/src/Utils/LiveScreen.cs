/*
 * Manages the LiveScreenService Windows service and records finished screen recordings for upload.
 * The service helpers find a service by scanning the installed services, then either install it
 * from LiveScreenService.exe in the application folder or start and stop it according to its
 * current status. The InitScreenUploadInfo methods set BBTPublic.IsChanged, make sure the
 * FlvResDAL table exists, and insert a row built from the fileKey and from the user and course in
 * LoginInfo. The _2 variants also post the same fields to ServerConfig.weike_res_sync through
 * PostData once the insert succeeds.
 */
using banbantong.DAL;
using ErrorLog;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Configuration.Install;
using System.IO;
using System.Net;
using System.ServiceProcess;
using System.Text;
using System.Windows.Forms;

namespace banbantong.Utils
{
    class LiveScreen
    {
        /// <summary>
        /// 安装服务
        /// </summary>
        public static bool InstallService(IDictionary stateSaver)
        {
            // Returns true once the service is installed and a start has been requested. It
            // returns false on any exception, including a failed install or start, and never
            // throws to the caller.
            try
            {
                //安装文件完整路径
                string fileNamePath = Application.StartupPath + "\\LiveScreenService.exe";
                //启动服务
                ServiceController sc = new ServiceController("LiveScreenService");
                // The controller is created before this check, but its Status is read only when
                // the service exists, because reading Status for a missing service throws.
                if (!ServiceIsExisted("LiveScreenService"))
                {
                    AssemblyInstaller installer = new AssemblyInstaller();
                    // Install and then Commit run on the same state dictionary in a fresh install
                    // context, which registers the service from the executable; the service is
                    // then started once.
                    installer.UseNewContext = true;
                    installer.Path = fileNamePath;
                    installer.Install(stateSaver);
                    installer.Commit(stateSaver);
                    installer.Dispose();
                    sc.Start();
                }
                else
                {
                    // StartPending is skipped as well as Running, because calling Start on a
                    // service that is already starting would throw.
                    if (sc.Status != ServiceControllerStatus.Running && sc.Status != ServiceControllerStatus.StartPending)
                    {
                        sc.Start();
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// 卸载服务
        /// </summary>
        public static void UnInstallService(string filepath)
        {
            try
            {
                // Does nothing when the service is absent; filepath must name the executable that
                // installed it.
                if (ServiceIsExisted("LiveScreenService"))
                {
                    AssemblyInstaller installer = new AssemblyInstaller();
                    installer.UseNewContext = true;
                    installer.Path = filepath;
                    installer.Uninstall(null);
                    installer.Dispose();
                }
            }
            catch (Exception ex)
            {
                // Only the original message is kept, prefixed with unInstallServiceError and a
                // newline, in a new plain Exception.
                throw new Exception("unInstallServiceError\n" + ex.Message);
            }
        }
        /// <summary>
        /// 判断服务是否存在
        /// </summary>
        public static bool ServiceIsExisted(string serviceName)
        {
            // The comparison is on ServiceName, not the display name, and == is case-sensitive, so
            // "livescreenservice" would not match.
            ServiceController[] services = ServiceController.GetServices();
            foreach (ServiceController s in services)
            {
                if (s.ServiceName == serviceName)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 启用服务
        /// </summary>
        public static void StartService(string serviceName)
        {
            if (ServiceIsExisted(serviceName))
            {
                ServiceController sc = new ServiceController(serviceName);
                // Does nothing when the service is missing, running or already starting.
                if (sc.Status != ServiceControllerStatus.Running && sc.Status != ServiceControllerStatus.StartPending)
                {
                    sc.Start();
                }
            }
        }
        /// <summary>
        /// 停止服务
        /// </summary>
        public static void StopService(string serviceName)
        {
            if (ServiceIsExisted(serviceName))
            {
                ServiceController sc = new ServiceController(serviceName);
                // Only a Running service is stopped; a service that is starting, pausing or paused
                // is left as it is.
                if (sc.Status == ServiceControllerStatus.Running)
                {
                    sc.Stop();
                }
            }
        }

        /// <summary>
        /// 初始化录屏视频上传表
        /// </summary>
        public static void InitScreenUploadInfo(string fileKey)
        {
            try
            {
                // The flag is set before any other step, so it stays set even when the insert
                // below fails.
                BBTPublic.IsChanged = true;

                FlvResDAL.InitTable();
                // The stored file name is the key plus .mp4; for example, the key "abc" gives
                // "abc.mp4".
                string mp4Path = fileKey + ".mp4";
                FlvRes flv = new FlvRes();
                // Every record starts as not uploaded ("0"), public ("1") and of resource type
                // "9", with every value stored as a string.
                flv.isUpload = "0";
                flv.fileKey = fileKey;
                flv.userId = LoginInfo.userInfo["userId"].ToString();
                flv.versionId = LoginInfo.CourseInfo["versionId"].ToString();
                flv.gradeId = LoginInfo.CourseInfo["gradeId"].ToString();
                flv.coursesId = LoginInfo.CourseInfo["courseId"].ToString();
                flv.userName = LoginInfo.userInfo["userName"].ToString();
                flv.userAccount = LoginInfo.userInfo["userAccount"].ToString();
                flv.custId = LoginInfo.userInfo["custId"].ToString();
                // parentId and resName come from the current course article; the next overload
                // takes the name from its parameter instead.
                flv.parentId = LoginInfo.CourseInfo["articleId"].ToString();
                flv.isPublic = "1";
                flv.resourceType = "9";
                flv.provinceCode = LoginInfo.userInfo["proviceCode"].ToString();
                flv.cityCode = LoginInfo.userInfo["cityCode"].ToString();
                flv.countryCode = LoginInfo.userInfo["countryCode"].ToString();
                flv.resName = LoginInfo.CourseInfo["articleName"].ToString();
                flv.screenFile = mp4Path;
                // Local time on a 24-hour clock, for example 14:05:09.
                flv.createTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                FlvResDAL.Insert(flv);
            }
            catch (Exception ex)
            {
                // Any exception from reading LoginInfo or from the insert is written to the log
                // named for the current day and is not rethrown, so the caller cannot tell that no
                // row was inserted.
                ErrorLog.LogText log = new LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                log.LogWriter(ex.Message, true);
                log.LogWriter(ex.StackTrace, true);
            }
        }

        /// <summary>
        /// 初始化录屏视频上传表
        /// </summary>
        public static void InitScreenUploadInfo(string fileKey, string mp4fileName)
        {
            try
            {
                BBTPublic.IsChanged = true;

                FlvResDAL.InitTable();
                string mp4Path = fileKey + ".mp4";

                FlvRes flv = new FlvRes();
                flv.isUpload = "0";
                flv.fileKey = fileKey;
                flv.userId = LoginInfo.userInfo["userId"].ToString();
                flv.versionId = LoginInfo.CourseInfo["versionId"].ToString();
                flv.gradeId = LoginInfo.CourseInfo["gradeId"].ToString();
                flv.coursesId = LoginInfo.CourseInfo["courseId"].ToString();
                flv.userName = LoginInfo.userInfo["userName"].ToString();
                flv.userAccount = LoginInfo.userInfo["userAccount"].ToString();
                flv.custId = LoginInfo.userInfo["custId"].ToString();
                flv.parentId = LoginInfo.CourseInfo["articleId"].ToString();
                flv.isPublic = "1";
                flv.resourceType = "9";
                flv.provinceCode = LoginInfo.userInfo["proviceCode"].ToString();
                flv.cityCode = LoginInfo.userInfo["cityCode"].ToString();
                flv.countryCode = LoginInfo.userInfo["countryCode"].ToString();
                // This is the only difference from the one-argument overload: the resource name is
                // mp4fileName instead of the course article name.
                flv.resName = mp4fileName;
                flv.screenFile =  mp4Path;
                flv.createTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                FlvResDAL.Insert(flv);



            }
            catch (Exception ex)
            {
                ErrorLog.LogText log = new LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                log.LogWriter(ex.Message, true);
                log.LogWriter(ex.StackTrace, true);
            }
        }

        /// <summary>
        /// Builds and inserts the same row as InitScreenUploadInfo. When Insert succeeds, it also
        /// logs the end of the recording and posts the record's fields to the server. The row stays
        /// inserted whatever PostData returns.
        /// </summary>
        public static void InitScreenUploadInfo_2(string fileKey)
        {
            try
            {
                BBTPublic.IsChanged = true;

                FlvResDAL.InitTable();
                string mp4Path = fileKey + ".mp4";
                banbantong.DAL.FlvRes flv = new FlvRes();
                flv.isUpload = "0";
                flv.fileKey = fileKey;
                flv.userId = LoginInfo.userInfo["userId"].ToString();
                flv.versionId = LoginInfo.CourseInfo["versionId"].ToString();
                flv.gradeId = LoginInfo.CourseInfo["gradeId"].ToString();
                flv.coursesId = LoginInfo.CourseInfo["courseId"].ToString();
                flv.userName = LoginInfo.userInfo["userName"].ToString();
                flv.userAccount = LoginInfo.userInfo["userAccount"].ToString();
                flv.custId = LoginInfo.userInfo["custId"].ToString();
                flv.parentId = LoginInfo.CourseInfo["articleId"].ToString();
                flv.isPublic = "1";
                flv.resourceType = "9";
                flv.provinceCode = LoginInfo.userInfo["proviceCode"].ToString();
                flv.cityCode = LoginInfo.userInfo["cityCode"].ToString();
                flv.countryCode = LoginInfo.userInfo["countryCode"].ToString();
                flv.resName = LoginInfo.CourseInfo["articleName"].ToString();
                flv.screenFile = mp4Path;
                flv.createTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                // Nothing is logged or posted when Insert returns false.
                if (FlvResDAL.Insert(flv))
                {
                   
                    ErrorLog.LogText log1 = new LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                    // This message time uses a 12-hour clock (hh), so 14:05 is written as 02:05.
                    log1.LogWriter(flv.resName + "微课录制结束。。。" + DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"), false);
                    Json postData = new Json();
                    // StreamingNo is the local time to the second as 14 digits, so two posts in
                    // the same second share the same value.
                    postData.Add("StreamingNo", DateTime.Now.ToString("yyyyMMddHHmmss"));
                    postData.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    postData.Add("AppId", "YOUR_APP_ID");
                    postData.Add("Source", "BBT-PC");
                    postData.Add("versionId", flv.versionId);
                    postData.Add("gradeId", flv.gradeId);
                    postData.Add("coursesId", flv.coursesId);
                    postData.Add("userName", flv.userName);
                    postData.Add("userAccount", flv.userAccount);
                    postData.Add("custId", flv.custId);
                    postData.Add("userId", flv.userId);
                    postData.Add("provinceCode", flv.provinceCode);
                    postData.Add("cityCode", flv.cityCode);
                    postData.Add("countryCode", flv.countryCode);
                    postData.Add("parentId", flv.parentId);
                    postData.Add("isPublic", "1");
                    postData.Add("resourceType", "9");
                    // The guid is the file key without hyphens; for example, "ab-cd-ef" becomes
                    // "abcdef".
                    string guid_str = flv.fileKey.Replace("-", "");
                    postData.Add("guid", guid_str);
                    postData.Add("fileName", flv.resName);
                    // Exceptions from PostData other than WebException, such as a reply that
                    // cannot be parsed, are caught and logged below.
                    bool tag = PostData(postData);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.LogText log = new LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                log.LogWriter(ex.Message, true);
                log.LogWriter(ex.StackTrace, true);
            }
        }

        /// <summary>
        /// Follows the same post-after-insert flow as the one-argument InitScreenUploadInfo_2, but
        /// resName comes from mp4fileName, so that name is also sent as fileName.
        /// </summary>
        public static void InitScreenUploadInfo_2(string fileKey, string mp4fileName)
        {
            try
            {
                BBTPublic.IsChanged = true;

                FlvResDAL.InitTable();
                string mp4Path = fileKey + ".mp4";
                banbantong.DAL.FlvRes flv = new FlvRes();
                flv.isUpload = "0";
                flv.fileKey = fileKey;
                flv.userId = LoginInfo.userInfo["userId"].ToString();
                flv.versionId = LoginInfo.CourseInfo["versionId"].ToString();
                flv.gradeId = LoginInfo.CourseInfo["gradeId"].ToString();
                flv.coursesId = LoginInfo.CourseInfo["courseId"].ToString();
                flv.userName = LoginInfo.userInfo["userName"].ToString();
                flv.userAccount = LoginInfo.userInfo["userAccount"].ToString();
                flv.custId = LoginInfo.userInfo["custId"].ToString();
                flv.parentId = LoginInfo.CourseInfo["articleId"].ToString();
                flv.isPublic = "1";
                flv.resourceType = "9";
                flv.provinceCode = LoginInfo.userInfo["proviceCode"].ToString();
                flv.cityCode = LoginInfo.userInfo["cityCode"].ToString();
                flv.countryCode = LoginInfo.userInfo["countryCode"].ToString();
                flv.resName = mp4fileName;
                flv.screenFile = mp4Path;
                flv.createTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                if (FlvResDAL.Insert(flv))
                {

                    ErrorLog.LogText log1 = new LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                    log1.LogWriter(flv.resName + "微课录制结束。。。" + DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"), false);
                    Json postData = new Json();
                    postData.Add("StreamingNo", DateTime.Now.ToString("yyyyMMddHHmmss"));
                    postData.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    postData.Add("AppId", "YOUR_APP_ID");
                    postData.Add("Source", "BBT-PC");
                    postData.Add("versionId", flv.versionId);
                    postData.Add("gradeId", flv.gradeId);
                    postData.Add("coursesId", flv.coursesId);
                    postData.Add("userName", flv.userName);
                    postData.Add("userAccount", flv.userAccount);
                    postData.Add("custId", flv.custId);
                    postData.Add("userId", flv.userId);
                    postData.Add("provinceCode", flv.provinceCode);
                    postData.Add("cityCode", flv.cityCode);
                    postData.Add("countryCode", flv.countryCode);
                    postData.Add("parentId", flv.parentId);
                    postData.Add("isPublic", "1");
                    postData.Add("resourceType", "9");
                    string guid_str = flv.fileKey.Replace("-", "");
                    postData.Add("guid", guid_str);
                    postData.Add("fileName", flv.resName);
                    bool tag = PostData(postData);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.LogText log = new LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                log.LogWriter(ex.Message, true);
                log.LogWriter(ex.StackTrace, true);
            }
        }
        /// <summary>
        /// Posts the JSON as a form field named JsonInfo. It returns false for a non-200 reply, for
        /// a WebException, or for a reply whose Status is "1", and true for any other Status. Other
        /// exceptions, for instance a reply that is not JSON or has no Status, pass to the caller.
        /// </summary>
        public static bool PostData(Json postData)
        {
            bool flag = true;
            Encoding myEncoding = System.Text.Encoding.GetEncoding("GBK");
            // Every '[', ']' and '\' is stripped from the whole JSON text, values included, so
            // "x[1]" is sent as "x1". The JSON text is URL-encoded from its GBK bytes.
            string jsonString = "JsonInfo=" + System.Web.HttpUtility.UrlEncode(postData.Value.Replace("[", "").Replace("]", "").Replace("\\", ""), myEncoding);
            // After URL encoding the text is plain ASCII, so GBK gives one byte per character and
            // ContentLength equals the string length.
            byte[] data = myEncoding.GetBytes(jsonString);

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(ServerConfig.weike_res_sync);
            HttpWebResponse response = null;
            try
            {
                // The 5000 ms timeout covers both getting the request stream and getting the
                // response.
                request.Timeout = 5000;
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                request.ContentLength = data.Length;
                Stream writer = request.GetRequestStream();
                writer.Write(data, 0, data.Length);
                writer.Close();
                response = (HttpWebResponse)request.GetResponse();
                // GetResponse raises HTTP error statuses as WebException, so this else branch sees
                // only other non-200 replies, such as 204.
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8);
                    string retString = reader.ReadToEnd();
                    reader.Close();
                    JObject jo = JObject.Parse(retString);
                    string tag = jo["Status"].ToString();
                    if (tag.Equals("1"))
                    {
                        flag = false;
                    }
                }
                else
                {
                    flag = false;
                }
            }
            catch (WebException)
            {
                flag = false;
            }
            finally
            {
                // Abort cancels anything still pending on the request, and closing the response
                // releases its connection.
                if (request != null)
                {
                    request.Abort();
                }

                if (response != null)
                {
                    response.Close();
                }
            }
            return flag;
        }
    }
}
