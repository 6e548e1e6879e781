namespace banbantong.tool
{
    partial class PanelTop
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelLineH = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panelList = new System.Windows.Forms.Panel();
            this.btnUpload = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // panelLineH
            // 
            this.panelLineH.BackColor = System.Drawing.Color.FromArgb(188, 188, 188);
            this.panelLineH.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelLineH.Location = new System.Drawing.Point(0, 0);
            this.panelLineH.Name = "panelLineH";
            this.panelLineH.Size = new System.Drawing.Size(706, 1);
            this.panelLineH.TabIndex = 11;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(188, 188, 188);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 32);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(706, 1);
            this.panel2.TabIndex = 12;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label1.Location = new System.Drawing.Point(23, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 16;
            this.label1.Text = "类型:";
            // 
            // panelList
            // 
            this.panelList.AutoSize = true;
            this.panelList.Location = new System.Drawing.Point(65, 2);
            this.panelList.Name = "panelList";
            this.panelList.Size = new System.Drawing.Size(381, 28);
            this.panelList.TabIndex = 17;
            // 
            // btnUpload
            // 
            this.btnUpload.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUpload.BackColor = System.Drawing.Color.FromArgb(79, 187, 255);
            this.btnUpload.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnUpload.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnUpload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUpload.FocusCuesEnabled = false;
            this.btnUpload.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnUpload.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Color;
            this.btnUpload.ImageFixedSize = new System.Drawing.Size(133, 66);
            this.btnUpload.Location = new System.Drawing.Point(555, 3);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(68, 26);
            this.btnUpload.TabIndex = 39;
            this.btnUpload.Text = "上传";
            this.btnUpload.TextColor = System.Drawing.Color.White;
            this.btnUpload.Visible = false;
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // PanelTop
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnUpload);
            this.Controls.Add(this.panelList);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panelLineH);
            this.Name = "PanelTop";
            this.Size = new System.Drawing.Size(706, 33);
            this.Load += new System.EventHandler(this.panelTop_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panelLineH;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panelList;
        private DevComponents.DotNetBar.ButtonX btnUpload;
    }
}
