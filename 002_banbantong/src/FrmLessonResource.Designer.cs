namespace banbantong
{
    partial class FrmLessonResource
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLessonResource));
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelLineH2 = new System.Windows.Forms.Panel();
            this.panelLineH = new System.Windows.Forms.Panel();
            this.panellineV = new System.Windows.Forms.Panel();
            this.panelTreeView = new System.Windows.Forms.Panel();
            this.panelTvParent = new System.Windows.Forms.Panel();
            this.tvUnits = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.myPage1 = new banbantong.tool.PageEx();
            this.panelLessonBg = new System.Windows.Forms.Panel();
            this.lblCurrentLesson = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.myPageEx1 = new banbantong.tool.PageEx();
            this.panelTab = new System.Windows.Forms.Panel();
            this.lblClassRes = new DevComponents.DotNetBar.LabelX();
            this.redTip1 = new banbantong.tool.redTip();
            this.lblLocalRes = new DevComponents.DotNetBar.LabelX();
            this.lblAreaRes = new DevComponents.DotNetBar.LabelX();
            this.labelMyRes = new DevComponents.DotNetBar.LabelX();
            this.labelScRes = new DevComponents.DotNetBar.LabelX();
            this.panelLineH3 = new System.Windows.Forms.Panel();
            this.panelLessonList = new System.Windows.Forms.Panel();
            this.panelLessonName = new System.Windows.Forms.Panel();
            this.lblLessonUnit = new DevComponents.DotNetBar.LabelX();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.worker = new System.ComponentModel.BackgroundWorker();
            this.workerLoadData = new System.ComponentModel.BackgroundWorker();
            this.downWorker = new System.ComponentModel.BackgroundWorker();
            this.delWorker = new System.ComponentModel.BackgroundWorker();
            this.uploadWorker = new System.ComponentModel.BackgroundWorker();
            this.panel1.SuspendLayout();
            this.panelTreeView.SuspendLayout();
            this.panelTvParent.SuspendLayout();
            this.panelLessonBg.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panelTab.SuspendLayout();
            this.panelLessonName.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.panelLineH2);
            this.panel1.Controls.Add(this.panelLineH);
            this.panel1.Controls.Add(this.panellineV);
            this.panel1.Controls.Add(this.panelTreeView);
            this.panel1.Controls.Add(this.panelLessonBg);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(336, 418);
            this.panel1.TabIndex = 0;
            // 
            // panelLineH2
            // 
            this.panelLineH2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelLineH2.Location = new System.Drawing.Point(0, 417);
            this.panelLineH2.Name = "panelLineH2";
            this.panelLineH2.Size = new System.Drawing.Size(335, 1);
            this.panelLineH2.TabIndex = 5;
            // 
            // panelLineH
            // 
            this.panelLineH.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelLineH.Location = new System.Drawing.Point(3, 35);
            this.panelLineH.Name = "panelLineH";
            this.panelLineH.Size = new System.Drawing.Size(333, 1);
            this.panelLineH.TabIndex = 4;
            // 
            // panellineV
            // 
            this.panellineV.Dock = System.Windows.Forms.DockStyle.Right;
            this.panellineV.Location = new System.Drawing.Point(335, 0);
            this.panellineV.Name = "panellineV";
            this.panellineV.Size = new System.Drawing.Size(1, 418);
            this.panellineV.TabIndex = 3;
            // 
            // panelTreeView
            // 
            this.panelTreeView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panelTreeView.Controls.Add(this.panelTvParent);
            this.panelTreeView.Controls.Add(this.myPage1);
            this.panelTreeView.Location = new System.Drawing.Point(0, 36);
            this.panelTreeView.Name = "panelTreeView";
            this.panelTreeView.Size = new System.Drawing.Size(336, 382);
            this.panelTreeView.TabIndex = 1;
            // 
            // panelTvParent
            // 
            this.panelTvParent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panelTvParent.BackColor = System.Drawing.Color.Transparent;
            this.panelTvParent.Controls.Add(this.tvUnits);
            this.panelTvParent.Location = new System.Drawing.Point(3, 0);
            this.panelTvParent.Name = "panelTvParent";
            this.panelTvParent.Size = new System.Drawing.Size(330, 340);
            this.panelTvParent.TabIndex = 4;
            this.panelTvParent.Paint += new System.Windows.Forms.PaintEventHandler(this.panelTvParent_Paint);
            // 
            // tvUnits
            // 
            this.tvUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvUnits.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tvUnits.FullRowSelect = true;
            this.tvUnits.ImageIndex = 0;
            this.tvUnits.ImageList = this.imageList1;
            this.tvUnits.ItemHeight = 40;
            this.tvUnits.Location = new System.Drawing.Point(9, 30);
            this.tvUnits.Name = "tvUnits";
            this.tvUnits.Scrollable = false;
            this.tvUnits.SelectedImageIndex = 0;
            this.tvUnits.ShowLines = false;
            this.tvUnits.ShowPlusMinus = false;
            this.tvUnits.ShowRootLines = false;
            this.tvUnits.Size = new System.Drawing.Size(317, 129);
            this.tvUnits.TabIndex = 0;
            this.tvUnits.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvUnits_BeforeSelect);
            this.tvUnits.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvUnits_AfterSelect_1);
            this.tvUnits.MouseLeave += new System.EventHandler(this.tvUnits_MouseLeave);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "数列表OFF.png");
            this.imageList1.Images.SetKeyName(1, "数列表ON.png");
            this.imageList1.Images.SetKeyName(2, "");
            this.imageList1.Images.SetKeyName(3, "normal.png");
            this.imageList1.Images.SetKeyName(4, "树列表_pressed.png");
            // 
            // myPage1
            // 
            this.myPage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.myPage1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.myPage1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.myPage1.Location = new System.Drawing.Point(0, 349);
            this.myPage1.Name = "myPage1";
            this.myPage1.NextEnabled = true;
            this.myPage1.PreEnabled = true;
            this.myPage1.Size = new System.Drawing.Size(336, 33);
            this.myPage1.TabIndex = 3;
            this.myPage1.PagePreClick += new banbantong.tool.PageEx.PagePreEventHandler(this.myPage1_PagePreClick);
            this.myPage1.PageNextClick += new banbantong.tool.PageEx.PagePreEventHandler(this.myPage1_PageNextClick);
            // 
            // panelLessonBg
            // 
            this.panelLessonBg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(252)))), ((int)(((byte)(230)))));
            this.panelLessonBg.Controls.Add(this.lblCurrentLesson);
            this.panelLessonBg.Location = new System.Drawing.Point(3, 3);
            this.panelLessonBg.Name = "panelLessonBg";
            this.panelLessonBg.Size = new System.Drawing.Size(333, 33);
            this.panelLessonBg.TabIndex = 0;
            // 
            // lblCurrentLesson
            // 
            this.lblCurrentLesson.BackColor = System.Drawing.Color.Transparent;
            this.lblCurrentLesson.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCurrentLesson.Font = new System.Drawing.Font("微软雅黑", 14.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCurrentLesson.ForeColor = System.Drawing.Color.LightSeaGreen;
            this.lblCurrentLesson.Location = new System.Drawing.Point(9, 2);
            this.lblCurrentLesson.Name = "lblCurrentLesson";
            this.lblCurrentLesson.Size = new System.Drawing.Size(317, 25);
            this.lblCurrentLesson.TabIndex = 0;
            this.lblCurrentLesson.Text = "label1";
            this.lblCurrentLesson.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCurrentLesson.Click += new System.EventHandler(this.lblCurrentLesson_Click);
            // 
            // panel5
            // 
            this.panel5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel5.BackColor = System.Drawing.Color.White;
            this.panel5.Controls.Add(this.panelLessonList);
            this.panel5.Controls.Add(this.myPageEx1);
            this.panel5.Controls.Add(this.panelTab);
            this.panel5.Controls.Add(this.panelLineH3);
            this.panel5.Controls.Add(this.panelLessonName);
            this.panel5.Location = new System.Drawing.Point(336, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(638, 418);
            this.panel5.TabIndex = 1;
            // 
            // myPageEx1
            // 
            this.myPageEx1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.myPageEx1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.myPageEx1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.myPageEx1.Location = new System.Drawing.Point(0, 385);
            this.myPageEx1.Name = "myPageEx1";
            this.myPageEx1.NextEnabled = true;
            this.myPageEx1.pageInfo = null;
            this.myPageEx1.PreEnabled = true;
            this.myPageEx1.Size = new System.Drawing.Size(638, 33);
            this.myPageEx1.TabIndex = 8;
            this.myPageEx1.PagePreClick += new banbantong.tool.PageEx.PagePreEventHandler(this.myPageEx1_PagePreClick);
            this.myPageEx1.PageNextClick += new banbantong.tool.PageEx.PagePreEventHandler(this.myPageEx1_PageNextClick);
            // 
            // panelTab
            // 
            this.panelTab.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTab.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelTab.Controls.Add(this.lblClassRes);
            this.panelTab.Controls.Add(this.redTip1);
            this.panelTab.Controls.Add(this.lblLocalRes);
            this.panelTab.Controls.Add(this.lblAreaRes);
            this.panelTab.Controls.Add(this.labelMyRes);
            this.panelTab.Controls.Add(this.labelScRes);
            this.panelTab.Location = new System.Drawing.Point(0, 36);
            this.panelTab.Name = "panelTab";
            this.panelTab.Size = new System.Drawing.Size(637, 33);
            this.panelTab.TabIndex = 6;
            // 
            // lblClassRes
            // 
            this.lblClassRes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(243)))), ((int)(((byte)(195)))));
            this.lblClassRes.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblClassRes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblClassRes.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblClassRes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(214)))), ((int)(((byte)(105)))));
            this.lblClassRes.Location = new System.Drawing.Point(332, 1);
            this.lblClassRes.Name = "lblClassRes";
            this.lblClassRes.SingleLineColor = System.Drawing.SystemColors.Control;
            this.lblClassRes.Size = new System.Drawing.Size(110, 33);
            this.lblClassRes.TabIndex = 10;
            this.lblClassRes.Text = "班级资源";
            this.lblClassRes.TextAlignment = System.Drawing.StringAlignment.Center;
            this.lblClassRes.Click += new System.EventHandler(this.lblClassRes_Click_1);
            // 
            // redTip1
            // 
            this.redTip1.BackColor = System.Drawing.Color.White;
            this.redTip1.BackgroundImage = global::banbantong.Properties.Resources._1_1;
            this.redTip1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.redTip1.Location = new System.Drawing.Point(538, 0);
            this.redTip1.Name = "redTip1";
            this.redTip1.Size = new System.Drawing.Size(16, 16);
            this.redTip1.TabIndex = 9;
            this.redTip1.tipText = "1";
            this.redTip1.Visible = false;
            // 
            // lblLocalRes
            // 
            this.lblLocalRes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(243)))), ((int)(((byte)(195)))));
            this.lblLocalRes.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLocalRes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLocalRes.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLocalRes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(214)))), ((int)(((byte)(105)))));
            this.lblLocalRes.Location = new System.Drawing.Point(222, 0);
            this.lblLocalRes.Name = "lblLocalRes";
            this.lblLocalRes.SingleLineColor = System.Drawing.SystemColors.Control;
            this.lblLocalRes.Size = new System.Drawing.Size(110, 33);
            this.lblLocalRes.TabIndex = 3;
            this.lblLocalRes.Text = "校本资源";
            this.lblLocalRes.TextAlignment = System.Drawing.StringAlignment.Center;
            this.lblLocalRes.Click += new System.EventHandler(this.labelX2_Click);
            // 
            // lblAreaRes
            // 
            this.lblAreaRes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(243)))), ((int)(((byte)(195)))));
            this.lblAreaRes.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAreaRes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAreaRes.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAreaRes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(214)))), ((int)(((byte)(105)))));
            this.lblAreaRes.Location = new System.Drawing.Point(112, 0);
            this.lblAreaRes.Name = "lblAreaRes";
            this.lblAreaRes.SingleLineColor = System.Drawing.SystemColors.Control;
            this.lblAreaRes.Size = new System.Drawing.Size(110, 33);
            this.lblAreaRes.TabIndex = 2;
            this.lblAreaRes.Text = "区域资源";
            this.lblAreaRes.TextAlignment = System.Drawing.StringAlignment.Center;
            this.lblAreaRes.Click += new System.EventHandler(this.labelX1_Click);
            // 
            // labelMyRes
            // 
            this.labelMyRes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(214)))), ((int)(((byte)(105)))));
            this.labelMyRes.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelMyRes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelMyRes.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelMyRes.ForeColor = System.Drawing.Color.White;
            this.labelMyRes.Location = new System.Drawing.Point(442, 0);
            this.labelMyRes.Name = "labelMyRes";
            this.labelMyRes.SingleLineColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelMyRes.Size = new System.Drawing.Size(110, 33);
            this.labelMyRes.TabIndex = 1;
            this.labelMyRes.Text = "我的资源";
            this.labelMyRes.TextAlignment = System.Drawing.StringAlignment.Center;
            this.labelMyRes.Click += new System.EventHandler(this.labelMyRes_Click);
            // 
            // labelScRes
            // 
            this.labelScRes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(243)))), ((int)(((byte)(195)))));
            this.labelScRes.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelScRes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelScRes.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelScRes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(214)))), ((int)(((byte)(105)))));
            this.labelScRes.Location = new System.Drawing.Point(2, 1);
            this.labelScRes.Name = "labelScRes";
            this.labelScRes.SingleLineColor = System.Drawing.SystemColors.Control;
            this.labelScRes.Size = new System.Drawing.Size(110, 33);
            this.labelScRes.TabIndex = 0;
            this.labelScRes.Text = "教材资源";
            this.labelScRes.TextAlignment = System.Drawing.StringAlignment.Center;
            this.labelScRes.Click += new System.EventHandler(this.labelScRes_Click);
            // 
            // panelLineH3
            // 
            this.panelLineH3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelLineH3.Location = new System.Drawing.Point(0, 35);
            this.panelLineH3.Name = "panelLineH3";
            this.panelLineH3.Size = new System.Drawing.Size(637, 1);
            this.panelLineH3.TabIndex = 5;
            // 
            // panelLessonList
            // 
            this.panelLessonList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelLessonList.BackColor = System.Drawing.Color.White;
            this.panelLessonList.Location = new System.Drawing.Point(0, 69);
            this.panelLessonList.Name = "panelLessonList";
            this.panelLessonList.Size = new System.Drawing.Size(653, 315);
            this.panelLessonList.TabIndex = 2;
            this.panelLessonList.Paint += new System.Windows.Forms.PaintEventHandler(this.panelLessonList_Paint);
            // 
            // panelLessonName
            // 
            this.panelLessonName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelLessonName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelLessonName.Controls.Add(this.lblLessonUnit);
            this.panelLessonName.Location = new System.Drawing.Point(1, 3);
            this.panelLessonName.Name = "panelLessonName";
            this.panelLessonName.Size = new System.Drawing.Size(637, 33);
            this.panelLessonName.TabIndex = 0;
            // 
            // lblLessonUnit
            // 
            this.lblLessonUnit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLessonUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLessonUnit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLessonUnit.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLessonUnit.ForeColor = System.Drawing.Color.LightSeaGreen;
            this.lblLessonUnit.Location = new System.Drawing.Point(5, 5);
            this.lblLessonUnit.Name = "lblLessonUnit";
            this.lblLessonUnit.Size = new System.Drawing.Size(616, 23);
            this.lblLessonUnit.TabIndex = 0;
            this.lblLessonUnit.Text = "Units Animals";
            this.lblLessonUnit.TextLineAlignment = System.Drawing.StringAlignment.Far;
            // 
            // imageList2
            // 
            this.imageList2.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList2.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // worker
            // 
            this.worker.WorkerReportsProgress = true;
            this.worker.WorkerSupportsCancellation = true;
            this.worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.worker_DoWork);
            this.worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.worker_ProgressChanged);
            this.worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
            // 
            // workerLoadData
            // 
            this.workerLoadData.WorkerReportsProgress = true;
            this.workerLoadData.WorkerSupportsCancellation = true;
            this.workerLoadData.DoWork += new System.ComponentModel.DoWorkEventHandler(this.workerLoadData_DoWork);
            this.workerLoadData.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.workerLoadData_RunWorkerCompleted);
            // 
            // downWorker
            // 
            this.downWorker.WorkerReportsProgress = true;
            this.downWorker.WorkerSupportsCancellation = true;
            this.downWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.downWorker_DoWork);
            this.downWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.downWorker_ProgressChanged);
            this.downWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.downWorker_RunWorkerCompleted);
            // 
            // delWorker
            // 
            this.delWorker.WorkerReportsProgress = true;
            this.delWorker.WorkerSupportsCancellation = true;
            this.delWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.delWorker_DoWork);
            this.delWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.delWorker_RunWorkerCompleted);
            // 
            // uploadWorker
            // 
            this.uploadWorker.WorkerReportsProgress = true;
            this.uploadWorker.WorkerSupportsCancellation = true;
            this.uploadWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.uploadWorker_DoWork);
            this.uploadWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.uploadWorker_ProgressChanged);
            this.uploadWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.uploadWorker_RunWorkerCompleted);
            // 
            // FrmLessonResource
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(975, 418);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel1);
            this.Name = "FrmLessonResource";
            this.Text = "Form1";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmLessonResource_Load);
            this.Shown += new System.EventHandler(this.FrmLessonResource_Shown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FrmLessonResource_MouseUp);
            this.panel1.ResumeLayout(false);
            this.panelTreeView.ResumeLayout(false);
            this.panelTvParent.ResumeLayout(false);
            this.panelLessonBg.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panelTab.ResumeLayout(false);
            this.panelLessonName.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panelLessonBg;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.Panel panelLessonName;
        private System.Windows.Forms.Panel panelLessonList;
        private DevComponents.DotNetBar.LabelX lblLessonUnit;
        private System.Windows.Forms.Panel panelTreeView;
        public System.Windows.Forms.TreeView tvUnits;
        private System.Windows.Forms.Label lblCurrentLesson;
        private System.Windows.Forms.Panel panellineV;
        private System.Windows.Forms.Panel panelLineH;
        private System.Windows.Forms.Panel panelLineH2;
        private System.Windows.Forms.Panel panelLineH3;
        private System.Windows.Forms.Panel panelTab;
        private DevComponents.DotNetBar.LabelX labelScRes;
        private DevComponents.DotNetBar.LabelX labelMyRes;
        private banbantong.tool.PageEx myPage1;
        private banbantong.tool.PageEx myPageEx1;
        private System.ComponentModel.BackgroundWorker worker;
        private System.Windows.Forms.Panel panelTvParent;
        private System.ComponentModel.BackgroundWorker workerLoadData;
        private System.ComponentModel.BackgroundWorker downWorker;
        private System.ComponentModel.BackgroundWorker delWorker;
        private System.ComponentModel.BackgroundWorker uploadWorker;
        private DevComponents.DotNetBar.LabelX lblLocalRes;
        private DevComponents.DotNetBar.LabelX lblAreaRes;
        public banbantong.tool.redTip redTip1;
        private DevComponents.DotNetBar.LabelX lblClassRes;
    }
}
