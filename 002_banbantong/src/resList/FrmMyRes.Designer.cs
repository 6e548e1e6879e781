namespace banbantong.resList
{
    partial class FrmMyRes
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMyRes));
            this.txtResName = new DevComponents.DotNetBar.Controls.MaskedTextBoxAdv();
            this.loadDataWorker = new System.ComponentModel.BackgroundWorker();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.resImage = new System.Windows.Forms.DataGridViewImageColumn();
            this.resName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.resType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.resSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.resClass = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.editTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ResId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fileUrl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.speciesId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.seq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewImageColumn();
            this.colOpen = new System.Windows.Forms.DataGridViewImageColumn();
            this.delRes = new System.Windows.Forms.DataGridViewImageColumn();
            this.lblNoRess = new System.Windows.Forms.Label();
            this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
            this.worker = new System.ComponentModel.BackgroundWorker();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn3 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn4 = new System.Windows.Forms.DataGridViewImageColumn();
            this.delWorker = new System.ComponentModel.BackgroundWorker();
            this.dataGridViewImageColumn5 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn6 = new System.Windows.Forms.DataGridViewImageColumn();
            this.btnUpload = new DevComponents.DotNetBar.ButtonX();
            this.buttonX2 = new DevComponents.DotNetBar.ButtonX();
            this.UploadWorker = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // txtResName
            // 
            this.txtResName.BackgroundStyle.Class = "TextBoxBorder";
            this.txtResName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtResName.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtResName.Location = new System.Drawing.Point(12, 7);
            this.txtResName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtResName.Name = "txtResName";
            this.txtResName.Size = new System.Drawing.Size(300, 25);
            this.txtResName.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.txtResName.TabIndex = 36;
            this.txtResName.Text = "";
            this.txtResName.WatermarkText = "请输入查询内容";
            this.txtResName.ButtonClearClick += new System.ComponentModel.CancelEventHandler(this.txtResName_ButtonClearClick_1);
            this.txtResName.TextChanged += new System.EventHandler(this.txtResName_TextChanged);
            // 
            // loadDataWorker
            // 
            this.loadDataWorker.WorkerReportsProgress = true;
            this.loadDataWorker.WorkerSupportsCancellation = true;
            this.loadDataWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.loadDataWorker_DoWork);
            this.loadDataWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.loadDataWorker_ProgressChanged);
            this.loadDataWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.loadDataWorker_RunWorkerCompleted);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView1.ColumnHeadersHeight = 30;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.resImage,
            this.resName,
            this.Column3,
            this.resType,
            this.resSize,
            this.resClass,
            this.editTime,
            this.ResId,
            this.fileUrl,
            this.Column8,
            this.speciesId,
            this.seq,
            this.Column11,
            this.colOpen,
            this.delRes});
            this.dataGridView1.GridColor = System.Drawing.Color.WhiteSmoke;
            this.dataGridView1.Location = new System.Drawing.Point(12, 45);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(5, 8, 5, 8);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 30;
            this.dataGridView1.RowTemplate.ReadOnly = true;
            this.dataGridView1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(765, 297);
            this.dataGridView1.TabIndex = 43;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.dataGridView1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting_1);
            this.dataGridView1.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellMouseEnter);
            this.dataGridView1.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_ColumnHeaderMouseClick);
            // 
            // resImage
            // 
            this.resImage.DataPropertyName = "createTime";
            this.resImage.HeaderText = "格式";
            this.resImage.Name = "resImage";
            this.resImage.ReadOnly = true;
            this.resImage.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.resImage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.resImage.Width = 60;
            // 
            // resName
            // 
            this.resName.DataPropertyName = "resName";
            this.resName.HeaderText = "资源名称";
            this.resName.Name = "resName";
            this.resName.ReadOnly = true;
            this.resName.Width = 240;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "resAuthor";
            this.Column3.HeaderText = "作者";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Visible = false;
            this.Column3.Width = 60;
            // 
            // resType
            // 
            this.resType.DataPropertyName = "resType";
            this.resType.HeaderText = "类型";
            this.resType.Name = "resType";
            this.resType.ReadOnly = true;
            this.resType.Width = 60;
            // 
            // resSize
            // 
            this.resSize.DataPropertyName = "resSize";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.resSize.DefaultCellStyle = dataGridViewCellStyle1;
            this.resSize.HeaderText = "文件大小";
            this.resSize.Name = "resSize";
            this.resSize.ReadOnly = true;
            this.resSize.Width = 80;
            // 
            // resClass
            // 
            this.resClass.DataPropertyName = "resClass";
            this.resClass.HeaderText = "类别";
            this.resClass.Name = "resClass";
            this.resClass.ReadOnly = true;
            this.resClass.Visible = false;
            this.resClass.Width = 60;
            // 
            // editTime
            // 
            this.editTime.DataPropertyName = "editTime";
            this.editTime.HeaderText = "上传时间";
            this.editTime.Name = "editTime";
            this.editTime.ReadOnly = true;
            this.editTime.Width = 160;
            // 
            // ResId
            // 
            this.ResId.DataPropertyName = "resId";
            this.ResId.HeaderText = "ResId";
            this.ResId.Name = "ResId";
            this.ResId.ReadOnly = true;
            this.ResId.Visible = false;
            // 
            // fileUrl
            // 
            this.fileUrl.DataPropertyName = "fileUrl";
            this.fileUrl.HeaderText = "fileUrl";
            this.fileUrl.Name = "fileUrl";
            this.fileUrl.ReadOnly = true;
            this.fileUrl.Visible = false;
            // 
            // Column8
            // 
            this.Column8.DataPropertyName = "iconUrl";
            this.Column8.HeaderText = "iconUrl";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Visible = false;
            // 
            // speciesId
            // 
            this.speciesId.DataPropertyName = "SpeciesId";
            this.speciesId.HeaderText = "speciesId";
            this.speciesId.Name = "speciesId";
            this.speciesId.ReadOnly = true;
            this.speciesId.Visible = false;
            // 
            // seq
            // 
            this.seq.DataPropertyName = "seq";
            this.seq.HeaderText = "seq";
            this.seq.Name = "seq";
            this.seq.ReadOnly = true;
            this.seq.Visible = false;
            // 
            // Column11
            // 
            this.Column11.FillWeight = 60F;
            this.Column11.HeaderText = "分享资源";
            this.Column11.Name = "Column11";
            this.Column11.ReadOnly = true;
            this.Column11.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column11.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Column11.Visible = false;
            // 
            // colOpen
            // 
            this.colOpen.FillWeight = 60F;
            this.colOpen.HeaderText = "本地打开";
            this.colOpen.Image = global::banbantong.Properties.Resources.打开111;
            this.colOpen.Name = "colOpen";
            this.colOpen.ReadOnly = true;
            this.colOpen.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colOpen.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colOpen.ToolTipText = "本地打开";
            this.colOpen.Width = 80;
            // 
            // delRes
            // 
            this.delRes.HeaderText = "删除资源";
            this.delRes.Image = global::banbantong.Properties.Resources.删除21;
            this.delRes.Name = "delRes";
            this.delRes.ReadOnly = true;
            this.delRes.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.delRes.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.delRes.ToolTipText = "删除资源";
            this.delRes.Width = 75;
            // 
            // lblNoRess
            // 
            this.lblNoRess.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblNoRess.AutoSize = true;
            this.lblNoRess.BackColor = System.Drawing.Color.White;
            this.lblNoRess.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNoRess.Font = new System.Drawing.Font("新宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblNoRess.ForeColor = System.Drawing.Color.DarkGray;
            this.lblNoRess.Location = new System.Drawing.Point(238, 188);
            this.lblNoRess.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNoRess.Name = "lblNoRess";
            this.lblNoRess.Size = new System.Drawing.Size(335, 24);
            this.lblNoRess.TabIndex = 44;
            this.lblNoRess.Text = "该课还没有资源，点这里上传";
            this.lblNoRess.Visible = false;
            this.lblNoRess.Click += new System.EventHandler(this.lblNoRess_Click);
            // 
            // vScrollBar1
            // 
            this.vScrollBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.vScrollBar1.Location = new System.Drawing.Point(775, 45);
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Size = new System.Drawing.Size(22, 297);
            this.vScrollBar1.TabIndex = 46;
            this.vScrollBar1.Visible = false;
            this.vScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar1_Scroll_1);
            // 
            // worker
            // 
            this.worker.WorkerReportsProgress = true;
            this.worker.WorkerSupportsCancellation = true;
            this.worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.worker_DoWork);
            this.worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.worker_ProgressChanged);
            this.worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.HeaderText = "格式";
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.ReadOnly = true;
            this.dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewImageColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn1.Width = 60;
            // 
            // dataGridViewImageColumn2
            // 
            this.dataGridViewImageColumn2.FillWeight = 60F;
            this.dataGridViewImageColumn2.HeaderText = "打开资源";
            this.dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
            this.dataGridViewImageColumn2.ReadOnly = true;
            this.dataGridViewImageColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewImageColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn2.Width = 80;
            // 
            // dataGridViewImageColumn3
            // 
            this.dataGridViewImageColumn3.FillWeight = 60F;
            this.dataGridViewImageColumn3.HeaderText = "分享资源";
            this.dataGridViewImageColumn3.Name = "dataGridViewImageColumn3";
            this.dataGridViewImageColumn3.ReadOnly = true;
            this.dataGridViewImageColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewImageColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn3.Visible = false;
            // 
            // dataGridViewImageColumn4
            // 
            this.dataGridViewImageColumn4.HeaderText = "删除资源";
            this.dataGridViewImageColumn4.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn4.Name = "dataGridViewImageColumn4";
            this.dataGridViewImageColumn4.ReadOnly = true;
            this.dataGridViewImageColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewImageColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn4.Width = 75;
            // 
            // delWorker
            // 
            this.delWorker.WorkerReportsProgress = true;
            this.delWorker.WorkerSupportsCancellation = true;
            this.delWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.delWorker_DoWork);
            this.delWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.delWorker_RunWorkerCompleted);
            // 
            // dataGridViewImageColumn5
            // 
            this.dataGridViewImageColumn5.FillWeight = 60F;
            this.dataGridViewImageColumn5.HeaderText = "打开资源";
            this.dataGridViewImageColumn5.Image = global::banbantong.Properties.Resources.tool_open;
            this.dataGridViewImageColumn5.Name = "dataGridViewImageColumn5";
            this.dataGridViewImageColumn5.ReadOnly = true;
            this.dataGridViewImageColumn5.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewImageColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn5.ToolTipText = "本地打开";
            this.dataGridViewImageColumn5.Width = 80;
            // 
            // dataGridViewImageColumn6
            // 
            this.dataGridViewImageColumn6.HeaderText = "删除资源";
            this.dataGridViewImageColumn6.Image = global::banbantong.Properties.Resources._0ff41bd5ad6eddc401d8071638dbb6fd5266331b1;
            this.dataGridViewImageColumn6.Name = "dataGridViewImageColumn6";
            this.dataGridViewImageColumn6.ReadOnly = true;
            this.dataGridViewImageColumn6.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewImageColumn6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn6.ToolTipText = "删除资源";
            this.dataGridViewImageColumn6.Width = 75;
            // 
            // btnUpload
            // 
            this.btnUpload.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUpload.BackColor = System.Drawing.Color.Transparent;
            this.btnUpload.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnUpload.BackgroundImage")));
            this.btnUpload.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnUpload.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnUpload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUpload.FocusCuesEnabled = false;
            this.btnUpload.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnUpload.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Color;
            this.btnUpload.ImageFixedSize = new System.Drawing.Size(133, 66);
            this.btnUpload.Location = new System.Drawing.Point(439, 4);
            this.btnUpload.Margin = new System.Windows.Forms.Padding(5, 8, 5, 8);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(80, 30);
            this.btnUpload.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnUpload.TabIndex = 37;
            this.btnUpload.Text = "上传";
            this.btnUpload.TextColor = System.Drawing.Color.White;
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // buttonX2
            // 
            this.buttonX2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX2.BackColor = System.Drawing.Color.Transparent;
            this.buttonX2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonX2.BackgroundImage")));
            this.buttonX2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonX2.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.buttonX2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonX2.FocusCuesEnabled = false;
            this.buttonX2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonX2.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Color;
            this.buttonX2.ImageFixedSize = new System.Drawing.Size(133, 66);
            this.buttonX2.Location = new System.Drawing.Point(331, 4);
            this.buttonX2.Margin = new System.Windows.Forms.Padding(5, 8, 5, 8);
            this.buttonX2.Name = "buttonX2";
            this.buttonX2.Size = new System.Drawing.Size(80, 30);
            this.buttonX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX2.TabIndex = 35;
            this.buttonX2.Text = "查询";
            this.buttonX2.TextColor = System.Drawing.Color.White;
            this.buttonX2.Click += new System.EventHandler(this.buttonX2_Click);
            // 
            // UploadWorker
            // 
            this.UploadWorker.WorkerReportsProgress = true;
            this.UploadWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.UploadWorker_DoWork);
            this.UploadWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.UploadWorker_RunWorkerCompleted);
            // 
            // FrmMyRes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(848, 348);
            this.Controls.Add(this.vScrollBar1);
            this.Controls.Add(this.lblNoRess);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.btnUpload);
            this.Controls.Add(this.txtResName);
            this.Controls.Add(this.buttonX2);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "FrmMyRes";
            this.Text = "FrmMyRes";
            this.Load += new System.EventHandler(this.FrmMyRes_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmMyRes_KeyDown);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.FrmMyRes_MouseClick);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevComponents.DotNetBar.Controls.MaskedTextBoxAdv txtResName;
        private DevComponents.DotNetBar.ButtonX buttonX2;
        private DevComponents.DotNetBar.ButtonX btnUpload;
        private System.ComponentModel.BackgroundWorker loadDataWorker;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label lblNoRess;
        private System.Windows.Forms.VScrollBar vScrollBar1;
        private System.ComponentModel.BackgroundWorker worker;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn2;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn3;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn4;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn5;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn6;
        private System.ComponentModel.BackgroundWorker delWorker;
        private System.ComponentModel.BackgroundWorker UploadWorker;
        private System.Windows.Forms.DataGridViewImageColumn resImage;
        private System.Windows.Forms.DataGridViewTextBoxColumn resName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn resType;
        private System.Windows.Forms.DataGridViewTextBoxColumn resSize;
        private System.Windows.Forms.DataGridViewTextBoxColumn resClass;
        private System.Windows.Forms.DataGridViewTextBoxColumn editTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn ResId;
        private System.Windows.Forms.DataGridViewTextBoxColumn fileUrl;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn speciesId;
        private System.Windows.Forms.DataGridViewTextBoxColumn seq;
        private System.Windows.Forms.DataGridViewImageColumn Column11;
        private System.Windows.Forms.DataGridViewImageColumn colOpen;
        private System.Windows.Forms.DataGridViewImageColumn delRes;
    }
}
