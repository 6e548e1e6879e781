/*
 * Builds a fixed-size, centred dialog that shows the client's name and the version held in
 * BBTPublic.bbtVersion, with one button to close it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace banbantong
{
    /// <summary>
    /// 关于: the program's name and version.
    /// </summary>
    public class AboutBox1 : Form
    {
        public AboutBox1()
        {
            Button okButton = new Button { Text = "确定", Dock = DockStyle.Bottom, Height = 30, DialogResult = DialogResult.OK };
            Controls.Add(okButton);
            // One button is both the accept and the cancel button, so Enter, Esc and a click all
            // close the modal dialog with DialogResult.OK.
            AcceptButton = CancelButton = okButton;
            Controls.Add(new Label
            {
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
                Font = new Font("微软雅黑", 12F),
                Text = "班班通教学客户端\r\n\r\n版本 " + BBTPublic.bbtVersion
            });
            // The client area is fixed at 320×160; with FixedDialog and no maximize or minimize
            // box, the user cannot resize it.
            ClientSize = new Size(320, 160);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Name = "AboutBox1";
            Text = "关于";
        }
    }
}
