namespace banbantong
{
    partial class FrmLogin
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

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLogin));
            this.panel2 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblVersionInfo = new System.Windows.Forms.Label();
            this.labelQuit = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblActivate = new System.Windows.Forms.Label();
            this.lblUDisk = new System.Windows.Forms.Label();
            this.lblService = new System.Windows.Forms.Label();
            this.lblToolBox = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.initWorker = new System.ComponentModel.BackgroundWorker();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.panlLoginBg = new System.Windows.Forms.Panel();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.lblZc = new System.Windows.Forms.Label();
            this.btnKeyboard1 = new DevComponents.DotNetBar.ButtonX();
            this.btnKeyboard2 = new DevComponents.DotNetBar.ButtonX();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelTime = new System.Windows.Forms.Label();
            this.lblTagUser = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtUserId = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtPassword = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.checkBoxX1 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.label1 = new System.Windows.Forms.Label();
            this.panelUsers = new System.Windows.Forms.Panel();
            this.panel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panlLoginBg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.button1);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.lblVersionInfo);
            this.panel2.Controls.Add(this.labelQuit);
            this.panel2.Controls.Add(this.tableLayoutPanel1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 520);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1020, 137);
            this.panel2.TabIndex = 2;
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(124, 108);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(48, 21);
            this.button1.TabIndex = 12;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_4);
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.DimGray;
            this.label3.Location = new System.Drawing.Point(628, 110);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 18;
            this.label3.Text = "4000000000";
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Green;
            this.label4.Location = new System.Drawing.Point(568, 110);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 19;
            this.label4.Text = "客服电话：";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.DimGray;
            this.label2.Location = new System.Drawing.Point(327, 110);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(233, 12);
            this.label2.TabIndex = 17;
            this.label2.Text = "示例机构";
            // 
            // lblVersionInfo
            // 
            this.lblVersionInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVersionInfo.AutoSize = true;
            this.lblVersionInfo.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblVersionInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(128)))), ((int)(((byte)(19)))));
            this.lblVersionInfo.Location = new System.Drawing.Point(870, 108);
            this.lblVersionInfo.Name = "lblVersionInfo";
            this.lblVersionInfo.Size = new System.Drawing.Size(0, 20);
            this.lblVersionInfo.TabIndex = 14;
            this.lblVersionInfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelQuit
            // 
            this.labelQuit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelQuit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelQuit.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelQuit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.labelQuit.Image = global::banbantong.Properties.Resources.退出_normal;
            this.labelQuit.Location = new System.Drawing.Point(897, 38);
            this.labelQuit.Name = "labelQuit";
            this.labelQuit.Size = new System.Drawing.Size(123, 50);
            this.labelQuit.TabIndex = 11;
            this.labelQuit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelQuit.Click += new System.EventHandler(this.labelQuit_Click);
            this.labelQuit.MouseLeave += new System.EventHandler(this.labelQuit_MouseLeave);
            this.labelQuit.MouseHover += new System.EventHandler(this.labelQuit_MouseHover);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 32);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1020, 63);
            this.tableLayoutPanel1.TabIndex = 15;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.lblActivate);
            this.flowLayoutPanel1.Controls.Add(this.lblUDisk);
            this.flowLayoutPanel1.Controls.Add(this.lblService);
            this.flowLayoutPanel1.Controls.Add(this.lblToolBox);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(230, 10);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(560, 42);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // lblActivate
            // 
            this.lblActivate.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblActivate.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblActivate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(254)))), ((int)(((byte)(192)))));
            this.lblActivate.Image = global::banbantong.Properties.Resources.btn_normal;
            this.lblActivate.Location = new System.Drawing.Point(10, 0);
            this.lblActivate.Margin = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.lblActivate.Name = "lblActivate";
            this.lblActivate.Size = new System.Drawing.Size(120, 42);
            this.lblActivate.TabIndex = 8;
            this.lblActivate.Text = "系统激活";
            this.lblActivate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblActivate.Click += new System.EventHandler(this.label3_Click);
            // 
            // lblUDisk
            // 
            this.lblUDisk.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblUDisk.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUDisk.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(254)))), ((int)(((byte)(192)))));
            this.lblUDisk.Image = global::banbantong.Properties.Resources.btn_normal;
            this.lblUDisk.Location = new System.Drawing.Point(150, 0);
            this.lblUDisk.Margin = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.lblUDisk.Name = "lblUDisk";
            this.lblUDisk.Size = new System.Drawing.Size(120, 42);
            this.lblUDisk.TabIndex = 9;
            this.lblUDisk.Text = "U盘资源";
            this.lblUDisk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblUDisk.Click += new System.EventHandler(this.label4_Click);
            // 
            // lblService
            // 
            this.lblService.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblService.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblService.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblService.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(254)))), ((int)(((byte)(192)))));
            this.lblService.Image = global::banbantong.Properties.Resources.btn_normal;
            this.lblService.Location = new System.Drawing.Point(290, 0);
            this.lblService.Margin = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.lblService.Name = "lblService";
            this.lblService.Size = new System.Drawing.Size(120, 42);
            this.lblService.TabIndex = 12;
            this.lblService.Text = "意见反馈";
            this.lblService.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblService.Click += new System.EventHandler(this.lblService_Click);
            // 
            // lblToolBox
            // 
            this.lblToolBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblToolBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblToolBox.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblToolBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(254)))), ((int)(((byte)(192)))));
            this.lblToolBox.Image = global::banbantong.Properties.Resources.btn_normal;
            this.lblToolBox.Location = new System.Drawing.Point(430, 0);
            this.lblToolBox.Margin = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.lblToolBox.Name = "lblToolBox";
            this.lblToolBox.Size = new System.Drawing.Size(120, 42);
            this.lblToolBox.TabIndex = 13;
            this.lblToolBox.Text = "常用软件";
            this.lblToolBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblToolBox.Visible = false;
            this.lblToolBox.Click += new System.EventHandler(this.lblToolBox_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // initWorker
            // 
            this.initWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.initWorker_DoWork);
            this.initWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.initWorker_RunWorkerCompleted);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(128)))), ((int)(((byte)(19)))));
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.panel1.Size = new System.Drawing.Size(1020, 657);
            this.panel1.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.BackgroundImage = global::banbantong.Properties.Resources.光效;
            this.panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel3.Controls.Add(this.pictureBox2);
            this.panel3.Controls.Add(this.panlLoginBg);
            this.panel3.Location = new System.Drawing.Point(3, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1014, 522);
            this.panel3.TabIndex = 8;
            this.panel3.SizeChanged += new System.EventHandler(this.panel3_SizeChanged);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Image = global::banbantong.Properties.Resources.loginlogo;
            this.pictureBox2.Location = new System.Drawing.Point(78, 28);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(96, 42);
            this.pictureBox2.TabIndex = 11;
            this.pictureBox2.TabStop = false;
            // 
            // panlLoginBg
            // 
            this.panlLoginBg.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panlLoginBg.BackColor = System.Drawing.Color.Transparent;
            this.panlLoginBg.BackgroundImage = global::banbantong.Properties.Resources.login_bg_33;
            this.panlLoginBg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panlLoginBg.Controls.Add(this.linkLabel1);
            this.panlLoginBg.Controls.Add(this.lblZc);
            this.panlLoginBg.Controls.Add(this.btnKeyboard1);
            this.panlLoginBg.Controls.Add(this.btnKeyboard2);
            this.panlLoginBg.Controls.Add(this.pictureBox1);
            this.panlLoginBg.Controls.Add(this.labelTime);
            this.panlLoginBg.Controls.Add(this.lblTagUser);
            this.panlLoginBg.Controls.Add(this.label5);
            this.panlLoginBg.Controls.Add(this.txtUserId);
            this.panlLoginBg.Controls.Add(this.txtPassword);
            this.panlLoginBg.Controls.Add(this.checkBoxX1);
            this.panlLoginBg.Controls.Add(this.label1);
            this.panlLoginBg.Controls.Add(this.panelUsers);
            this.panlLoginBg.Location = new System.Drawing.Point(100, 100);
            this.panlLoginBg.Name = "panlLoginBg";
            this.panlLoginBg.Size = new System.Drawing.Size(865, 322);
            this.panlLoginBg.TabIndex = 10;
            this.panlLoginBg.Paint += new System.Windows.Forms.PaintEventHandler(this.panlLoginBg_Paint);
            // 
            // linkLabel1
            // 
            this.linkLabel1.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.linkLabel1.ForeColor = System.Drawing.SystemColors.Highlight;
            this.linkLabel1.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkLabel1.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(247)))), ((int)(((byte)(51)))));
            this.linkLabel1.Location = new System.Drawing.Point(468, 255);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(82, 21);
            this.linkLabel1.TabIndex = 14;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "忘记密码?";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // lblZc
            // 
            this.lblZc.AutoSize = true;
            this.lblZc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblZc.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblZc.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(247)))), ((int)(((byte)(51)))));
            this.lblZc.Location = new System.Drawing.Point(383, 255);
            this.lblZc.Name = "lblZc";
            this.lblZc.Size = new System.Drawing.Size(74, 21);
            this.lblZc.TabIndex = 13;
            this.lblZc.Text = "注册账号";
            this.lblZc.Click += new System.EventHandler(this.label6_Click);
            // 
            // btnKeyboard1
            // 
            this.btnKeyboard1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnKeyboard1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnKeyboard1.BackColor = System.Drawing.Color.White;
            this.btnKeyboard1.BackgroundImage = global::banbantong.Properties.Resources.keyboard;
            this.btnKeyboard1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnKeyboard1.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnKeyboard1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnKeyboard1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnKeyboard1.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Color;
            this.btnKeyboard1.ImageFixedSize = new System.Drawing.Size(133, 66);
            this.btnKeyboard1.Location = new System.Drawing.Point(493, 158);
            this.btnKeyboard1.Name = "btnKeyboard1";
            this.btnKeyboard1.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.btnKeyboard1.Size = new System.Drawing.Size(24, 16);
            this.btnKeyboard1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnKeyboard1.TabIndex = 11;
            this.btnKeyboard1.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(162)))), ((int)(((byte)(230)))), ((int)(((byte)(172)))));
            this.btnKeyboard1.Click += new System.EventHandler(this.btnKeyboard1_Click);
            // 
            // btnKeyboard2
            // 
            this.btnKeyboard2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnKeyboard2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnKeyboard2.BackColor = System.Drawing.Color.White;
            this.btnKeyboard2.BackgroundImage = global::banbantong.Properties.Resources.keyboard;
            this.btnKeyboard2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnKeyboard2.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnKeyboard2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnKeyboard2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnKeyboard2.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Color;
            this.btnKeyboard2.ImageFixedSize = new System.Drawing.Size(133, 66);
            this.btnKeyboard2.Location = new System.Drawing.Point(493, 212);
            this.btnKeyboard2.Name = "btnKeyboard2";
            this.btnKeyboard2.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.btnKeyboard2.Size = new System.Drawing.Size(24, 16);
            this.btnKeyboard2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnKeyboard2.TabIndex = 12;
            this.btnKeyboard2.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(162)))), ((int)(((byte)(230)))), ((int)(((byte)(172)))));
            this.btnKeyboard2.Click += new System.EventHandler(this.btnKeyboard2_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.ErrorImage = global::banbantong.Properties.Resources.Login_二维码normal;
            this.pictureBox1.Image = global::banbantong.Properties.Resources.Login_二维码normal;
            this.pictureBox1.Location = new System.Drawing.Point(670, 158);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(140, 140);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Tag = "refresh";
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // labelTime
            // 
            this.labelTime.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.labelTime.BackColor = System.Drawing.Color.Transparent;
            this.labelTime.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(144)))), ((int)(((byte)(18)))));
            this.labelTime.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelTime.Location = new System.Drawing.Point(705, 135);
            this.labelTime.Margin = new System.Windows.Forms.Padding(0);
            this.labelTime.Name = "labelTime";
            this.labelTime.Size = new System.Drawing.Size(87, 24);
            this.labelTime.TabIndex = 7;
            this.labelTime.Text = "180";
            this.labelTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelTime.Click += new System.EventHandler(this.labelTime_Click);
            // 
            // lblTagUser
            // 
            this.lblTagUser.AutoSize = true;
            this.lblTagUser.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTagUser.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(173)))), ((int)(((byte)(69)))));
            this.lblTagUser.Location = new System.Drawing.Point(96, 115);
            this.lblTagUser.Name = "lblTagUser";
            this.lblTagUser.Size = new System.Drawing.Size(93, 19);
            this.lblTagUser.TabIndex = 10;
            this.lblTagUser.Text = "选择登录用户";
            this.lblTagUser.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(173)))), ((int)(((byte)(69)))));
            this.label5.Location = new System.Drawing.Point(666, 110);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(157, 24);
            this.label5.TabIndex = 6;
            this.label5.Text = "手机扫描登录";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtUserId
            // 
            this.txtUserId.BackColor = System.Drawing.Color.White;
            this.txtUserId.Border.Class = "TextBoxBorder";
            this.txtUserId.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtUserId.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtUserId.ForeColor = System.Drawing.Color.Black;
            this.txtUserId.Location = new System.Drawing.Point(281, 151);
            this.txtUserId.Name = "txtUserId";
            this.txtUserId.Size = new System.Drawing.Size(240, 29);
            this.txtUserId.TabIndex = 3;
            this.txtUserId.WatermarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(27)))), ((int)(((byte)(3)))));
            this.txtUserId.WatermarkText = "示例平台账号";
            this.txtUserId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUserId_KeyDown);
            // 
            // txtPassword
            // 
            this.txtPassword.BackColor = System.Drawing.Color.White;
            this.txtPassword.Border.Class = "TextBoxBorder";
            this.txtPassword.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPassword.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPassword.ForeColor = System.Drawing.Color.Black;
            this.txtPassword.Location = new System.Drawing.Point(282, 205);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(239, 29);
            this.txtPassword.TabIndex = 4;
            this.txtPassword.WatermarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(119)))), ((int)(((byte)(119)))));
            this.txtPassword.WatermarkText = "请您输入密码";
            this.txtPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPassword_KeyDown);
            // 
            // checkBoxX1
            // 
            this.checkBoxX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX1.FocusCuesEnabled = false;
            this.checkBoxX1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBoxX1.Location = new System.Drawing.Point(282, 256);
            this.checkBoxX1.Name = "checkBoxX1";
            this.checkBoxX1.Size = new System.Drawing.Size(100, 23);
            this.checkBoxX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX1.TabIndex = 1;
            this.checkBoxX1.Text = "记住密码";
            this.checkBoxX1.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(247)))), ((int)(((byte)(51)))));
            // 
            // label1
            // 
            this.label1.Image = global::banbantong.Properties.Resources.登录按钮_normal;
            this.label1.Location = new System.Drawing.Point(535, 148);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 80);
            this.label1.TabIndex = 1;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label1.Click += new System.EventHandler(this.label1_Click);
            this.label1.MouseLeave += new System.EventHandler(this.label1_MouseLeave);
            this.label1.MouseHover += new System.EventHandler(this.label1_MouseHover);
            // 
            // panelUsers
            // 
            this.panelUsers.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.panelUsers.BackColor = System.Drawing.Color.Transparent;
            this.panelUsers.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panelUsers.Location = new System.Drawing.Point(21, 137);
            this.panelUsers.Name = "panelUsers";
            this.panelUsers.Size = new System.Drawing.Size(236, 169);
            this.panelUsers.TabIndex = 9;
            // 
            // FrmLogin
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1020, 657);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmLogin";
            this.Text = "登录";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmLogin_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Shown += new System.EventHandler(this.FrmLogin_Shown);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panlLoginBg.ResumeLayout(false);
            this.panlLoginBg.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPassword;
        private DevComponents.DotNetBar.Controls.TextBoxX txtUserId;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label labelTime;
        private System.Windows.Forms.Label lblUDisk;
        private System.Windows.Forms.Label lblActivate;
        private System.Windows.Forms.Panel panelUsers;
        private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Label labelQuit;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.ComponentModel.BackgroundWorker initWorker;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panlLoginBg;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblTagUser;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label lblService;
        private System.Windows.Forms.Label lblVersionInfo;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DevComponents.DotNetBar.ButtonX btnKeyboard1;
        private DevComponents.DotNetBar.ButtonX btnKeyboard2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblToolBox;
        private System.Windows.Forms.Label lblZc;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.LinkLabel linkLabel1;
    }
}
