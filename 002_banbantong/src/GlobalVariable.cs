/*
 * Keeps process-wide static state for the client: file paths under the startup folder, flags for
 * camera loading and updating, the list of update file entries, and update URLs. The flags and the
 * list are plain static storage that any caller can read or overwrite, with no locking. isGansu is
 * worked out again on every read: it takes the public IP, looks it up in a local database file and
 * checks the region text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows.Forms;

namespace banbantong
{
    public class GlobalVariable
    {
        /// <summary>
        /// These paths are built once, when the class is first used, from Application.StartupPath,
        /// so they point into the executable's folder rather than the working directory.
        /// </summary>
        public static string UpdateConfigFile = Application.StartupPath + "\\UpdateConfig.xml";
        public static string UpdateDirectoryName = "updatefiles";
        public static string UpdateDirectoryPath = Application.StartupPath + "\\" + UpdateDirectoryName;
        public static string SettingsConfigFile = Application.StartupPath + "\\SettingsConfig.dll";
        public static string ProcessName = "banbantong.exe";
        private static bool _isLoadCam = false;
        /// <summary>
        /// 是否加载摄像头
        /// </summary>
        public static bool IsLoadCam
        {
            get { return GlobalVariable._isLoadCam; }
            set { GlobalVariable._isLoadCam = value; }
        }

        private static List<UpdateFileInfo> _updateFileList;
        /// <summary>
        /// Holds null until some caller assigns a list, since the backing field has no initializer.
        /// </summary>
        public static List<UpdateFileInfo> updateFileList
        {
            get { return GlobalVariable._updateFileList; }
            set { GlobalVariable._updateFileList = value; }
        }

        /// <summary>
        /// The host is hard-coded, so this property and the two after it differ only in the XML
        /// file name at the end of the path.
        /// </summary>
        public static string UpdateServiceURL
        {
            get
            {
                INIHelper iniHelper = new INIHelper(Application.StartupPath+"\\config.ini");
                string host = "update.example";
                return "http://" + host + "/bbtclient/bbtupdate/lsnote.xml";
            }
        }

        public static string shouxieUrl
        {
            get
            {
                INIHelper iniHelper = new INIHelper(Application.StartupPath + "\\config.ini");
                string host = "update.example";
                return "http://" + host + "/bbtclient/bbtupdate/shouxie.xml";
            }
        }
        public static string TianboUrl
        {
            get
            {
                INIHelper iniHelper = new INIHelper(Application.StartupPath + "\\config.ini");
                string host = "update.example";
                return "http://" + host + "/bbtclient/bbtupdate/tianbo.xml";
            }
        }
       

        private static bool _isUpdate = false;
        public static bool isUpdate
        {
            get { return GlobalVariable._isUpdate; }
            set { GlobalVariable._isUpdate = value; }
        }
        private static bool _isGansu;
        /// <summary>
        /// IPAddress.Parse throws if the returned string is not a valid address. A null location
        /// counts as outside the region; otherwise the result is whether the Country text contains
        /// 甘肃.
        /// </summary>
        public static bool isGansu
        {
            get
            {
                string ipstr = IPSeeker.MyPublicIP();
                IPSeeker ipSeeker = new IPSeeker(Application.StartupPath + "\\qqwry.dat");
                IPAddress ipAddress = IPAddress.Parse(ipstr);
                IPLocation ipLocation = ipSeeker.GetLocation(ipAddress);
                if (ipLocation == null)
                {
                    return false;
                }
                else if (ipLocation.Country.Contains("甘肃"))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
    }
}
