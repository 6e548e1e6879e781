namespace banbantong
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        // Dispose(bool) is in MainForm.PagingAndLinks.cs.

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelMain = new System.Windows.Forms.Panel();
            this.lblSchool = new System.Windows.Forms.Label();
            this.labelUserInfo = new System.Windows.Forms.Label();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.linkLabel5 = new System.Windows.Forms.LinkLabel();
            this.linkLabel4 = new System.Windows.Forms.LinkLabel();
            this.linkLabel6 = new System.Windows.Forms.LinkLabel();
            this.linkScreenRecord = new System.Windows.Forms.LinkLabel();
            this.linkLabel8 = new System.Windows.Forms.LinkLabel();
            this.linkLiveClass = new System.Windows.Forms.LinkLabel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.picMin = new System.Windows.Forms.PictureBox();
            this.picQuit = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.menuVideoList = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.panelKj = new System.Windows.Forms.Panel();
            this.panelTree = new System.Windows.Forms.Panel();
            this.tvUnits = new System.Windows.Forms.TreeView();
            this.expandableSplitter3 = new DevComponents.DotNetBar.ExpandableSplitter();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelScRes = new System.Windows.Forms.Label();
            this.labelMyRes = new System.Windows.Forms.Label();
            this.lblAreaRes = new System.Windows.Forms.Label();
            this.lblLocalRes = new System.Windows.Forms.Label();
            this.lblClassRes = new System.Windows.Forms.Label();
            this.picList = new System.Windows.Forms.PictureBox();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.panelTop1 = new banbantong.tool.PanelTop();
            this.panelList = new System.Windows.Forms.Panel();
            this.panelIconList = new System.Windows.Forms.FlowLayoutPanel();
            this.pageEx1 = new banbantong.tool.PageEx();
            this.loadingPanel = new System.Windows.Forms.Label();
            this.workerLoadData = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker2 = new System.ComponentModel.BackgroundWorker();
            this.worker = new System.ComponentModel.BackgroundWorker();
            this.downWorker = new System.ComponentModel.BackgroundWorker();
            this.delWorker = new System.ComponentModel.BackgroundWorker();
            this.uploadWorker = new System.ComponentModel.BackgroundWorker();
            this.panelMain.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.panelKj.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.Color.FromArgb(44, 89, 118);
            this.panelMain.Controls.Add(this.tableLayoutPanel3);
            this.panelMain.Controls.Add(this.lblSchool);
            this.panelMain.Controls.Add(this.labelUserInfo);
            this.panelMain.Controls.Add(this.pictureBox3);
            this.panelMain.Controls.Add(this.picMin);
            this.panelMain.Controls.Add(this.picQuit);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(1024, 67);
            // 
            // lblSchool, labelUserInfo
            // 
            this.lblSchool.ForeColor = System.Drawing.Color.White;
            this.lblSchool.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblSchool.Location = new System.Drawing.Point(12, 8);
            this.lblSchool.Name = "lblSchool";
            this.lblSchool.Size = new System.Drawing.Size(300, 26);
            this.labelUserInfo.ForeColor = System.Drawing.Color.White;
            this.labelUserInfo.Location = new System.Drawing.Point(12, 38);
            this.labelUserInfo.Name = "labelUserInfo";
            this.labelUserInfo.Size = new System.Drawing.Size(300, 22);
            // 
            // tableLayoutPanel3: the toolbar
            // 
            this.tableLayoutPanel3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel3.ColumnCount = 8;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(320, 18);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.Size = new System.Drawing.Size(600, 32);
            System.Windows.Forms.LinkLabel[] links = { this.linkLabel1, this.linkLabel2, this.linkLabel5, this.linkLabel4, this.linkLabel6, this.linkScreenRecord, this.linkLabel8, this.linkLiveClass };
            string[] texts = { "上一课", "下一课", "课程切换", "网络实验", "网络搜索", "录  制", "实物展台", "在线课堂" };
            for (int i = 0; i < links.Length; i++)
            {
                this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
                links[i].AutoSize = true;
                links[i].Font = new System.Drawing.Font("微软雅黑", 11F);
                links[i].LinkColor = System.Drawing.Color.FromArgb(44, 89, 118);
                links[i].BackColor = System.Drawing.Color.White;
                links[i].Text = texts[i];
                this.tableLayoutPanel3.Controls.Add(links[i], i, 0);
            }
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel5.Name = "linkLabel5";
            this.linkLabel4.Name = "linkLabel4";
            this.linkLabel6.Name = "linkLabel6";
            this.linkScreenRecord.Name = "linkScreenRecord";
            this.linkLabel8.Name = "linkLabel8";
            this.linkLiveClass.Name = "linkLiveClass";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            this.linkLabel1.MouseEnter += new System.EventHandler(this.linkLabel1_MouseEnter);
            this.linkLabel1.MouseLeave += new System.EventHandler(this.linkLabel1_MouseLeave);
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            this.linkLabel2.MouseEnter += new System.EventHandler(this.linkLabel2_MouseEnter);
            this.linkLabel2.MouseLeave += new System.EventHandler(this.linkLabel2_MouseLeave);
            this.linkLabel5.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel5_LinkClicked);
            this.linkLabel5.MouseEnter += new System.EventHandler(this.linkLabel5_MouseEnter);
            this.linkLabel5.MouseLeave += new System.EventHandler(this.linkLabel5_MouseLeave);
            this.linkLabel4.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel4_LinkClicked);
            this.linkLabel4.MouseEnter += new System.EventHandler(this.linkLabel4_MouseEnter);
            this.linkLabel4.MouseLeave += new System.EventHandler(this.linkLabel4_MouseLeave);
            this.linkLabel6.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel6_LinkClicked);
            this.linkLabel6.MouseEnter += new System.EventHandler(this.linkLabel6_MouseEnter);
            this.linkLabel6.MouseLeave += new System.EventHandler(this.linkLabel6_MouseLeave);
            this.linkScreenRecord.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel7_LinkClicked);
            this.linkScreenRecord.MouseEnter += new System.EventHandler(this.linkScreenRecord_MouseEnter);
            this.linkScreenRecord.MouseLeave += new System.EventHandler(this.linkScreenRecord_MouseLeave);
            this.linkLabel8.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel8_LinkClicked);
            this.linkLabel8.MouseEnter += new System.EventHandler(this.linkLabel8_MouseEnter);
            this.linkLabel8.MouseLeave += new System.EventHandler(this.linkLabel8_MouseLeave);
            this.linkLiveClass.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLiveClass_LinkClicked);
            this.linkLiveClass.MouseEnter += new System.EventHandler(this.linkLiveClass_MouseEnter);
            this.linkLiveClass.MouseLeave += new System.EventHandler(this.linkLiveClass_MouseLeave);
            // 
            // pictureBox3 (settings menu), picMin, picQuit
            // 
            this.pictureBox3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.pictureBox3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox3.Image = global::banbantong.Properties.Resources.设置未选中;
            this.pictureBox3.Location = new System.Drawing.Point(930, 18);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(28, 28);
            this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click);
            this.pictureBox3.MouseEnter += new System.EventHandler(this.pictureBox3_MouseEnter);
            this.pictureBox3.MouseLeave += new System.EventHandler(this.pictureBox3_MouseLeave);
            this.picMin.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.picMin.BackgroundImage = global::banbantong.Properties.Resources.最小化;
            this.picMin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picMin.Location = new System.Drawing.Point(962, 18);
            this.picMin.Name = "picMin";
            this.picMin.Size = new System.Drawing.Size(28, 28);
            this.picMin.Click += new System.EventHandler(this.picMin_Click);
            this.picMin.MouseEnter += new System.EventHandler(this.picMin_MouseEnter);
            this.picMin.MouseLeave += new System.EventHandler(this.picMin_MouseLeave);
            this.picQuit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.picQuit.BackgroundImage = global::banbantong.Properties.Resources.关闭;
            this.picQuit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picQuit.Location = new System.Drawing.Point(994, 18);
            this.picQuit.Name = "picQuit";
            this.picQuit.Size = new System.Drawing.Size(28, 28);
            this.picQuit.Click += new System.EventHandler(this.picQuit_Click);
            this.picQuit.MouseEnter += new System.EventHandler(this.picQuit_MouseEnter);
            this.picQuit.MouseLeave += new System.EventHandler(this.picQuit_MouseLeave);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.menuSetting, this.menuVideoList, this.menuAbout });
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.menuSetting.Name = "menuSetting";
            this.menuSetting.Text = "设置";
            this.menuSetting.Click += new System.EventHandler(this.menuSetting_Click);
            this.menuVideoList.Name = "menuVideoList";
            this.menuVideoList.Text = "一体机视频";
            this.menuVideoList.Click += new System.EventHandler(this.Tool_nouplodFile_Click);
            this.menuAbout.Name = "menuAbout";
            this.menuAbout.Text = "关于";
            this.menuAbout.Click += new System.EventHandler(this.AboutToolStripMenuItem_Click);
            // 
            // panelKj: lesson tree and resources
            // 
            this.panelKj.Controls.Add(this.panel2);
            this.panelKj.Controls.Add(this.expandableSplitter3);
            this.panelKj.Controls.Add(this.panelTree);
            this.panelKj.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelKj.Name = "panelKj";
            this.panelTree.Controls.Add(this.tvUnits);
            this.panelTree.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelTree.Name = "panelTree";
            this.panelTree.Size = new System.Drawing.Size(300, 600);
            this.tvUnits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvUnits.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.tvUnits.HideSelection = false;
            this.tvUnits.ItemHeight = 32;
            this.tvUnits.Name = "tvUnits";
            this.tvUnits.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvUnits_AfterSelect);
            this.expandableSplitter3.ExpandableControl = this.panelTree;
            this.expandableSplitter3.Name = "expandableSplitter3";
            this.expandableSplitter3.Width = 3;
            this.expandableSplitter3.ExpandedChanged += new DevComponents.DotNetBar.ExpandChangeEventHandler(this.expandableSplitter3_ExpandedChanged);
            this.expandableSplitter3.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.expandableSplitter3_SplitterMoved);
            // 
            // panel2: source tabs, category tabs, the list, the tiles and the pager
            // 
            this.panel2.Controls.Add(this.pictureBox2);
            this.panel2.Controls.Add(this.loadingPanel);
            this.panel2.Controls.Add(this.panelIconList);
            this.panel2.Controls.Add(this.panelList);
            this.panel2.Controls.Add(this.panelTop1);
            this.panel2.Controls.Add(this.pageEx1);
            this.panel2.Controls.Add(this.tableLayoutPanel1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(721, 600);
            this.panel2.SizeChanged += new System.EventHandler(this.panel2_SizeChanged);
            this.pictureBox2.BackgroundImage = global::banbantong.Properties.Resources.收回;
            this.pictureBox2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox2.Location = new System.Drawing.Point(0, 260);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(12, 60);
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click_1);
            this.tableLayoutPanel1.ColumnCount = 7;
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.Size = new System.Drawing.Size(721, 45);
            System.Windows.Forms.Control[] tabs = { this.labelScRes, this.labelMyRes, this.lblAreaRes, this.lblLocalRes, this.lblClassRes, this.picList, this.picIcon };
            string[] tabTexts = { "教材资源", "我的资源", "区域资源", "校本资源", "班级资源", "", "" };
            string[] tabNames = { "labelScRes", "labelMyRes", "lblAreaRes", "lblLocalRes", "lblClassRes", "picList", "picIcon" };
            for (int i = 0; i < tabs.Length; i++)
            {
                this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, i < 5 ? 110F : 40F));
                tabs[i].Cursor = System.Windows.Forms.Cursors.Hand;
                tabs[i].Dock = System.Windows.Forms.DockStyle.Fill;
                tabs[i].Font = new System.Drawing.Font("微软雅黑", 12F);
                tabs[i].Name = tabNames[i];
                tabs[i].Text = tabTexts[i];
                this.tableLayoutPanel1.Controls.Add(tabs[i], i, 0);
            }
            this.labelScRes.Click += new System.EventHandler(this.labelScRes_Click);
            this.labelMyRes.Click += new System.EventHandler(this.labelMyRes_Click);
            this.lblAreaRes.Click += new System.EventHandler(this.lblAreaRes_Click);
            this.lblLocalRes.Click += new System.EventHandler(this.lblLocalRes_Click);
            this.lblClassRes.Click += new System.EventHandler(this.lblClassRes_Click);
            this.picList.BackgroundImage = global::banbantong.Properties.Resources.选中列表;
            this.picList.Click += new System.EventHandler(this.pictureBox2_Click);
            this.picIcon.BackgroundImage = global::banbantong.Properties.Resources.图标大图;
            this.picIcon.Click += new System.EventHandler(this.picIcon_Click);
            // 
            // panelTop1 (category tabs of the icon view), panelList, panelIconList, pageEx1
            // 
            this.panelTop1.Location = new System.Drawing.Point(14, 51);
            this.panelTop1.Name = "panelTop1";
            this.panelTop1.Size = new System.Drawing.Size(690, 34);
            this.panelTop1.Visible = false;
            this.panelTop1.LabelClick += new banbantong.tool.PanelTop.LabelClickEventHandler(this.panelTop1_LabelClick);
            this.panelTop1.UpLoadClick += new banbantong.tool.PanelTop.UploadEventHandler(this.panelTop1_Upload);
            this.panelList.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panelList.Location = new System.Drawing.Point(14, 51);
            this.panelList.Name = "panelList";
            this.panelList.Size = new System.Drawing.Size(690, 500);
            this.panelIconList.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panelIconList.Location = new System.Drawing.Point(14, 85);
            this.panelIconList.Name = "panelIconList";
            this.panelIconList.Size = new System.Drawing.Size(690, 466);
            this.panelIconList.Visible = false;
            this.pageEx1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pageEx1.Location = new System.Drawing.Point(14, 555);
            this.pageEx1.Name = "pageEx1";
            this.pageEx1.Size = new System.Drawing.Size(690, 40);
            this.pageEx1.LabelClick += new banbantong.tool.PageEx.LabelClickEventHandler(this.pageEx1_LabelClick);
            this.pageEx1.PagePreClick += new banbantong.tool.PageEx.PagePreEventHandler(this.pageEx1_PagePreClick);
            this.pageEx1.PageNextClick += new banbantong.tool.PageEx.PagePreEventHandler(this.pageEx1_PageNextClick);
            this.loadingPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.loadingPanel.Location = new System.Drawing.Point(14, 51);
            this.loadingPanel.Name = "loadingPanel";
            this.loadingPanel.Size = new System.Drawing.Size(690, 500);
            this.loadingPanel.Text = "正在加载数据，请稍候...";
            this.loadingPanel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.loadingPanel.Visible = false;
            // 
            // workers
            // 
            this.workerLoadData.DoWork += new System.ComponentModel.DoWorkEventHandler(this.workerLoadData_DoWork);
            this.workerLoadData.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.workerLoadData_RunWorkerCompleted);
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork_1);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted_1);
            this.backgroundWorker2.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker2_DoWork);
            this.backgroundWorker2.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker2_RunWorkerCompleted);
            this.worker.WorkerReportsProgress = true;
            this.worker.WorkerSupportsCancellation = true;
            this.worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.worker_DoWork);
            this.worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.worker_ProgressChanged);
            this.worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
            this.downWorker.WorkerReportsProgress = true;
            this.downWorker.WorkerSupportsCancellation = true;
            this.downWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.downWorker_DoWork);
            this.downWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.downWorker_ProgressChanged);
            this.downWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.downWorker_RunWorkerCompleted);
            this.delWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.delWorker_DoWork);
            this.delWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.delWorker_RunWorkerCompleted);
            this.uploadWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.uploadWorker_DoWork);
            this.uploadWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.uploadWorker_RunWorkerCompleted);
            // 
            // MainForm
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1024, 668);
            this.Controls.Add(this.panelKj);
            this.Controls.Add(this.panelMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MainForm";
            this.Text = "班班通";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.panelMain.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.panelKj.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Label lblSchool;
        private System.Windows.Forms.Label labelUserInfo;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.LinkLabel linkLabel2;
        private System.Windows.Forms.LinkLabel linkLabel5;
        private System.Windows.Forms.LinkLabel linkLabel4;
        private System.Windows.Forms.LinkLabel linkLabel6;
        private System.Windows.Forms.LinkLabel linkScreenRecord;
        private System.Windows.Forms.LinkLabel linkLabel8;
        private System.Windows.Forms.LinkLabel linkLiveClass;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox picMin;
        private System.Windows.Forms.PictureBox picQuit;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem menuSetting;
        private System.Windows.Forms.ToolStripMenuItem menuVideoList;
        private System.Windows.Forms.ToolStripMenuItem menuAbout;
        private System.Windows.Forms.Panel panelKj;
        private System.Windows.Forms.Panel panelTree;
        public System.Windows.Forms.TreeView tvUnits;
        private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label labelScRes;
        private System.Windows.Forms.Label labelMyRes;
        private System.Windows.Forms.Label lblAreaRes;
        private System.Windows.Forms.Label lblLocalRes;
        private System.Windows.Forms.Label lblClassRes;
        private System.Windows.Forms.PictureBox picList;
        private System.Windows.Forms.PictureBox picIcon;
        private banbantong.tool.PanelTop panelTop1;
        private System.Windows.Forms.Panel panelList;
        private System.Windows.Forms.FlowLayoutPanel panelIconList;
        private banbantong.tool.PageEx pageEx1;
        private System.Windows.Forms.Label loadingPanel;
        private banbantong.tool.ProgressForm progressForm;
        private System.ComponentModel.BackgroundWorker workerLoadData;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.ComponentModel.BackgroundWorker backgroundWorker2;
        private System.ComponentModel.BackgroundWorker worker;
        private System.ComponentModel.BackgroundWorker downWorker;
        private System.ComponentModel.BackgroundWorker delWorker;
        private System.ComponentModel.BackgroundWorker uploadWorker;
    }
}
