/*
 * Reports one use of a named feature to the statistics server and logs failures instead of
 * throwing them. AddCount builds a GET query from the logged-in account, the type, the URL-encoded
 * name and the app version, then reads the reply as JSON with a code field.
 */
using ErrorLog;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Text;

namespace banbantong
{
    public class FunctionStatistic
    {
        static public void AddCount(string strType, string strName)
        {
            ServerHelper httpClient = new ServerHelper();

            string uploadStr = "userAccount=" + LoginInfo.userInfo["userAccount"].ToString();
            uploadStr += "&operateType=" + strType;
            // Encoded as UTF-8 percent escapes so that spaces, '&' or non-ASCII characters in the
            // name cannot break the query string.
            uploadStr += "&operate=" + System.Web.HttpUtility.UrlEncode(strName, System.Text.Encoding.UTF8);
            uploadStr += "&version=" + BBTPublic.bbtVersion;

            string json = httpClient.Submit_Data_Get(ServerConfig.SERVER_Function_Statistics + "?" + uploadStr);

            //error
            try
            {
                // Null, empty and these sentinel replies count as an unreachable server; any other
                // reply must parse as JSON with code "200", otherwise its msg is logged.
                if (json == null || json == "01" || json == "-1" || json == "ng"||json=="")
                {
                    LogText loger1 = new LogText(System.DateTime.Now.ToString("yyyy-MM-dd"));
                    loger1.ErrWriter("功能统计【" + strName + "】使用次数统计失败：服务器网络不通"); //记录日志
                    return;
                }

                JObject jo = JObject.Parse(json);

                string code = jo["code"].ToString();

                if (code != "200")
                {
                    LogText loger1 = new LogText(System.DateTime.Now.ToString("yyyy-MM-dd"));
                    loger1.ErrWriter("功能统计【" + strName + "】使用次数统计失败：" + jo["msg"].ToString()); //记录日志
                    return;
                }
            }
            catch (Exception e)
            {
                LogText loger1 = new LogText(System.DateTime.Now.ToString("yyyy-MM-dd"));
                loger1.ErrWriter(e);
            }

            return;
        }
    }
}
