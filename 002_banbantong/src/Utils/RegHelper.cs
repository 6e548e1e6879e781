/*
 * Keeps a per-machine identifier in the AppId value under HKLM\SOFTWARE\banbantong. GetRegAppId
 * reads it, and when the key or the value is missing it calls WriteRegAppId to create one and
 * reads it again. Failures, such as lacking write access to LocalMachine, are logged, and
 * GetRegAppId then returns "".
 */
using System;
using Microsoft.Win32;
using System.Windows.Forms;
using ErrorLog;
namespace banbantong.Utils
{
    class RegHelper
    {

        public static string GetRegAppId()
        {
            string appid = "";
            try
            {
                RegistryKey RKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\banbantong", true);
                if (RKey == null)
                {
                    WriteRegAppId();
                }
                // The key is reopened because WriteRegAppId may just have created it. If creation
                // failed, RKey is null and the exception is logged, leaving appid as "".
                RKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\banbantong", true);
                appid = RKey.GetValue("AppId", "").ToString();
                if (appid == "")
                {
                    WriteRegAppId();
                    RKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\banbantong", true);
                    appid = RKey.GetValue("AppId", "").ToString();
                }
            }
            catch (Exception ex)
            {
                LogText readErrorTxt = new LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                readErrorTxt.ErrWriter(ex);
            }
            return appid;
        }

        /// <summary>
        /// Every call writes a new id, replacing any AppId already stored.
        /// </summary>
        public static void WriteRegAppId()
        {
            RegistryKey RKey = null;
            try
            {
                RKey = null;
                RKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\banbantong", true);
                if (RKey == null)
                {
                    RKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE", true);
                    RKey.CreateSubKey("banbantong"); 
                }
                // The GUID without hyphens gives 32 hex digits.
                string appid = Guid.NewGuid().ToString("D").Replace("-", "");

                RKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\banbantong", true);
                RKey.SetValue("AppId", appid);
                RKey.Close();
            }
            catch (Exception ex)
            {
                LogText readErrorTxt = new LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                readErrorTxt.ErrWriter(ex);
            }
        }

    }
}
