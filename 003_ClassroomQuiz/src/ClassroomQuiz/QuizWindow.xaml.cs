/*
 * A WPF user control that runs an in-class answer-card quiz. It checks for a card device, lets the
 * teacher pick a duration in minutes and a question type, and starts a test through TeachTest. It
 * then polls answer counts until the countdown or the Stop button ends the quiz. The quizStart
 * string decides which of four grids is visible, and IsStart both blocks a second Begin and keeps
 * the polling loop going. At the end, the roster is split by card id into answered and unanswered
 * students, copied into ShowExamModel, charted, and submitted on a background worker; past quizzes
 * can be reopened from the history list and charted again.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;
using banbantong;
using banbantong.Settings;
using ErrorLog;
using banbantong.kthd;
using ClassroomQuiz.Command;

namespace ClassroomQuiz
{

    /// <summary>
    /// QuizWindow.xaml 的交互逻辑
    /// </summary>
    public partial class QuizWindow : UserControl
    {
        /// <summary>
        /// Ticks once a second while a quiz runs. A new timer is created on each Begin and is
        /// stopped by btnStop_Click or when the countdown handler returns false.
        /// </summary>
        private DispatcherTimer timer;
        /// <summary>
        /// Countdown for the running quiz. Its ProcessCountDown method is attached to CountDown on
        /// each Begin.
        /// </summary>
        private ProcessCount processCount;

        /// <summary>
        /// True between a successful Begin and Stop. It blocks a second Begin, and
        /// testWorker_RunWorkerCompleted checks it to decide whether to poll again.
        /// </summary>
        public bool IsStart 
        { 
            get { return _IsStart; } 
            set { _IsStart = value; }
        }
        private bool _IsStart = false;

        /// <summary>
        /// The setter switches grid visibility: "" shows the load grid, "begin" the quiz grid,
        /// "end" the result grid and "no" the device error grid. Any other value is stored but
        /// leaves visibility unchanged.
        /// </summary>
        public String quizStart
        {
            get { return _quizStart; }
            set 
            { 
                _quizStart = value;
                // Dispatcher.Invoke runs the switch on the UI thread and waits for it, so the
                // property can be set from a worker thread.
                this.Dispatcher.Invoke(new Action(() =>
                {
                    if (_quizStart == "")
                    {
                        loadGrid.Visibility = System.Windows.Visibility.Visible;
                        beginGrid.Visibility = System.Windows.Visibility.Hidden;
                        endGrid.Visibility = System.Windows.Visibility.Hidden;
                        errorGrid.Visibility = System.Windows.Visibility.Hidden;
                    }
                    else if (_quizStart =="begin")
                    {
                        loadGrid.Visibility = System.Windows.Visibility.Hidden;
                        beginGrid.Visibility = System.Windows.Visibility.Visible;
                        endGrid.Visibility = System.Windows.Visibility.Hidden;
                        errorGrid.Visibility = System.Windows.Visibility.Hidden;
                    }
                    else if (_quizStart == "end")
                    {
                        loadGrid.Visibility = System.Windows.Visibility.Hidden;
                        beginGrid.Visibility = System.Windows.Visibility.Hidden;
                        endGrid.Visibility = System.Windows.Visibility.Visible;
                        errorGrid.Visibility = System.Windows.Visibility.Hidden;
                    }
                    else if (_quizStart == "no")
                    {
                        loadGrid.Visibility = System.Windows.Visibility.Hidden;
                        beginGrid.Visibility = System.Windows.Visibility.Hidden;
                        endGrid.Visibility = System.Windows.Visibility.Hidden;
                        errorGrid.Visibility = System.Windows.Visibility.Visible;
                    }
                }));
            }
        }

        private String _quizStart = "";
         
        /// <summary>
        /// Set by each device check: true when KthdPublic.deviceType is not "none", false
        /// otherwise.
        /// </summary>
        public bool devConn
        {
            get { return _devConn; }
            set { _devConn = value; }
        }
        private bool _devConn = false;

        private Chart chart;
        private List<ExamMainModel> LVDatas = new List<ExamMainModel>();
        private System.ComponentModel.BackgroundWorker testWorker;
        /// <summary>
        /// Replaced by CommonClass.Get_ExamMain on a background worker at load. Each submitted quiz
        /// is added at index 0, so the newest entry comes first.
        /// </summary>
        private List<ExamMainModel> historyList = new List<ExamMainModel>();
        /// <summary>
        /// Describes the current quiz for submission. Course and user fields are filled once in the
        /// constructor, examId, startTime and examType on Begin, and endTime on Stop.
        /// </summary>
        public ExamMainModel examModel = new ExamMainModel();

        #region 倒计时

        /// <summary>
        /// A handler returns false when the countdown should end, and timer_Tick then stops the
        /// timer.
        /// </summary>
        public delegate bool CountDownHandler();
        CountDownHandler h = null;
        /// <summary>
        /// Custom accessors keep every subscriber in the single multicast delegate h.
        /// </summary>
        public event CountDownHandler CountDown
        {
            add { h = (CountDownHandler)Delegate.Combine(h, value); }
            remove { h = (CountDownHandler)Delegate.Remove(h, value); }
        }

        /// <summary>
        /// Returns false when no handler is attached. With several handlers, all of them run and
        /// only the last one's result is returned.
        /// </summary>
        public bool OnCountDown()
        {
            if (h != null)
                return h();
            else
                return false;
        }
        #endregion 

        /// <summary>
        /// Builds a WinForms chart hosted in mapContainer, prepares the local answer-card tables in
        /// the application base directory, and fills examModel. LoginInfo.CourseInfo must already
        /// hold articleId, articleName, courseId and courseName.
        /// </summary>
        public QuizWindow()
        {
            InitializeComponent();
            // The chart is a Windows Forms control, so it enters the WPF tree through the
            // mapContainer host at the end of this region.
            chart = new Chart();

            #region 图形控件
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.chart.BackColor = System.Drawing.Color.Transparent;
            chartArea1.Name = "ChartArea1";
            this.chart.ChartAreas.Add(chartArea1);
            this.chart.Cursor = System.Windows.Forms.Cursors.Hand;
            legend1.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Bottom;
            legend1.Enabled = false;
            legend1.Name = "Legend1";
            this.chart.Legends.Add(legend1);
            this.chart.Name = "chart1";
            this.chart.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.Bright;
            series1.ChartArea = "ChartArea1";
            series1.IsValueShownAsLabel = true;
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            this.chart.Series.Add(series1);
            this.chart.Size = new System.Drawing.Size(307, 159);
            this.chart.TabIndex = 69;
            this.chart.Text = "chart1";
            this.chart.Visible = false;
            // Clicking a bar opens the student list filtered by that bar's label.
            this.chart.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chart1_MouseDown);

            this.mapContainer.Child = this.chart;
            #endregion

            // Both data-access classes read their database from the executable's folder, so the
            // paths must be set before InitTable and InitResultTable run.
            AnswerCard.DAL.CardInfoDAL.dbPath = System.AppDomain.CurrentDomain.BaseDirectory;
            AnswerCard.DAL.CourseInfoDAL.dbPath = System.AppDomain.CurrentDomain.BaseDirectory;


            AnswerCard.DAL.CardInfoDAL.InitTable();

            AnswerCard.DAL.CardInfoDAL.InitResultTable();

            // Class id and name are copied from the settings into KthdPublic and then into
            // examModel.
            KthdPublic.classId = banbantong.Settings.bbtConfig.classId;
            KthdPublic.className = banbantong.Settings.bbtConfig.className;


            examModel.articleId = LoginInfo.CourseInfo["articleId"].ToString();
            examModel.articleName = LoginInfo.CourseInfo["articleName"].ToString();
            examModel.classId = KthdPublic.classId;
            examModel.className = KthdPublic.className;
            examModel.courseId = LoginInfo.CourseInfo["courseId"].ToString();
            examModel.courseName = LoginInfo.CourseInfo["courseName"].ToString();
            // examFrom and examName are fixed for every quiz started from this window.
            examModel.examFrom = "2";
            examModel.examName = "课堂测验";
            examModel.userAccount = LoginInfo.UserId;
            examModel.userName = LoginInfo.UserName;
        }

        private void chart1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // HitTest maps the clicked pixel to a chart element. Only a data point opens the list;
            // clicks on an axis or empty space do nothing.
            HitTestResult result = chart.HitTest(e.X, e.Y);
            if (result.ChartElementType == ChartElementType.DataPoint)
            {
                var DataPointIndex = (DataPoint)result.Object;
                // The bar's X label, which is the answer value added by loadChart or loadChart_2,
                // becomes the list filter.
                String sValue = DataPointIndex.AxisLabel;
                FormStudentList formstudentlist = new FormStudentList(sValue);
                formstudentlist.ShowDialog();
            }
        }

        /// <summary>
        /// Loads the class roster. With no students it only shows a message and skips device
        /// detection and the history query.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {

            CommonClass.StudentList = CommonClass.Get_Student(examModel.classId);
            if (CommonClass.StudentList == null || CommonClass.StudentList.Count <= 0)
            {
                MsgBoxEx msgboxex = new MsgBoxEx(2,"班级中没有查询到学生，请重试!");
                msgboxex.Show();
            }
            else
            {
                lblPelcount.Text = "共" + CommonClass.StudentList.Count + "人";

                // InitCardDevice sets deviceType. The value "none" means no device was found and
                // switches the control to the error grid.
                KthdPublic.InitCardDevice();
                if (KthdPublic.deviceType.Equals("none"))
                {
                    errorGrid.Visibility = System.Windows.Visibility.Visible;
                    loadGrid.Visibility = System.Windows.Visibility.Hidden;
                    devConn = false;//未连接设备
                    quizStart = "no";
                }
                else
                {
                    devConn = true;
                    // "" shows the load grid, where the teacher sets the duration.
                    quizStart = "";
                }

                IsStart = false;
                // History is fetched off the UI thread. The worker has no completion handler, so
                // historyList is simply replaced whenever the query returns.
                BackgroundWorker QuizWorker = new BackgroundWorker();
                QuizWorker.WorkerSupportsCancellation = true;
                QuizWorker.DoWork += QuizWorker_DoWork;
                QuizWorker.RunWorkerAsync();
            }
        }

        void QuizWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            Get_HistoryQuiz();
        }

        private void Get_HistoryQuiz()
        {
            historyList = CommonClass.Get_ExamMain(examModel);
            
        }

        /// <summary>
        /// Adds one minute; an empty box becomes "1". Text that is not a number makes
        /// Convert.ToInt32 throw a FormatException.
        /// </summary>
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            if (txtLongTime.Text.ToString().Trim() != "")
                txtLongTime.Text =( Convert.ToInt32(txtLongTime.Text.ToString().Trim()) + 1).ToString();
            else
                txtLongTime.Text = "1";
    
        }

        /// <summary>
        /// Subtracts one minute without going below 1: "3" gives "2", while "1" or an empty box
        /// gives "1".
        /// </summary>
        private void btnLower_Click(object sender, RoutedEventArgs e)
        {
            if (txtLongTime.Text.ToString().Trim() != "" && Convert.ToInt32(txtLongTime.Text.ToString().Trim()) > 1 )
                txtLongTime.Text = (Convert.ToInt32(txtLongTime.Text.ToString().Trim()) - 1).ToString();
            else
                txtLongTime.Text = "1";
 
        }

        /// <summary>
        /// Rechecks the device, validates the duration, resets the per-quiz student lists and
        /// creates a fresh examId. It then starts the polling worker, the one-second timer and the
        /// device test, and sets IsStart last.
        /// </summary>
        private void btnBegin_Click(object sender, RoutedEventArgs e)
        {
            if (IsStart)
            {
                MsgBoxEx msgboxex = new MsgBoxEx(2,"答题正在进行，请结束答题后再试");
                msgboxex.Show();
                return;
            }
            else
            {

                
                    KthdPublic.InitCardDevice();
                    if (KthdPublic.deviceType.Equals("none"))
                    {
                        errorGrid.Visibility = System.Windows.Visibility.Visible;
                        loadGrid.Visibility = System.Windows.Visibility.Hidden;
                        devConn = false;//未连接设备
                        quizStart = "no";
                    }
                    else
                    {
                        devConn = true;
                        if (devConn)
                        {
                            int ass;
                            // ass holds the minutes. Text that is not an integer returns here,
                            // before any shared list or id is changed.
                            if (!int.TryParse(txtLongTime.Text.ToString(), out ass))
                            {
                                MsgBoxEx msgboxexTime = new MsgBoxEx(2,"请输入正确的答题时长!");
                                msgboxexTime.Show();
                                return;
                            }

                            // The roster is reloaded so the counts match the class as it is when
                            // the quiz starts.
                            CommonClass.StudentList = CommonClass.Get_Student(examModel.classId);
                            CommonClass.QuizStudent.Clear();
                            CommonClass.NoStudentList.Clear();
                            // The examId is a GUID with its dashes removed (32 hex characters). It
                            // keys the answer records later read by getTmpValueList and getResult.
                            KthdPublic.examId = System.Guid.NewGuid().ToString().Replace("-", "");
                            // The polling loop works like this: each run sleeps, and the
                            // completion handler refreshes the counts and starts the worker again
                            // while IsStart is true.
                            testWorker = new BackgroundWorker();
                            testWorker.WorkerSupportsCancellation = true;
                            testWorker.DoWork += new DoWorkEventHandler(testWorker_DoWork);
                            testWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(testWorker_RunWorkerCompleted);
                            testWorker.RunWorkerAsync();
                            timer = new DispatcherTimer();
                            timer.Interval = new TimeSpan(0, 0, 0, 1, 0);
                            timer.Tick += new EventHandler(timer_Tick);
                            // Hours and seconds are fixed at zero, so only the minutes from the
                            // text box count.
                            int apm = Convert.ToInt32("0");
                            int asss = Convert.ToInt32("0");
                            // The duration is converted to seconds. Example: "2" minutes gives
                            // 0*3600 + 2*60 + 0 = 120. Non-numeric text in txtLongTime is rejected
                            // before the worker starts.
                            processCount = new ProcessCount((apm * 3600) + (ass * 60) + asss);
                            CountDown += new QuizWindow.CountDownHandler(processCount.ProcessCountDown);
                            timer.Start();

                            // The question type is the radio index plus one: rdoButton gives 1,
                            // rdoButton_1 gives 2 and any other choice gives 3.
                            TeachTest.StartTest(KthdPublic.examId, int.Parse(Get_examType()) + 1);
                            IsStart = true;
                            quizStart = "begin";
                            examModel.examId = KthdPublic.examId;
                            // startTime is read from KthdPublic after StartTest has run.
                            examModel.startTime = KthdPublic.startTime;

                            examModel.examType = Get_examType();
                        }
                        else
                        {
                            MsgBoxEx msgboxex = new MsgBoxEx(2,"设备未连接!");
                            msgboxex.Show();
                            KthdPublic.InitCardDevice();
                        }
                    }
             
            }
        }

        /// <summary>
        /// Maps the checked radio button to "0" or "1". If neither of the first two is checked, it
        /// returns "2".
        /// </summary>
        private String Get_examType()
        {
            if (rdoButton.IsChecked == true)
            {
                return "0";
            }
            else if (rdoButton_1.IsChecked == true)
            {
                return "1";
            }
            else
            {
                return "2";
            }

        }

        /// <summary>
        /// Advances the countdown through OnCountDown. While that returns true, the label shows
        /// minutes and seconds, and at 00:00 the quiz is stopped. On false, only the timer stops.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {

            if (OnCountDown())
            {
                if (processCount.GetMinute().Equals("00") && processCount.GetMinute().Equals("00") && processCount.GetSecond().Equals("00"))
                {
                    // Called with null arguments. btnStop_Click stops the timer itself.
                    btnStop_Click(null, null);
                }
                // Still runs after the stop, so the label ends on 00分00秒.
                lblTime.Content = processCount.GetMinute() + "分" + processCount.GetSecond() + "秒";
            }
            else
                timer.Stop();

        }

        #region 本地停止答题

        /// <summary>
        /// Only waits 100 ms. The counts are read in the completion handler, which runs on the UI
        /// thread because the worker was started from it.
        /// </summary>
        private void testWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = e.Argument;
            Thread.Sleep(100);
        }

        private void testWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // getQTotal gives the number who answered, and the unanswered count is the roster size
            // minus that. For example, 40 students and 35 answers show 已答35人 and 未答5人.
            int Qtotal = AnswerCard.DAL.CardInfoDAL.getQTotal();
            lblCount.Content = Qtotal;
            lblPelcount.Text = "共" + CommonClass.StudentList.Count + "人";
            lblPelcount_2.Text = "已答" + Qtotal + "人";
            lblPelcount_3.Text = "未答" + (CommonClass.StudentList.Count - Qtotal) + "人";
            // The worker can be restarted from its own completed handler because it is no longer
            // busy. The loop ends once Stop sets IsStart to false.
            if (IsStart)
            {
                testWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Stops the device test and the timer, rebuilds the answered and unanswered lists from the
        /// card records, and snapshots them into ShowExamModel. It then draws the chart, switches
        /// to the result grid and submits the record in the background.
        /// </summary>
        public void btnStop_Click(object sender, RoutedEventArgs e)
        {
            TeachTest.StopTest(banbantong.Settings.bbtConfig.classId);
            IsStart = false;
            timer.Stop();

            CommonClass.QuizStudent.Clear();
            CommonClass.NoStudentList.Clear();
            loadWdrs();
            loadYdrs();
            // GetRange(0, Count) returns new lists, so the Clear calls on the CommonClass lists at
            // the next Begin do not empty this snapshot.
            ShowExamModel.StudentList = CommonClass.StudentList.GetRange(0, CommonClass.StudentList.Count);
            ShowExamModel.QuizStudent = CommonClass.QuizStudent.GetRange(0, CommonClass.QuizStudent.Count);
            ShowExamModel.NoStudentList = CommonClass.NoStudentList.GetRange(0, CommonClass.NoStudentList.Count);
            loadChart();
            // The polling loop ends because IsStart is now false, which the completion handler
            // checks before restarting.
            testWorker.CancelAsync();
            testWorker.Dispose();

            // endTime is read from KthdPublic after StopTest has run.
            examModel.endTime = KthdPublic.endTime;

            quizStart = "end";//答题结束，加载界面
            //保存测验记录
            BackgroundWorker SubmitWorker = new BackgroundWorker();
            SubmitWorker.WorkerSupportsCancellation = true;
            SubmitWorker.DoWork += SubmitWorker_DoWork;
            SubmitWorker.RunWorkerAsync();
        }

        #endregion 

        /// <summary>
        /// A quiz in which no student answered is neither submitted nor added to the history.
        /// </summary>
        void SubmitWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (ShowExamModel.QuizStudent.Count > 0)
            {
                CommonClass.Submit_Quiz(examModel);
                // The clone is inserted at the front, so the newest quiz is listed first.
                historyList.Insert(0, (ExamMainModel)examModel.Clone());
            }
        }



        #region 继续按钮

        /// <summary>
        /// Clears the result snapshot and returns to the load grid for another quiz. The
        /// CommonClass lists and examId stay as they are until the next Begin.
        /// </summary>
        private void btnJixu_Click(object sender, RoutedEventArgs e)
        {

            ShowExamModel.StudentList.Clear();
            ShowExamModel.QuizStudent.Clear();
            ShowExamModel.NoStudentList.Clear();
            devConn = false;
            quizStart = "";
        }
         #endregion
        #region 柱状图

        /// <summary>
        /// Draws one bar per answer value, for question number 1 only, from the results stored
        /// under the current examId. Each bar's height is qTotal, and results for other questions
        /// are ignored.
        /// </summary>
        private void loadChart()
        {

            if (chart.Series[0].Points.Count > 0)
                chart.Series[0].Points.Clear();
            List<banbantong.DAL.QResult> resultlist = AnswerCard.DAL.CardInfoDAL.getResult(KthdPublic.examId);
            foreach (banbantong.DAL.QResult result in resultlist)
            {
                if (result.qNo.ToString() == "1")
                {
                    chart.Series[0].Points.AddXY(result.qValue, result.qTotal);
                }
            }
            // i is incremented before use, so the first bar takes arr_FCColors[1]. The array
            // therefore needs one more entry than there are bars.
            int i = 0;
            foreach (System.Windows.Forms.DataVisualization.Charting.DataPoint p in chart.Series[0].Points)
            {
                i++;
                p.Color = System.Drawing.ColorTranslator.FromHtml("#" + ColorHelper.arr_FCColors[i]);

            }

            int j = 0;
            chart.ChartAreas[0].AxisX.Enabled = AxisEnabled.True;
            chart.ChartAreas[j].AxisX.MajorGrid.LineColor = Color.White;   //设置X轴大刻度颜色为White   
            chart.ChartAreas[j].AxisX.MajorGrid.Interval = 50;             //设置X轴大刻度间距为50   
            chart.ChartAreas[j].AxisX.MinorGrid.LineColor = Color.White;   //设置X轴小刻度颜色为White   
            chart.ChartAreas[j].AxisX.MinorGrid.Interval = 50;
            // The Y axis is hidden. The values still appear because the constructor set
            // IsValueShownAsLabel on the series.
            chart.ChartAreas[j].AxisY.Enabled = AxisEnabled.False;
            chart.ChartAreas[j].AxisY.MajorGrid.Interval = 50;
            chart.ChartAreas[j].AxisY.MinorGrid.Interval = 50;

        }

        #endregion


        /// <summary>
        /// Shows the history dialog. On OK, the return value of Get_StudentModel decides whether
        /// the labels and chart are refreshed from ShowExamModel.
        /// </summary>
        private void btnList_Click(object sender, RoutedEventArgs e)
        {

            FormHistoryQuiz fhq = new FormHistoryQuiz(this, historyList);
            fhq.ShowDialog();
            if (fhq.DialogResult == true)
            {
#region 历史考试

                if (CommonClass.Get_StudentModel(fhq.examId.ToString()))
                {

                    lblPelcount.Text = "共" + ShowExamModel.StudentList.Count + "人";
                    lblPelcount_2.Text = "已答" + ShowExamModel.QuizStudent.Count + "人";
                    lblPelcount_3.Text = "未答" + ShowExamModel.NoStudentList.Count + "人";
                    loadChart_2();
                }
                #endregion
            }

        }

        /// <summary>
        /// This handler and the two below differ only in the filter they pass to FormStudentList:
        /// "", "yd" or "wd".
        /// </summary>
        private void lblPelcount_Click(object sender, RoutedEventArgs e)
        {
            FormStudentList formstudentlist = new FormStudentList("");
            formstudentlist.ShowDialog();
        }

        private void lblPelcount_2_Click(object sender, RoutedEventArgs e)
        {
            FormStudentList formstudentlist = new FormStudentList("yd");
            formstudentlist.ShowDialog();
        }

        private void lblPelcount_3_Click(object sender, RoutedEventArgs e)
        {
            FormStudentList formstudentlist = new FormStudentList("wd");
            formstudentlist.ShowDialog();
        }


        /// <summary>
        /// Collects roster students whose cardId matches no card record for the current exam. With
        /// no records, every student counts as unanswered.
        /// </summary>
        private void loadWdrs() 
        {
            CommonClass.NoStudentList.Clear();
            List<AnswerCard.DAL.CardInfo> listd = AnswerCard.DAL.CardInfoDAL.getTmpValueList(KthdPublic.examId);
            int noCount = 0;
            foreach (StudentModel student in CommonClass.StudentList)
            {
                bool forlife = false;
                foreach (AnswerCard.DAL.CardInfo id in listd)
                {
                    if (id.cardId.Equals(student.cardId))
                    {
                        forlife = true;
                    }
                }
                if (!forlife)
                {
                    noCount++;
                    CommonClass.NoStudentList.Add(student);
                }
            }
        }

        /// <summary>
        /// Collects roster students with at least one matching record; the break adds each student
        /// only once. A null or empty record list leaves QuizStudent empty.
        /// </summary>
        private void loadYdrs()
        {
            CommonClass.QuizStudent.Clear();
            List<AnswerCard.DAL.CardInfo> listd = AnswerCard.DAL.CardInfoDAL.getTmpValueList(KthdPublic.examId);
            if (listd == null || listd.Count <= 0)
                return;
            int yesCount = 0;
            foreach (StudentModel student in CommonClass.StudentList)
            {

                foreach (AnswerCard.DAL.CardInfo id in listd)
                {
                    if (student.cardId.Equals(id.cardId))
                    {
                        yesCount++;
                        CommonClass.QuizStudent.Add(student);
                        break;
                    }
                }
   

            }
        }

        /// <summary>
        /// Subtracts one minute with a floor of 1 and updates the label; for example, 5 becomes
        /// "04分00秒". Int32.Parse throws on text that is not a number.
        /// </summary>
        private void Image_MouseLeftButtonDown(object sender, RoutedEventArgs e)
        {
            int mTime = Int32.Parse(txtLongTime.Text.Trim());
            if (mTime > 1)
            {
                mTime--;
                txtLongTime.Text = mTime.ToString();
                lblTime.Content = mTime.ToString("00") + "分00秒";
            }

        }

        /// <summary>
        /// Adds one minute with no upper limit; for example, 9 becomes "10分00秒".
        /// </summary>
        private void Image_MouseLeftButtonDown_1(object sender, RoutedEventArgs e)
        {
            int mTime = Int32.Parse(txtLongTime.Text.Trim());
            mTime++;
            txtLongTime.Text = mTime.ToString();
            lblTime.Content = mTime.ToString("00") + "分00秒";
        }


        /// <summary>
        /// Charts a quiz from the history by counting each trimmed examValue among the students who
        /// answered. For example, A, A and B give bars A=2 and B=1, added in the dictionary's
        /// enumeration order.
        /// </summary>
        private void loadChart_2()
        {
            if (chart.Series[0].Points.Count > 0)
                chart.Series[0].Points.Clear();
            Dictionary<string, int> result = new Dictionary<string, int>();
            foreach (StudentModel s in ShowExamModel.QuizStudent)
            {
                if (!result.ContainsKey(s.examValue.ToString().Trim()))
                {
                    result.Add(s.examValue.ToString().Trim(), 1);
                }
                else
                {
                    result[s.examValue.ToString().Trim()]++;
                }
            }
            if (result.Count > 0)
            {
                foreach (KeyValuePair<string, int> kvp in result)
                {
                    chart.Series[0].Points.AddXY(kvp.Key, kvp.Value);
                }
            }
            int i = 0;
            foreach (System.Windows.Forms.DataVisualization.Charting.DataPoint p in chart.Series[0].Points)
            {
                i++;
                p.Color = System.Drawing.ColorTranslator.FromHtml("#" + ColorHelper.arr_FCColors[i]);

            }

            int j = 0;
            chart.ChartAreas[0].AxisX.Enabled = AxisEnabled.True;
            chart.ChartAreas[j].AxisX.MajorGrid.LineColor = Color.White;   //设置X轴大刻度颜色为White   
            chart.ChartAreas[j].AxisX.MajorGrid.Interval = 50;             //设置X轴大刻度间距为50   
            chart.ChartAreas[j].AxisX.MinorGrid.LineColor = Color.White;   //设置X轴小刻度颜色为White   
            chart.ChartAreas[j].AxisX.MinorGrid.Interval = 50;
            chart.ChartAreas[j].AxisY.Enabled = AxisEnabled.False;
            chart.ChartAreas[j].AxisY.MajorGrid.Interval = 50;
            chart.ChartAreas[j].AxisY.MinorGrid.Interval = 50;


        }

        /// <summary>
        /// Repeats the device check with the same two branches as Window_Loaded, but does not
        /// reload the roster.
        /// </summary>
        private void lblShuaxing_Click(object sender, RoutedEventArgs e)
        {
            KthdPublic.InitCardDevice();
            if (KthdPublic.deviceType.Equals("none"))
            {
                errorGrid.Visibility = System.Windows.Visibility.Visible;
                loadGrid.Visibility = System.Windows.Visibility.Hidden;
                devConn = false;//未连接设备
                quizStart = "no";
            }
            else
            {
                devConn = true;
                quizStart = "";
            }
        }
    }
}
