/*
 * Shows live submission counts for a running answer-pad test and then charts each question's
 * answer distribution once the test is ended. Loading the form starts a loop: the background
 * worker sleeps about 100 ms, and its completion handler refreshes the submitted count through
 * getTotal, then restarts the worker until Stop is set. Clicking the end link stops that loop,
 * ends the test for the configured class, switches to ViewMode and draws the first question with
 * loadChart. The next and previous links page through questions using the shared qNo and maxIndex.
 * The clear icon wipes the results and restarts the polling loop.
 */
using System;
using System.Collections.Generic;

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using banbantong.DAL;
using System.Data.SqlClient;
using banbantong.Settings;
using System.Windows.Forms.DataVisualization.Charting;


namespace banbantong.kthd
{
    public partial class FrmChart : Form
    {
        /// <summary>
        /// Polling-loop flag read by backgroundWorker1_RunWorkerCompleted; true stops the worker
        /// from being restarted.
        /// </summary>
        private bool _stop ;

        /// <summary>
        /// Current question page, 1-based and static, so it is shared by every instance and
        /// survives reopening the form; only the end-test link resets it to 1.
        /// </summary>
        private static int qNo=1;
        /// <summary>
        /// Static switch between live counting (false) and result viewing (true); the constructor
        /// and the clear icon reset it to false.
        /// </summary>
        private static bool ViewMode;

        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        public System.Windows.Forms.Label lblTipInfo;

        /// <summary>
        /// Page count set by loadChart, at least 1 after a load; it stays 0 before the first load,
        /// so the next-link guard returns early.
        /// </summary>
        private int maxIndex = 0;
        private int qTotal = 1;  

        public System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.ComponentModel.IContainer components = null;

        public System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.LinkLabel lblSubmitNo;
        private System.Windows.Forms.LinkLabel lblPre;
        private System.Windows.Forms.LinkLabel lblNext;
        private System.Windows.Forms.LinkLabel lblResult;
        public System.Windows.Forms.LinkLabel lblSubmitSum;
        public System.Windows.Forms.LinkLabel lblSum;
        private Label lblIndex;
        private LinkLabel linkDetail;
     


        public FrmChart()
        {
          
            InitializeComponent();
            // This static setting turns off the cross-thread control check for every control in
            // the process, not only this form.
            Control.CheckForIllegalCrossThreadCalls = false;      
            ViewMode = false;
         }


        #region 框体事件
        private void FrmChart_Paint(object sender, PaintEventArgs e)
        {
            // The form has no border style, so a 1-pixel green line is drawn on all four sides by
            // hand.
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle,
     Color.FromArgb(92, 194, 111), 1, ButtonBorderStyle.Solid,
      Color.FromArgb(92, 194, 111), 1, ButtonBorderStyle.Solid,
       Color.FromArgb(92, 194, 111), 1, ButtonBorderStyle.Solid,
      Color.FromArgb(92, 194, 111), 1, ButtonBorderStyle.Solid);
        }
        private void lblClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        private void FrmChart_Load(object sender, EventArgs e)
        {
            // Starts the polling loop; each completion re-arms the worker until Stop is true.
            backgroundWorker1.RunWorkerAsync();
        }

        #endregion 框体事件



