/*
 * Shows a top-most tip whose text callers set through label1. A timer started when the form is
 * first shown closes it after showTime seconds, and a click on the text closes it sooner.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace banbantong
{
    /// <summary>
    /// A small message box that shows label1's text and closes itself after showTime seconds,
    /// or at a click.
    /// </summary>
    public class FrmOkTip : Form
    {
        public Label label1;
        /// <summary>
        /// Read only when the form is shown, so it must be set before Show.
        /// </summary>
        public int showTime = 3;
        private Timer timer1;

        public FrmOkTip()
        {
            this.label1 = new Label();
            this.timer1 = new Timer();
            this.label1.Dock = DockStyle.Fill;
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            this.label1.Font = new Font("微软雅黑", 12F);
            // The label fills the whole client area, so any click inside the tip lands here.
            this.label1.Click += (s, e) => this.Close();
            this.timer1.Tick += (s, e) => this.Close();
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new Size(360, 120);
            this.TopMost = true;
            this.Text = "提示";
            this.Name = "FrmOkTip";
            this.Shown += (s, e) =>
            {
                // Values below 1 become 1 second. For example, 0 gives 1000 ms, and 5 gives 5000
                // ms.
                this.timer1.Interval = Math.Max(1, this.showTime) * 1000;
                this.timer1.Start();
            };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Disposes the timer with the form so a pending tick cannot fire after the form is
                // disposed.
                this.timer1.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
