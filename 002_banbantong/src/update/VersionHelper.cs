using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace banbantong.update
{
    /// <summary>
    /// Compares the program's version with the published one (UpdateConfig.xml, UpdateFileList
    /// version="…") and with a downloaded installer (update.ini [BBT] ver, fileName).
    /// </summary>
    public static class VersionHelper
    {
        public static string serverVersion = "";

        private static bool IsNewer(string version)
        {
            Version theirs, ours;
            return Version.TryParse((version ?? "").Trim().TrimStart('V', 'v'), out theirs)
                && Version.TryParse(BBTPublic.bbtVersion, out ours) && theirs > ours;
        }

        /// <summary>
        /// True when a newer version than this one is published; serverVersion then holds it.
        /// </summary>
        public static bool checkVersion()
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(GlobalVariable.UpdateConfigFile);
                XmlElement list = (XmlElement)doc.GetElementsByTagName("UpdateFileList")[0];
                serverVersion = list.GetAttribute("version").Trim().TrimStart('V', 'v');
                return IsNewer(serverVersion);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The installer in updatefiles\ of a version newer than this one, or "" when there is none.
        /// </summary>
        public static string UpdateFile()
        {
            IniFiles ini = new IniFiles(Application.StartupPath + "\\update.ini");
            string fileName = ini.ReadString("BBT", "fileName", "");
            if (fileName != "" && IsNewer(ini.ReadString("BBT", "ver", "")) && File.Exists(Application.StartupPath + "\\updatefiles\\" + fileName))
            {
                return fileName;
            }
            return "";
        }
    }
}
