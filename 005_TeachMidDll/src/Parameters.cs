/*
 * Process-wide settings read from appSettings when the class is first used, each with a default
 * when its key is missing. The class also holds shared mutable state (GlobalOrderNum, IsOpenPort,
 * CurrentState) and the command pair table. Numeric settings are kept as strings and converted
 * where they are used.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
namespace TeachMidDll
{
    public static class Parameters
    {
        /// <summary>
        /// Shared order counter; ZenrovexToString wraps it at 9990.
        /// </summary>
        public static int GlobalOrderNum = 0;
        public static string ZenroVexVsn = GetConfig("ZenroVexVsn", "1");
        public static string OpenComTime = GetConfig("OpenComTime", "300");
        public static string IsRun = GetConfig("IsRun", "0");
        public static string RecBuffer = GetConfig("RecBuffer", "2048");
        public static string SleepSend = GetConfig("SleepSend", "15");
        public static string IsRunTeach = GetConfig("IsRunTeach", "1");//=1则运行
        public static bool IsOpenPort = true;//当前运行端口是否打开

        /// <summary>
        /// 指示位
        /// </summary>
        public static byte ComSendHead = 0x0B;
        /// <summary>
        /// 当前系统状态
        /// </summary>
        public static byte CurrentState = 0;


        /// <summary>
        /// Returns the trimmed value, or defaultvalue only when the key is absent; an empty value
        /// comes back as an empty string, not the default.
        /// </summary>
        public static string GetConfig(string key, string defaultvalue)
        {
            if (ConfigurationManager.AppSettings[key] == null)
                return defaultvalue;
            return ConfigurationManager.AppSettings[key].Trim();
        }

        public static Dictionary<byte, byte> CmdCollections = GetCmds();

        /// <summary>
        /// 收碰命令和应答命令
        /// </summary>
        /// <returns></returns>
        public static Dictionary<byte, byte> GetCmds()
        {
            // Each value is its key with the two hex digits swapped, e.g. 0x1A maps to 0xA1, the
            // reply code BusinessHandler acts on. Add throws on a duplicate key.
            Dictionary<byte, byte> dic = new Dictionary<byte, byte>();
            dic.Add(0x9C, 0xC9);
            dic.Add(0x7B, 0xB7);
            dic.Add(0x8B, 0xB8);
            dic.Add(0x1A, 0xA1);
            dic.Add(0x2A, 0xA2);
            dic.Add(0x2B, 0xB2);
            dic.Add(0x3A, 0xA3);
            dic.Add(0x3B, 0xB3);
            dic.Add(0x5B, 0xB5);
            return dic;
        }
    }
}
