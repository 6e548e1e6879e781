namespace banbantong.tool
{
    partial class LessonGroup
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
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.line1 = new DevComponents.DotNetBar.Controls.Line();
            this.line2 = new DevComponents.DotNetBar.Controls.Line();
            this.lblTotal = new DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX1.ForeColor = System.Drawing.Color.FromArgb(34, 148, 232);
            this.labelX1.Location = new System.Drawing.Point(13, 8);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(101, 25);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "我的收藏夹";
            // 
            // line1
            // 
            this.line1.BackColor = System.Drawing.Color.FromArgb(188, 188, 188);
            this.line1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.line1.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.line1.Location = new System.Drawing.Point(0, 39);
            this.line1.Name = "line1";
            this.line1.Size = new System.Drawing.Size(650, 1);
            this.line1.TabIndex = 1;
            this.line1.Text = "line1";
            // 
            // line2
            // 
            this.line2.BackColor = System.Drawing.Color.FromArgb(188, 188, 188);
            this.line2.Dock = System.Windows.Forms.DockStyle.Top;
            this.line2.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.line2.Location = new System.Drawing.Point(0, 0);
            this.line2.Name = "line2";
            this.line2.Size = new System.Drawing.Size(650, 1);
            this.line2.TabIndex = 3;
            this.line2.Text = "line2";
            // 
            // lblTotal
            // 
            this.lblTotal.BackColor = System.Drawing.Color.Transparent;
            this.lblTotal.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTotal.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTotal.ForeColor = System.Drawing.Color.ForestGreen;
            this.lblTotal.Location = new System.Drawing.Point(102, 8);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(123, 25);
            this.lblTotal.TabIndex = 4;
            this.lblTotal.Text = "(共0个资源)";
            // 
            // LessonGroupEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(222, 222, 222);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.line2);
            this.Controls.Add(this.line1);
            this.Controls.Add(this.labelX1);
            this.Name = "LessonGroupEx";
            this.Size = new System.Drawing.Size(650, 40);
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.Line line1;
        private DevComponents.DotNetBar.Controls.Line line2;
        private DevComponents.DotNetBar.LabelX lblTotal;
    }
}
