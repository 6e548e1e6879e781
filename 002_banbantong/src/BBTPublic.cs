using System;
using System.Diagnostics;

namespace banbantong
{
    /// <summary>
    /// Program-wide values: version, the client's application ids, and the resource panel state.
    /// </summary>
    public static class BBTPublic
    {
        public static string bbtVersion { get; set; }
        public static string APPID = "bbtclient";
        public static string APPID_2 = "bbtclient";
        public static string APPID_Type = "bbt";
        public static string appSecret = "bbtclient-secret";
        /// <summary>
        /// True once the server says the account has signed in on another computer.
        /// </summary>
        public static bool SingleLogin { get; set; }
        public static int resCounter { get; set; }
        public static string parentId { get; set; }
        public static string parentName { get; set; }
        public static bool IsChanged { get; set; }
        /// <summary>
        /// The main window, once it is open.
        /// </summary>
        public static MainForm bbtMainForm { get; set; }

        /// <summary>
        /// Reports this sign-in (account and computer) to the login log.
        /// </summary>
        public static void clientLoginLog()
        {
            Json json = new Json();
            json.Add("StreamingNo", DateTime.Now.ToString("yyyyMMddhhmmss"));
            json.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));
            Json param = new Json();
            param.Add("userAccount", LoginInfo.UserId);
            param.Add("equipmentCode", LoginInfo.equipmentCode);
            param.Add("version", bbtVersion);
            param.Add("loginTime", LoginInfo.startTime);
            json.Add("Params", param);
            new ServerHelper().PostData(ServerConfig.SERVER_CLIENT_LOGIN_LOG_URL, json);
        }

        /// <summary>
        /// Opens a file with the program the system associates with it.
        /// </summary>
        public static void openFile(string path)
        {
            try
            {
                Process.Start(path);
            }
            catch (Exception ex)
            {
                ErrorLog.LogText.WriteLog(ex.Message);
            }
        }
    }
}
