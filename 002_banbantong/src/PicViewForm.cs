using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace banbantong
{
    /// <summary>
    /// The picture viewer: the picture fitted to the tab; 放大/缩小 zoom it.
    /// </summary>
    public class PicViewForm : FileViewForm
    {
        private readonly PictureBox pictureBox1 = new PictureBox();

        public PicViewForm(int type, PageForms pageForm) : base(pageForm)
        {
            zoomed = true;
            pictureBox1.Dock = DockStyle.Fill;
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            Controls.Add(pictureBox1);
            pictureBox1.BringToFront();
        }

        private float zoom = 1;

        /// <summary>
        /// Control+wheel (the wheel message with MK_CONTROL, as 放大/缩小 send it) zooms the
        /// picture by a quarter a notch, about its middle.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x020A && (m.WParam.ToInt64() & 0x0008) != 0)
            {
                zoom *= (short)(m.WParam.ToInt64() >> 16) > 0 ? 1.25f : 0.8f;
                pictureBox1.Dock = DockStyle.None;
                pictureBox1.Size = new Size((int)(ClientSize.Width * zoom), (int)(ClientSize.Height * zoom));
                pictureBox1.Location = new Point((ClientSize.Width - pictureBox1.Width) / 2, (ClientSize.Height - pictureBox1.Height) / 2);
            }
            base.WndProc(ref m);
        }

        public override void OpenFile()
        {
            pictureBox1.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(resInfo.localPath)));
        }
    }
}
