/*
 * Sends the account and the computer's equipment code to the single-login service and reads a yes
 * or no from its JSON reply. Any failure counts as no.
 */
using System;
using Newtonsoft.Json.Linq;

namespace banbantong
{
    /// <summary>
    /// Asks the server whether the signed-in account has since signed in on another computer.
    /// </summary>
    public class BBTSingleLogin
    {
        public bool singleGet()
        {
            try
            {
                Json json = new Json();
                // The request uses the same envelope as the client's other posts: StreamingNo and
                // TimeStamp from the clock, with the values in a nested Params object.
                json.Add("StreamingNo", DateTime.Now.ToString("yyyyMMddhhmmss"));
                json.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));
                Json param = new Json();
                param.Add("userAccount", LoginInfo.UserId);
                param.Add("equipmentCode", LoginInfo.equipmentCode);
                json.Add("Params", param);
                string ret = new ServerHelper().PostData(ServerConfig.SERVER_BBT_SINGLE_GET, json);
                // FrmFeedback treats "01" as a failed connection. Here that reply counts as not
                // signed in elsewhere.
                if (ret == "01")
                {
                    return false;
                }
                JObject reply = JObject.Parse(ret);
                // True only when Status is "0" and Result.single is "1". If a key is missing,
                // ToString runs on null and throws; the catch below turns that into false.
                return "0".Equals(reply["Status"].ToString()) && "1".Equals(reply["Result"]["single"].ToString());
            }
            catch (Exception ex)
            {
                ErrorLog.LogText.WriteLog(ex.Message);
                return false;
            }
        }
    }
}
