/*
 * Wraps the platform's HTTP endpoints for the client. Each request method builds a query string
 * from BBTPublic and UserAuth values, posts it with ServerHelper.PostData to a URL held in
 * ServerConfig, and parses the JSON reply, where a status of "0" means success. The reply text
 * "01" is treated as a lost connection and shows a non-modal FrmOkTip popup. Get_ServerConfig
 * fills ServerConfig from an XML file, and Get_LoginInfo fills the static LoginInfo state,
 * including a sorted, de-duplicated class list built through Get_Data. Exceptions are written to a
 * per-day ErrorLog.LogText file, and callers get an empty result or false.
 */
using banbantong.DAL;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Web;

namespace banbantong
{
    public static class PublicClass
    {
        /// <summary>
        /// 年级班级树
        /// </summary>
        /// <param name="classID"></param>
        /// <param name="strGetType"></param>
        /// <returns></returns>
        public static JArray Get_School_Grade_Class_Tree(string classID, string strGetType)
        {
            // Starts empty, so a lost connection, a non-zero status or a caught exception all
            // return an empty array.
            JArray arr = new JArray();
            try
            {
                string content = open189_sign.v1.Utility.DoSignature(new SortedDictionary<string, string>()
                {
                    { "appId",BBTPublic.APPID},
                 { "type",strGetType},
                 {"parentCode",classID}
                }, BBTPublic.appSecret);

                ServerHelper sendHelp = new ServerHelper();

                string parm = "?appId=" + BBTPublic.APPID;
                parm = parm + "&type=" + strGetType;
                parm = parm + "&parentCode=" + classID;

                string strRes = sendHelp.PostData(ServerConfig.SERVER_SCHOOL_GRADE_CLASS + parm);
                // The popup is shown with Show rather than ShowDialog, so the method returns at
                // once with the empty array.
                if (strRes == "01")//网络连接不畅
                {
                    FrmOkTip frmTip = new FrmOkTip();
                    frmTip.label1.Text = "网络连接不畅，请稍后再试";
                    frmTip.Show();
                }
                else
                {
                    JObject jRes = JObject.Parse(strRes);

                    string code = jRes["status"].ToString();
                    // The status is trimmed before the comparison, so " 0" also counts as success.
                    // Any other status leaves the result empty and shows no message.
                    if ("0".Equals(code.Trim()))
                    {
                        // The extraInfo array is returned as it stands, so its element shape
                        // depends on the type that was requested.
                        arr = (JArray)jRes["extraInfo"];
                    }
                }

            }
            catch (Exception e)
            {
                // The log is named by the current day, so all failures from one day go to one
                // file.
                ErrorLog.LogText lt = new ErrorLog.LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                lt.LogWriter(e.Message + "\r\n" + e.StackTrace, true);
            }
            return arr;
        }

