using System;

namespace banbantong
{
    /// <summary>
    /// Tells the server that the client runs on this computer, with its version and system.
    /// </summary>
    public static class InstallLog
    {
        public static void addLog()
        {
            Json json = new Json();
            json.Add("StreamingNo", DateTime.Now.ToString("yyyyMMddhhmmss"));
            json.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));
            Json param = new Json();
            param.Add("equipmentCode", LoginInfo.equipmentCode);
            param.Add("version", BBTPublic.bbtVersion);
            param.Add("userExtra", SystemVersion.GetUserOsInfo());
            json.Add("Params", param);
            new ServerHelper().PostData(ServerConfig.SERVER_CLIENT_INSTALL_LOG_URL, json);
        }
    }
}
