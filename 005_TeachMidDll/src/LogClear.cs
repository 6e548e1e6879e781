/*
 * Deletes dated log folders older than 31 days on a background thread. ClearOldLog starts the
 * thread, which runs one pass right away and then loops: it sleeps, and repeats the pass only when
 * the local hour is 4 or less (midnight to 04:59). Every folder under LOG in the current directory
 * is expected to have a name that DateTime.Parse accepts.
 */
using System;
using System.IO;
using System.Threading;
using NLog;

namespace TeachMidDll
{
    public class LogClear
    {
        const int c_log_delete_sleep = 7 * 24 * 3600;
        private static Logger g_log = LogManager.GetLogger("A001");

        public void ClearOldLog()
        {
            new Thread(ClearOldLogInternal) { IsBackground = true }.Start();
        }

        void ClearOldLogInternal()
        {
            ClearOldLogKernel();

            while (true)
            {
                Thread.Sleep(c_log_delete_sleep);
                if (DateTime.Now.Hour <= 4) ClearOldLogKernel();
            }
        }

        void ClearOldLogKernel()
        {
            string strDir = Directory.GetCurrentDirectory();
            int nDays = 31;
            try
            {
                g_log.Info("开始删除历史日志,时间跨度," + nDays + "天前。。。。。。");

                string[] strFolder = Directory.GetDirectories(strDir + @"\LOG");
                for (int i = 0; i < strFolder.Length; i++)
                {
                    string strTemp = strFolder[i];
                    int nIndex = strTemp.LastIndexOf(Path.DirectorySeparatorChar);
                    strTemp = strTemp.Substring(nIndex + 1);
                    // A folder name that does not parse throws; the outer catch logs it and ends
                    // the whole pass, so later folders wait for the next pass.
                    DateTime dt = DateTime.Parse(strTemp);
                    // Age is measured in fractional days, e.g. a folder dated 32 days ago is
                    // removed and one dated 30 days ago is kept.
                    if (DateTime.Now.Subtract(dt).TotalDays > nDays)
                    {
                        try
                        {
                            // A failed delete is logged, and the loop goes on with the next
                            // folder.
                            Directory.Delete(strFolder[i], true);
                            g_log.Info("删除目录:" + strFolder[i] + "所有内容");
                        }
                        catch (Exception ex)
                        {
                            g_log.Info("删除目录:" + ex.Message);
                        }
                    }
                }
                g_log.Info("删除完毕");
            }
            catch (Exception ex)
            {
                g_log.Error("日志删除出现故障");
                g_log.Error("ex:" + ex.Message + "," + ex.StackTrace);
            }
        }
    }
}
