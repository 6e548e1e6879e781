using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace banbantong.ViewForms
{
    /// <summary>
    /// The text viewer: the file's text, read-only; UTF-8 unless the bytes say GBK.
    /// </summary>
    public class FrmTxt_2 : FileViewForm
    {
        private readonly TextBox textBox1 = new TextBox();

        public FrmTxt_2(int type, PageForms pageForm) : base(pageForm)
        {
            paged = true;
            textBox1.Dock = DockStyle.Fill;
            textBox1.Multiline = true;
            textBox1.ReadOnly = true;
            textBox1.ScrollBars = ScrollBars.Vertical;
            textBox1.Font = new Font("宋体", 14F);
            Controls.Add(textBox1);
            textBox1.BringToFront();
        }

        /// <summary>
        /// The keys the viewer's page buttons send to this tab go to the text.
        /// </summary>
        protected override void OnGotFocus(System.EventArgs e)
        {
            base.OnGotFocus(e);
            textBox1.Focus();
        }

        public override void OpenFile()
        {
            byte[] bytes = File.ReadAllBytes(resInfo.localPath);
            try
            {
                textBox1.Text = new UTF8Encoding(false, true).GetString(bytes).TrimStart('\uFEFF');
            }
            catch (DecoderFallbackException)
            {
                textBox1.Text = Encoding.GetEncoding("GB2312").GetString(bytes);
            }
        }
    }
}