        /// <summary>
        /// 班级学生列表
        /// </summary>
        /// <param name="classID"></param>
        /// <returns></returns>
        public static List<Student> Get_Student(string classID)
        {
            List<Student> lst = new List<Student>();
            try
            {
                string content = open189_sign.v1.Utility.DoSignature(new SortedDictionary<string, string>()
                {
                    { "appId",BBTPublic.APPID},
                 { "type","student"},
                 {"parentCode",classID}
                }, BBTPublic.appSecret);

                ServerHelper sendHelp = new ServerHelper();

                string parm = "?appId=" + BBTPublic.APPID;
                parm = parm + "&type=student";
                parm = parm + "&parentCode=" + classID;

                string strRes = sendHelp.PostData(ServerConfig.SERVER_SCHOOL_GRADE_CLASS + parm);
                if (strRes == "01")//网络连接不畅
                {
                    FrmOkTip frmTip = new FrmOkTip();
                    frmTip.label1.Text = "网络连接不畅，请稍后再试";
                    frmTip.Show();
                }
                else
                {
                    JObject jRes = JObject.Parse(strRes);

                    string code = jRes["status"].ToString();
                    if ("0".Equals(code.Trim()))
                    {
                        // Each element becomes one Student. Any missing field becomes "" instead
                        // of throwing.
                        JArray arr = (JArray)jRes["extraInfo"];

                        foreach (JObject jObj in arr)
                        {
                            Student stu = new Student();
                            stu.cardId = jObj["iCCard"] != null ? jObj["iCCard"].ToString() : "";
                            // The card number arrives as hexadecimal text and is stored in
                            // decimal: "1A2B" gives 4096 + 2560 + 32 + 11 = 6699. If the text is
                            // not valid hex or does not fit in 64 bits, the empty catch keeps the
                            // original text.
                            if (!string.IsNullOrEmpty(stu.cardId))
                            {
                                try
                                {
                                    stu.cardId = Convert.ToInt64(stu.cardId, 16).ToString();
                                }
                                catch
                                {
                                }
                            }
                            // classId is taken from the argument, not from the reply.
                            stu.classId = classID;
                            stu.inSchoolYear = jObj["inSchoolYear"] != null ? jObj["inSchoolYear"].ToString() : "";
                            stu.schoolId = jObj["schoolId"] != null ? jObj["schoolId"].ToString() : "";
                            stu.studengId = jObj["userId"] != null ? jObj["userId"].ToString() : "";
                            stu.studentName = jObj["userName"] != null ? jObj["userName"].ToString() : "";
                            stu.studentNumber = jObj["studentNumber"] != null ? jObj["studentNumber"].ToString() : "";
                            stu.studyingWays = jObj["studyingWays"] != null ? jObj["studyingWays"].ToString() : "";
                            stu.userAccount = jObj["userAccount"] != null ? jObj["userAccount"].ToString() : "";
                            lst.Add(stu);
                        }
                    }
                }

            }
            catch (Exception e)
            {
                ErrorLog.LogText lt = new ErrorLog.LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                lt.LogWriter(e.Message + "\r\n" + e.StackTrace, true);
            }
            return lst;
        }

        /// <summary>
        /// A process-wide list. The setter replaces the reference, so other holders of the old list
        /// do not see later changes.
        /// </summary>
        private static List<Student> _StudentList = new List<Student>();
        public static List<Student> StudentList
        {
            get { return _StudentList; }
            set { _StudentList = value; }
        }
     

