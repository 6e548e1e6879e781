/*
 * Reports to the statistics service that a resource row was viewed or downloaded. Both public
 * methods pass an operation code to Updata_statistical, which reads the row's Tag as JSON for the
 * resource fields and adds the current user, class and terminal details from LoginInfo and
 * BBTPublic. It then posts the record and checks ResCode. Failures are logged and show only in the
 * returned bool, which the public methods discard.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace banbantong.tool
{
    /// <summary>
    /// 更新文件浏览
    /// </summary>
    public static class UpdateInterface
    {
        //浏览量
        public static void Browse_statistical(LessonRow row)
        {
            Updata_statistical(row, "1");
        }

        //下载量
        public static void Download_statistical(LessonRow row)
        {
            Updata_statistical(row, "2");
        }

        //本地计算存储
        private static bool Updata_statistical(LessonRow row, String OperateType)
        {
            bool bln = false;
            try
            {
                // row.Tag must hold JSON text with FileUrl, ResId, ResName and ExtName; a missing
                // field throws here or below and is logged by the catch.
                Newtonsoft.Json.Linq.JObject jObject = Newtonsoft.Json.Linq.JObject.Parse(row.Tag.ToString());
                // A FileUrl of "TEST" returns success without contacting the server.
                if (jObject["FileUrl"].ToString() == "TEST")
                {   //测试文件返回成功
                    return true;
                }
                ServerHelper helper = new ServerHelper();
                Json json = new Json();
                // Serial number is the current time in yyyyMMddHHmmss form, so two reports within
                // the same second share it.
                json.Add("StreamingNo", DateTime.Now.ToString("yyyyMMddHHmmss"));//流水号
                json.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));//操作时间
                json.Add("ResourceId", jObject["ResId"].ToString());//资源ID
                json.Add("UserId", LoginInfo.userInfo["userId"].ToString());//用户ID
                json.Add("AreaCode", LoginInfo.userInfo["proviceCode"].ToString());//地区编码
                json.Add("BelongType", "3");//栏目归属 1-个人资料 2-个人云盘 3-资源幼儿园
                json.Add("UserName", LoginInfo.userInfo["userName"].ToString());//用户姓名
                json.Add("ResourceName", jObject["ResName"].ToString());//资源名称
                json.Add("AreaName", LoginInfo.userInfo["proviceName"].ToString());//地区名称
                json.Add("UserAccount", LoginInfo.userInfo["userAccount"].ToString());//用户账号
                if (OperateType == "3")
                {
                    json.Add("state", "0");//状态 01-公开 02-私有 该字段表示删除（之前） 所以改成0不公开的状态传入
                }
                else
                {
                    json.Add("state", "");//状态 01-公开 02-私有
                }
                json.Add("OperateType", OperateType);//操作类型 1-浏览 2-下载 3-删除 4-更新
                json.Add("SiId", "20140325163024");//来源平台ID
                json.Add("ExtensionName", jObject["ExtName"].ToString());//扩展名
                json.Add("ClassId", LoginInfo.CourseInfo["classId"].ToString());//班级ID
                json.Add("ChildId", "");//孩子ID
                json.Add("TeacherId", "");//教师ID

                json.Add("GradeId", LoginInfo.gradeId);//年级ID
                json.Add("CustId", LoginInfo.schoolId);//客户ID
                json.Add("AppName", "乐智班班通");//客户端名称
                json.Add("Tnum", LoginInfo.Tnum);//终端编号
                json.Add("AppId", BBTPublic.APPID_2);
                json.Add("Source", BBTPublic.APPID_Type);


                // The request body text is kept before posting so it can be written to the log if
                // the server rejects it.
                string sourceStr = json.Value;

                string result = helper.PostData(ServerConfig.SERVER_UPDATE_STATISTICAL, json);

                // A null or empty reply, or the "01" reply, returns false without logging.
                if (string.IsNullOrEmpty(result))
                {
                    return false;
                }
                if (result == "01")
                {
                    return false;
                }
                JObject jb = JObject.Parse(result);
                string code = jb["ResCode"].ToString();
                // ResCode "0", ignoring surrounding whitespace, is success; any other code logs
                // ResMsg together with the body that was sent.
                if ("0".Equals(code.Trim()))
                {
                    bln = true;
                }
                else
                {
                    // Double quotes become single quotes before the body is placed in the log
                    // line.
                    sourceStr = sourceStr.Replace("\"", "'");
                    ErrorLog.LogText loger1 = new ErrorLog.LogText(System.DateTime.Now.ToString("yyyy-MM-dd"));
                    loger1.ErrWriter("终端调用统计量接口失败（" + jb["ResMsg"].ToString() + "）" + sourceStr.ToString()); //记录日志
                }
            }
            catch (Exception e)
            {
                ErrorLog.LogText loger1 = new ErrorLog.LogText(System.DateTime.Now.ToString("yyyy-MM-dd"));
                loger1.ErrWriter(e);
            }

            return bln;
        }
    }
}
