/*
 * Borderless form that shows a local HTML page in a browser control filling the area above a grey
 * bottom panel, whose label closes the form. The constructor lays out the controls through
 * InitializeComponent and then points the browser at VideoPlay.html.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace banbantong
{
    public class FrmOnlineVideoPlay : System.Windows.Forms.Form 
    {
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblClose;
        public System.Windows.Forms.WebBrowser webBrowser1;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FrmOnlineVideoPlay()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

            // Select activates the browser control before navigation starts.
            webBrowser1.Select();
            // Path.GetFullPath turns the rooted path into an absolute path on the current drive,
            // and setting Url starts navigation to that file.
            webBrowser1.Url = new Uri(System.IO.Path.GetFullPath(@"/VideoPlay.html"));

            // Navigation completes asynchronously, so Document can still be null at this point;
            // the conditional then leaves element null instead of throwing.
            HtmlDocument mshtml = webBrowser1.Document;
            HtmlElement element = mshtml != null ? mshtml.Body : null;
            string strScript = "var player = jwplayer(\\'container\\');";
            strScript += "     player.setup({ ";
            strScript += "     flashplayer: \\'jwplayer/player.swf\\', ";
            strScript += "     file: \\'videos/video.mp4 \\', ";
            strScript += "     height: 270, ";
            strScript += "     width: 480 ";
            strScript += "     });     ";
            strScript += "    player.play();    ";
             strScript = strScript;
        }

        private void lblClose_Click(object sender, EventArgs e)
        {
            // The form has no border or title bar, so this label is the only control on it that
            // closes it.
            this.Close();
        }



        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOnlineVideoPlay));
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblClose = new System.Windows.Forms.Label();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.panel1.Controls.Add(this.lblClose);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 358);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(606, 42);
            this.panel1.TabIndex = 7;
            // 
            // lblClose
            // 
            this.lblClose.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblClose.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblClose.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(157)))), ((int)(((byte)(55)))));
            this.lblClose.Image = ((System.Drawing.Image)(resources.GetObject("lblClose.Image")));
            this.lblClose.Location = new System.Drawing.Point(254, 3);
            this.lblClose.Name = "lblClose";
            this.lblClose.Size = new System.Drawing.Size(99, 36);
            this.lblClose.TabIndex = 10;
            this.lblClose.Text = "关闭";
            this.lblClose.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblClose.Click += new System.EventHandler(this.lblClose_Click);
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(606, 358);
            this.webBrowser1.TabIndex = 8;
            this.webBrowser1.Url = new System.Uri("", System.UriKind.Relative);
            // 
            // FrmOnlineVideoPlay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(606, 400);
            this.Controls.Add(this.webBrowser1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmOnlineVideoPlay";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FrmOnlineVideoPlay";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
