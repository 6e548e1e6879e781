/*
 * Shows the exercises of one resource as a scrolling list of ExamView controls and runs a single
 * answer-card collection round at a time. Load initialises the card device and records whether one
 * was found; Shown loads the configured class's students, builds one view per exercise and deletes
 * any stored answers for each. Start tells TeachTest to begin and starts a BackgroundWorker loop
 * that refreshes the answered and unanswered counts about every 100 ms while IsStart stays true.
 * Stop ends the test, fills the view's chart from stored results and sends teacher, class, course
 * and per-student answers to the submit URL as one GET query string.
 */
using AnswerCard.DAL;
using banbantong.DAL;
using banbantong.kthd;
using banbantong.Settings;
using banbantong.tool;
using banbantong.Utils;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace banbantong.ViewForms_2
{
    public class FrmXTList : ParentForm
    {
        /// <summary>
        /// Must be set before the form is shown, because the Shown handler reads resInfo.fileKey to
        /// fetch the exercise list.
        /// </summary>
        private ResInfo _resInfo;
        public ResInfo resInfo
        {
            get { return _resInfo; }
            set { this._resInfo = value; }
        }

        /// <summary>
        /// Form-wide flag shared by every ExamView: true from a successful start until any
        /// StopClick. StartClick refuses a second start while it is true, and RunWorkerCompleted
        /// re-queues the worker only while it is true.
        /// </summary>
        private bool IsStart = false;

        /// <summary>
        /// Set only by the PageForms constructor; Set_Button and the Shown handler dereference it.
        /// </summary>
        private PageForms frmPageForm;

        private int _windowState = 1;

        private FlowLayoutPanel flowLayoutPanel1;

        public BackgroundWorker backgroundWorker1;

        public Label lblDeviceStatus;

        private Label lblClassInfo;

        private LinkLabel linkClassSet;

        private Panel panel1;

        private Panel panel2;

        /// <summary>
        /// Set by the Load handler from device detection; StartClick will not begin a test unless
        /// it is true.
        /// </summary>
        private bool _devConn = false;

        private List<Student> stuList = new List<Student>();

        private IContainer components = null;

        public FrmXTList(PageForms pForm) : base()
        {
            this.InitializeComponent();
            this.frmPageForm = pForm;

        }

        public FrmXTList() : base()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Keeps both button groups in step: video recording is turned on, while zoom, class exam,
        /// refresh and paging are turned off.
        /// </summary>
        public override void Set_Button()
        {
            this.frmPageForm.buttonGroup1.VideoRecord = true;
            this.frmPageForm.buttonGroup2.VideoRecord = true;
            this.frmPageForm.buttonGroup1.Magnify = false;
            this.frmPageForm.buttonGroup2.Magnify = false;
            this.frmPageForm.buttonGroup1.Shrink = false;
            this.frmPageForm.buttonGroup2.Shrink = false;
            this.frmPageForm.buttonGroup1.ClassExam = false;
            this.frmPageForm.buttonGroup2.ClassExam = false;
            this.frmPageForm.buttonGroup1.Refresh = false;
            this.frmPageForm.buttonGroup2.Refresh = false;
            this.frmPageForm.buttonGroup1.PrePage = false;
            this.frmPageForm.buttonGroup2.PrePage = false;
            this.frmPageForm.buttonGroup1.NexPage = false;
            this.frmPageForm.buttonGroup2.NexPage = false;
        }

        public int windowState
        {
            get
            {
                return _windowState;
            }
            set
            {
                this._windowState = value;
            }
        }

        /// <summary>
        /// Only a true state has an effect, which is to bring this form forward; false is ignored.
        /// </summary>
        public override void Set_ControlState(bool boolState)
        {
            if (boolState)
            {
                this.Activate();
            }
        }

        private void FrmXTList_Shown(object sender, EventArgs e)
        {
            // The student list is reloaded before the class check, so Get_Student is called even
            // when classId is empty, and every view's studentSum below comes from this list.
            PublicClass.StudentList = PublicClass.Get_Student(bbtConfig.classId);
            if (string.IsNullOrEmpty(bbtConfig.classId))
            {
                this.lblClassInfo.Text = "未设置班级";
                this.linkClassSet.Text = "设置班级";
            }
            else
            {
                this.lblClassInfo.Text = bbtConfig.className;
                this.linkClassSet.Text = "切换班级";
            }
            // Each element of the returned array is one exercise object; the loop below casts
            // every element to JObject.
            JArray ja=KthdPublic.getExamList(resInfo.fileKey);
            int index = 0;
            
            foreach (JObject obj in ja)
            {
                index += 1;
                ExamView ev = new ExamView();
                ev.rightValue = obj["exerAnswer"].ToString();
                ev.rightValueVisible = false;
                // Each view is 40 pixels narrower than the panel, so on any panel wider than 80
                // pixels two views cannot fit side by side and the flow layout stacks them one per
                // row.
                ev.Width = this.flowLayoutPanel1.Width-40;
                ev.examContent = getContent(index,obj);
                // The exercise JSON travels with the view; every click handler reads exerId from
                // it, and StopClick also reads examId.
                ev.Tag = obj;
                ev.StartClick += new ExamView.StartEventHandler(StartClick);
                ev.StopClick += new ExamView.StopEventHandler(StopClick);
                
                ev.StuNumClick += new ExamView.StuNumEventHandler(StuNumClick);
                ev.YdrsClick += new ExamView.YdrsEventHandler(YdrsClick);
                ev.WdrsClick += new ExamView.WdrsEventHandler(WdrsClick);
                ev.MouseDown += new ExamView.ChartMouseDownEventHandler(ChartMouseDown);
                ev.studentSum = PublicClass.StudentList.Count;
                this.flowLayoutPanel1.Controls.Add(ev);
                
                //清空历史答题情况
                CardInfoDAL.Delete(obj["exerId"].ToString());
                // Both stored answers and stored results are removed for each exercise, so counts
                // and charts start from zero every time the form is shown.
                CardInfoDAL.Delete_Result(obj["exerId"].ToString());
            }
            this.frmPageForm.Activate();
        }

        /// <summary>
        /// Opens the student list only when the click lands on a bar; clicks on the axes or on
        /// empty chart space do nothing.
        /// </summary>
        private void ChartMouseDown(object sender, MouseEventArgs e)
        {
            ExamView exam = sender as ExamView;
            HitTestResult result = exam.chart.HitTest(e.X, e.Y);
            if (result.ChartElementType == ChartElementType.DataPoint)
            {
                JObject obj = exam.Tag as JObject;
                FormStudentList formStuLst = new FormStudentList();
                formStuLst.flag = "value";
                formStuLst.exerId = obj["exerId"].ToString();
                // The bar's axis label is the option value that loadChart plotted as the X value,
                // and it is passed with flag "value" as the filter for the student list.
                formStuLst.qValue = ((DataPoint)result.Object).AxisLabel;
                formStuLst.studentList = PublicClass.StudentList;
                formStuLst.ShowDialog();
            }
        }

        /// <summary>
        /// Builds the HTML for one view: a numbered question line, then one line per option. For
        /// example, index 2 with options A and B gives "2.&amp;nbsp;&amp;nbsp;" plus the question
        /// text, then "A. " and "B. " lines with their values.
        /// </summary>
        private string getContent(int index,JObject obj)
        {
            StringBuilder sb = new StringBuilder();
            string exerType = obj["exerType"].ToString();
            sb.Append("<font size='5' font-family='微软雅黑'>" + index + ".&nbsp;&nbsp;" + obj["exerContent"].ToString()+"</font></br>");
            JArray optList =(JArray)obj["optionList"];
            foreach (JObject opt in optList)
            {
                // For exerType "3" the option letters are replaced by marks: option A (compared
                // case-insensitively) gets √, and every other option gets ×.
                if ("3".Equals(exerType))
                {
                    if ("A".Equals(opt["optionName"].ToString().ToUpper()))
                    {
                        sb.Append("<font size='4'  font-family='微软雅黑'>&nbsp;√. " + opt["optionValue"].ToString()+"</font></br>");
                    }
                    else
                    {
                        sb.Append("<font size='4'  font-family='微软雅黑'>&nbsp;×. " + opt["optionValue"].ToString() + "</font></br>");
                    }
                }
                else
                {
                    sb.Append("<font size='4'  font-family='微软雅黑'>&nbsp;" + opt["optionName"].ToString() + ". " + opt["optionValue"].ToString()+ "</font></br>");
                }
            }
            return sb.ToString();
        }

        public bool devConn
        {
            get
            {
                return _devConn;
            }
            set
            {
                this._devConn = value;
            }
        }

        /// <summary>
        /// Checks run in order: a round already running, then device connection, then a non-zero
        /// student count. Only when all three pass are the flags set and the worker started.
        /// </summary>
        private void StartClick(object sender, EventArgs e)
        {
            if (this.IsStart)
            {
                FrmOkTip ok = new FrmOkTip();
                ok.label1.Text = "答题正在进行，请结束答题后再试";
                ok.Show();
            }
            else {
                ExamView exam = sender as ExamView;
                // The chart is hidden before the device and student checks, so it stays hidden
                // even when the start is refused.
                exam.chartVisible = false;
                if (this.devConn)
                {
                    if (exam.studentSum > 0)
                    {
                        this.IsStart = true;
                        exam.isStarted = true;
                        JObject obj = exam.Tag as JObject;
                        // KthdPublic.examId becomes the key that loadChart and StopClick use to
                        // read stored answers, so it must name the exercise currently running.
                        KthdPublic.examId = obj["exerId"].ToString();
                        TeachTest.StartTest(obj["exerId"].ToString());
                    }
                    else
                    {
                        FrmOkTip ok = new FrmOkTip();
                        ok.label1.Text = "未设置班级或当前班级没有学生信息";
                        ok.Show();
                        return;
                    }
                    
                }
                else
                {
                    FrmOkTip ok = new FrmOkTip();
                    ok.label1.Text = "设备未连接!";
                    ok.Show();
                    return;
                }
                // The view is passed as the worker argument, and DoWork hands it back as e.Result
                // so RunWorkerCompleted knows which view to update.
                this.backgroundWorker1.RunWorkerAsync(exam);
            }
            

        }


        /// <summary>
        /// StuNumClick, YdrsClick and WdrsClick differ only in the flag they pass ("all", "ydrs",
        /// "wdrs"). Each opens a modal student list for this view's exercise.
        /// </summary>
        private void StuNumClick(object sender, EventArgs e)
        {
            FormStudentList formStuLst = new FormStudentList();
            ExamView exam = sender as ExamView;
            JObject obj = exam.Tag as JObject;
            formStuLst.exerId = obj["exerId"].ToString();
            formStuLst.flag = "all";
            formStuLst.studentList = PublicClass.StudentList;
            formStuLst.ShowDialog();
        }

        private void YdrsClick(object sender, EventArgs e)
        {
            FormStudentList formStuLst = new FormStudentList();
            ExamView exam = sender as ExamView;
            JObject obj = exam.Tag as JObject;
            formStuLst.exerId = obj["exerId"].ToString();
            formStuLst.flag = "ydrs";
            formStuLst.studentList = PublicClass.StudentList;
            formStuLst.ShowDialog();
        }

        private void WdrsClick(object sender, EventArgs e)
        {
            FormStudentList formStuLst = new FormStudentList();
            ExamView exam = sender as ExamView;
            JObject obj = exam.Tag as JObject;
            formStuLst.exerId = obj["exerId"].ToString();
            formStuLst.flag = "wdrs";
            formStuLst.studentList = PublicClass.StudentList;
            formStuLst.ShowDialog();
        }

        


        /// <summary>
        /// Everything sits in a try with an empty catch, so any exception, such as a missing JSON
        /// key or a failed request, ends the handler silently and skips the remaining steps.
        /// </summary>
        private void StopClick(object sender, EventArgs e)
        {
            try {
            // Clearing IsStart first is what ends the polling loop: the next RunWorkerCompleted
            // sees false and does not queue another run.
            this.IsStart = false;
            ExamView exam = sender as ExamView;
            exam.isStoped = true;
            // StopTest is given the class id, while StartTest was given the exercise id.
            TeachTest.StopTest(bbtConfig.classId);
            exam.chartVisible = true;
            // The chart is filled from stored results before the submission is built, so it shows
            // even if the request later fails.
            this.loadChart(exam.chart);
            this.backgroundWorker1.CancelAsync();
            this.backgroundWorker1.Dispose();
            JObject obj = exam.Tag as JObject;

            //提交信息到监测中心
            StringBuilder reqSb = new StringBuilder();
            // examId comes from the exercise JSON's examId field, which is separate from the
            // exerId used everywhere else here.
            reqSb.Append("examId=" + obj["examId"].ToString());
            reqSb.Append("&endTime=" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            reqSb.Append("&teacherId=" + LoginInfo.userInfo["userId"].ToString());
            reqSb.Append("&teacherAccount=" + LoginInfo.userInfo["userAccount"].ToString());
            reqSb.Append("&teacherName=" + HttpUtility.UrlEncode(LoginInfo.userInfo["userName"].ToString(), Encoding.UTF8));
            reqSb.Append("&custId=" + LoginInfo.userInfo["custId"].ToString());
            reqSb.Append("&custName=" + HttpUtility.UrlEncode(LoginInfo.userInfo["custName"].ToString(), Encoding.UTF8));
            // Class fields are added only for the entry whose ClassId matches bbtConfig.classId.
            // If nothing matches, the query is sent without any class fields.
            for (int i=0; i<LoginInfo.classList.Count; i++)
            {
                JObject cInfo = JObject.Parse(LoginInfo.classList[i].ToString());
                if (cInfo["ClassId"].ToString().Equals(bbtConfig.classId))
                {
                    reqSb.Append("&classId=" + cInfo["ClassId"].ToString());
                    reqSb.Append("&classCode=" + cInfo["ClassCircleId"].ToString());
                    reqSb.Append("&className=" + HttpUtility.UrlEncode(cInfo["ClassName"].ToString(), Encoding.UTF8));
                    reqSb.Append("&gradeCode=" + cInfo["GradeId"].ToString());
                    reqSb.Append("&gradeName=" + HttpUtility.UrlEncode(cInfo["GradeName"].ToString(), Encoding.UTF8));
                }
            }
            
            reqSb.Append("&courseListId="+LoginInfo.CourseInfo["articleId"].ToString());
            reqSb.Append("&courseListName="+ HttpUtility.UrlEncode(LoginInfo.CourseInfo["articleName"].ToString(), Encoding.UTF8));
            reqSb.Append("&courseId=" + LoginInfo.CourseInfo["courseId"].ToString());
            reqSb.Append("&courseName=" + HttpUtility.UrlEncode(LoginInfo.CourseInfo["courseName"].ToString(), Encoding.UTF8));
            // studentNum is always sent as 1, whatever the class size.
            reqSb.Append("&studentNum=1");
            
            JArray jArray = new JArray();
            List<Student> lstStu= PublicClass.Get_Student(bbtConfig.classId);
            // Each stored card answer becomes one jsonInfo entry, with q1 sent as the answer and
            // the current time as the answer time.
            List<CardInfo> valueList = CardInfoDAL.getValueList(KthdPublic.examId);
            foreach (CardInfo obj1 in valueList)
            {
                Student stu = this.getStudent(lstStu, obj1.cardId);
                // getStudent returns an empty Student for an unknown card, so cards that do not
                // belong to the current class are skipped by this check.
                if (!string.IsNullOrEmpty(stu.studengId))
                {
                    JObject stuObj = new JObject(
                            new JProperty("studentId", stu.studengId),
                            new JProperty("studentName", HttpUtility.UrlEncode(stu.studentName, Encoding.UTF8)),
                            new JProperty("exerId", KthdPublic.examId),
                            new JProperty("answer", obj1.q1),
                            new JProperty("answerTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"))
                        );
                    jArray.Add(stuObj);
                }
            }
            string jsonInfo = jArray.ToString();
            reqSb.Append("&jsonInfo=" + jsonInfo);
            
            ServerHelper sevHelper = new ServerHelper();
            // The whole payload goes as a single GET URL built from ServerConfig.KTHD_SUBMIT_URL
            // plus the query string.
            string result = sevHelper.Submit_Data_Get(ServerConfig.KTHD_SUBMIT_URL + "?"+reqSb.ToString());
        }
        catch(Exception)
            {
        }
    }

        /// <summary>
        /// Scans the whole list without stopping at the first match, so if two students share a
        /// cardId the last one wins. With no match, a new empty Student is returned.
        /// </summary>
        private Student getStudent(List<Student> stuList, string cardId)
        {
            Student stu = new Student();
            foreach (Student stu1 in stuList)
            {
                if (stu1.cardId.Equals(cardId))
                {
                    stu = stu1;
                }
            }
            return stu;
        }

        /// <summary>
        /// The worker only waits 100 ms and passes the view through; the counting happens in
        /// RunWorkerCompleted on the UI thread.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = e.Argument;
            Thread.Sleep(100);
        }

        /// <summary>
        /// Answered is CardInfoDAL.getQTotal() and unanswered is studentSum minus that. For
        /// example, 40 students with 12 answered gives wdrs 28. The worker then restarts itself
        /// while IsStart holds, which gives a poll about every 100 ms.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            //更新统计信息
            
            int qTotal = CardInfoDAL.getQTotal();
            ExamView ev = e.Result as ExamView;

            
            ev.ydrs = qTotal;
            ev.wdrs = ev.studentSum - ev.ydrs;
            if (IsStart)
            {
                this.backgroundWorker1.RunWorkerAsync(ev);
            }

        }

        private void getTotal()
        {

        }

        /// <summary>
        /// Runs the class settings dialog modally, then reloads the students. Every view is reset
        /// to zero answered and the full class unanswered, and the footer labels are updated the
        /// same way as in Shown.
        /// </summary>
        private void linkClassSet_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FrmSetting formSetting = new FrmSetting("class");
            formSetting.ShowDialog();
            PublicClass.StudentList = PublicClass.Get_Student(bbtConfig.classId);
            foreach (Control ctl in this.flowLayoutPanel1.Controls)
            {
                // An exact type comparison, so only plain ExamView controls are reset, not
                // subclasses of it.
                if (ctl.GetType() == typeof(ExamView))
                {
                    ExamView exam = ctl as ExamView;
                    exam.studentSum = PublicClass.StudentList.Count;
                    exam.ydrs = 0;
                    exam.wdrs = PublicClass.StudentList.Count;
                }
            }
            if (string.IsNullOrEmpty(bbtConfig.classId))
            {
                this.lblClassInfo.Text = "未设置班级";
                this.linkClassSet.Text = "设置班级";
            }
            else
            {
                this.lblClassInfo.Text = bbtConfig.className;
                this.linkClassSet.Text = "切换班级";
            }
        }

        /// <summary>
        /// Rebuilds the first series from stored results for KthdPublic.examId, plotting only rows
        /// whose qNo is "1", with the option value on X and its count on Y.
        /// </summary>
        private void loadChart(Chart chart)
        {
            chart.Series[0].Points.Clear();

            List<QResult> lst = CardInfoDAL.getResult(KthdPublic.examId);
            foreach (QResult result in lst)
            {
                if (result.qNo.ToString() == "1")
                {
                    chart.Series[0].Points.AddXY(result.qValue, new object[] { result.qTotal });
                }
            }
            int i = 0;
            foreach (DataPoint dp in chart.Series[0].Points)
            {
                // i is incremented before use, so the first point takes arr_FCColors[1] and index
                // 0 is never used.
                i += 1;
                dp.Color = System.Drawing.ColorTranslator.FromHtml("#" + ColorHelper.arr_FCColors[i]);
            }
            int aIndex = 0;
            // The X axis with its option labels stays visible on white grid lines, while the Y
            // axis is hidden.
            chart.ChartAreas[0].AxisX.Enabled = AxisEnabled.True;
            chart.ChartAreas[aIndex].AxisX.MajorGrid.LineColor = Color.White;
            chart.ChartAreas[aIndex].AxisX.MajorGrid.Interval = 50;

            chart.ChartAreas[aIndex].AxisX.MinorGrid.LineColor = Color.White;
            chart.ChartAreas[aIndex].AxisX.MinorGrid.Interval = 50;

            chart.ChartAreas[aIndex].AxisY.Enabled = AxisEnabled.False;
            chart.ChartAreas[aIndex].AxisY.MajorGrid.Interval = 50;
            chart.ChartAreas[aIndex].AxisY.MinorGrid.Interval = 50;
        }

        private void FrmXTList_Load(object sender, EventArgs e)
        {
            KthdPublic.InitCardDevice();
            // A deviceType of "none" after InitCardDevice means no device was detected. In that
            // case devConn stays false and StartClick will refuse to begin.
            if (KthdPublic.deviceType.Equals("none"))
            {
                this.lblDeviceStatus.Text = "未检测到设备，请重新插入";
                this.lblDeviceStatus.ForeColor = Color.Red;
                this.devConn = false;
            }
            else
            {
                this.devConn = true;
                this.lblDeviceStatus.Text = "设备连接正常";
                this.lblDeviceStatus.ForeColor = System.Drawing.Color.FromArgb(79, 187, 255);
            }
        }

        /// <summary>
        /// Disposes the designer container when disposing, then defers to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docks the exercise list to fill the form, with a 1-pixel divider and a 38-pixel footer
        /// at the bottom. It also wires Load and Shown, so device detection in Load runs before the
        /// views are built in Shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.linkClassSet = new System.Windows.Forms.LinkLabel();
            this.lblClassInfo = new System.Windows.Forms.Label();
            this.lblDeviceStatus = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(959, 492);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.linkClassSet);
            this.panel1.Controls.Add(this.lblClassInfo);
            this.panel1.Controls.Add(this.lblDeviceStatus);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 492);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(959, 38);
            this.panel1.TabIndex = 0;
            // 
            // linkClassSet
            // 
            this.linkClassSet.AutoSize = true;
            this.linkClassSet.LinkColor = System.Drawing.SystemColors.MenuHighlight;
            this.linkClassSet.Location = new System.Drawing.Point(179, 14);
            this.linkClassSet.Name = "linkClassSet";
            this.linkClassSet.Size = new System.Drawing.Size(53, 12);
            this.linkClassSet.TabIndex = 35;
            this.linkClassSet.TabStop = true;
            this.linkClassSet.Text = "切换班级";
            this.linkClassSet.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkClassSet_LinkClicked);
            // 
            // lblClassInfo
            // 
            this.lblClassInfo.AutoSize = true;
            this.lblClassInfo.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblClassInfo.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblClassInfo.Location = new System.Drawing.Point(35, 10);
            this.lblClassInfo.Name = "lblClassInfo";
            this.lblClassInfo.Size = new System.Drawing.Size(88, 16);
            this.lblClassInfo.TabIndex = 34;
            this.lblClassInfo.Text = "一年级一班";
            // 
            // lblDeviceStatus
            // 
            this.lblDeviceStatus.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblDeviceStatus.AutoSize = true;
            this.lblDeviceStatus.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDeviceStatus.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblDeviceStatus.Location = new System.Drawing.Point(412, 10);
            this.lblDeviceStatus.Name = "lblDeviceStatus";
            this.lblDeviceStatus.Size = new System.Drawing.Size(93, 16);
            this.lblDeviceStatus.TabIndex = 18;
            this.lblDeviceStatus.Text = "设备未连接";
            this.lblDeviceStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.DarkGray;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 491);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(959, 1);
            this.panel2.TabIndex = 75;
            // 
            // FrmXTList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(959, 530);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.panel1);
            this.Name = "FrmXTList";
            this.Text = "FrmXTList";
            this.Load += new System.EventHandler(this.FrmXTList_Load);
            this.Shown += new System.EventHandler(this.FrmXTList_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
