/*
 * Holds the client's service endpoint strings as static fields. Many values are bare segments with
 * no scheme or host, so whatever uses them must supply a base. Others are absolute URLs on fixed
 * hosts. A few are built from HostInfo when the class is first used. Apart from the const
 * SERVER_ERROR_URL, all are mutable statics that any code in the assembly can reassign at run
 * time.
 */
using banbantong.Utils;

namespace banbantong
{
    /// <summary>
    /// Internal and never instantiated; every member is static.
    /// </summary>
    class ServerConfig_
    {
        /// <summary>
        /// Concatenated once in the static initializer, so a later change to HostInfo.ApiHost does
        /// not update it.
        /// </summary>
        public static string SERVER_BASE_URL = HostInfo.ApiHost + "ecp/client/";
        public static string SERVER_LOGIN_URL = "clientLogin";
        public static string SERVER_EDUCONFLIST_URL = "eduConfList";

        public static string SERVER_GETCOURSETREE_URL = "getCourseTree";
        public static string SERVER_GET_TEACHING_RES_URL = "getTeachingRes";
        public static string SERVER_GET_MY_RES_URL = "getMyRes";
        public static string SERVER_GET_SSX_URL = "getAddress";
        public static string SERVER_SAVE_COURSE_URL = "saveSetCourse";
        public static string SERVER_SAVE_COURSE_LIST = "saveSetCourseList";
        public static string SERVER_SET_COURSE_URL = "setCourse";
        public static string SERVER_2WM_LOGIN = "clientQrLogin";

        public static string SERVER_DEL_EDUCONFLIST_URL = "delEduConfList";
        public static string SERVER_SAVE_TEACH_LONGER = "saveTeachLonger";
        public static string SERVER_CHECK_ACTIVATE_STATUS_URL = "checkactivate";
        public static string SERVER_MY_FAV_URL = "myFav";
        /// <summary>
        /// Uses ResHost, not ApiHost, and is also fixed at static initialization.
        /// </summary>
        public static string SERVER_UPLOAD_URL = HostInfo.ResHost+"servlet/BBTUpload";
        /// <summary>
        /// Absolute, on a fixed host, and independent of HostInfo.
        /// </summary>
        public static string LOG_OUT_URL = "http://www.classroom.example/login!logOut.do";
        public static string SERVER_DEL_MYRES_URL = "delMyRes";
        public static string SERVER_FEEDBACK_URL = "feedback";
        public static string SERVER_QUYU_RES_URL = "quyuRes";
        public static string SERVER_ADD_MYRES_URL = "addMyRes";
        public static string SERVER_GET_CLASS_RES = "getRes4ClassCircle";
        /// <summary>
        /// A full URL under ApiHost, outside the client/ path that SERVER_BASE_URL ends with.
        /// </summary>
        public static string SERVER_UPDATE_STATISTICAL = HostInfo.ApiHost + "ecp/update_statistical";
        /// <summary>
        /// Private base for the treadstone-ifc endpoints below. Static initializers run in textual
        /// order, so it must stay above them. Otherwise they would be built from null; for example,
        /// SERVER_USER_LOGIN would become just "/treadstone-ifc/certification/login".
        /// </summary>
        private static string SERVER_USER_URL = "http://203.0.113.10";
        /// <summary>
        /// A const, so its value is compiled into each caller and cannot be reassigned like the
        /// other fields.
        /// </summary>
        public const string SERVER_ERROR_URL = "http://bbt.classroom.example:8081/ecp/bbt/exception";
        public static string SERVER_SCHOOL_GRADE_CLASS = SERVER_USER_URL + "/treadstone-ifc/school/school_grade_class_tree";
        public static string SERVER_USER_LOGIN = SERVER_USER_URL + "/treadstone-ifc/certification/login";
        public static string SERVER_USER_INFO = SERVER_USER_URL + "/treadstone-ifc/teacher/teacher_info";
        public static string SERVER_TEACHER_LIST_INFO = SERVER_USER_URL + "/treadstone-ifc/teacher/teacher_list_info";
        public static string GET_AREA_TREE_URL = SERVER_USER_URL + "/treadstone-ifc/sys/area_info";

        #region 욱瘻북炬

        /// <summary>
        /// Absolute endpoints on port 8081 of a fixed host, not derived from HostInfo.
        /// </summary>
        public static string SERVER_KTHD_ADD_CLASS_URL = "http://bbt.classroom.example:8081/ecp/bbt/addClassCircle";

        public static string SERVER_KTHD_GET_STUDENT_URL = "http://bbt.classroom.example:8081/ecp/bbt/getExamStudent";
        public static string SERVER_KTHD_GET_BIND_DEV_URL = "http://bbt.classroom.example:8081/ecp/bbt/addDeviceStu";
        public static string SERVER_KTHD_DEL_STUDENT_URL = "http://bbt.classroom.example:8081/ecp/bbt/delClassCircleStu";
        public static string SERVER_KTHD_DEL_DEV_URL = "http://bbt.classroom.example:8081/ecp/bbt/delDeviceStu";
        public static string SERVER_CLIENT_LOGIN_LOG_URL = "http://bbt.classroom.example:8081/ecp/bbt/clientLoginLog";
        public static string SERVER_CLIENT_INSTALL_LOG_URL = "http://bbt.classroom.example:8081/ecp/bbt/installLog";

        /// <summary>
        /// Same final segment as SERVER_SAVE_TEACH_LONGER, but given as a full URL on the fixed
        /// host.
        /// </summary>
        public static string SERVER_BBR_TEACH_LONGER_URL = "http://bbt.classroom.example:8081/ecp/bbt/saveTeachLonger";

        public static string SERVER_BBT_SINGLE_LOGIN = "http://bbt.classroom.example:8081/ecp/bbt/single-add";
        public static string SERVER_BBT_SINGLE_GET = "http://bbt.classroom.example:8081/ecp/bbt/single-get";
        public static string SERVER_KTHD_GET_CLASS_URL = "http://bbt.classroom.example:8081/ecp/bbt/getClassCircle";
        public static string SERVER_KTHD_SUTDENT_URL = "http://bbt.classroom.example:8081/ecp/bbt/getStuUseCode";

        #endregion

        #region 柬틱륌퇼뷸

        public static string SERVER_VEDIO_CODECS = "http://bbt.classroom.example/bbtclient/bbtupdate/codecs";

        #endregion


        /// <summary>
        /// Endpoints under teaSpaceInter on a second fixed host.
        /// </summary>
        public static string SERVER_SHARE_RES_2 = "http://203.0.113.20/teaSpaceInter/resourceShare/recommend";
        public static string SERVER_GET_CLASS_RES_2 = "http://203.0.113.20/teaSpaceInter/guid/bbtClassResInfo";
        public static string SERVER_Function_Statistics = "http://203.0.113.20/teaSpaceInter/userLog/userLogOperate";
        public static string KTHD_XT_LIST_URL = "http://203.0.113.20/teaSpaceInter/exer/examList";
		 public static string KTHD_DETAIL_URL = "http://203.0.113.20/teaSpaceInter/exer/exerList";
        public static string KTHD_SUBMIT_URL = "http://203.0.113.20/teaSpaceInter/exer/saveExerInfo";
        /// <summary>
        /// A third fixed host, again on port 8081.
        /// </summary>
        public static string SERVER_Online_SeeUserService = "http://203.0.113.30:8081/ecp/bbt/onlineSeeUserService";
    }
}
