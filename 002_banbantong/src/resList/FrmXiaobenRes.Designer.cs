using banbantong.Properties;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System.Windows.Forms;
namespace banbantong.resList
{
    partial class FrmXiaobenRes
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.ComponentModel.BackgroundWorker worker;
        MaskedTextBoxAdv txtResName;
        Label lblNoRess;
        DataGridView dataGridView1;
        DataGridViewImageColumn resImage;
        DataGridViewTextBoxColumn resName;
        DataGridViewTextBoxColumn Column3;
        DataGridViewTextBoxColumn resType;
        DataGridViewTextBoxColumn Column5;
        DataGridViewTextBoxColumn resClass;
        DataGridViewTextBoxColumn ResId;
        DataGridViewTextBoxColumn fileUrl;
        DataGridViewTextBoxColumn Column8;
        DataGridViewTextBoxColumn Column10;
        DataGridViewImageColumn colOpen;
        DataGridViewImageColumn Column11;
        DataGridViewImageColumn dataGridViewImageColumn3;
        DataGridViewImageColumn dataGridViewImageColumn2;
        DataGridViewImageColumn dataGridViewImageColumn1;
        ButtonX buttonX2;
        System.ComponentModel.BackgroundWorker loadDataWorker;
        VScrollBar vScrollBar1;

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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmXiaobenRes));
            this.worker = new System.ComponentModel.BackgroundWorker();
            this.txtResName = new DevComponents.DotNetBar.Controls.MaskedTextBoxAdv();
            this.lblNoRess = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.resImage = new System.Windows.Forms.DataGridViewImageColumn();
            this.resName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.resType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.resClass = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ResId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fileUrl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOpen = new System.Windows.Forms.DataGridViewImageColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewImageColumn();
            this.loadDataWorker = new System.ComponentModel.BackgroundWorker();
            this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn3 = new System.Windows.Forms.DataGridViewImageColumn();
            this.buttonX2 = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // worker
            // 
            this.worker.WorkerReportsProgress = true;
            this.worker.WorkerSupportsCancellation = true;
            this.worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.worker_DoWork);
            this.worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.worker_ProgressChanged);
            this.worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
            // 
            // txtResName
            // 
            this.txtResName.BackgroundStyle.Class = "TextBoxBorder";
            this.txtResName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtResName.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtResName.Location = new System.Drawing.Point(14, 9);
            this.txtResName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtResName.Name = "txtResName";
            this.txtResName.Size = new System.Drawing.Size(300, 25);
            this.txtResName.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.txtResName.TabIndex = 36;
            this.txtResName.Text = "";
            this.txtResName.WatermarkText = "请输入查询内容";
            //没内容时点"X"
            this.txtResName.ButtonClearClick +=new System.ComponentModel.CancelEventHandler(txtResName_ButtonClearClick);
            //的确是没内容了
            this.txtResName.TextChanged += new System.EventHandler(txtResName_TextChanged);

            // 
            // lblNoRess
            // 
            this.lblNoRess.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblNoRess.AutoSize = true;
            this.lblNoRess.BackColor = System.Drawing.Color.White;
            this.lblNoRess.Font = new System.Drawing.Font("新宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblNoRess.ForeColor = System.Drawing.Color.DarkGray;
            this.lblNoRess.Location = new System.Drawing.Point(256, 203);
            this.lblNoRess.Name = "lblNoRess";
            this.lblNoRess.Size = new System.Drawing.Size(235, 24);
            this.lblNoRess.TabIndex = 38;
            this.lblNoRess.Text = "该课还没有校本资源";
            this.lblNoRess.Visible = false;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToOrderColumns = true;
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
            this.Column5,
            this.resClass,
            this.ResId,
            this.fileUrl,
            this.Column8,
            this.Column10,
            this.colOpen,
            this.Column11});
            this.dataGridView1.GridColor = System.Drawing.Color.WhiteSmoke;
            this.dataGridView1.Location = new System.Drawing.Point(12, 45);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 30;
            this.dataGridView1.RowTemplate.ReadOnly = true;
            this.dataGridView1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(765, 282);
            this.dataGridView1.TabIndex = 33;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.dataGridView1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting);
            this.dataGridView1.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellMouseEnter);
            // 
            // resImage
            // 
            this.resImage.HeaderText = "格式";
            this.resImage.Image = global::banbantong.Properties.Resources.pdf;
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
            this.resName.Width = 360;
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
            this.resType.HeaderText = "文件类型";
            this.resType.Name = "resType";
            this.resType.ReadOnly = true;
            this.resType.Width = 80;
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "resSize";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column5.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column5.HeaderText = "文件大小";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 75;
            // 
            // resClass
            // 
            this.resClass.DataPropertyName = "resClass";
            this.resClass.HeaderText = "类别";
            this.resClass.Name = "resClass";
            this.resClass.ReadOnly = true;
            this.resClass.Visible = false;
            this.resClass.Width = 80;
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
            // Column10
            // 
            this.Column10.DataPropertyName = "SpeciesId";
            this.Column10.HeaderText = "speciesId";
            this.Column10.Name = "Column10";
            this.Column10.ReadOnly = true;
            this.Column10.Visible = false;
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
            this.colOpen.Width = 75;
            // 
            // Column11
            // 
            this.Column11.FillWeight = 60F;
            this.Column11.HeaderText = "加入我的资源";
            this.Column11.Image = global::banbantong.Properties.Resources.加入校本1;
            this.Column11.Name = "Column11";
            this.Column11.ReadOnly = true;
            this.Column11.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column11.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // loadDataWorker
            // 
            this.loadDataWorker.WorkerReportsProgress = true;
            this.loadDataWorker.WorkerSupportsCancellation = true;
            this.loadDataWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.loadDataWorker_DoWork);
            this.loadDataWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.loadDataWorker_ProgressChanged);
            this.loadDataWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.loadDataWorker_RunWorkerCompleted);
            // 
            // vScrollBar1
            // 
            this.vScrollBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.vScrollBar1.Location = new System.Drawing.Point(776, 45);
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Size = new System.Drawing.Size(22, 287);
            this.vScrollBar1.TabIndex = 47;
            this.vScrollBar1.Visible = false;
            this.vScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar1_Scroll);
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.HeaderText = "格式";
            this.dataGridViewImageColumn1.Image = global::banbantong.Properties.Resources.pdf;
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.ReadOnly = true;
            this.dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewImageColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn1.Width = 60;
            // 
            // dataGridViewImageColumn2
            // 
            this.dataGridViewImageColumn2.FillWeight = 60F;
            this.dataGridViewImageColumn2.HeaderText = "打开";
            this.dataGridViewImageColumn2.Image = global::banbantong.Properties.Resources.tool_open;
            this.dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
            this.dataGridViewImageColumn2.ReadOnly = true;
            this.dataGridViewImageColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewImageColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn2.Width = 70;
            // 
            // dataGridViewImageColumn3
            // 
            this.dataGridViewImageColumn3.FillWeight = 60F;
            this.dataGridViewImageColumn3.HeaderText = "加入我的资源";
            this.dataGridViewImageColumn3.Image = global::banbantong.Properties.Resources.icon_book;
            this.dataGridViewImageColumn3.Name = "dataGridViewImageColumn3";
            this.dataGridViewImageColumn3.ReadOnly = true;
            this.dataGridViewImageColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewImageColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // buttonX2
            // 
            this.buttonX2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX2.BackColor = System.Drawing.Color.Transparent;
            this.buttonX2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonX2.BackgroundImage")));
            this.buttonX2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonX2.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.buttonX2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonX2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonX2.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
            this.buttonX2.ImageFixedSize = new System.Drawing.Size(133, 66);
            this.buttonX2.Location = new System.Drawing.Point(331, 4);
            this.buttonX2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonX2.Name = "buttonX2";
            this.buttonX2.Size = new System.Drawing.Size(80, 30);
            this.buttonX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX2.TabIndex = 35;
            this.buttonX2.Text = "查询";
            this.buttonX2.TextColor = System.Drawing.Color.White;
            this.buttonX2.Click += new System.EventHandler(this.buttonX2_Click);
            // 
            // FrmXiaobenRes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(805, 330);
            this.Controls.Add(this.vScrollBar1);
            this.Controls.Add(this.lblNoRess);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.txtResName);
            this.Controls.Add(this.buttonX2);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmXiaobenRes";
            this.Text = "FrmXiaobenRes";
            this.Load += new System.EventHandler(this.FrmXiaobenRes_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmXiaobenRes_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
