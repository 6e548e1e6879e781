using System.Windows.Forms;

namespace banbantong
{
    /// <summary>
    /// Whether this computer was activated: the activation dialog writes config.ini [upload] state=1.
    /// </summary>
    public class AppActivate
    {
        public static bool IsActivated
        {
            get { return new IniFiles(Application.StartupPath + "\\config.ini").ReadString("upload", "state", "") == "1"; }
        }
    }
}
