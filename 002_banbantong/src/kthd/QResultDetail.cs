/*
 * Shows one question's answers as a grouped ListView, with a back button that removes the control
 * from its parent. The title, the two option groups and the three student rows are all fixed in
 * InitializeComponent. InitTable separately builds a four-column DataTable with five fixed
 * question rows and the matching grid column definitions.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace banbantong.kthd
{
    public class QResultDetail : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Assigned only by InitTable.
        /// </summary>
        DataTable dataTable;
        private Label lblTitle;
        private DevComponents.DotNetBar.ButtonX buttonX2;
        private ListView listView1;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public QResultDetail()
        {
            // 该调用是 Windows.Forms 窗体设计器所必需的。
            InitializeComponent();
        }

        /// <summary>
        /// Creates grid columns whose DataPropertyName values match the DataTable's four string
        /// columns, then adds five literal rows. CardNumber holds text such as "50人", and result
        /// holds finished strings.
        /// </summary>
        private void InitTable()
        {
            dataTable = new DataTable();

            DataGridViewTextBoxColumn qNo = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn devNo = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn cardNo = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn resutValue = new DataGridViewTextBoxColumn();


            qNo.DataPropertyName = "QNo";
            qNo.HeaderText = "题号";
            qNo.Name = "QNo";
            qNo.ReadOnly = true;

            devNo.DataPropertyName = "DevNo";
            devNo.HeaderText = "设备编号";
            devNo.Name = "DevNo";
            devNo.ReadOnly = true;
            devNo.Visible = false;

            cardNo.DataPropertyName = "CardNumber";
            cardNo.HeaderText = "答题人数";
            cardNo.Name = "CardNumber";
            cardNo.ReadOnly = true;


            resutValue.DataPropertyName = "result";
            resutValue.HeaderText = "结果";
            resutValue.Name = "Qresult";
            resutValue.ReadOnly = true;
            resutValue.Resizable = DataGridViewTriState.True;
            resutValue.Width = 400;

            DataColumn QNo = new System.Data.DataColumn("QNo",
                typeof(System.String));
            DataColumn CardNumber = new System.Data.DataColumn("CardNumber",
                typeof(System.String));
            DataColumn DevNo = new System.Data.DataColumn("DevNo",
                typeof(System.String));
            DataColumn result = new System.Data.DataColumn("result",
                typeof(System.String));


            dataTable.Columns.Add(QNo);
            dataTable.Columns.Add(CardNumber);
            dataTable.Columns.Add(DevNo);
            dataTable.Columns.Add(result);

            // Each row uses a different device value, unlike the single fixed value in
            // QResult.InitTableQ.
            DataRow newRow = dataTable.NewRow();
            newRow["QNo"] = "1";
            newRow["DevNo"] = "D01";
            newRow["CardNumber"] = "50人";
            newRow["result"] = "A:30人 B:15人 C:5人   ";
            dataTable.Rows.Add(newRow);

            newRow = dataTable.NewRow();
            newRow["QNo"] = "2";
            newRow["DevNo"] = "D02";
            newRow["CardNumber"] = "40人";
            newRow["result"] = "A:25人 C:5人 D:5人";
            dataTable.Rows.Add(newRow);

            newRow = dataTable.NewRow();
            newRow["QNo"] = "3";
            newRow["DevNo"] = "D03";
            newRow["CardNumber"] = "40人";
            newRow["result"] = "AB:25人 AC:5人 B:5人";
            dataTable.Rows.Add(newRow);

            newRow = dataTable.NewRow();
            newRow["QNo"] = "4";
            newRow["DevNo"] = "D04";
            newRow["CardNumber"] = "50人";
            newRow["result"] = "AB:25人 AC:5人 B:5人";
            dataTable.Rows.Add(newRow);

            newRow = dataTable.NewRow();
            newRow["QNo"] = "5";
            newRow["DevNo"] = "D05";
            newRow["CardNumber"] = "50人";
            newRow["result"] = "A:30人 B:5人 C:5人 D:10人";
            dataTable.Rows.Add(newRow);
        }


        private void QResultDetail_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Removing the control only detaches it from the parent's Controls; it is not disposed
        /// here.
        /// </summary>
        private void buttonX2_Click(object sender, EventArgs e)
        {
            this.Parent.Controls.Remove(this);
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null because InitializeComponent creates no container.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        /// <summary>
        /// The group headers are literal text whose numbers agree with the items: two of three
        /// students choose A (2/3 = 66.7%) and one chooses B (1/3 = 33.3%). Each item joins its
        /// group through its Group property, and the Details view is what makes the three column
        /// headers and groups appear.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("选择 A( 2人  66.7% )", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup2 = new System.Windows.Forms.ListViewGroup("选择 B( 1人 33.3%)", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            "1",
            "张三",
            "A"}, -1);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new string[] {
            "2",
            "学生1",
            "B"}, -1);
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem(new string[] {
            "3",
            "学生2",
            "A"}, -1);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QResultDetail));
            this.lblTitle = new System.Windows.Forms.Label();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.buttonX2 = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.Location = new System.Drawing.Point(5, 11);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(162, 25);
            this.lblTitle.TabIndex = 55;
            this.lblTitle.Text = "题1 答题结果明细";
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.listView1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listView1.GridLines = true;
            listViewGroup1.Header = "选择 A( 2人  66.7% )";
            listViewGroup1.Name = "listViewGroup1";
            listViewGroup2.Header = "选择 B( 1人 33.3%)";
            listViewGroup2.Name = "listViewGroup2";
            this.listView1.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1,
            listViewGroup2});
            listViewItem1.Group = listViewGroup1;
            listViewItem2.Group = listViewGroup2;
            listViewItem3.Group = listViewGroup1;
            this.listView1.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3});
            this.listView1.Location = new System.Drawing.Point(0, 54);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(727, 353);
            this.listView1.TabIndex = 58;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "学生编号";
            this.columnHeader1.Width = 156;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "学生姓名";
            this.columnHeader2.Width = 158;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "答案";
            this.columnHeader3.Width = 118;
            // 
            // buttonX2
            // 
            this.buttonX2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX2.BackColor = System.Drawing.Color.Transparent;
            this.buttonX2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonX2.BackgroundImage")));
            this.buttonX2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonX2.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonX2.FocusCuesEnabled = false;
            this.buttonX2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonX2.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
            this.buttonX2.ImageFixedSize = new System.Drawing.Size(133, 66);
            this.buttonX2.Location = new System.Drawing.Point(488, 11);
            this.buttonX2.Margin = new System.Windows.Forms.Padding(8, 14, 8, 14);
            this.buttonX2.Name = "buttonX2";
            this.buttonX2.Size = new System.Drawing.Size(66, 30);
            this.buttonX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX2.TabIndex = 57;
            this.buttonX2.Text = "返回";
            this.buttonX2.TextColor = System.Drawing.Color.White;
            this.buttonX2.Click += new System.EventHandler(this.buttonX2_Click);
            // 
            // QResultDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.buttonX2);
            this.Controls.Add(this.lblTitle);
            this.Name = "QResultDetail";
            this.Size = new System.Drawing.Size(750, 410);
            this.Load += new System.EventHandler(this.QResultDetail_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
