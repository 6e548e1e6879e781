namespace banbantong.tool
{
    partial class PageEx
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelLineH = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.lblPageSize = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblPageNo = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblPre = new DevComponents.DotNetBar.LabelX();
            this.lblNext = new DevComponents.DotNetBar.LabelX();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblTmp = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(188)))), ((int)(((byte)(188)))));
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 37);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(965, 1);
            this.panel2.TabIndex = 11;
            // 
            // panelLineH
            // 
            this.panelLineH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(188)))), ((int)(((byte)(188)))));
            this.panelLineH.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelLineH.Location = new System.Drawing.Point(0, 0);
            this.panelLineH.Name = "panelLineH";
            this.panelLineH.Size = new System.Drawing.Size(965, 1);
            this.panelLineH.TabIndex = 10;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(188)))), ((int)(((byte)(188)))));
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(0, 1);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1, 36);
            this.panel4.TabIndex = 14;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(188)))), ((int)(((byte)(188)))));
            this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel5.Location = new System.Drawing.Point(964, 1);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1, 36);
            this.panel5.TabIndex = 10;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label6.Location = new System.Drawing.Point(306, 11);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(21, 14);
            this.label6.TabIndex = 20;
            this.label6.Text = "页";
            this.label6.Visible = false;
            // 
            // lblPageSize
            // 
            this.lblPageSize.AutoSize = true;
            this.lblPageSize.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPageSize.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblPageSize.Location = new System.Drawing.Point(280, 11);
            this.lblPageSize.Name = "lblPageSize";
            this.lblPageSize.Size = new System.Drawing.Size(23, 14);
            this.lblPageSize.TabIndex = 19;
            this.lblPageSize.Text = "10";
            this.lblPageSize.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label4.Location = new System.Drawing.Point(259, 11);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(21, 14);
            this.label4.TabIndex = 18;
            this.label4.Text = "共";
            this.label4.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label3.Location = new System.Drawing.Point(190, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(21, 14);
            this.label3.TabIndex = 17;
            this.label3.Text = "页";
            // 
            // lblPageNo
            // 
            this.lblPageNo.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPageNo.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblPageNo.Location = new System.Drawing.Point(140, 11);
            this.lblPageNo.Name = "lblPageNo";
            this.lblPageNo.Size = new System.Drawing.Size(55, 14);
            this.lblPageNo.TabIndex = 16;
            this.lblPageNo.Text = "1/1";
            this.lblPageNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label1.Location = new System.Drawing.Point(120, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(21, 14);
            this.label1.TabIndex = 15;
            this.label1.Text = "第";
            // 
            // lblPre
            // 
            this.lblPre.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPre.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.lblPre.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.lblPre.BackgroundStyle.BorderBottomColor = System.Drawing.SystemColors.ScrollBar;
            this.lblPre.BackgroundStyle.BorderBottomWidth = 1;
            this.lblPre.BackgroundStyle.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.lblPre.BackgroundStyle.BorderColorLight = System.Drawing.SystemColors.ScrollBar;
            this.lblPre.BackgroundStyle.BorderGradientAngle = 10;
            this.lblPre.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.lblPre.BackgroundStyle.BorderLeftColor = System.Drawing.SystemColors.ScrollBar;
            this.lblPre.BackgroundStyle.BorderLeftWidth = 1;
            this.lblPre.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.lblPre.BackgroundStyle.BorderRightColor = System.Drawing.SystemColors.ScrollBar;
            this.lblPre.BackgroundStyle.BorderRightWidth = 1;
            this.lblPre.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.lblPre.BackgroundStyle.BorderTopColor = System.Drawing.SystemColors.ScrollBar;
            this.lblPre.BackgroundStyle.BorderTopWidth = 1;
            this.lblPre.BackgroundStyle.CornerDiameter = 3;
            this.lblPre.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.lblPre.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPre.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblPre.Location = new System.Drawing.Point(795, 7);
            this.lblPre.Name = "lblPre";
            this.lblPre.SingleLineColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblPre.Size = new System.Drawing.Size(67, 25);
            this.lblPre.TabIndex = 27;
            this.lblPre.Text = "上一页";
            this.lblPre.TextAlignment = System.Drawing.StringAlignment.Center;
            this.lblPre.Click += new System.EventHandler(this.lblPre_Click);
            this.lblPre.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblPre_MouseDown);
            this.lblPre.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblPre_MouseUp);
            // 
            // lblNext
            // 
            this.lblNext.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblNext.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.lblNext.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.lblNext.BackgroundStyle.BorderBottomColor = System.Drawing.SystemColors.ScrollBar;
            this.lblNext.BackgroundStyle.BorderBottomWidth = 1;
            this.lblNext.BackgroundStyle.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.lblNext.BackgroundStyle.BorderColorLight = System.Drawing.SystemColors.ScrollBar;
            this.lblNext.BackgroundStyle.BorderGradientAngle = 10;
            this.lblNext.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.lblNext.BackgroundStyle.BorderLeftColor = System.Drawing.SystemColors.ScrollBar;
            this.lblNext.BackgroundStyle.BorderLeftWidth = 1;
            this.lblNext.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.lblNext.BackgroundStyle.BorderRightColor = System.Drawing.SystemColors.ScrollBar;
            this.lblNext.BackgroundStyle.BorderRightWidth = 1;
            this.lblNext.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.lblNext.BackgroundStyle.BorderTopColor = System.Drawing.SystemColors.ScrollBar;
            this.lblNext.BackgroundStyle.BorderTopWidth = 1;
            this.lblNext.BackgroundStyle.CornerDiameter = 3;
            this.lblNext.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.lblNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNext.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblNext.Location = new System.Drawing.Point(869, 7);
            this.lblNext.Name = "lblNext";
            this.lblNext.SingleLineColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblNext.Size = new System.Drawing.Size(67, 25);
            this.lblNext.TabIndex = 28;
            this.lblNext.Text = "下一页";
            this.lblNext.TextAlignment = System.Drawing.StringAlignment.Center;
            this.lblNext.Click += new System.EventHandler(this.lblNext_Click);
            this.lblNext.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblNext_MouseDown);
            this.lblNext.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblNext_MouseMove);
            this.lblNext.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblNext_MouseUp);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.Controls.Add(this.lblTmp);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(210, 4);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.flowLayoutPanel1.Size = new System.Drawing.Size(579, 31);
            this.flowLayoutPanel1.TabIndex = 30;
            // 
            // lblTmp
            // 
            this.lblTmp.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblTmp.AutoSize = true;
            this.lblTmp.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTmp.Location = new System.Drawing.Point(554, 0);
            this.lblTmp.Name = "lblTmp";
            this.lblTmp.Size = new System.Drawing.Size(22, 21);
            this.lblTmp.TabIndex = 0;
            this.lblTmp.Text = "...";
            this.lblTmp.Click += new System.EventHandler(this.label2_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label2.Location = new System.Drawing.Point(6, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(21, 14);
            this.label2.TabIndex = 31;
            this.label2.Text = "共";
            // 
            // lblCount
            // 
            this.lblCount.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCount.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblCount.Location = new System.Drawing.Point(29, 11);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(40, 14);
            this.lblCount.TabIndex = 32;
            this.lblCount.Text = "0";
            this.lblCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label5.Location = new System.Drawing.Point(68, 11);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(49, 14);
            this.label5.TabIndex = 33;
            this.label5.Text = "个资源";
            // 
            // PageEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.lblNext);
            this.Controls.Add(this.lblPre);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lblPageSize);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblPageNo);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panelLineH);
            this.Name = "PageEx";
            this.Size = new System.Drawing.Size(965, 38);
            this.Load += new System.EventHandler(this.MyPageEx_Load);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panelLineH;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblPageSize;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblPageNo;
        private System.Windows.Forms.Label label1;
        private DevComponents.DotNetBar.LabelX lblPre;
        private DevComponents.DotNetBar.LabelX lblNext;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label lblTmp;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.Label label5;

    }
}
