/*
 * Checks for a newer client installer on a background thread, downloads it into the updatefiles
 * folder under the startup directory, and records the server version and file name in update.ini
 * on success. start runs run on a new thread. run reads VersionHelper.serverVersion only after
 * checkVersion returns true. stop aborts whichever thread start created last.
 */
using System;
using System.Net;
using System.Threading;

namespace banbantong.update
{
    class UpdateThread
    {
        /// <summary>
        /// Holds the thread from the latest start call; stop acts only on this one.
        /// </summary>
        private static Thread thread = null;
        private static String UpdateBaseUrl = "https://bbt.update-server.example/bbtclient/bbtupdate/setup_files/";

        public static void start()
        {
            thread = new Thread(new ThreadStart(run));
            thread.Start();
        }

        private static void run()
        {
            bool bln = VersionHelper.checkVersion();
            if (!bln)
                return;
            String filename = "bbt_update_" + VersionHelper.serverVersion.Trim() + ".exe";
            String url = UpdateBaseUrl + filename;

            bool d = downfile(url, System.Windows.Forms.Application.StartupPath + "\\updatefiles\\" + filename);
            // update.ini changes only after a complete download, so a failed attempt keeps the
            // previous ver and fileName.
            if (d)
            {
                //版本文件设置
                INIHelper ini = new INIHelper(System.Windows.Forms.Application.StartupPath + "\\update.ini");

                ini.IniWriteValue("BBT", "ver", VersionHelper.serverVersion);
                ini.IniWriteValue("BBT", "fileName", filename);
            }
        }
        /// <summary>
        /// Returns true once the whole response body is copied to LocalPath; any exception,
        /// including an error status from GetResponse, returns false.
        /// </summary>
        public static bool downfile(string url, string LocalPath)
        {
            try
            {
                Uri httpUri = new Uri(url);
                HttpWebRequest httpWebRequest = (HttpWebRequest)HttpWebRequest.Create(httpUri);
                httpWebRequest.Method = "GET";
                httpWebRequest.ContentType = "application/x-www-form-urlencoded";

                HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();

                System.IO.Stream responseStream = httpWebResponse.GetResponseStream();
                System.IO.FileStream fileStream = new System.IO.FileStream(LocalPath, System.IO.FileMode.Create, System.IO.FileAccess.Write);

                int length = 0;

                byte[] btArray = new byte[1024];
                // Read returns 0 only at end of stream, so chunks of up to 1024 bytes are written
                // until the body is exhausted.
                while ((length = responseStream.Read(btArray, 0, btArray.Length)) > 0)
                {
                    fileStream.Write(btArray, 0, length);
                }

                responseStream.Close();
                httpWebResponse.Close();
                fileStream.Close();

                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        public static void stop()
        {
            if (thread != null)
            {
                // Abort interrupts run at whatever step it has reached, including mid-download.
                thread.Abort();
            }
        }
    }
}
