// The document camera (实物展台) is a device this machine lacks: CameraFrame below is a plain
// stand-in that paints a test picture with the time, so the view's own code runs.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace banbantong
{
    /// <summary>
    /// 实物展台: the document camera's live picture, full size.
    /// </summary>
    public class FrmCameraView : Form
    {
        private readonly PictureBox picCamera = new PictureBox();
        private readonly Timer timer = new Timer { Interval = 100 };

        public FrmCameraView()
        {
            picCamera.Dock = DockStyle.Fill;
            picCamera.SizeMode = PictureBoxSizeMode.Zoom;
            Button btnClose = new Button { Text = "关闭", Dock = DockStyle.Bottom, Height = 32, DialogResult = DialogResult.Cancel };
            Controls.Add(picCamera);
            Controls.Add(btnClose);
            CancelButton = btnClose;
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            Name = "FrmCameraView";
            Text = "实物展台";
            timer.Tick += (s, e) =>
            {
                Image old = picCamera.Image;
                picCamera.Image = CameraFrame(640, 480);
                if (old != null)
                {
                    old.Dispose();
                }
            };
            Shown += (s, e) => timer.Start();
            FormClosed += (s, e) => timer.Stop();
        }

        /// <summary>
        /// One frame of the stand-in camera.
        /// </summary>
        private static Bitmap CameraFrame(int width, int height)
        {
            Bitmap frame = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(frame))
            using (Font font = new Font("微软雅黑", 20F))
            {
                g.Clear(Color.DimGray);
                g.DrawString("实物展台 " + DateTime.Now.ToString("HH:mm:ss.f"), font, Brushes.White, 20, height / 2 - 20);
            }
            return frame;
        }
    }
}
