using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Integration;

namespace banbantong.kthd
{
    /// <summary>
    /// 课堂测验 without an answer-card receiver: the window that hosts the quiz panel
    /// (ClassroomQuiz.QuizWindow, WPF).
    /// </summary>
    public class FrmKthdMain : Form
    {
        public FrmKthdMain()
        {
            ElementHost host = new ElementHost();
            host.Dock = DockStyle.Fill;
            host.Child = new ClassroomQuiz.QuizWindow();
            Controls.Add(host);
            ClientSize = new Size(800, 600);
            StartPosition = FormStartPosition.CenterScreen;
            Name = "FrmKthdMain";
            Text = "课堂测验";
        }
    }
}
