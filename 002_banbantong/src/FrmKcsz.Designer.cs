namespace banbantong
{
    partial class FrmKcsz
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            DevComponents.DotNetBar.Rendering.SuperTabItemColorTable superTabItemColorTable1 = new DevComponents.DotNetBar.Rendering.SuperTabItemColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabColorStates superTabColorStates1 = new DevComponents.DotNetBar.Rendering.SuperTabColorStates();
            DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable superTabItemStateColorTable1 = new DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable superTabLinearGradientColorTable1 = new DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable superTabItemStateColorTable2 = new DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable superTabLinearGradientColorTable2 = new DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable superTabItemStateColorTable3 = new DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable superTabLinearGradientColorTable3 = new DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabItemColorTable superTabItemColorTable2 = new DevComponents.DotNetBar.Rendering.SuperTabItemColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabColorStates superTabColorStates2 = new DevComponents.DotNetBar.Rendering.SuperTabColorStates();
            DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable superTabItemStateColorTable4 = new DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable superTabLinearGradientColorTable4 = new DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable superTabItemStateColorTable5 = new DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable superTabLinearGradientColorTable5 = new DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable superTabItemStateColorTable6 = new DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable superTabLinearGradientColorTable6 = new DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabItemColorTable superTabItemColorTable3 = new DevComponents.DotNetBar.Rendering.SuperTabItemColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabColorStates superTabColorStates3 = new DevComponents.DotNetBar.Rendering.SuperTabColorStates();
            DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable superTabItemStateColorTable7 = new DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable superTabLinearGradientColorTable7 = new DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable superTabItemStateColorTable8 = new DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable superTabLinearGradientColorTable8 = new DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKcsz));
            this.superTabControl1 = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControlPanel1 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.btnOk = new System.Windows.Forms.Button();
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.btnTeaching = new DevComponents.DotNetBar.ButtonX();
            this.btnClose = new System.Windows.Forms.Button();
            this.panelVersionList = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.panelCourse = new System.Windows.Forms.Panel();
            this.panelGradeXX = new System.Windows.Forms.Panel();
            this.buttonX2 = new DevComponents.DotNetBar.ButtonX();
            this.delCourse1 = new System.Windows.Forms.Button();
            this.lblGrade6 = new System.Windows.Forms.Label();
            this.lblGrade5 = new System.Windows.Forms.Label();
            this.lblGrade4 = new System.Windows.Forms.Label();
            this.lblGrade3 = new System.Windows.Forms.Label();
            this.lblGrade2 = new System.Windows.Forms.Label();
            this.lblGrade1 = new System.Windows.Forms.Label();
            this.tabXX = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel2 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.buttonX5 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX6 = new DevComponents.DotNetBar.ButtonX();
            this.btnCzClose = new System.Windows.Forms.Button();
            this.btnCzOk = new System.Windows.Forms.Button();
            this.panelVersionListCz = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelCourseCz = new System.Windows.Forms.Panel();
            this.panelGradeCz = new System.Windows.Forms.Panel();
            this.buttonX3 = new DevComponents.DotNetBar.ButtonX();
            this.delCourse2 = new System.Windows.Forms.Button();
            this.lblGrade9 = new System.Windows.Forms.Label();
            this.lblGrade8 = new System.Windows.Forms.Label();
            this.lblGrade7 = new System.Windows.Forms.Label();
            this.tabCz = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel3 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.buttonX7 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX8 = new DevComponents.DotNetBar.ButtonX();
            this.btnGzClose = new System.Windows.Forms.Button();
            this.btnGzOk = new System.Windows.Forms.Button();
            this.panelVersionListGz = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panelCourseGz = new System.Windows.Forms.Panel();
            this.panelGradeGz = new System.Windows.Forms.Panel();
            this.buttonX4 = new DevComponents.DotNetBar.ButtonX();
            this.delCourse3 = new System.Windows.Forms.Button();
            this.lblGao3 = new System.Windows.Forms.Label();
            this.lblGao2 = new System.Windows.Forms.Label();
            this.lblGao1 = new System.Windows.Forms.Label();
            this.tabGz = new DevComponents.DotNetBar.SuperTabItem();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.workerCz = new System.ComponentModel.BackgroundWorker();
            this.workerGz = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).BeginInit();
            this.superTabControl1.SuspendLayout();
            this.superTabControlPanel1.SuspendLayout();
            this.panelGradeXX.SuspendLayout();
            this.superTabControlPanel2.SuspendLayout();
            this.panelGradeCz.SuspendLayout();
            this.superTabControlPanel3.SuspendLayout();
            this.panelGradeGz.SuspendLayout();
            this.panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.SuspendLayout();
            // 
            // superTabControl1
            // 
            this.superTabControl1.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            // 
            // 
            // 
            this.superTabControl1.ControlBox.CloseBox.Name = "";
            // 
            // 
            // 
            this.superTabControl1.ControlBox.MenuBox.Name = "";
            this.superTabControl1.ControlBox.Name = "";
            this.superTabControl1.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabControl1.ControlBox.MenuBox,
            this.superTabControl1.ControlBox.CloseBox});
            this.superTabControl1.ControlBox.Visible = false;
            this.superTabControl1.Controls.Add(this.superTabControlPanel3);
            this.superTabControl1.Controls.Add(this.superTabControlPanel2);
            this.superTabControl1.Controls.Add(this.superTabControlPanel1);
            this.superTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControl1.ForeColor = System.Drawing.Color.Black;
            this.superTabControl1.Location = new System.Drawing.Point(0, 36);
            this.superTabControl1.Name = "superTabControl1";
            this.superTabControl1.ReorderTabsEnabled = true;
            this.superTabControl1.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.superTabControl1.SelectedTabIndex = 0;
            this.superTabControl1.Size = new System.Drawing.Size(703, 458);
            this.superTabControl1.TabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.superTabControl1.TabIndex = 1;
            this.superTabControl1.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabXX,
            this.tabCz,
            this.tabGz});
            this.superTabControl1.TabStyle = DevComponents.DotNetBar.eSuperTabStyle.OfficeMobile2014;
            this.superTabControl1.Text = "superTabControl1";
            this.superTabControl1.SelectedTabChanged += new System.EventHandler<DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs>(this.superTabControl1_SelectedTabChanged);
            // 
            // superTabControlPanel1
            // 
            this.superTabControlPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.superTabControlPanel1.Controls.Add(this.btnOk);
            this.superTabControlPanel1.Controls.Add(this.buttonX1);
            this.superTabControlPanel1.Controls.Add(this.btnTeaching);
            this.superTabControlPanel1.Controls.Add(this.btnClose);
            this.superTabControlPanel1.Controls.Add(this.panelVersionList);
            this.superTabControlPanel1.Controls.Add(this.panel9);
            this.superTabControlPanel1.Controls.Add(this.panelCourse);
            this.superTabControlPanel1.Controls.Add(this.panelGradeXX);
            this.superTabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel1.Location = new System.Drawing.Point(0, 34);
            this.superTabControlPanel1.Name = "superTabControlPanel1";
            this.superTabControlPanel1.Size = new System.Drawing.Size(703, 424);
            this.superTabControlPanel1.TabIndex = 1;
            this.superTabControlPanel1.TabItem = this.tabXX;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(525, 378);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(93, 31);
            this.btnOk.TabIndex = 25;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Visible = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.buttonX1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(187)))), ((int)(((byte)(255)))));
            this.buttonX1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.buttonX1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonX1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonX1.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Color;
            this.buttonX1.ImageFixedSize = new System.Drawing.Size(133, 66);
            this.buttonX1.Location = new System.Drawing.Point(380, 380);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new System.Drawing.Size(90, 31);
            this.buttonX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.buttonX1.TabIndex = 28;
            this.buttonX1.Text = "关闭";
            this.buttonX1.TextColor = System.Drawing.Color.White;
            this.buttonX1.Click += new System.EventHandler(this.buttonX1_Click);
            // 
            // btnTeaching
            // 
            this.btnTeaching.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTeaching.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnTeaching.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(187)))), ((int)(((byte)(255)))));
            this.btnTeaching.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnTeaching.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnTeaching.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTeaching.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnTeaching.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Color;
            this.btnTeaching.ImageFixedSize = new System.Drawing.Size(133, 66);
            this.btnTeaching.Location = new System.Drawing.Point(250, 380);
            this.btnTeaching.Name = "btnTeaching";
            this.btnTeaching.Size = new System.Drawing.Size(90, 31);
            this.btnTeaching.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.btnTeaching.TabIndex = 27;
            this.btnTeaching.Text = "确定";
            this.btnTeaching.TextColor = System.Drawing.Color.White;
            this.btnTeaching.Click += new System.EventHandler(this.btnTeaching_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(107, 381);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(93, 31);
            this.btnClose.TabIndex = 26;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Visible = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // panelVersionList
            // 
            this.panelVersionList.AutoScroll = true;
            this.panelVersionList.BackColor = System.Drawing.Color.Transparent;
            this.panelVersionList.Location = new System.Drawing.Point(217, 41);
            this.panelVersionList.Name = "panelVersionList";
            this.panelVersionList.Size = new System.Drawing.Size(480, 331);
            this.panelVersionList.TabIndex = 23;
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(186)))), ((int)(((byte)(65)))));
            this.panel9.Location = new System.Drawing.Point(-2, 38);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(698, 1);
            this.panel9.TabIndex = 24;
            // 
            // panelCourse
            // 
            this.panelCourse.AutoScroll = true;
            this.panelCourse.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.panelCourse.Location = new System.Drawing.Point(2, 40);
            this.panelCourse.Name = "panelCourse";
            this.panelCourse.Size = new System.Drawing.Size(209, 330);
            this.panelCourse.TabIndex = 22;
            // 
            // panelGradeXX
            // 
            this.panelGradeXX.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelGradeXX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.panelGradeXX.Controls.Add(this.buttonX2);
            this.panelGradeXX.Controls.Add(this.delCourse1);
            this.panelGradeXX.Controls.Add(this.lblGrade6);
            this.panelGradeXX.Controls.Add(this.lblGrade5);
            this.panelGradeXX.Controls.Add(this.lblGrade4);
            this.panelGradeXX.Controls.Add(this.lblGrade3);
            this.panelGradeXX.Controls.Add(this.lblGrade2);
            this.panelGradeXX.Controls.Add(this.lblGrade1);
            this.panelGradeXX.Location = new System.Drawing.Point(2, 1);
            this.panelGradeXX.Name = "panelGradeXX";
            this.panelGradeXX.Size = new System.Drawing.Size(695, 36);
            this.panelGradeXX.TabIndex = 21;
            // 
            // buttonX2
            // 
            this.buttonX2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.buttonX2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(187)))), ((int)(((byte)(255)))));
            this.buttonX2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonX2.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.buttonX2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonX2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonX2.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Color;
            this.buttonX2.ImageFixedSize = new System.Drawing.Size(133, 66);
            this.buttonX2.Location = new System.Drawing.Point(581, 4);
            this.buttonX2.Name = "buttonX2";
            this.buttonX2.Size = new System.Drawing.Size(100, 28);
            this.buttonX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.buttonX2.TabIndex = 28;
            this.buttonX2.Text = "清除设置";
            this.buttonX2.TextColor = System.Drawing.Color.White;
            this.buttonX2.Click += new System.EventHandler(this.buttonX2_Click);
            // 
            // delCourse1
            // 
            this.delCourse1.Location = new System.Drawing.Point(542, 4);
            this.delCourse1.Name = "delCourse1";
            this.delCourse1.Size = new System.Drawing.Size(17, 31);
            this.delCourse1.TabIndex = 27;
            this.delCourse1.Text = "清除所有课程";
            this.delCourse1.UseVisualStyleBackColor = true;
            this.delCourse1.Visible = false;
            this.delCourse1.Click += new System.EventHandler(this.delCourse1_Click);
            // 
            // lblGrade6
            // 
            this.lblGrade6.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblGrade6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(173)))), ((int)(((byte)(54)))));
            this.lblGrade6.Location = new System.Drawing.Point(465, 4);
            this.lblGrade6.Name = "lblGrade6";
            this.lblGrade6.Size = new System.Drawing.Size(71, 29);
            this.lblGrade6.TabIndex = 5;
            this.lblGrade6.Text = "六年级";
            this.lblGrade6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblGrade6.Click += new System.EventHandler(this.lblGrade6_Click);
            // 
            // lblGrade5
            // 
            this.lblGrade5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblGrade5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(173)))), ((int)(((byte)(54)))));
            this.lblGrade5.Location = new System.Drawing.Point(374, 4);
            this.lblGrade5.Name = "lblGrade5";
            this.lblGrade5.Size = new System.Drawing.Size(71, 29);
            this.lblGrade5.TabIndex = 4;
            this.lblGrade5.Text = "五年级";
            this.lblGrade5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblGrade5.Click += new System.EventHandler(this.lblGrade5_Click);
            // 
            // lblGrade4
            // 
            this.lblGrade4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblGrade4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(173)))), ((int)(((byte)(54)))));
            this.lblGrade4.Location = new System.Drawing.Point(283, 4);
            this.lblGrade4.Name = "lblGrade4";
            this.lblGrade4.Size = new System.Drawing.Size(71, 29);
            this.lblGrade4.TabIndex = 3;
            this.lblGrade4.Text = "四年级";
            this.lblGrade4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblGrade4.Click += new System.EventHandler(this.lblGrade4_Click);
            // 
            // lblGrade3
            // 
            this.lblGrade3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblGrade3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(173)))), ((int)(((byte)(54)))));
            this.lblGrade3.Location = new System.Drawing.Point(192, 4);
            this.lblGrade3.Name = "lblGrade3";
            this.lblGrade3.Size = new System.Drawing.Size(71, 29);
            this.lblGrade3.TabIndex = 2;
            this.lblGrade3.Text = "三年级";
            this.lblGrade3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblGrade3.Click += new System.EventHandler(this.lblGrade3_Click);
            // 
            // lblGrade2
            // 
            this.lblGrade2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblGrade2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(173)))), ((int)(((byte)(54)))));
            this.lblGrade2.Location = new System.Drawing.Point(101, 4);
            this.lblGrade2.Name = "lblGrade2";
            this.lblGrade2.Size = new System.Drawing.Size(71, 29);
            this.lblGrade2.TabIndex = 1;
            this.lblGrade2.Text = "二年级";
            this.lblGrade2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblGrade2.Click += new System.EventHandler(this.lblGrade2_Click);
            // 
            // lblGrade1
            // 
            this.lblGrade1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblGrade1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(173)))), ((int)(((byte)(54)))));
            this.lblGrade1.Location = new System.Drawing.Point(10, 5);
            this.lblGrade1.Name = "lblGrade1";
            this.lblGrade1.Size = new System.Drawing.Size(71, 29);
            this.lblGrade1.TabIndex = 0;
            this.lblGrade1.Text = "一年级";
            this.lblGrade1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblGrade1.Click += new System.EventHandler(this.lblGrade1_Click);
            // 
            // tabXX
            // 
            this.tabXX.AttachedControl = this.superTabControlPanel1;
            this.tabXX.GlobalItem = false;
            this.tabXX.ImageAlignment = DevComponents.DotNetBar.ImageAlignment.MiddleLeft;
            this.tabXX.Name = "tabXX";
            this.tabXX.SelectedTabFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            superTabLinearGradientColorTable1.AdaptiveGradient = false;
            superTabLinearGradientColorTable1.Colors = new System.Drawing.Color[0];
            superTabItemStateColorTable1.Background = superTabLinearGradientColorTable1;
            superTabColorStates1.MouseOver = superTabItemStateColorTable1;
            superTabLinearGradientColorTable2.Colors = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(187)))), ((int)(((byte)(255)))))};
            superTabItemStateColorTable2.Background = superTabLinearGradientColorTable2;
            superTabColorStates1.Selected = superTabItemStateColorTable2;
            superTabLinearGradientColorTable3.Colors = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(187)))), ((int)(((byte)(255)))))};
            superTabItemStateColorTable3.Background = superTabLinearGradientColorTable3;
            superTabColorStates1.SelectedMouseOver = superTabItemStateColorTable3;
            superTabItemColorTable1.Default = superTabColorStates1;
            this.tabXX.TabColor = superTabItemColorTable1;
            this.tabXX.TabFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabXX.Text = " 小  学    ";
            // 
            // superTabControlPanel2
            // 
            this.superTabControlPanel2.Controls.Add(this.buttonX5);
            this.superTabControlPanel2.Controls.Add(this.buttonX6);
            this.superTabControlPanel2.Controls.Add(this.btnCzClose);
            this.superTabControlPanel2.Controls.Add(this.btnCzOk);
            this.superTabControlPanel2.Controls.Add(this.panelVersionListCz);
            this.superTabControlPanel2.Controls.Add(this.panel2);
            this.superTabControlPanel2.Controls.Add(this.panelCourseCz);
            this.superTabControlPanel2.Controls.Add(this.panelGradeCz);
            this.superTabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel2.Location = new System.Drawing.Point(0, 34);
            this.superTabControlPanel2.Name = "superTabControlPanel2";
            this.superTabControlPanel2.Size = new System.Drawing.Size(703, 424);
            this.superTabControlPanel2.TabIndex = 2;
            this.superTabControlPanel2.TabItem = this.tabCz;
            // 
            // buttonX5
            // 
            this.buttonX5.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.buttonX5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(187)))), ((int)(((byte)(255)))));
            this.buttonX5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonX5.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.buttonX5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonX5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonX5.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Color;
            this.buttonX5.ImageFixedSize = new System.Drawing.Size(133, 66);
            this.buttonX5.Location = new System.Drawing.Point(380, 380);
            this.buttonX5.Name = "buttonX5";
            this.buttonX5.Size = new System.Drawing.Size(90, 31);
            this.buttonX5.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.buttonX5.TabIndex = 30;
            this.buttonX5.Text = "关闭";
            this.buttonX5.TextColor = System.Drawing.Color.White;
            this.buttonX5.Click += new System.EventHandler(this.buttonX5_Click);
            // 
            // buttonX6
            // 
            this.buttonX6.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX6.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.buttonX6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(187)))), ((int)(((byte)(255)))));
            this.buttonX6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonX6.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.buttonX6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonX6.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonX6.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Color;
            this.buttonX6.ImageFixedSize = new System.Drawing.Size(133, 66);
            this.buttonX6.Location = new System.Drawing.Point(250, 380);
            this.buttonX6.Name = "buttonX6";
            this.buttonX6.Size = new System.Drawing.Size(90, 31);
            this.buttonX6.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.buttonX6.TabIndex = 29;
            this.buttonX6.Text = "确定";
            this.buttonX6.TextColor = System.Drawing.Color.White;
            this.buttonX6.Click += new System.EventHandler(this.buttonX6_Click);
            // 
            // btnCzClose
            // 
            this.btnCzClose.Location = new System.Drawing.Point(583, 381);
            this.btnCzClose.Name = "btnCzClose";
            this.btnCzClose.Size = new System.Drawing.Size(93, 31);
            this.btnCzClose.TabIndex = 26;
            this.btnCzClose.Text = "关闭";
            this.btnCzClose.UseVisualStyleBackColor = true;
            this.btnCzClose.Visible = false;
            this.btnCzClose.Click += new System.EventHandler(this.btnCzClose_Click);
            // 
            // btnCzOk
            // 
            this.btnCzOk.Location = new System.Drawing.Point(63, 381);
            this.btnCzOk.Name = "btnCzOk";
            this.btnCzOk.Size = new System.Drawing.Size(93, 31);
            this.btnCzOk.TabIndex = 25;
            this.btnCzOk.Text = "确定";
            this.btnCzOk.UseVisualStyleBackColor = true;
            this.btnCzOk.Visible = false;
            this.btnCzOk.Click += new System.EventHandler(this.btnCzOk_Click);
            // 
            // panelVersionListCz
            // 
            this.panelVersionListCz.AutoScroll = true;
            this.panelVersionListCz.BackColor = System.Drawing.Color.Transparent;
            this.panelVersionListCz.Location = new System.Drawing.Point(217, 41);
            this.panelVersionListCz.Name = "panelVersionListCz";
            this.panelVersionListCz.Size = new System.Drawing.Size(483, 329);
            this.panelVersionListCz.TabIndex = 23;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(186)))), ((int)(((byte)(65)))));
            this.panel2.Location = new System.Drawing.Point(-2, 38);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(698, 1);
            this.panel2.TabIndex = 24;
            // 
            // panelCourseCz
            // 
            this.panelCourseCz.AutoScroll = true;
            this.panelCourseCz.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.panelCourseCz.Location = new System.Drawing.Point(2, 40);
            this.panelCourseCz.Name = "panelCourseCz";
            this.panelCourseCz.Size = new System.Drawing.Size(209, 330);
            this.panelCourseCz.TabIndex = 22;
            // 
            // panelGradeCz
            // 
            this.panelGradeCz.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelGradeCz.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.panelGradeCz.Controls.Add(this.buttonX3);
            this.panelGradeCz.Controls.Add(this.delCourse2);
            this.panelGradeCz.Controls.Add(this.lblGrade9);
            this.panelGradeCz.Controls.Add(this.lblGrade8);
            this.panelGradeCz.Controls.Add(this.lblGrade7);
            this.panelGradeCz.Location = new System.Drawing.Point(2, 1);
            this.panelGradeCz.Name = "panelGradeCz";
            this.panelGradeCz.Size = new System.Drawing.Size(694, 36);
            this.panelGradeCz.TabIndex = 21;
            // 
            // buttonX3
            // 
            this.buttonX3.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.buttonX3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(187)))), ((int)(((byte)(255)))));
            this.buttonX3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonX3.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.buttonX3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonX3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonX3.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Color;
            this.buttonX3.ImageFixedSize = new System.Drawing.Size(133, 66);
            this.buttonX3.Location = new System.Drawing.Point(581, 4);
            this.buttonX3.Name = "buttonX3";
            this.buttonX3.Size = new System.Drawing.Size(100, 28);
            this.buttonX3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.buttonX3.TabIndex = 29;
            this.buttonX3.Text = "清除设置";
            this.buttonX3.TextColor = System.Drawing.Color.White;
            this.buttonX3.Click += new System.EventHandler(this.buttonX3_Click);
            // 
            // delCourse2
            // 
            this.delCourse2.Location = new System.Drawing.Point(471, 4);
            this.delCourse2.Name = "delCourse2";
            this.delCourse2.Size = new System.Drawing.Size(93, 31);
            this.delCourse2.TabIndex = 27;
            this.delCourse2.Text = "清除所有课程";
            this.delCourse2.UseVisualStyleBackColor = true;
            this.delCourse2.Visible = false;
            this.delCourse2.Click += new System.EventHandler(this.delCourse2_Click);
            // 
            // lblGrade9
            // 
            this.lblGrade9.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblGrade9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(173)))), ((int)(((byte)(54)))));
            this.lblGrade9.Location = new System.Drawing.Point(197, 4);
            this.lblGrade9.Name = "lblGrade9";
            this.lblGrade9.Size = new System.Drawing.Size(71, 29);
            this.lblGrade9.TabIndex = 3;
            this.lblGrade9.Text = "九年级";
            this.lblGrade9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblGrade9.Click += new System.EventHandler(this.lblGrade9_Click);
            // 
            // lblGrade8
            // 
            this.lblGrade8.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblGrade8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(173)))), ((int)(((byte)(54)))));
            this.lblGrade8.Location = new System.Drawing.Point(99, 4);
            this.lblGrade8.Name = "lblGrade8";
            this.lblGrade8.Size = new System.Drawing.Size(71, 29);
            this.lblGrade8.TabIndex = 2;
            this.lblGrade8.Text = "八年级";
            this.lblGrade8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblGrade8.Click += new System.EventHandler(this.lblGrade8_Click);
            // 
            // lblGrade7
            // 
            this.lblGrade7.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblGrade7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(173)))), ((int)(((byte)(54)))));
            this.lblGrade7.Location = new System.Drawing.Point(10, 4);
            this.lblGrade7.Name = "lblGrade7";
            this.lblGrade7.Size = new System.Drawing.Size(71, 29);
            this.lblGrade7.TabIndex = 1;
            this.lblGrade7.Text = "七年级";
            this.lblGrade7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblGrade7.Click += new System.EventHandler(this.lblGrade7_Click);
            // 
            // tabCz
            // 
            this.tabCz.AttachedControl = this.superTabControlPanel2;
            this.tabCz.GlobalItem = false;
            this.tabCz.Name = "tabCz";
            this.tabCz.SelectedTabFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            superTabLinearGradientColorTable4.AdaptiveGradient = false;
            superTabLinearGradientColorTable4.Colors = new System.Drawing.Color[0];
            superTabItemStateColorTable4.Background = superTabLinearGradientColorTable4;
            superTabColorStates2.MouseOver = superTabItemStateColorTable4;
            superTabLinearGradientColorTable5.Colors = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(187)))), ((int)(((byte)(255)))))};
            superTabItemStateColorTable5.Background = superTabLinearGradientColorTable5;
            superTabColorStates2.Selected = superTabItemStateColorTable5;
            superTabLinearGradientColorTable6.Colors = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(187)))), ((int)(((byte)(255)))))};
            superTabItemStateColorTable6.Background = superTabLinearGradientColorTable6;
            superTabColorStates2.SelectedMouseOver = superTabItemStateColorTable6;
            superTabItemColorTable2.Default = superTabColorStates2;
            this.tabCz.TabColor = superTabItemColorTable2;
            this.tabCz.TabFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabCz.Text = "  初  中  ";
            // 
            // superTabControlPanel3
            // 
            this.superTabControlPanel3.Controls.Add(this.buttonX7);
            this.superTabControlPanel3.Controls.Add(this.buttonX8);
            this.superTabControlPanel3.Controls.Add(this.btnGzClose);
            this.superTabControlPanel3.Controls.Add(this.btnGzOk);
            this.superTabControlPanel3.Controls.Add(this.panelVersionListGz);
            this.superTabControlPanel3.Controls.Add(this.panel6);
            this.superTabControlPanel3.Controls.Add(this.panelCourseGz);
            this.superTabControlPanel3.Controls.Add(this.panelGradeGz);
            this.superTabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel3.Location = new System.Drawing.Point(0, 34);
            this.superTabControlPanel3.Name = "superTabControlPanel3";
            this.superTabControlPanel3.Size = new System.Drawing.Size(703, 424);
            this.superTabControlPanel3.TabIndex = 0;
            this.superTabControlPanel3.TabItem = this.tabGz;
            // 
            // buttonX7
            // 
            this.buttonX7.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX7.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.buttonX7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(187)))), ((int)(((byte)(255)))));
            this.buttonX7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonX7.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.buttonX7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonX7.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonX7.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Color;
            this.buttonX7.ImageFixedSize = new System.Drawing.Size(133, 66);
            this.buttonX7.Location = new System.Drawing.Point(380, 380);
            this.buttonX7.Name = "buttonX7";
            this.buttonX7.Size = new System.Drawing.Size(90, 31);
            this.buttonX7.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.buttonX7.TabIndex = 30;
            this.buttonX7.Text = "关闭";
            this.buttonX7.TextColor = System.Drawing.Color.White;
            this.buttonX7.Click += new System.EventHandler(this.buttonX7_Click);
            // 
            // buttonX8
            // 
            this.buttonX8.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX8.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.buttonX8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(187)))), ((int)(((byte)(255)))));
            this.buttonX8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonX8.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.buttonX8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonX8.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonX8.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Color;
            this.buttonX8.ImageFixedSize = new System.Drawing.Size(133, 66);
            this.buttonX8.Location = new System.Drawing.Point(250, 380);
            this.buttonX8.Name = "buttonX8";
            this.buttonX8.Size = new System.Drawing.Size(90, 31);
            this.buttonX8.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.buttonX8.TabIndex = 29;
            this.buttonX8.Text = "确定";
            this.buttonX8.TextColor = System.Drawing.Color.White;
            this.buttonX8.Click += new System.EventHandler(this.buttonX8_Click);
            // 
            // btnGzClose
            // 
            this.btnGzClose.Location = new System.Drawing.Point(570, 381);
            this.btnGzClose.Name = "btnGzClose";
            this.btnGzClose.Size = new System.Drawing.Size(93, 31);
            this.btnGzClose.TabIndex = 26;
            this.btnGzClose.Text = "关闭";
            this.btnGzClose.UseVisualStyleBackColor = true;
            this.btnGzClose.Visible = false;
            this.btnGzClose.Click += new System.EventHandler(this.btnGzClose_Click);
            // 
            // btnGzOk
            // 
            this.btnGzOk.Location = new System.Drawing.Point(87, 381);
            this.btnGzOk.Name = "btnGzOk";
            this.btnGzOk.Size = new System.Drawing.Size(93, 31);
            this.btnGzOk.TabIndex = 25;
            this.btnGzOk.Text = "确定";
            this.btnGzOk.UseVisualStyleBackColor = true;
            this.btnGzOk.Visible = false;
            this.btnGzOk.Click += new System.EventHandler(this.btnGzOk_Click);
            // 
            // panelVersionListGz
            // 
            this.panelVersionListGz.AutoScroll = true;
            this.panelVersionListGz.BackColor = System.Drawing.Color.Transparent;
            this.panelVersionListGz.Location = new System.Drawing.Point(215, 41);
            this.panelVersionListGz.Name = "panelVersionListGz";
            this.panelVersionListGz.Size = new System.Drawing.Size(485, 329);
            this.panelVersionListGz.TabIndex = 23;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(186)))), ((int)(((byte)(65)))));
            this.panel6.Location = new System.Drawing.Point(-4, 38);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(698, 1);
            this.panel6.TabIndex = 24;
            // 
            // panelCourseGz
            // 
            this.panelCourseGz.AutoScroll = true;
            this.panelCourseGz.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.panelCourseGz.Location = new System.Drawing.Point(0, 40);
            this.panelCourseGz.Name = "panelCourseGz";
            this.panelCourseGz.Size = new System.Drawing.Size(209, 330);
            this.panelCourseGz.TabIndex = 22;
            // 
            // panelGradeGz
            // 
            this.panelGradeGz.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelGradeGz.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.panelGradeGz.Controls.Add(this.buttonX4);
            this.panelGradeGz.Controls.Add(this.delCourse3);
            this.panelGradeGz.Controls.Add(this.lblGao3);
            this.panelGradeGz.Controls.Add(this.lblGao2);
            this.panelGradeGz.Controls.Add(this.lblGao1);
            this.panelGradeGz.Location = new System.Drawing.Point(0, 1);
            this.panelGradeGz.Name = "panelGradeGz";
            this.panelGradeGz.Size = new System.Drawing.Size(695, 36);
            this.panelGradeGz.TabIndex = 21;
            // 
            // buttonX4
            // 
            this.buttonX4.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.buttonX4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(187)))), ((int)(((byte)(255)))));
            this.buttonX4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonX4.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.buttonX4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonX4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonX4.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Color;
            this.buttonX4.ImageFixedSize = new System.Drawing.Size(133, 66);
            this.buttonX4.Location = new System.Drawing.Point(583, 4);
            this.buttonX4.Name = "buttonX4";
            this.buttonX4.Size = new System.Drawing.Size(100, 28);
            this.buttonX4.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.buttonX4.TabIndex = 30;
            this.buttonX4.Text = "清除设置";
            this.buttonX4.TextColor = System.Drawing.Color.White;
            this.buttonX4.Click += new System.EventHandler(this.buttonX4_Click);
            // 
            // delCourse3
            // 
            this.delCourse3.Location = new System.Drawing.Point(480, 3);
            this.delCourse3.Name = "delCourse3";
            this.delCourse3.Size = new System.Drawing.Size(93, 31);
            this.delCourse3.TabIndex = 26;
            this.delCourse3.Text = "清除所有课程";
            this.delCourse3.UseVisualStyleBackColor = true;
            this.delCourse3.Visible = false;
            this.delCourse3.Click += new System.EventHandler(this.delCourse3_Click);
            // 
            // lblGao3
            // 
            this.lblGao3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblGao3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(173)))), ((int)(((byte)(54)))));
            this.lblGao3.Location = new System.Drawing.Point(183, 1);
            this.lblGao3.Name = "lblGao3";
            this.lblGao3.Size = new System.Drawing.Size(71, 29);
            this.lblGao3.TabIndex = 5;
            this.lblGao3.Text = "高三";
            this.lblGao3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblGao3.Click += new System.EventHandler(this.lblGao3_Click);
            // 
            // lblGao2
            // 
            this.lblGao2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblGao2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(173)))), ((int)(((byte)(54)))));
            this.lblGao2.Location = new System.Drawing.Point(93, 2);
            this.lblGao2.Name = "lblGao2";
            this.lblGao2.Size = new System.Drawing.Size(71, 29);
            this.lblGao2.TabIndex = 4;
            this.lblGao2.Text = "高二";
            this.lblGao2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblGao2.Click += new System.EventHandler(this.lblGao2_Click);
            // 
            // lblGao1
            // 
            this.lblGao1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblGao1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(173)))), ((int)(((byte)(54)))));
            this.lblGao1.Location = new System.Drawing.Point(10, 2);
            this.lblGao1.Name = "lblGao1";
            this.lblGao1.Size = new System.Drawing.Size(71, 29);
            this.lblGao1.TabIndex = 3;
            this.lblGao1.Text = "高一";
            this.lblGao1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblGao1.Click += new System.EventHandler(this.lblGao1_Click);
            // 
            // tabGz
            // 
            this.tabGz.AttachedControl = this.superTabControlPanel3;
            this.tabGz.GlobalItem = false;
            this.tabGz.Name = "tabGz";
            this.tabGz.SelectedTabFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            superTabLinearGradientColorTable7.Colors = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(187)))), ((int)(((byte)(255)))))};
            superTabItemStateColorTable7.Background = superTabLinearGradientColorTable7;
            superTabColorStates3.Selected = superTabItemStateColorTable7;
            superTabLinearGradientColorTable8.Colors = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(187)))), ((int)(((byte)(255)))))};
            superTabItemStateColorTable8.Background = superTabLinearGradientColorTable8;
            superTabColorStates3.SelectedMouseOver = superTabItemStateColorTable8;
            superTabItemColorTable3.Default = superTabColorStates3;
            this.tabGz.TabColor = superTabItemColorTable3;
            this.tabGz.TabFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabGz.Text = "  高  中  ";
            // 
            // panelTitle
            // 
            this.panelTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(187)))), ((int)(((byte)(255)))));
            this.panelTitle.Controls.Add(this.picClose);
            this.panelTitle.Controls.Add(this.label1);
            this.panelTitle.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(703, 36);
            this.panelTitle.TabIndex = 12;
            this.panelTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelTitle_MouseDown);
            this.panelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelTitle_MouseMove);
            // 
            // picClose
            // 
            this.picClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picClose.BackgroundImage = global::banbantong.Properties.Resources.close_normal;
            this.picClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picClose.Location = new System.Drawing.Point(667, 4);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(27, 27);
            this.picClose.TabIndex = 1;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(3, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "设置课程";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // workerCz
            // 
            this.workerCz.DoWork += new System.ComponentModel.DoWorkEventHandler(this.workerCz_DoWork);
            this.workerCz.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.workerCz_RunWorkerCompleted);
            // 
            // workerGz
            // 
            this.workerGz.DoWork += new System.ComponentModel.DoWorkEventHandler(this.workerGz_DoWork);
            this.workerGz.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.workerGz_RunWorkerCompleted);
            // 
            // FrmKcsz
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(703, 494);
            this.Controls.Add(this.superTabControl1);
            this.Controls.Add(this.panelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmKcsz";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "设置课程";
            this.Load += new System.EventHandler(this.FrmKcsz_Load);
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).EndInit();
            this.superTabControl1.ResumeLayout(false);
            this.superTabControlPanel1.ResumeLayout(false);
            this.panelGradeXX.ResumeLayout(false);
            this.superTabControlPanel2.ResumeLayout(false);
            this.panelGradeCz.ResumeLayout(false);
            this.superTabControlPanel3.ResumeLayout(false);
            this.panelGradeGz.ResumeLayout(false);
            this.panelTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.SuperTabControl superTabControl1;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel1;
        private DevComponents.DotNetBar.SuperTabItem tabXX;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel2;
        private DevComponents.DotNetBar.SuperTabItem tabCz;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel3;
        private DevComponents.DotNetBar.SuperTabItem tabGz;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Panel panelVersionList;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panelCourse;
        private System.Windows.Forms.Panel panelGradeXX;
        private System.Windows.Forms.Button btnGzClose;
        private System.Windows.Forms.Button btnGzOk;
        private System.Windows.Forms.Panel panelVersionListGz;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panelCourseGz;
        private System.Windows.Forms.Panel panelGradeGz;
        private System.Windows.Forms.Button btnCzClose;
        private System.Windows.Forms.Button btnCzOk;
        private System.Windows.Forms.Panel panelVersionListCz;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panelCourseCz;
        private System.Windows.Forms.Panel panelGradeCz;
        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.PictureBox picClose;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblGrade1;
        private System.Windows.Forms.Label lblGrade6;
        private System.Windows.Forms.Label lblGrade5;
        private System.Windows.Forms.Label lblGrade4;
        private System.Windows.Forms.Label lblGrade3;
        private System.Windows.Forms.Label lblGrade2;
        private System.Windows.Forms.Label lblGrade9;
        private System.Windows.Forms.Label lblGrade8;
        private System.Windows.Forms.Label lblGrade7;
        private System.Windows.Forms.Label lblGao3;
        private System.Windows.Forms.Label lblGao2;
        private System.Windows.Forms.Label lblGao1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.ComponentModel.BackgroundWorker workerCz;
        private System.ComponentModel.BackgroundWorker workerGz;
        private System.Windows.Forms.Button delCourse3;
        private System.Windows.Forms.Button delCourse1;
        private System.Windows.Forms.Button delCourse2;
        private DevComponents.DotNetBar.ButtonX buttonX1;
        private DevComponents.DotNetBar.ButtonX btnTeaching;
        private DevComponents.DotNetBar.ButtonX buttonX2;
        private DevComponents.DotNetBar.ButtonX buttonX3;
        private DevComponents.DotNetBar.ButtonX buttonX4;
        private DevComponents.DotNetBar.ButtonX buttonX5;
        private DevComponents.DotNetBar.ButtonX buttonX6;
        private DevComponents.DotNetBar.ButtonX buttonX7;
        private DevComponents.DotNetBar.ButtonX buttonX8;
    }
}
