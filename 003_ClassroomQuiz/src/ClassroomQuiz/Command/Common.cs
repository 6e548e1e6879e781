/*
 * Talks to a school server over HTTP. It fetches a class roster, fetches exam header records,
 * fetches per-student results and sorts them into lists, and submits an exam with one detail
 * record per student. Responses are parsed as JSON with Newtonsoft, and every failure is written
 * to a log file named after the current date. The three static student lists are shared state.
 * Get_CardID fills card numbers from CommonClass.StudentList, while Get_StudentModel writes its
 * results into ShowExamModel's lists. Submit_Quiz posts the header first and posts the details
 * only after the server accepts it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using banbantong;
using banbantong.Settings;
using ErrorLog;
using banbantong.Utils;
using Newtonsoft.Json.Linq;

namespace ClassroomQuiz.Command
{
    /// <summary>
    /// Static holder of the current exam and the student lists, plus the server calls that read and
    /// write them; every member is static, so all callers share one copy of this state.
    /// </summary>
    public static class CommonClass
    {
        /// <summary>
        /// Each list starts empty rather than null, so callers can enumerate before anything is
        /// loaded; the setters replace the list object rather than copying into it.
        /// </summary>
        private static List<StudentModel> _QuizStudent = new List<StudentModel>();
        private static List<StudentModel> _StudentList = new List<StudentModel>();
        private static List<StudentModel> _NoStudentList = new List<StudentModel>();

        /// <summary>
        /// Current exam shared across the application; it starts null until something assigns it.
        /// </summary>
        private static ExamMainModel _examMainModel;
        public static ExamMainModel examMainModel
        {
            get { return _examMainModel; }
            set { _examMainModel = value; }
        }
        /// <summary>
        /// 参加答题的学生
        /// </summary>
        public static List<StudentModel> QuizStudent
        {
            get
            {
                return _QuizStudent;
            }
            set
            {
                _QuizStudent = value;
            }
        }
        /// <summary>
        /// Besides being read by other code, this list is searched by Get_CardID and is the list
        /// Submit_Quiz sends as per-student details.
        /// </summary>
        public static List<StudentModel> StudentList
        {
            get
            {
                return _StudentList;
            }
            set
            {
                _StudentList = value;
            }
        }
        public static List<StudentModel> NoStudentList 
        {
            get
            {
                return _NoStudentList;
            }
            set
            {
                _NoStudentList = value;
            }
        }
        /// <summary>
        /// Loads the roster of one class. A bare "01" reply makes this return null, while a non-"0"
        /// status or any exception returns the empty or partly filled list, so callers must handle
        /// both null and empty.
        /// </summary>
        public static List<StudentModel> Get_Student(string classID)
        {
            List<StudentModel> sList = new List<StudentModel>();
            try
            {
                // A SortedDictionary keeps the keys in ordinal order, so the signature is computed
                // over the parameters in a fixed order.
                SortedDictionary<string, string> sortedDictionary = new SortedDictionary<string, string>();
                sortedDictionary.Add("appId", BBTPublic.APPID);
                sortedDictionary.Add("type", "student");
                sortedDictionary.Add("parentCode", classID);

                String sign = open189_sign.v1.Utility.DoSignature(sortedDictionary, BBTPublic.appSecret);

                ServerHelper sh = new ServerHelper();
                // The parameters go into the query string of the roster address, with an otherwise
                // empty POST.
                string postData = "?appId=" + BBTPublic.APPID;
                postData += "&type=student";
                postData += "&parentCode=" + classID;

                string result = sh.PostData(ServerConfig.SERVER_SCHOOL_GRADE_CLASS + postData);
                if (result == "01")
                {
                    return null;
                }
                JObject resultObject = JObject.Parse(result);
                string status = resultObject["status"].ToString();
                // Only status "0" is treated as success; any other status returns an empty list
                // without logging.
                if ("0".Equals(status.Trim()))
                {
                    JArray extraInfo = (JArray)resultObject["extraInfo"];
                    foreach (JObject item in extraInfo)
                    {
                        StudentModel node = new StudentModel();
                        // Each missing JSON field becomes an empty string rather than null,
                        // because the JObject indexer returns null for absent keys.
                        node.cardId = item["iCCard"] == null ? "" : item["iCCard"].ToString();
                        if (!string.IsNullOrEmpty(node.cardId))
                        {
                            try
                            {
                                // The card number is read as hexadecimal and stored in decimal, so
                                // "1A" becomes "26". If parsing fails, for example because the
                                // value is not valid hex or is too large for a long, the original
                                // text is kept.
                                node.cardId = Convert.ToInt64(node.cardId, 16).ToString();
                            }
                            catch
                            { }
                        }
                        // The class id comes from the argument, not from the response, so every
                        // node carries the id that was requested.
                        node.classId = classID;
                        node.inSchoolYear = item["inSchoolYear"] == null ? "" : item["inSchoolYear"].ToString();
                        node.schoolId = item["schoolId"] == null ? "" : item["schoolId"].ToString();
                        node.studengId = item["userId"] == null ? "" : item["userId"].ToString();
                        node.studentName = item["userName"] == null ? "" : item["userName"].ToString();
                        node.studentNumber = item["studentNumber"] == null ? "" : item["studentNumber"].ToString();
                        node.studyingWays = item["studyingWays"] == null ? "" : item["studyingWays"].ToString();
                        node.userAccount = item["userAccount"] == null ? "" : item["userAccount"].ToString();
                        sList.Add(node);
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs are grouped by day: the log name is today's date in yyyy-MM-dd form.
                LogText log = new LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                log.ErrWriter(ex);
            }
            return sList; 
        }
        /// <summary>
        /// 通过试卷Id获取到试卷的参考信息
        /// </summary>
        /// <param name="examModel"></param>
        /// <returns></returns>
        public static List<ExamMainModel> Get_ExamMain(ExamMainModel examModel)
        {
            // Returns the exam header records for the given teacher account and article within the
            // configured class. It always returns a list, which is empty when the call fails.
            List<ExamMainModel> rModel = new List<ExamMainModel>();
            try
            {
                StringBuilder sb = new StringBuilder();
                // The form body is plain concatenation in key=value&key=value form; the class id
                // comes from bbtConfig, not from the passed model.
                sb.Append("userAccount=" + examModel.userAccount);
                sb.Append("&articleId=" + examModel.articleId);
                sb.Append("&classId=" + bbtConfig.classId);

                ServerHelper sh = new ServerHelper();
                string result = sh.PostData_test("http://" + HostInfo.HostAddress + ":8090/bbtClientInter/exammain/selectExammain",sb.ToString());
                // Null, empty, "01", "-1" and "ng" are all treated as "no usable reply": the
                // result is logged and an empty list is returned.
                if (result == null || result == "01" || result == "-1" || result == "ng" || result == "")
                {
                    LogText log = new LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                    log.ErrWriter("提交答题结果失败：服务器网络不通");
                }
                else
                {
                    JObject resultObject = JObject.Parse(result);
                    string code = resultObject["code"].ToString();
                    // A code other than "200" returns an empty list without logging.
                    if (code == "200")
                    {
                        JArray extraInfo = (JArray)resultObject["result"];
                        foreach (JObject item in extraInfo)
                        {
                            ExamMainModel node = new ExamMainModel();
                            // Unlike Get_Student, these fields are read without null checks. A
                            // missing key makes ToString throw, and the catch below then returns
                            // only the records added before that item.
                            node.articleId = item["articleId"].ToString();
                            node.articleName = item["articleName"].ToString();
                            node.classId = item["classId"].ToString();
                            node.className = item["className"].ToString();
                            node.courseId = item["courseId"].ToString();
                            node.courseName = item["courseName"].ToString();
                            node.examFrom = item["examFrom"].ToString();
                            node.examName = item["examName"].ToString();
                            node.userAccount = item["userAccount"].ToString();
                            node.userName = item["userName"].ToString();
                            node.startTime = item["startTime"].ToString();
                            node.endTime = item["endTime"].ToString();
                            node.examId = item["examId"].ToString();
                            rModel.Add(node);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogText log = new LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                log.ErrWriter(ex);
            }
            return rModel; 
        }
        /// <summary>
        /// 取得成绩列表
        /// </summary>
        /// <param name="examId"></param>
        /// <returns></returns>
        public static bool Get_StudentModel(string examId)
        {
            // Results are not collected here; they go straight into ShowExamModel's lists.
            List<StudentModel> sList = new List<StudentModel>();
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("examId=" + examId);

                ServerHelper sh = new ServerHelper();
                string result = sh.PostData_test("http://" + HostInfo.HostAddress + ":8090/bbtClientInter/examdetail/selectExamdetail", sb.ToString());
                if (result == null || result == "01" || result == "-1" || result == "ng" || result == "")
                {
                    LogText log = new LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                    log.ErrWriter("提交答题结果失败：服务器网络不通");
                    return false;
                }
                else
                {
                    JObject resultObject = JObject.Parse(result);
                    string code = resultObject["code"].ToString();
                    if (code == "200")
                    {
                        // The three lists are cleared only after a successful code, so a failed
                        // request leaves the last good results in place.
                        ShowExamModel.StudentList.Clear();
                        ShowExamModel.QuizStudent.Clear();
                        ShowExamModel.NoStudentList.Clear();

                        JArray extraInfo = (JArray)resultObject["result"];
                        foreach (JObject item in extraInfo)
                        {
                            StudentModel node = new StudentModel();
                            node.examId = item["examId"] == null ? "" : item["examId"].ToString();
                            node.studengId = item["studentId"] == null ? "" : item["studentId"].ToString();
                            node.studentName = item["studentName"] == null ? "" : item["studentName"].ToString();
                            node.IsProper = item["IsProper"] == null ? "" : item["IsProper"].ToString();
                            node.examValue = item["examValue"] == null ? "" : item["examValue"].ToString();
                            node.startTime = item["startTime"] == null ? "" : item["startTime"].ToString();
                            node.endTime = item["endTime"] == null ? "" : item["endTime"].ToString();
                            // The card number is not in this response. It is looked up by student
                            // id in CommonClass.StudentList, so that list must already hold the
                            // roster, or every cardId here stays empty.
                            node.cardId = Get_CardID(node.studengId);
                            ShowExamModel.StudentList.Add(node);
                            // An empty examValue marks a student who has not answered. For
                            // example, values "A", "" and "B" give three entries in StudentList,
                            // two in QuizStudent and one in NoStudentList.
                            if (node.examValue == "")
                            {
                                ShowExamModel.NoStudentList.Add(node);
                            }
                            else
                            {
                                ShowExamModel.QuizStudent.Add(node);
                            }
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                LogText log = new LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                log.ErrWriter(ex);
                return false;
            }
            return true; 
        }
        /// <summary>
        /// Linear search of CommonClass.StudentList that returns the trimmed card number of the
        /// first student whose trimmed id equals studentID. It returns an empty string when there
        /// is no match or the list is empty. Only the stored id is trimmed, so studentID must
        /// already be trimmed to match.
        /// </summary>
        private static string Get_CardID(string studentID)
        {
            string rValue = "";
            foreach (StudentModel sm in StudentList)
            {
                if (sm.studengId.ToString().Trim() == studentID)
                {
                    rValue = sm.cardId.ToString().Trim();
                    break;
                }
            }
            return rValue;
        }
        /// <summary>
        /// 提交试卷
        /// </summary>
        /// <param name="examModel"></param>
        /// <returns></returns>
        public static bool Submit_Quiz(ExamMainModel examModel)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("examContent=" + examModel.examContent);
                sb.Append("&examFrom=" + examModel.examFrom);
                sb.Append("&examId=" + examModel.examId);
                sb.Append("&examName=" + examModel.examName);
                sb.Append("&examType=" + examModel.examType);
                sb.Append("&examValue=" + examModel.examValue);
                sb.Append("&startTime=" + examModel.startTime);
                sb.Append("&userAccount=" + examModel.userAccount);
                sb.Append("&userName=" + examModel.userName);
                sb.Append("&articleId=" + examModel.articleId);
                sb.Append("&articleName=" + examModel.articleName);
                // Class id and name come from bbtConfig, so they override whatever classId and
                // className the model holds.
                sb.Append("&classId=" + bbtConfig.classId);
                sb.Append("&className=" + bbtConfig.className);
                sb.Append("&courseId=" + examModel.courseId);
                sb.Append("&courseName=" + examModel.courseName);
                sb.Append("&endTime=" + examModel.endTime);

                ServerHelper sh = new ServerHelper();
                string result = sh.PostData_test("http://" + HostInfo.HostAddress + ":8090/bbtClientInter/exammain/addExammain", sb.ToString());
                if (result == null || result == "01" || result == "-1" || result == "ng" || result == "")
                {
                    LogText log = new LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                    log.ErrWriter("提交答题结果失败：服务器网络不通");
                    return false;
                }
                else
                {
                    JObject resultObject = JObject.Parse(result);
                    string code = resultObject["code"].ToString();
                    // A code other than "200" logs the server's msg field and returns false, and
                    // no details are sent.
                    if (code != "200")
                    {
                        LogText log = new LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                        log.ErrWriter("提交答题结果失败：" + resultObject["msg"].ToString());
                        return false;
                    }
                    else
                    {
                        // The details sent are CommonClass.StudentList, not examModel.StudentList,
                        // so that static list must hold the answers for this exam before the call.
                        if (!Submit_QuizDetail(StudentList))
                        {
                            return false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogText log = new LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                log.ErrWriter(ex);
                return false;
            }
            return true;
        }
        /// <summary>
        /// 提交试卷明细
        /// </summary>
        /// <param name="detailList"></param>
        /// <returns></returns>
        public static bool Submit_QuizDetail(List<StudentModel> detailList)
        {
            bool allOk = true;
            try
            {
                foreach (StudentModel detailItem in detailList)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append("examId=" + detailItem.examId);
                    sb.Append("&studentId=" + detailItem.studengId);
                    sb.Append("&studentName=" + detailItem.studentName);
                    sb.Append("&examValue=" + detailItem.examValue);
                    sb.Append("&IsProper=" + detailItem.IsProper);
                    sb.Append("&startTime=" + detailItem.startTime);
                    sb.Append("&endTime=" + detailItem.endTime);

                    ServerHelper sh = new ServerHelper();
                    string result = sh.PostData_test("http://" + HostInfo.HostAddress + ":8090/bbtClientInter/examdetail/addExamdetail", sb.ToString());
                    if (result == null || result == "01" || result == "-1" || result == "ng" || result == "")
                    {
                        LogText log = new LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                        log.ErrWriter("提交答题结果失败：服务器网络不通");
                        allOk = false;
                        // The reply is not parsed after a failure sentinel, because JSON parsing
                        // of such text would throw and abort the remaining students.
                        continue;
                    }
                    JObject resultObject = JObject.Parse(result);
                    string code = resultObject["code"].ToString();
                    if (code != "200")
                    {
                        LogText log = new LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                        log.ErrWriter("提交" + detailItem.studentName + "的答题结果失败：" + resultObject["msg"].ToString());
                        allOk = false;
                    }
                }
            }
            catch (Exception ex)
            {
                LogText log = new LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                log.ErrWriter(ex);
                return false;
            }
            return allOk;
        }

        /// <summary>
        /// Returns the last student in stuList whose cardId equals cardId, because the loop has no
        /// break. When none matches it returns a new empty StudentModel, never null.
        /// </summary>
        private static StudentModel getStudent(List<StudentModel> stuList,string cardId)
        {
            StudentModel sm = new StudentModel();
            foreach (StudentModel sItem in stuList)
            {
                if (sItem.cardId.Equals(cardId))
                {
                    sm = sItem;
                }
            }
            return sm;
        }
    }
    /// <summary>
    /// Exam header record. Every string property starts as an empty string, so reading or
    /// concatenating one never yields null unless null is assigned.
    /// </summary>
    [Serializable]
    public class ExamMainModel
    {
        /// <summary>
        /// Deep copy made by a JSON round trip. The copy gets its own StudentList holding new
        /// StudentModel objects, so edits to the clone do not reach the original.
        /// </summary>
        public ExamMainModel Clone()
        {
            string json = Newtonsoft.Json.JsonConvert.SerializeObject(this);
            return Newtonsoft.Json.JsonConvert.DeserializeObject<ExamMainModel>(json);
        }
        private string _examId="";
        public string examId
        {
            get
            {
                return _examId;
            }
            set
            {
                _examId = value;
            }
        }
        private string _examContent = "";
        public string examContent
        {
            get
            {
                return _examContent;
            }
            set
            {
                _examContent = value;
            }
        }
        private string _examName = "";
        public string examName
        {
            get
            {
                return _examName;
            }
            set
            {
                _examName = value;
            }
        }
        private string _examType = "";
        public string examType
        {
            get
            {
                return _examType;
            }
            set
            {
                _examType = value;
            }
        }
        private string _examFrom = "";
        public string examFrom
        {
            get
            {
                return _examFrom;
            }
            set
            {
                _examFrom = value;
            }
        }
        private string _examValue = "";
        public string examValue
        {
            get
            {
                return _examValue;
            }
            set
            {
                _examValue = value;
            }
        }
        private string _userAccount = "";
        public string userAccount
        {
            get
            {
                return _userAccount;
            }
            set
            {
                _userAccount = value;
            }
        }
        private string _userName = "";
        public string userName
        {
            get
            {
                return _userName;
            }
            set
            {
                _userName = value;
            }
        }
        private string _courseId = "";
        public string courseId
        {
            get
            {
                return _courseId;
            }
            set
            {
                _courseId = value;
            }
        }
        private string _courseName = "";
        public string courseName
        {
            get
            {
                return _courseName;
            }
            set
            {
                _courseName = value;
            }
        }
        private string _articleId = "";
        public string articleId
        {
            get
            {
                return _articleId;
            }
            set
            {
                _articleId = value;
            }
        }
        private string _articleName = "";
        public string articleName
        {
            get
            {
                return _articleName;
            }
            set
            {
                _articleName = value;
            }
        }
        private string _classId = "";
        public string classId
        {
            get
            {
                return _classId;
            }
            set
            {
                _classId = value;
            }
        }
        private string _className = "";
        public string className
        {
            get
            {
                return _className;
            }
            set
            {
                _className = value;
            }
        }
        private string _startTime = "";
        public string startTime
        {
            get
            {
                return _startTime;
            }
            set
            {
                _startTime = value;
            }
        }
        private string _endTime = "";
        public string endTime
        {
            get
            {
                return _endTime;
            }
            set
            {
                _endTime = value;
            }
        }

        /// <summary>
        /// Students attached to this exam; it starts as an empty list.
        /// </summary>
        private List<StudentModel> _StudentList = new List<StudentModel>();
        public List<StudentModel> StudentList
        {
            set
            {
                this._StudentList = value;
            }
            get
            {
                return this._StudentList;
            }
        }
    }
    /// <summary>
    /// One student, used both for roster data from Get_Student and for per-exam results from
    /// Get_StudentModel. Which fields are filled depends on which call produced it.
    /// </summary>
    [Serializable]
    public class StudentModel
    {
        /// <summary>
        /// The first fields here (id aside) start as null, unlike the later string fields, which
        /// start empty; code that calls methods on studengId or cardId relies on them having been
        /// set.
        /// </summary>
        private int _id;
        private string _studengId;
        private string _studentName;
        private string _classId;
        private string _cardId;
        private string _studentNumber = "";
        private string _schoolId = "";
        private string _inSchoolYear = "";
        private string _studyingWays = "";
        private string _userAccount = "";

        private string _examId = "";

        private string _examValue = "";
        private string _IsProper = "";
        private string _startTime = "";
        private string _endTime = "";

        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        public string studengId
        {
            get { return _studengId; }
            set { _studengId = value; }
        }
        public string studentName
        {
            get { return _studentName; }
            set { _studentName = value; }
        }
        public string classId
        {
            get { return _classId; }
            set { _classId = value; }
        }
        public string cardId
        {
            get { return _cardId; }
            set { _cardId = value; }
        }
        public string studentNumber
        {
            get { return _studentNumber; }
            set { _studentNumber = value; }
        }
        public string schoolId
        {
            get { return _schoolId; }
            set { _schoolId = value; }
        }
        public string inSchoolYear
        {
            get { return _inSchoolYear; }
            set { _inSchoolYear = value; }
        }
        public string studyingWays
        {
            get { return _studyingWays; }
            set { _studyingWays = value; }
        }
        public string userAccount
        {
            get { return _userAccount; }
            set { _userAccount = value; }
        }
        public string examId
        {
            get { return _examId; }
            set { _examId = value; }
        }
        public string examValue
        {
            get { return _examValue; }
            set { _examValue = value; }
        }
        public string IsProper
        {
            get { return _IsProper; }
            set { _IsProper = value; }
        }
        public string startTime
        {
            get { return _startTime; }
            set { _startTime = value; }
        }
        public string endTime
        {
            get { return _endTime; }
            set { _endTime = value; }
        }
    }
}