        /// <summary>
        /// 获取教师个人基本信息
        /// </summary>
        /// <returns></returns>
        public static bool Get_LoginInfo()
        {
            // Precondition: the UserAuth fields and LoginInfo.eduConfList must already be filled.
            // Their values are read here, and a missing first eduConfList entry throws into the
            // catch, which returns false.
            try
            {
                SortedDictionary<string, string> paramDic = new SortedDictionary<string, string>();
                paramDic.Add("appId", BBTPublic.APPID);
                paramDic.Add("openId", UserAuth.openId);
                paramDic.Add("token", UserAuth.access_token);
                paramDic.Add("authorCode", UserAuth.authorCode);
                // The signature covers the same four parameters in key order. It is sent
                // URL-encoded as the sign parameter, while the other values are appended as they
                // are.
                string content = open189_sign.v1.Utility.DoSignature(paramDic, BBTPublic.appSecret);
                ServerHelper sendHelp = new ServerHelper();
                string parm = "?appId=" + BBTPublic.APPID;
                parm = parm + "&openId=" + UserAuth.openId;
                parm = parm + "&token=" + UserAuth.access_token;
                parm = parm + "&authorCode=" + UserAuth.authorCode;
                parm = parm + "&sign=" + HttpUtility.UrlEncode(content);
                string strRes = sendHelp.PostData(ServerConfig.SERVER_USER_INFO + parm.ToString());
                // On a lost connection LoginInfo is left untouched and the caller gets false.
                if (strRes == "01")  //网络连接不畅
                {
                    FrmOkTip frmTip = new FrmOkTip();
                    frmTip.label1.Text = "网络连接不畅，获取教师信息失败，请稍后再试";
                    frmTip.Show();
                    return false;
                }
                JObject jRes = JObject.Parse(strRes);

                string code = jRes["status"].ToString();
                if ("0".Equals(code.Trim()))
                {
                    JArray arr = (JArray)jRes["userInfo"];
                    // Only the first userInfo entry is used. A missing or empty array throws and
                    // ends in the catch with false.
                    JObject jInfo = (JObject)arr[0];
                    // UserId is copied from UserAuth, not from the reply.
                    LoginInfo.UserId = UserAuth.UserId;
                    LoginInfo.UserName = jInfo["userName"].ToString();

                    LoginInfo.curNodeIndex = 0;

                    // The first configured textbook entry becomes the current volume, grade and
                    // course. The display strings get a " >" separator, e.g. gradeName "G" and
                    // courseName "C" give "G >C".
                    JArray arr_edu = LoginInfo.eduConfList;
                    LoginInfo.CourseInfo = arr_edu[0] as JObject;
                    LoginInfo.volumeId = arr_edu[0]["volumeId"].ToString();
                    LoginInfo.volumeName = arr_edu[0]["versionName"].ToString() + " >";
                    LoginInfo.gradeAndCourseName = arr_edu[0]["gradeName"].ToString() + " >" + arr_edu[0]["courseName"].ToString();


                    // Province and school come from the first areaInfo entry. Its other fields
                    // feed the user record below.
                    JArray arrayArea = (JArray)jRes["areaInfo"];
                    JObject jArea = (JObject)arrayArea[0];
                    LoginInfo.provinceCode = jArea["provinceCode"].ToString();
                    LoginInfo.schoolId = jArea["schoolId"].ToString();
                    LoginInfo.password = UserAuth.password;
                    LoginInfo.startTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    LoginInfo.gradeId = arr_edu[0]["gradeId"].ToString();
                    LoginInfo.gradeName = arr_edu[0]["gradeName"].ToString();
                    LoginInfo.courseId = arr_edu[0]["courseId"].ToString();
                    LoginInfo.versionId = arr_edu[0]["versionId"].ToString();


                    // Builds the user record kept in LoginInfo.userInfo. Both key and userId are
                    // set to openId, and the keys proviceCode and proviceName are spelled as the
                    // reading side must expect them.
                    Json js = new Json();
                    js.Add("accountType", UserAuth.userType);
                    js.Add("cityCode", jArea["cityCode"].ToString());
                    js.Add("cityName", jArea["cityName"].ToString());
                    js.Add("countryCode", jArea["countryCode"].ToString());
                    js.Add("countryName", jArea["countryName"].ToString());
                    js.Add("custAccount", jArea["schoolAccount"].ToString());
                    js.Add("custId", jArea["schoolId"].ToString());
                    js.Add("custName", jArea["schoolName"].ToString());
                    js.Add("key", UserAuth.openId);
                    js.Add("proviceCode", jArea["provinceCode"].ToString());
                    js.Add("proviceName", jArea["provinceName"].ToString());
                    js.Add("state", "0");
                    js.Add("userAccount", jInfo["userAccount"].ToString());
                    js.Add("userId", UserAuth.openId);
                    js.Add("userName", jInfo["userName"].ToString());
                    js.Add("userPwd", LoginInfo.password);
                    js.Add("userType", UserAuth.userRole);
                    js.Add("teacherNumber", jInfo["teacherNumber"].ToString());
                    js.Add("version", jInfo["version"].ToString());
                    js.Add("species", jInfo["species"].ToString());

                    // The record is turned into a JObject by parsing the text of js.Value.
                    JObject jObjUserInfo = JObject.Parse(js.Value.ToString());
                    LoginInfo.userInfo = jObjUserInfo;

                    //记录数
                    if (jRes["appLimit"] != null && jRes["appLimit"].ToString().Trim() != "")
                    {
                        JArray arr_limit = (JArray)jRes["appLimit"];
                        JObject jInfo_limit = (JObject)arr_limit[0];
                        LoginInfo.RecordLimit = jInfo_limit["attrValue"] != null ? jInfo_limit["attrValue"].ToString() : "";

                    }

                    //班级列表
                    if (jRes["teacherCourseInfo"] != null && jRes["teacherCourseInfo"].ToString() != "")
                    {
                        JArray jArrCalssInfo = (JArray)jRes["teacherCourseInfo"];
                        DataTable dtClass = Get_Data(jArrCalssInfo);


                        if (dtClass != null && dtClass.Rows.Count > 0)
                        {
                            // The empty filter keeps every row, sorted by gradeDictId and then
                            // classCode. Get_Data creates only string columns, so the sort is
                            // textual: "10" comes before "9".
                            DataRow[] rows = dtClass.Select("", "gradeDictId ,classCode ASC ");
                            JArray jArrClassFinal = new JArray();
                            // Numbers the classes 1, 2, 3 in sorted order. Sum and Conn both
                            // receive the same running number.
                            int conn = 1;
                            foreach (DataRow r in rows)
                            {
                                Json jClass = new Json();
                                jClass.Add("ClassCircleId", r["classCode"].ToString());
                                jClass.Add("GradeId", r["gradeDictId"].ToString());
                                jClass.Add("GradeName", r["gradeName"].ToString());
                                jClass.Add("ClassId", r["classId"].ToString());
                                jClass.Add("ClassName", r["className"].ToString());
                                jClass.Add("courseName", r["courseName"].ToString());
                                jClass.Add("courseCode", r["courseCode"].ToString());
                                jClass.Add("Sum", conn);
                                jClass.Add("Conn", conn);
                                jArrClassFinal.Add(jClass.Value);
                                conn++;
                            }
                            LoginInfo.classList = jArrClassFinal;
                        }
                    }

                }
                else
                {
                    // A non-zero status shows the server's ResMsg and returns false. If ResMsg is
                    // absent, the resulting exception goes through the catch below instead.
                    FrmOkTip frmTip = new FrmOkTip();
                    frmTip.label1.Text = jRes["ResMsg"].ToString();
                    frmTip.Show();
                    return false;
                }
            }
            catch (Exception e)
            {
                // LoginInfo fields are assigned one after another, so an exception part way
                // through leaves them partly updated even though false is returned.
                ErrorLog.LogText lt = new ErrorLog.LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                lt.LogWriter(e.Message + "\r\n" + e.StackTrace, true);

                FrmOkTip frmTip = new FrmOkTip();
                frmTip.label1.Text = "获取教师信息失败，请稍后再试";
                frmTip.Show();
                return false;
            }
            return true;

        }

