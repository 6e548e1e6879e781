/*
 * Appends lines to a per-day text file under a log folder beside the program. Writes are
 * serialised with a lock, and any write failure is dropped so logging never throws to the caller.
 */
using System;
using System.IO;

namespace ErrorLog
{
    /// <summary>
    /// Daily log: every writer of one day appends to log\&lt;day&gt;.txt beside the program.
    /// </summary>
    public class LogText
    {
        /// <summary>
        /// The lock is static, so all instances in the process share it and their lines do not
        /// interleave. It does nothing across processes.
        /// </summary>
        private static readonly object fileLock = new object();
        private readonly string path;

        public LogText(string day)
        {
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log");
            path = Path.Combine(dir, day + ".txt");
        }

        /// <summary>
        /// flag true stamps the line with the time.
        /// </summary>
        public void LogWriter(string msg, bool flag)
        {
            try
            {
                lock (fileLock)
                {
                    // Creating the folder on every write costs nothing when it already exists, and
                    // it recreates the folder if it was deleted while running.
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    File.AppendAllText(path, (flag ? DateTime.Now.ToString("HH:mm:ss ") : "") + msg + Environment.NewLine);
                }
            }
            catch (Exception)
            {
            }
        }

        public void ErrWriter(Exception ex)
        {
            // The message is followed on the next line by the stack trace; both are stamped with
            // the time.
            LogWriter(ex.Message + "\r\n" + ex.StackTrace, true);
        }

        public void ErrWriter(Exception ex, string msg)
        {
            LogWriter(msg + "\r\n" + ex.Message + "\r\n" + ex.StackTrace, true);
        }

        public void ErrWriter(string msg)
        {
            LogWriter(msg, true);
        }

        public static void WriteLog(string msg)
        {
            // The file name is the current local date in year-month-day form, so the first write
            // after midnight starts a new file.
            new LogText(DateTime.Now.ToString("yyyy-MM-dd")).LogWriter(msg, true);
        }
    }
}
