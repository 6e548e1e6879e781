using System.Windows.Forms;

namespace banbantong.Settings
{
    /// <summary>
    /// Local settings kept in config.ini beside the program: the view mode and the recording
    /// appliance in [bbtConfig], the class of the quiz in [KTHD].
    /// </summary>
    public static class bbtConfig
    {
        private static IniFiles Ini
        {
            get { return new IniFiles(Application.StartupPath + "\\config.ini"); }
        }

        public static string viewMode
        {
            get { return Ini.ReadString("bbtConfig", "viewMode", "list"); }
            set { Ini.WriteString("bbtConfig", "viewMode", value); }
        }

        /// <summary>
        /// Address of the classroom recording appliance.
        /// </summary>
        public static string vedioIp
        {
            get { return Ini.ReadString("bbtConfig", "vedioIp", ""); }
            set { Ini.WriteString("bbtConfig", "vedioIp", value); }
        }

        /// <summary>
        /// Kind of appliance; "rss" is the one with live broadcast.
        /// </summary>
        public static string vedioType
        {
            get { return Ini.ReadString("bbtConfig", "vedioType", ""); }
            set { Ini.WriteString("bbtConfig", "vedioType", value); }
        }

        public static string classId
        {
            get { return Ini.ReadString("KTHD", "CLASSID", ""); }
            set { Ini.WriteString("KTHD", "CLASSID", value); }
        }

        public static string className
        {
            get { return Ini.ReadString("KTHD", "CLASSNAME", ""); }
            set { Ini.WriteString("KTHD", "CLASSNAME", value); }
        }
    }
}
