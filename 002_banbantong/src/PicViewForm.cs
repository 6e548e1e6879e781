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

        public override void OpenFile()
        {
            pictureBox1.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(resInfo.localPath)));
        }
    }
}
