using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;

namespace banbantong.tool
{
    /// <summary>
    /// Modal progress of a download: the caller's worker reports into progressBarX1, and 取消
    /// asks that worker to stop. The caller disposes the dialog when its worker completes.
    /// </summary>
    public class FrmDownProgress : Form
    {
        public BackgroundWorker worker;
        public ProgressBarX progressBarX1;
        public Label labelInitInfo;
        private Button btnCancel;

        public FrmDownProgress()
        {
            this.progressBarX1 = new ProgressBarX();
            this.labelInitInfo = new Label();
            this.btnCancel = new Button();
            this.labelInitInfo.Location = new Point(12, 10);
            this.labelInitInfo.Size = new Size(376, 20);
            this.progressBarX1.Location = new Point(12, 36);
            this.progressBarX1.Size = new Size(376, 22);
            this.btnCancel.Text = "取消";
            this.btnCancel.Location = new Point(313, 66);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.Controls.Add(this.labelInitInfo);
            this.Controls.Add(this.progressBarX1);
            this.Controls.Add(this.btnCancel);
            this.ClientSize = new Size(400, 100);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ControlBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "FrmDownProgress";
            this.Text = "下载";
        }

        public string progressText
        {
            get { return labelInitInfo.Text; }
            set { labelInitInfo.Text = value; }
        }

        private bool disposeWhenClosed;

        /// <summary>
        /// The callers end the dialog by disposing it from their worker's completion, inside
        /// ShowDialog: it is closed then, so that the window it kept disabled is enabled again,
        /// and disposed once ShowDialog has returned (a dialog whose window goes while its loop
        /// runs never returns under Mono).
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && Modal)
            {
                disposeWhenClosed = true;
                Close();
                return;
            }
            base.Dispose(disposing);
        }

        public new DialogResult ShowDialog()
        {
            DialogResult result = base.ShowDialog();
            if (disposeWhenClosed)
            {
                Dispose();
            }
            return result;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (worker != null && worker.IsBusy)
            {
                worker.CancelAsync();
            }
        }
    }
}
