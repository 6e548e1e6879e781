using System;
using System.ComponentModel;
using System.Windows.Forms;
using AxAPlayerUILib;

namespace banbantong
{
    /// <summary>
    /// Plays a recording of the appliance (a file address) in the APlayer control.
    /// </summary>
    public class FrmPlayer : Form
    {
        private AxPlayer axPlayer1;
        private readonly string url;

        public FrmPlayer(string url)
        {
            this.url = url;
            ClientSize = new System.Drawing.Size(800, 500);
            StartPosition = FormStartPosition.CenterScreen;
            Name = GetType().Name;
            Text = "播放 " + url;
            try
            {
                axPlayer1 = new AxPlayer();
                ((ISupportInitialize)axPlayer1).BeginInit();
                axPlayer1.Dock = DockStyle.Fill;
                Controls.Add(axPlayer1);
                ((ISupportInitialize)axPlayer1).EndInit();
                // The control's window is made here, so a player that cannot be made (no COM
                // under Mono) fails now rather than when the window shows.
                IntPtr handle = axPlayer1.Handle;
                Shown += (s, e) => axPlayer1.AddElement(1, this.url);
            }
            catch (Exception ex)
            {
                new ErrorLog.LogText(DateTime.Now.ToString("yyyy-MM-dd")).ErrWriter(ex);
                Controls.Remove(axPlayer1);
                axPlayer1 = null;
                Controls.Add(new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter, Text = "播放器不可用：" + ex.Message });
            }
        }
    }

    /// <summary>
    /// Plays the appliance's live stream (an rtsp address).
    /// </summary>
    public class FrmRtspPlayer : FrmPlayer
    {
        public FrmRtspPlayer(string rtspPath) : base(rtspPath)
        {
        }
    }
}
