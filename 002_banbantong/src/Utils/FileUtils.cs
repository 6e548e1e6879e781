using System;
using System.IO;
using System.Windows.Forms;

namespace banbantong.Utils
{
    public static class FileUtils
    {
        /// <summary>
        /// Makes users\&lt;account&gt;\ beside the program, the signed-in teacher's own folder.
        /// </summary>
        public static void InitUserFolders(string account)
        {
            Directory.CreateDirectory(Application.StartupPath + "\\users\\" + account);
        }

        /// <summary>
        /// The audio and video extensions that the viewer plays in its media tabs.
        /// </summary>
        public static bool IsMediaFile(string ext)
        {
            return Array.IndexOf(new[] { "rm", "avi", "rmvb", "asf", "wmv", "mpg", "mp4", "mpeg", "3gp", "ra", "amr", "wav", "wma", "mp3" }, (ext ?? "").ToLower()) >= 0;
        }
    }
}