        private void loadChart()
        {             
            //清除面板 
            this.chart1.Series[0].Points.Clear();

            //获取题目总数，计算分页
            List<QResult> pTotalList = AnswerCard.DAL.CardInfoDAL.getTotalList("");

            List<QResult> qList= AnswerCard.DAL.CardInfoDAL.getResult();

            // One page per entry in the total list; an empty list still gives one page so the
            // index label reads "1/1" rather than "1/0".
            maxIndex =pTotalList.Count;
            if (maxIndex == 0) { 
                maxIndex = 1; 
            }

            //页码参数控制
            if (maxIndex == 1)
            {
                // A single page disables both links; the qNo > 1 check below can re-enable the
                // previous link only if qNo is above 1.
                this.lblNext.Enabled = false;
                this.lblPre.Enabled = false;
            }
            else if (qNo == maxIndex)
            {
                this.lblPre.Enabled = true;
                this.lblNext.Enabled = false;
            }
            else if (qNo < maxIndex)
            {
                this.lblNext.Enabled = true;
            } 
            else if (qNo >=maxIndex)
            {
                this.lblNext.Enabled = false;
            }
                
             // Runs after the chain above, so it sets the previous link on its own. For example,
             // with maxIndex 3 and qNo 2 the chain enables next, and this check enables previous.
             if (qNo > 1)
             {
                    this.lblPre.Enabled = true;
             }
             else
             {
                    this.lblPre.Enabled = false;
             }
       
            //填充数据
            foreach (QResult item in qList)
            {
                // Compares as strings, so the match works whatever type item.qNo has, as long as
                // its text equals the page number, e.g. "2" for page 2.
                if (item.qNo.ToString()== qNo.ToString()) {
                    // The X value is the answer option and the Y value is how many chose it;
                    // chart1_MouseDown later reads the option back as the point's axis label.
                    this.chart1.Series[0].Points.AddXY(item.qValue, item.qTotal); 
                }
            }

           


            int i = 0;
            foreach (DataPoint dp in this.chart1.Series[0].Points)
            {
                // The counter is incremented before use, so the first point takes palette entry 1.
                // The array therefore needs one more entry than the number of points.
                i++;
                dp.Color = System.Drawing.ColorTranslator.FromHtml("#" + ColorHelper.arr_FCColors[i]);
            }

            this.lblIndex.Text = qNo+"/"+ maxIndex;


            int index = 0;

            this.chart1.ChartAreas[0].AxisX.Enabled = AxisEnabled.True;
            // The form's TransparencyKey is white, so white grid lines, like the white background,
            // show as transparent.
            this.chart1.ChartAreas[index].AxisX.MajorGrid.LineColor = System.Drawing.Color.White;
            this.chart1.ChartAreas[index].AxisX.MajorGrid.Interval = 50;  //设置x坐标轴刻度线间隔，当该间隔过小时，无法显示  
            this.chart1.ChartAreas[index].AxisX.MinorGrid.LineColor = System.Drawing.Color.White;
            this.chart1.ChartAreas[index].AxisX.MinorGrid.Interval = 50; //设置x坐标轴刻度线间隔，当该间隔过小时，无法显示  
            // The Y axis is hidden; each point's value is still shown because the series has
            // IsValueShownAsLabel set.
            this.chart1.ChartAreas[index].AxisY.Enabled = AxisEnabled.False;
            this.chart1.ChartAreas[index].AxisY.MajorGrid.Interval = 50;  //设置y坐标轴刻度线间隔，当该间隔过小时，无法显示 
            this.chart1.ChartAreas[index].AxisY.MinorGrid.Interval = 50; //设置y坐标轴刻度线间隔，当该间隔过小时，无法显示 



        }


        //提交统计
        private void getTotal()
        {
            int sNum = AnswerCard.DAL.CardInfoDAL.getQTotal();
            //更新上传个数
            lblSubmitNo.Text = "已提交 " + sNum + "  人";
            // With zero submissions the visibility of the labels is left unchanged, so the tip
            // text stays up.
            if (sNum > 0)
            {
                // In ViewMode the live counter and end link stay hidden so they do not reappear
                // over the result chart.
                if (ViewMode)
                {
                    lblSubmitNo.Visible = false;
                    lblResult.Visible = false;
                    lblTipInfo.Visible = false;
                }
                else
                {
                    lblSubmitNo.Visible = true;
                    lblResult.Visible = true;
                    lblTipInfo.Visible = false;

                }
            }
        }




        #region 显示分析

        private void chart1_MouseDown(object sender, MouseEventArgs e)
        {
            HitTestResult result = chart1.HitTest(e.X, e.Y);
           
            // Only a click on a bar opens the detail list, filtered by that bar's option label and
            // the current question number.
            if (result.ChartElementType == ChartElementType.DataPoint)
            {
                FrmResultList frm = new FrmResultList(0);
                frm.qValue = ((DataPoint)result.Object).AxisLabel;
                frm.qNo = qNo.ToString();
                // ShowDialog blocks this form until the detail window closes.
                this.Activate();
                frm.ShowDialog();
            }
            if (result.ChartElementType == ChartElementType.LegendItem)
            {
                 LegendItem LegendItem = (LegendItem)result.Object;
            }
        }
        #endregion


        private void chart1_Click(object sender, EventArgs e)
        {

        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            System.Threading.Thread.Sleep(100);
        }

        public bool Stop
        {
            get{ return _stop;}
            set{ _stop=value;}
        }
              
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Exceptions from the query are swallowed so that one failed read does not end the
            // polling loop.
            try{  getTotal(); Application.DoEvents(); }
            catch { }  
     
