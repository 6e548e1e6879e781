/*
 * Starts the WinForms client. Main records the assembly version, hooks both global exception
 * events and hands off to an updater if one is pending, ending there. Otherwise it may launch a
 * capture helper process, loads the server configuration and runs the login window until it
 * closes. Errors from startup and from the two global handlers flow through GetExceptionMsg into
 * postError, which wraps them in a JSON envelope and posts them to the error endpoint held in
 * ServerConfig. The global handlers also write each error to a local daily log. ServerConfig is a
 * static store of endpoint strings with built-in defaults that any code can overwrite through its
 * setters, and Main reads its base URL only after the configuration load succeeds.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using banbantong.update;
using banbantong.Utils;
using ErrorLog;

namespace banbantong
{
    /// <summary>
    /// Holds the entry point together with the error formatting and reporting used both during
    /// startup and by the global exception handlers.
    /// </summary>
    public static class Programkan
    {
        //设置此线程是单线程(STAThread) 
        [STAThread]
        private static void Main()
        {
            // The outer try covers every startup step. Once Application.Run is looping, exceptions
            // raised in form event handlers go to Application_ThreadException instead, because of
            // the CatchException mode set below.
            try
            {
                BBTPublic.bbtVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString(3);

                // This must run before any control or form is created, since WinForms throws
                // InvalidOperationException if the mode is set afterwards. CatchException sends
                // UI-thread exceptions to the ThreadException event instead of letting them end
                // the message loop.
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                // Covers exceptions on threads other than the UI thread, such as the install log
                // thread started below, which ThreadException does not see.
                AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
                Application.ThreadException += Application_ThreadException;

                #region 检测升级
                // A non-empty result means an update file is waiting to be applied.
                string MoveUpdatefilename = VersionHelper.UpdateFile();
                if (!string.IsNullOrEmpty(MoveUpdatefilename))
                {
                    // The file is launched from the updatefiles folder under the startup
                    // directory. Returning right after means the current client never starts
                    // alongside the updater.
                    Process.Start(Application.StartupPath + @"\updatefiles\" + MoveUpdatefilename);
                    return;
                }
                #endregion

                #region 上传抓拍素材
                // This inner try lets a failure in the capture step be reported while startup
                // still goes on to the configuration load and login.
                try
                {
                    // The ini file is read from the startup directory, so its location does not
                    // depend on the current working directory.
                    IniFiles iniFiles = new IniFiles(Application.StartupPath + @"\config.ini");
                    // A missing section or key yields the "" default, which leaves capture upload
                    // disabled.
                    string loadcam = iniFiles.ReadString("upload", "loadcam", "");
                    // Only an empty value maps to false. Any non-empty value, whatever its text,
                    // maps to "true" and enables the helper.
                    GlobalVariable.IsLoadCam = bool.Parse(loadcam == "" ? "false" : "true");
                    if (GlobalVariable.IsLoadCam)
                    {
                        // GetProcessesByName takes the process name without ".exe". The helper is
                        // started only when no process of that name is running, so repeated client
                        // launches do not stack up copies.
                        Process[] sdcmd = Process.GetProcessesByName("LiveScreenService");
                        if (sdcmd.Length <= 0)
                        {
                            Process.Start(Application.StartupPath + @"\LiveScreenService.exe");
                        }
                    }
                }
                catch (Exception ex)
                {
                    string errorMsg = GetExceptionMsg(ex, string.Empty);
                    postError(errorMsg);
                }
                #endregion

                // The equipment code is stored before the configuration load and the login window,
                // so both can use it.
                LoginInfo.equipmentCode = RegHelper.GetRegAppId();

                //加载接口配置文档
                if (PublicClass.Get_ServerConfig())
                {
                    string str = DateTime.Now.ToString("yyyyMMddHHmm");
                    // Uri.Host keeps only the host part, without scheme, port or path. A base URL
                    // that is not an absolute URI throws UriFormatException here, which the outer
                    // catch reports and shows.
                    HostInfo.HostAddress = new Uri(ServerConfig.SERVER_BASE_URL).Host;
                    // Both rendering calls must come before the first window is created.
                    // SetCompatibleTextRenderingDefault throws InvalidOperationException if a
                    // window already exists.
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);

                    #region 记录安装日志
                    // The install log runs on its own thread, so the login window does not wait
                    // for it. A new Thread is a foreground thread by default, so it can keep the
                    // process alive after the window closes until it finishes.
                    try
                    {
                        Thread thread = new Thread(InstallLog.addLog);
                        thread.Start();
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }
                    #endregion

                    #region 登录窗口
                    // Application.Run blocks until the login form closes, and Main returns right
                    // after that.
                    FrmLogin loginFrm = new FrmLogin(null);
                    Application.Run(loginFrm);
                    #endregion
                }
                else
                {
                    // The failure is posted to the error endpoint and also shown to the user,
                    // after which Main ends without opening any window.
                    postError("加载接口地址配置文档失败");
                    MessageBox.Show("网络异常系统启动失败，请稍后重试", "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception objEx)
            {
                // Any startup exception is reported remotely and also shown in a message box
                // before the process exits.
                string errorMsg = GetExceptionMsg(objEx, string.Empty);
                postError(errorMsg);
                MessageBox.Show(errorMsg, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// 全局异常处理函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            // The error is posted and then also written to a local log named from the current day,
            // so a copy is kept even when the post fails silently.
            string errorMsg = GetExceptionMsg(e.Exception, e.ToString());
            postError(errorMsg);
            LogText logText = new LogText(DateTime.Now.ToString("yyyy-MM-dd"));
            logText.LogWriter(errorMsg, true);
        }
        /// <summary>
        /// 全局异常处理函数 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject is typed as object, so it is cast to Exception before formatting.
            // Like the UI handler, this handler posts the error and writes it to the daily log.
            string errorMsg = GetExceptionMsg(e.ExceptionObject as Exception, e.ToString());
            postError(errorMsg);
            LogText logText = new LogText(DateTime.Now.ToString("yyyy-MM-dd"));
            logText.LogWriter(errorMsg, true);
        }

        #region 错误日志
        /// <summary>
        /// 获取异常信息
        /// </summary>
        /// <param name="ex"></param>
        /// <param name="backStr"></param>
        /// <returns></returns>
        static string GetExceptionMsg(Exception ex, string backStr)
        {
            // The result is the exception message followed by its stack trace, each behind a fixed
            // label. Inner exceptions are not included.
            string errorMsg = " 异常信息" + ex.Message + "  堆栈调用" + ex.StackTrace;
            return errorMsg;
        }
        /// <summary>
        /// Builds an envelope with a stream number and a timestamp, nests the message, the OS info
        /// and the user id under Params, and posts it to the error endpoint.
        /// </summary>
        static void postError(string errorMsg)
        {
            // The whole body sits in a try with an empty catch, so a failure while reporting never
            // raises a new exception from inside a catch block or a global handler.
            try
            {
                ServerHelper helper = new ServerHelper();
                Json json = new Json();
                // StreamingNo and TimeStamp come from separate DateTime.Now reads, so they can
                // differ if a second boundary passes between the two lines.
                json.Add("StreamingNo", DateTime.Now.ToString("yyyyMMddhhmmss"));
                json.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));
                Json Params = new Json();
                // Every '&' is stripped from the message before it is added to the payload.
                string error = errorMsg.Replace("&", "");
                Params.Add("exception", error);
                Params.Add("userExtra", SystemVersion.GetUserOsInfo());
                // Before login, or when no user id is set, an empty string is sent instead of
                // null.
                Params.Add("userAccount", string.IsNullOrEmpty(LoginInfo.UserId) ? "" : LoginInfo.UserId);
                json.Add("Params", Params);

                string res = "";
                // An empty configured error URL falls back to the built-in endpoint, which is the
                // same string as the default of _SERVER_ERROR_URL.
                if (ServerConfig.SERVER_ERROR_URL == "")
                {
                    res = helper.PostData("http://service.example:8081/ecp/bbt/exception", json);
                }
                else
                {
                    res = helper.PostData(ServerConfig.SERVER_ERROR_URL, json);
                }

                if (res == "01")
                {
                    
                }
            }
            catch { }
        }


        #endregion

        #region 运用进程ID获取用程进程信息

        //加载已运行的进程 

        private static Process GetExistProcess()
        {
            //得到当前进程信息 
            Process current = Process.GetCurrentProcess();
            //获取已经运行的当前进程 
            Process[] processes = Process.GetProcessesByName(current.ProcessName);
            //遍历与当前进程名称相同的进程列表 
            for (int i = 0; i < processes.Length; i++)
            {
                //如果实例已经存在则忽略当前进程 
                Process process = processes[i];
                if (process.Id != current.Id)
                {
                    if (System.Reflection.Assembly.GetExecutingAssembly().Location == current.MainModule.FileName)
                    {
                        //返回已经存在的进程 
                        return process;
                    }
                }
            }
            return null;
        }
        //显示窗口并把已打开的主窗口拉到最前端 
        [DllImport("User32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);
        [DllImport("User32.dll")]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);
        //已经打开时，把主窗体拉到最前端 

        private static void SetForegroud(Process instance)
        {
            //获取已运行进程主窗体句柄 
            IntPtr hWnd = instance.MainWindowHandle;
            if (hWnd != IntPtr.Zero)
            {
                //显示 
                ShowWindowAsync(hWnd, 1);
                //设置焦点 
                SetForegroundWindow(hWnd);
            }
        }

        #endregion
    }

    /// <summary>
    /// Each property reads and writes one private static backing field. The settings are shared by
    /// the whole process and can be replaced at runtime, and any code reading a value gets the
    /// default until a setter overwrites it.
    /// </summary>
    public class ServerConfig
    {
        /// <summary>
        /// Main parses this value with new Uri, so whatever is assigned here must stay an absolute
        /// URI.
        /// </summary>
        public static string SERVER_BASE_URL { get { return _SERVER_BASE_URL; } set { _SERVER_BASE_URL = value; } }
        public static string SERVER_LOGIN_URL { get { return _SERVER_LOGIN_URL; } set { _SERVER_LOGIN_URL = value; } }
        public static string SERVER_EDUCONFLIST_URL { get { return _SERVER_EDUCONFLIST_URL; } set { _SERVER_EDUCONFLIST_URL = value; } }
        public static string SERVER_GETCOURSETREE_URL { get { return _SERVER_GETCOURSETREE_URL; } set { _SERVER_GETCOURSETREE_URL = value; } }
        public static string SERVER_GET_TEACHING_RES_URL { get { return _SERVER_GET_TEACHING_RES_URL; } set { _SERVER_GET_TEACHING_RES_URL = value; } }
        public static string SERVER_GET_MY_RES_URL { get { return _SERVER_GET_MY_RES_URL; } set { _SERVER_GET_MY_RES_URL = value; } }
        public static string SERVER_GET_SSX_URL { get { return _SERVER_GET_SSX_URL; } set { _SERVER_GET_SSX_URL = value; } }
        public static string SERVER_SAVE_COURSE_URL { get { return _SERVER_SAVE_COURSE_URL; } set { _SERVER_SAVE_COURSE_URL = value; } }
        public static string SERVER_SAVE_COURSE_LIST { get { return _SERVER_SAVE_COURSE_LIST; } set { _SERVER_SAVE_COURSE_LIST = value; } }
        public static string SERVER_SET_COURSE_URL { get { return _SERVER_SET_COURSE_URL; } set { _SERVER_SET_COURSE_URL = value; } }
        public static string SERVER_2WM_LOGIN { get { return _SERVER_2WM_LOGIN; } set { _SERVER_2WM_LOGIN = value; } }
        public static string SERVER_DEL_EDUCONFLIST_URL { get { return _SERVER_DEL_EDUCONFLIST_URL; } set { _SERVER_DEL_EDUCONFLIST_URL = value; } }
        public static string SERVER_SAVE_TEACH_LONGER { get { return _SERVER_SAVE_TEACH_LONGER; } set { _SERVER_SAVE_TEACH_LONGER = value; } }
        public static string SERVER_CHECK_ACTIVATE_STATUS_URL { get { return _SERVER_CHECK_ACTIVATE_STATUS_URL; } set { _SERVER_CHECK_ACTIVATE_STATUS_URL = value; } }
        public static string SERVER_MY_FAV_URL { get { return _SERVER_MY_FAV_URL; } set { _SERVER_MY_FAV_URL = value; } }
        public static string SERVER_UPLOAD_URL { get { return _SERVER_UPLOAD_URL; } set { _SERVER_UPLOAD_URL = value; } }
        public static string LOG_OUT_URL { get { return _LOG_OUT_URL; } set { _LOG_OUT_URL = value; } }
        public static string SERVER_DEL_MYRES_URL { get { return _SERVER_DEL_MYRES_URL; } set { _SERVER_DEL_MYRES_URL = value; } }
        public static string SERVER_FEEDBACK_URL { get { return _SERVER_FEEDBACK_URL; } set { _SERVER_FEEDBACK_URL = value; } }
        public static string SERVER_QUYU_RES_URL { get { return _SERVER_QUYU_RES_URL; } set { _SERVER_QUYU_RES_URL = value; } }
        public static string SERVER_ADD_MYRES_URL { get { return _SERVER_ADD_MYRES_URL; } set { _SERVER_ADD_MYRES_URL = value; } }
        public static string SERVER_GET_CLASS_RES { get { return _SERVER_GET_CLASS_RES; } set { _SERVER_GET_CLASS_RES = value; } }
        public static string SERVER_UPDATE_STATISTICAL { get { return _SERVER_UPDATE_STATISTICAL; } set { _SERVER_UPDATE_STATISTICAL = value; } }
        public static string SERVER_SCHOOL_GRADE_CLASS { get { return _SERVER_SCHOOL_GRADE_CLASS; } set { _SERVER_SCHOOL_GRADE_CLASS = value; } }
        public static string SERVER_USER_LOGIN { get { return _SERVER_USER_LOGIN; } set { _SERVER_USER_LOGIN = value; } }
        public static string SERVER_USER_INFO { get { return _SERVER_USER_INFO; } set { _SERVER_USER_INFO = value; } }
        public static string SERVER_TEACHER_LIST_INFO { get { return _SERVER_TEACHER_LIST_INFO; } set { _SERVER_TEACHER_LIST_INFO = value; } }
        public static string GET_AREA_TREE_URL { get { return _GET_AREA_TREE_URL; } set { _GET_AREA_TREE_URL = value; } }
        public static string SERVER_KTHD_ADD_CLASS_URL { get { return _SERVER_KTHD_ADD_CLASS_URL; } set { _SERVER_KTHD_ADD_CLASS_URL = value; } }
        public static string SERVER_KTHD_GET_STUDENT_URL { get { return _SERVER_KTHD_GET_STUDENT_URL; } set { _SERVER_KTHD_GET_STUDENT_URL = value; } }
        public static string SERVER_KTHD_GET_BIND_DEV_URL { get { return _SERVER_KTHD_GET_BIND_DEV_URL; } set { _SERVER_KTHD_GET_BIND_DEV_URL = value; } }
        public static string SERVER_KTHD_DEL_STUDENT_URL { get { return _SERVER_KTHD_DEL_STUDENT_URL; } set { _SERVER_KTHD_DEL_STUDENT_URL = value; } }
        public static string SERVER_KTHD_DEL_DEV_URL { get { return _SERVER_KTHD_DEL_DEV_URL; } set { _SERVER_KTHD_DEL_DEV_URL = value; } }
        public static string SERVER_CLIENT_LOGIN_LOG_URL { get { return _SERVER_CLIENT_LOGIN_LOG_URL; } set { _SERVER_CLIENT_LOGIN_LOG_URL = value; } }
        public static string SERVER_CLIENT_INSTALL_LOG_URL { get { return _SERVER_CLIENT_INSTALL_LOG_URL; } set { _SERVER_CLIENT_INSTALL_LOG_URL = value; } }
        public static string SERVER_BBR_TEACH_LONGER_URL { get { return _SERVER_BBR_TEACH_LONGER_URL; } set { _SERVER_BBR_TEACH_LONGER_URL = value; } }
        public static string SERVER_BBT_SINGLE_LOGIN { get { return _SERVER_BBT_SINGLE_LOGIN; } set { _SERVER_BBT_SINGLE_LOGIN = value; } }
        public static string SERVER_KTHD_GET_CLASS_URL { get { return _SERVER_KTHD_GET_CLASS_URL; } set { _SERVER_KTHD_GET_CLASS_URL = value; } }
        public static string SERVER_ERROR_URL { get { return _SERVER_ERROR_URL; } set { _SERVER_ERROR_URL = value; } }
        public static string SERVER_KTHD_SUTDENT_URL { get { return _SERVER_KTHD_SUTDENT_URL; } set { _SERVER_KTHD_SUTDENT_URL = value; } }
        //视频组件下载地址
        public static string SERVER_VEDIO_CODECS { get { return _SERVER_VEDIO_CODECS; } set { _SERVER_VEDIO_CODECS = value; } }
        public static string SERVER_SHARE_RES_2 { get { return _SERVER_SHARE_RES_2; } set { _SERVER_SHARE_RES_2 = value; } }
        public static string SERVER_GET_CLASS_RES_2 { get { return _SERVER_GET_CLASS_RES_2; } set { _SERVER_GET_CLASS_RES_2 = value; } }
        public static string SERVER_Function_Statistics { get { return _SERVER_Function_Statistics; } set { _SERVER_Function_Statistics = value; } }
        public static string KTHD_XT_LIST_URL { get { return _KTHD_XT_LIST_URL; } set { _KTHD_XT_LIST_URL = value; } }
        public static string KTHD_DETAIL_URL { get { return _KTHD_DETAIL_URL; } set { _KTHD_DETAIL_URL = value; } }
        public static string KTHD_SUBMIT_URL { get { return _KTHD_SUBMIT_URL; } set { _KTHD_SUBMIT_URL = value; } }
        public static string SERVER_Online_SeeUserService { get { return _SERVER_Online_SeeUserService; } set { _SERVER_Online_SeeUserService = value; } }
        /// <summary>
        /// The FTP values are plain strings. The path default is in host:port form without a
        /// scheme.
        /// </summary>
        public static string SERVER_UPLOAD_FTP_PATH { get { return _SERVER_UPLOAD_FTP_PATH; } set { _SERVER_UPLOAD_FTP_PATH = value; } }
        public static string SERVER_UPLOAD_FTP_USER { get { return _SERVER_UPLOAD_FTP_USER; } set { _SERVER_UPLOAD_FTP_USER = value; } }
        public static string SERVER_UPLOAD_FTP_PASSWORD { get { return _SERVER_UPLOAD_FTP_PASSWORD; } set { _SERVER_UPLOAD_FTP_PASSWORD = value; } }
        public static string SYSTEM_RUN_TIME { get { return _SYSTEM_RUN_TIME; } set { _SYSTEM_RUN_TIME = value; } }
        public static string weike_res_sync { get { return _weike_res_sync; } set { _weike_res_sync = value; } }

        /// <summary>
        /// This is the default base address, used by Main unless the configuration load replaces
        /// it.
        /// </summary>
        private static string _SERVER_BASE_URL = "http://203.0.113.10:8081/";
        /// <summary>
        /// Many defaults from here on are relative paths, while others are full URLs, so a caller
        /// must know which form a given setting holds.
        /// </summary>
        private static string _SERVER_LOGIN_URL = "ecp/client/clientLogin";
        private static string _SERVER_EDUCONFLIST_URL = "ecp/client/eduConfList";
        private static string _SERVER_GETCOURSETREE_URL = "ecp/client/getCourseTree";
        private static string _SERVER_GET_TEACHING_RES_URL = "ecp/client/getTeachingRes";
        private static string _SERVER_GET_MY_RES_URL = "ecp/client/getMyRes";
        private static string _SERVER_GET_SSX_URL = "ecp/client/getAddress";
        private static string _SERVER_SAVE_COURSE_URL = "ecp/client/saveSetCourse";
        private static string _SERVER_SAVE_COURSE_LIST = "ecp/client/saveSetCourseList";
        private static string _SERVER_SET_COURSE_URL = "ecp/client/setCourse";
        private static string _SERVER_2WM_LOGIN = "ecp/client/clientQrLogin";
        private static string _SERVER_DEL_EDUCONFLIST_URL = "ecp/client/delEduConfList";
        private static string _SERVER_SAVE_TEACH_LONGER = "ecp/client/saveTeachLonger";
        private static string _SERVER_CHECK_ACTIVATE_STATUS_URL = "ecp/client/checkactivate";
        private static string _SERVER_MY_FAV_URL = "ecp/client/myFav";
        /// <summary>
        /// Unlike the relative paths above, this default is a complete URL.
        /// </summary>
        private static string _SERVER_UPLOAD_URL = "http://203.0.113.10/servlet/BBTUpload";
        private static string _LOG_OUT_URL = @"http://203.0.113.10/login!logOut.do";
        private static string _SERVER_DEL_MYRES_URL = @"ecp/client/delMyRes";
        private static string _SERVER_FEEDBACK_URL = "ecp/client/feedback";
        private static string _SERVER_QUYU_RES_URL = "ecp/client/quyuRes";
        private static string _SERVER_ADD_MYRES_URL = "ecp/client/addMyRes";
        private static string _SERVER_GET_CLASS_RES = "ecp/client/getRes4ClassCircle";
        private static string _SERVER_UPDATE_STATISTICAL = "http://203.0.113.10:8081/ecp/update_statistical";
        private static string _SERVER_SCHOOL_GRADE_CLASS = "http://203.0.113.20/treadstone-ifc/school/school_grade_class_tree";
        private static string _SERVER_USER_LOGIN = "http://203.0.113.20/treadstone-ifc/certification/login";
        private static string _SERVER_USER_INFO = "http://203.0.113.20/treadstone-ifc/teacher/teacher_info";
        private static string _SERVER_TEACHER_LIST_INFO = "http://203.0.113.20/treadstone-ifc/teacher/teacher_list_info";
        private static string _GET_AREA_TREE_URL = "http://203.0.113.20/treadstone-ifc/sys/area_info";
        private static string _SERVER_KTHD_ADD_CLASS_URL = "http://service.example:8081/ecp/bbt/addClassCircle";
        private static string _SERVER_KTHD_GET_STUDENT_URL = "http://service.example:8081/ecp/bbt/getExamStudent";
        private static string _SERVER_KTHD_GET_BIND_DEV_URL = "http://service.example:8081/ecp/bbt/addDeviceStu";
        private static string _SERVER_KTHD_DEL_STUDENT_URL = "http://service.example:8081/ecp/bbt/delClassCircleStu";
        private static string _SERVER_KTHD_DEL_DEV_URL = "http://service.example:8081/ecp/bbt/delDeviceStu";
        private static string _SERVER_CLIENT_LOGIN_LOG_URL = "http://service.example:8081/ecp/bbt/clientLoginLog";
        private static string _SERVER_CLIENT_INSTALL_LOG_URL = "http://service.example:8081/ecp/bbt/installLog";
        private static string _SERVER_BBR_TEACH_LONGER_URL = "http://service.example:8081/ecp/bbt/saveTeachLonger";
        private static string _SERVER_BBT_SINGLE_LOGIN = "http://service.example:8081/ecp/bbt/single-add";
        /// <summary>
        /// This one is a public field with no property wrapper, but it is read and written the same
        /// way as the properties.
        /// </summary>
        public static string SERVER_BBT_SINGLE_GET = "http://service.example:8081/ecp/bbt/single-get";
        private static string _SERVER_KTHD_GET_CLASS_URL = "http://service.example:8081/ecp/bbt/getClassCircle";
        /// <summary>
        /// postError falls back to the same endpoint when this is set to an empty string.
        /// </summary>
        private static string _SERVER_ERROR_URL = "http://service.example:8081/ecp/bbt/exception";
        private static string _SERVER_KTHD_SUTDENT_URL = "http://service.example:8081/ecp/bbt/getStuUseCode";
        private static string _SERVER_VEDIO_CODECS = "http://service.example/bbtclient/bbtupdate/codecs";
        private static string _SERVER_SHARE_RES_2 = "http://portal.example/teaSpaceInter/resourceShare/recommend";
        private static string _SERVER_GET_CLASS_RES_2 = "http://portal.example/teaSpaceInter/guid/bbtClassResInfo";
        private static string _SERVER_Function_Statistics = "http://portal.example/teaSpaceInter/userLog/userLogOperate";
        private static string _KTHD_XT_LIST_URL = "http://portal.example/teaSpaceInter/exer/examList";
        private static string _KTHD_DETAIL_URL = "http://portal.example/teaSpaceInter/exer/exerList";
        private static string _KTHD_SUBMIT_URL = "http://portal.example/teaSpaceInter/exer/saveExerInfo";
        private static string _SERVER_Online_SeeUserService = "http://203.0.113.30:8081/ecp/bbt/onlineSeeUserService";
        private static string _SERVER_UPLOAD_FTP_PATH = "203.0.113.30:21";
        private static string _SERVER_UPLOAD_FTP_USER = "<FTP_USER>";
        private static string _SERVER_UPLOAD_FTP_PASSWORD = "<FTP_PASSWORD>";
        /// <summary>
        /// The field is set once, when the class is first initialized, in yyyyMMddHHmm form (twelve
        /// digits, down to the minute). It keeps that value unless a setter replaces it.
        /// </summary>
        private static string _SYSTEM_RUN_TIME = DateTime.Now.ToString("yyyyMMddHHmm");
        private static string _weike_res_sync = "http://203.0.113.10:8081/ecp/client/weike_res_sync";
    }
}