        /// <summary>
        /// 转成Datatable
        /// </summary>
        /// <param name="array2"></param>
        /// <returns></returns>
        static DataTable Get_Data(Newtonsoft.Json.Linq.JArray array2)
        {

            // Every column is created from the first element's property names and holds strings.
            // An empty array gives a table with no columns and no rows.
            DataTable dt = new DataTable();
            // The array is parsed again from its JSON text.
            JArray array = JsonConvert.DeserializeObject(array2.ToString()) as JArray;
            if (array.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                JObject rowtest = array[0] as JObject;
                // Later elements may leave columns as DBNull. A property that the first element
                // lacks makes dr[name] throw, because that column does not exist.
                foreach (JToken col in rowtest.Properties())
                {
                    JToken item = col;
                    string name = ((JProperty)item).Name;
                    sb.Append(name + ",");
                    dt.Columns.Add(name);
                }
                for (int i = 0; i < array.Count; i++)
                {
                    DataRow dr = dt.NewRow();
                    JObject row = array[i] as JObject;
                    foreach (JToken col in row.Properties())
                    {
                        JToken item = col;
                        string name = ((JProperty)item).Name;
                        string value = ((JProperty)item).Value.ToString();
                        dr[name] = value;
                    }
                    //处理班级重复问题
                    string where_xx = "classCode='" + row["classCode"].ToString().Replace("'", "''") + "' ";
                    where_xx += "AND gradeDictId='" + row["gradeDictId"].ToString().Replace("'", "''") + "' ";

                    DataRow[] rows_xx = dt.Select(where_xx);
                    if (!(rows_xx.Length > 0))
                    {
                        dt.Rows.Add(dr);
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// 获取学校教师列表(个人管理)
        /// </summary>
        /// <param name="strSchoolID"></param>
        /// <returns></returns>
        public static JArray Get_Teacher_List(string strSchoolID)
        {
            JArray arr = new JArray();
            try
            {
                // Signed like Get_LoginInfo, with schoolId in place of authorCode.
                SortedDictionary<string, string> paramDic = new SortedDictionary<string, string>();
                paramDic.Add("appId", BBTPublic.APPID);
                paramDic.Add("openId", UserAuth.openId);
                paramDic.Add("schoolId", strSchoolID);
                paramDic.Add("token", UserAuth.access_token);

                string content = open189_sign.v1.Utility.DoSignature(paramDic, BBTPublic.appSecret);

                ServerHelper sendHelp = new ServerHelper();

                string parm = "?appId=" + BBTPublic.APPID;
                parm = parm + "&openId=" + UserAuth.openId;
                parm = parm + "&schoolId=" + strSchoolID;
                parm = parm + "&token=" + UserAuth.access_token;
                parm = parm + "&sign=" + HttpUtility.UrlEncode(content);
                string strRes = sendHelp.PostData(ServerConfig.SERVER_TEACHER_LIST_INFO + parm.ToString());

                if (strRes == "01")//网络连接不畅
                {
                    FrmOkTip frmTip = new FrmOkTip();
                    frmTip.label1.Text = "网络连接不畅，请稍后再试";
                    frmTip.Show();
                }
                else
                {
                    JObject jRes = JObject.Parse(strRes);

                    string code = jRes["status"].ToString();
                    if ("0".Equals(code.Trim()))
                    {
                        // teacherList is returned as it stands.
                        arr = (JArray)jRes["teacherList"];
                    }
                }

            }
            catch (Exception e)
            {
                ErrorLog.LogText lt = new ErrorLog.LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                lt.LogWriter(e.Message + "\r\n" + e.StackTrace, true);
            }
            return arr;
        }

        /// <summary>
        /// Loads the endpoints from ServerConfig.xml beside the program: each element names a
        /// ServerConfig member and holds its value. False when the file cannot be read.
        /// </summary>
        public static bool Get_ServerConfig()
        {
            try
            {
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                doc.Load(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ServerConfig.xml"));
                foreach (System.Xml.XmlElement node in doc.DocumentElement.ChildNodes.OfType<System.Xml.XmlElement>())
                {
                    // A public property of that name is tried first, then a field. Values are set
                    // as trimmed strings, so the member must be static and string-typed. An
                    // element that names neither makes GetField return null, and the exception
                    // returns false with earlier members already set.
                    System.Reflection.PropertyInfo property = typeof(ServerConfig).GetProperty(node.Name);
                    if (property != null)
                    {
                        property.SetValue(null, node.InnerText.Trim(), null);
                    }
                    else
                    {
                        typeof(ServerConfig).GetField(node.Name).SetValue(null, node.InnerText.Trim());
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                ErrorLog.LogText.WriteLog("加载接口地址配置文档失败：" + e.Message);
                return false;
            }
        }

        /// <summary>
        /// 将异常请求重写
        /// </summary>
        /// <param name="errorMsg"></param>
        private static void postError(string errorMsg)
        {
            try
            {
                ServerHelper sendHelp = new ServerHelper();

                Json js = new Json();
                // "hh" is the 12-hour clock, so at 14:05 the hour is written as 02 and morning and
                // afternoon stamps can look alike.
                js.Add("StreamingNo", DateTime.Now.ToString("yyyyMMddhhmmss"));
                js.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));
                Json jesupload = new Json();
                // Every '&' is removed from the message. The client version is appended, or ""
                // when it is null.
                string str_error = errorMsg.Replace("&", "");
                str_error += "版本号：" + (BBTPublic.bbtVersion == null ? "" : BBTPublic.bbtVersion);
                jesupload.Add("exception", str_error);
                jesupload.Add("userExtra", "bbtsoft");
                jesupload.Add("userAccount", "bbt_PublicClass");
                js.Add("Params", jesupload);

                string result = "";
                // An empty SERVER_ERROR_URL makes the report go to a built-in fallback endpoint.
                if (ServerConfig.SERVER_ERROR_URL == "")
                {
                    result = sendHelp.PostData("http://reports.example:8081/ecp/bbt/exception", js);
                }
                else
                {
                    result = sendHelp.PostData(ServerConfig.SERVER_ERROR_URL, js);
                }
                // The reply is not checked beyond this point, and the empty catch swallows every
                // error, so reporting never throws to the caller.
                if (result == "01")
                {
                    return;
                }
            }
            catch
            {
            }
        }
    }
}