            if (Stop) {          
            } else{
                backgroundWorker1.RunWorkerAsync();            
            }
        }

        private void lblSum_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the list with mode 1 and no option filter; lblSubmitSum_LinkClicked does the
            // same with mode 0.
            FrmResultList frm1 = new FrmResultList(1);
            frm1.qValue = "";           
            frm1.ShowDialog();
        }

        private void lblSubmitSum_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FrmResultList frm1 = new FrmResultList(0);
            frm1.qValue = "";
          
            frm1.ShowDialog();
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {          
            // Cancel returns before anything is cleared.
            if (System.Windows.Forms.MessageBox.Show("数据清除后无法恢复，确定要清除吗？", "系统提示", System.Windows.Forms.MessageBoxButtons.OKCancel, MessageBoxIcon.Question)== DialogResult.Cancel)return;
          
            // Empties the static results table held by TeachTest before counting starts again.
            banbantong.kthd.TeachTest.resultTable.Clear();
            // Stop must be false before RunWorkerAsync, or the first completion would not re-arm
            // the worker and polling would halt after one tick.
            Stop = false;

            ViewMode = false;
            backgroundWorker1.RunWorkerAsync();
            lblSubmitSum.Visible = false;
            lblSum.Visible = false;
            pictureBox1.Visible = false;
            lblTipInfo.Visible = true;
            chart1.Visible = false;
            lblResult.Visible = false;
            lblNext.Visible = false;
            lblPre.Visible = false;
            lblIndex.Visible = false;
        }

        private void lblResult_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Set first so a completion still pending cannot restart the polling loop.
            Stop = true;
            this.lblTipInfo.Visible = false;
            lblSubmitNo.Visible = false;
            this.lblResult.Visible = false;
            qNo = 1;
      
            // The test is ended before loadChart, so the chart reads results after submissions
            // have stopped.
            TeachTest.StopTest(bbtConfig.classId);
            ViewMode = true;  
            
            backgroundWorker1.CancelAsync();
            backgroundWorker1.Dispose();

            pictureBox1.Visible = true;
            chart1.Visible = true;
            lblPre.Visible = true;
            lblNext.Visible = true; 
            lblIndex.Visible = true;

            loadChart();


            Application.DoEvents();
        }



        private void StopTest()
        {

        }

 

        private void lblNext_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
           // Stays on the last page; the label is set here and again by loadChart.
           if (qNo >= maxIndex) return;
            qNo = qNo + 1;       
            lblIndex.Text = qNo + "/" + maxIndex;
            loadChart();
        }

        private void FrmChart_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Setting Stop keeps the completion handler from restarting the worker after the form
            // closes.
            Stop = true;
            backgroundWorker1.CancelAsync();
            backgroundWorker1.Dispose();
        }

        private void lblIndex_Click(object sender, EventArgs e)
        {

        }

        private void lblPre_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Stays on the first page.
            if (qNo == 1) return;
            qNo = qNo - 1;
            loadChart();
        }

        private void linkDetail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never creates the components container, so here only
            // base.Dispose does any work.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.lblTipInfo = new System.Windows.Forms.Label();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.lblSubmitNo = new System.Windows.Forms.LinkLabel();
            this.lblPre = new System.Windows.Forms.LinkLabel();
            this.lblNext = new System.Windows.Forms.LinkLabel();
            this.lblResult = new System.Windows.Forms.LinkLabel();
            this.lblSubmitSum = new System.Windows.Forms.LinkLabel();
            this.lblSum = new System.Windows.Forms.LinkLabel();
            this.lblIndex = new System.Windows.Forms.Label();
            this.linkDetail = new System.Windows.Forms.LinkLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // chart1
            // 
            this.chart1.BackColor = System.Drawing.Color.Transparent;
            chartArea1.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea1);
            this.chart1.Cursor = System.Windows.Forms.Cursors.Hand;
            legend1.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Bottom;
            legend1.Enabled = false;
            legend1.Name = "Legend1";
            this.chart1.Legends.Add(legend1);
            this.chart1.Location = new System.Drawing.Point(12, 12);
            this.chart1.Name = "chart1";
            this.chart1.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.Bright;
            series1.ChartArea = "ChartArea1";
            series1.IsValueShownAsLabel = true;
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            this.chart1.Series.Add(series1);
            this.chart1.Size = new System.Drawing.Size(263, 129);
            this.chart1.TabIndex = 52;
            this.chart1.Text = "chart1";
            this.chart1.Visible = false;
            this.chart1.Click += new System.EventHandler(this.chart1_Click);
            this.chart1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chart1_MouseDown);
            // 
            // lblTipInfo
            // 
            this.lblTipInfo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTipInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lblTipInfo.Location = new System.Drawing.Point(8, 61);
            this.lblTipInfo.Name = "lblTipInfo";
            this.lblTipInfo.Size = new System.Drawing.Size(283, 30);
            this.lblTipInfo.TabIndex = 61;
            this.lblTipInfo.Text = "请按下答题器\"确认/提交\"键发送答案";
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // lblSubmitNo
            // 
            this.lblSubmitNo.AutoSize = true;
            this.lblSubmitNo.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSubmitNo.LinkArea = new System.Windows.Forms.LinkArea(4, 3);
            this.lblSubmitNo.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lblSubmitNo.Location = new System.Drawing.Point(83, 57);
            this.lblSubmitNo.Name = "lblSubmitNo";
            this.lblSubmitNo.Size = new System.Drawing.Size(90, 32);
            this.lblSubmitNo.TabIndex = 77;
            this.lblSubmitNo.TabStop = true;
            this.lblSubmitNo.Text = "fasdfasd";
            this.lblSubmitNo.UseCompatibleTextRendering = true;
            this.lblSubmitNo.Visible = false;
            // 
            // lblPre
            // 
            this.lblPre.AutoSize = true;
            this.lblPre.Enabled = false;
            this.lblPre.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lblPre.Location = new System.Drawing.Point(55, 140);
            this.lblPre.Name = "lblPre";
            this.lblPre.Size = new System.Drawing.Size(41, 12);
            this.lblPre.TabIndex = 79;
            this.lblPre.TabStop = true;
            this.lblPre.Text = "上一题";
            this.lblPre.Visible = false;
            this.lblPre.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblPre_LinkClicked);
            // 
            // lblNext
            // 
            this.lblNext.AutoSize = true;
            this.lblNext.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lblNext.Location = new System.Drawing.Point(168, 141);
            this.lblNext.Name = "lblNext";
            this.lblNext.Size = new System.Drawing.Size(41, 12);
            this.lblNext.TabIndex = 80;
            this.lblNext.TabStop = true;
            this.lblNext.Text = "下一题";
            this.lblNext.Visible = false;
            this.lblNext.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblNext_LinkClicked);
            // 
            // lblResult
            // 
            this.lblResult.AutoSize = true;
            this.lblResult.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lblResult.Location = new System.Drawing.Point(191, 79);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(53, 12);
            this.lblResult.TabIndex = 81;
            this.lblResult.TabStop = true;
            this.lblResult.Text = "结束答题";
            this.lblResult.Visible = false;
            this.lblResult.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblResult_LinkClicked);
            // 
            // lblSubmitSum
            // 
            this.lblSubmitSum.AutoSize = true;
            this.lblSubmitSum.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lblSubmitSum.Location = new System.Drawing.Point(12, 9);
            this.lblSubmitSum.Name = "lblSubmitSum";
            this.lblSubmitSum.Size = new System.Drawing.Size(41, 12);
            this.lblSubmitSum.TabIndex = 82;
            this.lblSubmitSum.TabStop = true;
            this.lblSubmitSum.Text = "上一题";
            this.lblSubmitSum.Visible = false;
            // 
            // lblSum
            // 
            this.lblSum.AutoSize = true;
            this.lblSum.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lblSum.Location = new System.Drawing.Point(72, 9);
            this.lblSum.Name = "lblSum";
            this.lblSum.Size = new System.Drawing.Size(41, 12);
            this.lblSum.TabIndex = 83;
            this.lblSum.TabStop = true;
            this.lblSum.Text = "上一题";
            this.lblSum.Visible = false;
            // 
            // lblIndex
            // 
            this.lblIndex.AutoSize = true;
            this.lblIndex.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblIndex.Location = new System.Drawing.Point(117, 135);
            this.lblIndex.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblIndex.Name = "lblIndex";
            this.lblIndex.Size = new System.Drawing.Size(44, 21);
            this.lblIndex.TabIndex = 84;
            this.lblIndex.Text = "1/10";
            this.lblIndex.Visible = false;
            this.lblIndex.Click += new System.EventHandler(this.lblIndex_Click);
            // 
            // linkDetail
            // 
            this.linkDetail.AutoSize = true;
            this.linkDetail.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkDetail.Location = new System.Drawing.Point(114, 162);
            this.linkDetail.Name = "linkDetail";
            this.linkDetail.Size = new System.Drawing.Size(53, 12);
            this.linkDetail.TabIndex = 85;
            this.linkDetail.TabStop = true;
            this.linkDetail.Text = "查看明细";
            this.linkDetail.Visible = false;
            this.linkDetail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkDetail_LinkClicked);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::banbantong.Properties.Resources.Clean_Master;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Location = new System.Drawing.Point(241, 143);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(26, 24);
            this.pictureBox1.TabIndex = 76;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // FrmChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(296, 180);
            this.Controls.Add(this.linkDetail);
            this.Controls.Add(this.lblIndex);
            this.Controls.Add(this.lblSum);
            this.Controls.Add(this.lblSubmitSum);
            this.Controls.Add(this.lblResult);
            this.Controls.Add(this.lblNext);
            this.Controls.Add(this.lblPre);
            this.Controls.Add(this.lblSubmitNo);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblTipInfo);
            this.Controls.Add(this.chart1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmChart";
            this.Opacity = 0.9D;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FrmChart";
            this.TransparencyKey = System.Drawing.Color.White;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmChart_FormClosing);
            this.Load += new System.EventHandler(this.FrmChart_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmChart_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
