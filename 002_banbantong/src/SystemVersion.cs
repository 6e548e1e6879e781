using System;
using Microsoft.Win32;

namespace banbantong
{
    /// <summary>
    /// Facts about this computer's system and Office.
    /// </summary>
    public static class SystemVersion
    {
        /// <summary>
        /// Windows XP is NT 5.1 and 5.2.
        /// </summary>
        public static bool IsWindowsXP
        {
            get
            {
                OperatingSystem os = Environment.OSVersion;
                return os.Platform == PlatformID.Win32NT && os.Version.Major == 5 && os.Version.Minor >= 1;
            }
        }

        public static string GetUserOsInfo()
        {
            return Environment.OSVersion.VersionString + (Environment.Is64BitOperatingSystem ? " 64位" : " 32位");
        }

        /// <summary>
        /// The version of the installed Office ("11.0" … "16.0"), from the registry; "未安装Office"
        /// when there is none.
        /// </summary>
        public static string OfficeVersion()
        {
            foreach (string version in new[] { "16.0", "15.0", "14.0", "12.0", "11.0" })
            {
                try
                {
                    using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Office\" + version + @"\Word\InstallRoot"))
                    {
                        if (key != null && key.GetValue("Path") != null)
                        {
                            return version;
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            return "未安装Office";
        }
    }
}
