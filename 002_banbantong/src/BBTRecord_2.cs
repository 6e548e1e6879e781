using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using banbantong.Utils;

namespace banbantong
{
    /// <summary>
    /// Records a micro-lesson: the screen area (the whole working area unless recordSize is set),
    /// with sound, into live_screen\&lt;fileKey&gt;.mp4 through the screen recorder library.
    /// </summary>
    public class BBTRecord_2
    {
        public string fileKey;
        public Size recordSize = Size.Empty;
        public Point recordLocation = Point.Empty;

        public string FileName
        {
            get { return Application.StartupPath + "\\live_screen\\" + fileKey + ".mp4"; }
        }

        /// <summary>
        /// False when the recorder cannot start.
        /// </summary>
        public bool RecordStart()
        {
            try
            {
                Directory.CreateDirectory(Application.StartupPath + "\\live_screen");
                Rectangle area = recordSize.IsEmpty ? Screen.PrimaryScreen.WorkingArea : new Rectangle(recordLocation, recordSize);
                // Even sizes, as the video encoder needs.
                int width = area.Width / 2 * 2, height = area.Height / 2 * 2;
                ScreenRecordLib.AVCInitProgram();
                return ScreenRecordLib.StartRec(width, height, area.X, area.Y, width, height, FileName, 1, 44100, "", "", 25f) == 0;
            }
            catch (Exception ex)
            {
                ErrorLog.LogText.WriteLog("录制开始失败：" + ex.Message);
                return false;
            }
        }

        public void RecordStop()
        {
            try
            {
                ScreenRecordLib.StopRec();
            }
            catch (Exception ex)
            {
                ErrorLog.LogText.WriteLog("录制停止失败：" + ex.Message);
            }
        }
    }
}
