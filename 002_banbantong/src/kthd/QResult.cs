/*
 * Shows classroom answer results in a single DataGridView, switching between a per-question
 * summary and a per-student table. On Load, and when the question button or the no-data label is
 * clicked, InitTableQ rebuilds the grid columns and a fresh DataTable from the AnswerCard data
 * layer, turning each question's answer counts into text through getResultString. The student
 * button calls InitTableS, which fills fixed rows with no data-layer call. The qType field records
 * which table is on screen, and the click handlers use it to open a QChart for the chosen question
 * on the parent control. The courseId given to the constructor selects the question totals and is
 * passed to every chart.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace banbantong.kthd
{
    /// <summary>
    /// 课堂互动--答题结果1
    /// </summary>
    public class QResult : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Replaced by a new DataTable on each InitTableQ or InitTableS call, then bound as the
        /// grid's DataSource.
        /// </summary>
        DataTable dataTable;
        //课堂活动ID
        String qType;

        private string _courseId;
        private string _qNo;

        private DataGridView dataGridView1;
        private DevComponents.DotNetBar.ButtonX buttonX2;
        private DevComponents.DotNetBar.ButtonX buttonX1;
        private Panel panel1;

        public string courseId
        {
            get { return _courseId; }
            set { _courseId = value; }
        }

        public string qNo
        {
            get { return _qNo; }
            set { _qNo = value; }
        }

        /// <summary>
        /// Shown over the grid when InitTableQ gets no question totals; clicking it reruns
        /// InitTableQ as a refresh.
        /// </summary>
        Label lblNoRess;

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// courseId is stored after InitializeComponent, and InitTableQ reads it only when Load
        /// fires, so the value is in place before the first query.
        /// </summary>
        public QResult(String courseId)
        {
            // 该调用是 Windows.Forms 窗体设计器所必需的。
            InitializeComponent();

            this.courseId = courseId;
        }
        /// <summary>
        /// qType is set before the rebuild so the click handlers know the rows carry a QNo cell.
        /// </summary>
        private void buttonX2_Click(object sender, System.EventArgs e)
        {
            qType = "question";
            InitTableQ();
        }

        /// <summary>
        /// Switching to "student" makes both click handlers ignore clicks, since the student table
        /// has no QNo or chart column.
        /// </summary>
        private void buttonX1_Click(object sender, System.EventArgs e)
        {
            qType = "student";
            InitTableS();
        }

        /// <summary>
        /// Builds six grid columns bound by DataPropertyName to a four-column string DataTable,
        /// loads one row per question from the data layer, and binds the table. The chart column
        /// has no DataPropertyName, so it shows the same resource image in every row.
        /// </summary>
        private void InitTableQ()
        {
            // Keeps the grid to the columns defined here instead of generating one for each
            // DataTable column.
            this.dataGridView1.AutoGenerateColumns = false;

            dataTable = new DataTable();

            // Clears whatever columns the previous view added, including an earlier run of this
            // method.
            this.dataGridView1.Columns.Clear();

            DataGridViewTextBoxColumn qNo = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn devNo = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn cardNo = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn resutValue = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn rightAnswer = new DataGridViewTextBoxColumn();
            DataGridViewImageColumn colChart = new DataGridViewImageColumn();

            qNo.DataPropertyName = "QNo";
            qNo.HeaderText = "题号";
            qNo.Name = "QNo";
            qNo.ReadOnly = true;
            qNo.Width = 60;

            this.dataGridView1.Columns.Add(qNo);

            devNo.DataPropertyName = "DevNo";
            devNo.HeaderText = "设备编号";
            devNo.Name = "DevNo";
            devNo.ReadOnly = true;
            devNo.Visible = false;
            devNo.Width = 60;

            this.dataGridView1.Columns.Add(devNo);

            cardNo.DataPropertyName = "CardNumber";
            cardNo.HeaderText = "答题人数";
            cardNo.Name = "CardNumber";
            cardNo.ReadOnly = true;


            this.dataGridView1.Columns.Add(cardNo);

            resutValue.DataPropertyName = "result";
            resutValue.HeaderText = "结果";
            resutValue.Name = "Qresult";
            resutValue.ReadOnly = true;
            resutValue.Resizable = DataGridViewTriState.True;
            resutValue.Width = 400;

            this.dataGridView1.Columns.Add(resutValue);

            rightAnswer.DataPropertyName = "rightAnswer";
            rightAnswer.HeaderText = "正确答案";
            rightAnswer.Name = "QRight";
            rightAnswer.ReadOnly = true;

            this.dataGridView1.Columns.Add(rightAnswer);

            // The sixth column added, index 5, which the CellClick handler treats as the chart
            // button.
            colChart.HeaderText = "图表";
            colChart.Name = "dataGridViewImageColumn1";
            colChart.ReadOnly = true;
            colChart.Image = global::banbantong.Properties.Resources.chart;
            colChart.Resizable = DataGridViewTriState.True;
            colChart.SortMode = DataGridViewColumnSortMode.Automatic;
            colChart.Width = 60;

            this.dataGridView1.Columns.Add(colChart);

            // These names must match the DataPropertyName strings above, or the bound cells stay
            // empty.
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

            // The data layer is pointed at the application's startup folder before the two queries
            // below.
            AnswerCard.DAL.CardInfoDAL.dbPath = Application.StartupPath;

            // list supplies one entry per question (qNo, with qValue as the answer count in text
            // form); detailList supplies per-option entries (qValue as the option, qTotal as its
            // count), matched to questions by qNo.
            List<banbantong.DAL.QResult> list = AnswerCard.DAL.CardInfoDAL.getTotalList(courseId);
            List<banbantong.DAL.QResult> detailList = AnswerCard.DAL.CardInfoDAL.getResult(); 

            // An empty list leaves the grid with no rows and brings up the refresh label instead.
            if (list.Count == 0)
            {
                lblNoRess.Visible = true;
            }
            else
            {
                lblNoRess.Visible = false;
            }

            foreach (banbantong.DAL.QResult qr in list)
            {
                DataRow newRow = dataTable.NewRow();
                newRow["QNo"] = qr.qNo;
                // Every row gets the same device value, and its column is hidden.
                newRow["DevNo"] = "D01";
                newRow["CardNumber"] = qr.qValue;
                // int.Parse throws FormatException if qValue is not integer text; the parsed value
                // becomes the percentage denominator.
                newRow["result"] = getResultString(detailList, int.Parse(qr.qValue), qr.qNo);

                dataTable.Rows.Add(newRow);
            }

            dataGridView1.DataSource = dataTable;
        }

        /// <summary>
        /// Scans every detail entry and appends one "option:count人(percent) " segment for each
        /// entry whose qNo matches, in list order. Example: total 40 and an entry with option A and
        /// qTotal 30 gives 30/40 = 0.75, so "A:30人(75.0%) ". No matches give an empty string.
        /// </summary>
        private string getResultString(List<banbantong.DAL.QResult> listDetail, int total, int qno)
        {
            StringBuilder strb = new StringBuilder();

            foreach (banbantong.DAL.QResult qr in listDetail)
            {
                if (qr.qNo == qno)
                {
                    // The cast forces floating-point division; with total 0 the ratio becomes
                    // infinite or NaN instead of throwing.
                    double d = qr.qTotal / (double)total;
                    strb.Append(qr.qValue + ":" + qr.qTotal + "人(" + String.Format("{0:0.0%}", d) + ") ");
                    
                }
            }

            return strb.ToString();
        }

        /// <summary>
        /// Builds six string columns (student id, name, Q1 to Q4) and seven literal rows, then
        /// binds them. Nothing here reads courseId or the data layer, and lblNoRess is left
        /// unchanged.
        /// </summary>
        public void InitTableS()
        {
            dataTable = new DataTable();
            this.dataGridView1.Columns.Clear();

            DataGridViewTextBoxColumn StudentId = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn StudentName = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn Q1 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn Q2 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn Q3 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn Q4 = new DataGridViewTextBoxColumn();


            StudentId.DataPropertyName = "StudentId";
            StudentId.HeaderText = "学生编号";
            StudentId.Name = "StudentId";
            StudentId.ReadOnly = true;

            this.dataGridView1.Columns.Add(StudentId);

            StudentName.DataPropertyName = "StudentName";
            StudentName.HeaderText = "学生姓名";
            StudentName.Name = "StudentName";
            StudentName.ReadOnly = true;
            StudentName.Visible = true;

            this.dataGridView1.Columns.Add(StudentName);

            Q1.DataPropertyName = "Q1";
            Q1.HeaderText = "1";
            Q1.Name = "Q1";
            Q1.ReadOnly = true;

            this.dataGridView1.Columns.Add(Q1);

            Q2.DataPropertyName = "Q2";
            Q2.HeaderText = "2";
            Q2.Name = "Q2";
            Q2.ReadOnly = true;

            this.dataGridView1.Columns.Add(Q2);


            Q3.DataPropertyName = "Q3";
            Q3.HeaderText = "3";
            Q3.Name = "Q3";
            Q3.ReadOnly = true;

            this.dataGridView1.Columns.Add(Q3);

            Q4.DataPropertyName = "Q4";
            Q4.HeaderText = "4";
            Q4.Name = "Q4";
            Q4.ReadOnly = true;

            this.dataGridView1.Columns.Add(Q4);


            DataColumn stuId = new System.Data.DataColumn("StudentId",
                typeof(System.String));
            DataColumn stuName = new System.Data.DataColumn("StudentName",
                typeof(System.String));
            DataColumn q1 = new System.Data.DataColumn("Q1",
                typeof(System.String));
            DataColumn q2 = new System.Data.DataColumn("Q2",
                typeof(System.String));
            DataColumn q3 = new System.Data.DataColumn("Q3",
                typeof(System.String));
            DataColumn q4 = new System.Data.DataColumn("Q4",
                typeof(System.String));


            dataTable.Columns.Add(stuId);
            dataTable.Columns.Add(stuName);
            dataTable.Columns.Add(q1);
            dataTable.Columns.Add(q2);
            dataTable.Columns.Add(q3);
            dataTable.Columns.Add(q4);


            // Row values are literals; each added row repeats the NewRow, assign, Rows.Add
            // sequence.
            DataRow newRow = dataTable.NewRow();
            newRow["StudentId"] = "1";
            newRow["StudentName"] = "张三";
            newRow["Q1"] = "A";
            newRow["Q2"] = "B";
            newRow["Q3"] = "B";
            newRow["Q4"] = "B";
            dataTable.Rows.Add(newRow);

            newRow = dataTable.NewRow();
            newRow["StudentId"] = "2";
            newRow["StudentName"] = "学生1";
            newRow["Q1"] = "A";
            newRow["Q2"] = "B";
            newRow["Q3"] = "B";
            newRow["Q4"] = "B";
            dataTable.Rows.Add(newRow);

            newRow = dataTable.NewRow();
            newRow["StudentId"] = "3";
            newRow["StudentName"] = "学生2";
            newRow["Q1"] = "A";
            newRow["Q2"] = "B";
            newRow["Q3"] = "B";
            newRow["Q4"] = "B";
            dataTable.Rows.Add(newRow);

            newRow = dataTable.NewRow();
            newRow["StudentId"] = "4";
            newRow["StudentName"] = "学生3";
            newRow["Q1"] = "A";
            newRow["Q2"] = "AB";
            newRow["Q3"] = "BC";
            newRow["Q4"] = "AD";
            dataTable.Rows.Add(newRow);

            newRow = dataTable.NewRow();
            newRow["StudentId"] = "5";
            newRow["StudentName"] = "学生4";
            newRow["Q1"] = "A";
            newRow["Q2"] = "AB";
            newRow["Q3"] = "BC";
            newRow["Q4"] = "AD";
            dataTable.Rows.Add(newRow);

            newRow = dataTable.NewRow();
            newRow["StudentId"] = "6";
            newRow["StudentName"] = "学生5";
            newRow["Q1"] = "A";
            newRow["Q2"] = "AB";
            newRow["Q3"] = "BC";
            newRow["Q4"] = "AD";
            dataTable.Rows.Add(newRow);

            newRow = dataTable.NewRow();
            newRow["StudentId"] = "7";
            newRow["StudentName"] = "学生6";
            newRow["Q1"] = "A";
            newRow["Q2"] = "AB";
            newRow["Q3"] = "BC";
            newRow["Q4"] = "AD";
            dataTable.Rows.Add(newRow);

            this.dataGridView1.DataSource = dataTable;
        }


        /// <summary>
        /// Opens on the question view so qType is set before any cell click arrives.
        /// </summary>
        private void QResult_Load(object sender, EventArgs e)
        {
            qType = "question";
            InitTableQ();
        }
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int colIndex = e.ColumnIndex;

            // Index 5 is the chart image column, the sixth column InitTableQ adds; the hidden
            // DevNo column still counts toward that index, so reordering the columns moves the
            // target. A row index of -1 means the header was clicked and is ignored. The chart
            // opened here uses the clicked row's QNo cell, which only the question table has.
            if (colIndex == 5 && e.RowIndex != -1 && "question".Equals(qType))
            {

                // Convert.ToString returns an empty string for a null or DBNull cell value.
                String rowQNo = Convert.ToString(dataGridView1.Rows[e.RowIndex].Cells["QNo"].Value);
                QChart qchart = new QChart(this.courseId, rowQNo);
                // The chart goes into this control's Parent rather than into this control, and
                // BringToFront stacks it above the result grid; a parent must already host this
                // control.
                this.Parent.Controls.Add(qchart);
                qchart.BringToFront();
            }
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Reads the row from CurrentRow rather than e.RowIndex. The "qNo" lookup finds the "QNo"
        /// column because DataGridView column names are matched case-insensitively.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if ("question".Equals(qType) && dataGridView1.CurrentRow != null)
            {
                String qNo = dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["qNo"].Value.ToString();
                QChart qchart = new QChart(this.courseId, qNo);
                this.Parent.Controls.Add(qchart);
                qchart.BringToFront();
            }
        }

        /// <summary>
        /// Matches the result column by name, so the blue text follows it wherever it sits; this
        /// runs for every cell as it is formatted.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (dataGridView1.Columns[e.ColumnIndex].Name.Equals("Qresult")
                )
            {
                e.CellStyle.ForeColor = Color.FromArgb(28, 134, 238);
            }
        }

        /// <summary>
        /// Reruns only the question query; qType is left as it is.
        /// </summary>
        private void lblNoRess_Click(object sender, EventArgs e)
        {
            InitTableQ();
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned by InitializeComponent, so child controls are released
            // through base.Dispose via the Controls collection.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        /// <summary>
        /// Both view buttons start hidden, so the question view is reached only through Load and
        /// the refresh label. The grid is read-only, selects whole rows, and forbids adding,
        /// deleting or resizing; all four grid event handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QResult));
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonX2 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.lblNoRess = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView1.ColumnHeadersHeight = 30;
            this.dataGridView1.GridColor = System.Drawing.Color.WhiteSmoke;
            this.dataGridView1.Location = new System.Drawing.Point(8, 5);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(8, 14, 8, 14);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 30;
            this.dataGridView1.RowTemplate.ReadOnly = true;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(728, 388);
            this.dataGridView1.TabIndex = 51;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.dataGridView1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblNoRess);
            this.panel1.Controls.Add(this.dataGridView1);
            this.panel1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(744, 399);
            this.panel1.TabIndex = 55;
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
            this.buttonX2.Location = new System.Drawing.Point(12, 372);
            this.buttonX2.Margin = new System.Windows.Forms.Padding(8, 14, 8, 14);
            this.buttonX2.Name = "buttonX2";
            this.buttonX2.Size = new System.Drawing.Size(104, 30);
            this.buttonX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX2.TabIndex = 52;
            this.buttonX2.Text = "按题目统计";
            this.buttonX2.TextColor = System.Drawing.Color.White;
            this.buttonX2.Visible = false;
            this.buttonX2.Click += new System.EventHandler(this.buttonX2_Click);
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX1.BackColor = System.Drawing.Color.Transparent;
            this.buttonX1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonX1.BackgroundImage")));
            this.buttonX1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonX1.FocusCuesEnabled = false;
            this.buttonX1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonX1.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
            this.buttonX1.ImageFixedSize = new System.Drawing.Size(133, 66);
            this.buttonX1.Location = new System.Drawing.Point(123, 372);
            this.buttonX1.Margin = new System.Windows.Forms.Padding(8, 14, 8, 14);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new System.Drawing.Size(101, 30);
            this.buttonX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX1.TabIndex = 53;
            this.buttonX1.Text = "按学生统计";
            this.buttonX1.TextColor = System.Drawing.Color.White;
            this.buttonX1.Visible = false;
            this.buttonX1.Click += new System.EventHandler(this.buttonX1_Click);
            // 
            // lblNoRess
            // 
            this.lblNoRess.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblNoRess.AutoSize = true;
            this.lblNoRess.BackColor = System.Drawing.Color.White;
            this.lblNoRess.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNoRess.Font = new System.Drawing.Font("新宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblNoRess.ForeColor = System.Drawing.Color.DarkGray;
            this.lblNoRess.Location = new System.Drawing.Point(195, 150);
            this.lblNoRess.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNoRess.Name = "lblNoRess";
            this.lblNoRess.Size = new System.Drawing.Size(360, 24);
            this.lblNoRess.TabIndex = 52;
            this.lblNoRess.Text = "暂未获取到答题数据，点击刷新";
            this.lblNoRess.Visible = false;
            this.lblNoRess.Click += new System.EventHandler(this.lblNoRess_Click);
            // 
            // QResult
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.buttonX2);
            this.Controls.Add(this.buttonX1);
            this.Name = "QResult";
            this.Size = new System.Drawing.Size(750, 410);
            this.Load += new System.EventHandler(this.QResult_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
